using System;
using System.Collections.Generic;

/// <summary>
/// Loads the friends and pending invitations; friends also include the players behind the given platform ids.
/// </summary>
public class FriendListService : WebService
{
	public FriendListService(Action success, Action failure, List<string> platformIds)
		: base(success, failure, "/friends/list", new { platformIds })
	{
	}
}
