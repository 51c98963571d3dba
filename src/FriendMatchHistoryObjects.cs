/*
 * Pairs the running friend match requests with the finished match results.
 */
using System.Collections.Generic;

public class FriendMatchHistoryObjects
{
	public List<FriendMatchRequest> requests;
	public List<FriendMatchResult> results;
}
