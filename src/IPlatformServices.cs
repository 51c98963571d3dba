// SKELETON
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using SydatiaWrapper;
using GenericSave;
using County.Hero.Player.Models;
using County.Hero.Store.Models;
using County.Game.Common;
using County.Hero.Dungeons;
using FacebookFriendsParsing;
using LitJson;

public interface IPlatformServices
{
	string GetPlatformName();
	InstallInfos GetInstallInfosForItem(ulong id);
	void SaveInCloud(string jsonSave, string p1);
	List<ulong> GetItemsSubscribed();
	void GetPlayerInfos(PlayerInfosCallback p0);
	void SubmitScore(string p0, int p1);
	void InvitePeopleOnFacebook();
	void GetFriendList(PlayerFriendListCallback p0);
	void SetGameStat(string p0, int p1, SetGameStatCallback p2);
	void IncreaseGameState(string p0, int increaseBase, SetGameStatCallback p2);
	void RefreshAndCheckStatut();
}
