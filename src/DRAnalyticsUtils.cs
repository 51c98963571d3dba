using System.Collections.Generic;
using UnityEngine;
using LitJson;

/// <summary>
/// Sends (logs) an analytics event once: the event with its parameters is remembered by AnalyticsModel.
/// </summary>
public static class DRAnalyticsUtils
{
	public static void SendAnalytics(string eventName, Dictionary<string, object> parameters)
	{
		string stat = eventName + " " + JsonMapper.ToJson(parameters);
		if (AnalyticsModel.Instance.HasAlreadySendStat(stat))
		{
			return;
		}
		Debug.Log("analytics : " + stat);
		AnalyticsModel.Instance.SetStatsAsRead(stat);
	}

	/// <summary>
	/// Experts are the players of the top arena league.
	/// </summary>
	public static bool IsAnExpertPlayerInArena()
	{
		return PlayerModel.Instance.player.onlineProfile.getLeague() == 3;
	}

	public static void SendAnalyticsForExpertPlayer(string result)
	{
		SendAnalytics("EXPERT_PLAYER_ARENA_" + result, new Dictionary<string, object> { { "points", PlayerModel.Instance.player.onlineProfile.points } });
	}
}
