using System;

/// <summary>
/// Accepts the match the friend proposed; the answer is a FriendMatchAcceptObject.
/// </summary>
public class MatchAcceptService : WebService
{
	public MatchAcceptService(Action success, Action failure, string deviceId, Platform platform)
		: base(success, failure, "/matches/accept", new { deviceId, platform = (int)platform })
	{
	}
}
