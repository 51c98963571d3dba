/*
 * Implements the platform-services contract with no online platform behind it, for demo or
 * DRM-free builds. Identity is fixed, and stat, friend and cloud calls answer at once with neutral
 * values. Only local file storage does real work, through GenericSaveUtils.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using LitJson;
using GenericSave;

public class DemoPlatformServices : IPlatformServices {
	
	public DemoPlatformServices () {
	}
	
	public string GetPlatformName() {
		// DevUtils.IS_DRM_FREE picks the reported name, so one class serves both kinds of build.
		if(DevUtils.IS_DRM_FREE){			
			return "DRM FREE";
		}
		return "DEMO";
	}

	public bool hasBoughtTheGame() {
		return true;
	}

	public void openTheReviewWindow(){
		// Opens the Steam store's recommendation page in the browser.
		Application.OpenURL("https://store.steampowered.com/recommended/recommendgame/YOUR_STEAM_APP_ID");
	}

	public void RefreshAndCheckStatut() {
	}
	
	/// <summary>
	/// Answers at once with a fixed identity and no sprite, so callers go on as if a player were
	/// signed in.
	/// </summary>
	public void GetPlayerInfos(PlayerInfosCallback callback) {
		PlayerInfos info = new PlayerInfos();
		info.name = "Demo";
		info.platformId = "Demo";
		info.platformSprite = null;
		callback.success(info);
	}
	
	public Sprite GetPlayerIcon(string platformId) {
		return null;
	}
	
	public void GetFriendList(PlayerFriendListCallback callback)
	{
		callback.success(new List<PlatformFriend>());
	}
	
	/// <summary>
	/// Every stat reads as 0, and the writes below answer 0 rather than the value given, so nothing
	/// is kept between calls.
	/// </summary>
	public void GetGameStat(string gameStat, GetGameStatCallback callback) {
		callback.success(0);
	}
	
	public void SetGameStat(string gameStat, int value, SetGameStatCallback  callback) {
		callback.success(0);
	}

	public void IncreaseGameState(string gameStat, int increment, SetGameStatCallback callback) {
		callback.success(0);
	}
	
	public void SubmitScore(string leaderboard, int highScore) {
	}

	public void ShowLeaderboard(string leaderboard) {
	}
	
	/// <summary>
	/// Returns an empty string, and SaveInCloud discards its data, so no cloud round trip ever
	/// happens.
	/// </summary>
	public string LoadFromCloud(string fileName) {
		return String.Empty;
	}

	
	public void SaveInCloud(string data, string fileName) {
	}

	public string ReadFromFile(string filename, StorageCallback storageCallback) {
		return GenericSaveUtils.ReadFromFile(filename, storageCallback);
	}

	public void SaveInFile(string json, string fileName, StorageCallback storageCallback) {
		GenericSaveUtils.SaveInFile(json, fileName, storageCallback);
	}
	
	public void CreateItem(CreateItemCallback callback) {
		//steam ugc not initialized
	}

	public void UpdateItem(UpdateItemCallback callback, ulong itemId, string patchNotes, string content, string preview, string title, string description, List<string> tagList, string language){
		//steam ugc not initialized
	}

	public void QueryItems(UpdateItemCallback callback) {
		//steam ugc not initialized
	}

	public List<ulong> GetItemsSubscribed() {
		return new List<ulong>();
	}

	public InstallInfos GetInstallInfosForItem(ulong itemId) {
		return new InstallInfos();
	}

	public void VoteForItem(ulong itemId, bool voteUp) {
		//steam ugc not initialized
	}

	public void GetVoteForItem(ulong itemId, GetUserVoteCallback callback) {
		//steam ugc not initialized
	}

	public void InvitePeopleOnFacebook() {
	}

	#region social network
	
	/// <summary>
	/// Returning false keeps callers from offering screenshot sharing; ShareOnSocialNetwork only
	/// logs.
	/// </summary>
	public bool IsScreenshotAvailableOnSocialNetwork(SocialNetworkType socialNetwork){
		return false;
	}

	public void ShareOnSocialNetwork(SocialNetworkType socialNetwork, string text, string url, Texture2D texture) {
		Debug.Log("demo share on : " + socialNetwork);
	}

	#endregion
	
}
