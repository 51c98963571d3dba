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

public static class DRAnalyticsUtils
{
	public static void SendAnalytics(string p0, Dictionary<string, object> p1) { throw new System.NotImplementedException("DRAnalyticsUtils.SendAnalytics"); }
	public static void SendAnalyticsForExpertPlayer(string p0) { throw new System.NotImplementedException("DRAnalyticsUtils.SendAnalyticsForExpertPlayer"); }
	public static bool IsAnExpertPlayerInArena() { throw new System.NotImplementedException("DRAnalyticsUtils.IsAnExpertPlayerInArena"); }
}
