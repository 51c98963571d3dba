/*
 * Lists every platform call the game makes: purchase and review, player infos and icon, friends,
 * stats, leaderboards, cloud and file saves, shared items and votes, and social sharing. Some
 * calls hand back their answer at once instead of through a callback, such as hasBoughtTheGame,
 * GetPlayerIcon, LoadFromCloud, GetItemsSubscribed and GetInstallInfosForItem. ReadFromFile does
 * both: it returns the text and also passes it to its callback, as GenericSaveUtils.ReadFromFile
 * does.
 */
using System.Collections.Generic;
using UnityEngine;
using GenericSave;

/// <summary>
/// What the game asks of the platform it runs on. Answers come through the callback passed in.
/// </summary>
public interface IPlatformServices
{
	string GetPlatformName();
	bool hasBoughtTheGame();
	void openTheReviewWindow();
	void RefreshAndCheckStatut();
	void GetPlayerInfos(PlayerInfosCallback callback);
	Sprite GetPlayerIcon(string platformId);
	void GetFriendList(PlayerFriendListCallback callback);
	void GetGameStat(string gameStat, GetGameStatCallback callback);
	void SetGameStat(string gameStat, int value, SetGameStatCallback callback);
	/// <summary>
	/// Adds increment to the stat's current value, while SetGameStat replaces the value.
	/// </summary>
	void IncreaseGameState(string gameStat, int increment, SetGameStatCallback callback);
	void SubmitScore(string leaderboard, int highScore);
	void ShowLeaderboard(string leaderboard);
	string LoadFromCloud(string fileName);
	void SaveInCloud(string data, string fileName);
	string ReadFromFile(string filename, StorageCallback storageCallback);
	void SaveInFile(string json, string fileName, StorageCallback storageCallback);
	void CreateItem(CreateItemCallback callback);
	/// <summary>
	/// itemId is the ulong returned through the create or query callbacks.
	/// </summary>
	void UpdateItem(UpdateItemCallback callback, ulong itemId, string patchNotes, string content, string preview, string title, string description, List<string> tagList, string language);
	void QueryItems(UpdateItemCallback callback);
	List<ulong> GetItemsSubscribed();
	InstallInfos GetInstallInfosForItem(ulong itemId);
	void VoteForItem(ulong itemId, bool voteUp);
	void GetVoteForItem(ulong itemId, GetUserVoteCallback callback);
	void InvitePeopleOnFacebook();
	bool IsScreenshotAvailableOnSocialNetwork(SocialNetworkType socialNetwork);
	void ShareOnSocialNetwork(SocialNetworkType socialNetwork, string text, string url, Texture2D texture);
}
