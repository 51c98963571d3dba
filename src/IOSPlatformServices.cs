/*
 * Implements the platform-services contract for iOS on Game Center, the cross-platform UM
 * managers, iOS game saves and Facebook. RefreshAndCheckStatut starts Game Center once, and
 * OnAuthFinished then checks the cloud and answers any GetPlayerInfos call parked in
 * callbackAfterAuth because the player could not be read yet. Stats are kept as achievement
 * progress, written as a count divided by each achievement's maximum from AchievementsMapper and
 * read back by multiplying. Friend lists and score submits use handlers that unsubscribe on their
 * first result.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using LitJson;
using System.Linq;
using SA.IOSNative.GameKit;
using System.Text;
using Facebook.Unity;
using GenericSave;

public class IOSPlatformServices : IPlatformServices {

	/// <summary>
	/// Set by GetPlayerInfos when reading the player throws before authentication has finished;
	/// only the latest such caller is kept.
	/// </summary>
	PlayerInfosCallback callbackAfterAuth;
	/// <summary>
	/// Once authentication has failed, GetPlayerInfos answers at once with empty info instead of
	/// parking the caller.
	/// </summary>
	bool playerAuthenFailed = false;

	/// <summary>
	/// Set only after Init returns, so a throwing Init leaves room for another attempt, while a
	/// successful one blocks any repeat.
	/// </summary>
	bool isConnecting = false;

	PlayerFriendListCallback playerFriendListCallback;
	
	public IOSPlatformServices () {
	}
	
	public string GetPlatformName() {
		return "iOS";
	}

	public bool hasBoughtTheGame() {
		return true;
	}

	public void openTheReviewWindow(){
		MobileNativeRateUs rateAlert = new MobileNativeRateUs(Strings.Get("LIKE_THIS_GAME"), Strings.Get("PLEASE_RATE"));
		rateAlert.SetAppleId("YOUR_APPLE_APP_ID");
		rateAlert.SetAndroidAppUrl("market://details?id=com.soltemex.dungeonrushers");
		
		rateAlert.Start();
	}

	public void RefreshAndCheckStatut() {

		if (isConnecting) {
			return;
		}

		try{
			// Subscribing for auth results
			GameCenterManager.OnAuthFinished += OnAuthFinished;					
			
			GameCenterManager.Init();
			isConnecting = true;

		} catch (Exception e) {
			Debug.LogError(e.StackTrace);
		}
	}

	/// <summary>
	/// On success, starts the cloud check and answers any GetPlayerInfos call parked while the
	/// player was unreadable; on failure that call gets empty info. The handler removes itself after
	/// the first result, whether it succeeded or failed.
	/// </summary>
	private void OnAuthFinished(SA.Common.Models.Result res) {
		try{
			if(res.IsSucceeded) {
				
				try{

					Debug.Log("Cloud: OnAuthFinished -> success, launch cloud loading");					
					MobileCloudManager.CheckIfWeNeedToLoadInCloudIOS();

					if(callbackAfterAuth != null) {
						PlayerInfos info = new PlayerInfos();
						info.platformId = GameCenterManager.Player.Id;
						info.name = GameCenterManager.Player.Alias;					
						callbackAfterAuth.success(info);
					}
					
				} catch (Exception e){
					Debug.LogError(e.StackTrace);
				}

			} else {
				playerAuthenFailed = true;
				if(callbackAfterAuth != null) {
					callbackAfterAuth.success(new PlayerInfos());
				}
			}
			
			GameCenterManager.OnAuthFinished -= OnAuthFinished;
		} catch (Exception e) {
			Debug.LogError(e.StackTrace);
		}
	}

	/// <summary>
	/// Has three outcomes. If Game Center is not initialized, the caller gets empty info now. If
	/// the player can be read, the caller gets id and alias now. If reading throws, the caller gets
	/// empty info when authentication already failed, and otherwise waits for OnAuthFinished.
	/// </summary>
	public void GetPlayerInfos(PlayerInfosCallback callback) {	

		PlayerInfos info = null;

		if(!GameCenterManager.IsInitialized) {
			Debug.LogError("GameCenter not initialized !");
			info = new PlayerInfos();
			callback.success(info);			
			return;
		}
		 
		try{
			info = new PlayerInfos();
			info.platformId =  GameCenterManager.Player.Id;
			info.name = GameCenterManager.Player.Alias;
			callback.success(info);
		}catch(Exception e){
			if(playerAuthenFailed){
				info = new PlayerInfos();
				callback.success(info);
				return;
			}

			Debug.LogError("fail get infos from GameCenter : " + e);

			callbackAfterAuth = callback;
		}
	}

	public Sprite GetPlayerIcon(string platformId) {
		//not done but there is nothing in UM about this function
		return null;
	}

	/// <summary>
	/// Without a connection, the caller gets an empty list at once; otherwise the callback waits
	/// for HandleActionFriendsListLoaded.
	/// </summary>
	public void GetFriendList(PlayerFriendListCallback callback)
	{
		if(!UM_GameServiceManager.Instance.IsConnected)
		{
			callback.success(new List<PlatformFriend>());
			return;
		}
		
		Debug.Log("load friend list on Game Center");
		
		
		playerFriendListCallback = callback;

		UM_GameServiceManager.ActionFriendsListLoaded += HandleActionFriendsListLoaded;
		UM_GameServiceManager.Instance.LoadFriends();

	}

	/// <summary>
	/// Unsubscribes itself and answers with success in every branch; a failed load or a null list
	/// gives an empty list.
	/// </summary>
	void HandleActionFriendsListLoaded (UM_Result res)
	{
		UM_GameServiceManager.ActionFriendsListLoaded -= HandleActionFriendsListLoaded;
		if(res.IsSucceeded) {
			
			List<PlatformFriend> friends = new List<PlatformFriend>();
			
			if(UM_GameServiceManager.Instance.FriendsList == null){
				playerFriendListCallback.success(friends);
				return;
			}
			
			
			Debug.Log ("user has " + UM_GameServiceManager.Instance.FriendsList.Count + " friends");
			
			foreach(string friendId in UM_GameServiceManager.Instance.FriendsList) {
				friends.Add(new PlatformFriend(friendId));
			}
			
			
			
			playerFriendListCallback.success(friends);
		} else {
			
			
			Debug.Log ("Friends load failed");
			playerFriendListCallback.success(new List<PlatformFriend>());
		}
	}

	/// <summary>
	/// Turns the stored progress back into a count by multiplying it by the achievement's maximum
	/// and truncating: 0.37 of a 50-step achievement reports 18. An unmapped stat answers -99. A
	/// lookup that throws answers 0 and sends an automatic feedback report carrying the stack
	/// trace.
	/// </summary>
	public void GetGameStat(string stat, GetGameStatCallback callback) {

		//get stat steps
		List<string> achievementIds = AchievementsMapper.getiOSAchievementIdForGameStat(stat);

		if(achievementIds.Count == 0){
			callback.success(-99);			
			return;
		}
		
		string achievementId = achievementIds.ElementAt(0);
		try{
			GK_AchievementTemplate currentAchievement =  GameCenterManager.GetAchievement(achievementId);
			int intProgress = (int)(currentAchievement._progress * AchievementsMapper.getMaxNumberForAchievement(achievementId));
			callback.success(intProgress);			

		}catch(Exception e) {
			callback.success(0); //after that achievement initializes itself when we send a achievement with big progress value			
			FeedbackRequest feedback = new FeedbackRequest("NPE iOS - GetGameStat ("+stat+") :"+e.StackTrace, 0, null, "automatic_feedback");
			FeedbackService service = new FeedbackService(null, null, feedback);
			service.Start();
		}
	}

	/// <summary>
	/// Submits value divided by each mapped achievement's maximum, so 30 of 120 sends 0.25.
	/// </summary>
	public void SetGameStat(string stat, int value, SetGameStatCallback  callback) {

		//set steps for achievement
		List<string> achievementIds = AchievementsMapper.getiOSAchievementIdForGameStat(stat);
		
		foreach(string achievementId in achievementIds) {
			float progress = ((float)value)/((float)AchievementsMapper.getMaxNumberForAchievement(achievementId));
			GameCenterManager.SubmitAchievement(progress, achievementId, true);	
		}
	}

	/// <summary>
	/// Reads each achievement's current count the same way GetGameStat does, adds increment and
	/// submits the new fraction: 0.5 of 40 is 20, plus 6 gives 26/40 = 0.65.
	/// </summary>
	public void IncreaseGameState(string stat, int increment, SetGameStatCallback callback) {
		
		List<string> achievementIds = AchievementsMapper.getiOSAchievementIdForGameStat(stat);
		
		foreach(string achievementId in achievementIds) {
			GK_AchievementTemplate currentAchievement = GameCenterManager.GetAchievement(achievementId);

			// An achievement not loaded yet counts from 0, as in GetGameStat.
			int current = currentAchievement == null ? 0 : (int)((currentAchievement._progress)*AchievementsMapper.getMaxNumberForAchievement(achievementId));

			int newTotal = (current + increment);
			float progress = ((float)newTotal)/((float)AchievementsMapper.getMaxNumberForAchievement(achievementId));
			GameCenterManager.SubmitAchievement(progress, achievementId, true);	
		}
	}
	
	/// <summary>
	/// Each call adds a one-shot handler, which logs this month's global score for the player.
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
	/// Returns null; on iOS, cloud data is read through
	/// MobileCloudManager.CheckIfWeNeedToLoadInCloudIOS after authentication.
	/// </summary>
	public string LoadFromCloud(string fileName) {
		return null;
	}

	/// <summary>
	/// Saves only when Game Center is initialized and a team with a warrior list exists. It also
	/// skips when the cloud's character count is positive and larger than the local warrior count,
	/// so 5 in the cloud against 3 locally is not saved; a cloud count of 0 sets no limit.
	/// </summary>
	public void SaveInCloud(string data, string fileName) {

		if(!GameCenterManager.IsInitialized) {
			Debug.LogError("GameCenter not initialized !");
			return;
		}

		if(PlayerModel.Instance.team == null || PlayerModel.Instance.team.warriorList == null){
			Debug.LogError("No team or no warrior list");
			return;
		}

		if(MobileCloudManager.numberOfCharactersInCloud > 0 && PlayerModel.Instance.team.warriorList.Count < MobileCloudManager.numberOfCharactersInCloud){
			return;
		}

		Debug.Log("Save in cloud");

		ISN_GameSaves.ActionGameSaved += HandleActionGameSaved;
		// Stored as UTF-8 bytes under the same save name the Android class uses.
		byte[] bytes = Encoding.UTF8.GetBytes (data); 
		ISN_GameSaves.Instance.SaveGame(bytes,DevUtils.DR_CLOUD_SAVE_NAME);

	}

	void HandleActionGameSaved (GK_SaveResult res)
	{
		ISN_GameSaves.ActionGameSaved -= HandleActionGameSaved;
		if(res.IsSucceeded) {
			Debug.Log("Saved");
		} else {
			Debug.Log("Failed: " + res.Error.Message);
		}
	}

	public string ReadFromFile(string filename, StorageCallback storageCallback) {
		return GenericSaveUtils.ReadFromFile(filename, storageCallback);
	}

	public void SaveInFile(string json, string fileName, StorageCallback storageCallback) {
		GenericSaveUtils.SaveInFile(json, fileName, storageCallback);
	}

	public void CreateItem(CreateItemCallback callback) {
	}

	public void UpdateItem(UpdateItemCallback callback, ulong itemId, string patchNotes, string content, string preview, string title, string description, List<string> tagList, string language){
	}

	public void QueryItems(UpdateItemCallback callback) {
	}

	public List<ulong> GetItemsSubscribed() {
		return new List<ulong>();
	}

	public InstallInfos GetInstallInfosForItem(ulong itemId) {
		return new InstallInfos();
	}

	public void VoteForItem(ulong itemId, bool voteUp) {
	}

	public void GetVoteForItem(ulong itemId, GetUserVoteCallback callback) {
	}

	public void InvitePeopleOnFacebook() {
		// Sends a Facebook app invite; HandleResult logs the outcome and then goes on to log in.
		FB.Mobile.AppInvite(new System.Uri("https://invite.example/app"), new System.Uri("https://images.example/invite.png"), HandleResult);
	}

	/// <summary>
	/// Logs the invite outcome, and then, for any non-null result, starts a Facebook login asking
	/// for profile, email and friends permissions, which AuthCallback handles.
	/// </summary>
	protected void HandleResult(IResult result) {
		if (result == null) {
			return;
		}
		var resultString = (!string.IsNullOrEmpty(result.Error)) ? "Error Response:\n" + result.Error:
				(result.Cancelled) ? "Cancelled Response:\n" + result.RawResult:
				(!string.IsNullOrEmpty(result.RawResult)) ? "Success Response:\n" + result.RawResult:
				"Empty Response\n";
		Debug.Log("response : " + resultString + " " + result.ToString()); 

		List<string> readPermissions = new List<string>{"public_profile", "email", "user_friends"};
		FB.LogInWithReadPermissions(readPermissions, AuthCallback);
	}

	/// <summary>
	/// Decides by FB.IsLoggedIn rather than by the result: when logged in, it logs the user id,
	/// each granted permission and the raw result; otherwise it logs a cancelled login.
	/// </summary>
	private void AuthCallback (ILoginResult result) {
		if (FB.IsLoggedIn) {
			// AccessToken class will have session details
			var aToken = AccessToken.CurrentAccessToken;
			Debug.Log(aToken.UserId);
			// Print current access token's granted permissions
			foreach (string perm in aToken.Permissions) {
				Debug.Log(perm);
			}
			Debug.Log(JsonMapper.ToJson(result.ResultDictionary));
		} else {
			Debug.Log("User cancelled login");
		}
	}

	#region social network

	public bool IsScreenshotAvailableOnSocialNetwork(SocialNetworkType socialNetwork){
		return true;
	}

	/// <summary>
	/// Facebook and Twitter go through the iOS social manager with text, URL and image. Every other
	/// type, including values with no case of their own, uses the generic share sheet, which gets
	/// no URL.
	/// </summary>
	public void ShareOnSocialNetwork(SocialNetworkType socialNetwork, string text, string url, Texture2D texture) {

		Debug.Log("share on : " + socialNetwork);

		switch(socialNetwork) {
			case SocialNetworkType.FACEBOOK : 
				IOSSocialManager.Instance.FacebookPost(text, url, texture);
			break;
			
			case SocialNetworkType.TWITTER : 
				IOSSocialManager.Instance.TwitterPost(text, url, texture);
			break;
			
			case SocialNetworkType.WEIBO :
			case SocialNetworkType.OTHER :
			default :
				UM_ShareUtility.ShareMedia(text, text, texture); 
			break;
		}

	}
	
	#endregion

}
