/*
 * A friend known by platformId; iconSprite starts null and status OFFLINE.
 */
using UnityEngine;

public class PlatformFriend
{
	public string platformId;
	public Sprite iconSprite;
	public PlatformFriendOnlineState status;

	public PlatformFriend(string friendId)
	{
		platformId = friendId;
	}
}
