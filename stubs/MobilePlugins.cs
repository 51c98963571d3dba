// Stand-in for Stan's Assets' mobile plug-ins (Ultimate Mobile UM_*, Android Native GP_*/GooglePlay*, IOS Native
// GK_*/ISN_*/GameCenter*, Mobile Native Pop-ups). Sign-in succeeds at once for one local player; achievements,
// scores and saved games sent are kept in memory (on the plug-in's object) and answered through the same events.
// Purchases answer unpaid: only AndroidInventory.AddPurchase, a test's own call, marks a product bought.
using System;
using System.Collections.Generic;
using UnityEngine;
using SA.Common.Models;
using SA.Common.Pattern;
using SA.IOSNative.GameKit;

public enum GPConnectionState { STATE_DISCONNECTED, STATE_CONNECTING, STATE_CONNECTED }

public enum GP_ConnectionResultCode { SUCCESS, NESTED_ERROR, SIGN_IN_DIALOG_CANCELED }

public enum GP_GamesStatusCodes { STATUS_OK, STATUS_CLIENT_RECONNECT_REQUIRED }

public class GooglePlayConnectionResult
{
	public bool IsSuccess;
	public GP_ConnectionResultCode code;
}

public class GooglePlayConnection : Singleton<GooglePlayConnection>
{
	public static Action<GooglePlayConnectionResult> ActionConnectionResultReceived;
	GPConnectionState state;

	public static GPConnectionState State => Instance.state;

	public void Connect()
	{
		state = GPConnectionState.STATE_CONNECTED;
		GooglePlayManager.Instance.player = new GooglePlayerTemplate { playerId = "local-player", name = "Local Player" };
		ActionConnectionResultReceived?.Invoke(new GooglePlayConnectionResult { IsSuccess = true, code = GP_ConnectionResultCode.SUCCESS });
	}
}

public class GooglePlayerTemplate
{
	public string playerId;
	public string name;
	public bool hasIconImage;
	public string iconImageUrl;
	public bool hasHiResImage;
	public string hiResImageUrl;
}

public class GPAchievement
{
	public string Id;
	public int CurrentSteps;
	public bool Unlocked;
}

public class GP_AchievementResult
{
	public string achievementId;
	public bool IsSucceeded;
	public GP_GamesStatusCodes Response;
}

public class GooglePlayResult
{
	public bool IsSucceeded;
	public string Message;
}

public class GooglePlayManager : Singleton<GooglePlayManager>
{
	public static Action<GooglePlayResult> ActionAchievementsLoaded;
	public static Action<GP_AchievementResult> ActionAchievementUpdated;
	public GooglePlayerTemplate player;
	public List<GPAchievement> Achievements = new List<GPAchievement>();

	static bool Connected => GooglePlayConnection.State == GPConnectionState.STATE_CONNECTED;

	public void LoadAchievements()
	{
		ActionAchievementsLoaded?.Invoke(new GooglePlayResult { IsSucceeded = Connected, Message = Connected ? "loaded" : "not connected" });
	}

	public GPAchievement GetAchievement(string idAch)
	{
		return Achievements.Find(a => a.Id == idAch);
	}

	public void UnlockAchievementById(string idAch)
	{
		Update(idAch, a => a.Unlocked = true);
	}

	public void IncrementAchievementById(string idAch, int increment)
	{
		// Steps grow without bound and Unlocked stays false, whereas Google Play Games unlocks an
		// incremental achievement once its total steps are reached; three increments of 5 leave
		// CurrentSteps at 15 here, whatever the total.
		Update(idAch, a => a.CurrentSteps += increment);
	}

	public void SetStepsImmediate(string idAch, int value)
	{
		Update(idAch, a => a.CurrentSteps = Math.Max(a.CurrentSteps, value));
	}

