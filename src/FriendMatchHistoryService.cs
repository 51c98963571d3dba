using System;

/// <summary>
/// Loads the running friend matches and the finished ones.
/// </summary>
public class FriendMatchHistoryService : WebService
{
	public FriendMatchHistoryService(Action success, Action failure)
		: base(success, failure, "/matches/history", new { })
	{
	}
}
