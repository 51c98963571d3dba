/*
 * Groups a list of Friend objects with a list of FriendInvitation objects.
 */
using System.Collections.Generic;

public class FriendListObjects
{
	public List<Friend> friends;
	public List<FriendInvitation> invitations;
}