	void Update(string idAch, Action<GPAchievement> change)
	{
		if (Connected)
		{
			GPAchievement achievement = GetAchievement(idAch);
			if (achievement == null)
			{
				achievement = new GPAchievement { Id = idAch };
				Achievements.Add(achievement);
			}
			change(achievement);
		}
		ActionAchievementUpdated?.Invoke(new GP_AchievementResult { achievementId = idAch, IsSucceeded = Connected, Response = Connected ? GP_GamesStatusCodes.STATUS_OK : GP_GamesStatusCodes.STATUS_CLIENT_RECONNECT_REQUIRED });
	}
}

public class GP_SnapshotMeta
{
	public string Title;
	public string Description;
}

public class GP_Snapshot
{
	public GP_SnapshotMeta meta;
	public string stringData;
}

public class GP_SpanshotLoadResult
{
	public bool IsSucceeded;
	public string Message;
	public GP_Snapshot Snapshot;
}

public class GooglePlaySavedGamesManager : Singleton<GooglePlaySavedGamesManager>
{
	public static Action<GP_SpanshotLoadResult> ActionGameSaveResult;
	public static Action<GP_SpanshotLoadResult> ActionGameSaveLoaded;
	public List<GP_Snapshot> Snapshots = new List<GP_Snapshot>();

	/// <summary>
	/// coverImage and PlayedTime are ignored, while Google Play saved games keep a cover image and
	/// played time in the snapshot's metadata.
	/// </summary>
	public void CreateNewSnapshot(string name, string description, Texture2D coverImage, string spanshotData, long PlayedTime)
	{
		GP_Snapshot snapshot = new GP_Snapshot { meta = new GP_SnapshotMeta { Title = name, Description = description }, stringData = spanshotData };
		bool connected = GooglePlayConnection.State == GPConnectionState.STATE_CONNECTED;
		if (connected)
		{
			Snapshots.RemoveAll(s => s.meta.Title == name);
			Snapshots.Add(snapshot);
		}
		ActionGameSaveResult?.Invoke(new GP_SpanshotLoadResult { IsSucceeded = connected, Message = connected ? "saved" : "not connected", Snapshot = snapshot });
	}

	public void LoadSpanshotByName(string name)
	{
		GP_Snapshot snapshot = GooglePlayConnection.State == GPConnectionState.STATE_CONNECTED ? Snapshots.Find(s => s.meta.Title == name) : null;
		ActionGameSaveLoaded?.Invoke(new GP_SpanshotLoadResult { IsSucceeded = snapshot != null, Message = snapshot != null ? "loaded" : "no snapshot " + name, Snapshot = snapshot });
	}
}

namespace SA.IOSNative.GameKit
{
public class GK_Player
{
	public string Id;
	public string Alias;
}

public class GK_AchievementTemplate
{
	public string Id;
	public float _progress;
}

public class GK_SavedGame
{
	public string Name;
	public byte[] Data;
	public event Action<GK_SaveDataLoaded> ActionDataLoaded;

	/// <summary>
	/// Answers at once, within the call, with the Data already held, where Game Center loads saved
	/// game data asynchronously.
	/// </summary>
	public void LoadData()
	{
		ActionDataLoaded?.Invoke(new GK_SaveDataLoaded(this));
	}
}

public class GK_SaveResult : Result
{
	public GK_SavedGame SavedGame;

	public GK_SaveResult(GK_SavedGame savedGame, Error error = null) : base(error)
	{
		SavedGame = savedGame;
	}
}

public class GK_SaveDataLoaded : Result
{
	public GK_SavedGame SavedGame;

	public GK_SaveDataLoaded(GK_SavedGame savedGame)
	{
		SavedGame = savedGame;
	}
}

public class GK_FetchResult : Result
{
	public List<GK_SavedGame> SavedGames;

	public GK_FetchResult(List<GK_SavedGame> savedGames, Error error = null) : base(error)
	{
		SavedGames = savedGames;
	}
}
}

