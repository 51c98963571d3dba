/*
 * Implements the platform-services contract for Android. Sign-in, achievements, friends,
 * leaderboards and cloud saves go through Google Play plugin managers, and sharing uses an
 * installed app or falls back to a web page. Most work is asynchronous: a method subscribes a
 * handler to a static plugin event, then starts the request, and the handler reports the result
 * later, usually unsubscribing itself. RefreshAndCheckStatut has to run first, because a
 * successful connection starts the cloud load and the achievement load that GetGameStat reads
 * from. Each game stat maps to zero or more achievement ids through AchievementsMapper, and the
 * workshop-item methods only log.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using utils;
using LitJson;
using Facebook.Unity;
using System;
using GenericSave;

public class AndroidPlatformServices : IPlatformServices {

	public bool hasSpamForInstall = false;
	/// <summary>
	/// Set once the first connection attempt starts, so later calls skip the whole connection block
	/// and never subscribe its handlers a second time.
	/// </summary>
	bool isConnecting = false;

	/// <summary>
	/// Holds the GetFriendList caller until HandleActionFriendsListPreloaded answers it; a second
	/// call before that answer replaces the first caller.
	/// </summary>
	PlayerFriendListCallback playerFriendListCallback;

	public string GetPlatformName() {
		return "Android";
	}

	public bool hasBoughtTheGame() {
		return true;
	}

	public void openTheReviewWindow(){
		// Builds the native rate prompt from localized texts, setting both the Apple id and the
		// Android store link on it.
		MobileNativeRateUs rateAlert = new MobileNativeRateUs(Strings.Get("LIKE_THIS_GAME"), Strings.Get("PLEASE_RATE"));
		rateAlert.SetAppleId("YOUR_APPLE_APP_ID");
		rateAlert.SetAndroidAppUrl("market://details?id=com.soltemex.dungeonrushers");
		
		rateAlert.Start();
	}

	public void RefreshAndCheckStatut() {
		
		// A connection is attempted only when Google Play is neither connected nor connecting, and
		// only if the player has not refused sign-in before.
		if (GooglePlayConnection.State != GPConnectionState.STATE_CONNECTED && GooglePlayConnection.State != GPConnectionState.STATE_CONNECTING) {

			if(!PlayerModel.Instance.settings.refusedPlayCenter && !isConnecting){

				isConnecting  = true;

				// The result handler is subscribed before Connect is called; on success that
				// handler starts the cloud load.
				GooglePlayConnection.ActionConnectionResultReceived += ActionConnectionResultReceived;
				GooglePlayConnection.Instance.Connect();

				//add load achievements 
				GooglePlayManager.ActionAchievementsLoaded += OnAchivementsLoaded;
				// Achievements are requested in the same pass, so GetGameStat can later look them
				// up through GooglePlayManager.
				GooglePlayManager.Instance.LoadAchievements();
				
				GooglePlayManager.ActionAchievementUpdated += OnAchievementUpdated;
				UM_GameServiceManager.ActionFriendsListLoaded += HandleActionFriendsListLoaded;
				UM_GameServiceManager.Instance.LoadFriends();
				
			}
		}
	}


	/// <summary>
	/// Only logs the friend count; the list handed to callers is built in
	/// HandleActionFriendsListPreloaded.
	/// </summary>
	void HandleActionFriendsListLoaded (UM_Result res)
	{
		if(res.IsSucceeded) {
			Debug.Log ("user has " + UM_GameServiceManager.Instance.FriendsList.Count + " friends");
		} else {
			Debug.Log ("Friends load failed");
		}
	}
	
	/// <summary>
	/// On success, marks the player model as waiting for an asynchronous load and pulls the save
	/// from the cloud. A cancelled sign-in or a nested error is saved as a refusal, which makes
	/// RefreshAndCheckStatut stop trying. Any other failure code is only logged.
	/// </summary>
	void ActionConnectionResultReceived(GooglePlayConnectionResult result) {
		
		if(result.IsSuccess) {
			
			Debug.Log("Connected to Google Play!");

			PlayerModel.Instance.waitingAsyncLoad = true;

			MobileCloudManager.LoadFromCloud();

		} else {
			Debug.Log("failed : " + JsonMapper.ToJson(result));
			if (result.code == GP_ConnectionResultCode.NESTED_ERROR || result.code == GP_ConnectionResultCode.SIGN_IN_DIALOG_CANCELED) {
				PlayerModel.Instance.settings.refusedPlayCenter = true;
				PlayerModel.Instance.settings.Save();
			} else {
				Debug.LogError("Code not managed : " + result.code);
			}
		}
	}

	/// <summary>
	/// Unsubscribes first, so each LoadAchievements request is handled once; a failure is shown
	/// through DebugUtils.
	/// </summary>
	void OnAchivementsLoaded(GooglePlayResult result) {
		GooglePlayManager.ActionAchievementsLoaded -= OnAchivementsLoaded;
		if(result.IsSucceeded) {
			
			
			foreach(GPAchievement ach in GooglePlayManager.Instance.Achievements) {
			}
			
		} else {	
			DebugUtils.displayMessage("Achievements Loaded error: ", result.Message);
		}
	}
	
	/// <summary>
	/// Fills PlayerInfos from the signed-in Google Play player. A null player answers with error.
	/// An exception still answers with success, carrying whatever fields were set before it was
	/// thrown, possibly none.
	/// </summary>
	public void GetPlayerInfos(PlayerInfosCallback callback) {
		PlayerInfos info = new PlayerInfos();

		try{
			GooglePlayerTemplate playerTpl = GooglePlayManager.Instance.player;
			if(playerTpl == null){
				callback.error("current player null");
				return;
			}

			info.platformId = playerTpl.playerId;
			info.name = playerTpl.name;

			string imgUrl = string.Empty;
			if (playerTpl.hasHiResImage) {
				imgUrl = playerTpl.hiResImageUrl;
			} else if(playerTpl.hasIconImage) {
				imgUrl = playerTpl.iconImageUrl;
			}

			callback.success(info);
		}catch(Exception e2){
			DebugUtils.displayMessage("can't load Google Player Template", e2 + "");
			callback.success(info);
		}
	}

	public Sprite GetPlayerIcon(string platformId) {
		//not yet implemented by UM

		return null;
	}

	/// <summary>
	/// Without a connection, the caller gets an empty list at once; otherwise the callback is
	/// parked and answered when ActionFriendsListLoaded fires.
	/// </summary>
	public void GetFriendList(PlayerFriendListCallback callback)
	{
		if(!UM_GameServiceManager.Instance.IsConnected)
		{
			callback.success(new List<PlatformFriend>());
			return;
		}
		
		Debug.Log("load friend list with Play Center");
		
		
		playerFriendListCallback = callback;
		UM_GameServiceManager.ActionFriendsListLoaded += HandleActionFriendsListPreloaded;
		UM_GameServiceManager.Instance.LoadFriends();
	
	}

	/// <summary>
	/// Unsubscribes itself, then answers with success in every branch: a failed load or a null list
	/// gives an empty list, so callers never get an error from here.
	/// </summary>
	void HandleActionFriendsListPreloaded (UM_Result res)
	{
		UM_GameServiceManager.ActionFriendsListLoaded -= HandleActionFriendsListPreloaded;

		if(res.IsSucceeded) {
			
			List<PlatformFriend> friends = new List<PlatformFriend>();
			
			if(UM_GameServiceManager.Instance.FriendsList == null){
				playerFriendListCallback.success(friends);
				return;
			}
			
			
			Debug.Log ("user has " + UM_GameServiceManager.Instance.FriendsList.Count + " friends");
			
			// Each id becomes one PlatformFriend, in list order; ids a and b give the caller two
			// entries, a then b.
			foreach(string friendId in UM_GameServiceManager.Instance.FriendsList) {
				friends.Add(new PlatformFriend(friendId));
			}
			
			
			
			playerFriendListCallback.success(friends);
		} else {
			
			
			Debug.Log ("Friends load failed");
			playerFriendListCallback.success(new List<PlatformFriend>());
		}
		
		// Cleared after answering, so the next GetFriendList call starts from a fresh caller.
		playerFriendListCallback = null;
		
	}

	/// <summary>
	/// Reads a stat as the CurrentSteps of the first achievement mapped to it; a stat mapped to ids
	/// X and Y returns X's steps. An unmapped stat answers with success(-99), while a mapped id
	/// missing from the loaded achievements answers with error.
	/// </summary>
	public void GetGameStat(string gameStat, GetGameStatCallback  callback) {

		List<string> achievementIds = AchievementsMapper.getAndroidAchievementIdForGameStat(gameStat);

		if(achievementIds.Count == 0){
			callback.success(-99);			
			return;
		}
		 
		string idAch = achievementIds.ElementAt(0);
		GPAchievement achievement = GooglePlayManager.Instance.GetAchievement(idAch);
		
		if(achievement == null)
		{
			Debug.LogError("We don't find the achievement : " + idAch);
			callback.error("achievement not found : " + idAch);
			return;
		}
				
		callback.success(achievement.CurrentSteps);

	}

	/// <summary>
	/// Writes to every mapped achievement: a non-incremental stat unlocks the achievement whatever
	/// the value, and an incremental one sets its steps to value. The callback gets value back at
	/// once, without waiting for Google Play; an unmapped stat changes nothing but still answers
	/// with success.
	/// </summary>
	public void SetGameStat(string gameStat, int value, SetGameStatCallback  callback) {

		List<string> achievementIds = AchievementsMapper.getAndroidAchievementIdForGameStat(gameStat);

		foreach(string idAch in achievementIds) {

			if(!AchievementsMapper.isIncremental(gameStat)){
				GooglePlayManager.Instance.UnlockAchievementById(idAch);				
			}else{
				GooglePlayManager.Instance.SetStepsImmediate(idAch, value);
			}
		}
		
		callback.success(value);
	}

	/// <summary>
	/// Adds increment to each mapped achievement and answers 0, because the new total is not read
	/// here.
	/// </summary>
	public void IncreaseGameState(string gameStat, int increment, SetGameStatCallback callback) {
		
		List<string> achievementIds = AchievementsMapper.getAndroidAchievementIdForGameStat(gameStat);
		
		foreach(string idAch in achievementIds) {				
			GooglePlayManager.Instance.IncrementAchievementById(idAch, increment);
		}
		
		callback.success(0);
	}

	#region callback

	/// <summary>
	/// Only failures are shown, with the achievement id and the response code.
	/// </summary>
	private void OnAchievementUpdated(GP_AchievementResult result) {
		
		
		string responseCode = result.Response.ToString();
		string achievementId = result.achievementId;
		

		if(!result.IsSucceeded) {
			DebugUtils.displayMessage("Achievement Updated ", "Id: " + achievementId + "\n status: " + responseCode);
		}
	}


	#endregion

	/// <summary>
	/// Each call subscribes a one-shot handler, which logs the player's global score for this month
	/// once the submit returns.
	/// </summary>
	public void SubmitScore(string leaderboard, int highScore) {
		
		Debug.Log("submit score : " + highScore + " for leaderboard : " + leaderboard);
		UM_GameServiceManager.ActionScoreSubmitted += HandleActionScoreSubmitted;
		UM_GameServiceManager.Instance.SubmitScore(leaderboard, highScore);
		
	}
	
	void HandleActionScoreSubmitted (UM_LeaderboardResult res)
	{
		UM_GameServiceManager.ActionScoreSubmitted -= HandleActionScoreSubmitted;
		if(res.IsSucceeded) {			
			
			// Getting score object for current player
			UM_Score score = res.Leaderboard.GetCurrentPlayerScore(UM_TimeSpan.THIS_MONTH, UM_CollectionType.GLOBAL);	
			
			Debug.Log("Score submitted, new player high score: " + score.LongScore);
			
		} else {
			Debug.Log("Score submission failed: " + res.Error.Code + " / " + res.Error.Description);
		}
	}

	public void ShowLeaderboard(string leaderboard) {
		UM_GameServiceManager.Instance.ShowLeaderBoardUI(leaderboard); 
	}
	
	/// <summary>
	/// Always empty on Android; cloud data comes instead through MobileCloudManager.LoadFromCloud
	/// after a successful connection.
	/// </summary>
	public string LoadFromCloud(string fileName) {
		return string.Empty;
	}


	public void SaveInCloud(string data, string fileName) {


		// Unless the connection is fully established, the data is dropped without a log, not
		// queued.
		if (GooglePlayConnection.State != GPConnectionState.STATE_CONNECTED ){
			return;
		}

		Debug.Log("SaveInCloud");

		// create new snapshot

		DateTime lastSaveDateTime = PlayerModel.Instance.player.lastSaveDatetime;

		Debug.Log("New  Game Save Requested, Creating new save..");
		string saveName = DevUtils.DR_CLOUD_SAVE_NAME;
		// The description stamps the player's last save time as month/day/year plus 24-hour time,
		// with no leading zero on the hour.
		string description =  "Modified data at: " + lastSaveDateTime.ToString("MM/dd/yyyy H:mm:ss");
		int theme = PlayerModel.Instance.player.getCurrentTheme();
		Texture2D icon = Resources.Load<Texture2D>("snapshot_icon");
		
		// Subscribed before the request is made; the static handler removes itself on the first
		// result.
		GooglePlaySavedGamesManager.ActionGameSaveResult += ActionGameSaveResult;

		try {
			// Every save creates a new snapshot under the same save name, with a played time of 0.
			GooglePlaySavedGamesManager.Instance.CreateNewSnapshot(saveName, description, icon, data, (long)0);
		} catch (Exception) { // just in case there is a sync conflict 
			Debug.LogError("Can't save snapshot");
		}

	}
	
	static void ActionGameSaveResult (GP_SpanshotLoadResult result) {
		
		GooglePlaySavedGamesManager.ActionGameSaveResult -= ActionGameSaveResult;

		Debug.Log("ActionGameSaveResult: " + result.Message);
		
		if(result.IsSucceeded) {
			Debug.Log("Games Saved: " + result.Snapshot.meta.Title);
		} else {
			Debug.Log("Games Save Failed");
		}
	}

	/// <summary>
	/// Local storage is handed to GenericSaveUtils, in the same way as on the other platforms.
	/// </summary>
	public string ReadFromFile(string filename, StorageCallback storageCallback) {
		return GenericSaveUtils.ReadFromFile(filename, storageCallback);
	}

	public void SaveInFile(string json, string fileName, StorageCallback storageCallback) {
		GenericSaveUtils.SaveInFile(json, fileName, storageCallback);
	}

	
	/// <summary>
	/// Workshop items are not supported here: this method and the ones after it only log, and
	/// return empty values where a result is needed.
	/// </summary>
	public void CreateItem(CreateItemCallback callback) {
		Debug.Log("not implemented CreateItem");
	}

	public void UpdateItem(UpdateItemCallback callback, ulong itemId, string patchNotes, string content, string preview, string title, string description, List<string> tagList, string language) {
		Debug.Log("not implemented UpdateItem");
	}

	public void QueryItems(UpdateItemCallback callback) {
		Debug.Log("not implemented QueryItems");
	}

	public List<ulong> GetItemsSubscribed() {
		Debug.Log("not implemented GetItemsSubscribed");
		return new List<ulong>();
	}

	public InstallInfos GetInstallInfosForItem(ulong itemId) {
		Debug.Log("not implemented GetInstallInfosForItem");
		return new InstallInfos();
	}

	public void VoteForItem(ulong itemId, bool voteUp) {
		Debug.Log("not implemented VoteForItem");
	}

	public void GetVoteForItem(ulong itemId, GetUserVoteCallback callback) {
		Debug.Log("not implemented GetVoteForItem");
	}

	/// <summary>
	/// Sends a Facebook app invite; HandleResult only logs how it went.
	/// </summary>
	public void InvitePeopleOnFacebook() {
		Debug.Log("App invite : https://invite.example/app");
		FB.Mobile.AppInvite(new System.Uri("https://invite.example/app"), new System.Uri("https://images.example/invite.png"), HandleResult);
	}

	protected void HandleResult(IResult result) {
		if (result == null) {
			return;
		}
		// Takes the first case that matches, in this order: error text, then cancellation, then a
		// non-empty raw result, else an empty response.
		var resultString = (!string.IsNullOrEmpty(result.Error)) ? "Error Response:\n" + result.Error:
				(result.Cancelled) ? "Cancelled Response:\n" + result.RawResult:
				(!string.IsNullOrEmpty(result.RawResult)) ? "Success Response:\n" + result.RawResult:
				"Empty Response\n";
		Debug.Log("response : " + resultString + " " + result.ToString()); 
	}

	#region social network

	/// <summary>
	/// Facebook and Twitter use the native app when it is installed, and otherwise open a web share
	/// page with the URL-escaped text. Weibo and OTHER go to the generic share sheet; any other
	/// type does nothing.
	/// </summary>
	public void ShareOnSocialNetwork(SocialNetworkType socialNetwork, string text, string url, Texture2D texture) {

		Debug.Log("android share on : " + socialNetwork);

		string escapedString = WWW.EscapeURL(text);

		bool appInstalled = false;
		switch(socialNetwork){
		case SocialNetworkType.FACEBOOK:

			appInstalled = IsAppInstalled("com.facebook.katana");

			if(appInstalled){
				UM_ShareUtility.FacebookShare(text, texture);
			}else{
				string sharePage = "https://www.facebook.com/dialog/share?app_id=YOUR_FACEBOOK_APP_ID&redirect_uri=http://www.facebook.com&display=page&href=" + url + "&quote=" + escapedString;
				Application.OpenURL(sharePage);
			}
		break;
			
		case SocialNetworkType.TWITTER:

			appInstalled = IsAppInstalled("com.twitter.android");

			if(appInstalled){
				UM_ShareUtility.TwitterShare(text, texture);
			}else{
				Application.OpenURL ("https://twitter.com/intent/tweet?text=" + escapedString);
			}
		break;
			
		case SocialNetworkType.WEIBO:
		case SocialNetworkType.OTHER:
			UM_ShareUtility.ShareMedia(text, text, texture);
		break;
		}
		
	}

	public bool IsScreenshotAvailableOnSocialNetwork(SocialNetworkType socialNetwork) {
		return true;
	}

	/// <summary>
	/// Asks the current activity's PackageManager for a launch intent: a package with no launch
	/// intent, or a lookup that throws, counts as not installed.
	/// </summary>
	public bool IsAppInstalled(string bundleID)
	{
		AndroidJavaClass up = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject ca = up.GetStatic<AndroidJavaObject>("currentActivity");
		AndroidJavaObject packageManager = ca.Call<AndroidJavaObject>("getPackageManager");
		
		Debug.Log(" ********LaunchOtherApp ");
		AndroidJavaObject launchIntent = null;
		try
		{    
			launchIntent = packageManager.Call<AndroidJavaObject>("getLaunchIntentForPackage",bundleID);
		}
		catch (Exception ex)
		{        
			Debug.Log("exception" + ex.Message);
		}
		
		if (launchIntent == null) {
			return false;
		}

		return true;
	}	

	#endregion

}
