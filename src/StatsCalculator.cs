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

public static class StatsCalculator
{
	public static string getTextInfoForCaract(string caract, int value, bool showReductionInPourcent, List<EffectApplied> effectAppliedList) { throw new System.NotImplementedException("StatsCalculator.getTextInfoForCaract"); }
}