public static class GameCenterManager
{
	public static Action<Result> OnAuthFinished;
	public static bool IsInitialized;
	public static GK_Player Player;
	static Dictionary<string, GK_AchievementTemplate> achievements = new Dictionary<string, GK_AchievementTemplate>();

	public static void Init()
	{
		IsInitialized = true;
		Player = new GK_Player { Id = "local-player", Alias = "Local Player" };
		OnAuthFinished?.Invoke(new Result());
	}

	/// <summary>
	/// Progress is kept as sent; an achievement never sent is made at 0.
	/// </summary>
	public static GK_AchievementTemplate GetAchievement(string achievementId)
	{
		if (!achievements.TryGetValue(achievementId, out GK_AchievementTemplate achievement))
		{
			achievement = new GK_AchievementTemplate { Id = achievementId };
			achievements[achievementId] = achievement;
		}
		return achievement;
	}

	/// <summary>
	/// isCompleteNotification is ignored, so no completion banner shows as Game Center would show
	/// one; before Init the call is dropped and nothing answers.
	/// </summary>
	public static void SubmitAchievement(float progress, string achievementId, bool isCompleteNotification)
	{
		if (IsInitialized)
		{
			GetAchievement(achievementId)._progress = progress;
		}
	}
}

public class ISN_GameSaves : Singleton<ISN_GameSaves>
{
	public static Action<GK_SaveResult> ActionGameSaved;
	public static Action<GK_FetchResult> ActionSavesFetched;
	public List<GK_SavedGame> SavedGames = new List<GK_SavedGame>();

	public void SaveGame(byte[] data, string name)
	{
		GK_SavedGame savedGame = new GK_SavedGame { Name = name, Data = data };
		if (GameCenterManager.IsInitialized)
		{
			SavedGames.RemoveAll(g => g.Name == name);
			SavedGames.Add(savedGame);
		}
		ActionGameSaved?.Invoke(new GK_SaveResult(savedGame, GameCenterManager.IsInitialized ? null : new Error("not authenticated")));
	}

	public void FetchSavedGames()
	{
		ActionSavesFetched?.Invoke(new GK_FetchResult(new List<GK_SavedGame>(SavedGames), GameCenterManager.IsInitialized ? null : new Error("not authenticated")));
	}
}

public class IOSSocialManager : Singleton<IOSSocialManager>
{
	/// <summary>
	/// Both posts only log the text and URL and drop the texture; no sharing dialog opens.
	/// </summary>
	public void FacebookPost(string text, string url, Texture2D texture)
	{
		Debug.Log("iOS share on Facebook: " + text + " " + url);
	}

	public void TwitterPost(string text, string url, Texture2D texture)
	{
		Debug.Log("iOS share on Twitter: " + text + " " + url);
	}
}

public static class UM_ShareUtility
{
	/// <summary>
	/// These only log the caption or status; the texture is dropped and no sharing dialog opens.
	/// </summary>
	public static void FacebookShare(string caption, Texture2D texture)
	{
		Debug.Log("share on Facebook: " + caption);
	}

	public static void TwitterShare(string status, Texture2D texture)
	{
		Debug.Log("share on Twitter: " + status);
	}

	public static void ShareMedia(string caption, string message, Texture2D texture)
	{
		Debug.Log("share: " + caption + " " + message);
	}
}

public class MobileNativeRateUs
{
	public string title;
	public string message;
	public string appleId;
	public string androidAppUrl;

	public MobileNativeRateUs(string title, string message)
	{
		this.title = title;
		this.message = message;
	}

	public void SetAppleId(string appleId)
	{
		this.appleId = appleId;
	}

	public void SetAndroidAppUrl(string androidAppUrl)
	{
		this.androidAppUrl = androidAppUrl;
	}

	/// <summary>
	/// Only logs the title and message; no rating dialog appears and the store ids set above are
	/// not used.
	/// </summary>
	public void Start()
	{
		Debug.Log("rate us: " + title + " / " + message);
	}
}

