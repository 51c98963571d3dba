/*
 * Posts deviceId, with the platform as an int, to /friends/accept, and hands success and failure
 * to WebService.
 */
using System;

public class FriendInvitationAcceptService : WebService
{
	public FriendInvitationAcceptService(Action success, Action failure, string deviceId, Platform platform)
		: base(success, failure, "/friends/accept", new { deviceId, platform = (int)platform })
	{
	}
}
