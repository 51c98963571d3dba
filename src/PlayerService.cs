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

public static class PlayerService
{
	public static void unlockIcon(int icon1) { throw new System.NotImplementedException("PlayerService.unlockIcon"); }
	public static int getPourcentAchievedForQuest(int number) { throw new System.NotImplementedException("PlayerService.getPourcentAchievedForQuest"); }
	public static void eraseAllDatas() { throw new System.NotImplementedException("PlayerService.eraseAllDatas"); }
	public static bool hasFinishQuest(int questId) { throw new System.NotImplementedException("PlayerService.hasFinishQuest"); }
	public static QuestFinished getQuestFinishedInformation(int number) { throw new System.NotImplementedException("PlayerService.getQuestFinishedInformation"); }
	public static void saveQuestFinished(QuestFinished p0) { throw new System.NotImplementedException("PlayerService.saveQuestFinished"); }
}
