/// <summary>
/// Lists cache data kinds; its only value is the friend list with invitations.
/// </summary>
public enum CacheDataType { FRIEND_LIST_WITH_INVITATIONS }
