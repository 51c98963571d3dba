// SKELETON
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using InControl;
using Steamworks;
using SA.Common.Models;
using Object = UnityEngine.Object;

namespace Steamworks
{
public struct AppId_t
{
	public AppId_t(uint p0) {}
}

public class CallResult<T>
{
	public static CallResult<T> Create(CallResult<T>.APIDispatchDelegate func = null) { throw new System.NotImplementedException("CallResult<T>.Create"); }
	public virtual void Set(SteamAPICall_t hAPICall, CallResult<T>.APIDispatchDelegate func = null) { throw new System.NotImplementedException("CallResult<T>.Set"); }
	public delegate void APIDispatchDelegate(T param, bool bIOFailure);
}

public struct PublishedFileId_t
{
	public PublishedFileId_t(ulong id) {}
}

public static class SteamAPI
{
	public static void Shutdown() { throw new System.NotImplementedException("SteamAPI.Shutdown"); }
}

public struct SteamAPICall_t
{

}

public static class SteamApps
{
	public static bool BIsDlcInstalled(AppId_t p0) { throw new System.NotImplementedException("SteamApps.BIsDlcInstalled"); }
}

public static class SteamFriends
{
	public static void ActivateGameOverlayToWebPage(string p0) { throw new System.NotImplementedException("SteamFriends.ActivateGameOverlayToWebPage"); }
}

public static class SteamUGC
{
	public static SteamAPICall_t RequestUGCDetails(PublishedFileId_t nPublishedFileID, uint unMaxAgeSeconds) { throw new System.NotImplementedException("SteamUGC.RequestUGCDetails"); }
}

public struct SteamUGCDetails_t
{
	public uint m_unVotesDown;
	public uint m_unVotesUp;
	public string m_rgchDescription;
	public string m_rgchTitle;
}

public struct SteamUGCRequestUGCDetailsResult_t
{
	public SteamUGCDetails_t m_details;
}
}
