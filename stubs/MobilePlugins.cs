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
using SA.IOSNative.GameKit;
using Object = UnityEngine.Object;

public class AndroidInAppPurchaseManager
{
	public static AndroidInAppPurchaseManager Client;
	public AndroidInventory Inventory;
}

public class AndroidInventory
{
	public virtual bool IsProductPurchased(string productId) { throw new System.NotImplementedException("AndroidInventory.IsProductPurchased"); }
}

namespace SA.IOSNative.GameKit
{
public class GK_AchievementTemplate
{
	public float _progress;
}

public class GK_Player
{
	public string Alias;
	public string Id;
}

public class GK_SaveResult : Result
{

}
}

public class GPAchievement
{
	public int CurrentSteps;
}

public enum GPConnectionState { STATE_CONNECTED, STATE_CONNECTING }

public class GP_AchievementResult
{
	public bool IsSucceeded;
	public string achievementId;
	public GP_GamesStatusCodes Response;
}

public enum GP_ConnectionResultCode { NESTED_ERROR, SIGN_IN_DIALOG_CANCELED }

public enum GP_GamesStatusCodes { NONE }

public class GP_Snapshot
{
	public GP_SnapshotMeta meta;
}

public class GP_SnapshotMeta
{
	public string Title;
}

public class GP_SpanshotLoadResult
{
	public GP_Snapshot Snapshot;
	public bool IsSucceeded;
	public string Message;
}

public static class GameCenterManager
{
	public static void SubmitAchievement(float progress, string achievementId, bool p2) { throw new System.NotImplementedException("GameCenterManager.SubmitAchievement"); }
	public static GK_AchievementTemplate GetAchievement(string achievementId) { throw new System.NotImplementedException("GameCenterManager.GetAchievement"); }
	public static bool IsInitialized;
	public static GK_Player Player;
	public static void Init() { throw new System.NotImplementedException("GameCenterManager.Init"); }
	public static Action<Result> OnAuthFinished;
}

public class GooglePlayConnection
{
	public static GooglePlayConnection Instance;
	public static Action<GooglePlayConnectionResult> ActionConnectionResultReceived;
	public virtual void Connect() { throw new System.NotImplementedException("GooglePlayConnection.Connect"); }
	public static GPConnectionState State;
}

public class GooglePlayConnectionResult
{
	public bool IsSuccess;
	public GP_ConnectionResultCode code;
}

public class GooglePlayManager
{
	public static Action<GP_AchievementResult> ActionAchievementUpdated;
	public static GooglePlayManager Instance;
	public static Action<GooglePlayResult> ActionAchievementsLoaded;
	public virtual void IncrementAchievementById(string idAch, int increment) { throw new System.NotImplementedException("GooglePlayManager.IncrementAchievementById"); }
	public virtual void SetStepsImmediate(string idAch, int value) { throw new System.NotImplementedException("GooglePlayManager.SetStepsImmediate"); }
	public virtual void UnlockAchievementById(string idAch) { throw new System.NotImplementedException("GooglePlayManager.UnlockAchievementById"); }
	public virtual GPAchievement GetAchievement(string idAch) { throw new System.NotImplementedException("GooglePlayManager.GetAchievement"); }
	public GooglePlayerTemplate player;
	public List<GPAchievement> Achievements;
	public virtual void LoadAchievements() { throw new System.NotImplementedException("GooglePlayManager.LoadAchievements"); }
}

public class GooglePlayResult
{
	public string Message;
	public bool IsSucceeded;
}

public class GooglePlaySavedGamesManager
{
	public static GooglePlaySavedGamesManager Instance;
	public static Action<GP_SpanshotLoadResult> ActionGameSaveResult;
	public virtual void CreateNewSnapshot(string saveName, string description, Texture2D icon, string data, long p4) { throw new System.NotImplementedException("GooglePlaySavedGamesManager.CreateNewSnapshot"); }
}

