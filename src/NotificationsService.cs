using System;

/// <summary>
/// Loads the pending invitations and running matches of the local player.
/// </summary>
public class NotificationsService : WebService
{
	public NotificationsService(Action success, Action failure)
		: base(success, failure, "/notifications", new { })
	{
	}
}
