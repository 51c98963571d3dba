/*
 * Holds a Facebook friend's id, in the FacebookFriendsParsing namespace.
 */
namespace FacebookFriendsParsing
{
public class FacebookFriend
{
	public string id;
}
}
