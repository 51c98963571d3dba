/*
 * Caches online social data in one lazily created shared instance and answers lookups over those
 * caches. The cached data covers the player's infos, the friend list with invitations, friend
 * match history and platform friends. Platform friends are matched to cached friends by platform
 * id, which is how the online count is found. Lookups that walk the friend list or match history
 * read the cached object directly, so the matching Save method must have run first.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class OnlineModel
{
	public PlayerInfos playerInfos;

	public FriendListObjects friendListWithInvitation;

	public FriendMatchHistoryObjects friendMatchLists;

	public List<PlatformFriend> friendListOnPlatform;

	/// <summary>
	/// Each SaveFriendListInCache call appends an entry; nothing in this class removes one.
	/// </summary>
	public List<CacheLifeTime> cacheList = new List<CacheLifeTime>();

	private static OnlineModel instance;

	public static OnlineModel Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new OnlineModel();
			}
			return instance;
		}
	}

	/// <summary>
	/// Asks the platform service for player infos and the friend list when the matching field is
	/// null, passing null as the argument.
	/// </summary>
	public void CheckCache()
	{
		if (playerInfos == null)
		{
			PlatformIntegrationManager.Instance.platformService.GetPlayerInfos(null);
		}
		if (friendListOnPlatform == null)
		{
			PlatformIntegrationManager.Instance.platformService.GetFriendList(null);
		}
	}

	/// <summary>
	/// Returns true for every data type; the cache list is not consulted.
	/// </summary>
	public bool ShouldCallServer(CacheDataType dataType)
	{
		return true;
	}

	/// <summary>
	/// Keeps one friend per platform id and platform. When a duplicate arrives, the one with the
	/// later last.Date wins and moves to the end; on the same date the earlier entry stays.
	/// Example: A on day 1 followed by A on day 3 leaves only the day-3 entry.
	/// </summary>
	public void SaveFriendListInCache(FriendListObjects friendListObjects)
	{
		Debug.Log("### SaveFriendListInCache ###");
		List<Friend> list = new List<Friend>();
		foreach (Friend friend in friendListObjects.friends)
		{
			// Entries on VELRILIN, or without a platform id, are never matched, so all of them are
			// kept.
			Friend friendWithPlatformIdInList = GetFriendWithPlatformIdInList(list, friend.platformId, friend.platform);
			if (friendWithPlatformIdInList == null)
			{
				list.Add(friend);
				continue;
			}
			if (friendWithPlatformIdInList.last.Date < friend.last.Date)
			{
				list.Remove(friendWithPlatformIdInList);
				list.Add(friend);
			}
		}
		friendListObjects.friends = list;
		friendListWithInvitation = friendListObjects;
		Debug.Log("### Nb friends in cache ### " + friendListWithInvitation.friends.Count);
		cacheList.Add(new CacheLifeTime(CacheDataType.FRIEND_LIST_WITH_INVITATIONS, DateTime.Now));
	}

	public Friend GetFriendWithPlatformIdInList(List<Friend> friendList, string platformId, Platform platform)
	{
		foreach (Friend friend in friendList)
		{
			if (friend.platform == Platform.VELRILIN || friend.platformId == null)
			{
				continue;
			}
			if (friend.platformId.Equals(platformId) && friend.platform == platform)
			{
				return friend;
			}
		}
		return null;
	}

	public FriendListObjects GetFriendListInCache()
	{
		return friendListWithInvitation;
	}

	public void SaveFriendMatchInCache(FriendMatchHistoryObjects matchs)
	{
		friendMatchLists = matchs;
	}

	public FriendMatchHistoryObjects GetFriendMatchInCache()
	{
		return friendMatchLists;
	}

	/// <summary>
	/// Returns the first request that names friendId as either device, or null.
	/// </summary>
	public FriendMatchRequest GetFriendMatchRequestForFriend(string friendId)
	{
		foreach (FriendMatchRequest request in friendMatchLists.requests)
		{
			if (request.deviceId1.Equals(friendId) || request.deviceId2.Equals(friendId))
			{
				return request;
			}
		}
		return null;
	}

	/// <summary>
	/// Matches on the friend's platform id or device id; a miss logs the friend count and returns
	/// null.
	/// </summary>
	public Friend GetFriendInformationsFromID(string deviceId)
	{
		foreach (Friend friend in friendListWithInvitation.friends)
		{
			if (friend.getPlatformId().Equals(deviceId) || deviceId.Equals(friend.deviceId))
			{
				return friend;
			}
		}
		Debug.LogError("you don't have friend with id : " + deviceId + " / number of friends : " + friendListWithInvitation.friends.Count);
		return null;
	}

	public PlatformFriend GetFriendOnPlatformInformationsFromID(string platformId)
	{
		if (friendListOnPlatform == null)
		{
			return null;
		}
		foreach (PlatformFriend item in friendListOnPlatform)
		{
			if (item.platformId.Equals(platformId))
			{
				return item;
			}
		}
		return null;
	}

	public List<string> GetPlatformIdList()
	{
		List<string> list = new List<string>();
		if (friendListOnPlatform == null)
		{
			return list;
		}
		foreach (PlatformFriend item in friendListOnPlatform)
		{
			list.Add(item.platformId);
		}
		return list;
	}

	/// <summary>
	/// Counts cached friends whose platform entry is ONLINE; friends with no platform entry, or a
	/// null platform list, add nothing.
	/// </summary>
	public int GetNumberOfFriendsOnline()
	{
		int num = 0;
		foreach (Friend friend in GetFriendListInCache().friends)
		{
			PlatformFriend friendOnPlatformInformationsFromID = GetFriendOnPlatformInformationsFromID(friend.getPlatformId());
			if (friendOnPlatformInformationsFromID != null && friendOnPlatformInformationsFromID.status == PlatformFriendOnlineState.ONLINE)
			{
				num++;
			}
		}
		return num;
	}

	public int GetNumberOfFriends()
	{
		return GetFriendListInCache().friends.Count;
	}
}
