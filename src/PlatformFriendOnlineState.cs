/// <summary>
/// Online state of a PlatformFriend, OFFLINE being the enum default.
/// </summary>
public enum PlatformFriendOnlineState { OFFLINE, ONLINE }
