/*
 * Passes success, failure, the invite path and a body holding playerName to WebService.
 */
using System;

public class FriendInvitationService : WebService
{
	public FriendInvitationService(Action success, Action failure, string playerName)
		: base(success, failure, "/friends/invite", new { playerName })
	{
	}
}