public class GooglePlayerTemplate
{
	public string iconImageUrl;
	public bool hasIconImage;
	public string hiResImageUrl;
	public bool hasHiResImage;
	public string name;
	public string playerId;
}

public class IOSSocialManager
{
	public static IOSSocialManager Instance;
	public virtual void TwitterPost(string text, string url, Texture2D texture) { throw new System.NotImplementedException("IOSSocialManager.TwitterPost"); }
	public virtual void FacebookPost(string text, string url, Texture2D texture) { throw new System.NotImplementedException("IOSSocialManager.FacebookPost"); }
}

public class ISN_GameSaves
{
	public static ISN_GameSaves Instance;
	public static Action<GK_SaveResult> ActionGameSaved;
	public virtual void SaveGame(byte[] bytes, string p1) { throw new System.NotImplementedException("ISN_GameSaves.SaveGame"); }
}

public class MobileNativeRateUs
{
	public virtual void Start() { throw new System.NotImplementedException("MobileNativeRateUs.Start"); }
	public virtual void SetAndroidAppUrl(string p0) { throw new System.NotImplementedException("MobileNativeRateUs.SetAndroidAppUrl"); }
	public virtual void SetAppleId(string p0) { throw new System.NotImplementedException("MobileNativeRateUs.SetAppleId"); }
	public MobileNativeRateUs(string p0, string p1) {}
}

public enum UM_CollectionType { GLOBAL }

public class UM_Error
{
	public string Code;
	public string Description;
}

public class UM_GameServiceManager
{
	public static Action<UM_LeaderboardResult> ActionScoreSubmitted;
	public static UM_GameServiceManager Instance;
	public static Action<UM_Result> ActionFriendsListLoaded;
	public virtual void ShowLeaderBoardUI(string leaderboard) { throw new System.NotImplementedException("UM_GameServiceManager.ShowLeaderBoardUI"); }
	public virtual void SubmitScore(string leaderboard, int highScore) { throw new System.NotImplementedException("UM_GameServiceManager.SubmitScore"); }
	public bool IsConnected;
	public List<string> FriendsList;
	public virtual void LoadFriends() { throw new System.NotImplementedException("UM_GameServiceManager.LoadFriends"); }
	public virtual void ShowAchievementsUI() { throw new System.NotImplementedException("UM_GameServiceManager.ShowAchievementsUI"); }
}

public class UM_InAppProduct
{
	public string id;
}

public class UM_InAppPurchaseManager
{
	public static UM_InAppPurchaseManager Client;
	public virtual void Purchase(string p0) { throw new System.NotImplementedException("UM_InAppPurchaseManager.Purchase"); }
	public Action<UM_PurchaseResult> OnPurchaseFinished;
	public bool IsConnected;
}

public class UM_Leaderboard
{
	public virtual UM_Score GetCurrentPlayerScore(UM_TimeSpan uM_TimeSpan, UM_CollectionType uM_CollectionType) { throw new System.NotImplementedException("UM_Leaderboard.GetCurrentPlayerScore"); }
}

public class UM_LeaderboardResult
{
	public UM_Error Error;
	public UM_Leaderboard Leaderboard;
	public bool IsSucceeded;
}

public class UM_PurchaseResult
{
	public UM_InAppProduct product;
	public bool isSuccess;
}

public class UM_Result
{
	public bool IsSucceeded;
}

public class UM_Score
{
	public long LongScore;
}

public static class UM_ShareUtility
{
	public static void ShareMedia(string text, string text1, Texture2D texture) { throw new System.NotImplementedException("UM_ShareUtility.ShareMedia"); }
	public static void TwitterShare(string text, Texture2D texture) { throw new System.NotImplementedException("UM_ShareUtility.TwitterShare"); }
	public static void FacebookShare(string text, Texture2D texture) { throw new System.NotImplementedException("UM_ShareUtility.FacebookShare"); }
}

public enum UM_TimeSpan { THIS_MONTH }

