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

namespace Facebook.Unity
{
public class AccessToken
{
	public static AccessToken CurrentAccessToken;
	public IEnumerable<string> Permissions;
	public string UserId;
}

public static class FB
{
	public static bool IsLoggedIn;
	public static void LogInWithReadPermissions(IEnumerable<string> permissions = null, FacebookDelegate<ILoginResult> callback = null) { throw new System.NotImplementedException("FB.LogInWithReadPermissions"); }
	public static void GetAppLink(FacebookDelegate<IAppLinkResult> callback) { throw new System.NotImplementedException("FB.GetAppLink"); }
	public static bool IsInitialized;
	public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback = null, IDictionary<string, string> formData = null) { throw new System.NotImplementedException("FB.API"); }
	public static class Mobile
	{
		public static void AppInvite(Uri appLinkUrl, Uri previewImageUrl = null, FacebookDelegate<IAppInviteResult> callback = null) { throw new System.NotImplementedException("Mobile.AppInvite"); }
	}
}

public delegate void FacebookDelegate<T>(T result);

public enum HttpMethod { GET }

public interface IAppInviteResult : IResult
{

}

public interface IAppLinkResult : IResult
{
	string Url { get; set; }
}

public interface IGraphResult : IResult
{

}

public interface ILoginResult : IResult
{

}

public interface IResult
{
	string RawResult { get; set; }
	bool Cancelled { get; set; }
	string Error { get; set; }
	IDictionary<string, object> ResultDictionary { get; set; }
}
}
