/*
 * Posts deviceId, with the platform as an int, to /friends/refuse, and hands success and failure
 * to WebService.
 */
using System;

public class FriendInvitationRefuseService : WebService
{
	public FriendInvitationRefuseService(Action success, Action failure, string deviceId, Platform platform)
		: base(success, failure, "/friends/refuse", new { deviceId, platform = (int)platform })
	{
	}
}