public enum UM_TimeSpan { ALL_TIME, THIS_WEEK, THIS_MONTH, TODAY }

public enum UM_CollectionType { GLOBAL, FRIENDS }

public class UM_Result
{
	public bool IsSucceeded;
}

public class UM_Error
{
	public string Code;
	public string Description;
}

public class UM_Score
{
	public long LongScore;
}

public class UM_Leaderboard
{
	public string Id;
	public long bestScore;

	/// <summary>
	/// timeSpan and collection are ignored: the best score ever submitted comes back for every span
	/// and for friends as for global.
	/// </summary>
	public UM_Score GetCurrentPlayerScore(UM_TimeSpan timeSpan, UM_CollectionType collection)
	{
		return new UM_Score { LongScore = bestScore };
	}
}

public class UM_LeaderboardResult
{
	public bool IsSucceeded;
	public UM_Leaderboard Leaderboard;
	public UM_Error Error;
}

public class UM_GameServiceManager : Singleton<UM_GameServiceManager>
{
	public static Action<UM_LeaderboardResult> ActionScoreSubmitted;
	public static Action<UM_Result> ActionFriendsListLoaded;
	public List<string> FriendsList;
	public List<UM_Leaderboard> Leaderboards = new List<UM_Leaderboard>();

	public bool IsConnected => GooglePlayConnection.State == GPConnectionState.STATE_CONNECTED || GameCenterManager.IsInitialized;

	/// <summary>
	/// The local player has no friends.
	/// </summary>
	public void LoadFriends()
	{
		if (IsConnected)
		{
			FriendsList = new List<string>();
		}
		ActionFriendsListLoaded?.Invoke(new UM_Result { IsSucceeded = IsConnected });
	}

	public void SubmitScore(string leaderboardId, long score)
	{
		if (!IsConnected)
		{
			ActionScoreSubmitted?.Invoke(new UM_LeaderboardResult { Error = new UM_Error { Code = "NOT_CONNECTED", Description = "not signed in" } });
			return;
		}
		UM_Leaderboard leaderboard = Leaderboards.Find(l => l.Id == leaderboardId);
		if (leaderboard == null)
		{
			leaderboard = new UM_Leaderboard { Id = leaderboardId };
			Leaderboards.Add(leaderboard);
		}
		leaderboard.bestScore = Math.Max(leaderboard.bestScore, score);
		ActionScoreSubmitted?.Invoke(new UM_LeaderboardResult { IsSucceeded = true, Leaderboard = leaderboard });
	}

	/// <summary>
	/// This and ShowAchievementsUI only log; no native UI opens.
	/// </summary>
	public void ShowLeaderBoardUI(string leaderboardId)
	{
		Debug.Log("leaderboard UI: " + leaderboardId);
	}

	public void ShowAchievementsUI()
	{
		Debug.Log("achievements UI");
	}
}

public class UM_InAppProduct
{
	public string id;
}

public class UM_PurchaseResult
{
	public bool isSuccess;
	public UM_InAppProduct product;
}

public class UM_InAppPurchaseManager
{
	public static UM_InAppPurchaseManager Client { get; } = new UM_InAppPurchaseManager();
	public bool IsConnected = true;
	public Action<UM_PurchaseResult> OnPurchaseFinished;

	public void Purchase(string productId)
	{
		OnPurchaseFinished?.Invoke(new UM_PurchaseResult { isSuccess = false, product = new UM_InAppProduct { id = productId } });
	}
}

public class AndroidInventory
{
	List<string> purchases = new List<string>();

	public bool IsProductPurchased(string productId)
	{
		return purchases.Contains(productId);
	}

	public void AddPurchase(string productId)
	{
		purchases.Add(productId);
	}
}

public class AndroidInAppPurchaseManager
{
	public static AndroidInAppPurchaseManager Client { get; } = new AndroidInAppPurchaseManager();
	public AndroidInventory Inventory = new AndroidInventory();
}
