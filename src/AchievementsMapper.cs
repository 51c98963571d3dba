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

public static class AchievementsMapper
{
	public static List<string> GetPS4TrophiesList() { throw new System.NotImplementedException("AchievementsMapper.GetPS4TrophiesList"); }
	public static List<string> getiOSAchievementIdForGameStat(string stat) { throw new System.NotImplementedException("AchievementsMapper.getiOSAchievementIdForGameStat"); }
	public static bool isIncremental(string gameStat) { throw new System.NotImplementedException("AchievementsMapper.isIncremental"); }
	public static List<string> getAndroidAchievementIdForGameStat(string gameStat) { throw new System.NotImplementedException("AchievementsMapper.getAndroidAchievementIdForGameStat"); }
	public static int getMaxNumberForAchievement(string achievementId) { throw new System.NotImplementedException("AchievementsMapper.getMaxNumberForAchievement"); }
}
