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

public static class TalentsUtil
{
	public static int getBonusInTalentForSkill(string p0, object talentLevelList, int skillId) { throw new System.NotImplementedException("TalentsUtil.getBonusInTalentForSkill"); }
	public static bool hasUnlockSkill(object talentLevelList, int skillId) { throw new System.NotImplementedException("TalentsUtil.hasUnlockSkill"); }
}
