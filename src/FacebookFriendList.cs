/*
 * Wraps a list of FacebookFriend under the field data.
 */
using System.Collections.Generic;
using FacebookFriendsParsing;

namespace FacebookParsing
{
public class FacebookFriendList
{
	public List<FacebookFriend> data;
}
}
