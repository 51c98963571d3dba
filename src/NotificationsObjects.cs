/*
 * Groups friend invitations with running friend match requests.
 */
using System.Collections.Generic;

public class NotificationsObjects
{
	public List<FriendInvitation> invitations;
	public List<FriendMatchRequest> matchRequests;
}
