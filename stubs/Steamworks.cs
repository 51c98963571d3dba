// Stand-in for Steamworks.NET with Steam not running: no DLC installed, overlay and shutdown only logged,
// every call result answered at once as an I/O failure with an empty result.
using UnityEngine;

namespace Steamworks
{
public struct AppId_t
{
	public uint m_AppId;

	public AppId_t(uint value)
	{
		m_AppId = value;
	}
}

public struct PublishedFileId_t
{
	public ulong m_PublishedFileId;

	public PublishedFileId_t(ulong value)
	{
		m_PublishedFileId = value;
	}
}

public struct SteamAPICall_t
{
}

public struct SteamUGCDetails_t
{
	public string m_rgchTitle;
	public string m_rgchDescription;
	public uint m_unVotesUp;
	public uint m_unVotesDown;
}

public struct SteamUGCRequestUGCDetailsResult_t
{
	public SteamUGCDetails_t m_details;
}

public class CallResult<T>
{
	public delegate void APIDispatchDelegate(T param, bool bIOFailure);

	APIDispatchDelegate func;

	public static CallResult<T> Create(APIDispatchDelegate func = null)
	{
		return new CallResult<T> { func = func };
	}

	public void Set(SteamAPICall_t hAPICall, APIDispatchDelegate func = null)
	{
		if (func != null)
		{
			this.func = func;
		}
		if (this.func != null)
		{
			// Runs inside Set, not from SteamAPI.RunCallbacks as in Steamworks.NET; the default
			// result leaves m_details with null strings and zero votes.
			this.func(default(T), true);
		}
	}
}

public static class SteamAPI
{
	public static void Shutdown()
	{
		Debug.Log("Steam: not running");
	}
}

public static class SteamApps
{
	public static bool BIsDlcInstalled(AppId_t appID)
	{
		return false;
	}
}

public static class SteamFriends
{
	public static void ActivateGameOverlayToWebPage(string url)
	{
		Debug.Log("Steam: not running, no overlay for " + url);
	}
}

public static class SteamUGC
{
	public static SteamAPICall_t RequestUGCDetails(PublishedFileId_t nPublishedFileID, uint unMaxAgeSeconds)
	{
		return new SteamAPICall_t();
	}
}
}
