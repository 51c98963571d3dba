using System;

/// <summary>
/// Plays one's turn of a running match; the answer is a FriendMatchAcceptObject.
/// </summary>
public class MatchContinueService : WebService
{
	public MatchContinueService(Action success, Action failure, string deviceId, Platform platform, int matchId)
		: base(success, failure, "/matches/continue", new { deviceId, platform = (int)platform, matchId })
	{
	}
}
