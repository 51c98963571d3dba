/// <summary>
/// A pending invitation: the profile of the player who sent it.
/// </summary>
public class FriendInvitation : OnlineProfile
{
}
