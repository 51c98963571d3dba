// Stand-in for the Facebook SDK for Unity, never initialized nor logged in: every call answers its callback
// at once with a "not logged in" error and an empty result.
using System;
using System.Collections.Generic;

namespace Facebook.Unity
{
public delegate void FacebookDelegate<T>(T result) where T : IResult;

public enum HttpMethod { GET, POST, DELETE }

public interface IResult
{
	string Error { get; }
	IDictionary<string, object> ResultDictionary { get; }
	string RawResult { get; }
	bool Cancelled { get; }
}

public interface ILoginResult : IResult
{
}

public interface IGraphResult : IResult
{
}

public interface IAppLinkResult : IResult
{
	string Url { get; }
}

public interface IAppInviteResult : IResult
{
}

public class AccessToken
{
	public static AccessToken CurrentAccessToken;
	public string UserId;
	public IEnumerable<string> Permissions;
}

class NotLoggedInResult : ILoginResult, IGraphResult, IAppLinkResult, IAppInviteResult
{
	public string Error => "not logged in";
	public IDictionary<string, object> ResultDictionary { get; } = new Dictionary<string, object>();
	public string RawResult => string.Empty;
	public bool Cancelled => false;
	public string Url => string.Empty;
}

public static class FB
{
	public static bool IsInitialized;
	public static bool IsLoggedIn;

	/// <summary>
	/// The Facebook SDK opens a login prompt; this stub calls back at once with a "not logged in"
	/// error.
	/// </summary>
	public static void LogInWithReadPermissions(IEnumerable<string> permissions = null, FacebookDelegate<ILoginResult> callback = null)
	{
		callback?.Invoke(new NotLoggedInResult());
	}

	/// <summary>
	/// No Graph request is made here; the callback gets that same error.
	/// </summary>
	public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback = null, IDictionary<string, string> formData = null)
	{
		callback?.Invoke(new NotLoggedInResult());
	}

	public static void GetAppLink(FacebookDelegate<IAppLinkResult> callback)
	{
		callback(new NotLoggedInResult());
	}

	public static class Mobile
	{
		public static void AppInvite(Uri appLinkUrl, Uri previewImageUrl = null, FacebookDelegate<IAppInviteResult> callback = null)
		{
			callback?.Invoke(new NotLoggedInResult());
		}
	}
}
}
