/*
 * Tracks which analytics stats were already sent, so each is reported only once per install. A
 * single model is built lazily on first access. On web builds the record is never loaded or saved,
 * and every stat reads as already sent. Elsewhere the first access loads the stored record. If
 * loading throws, it starts an empty record and saves it at once.
 */
using System;
using UnityEngine;
using LitJson;

public class AnalyticsModel
{
	public AnalyticsInfos analyticsInfos;

	#region singleton

	private static AnalyticsModel instance;

	public static AnalyticsModel Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new AnalyticsModel();
				if (DevUtils.isWeb())
				{
					instance.analyticsInfos = new AnalyticsInfos();
				}
				else
				{
					try
					{
						instance.Initialize();
					}
					catch (Exception e)
					{
						Debug.LogError("Impossible to get analytics : " + e);
						instance.analyticsInfos = new AnalyticsInfos();
						instance.analyticsInfos.Save();
					}
				}
			}
			return instance;
		}
	}
	#endregion

	public void Initialize()
	{
		analyticsInfos = new AnalyticsInfos();
		// A null result from the loader keeps the fresh empty record created on the line above.
		var analyticLoaded = JsonMapper.ToObject<AnalyticsInfos>(analyticsInfos.Load());
		if (analyticLoaded != null)
		{
			analyticsInfos = analyticLoaded;
		}
	}

	public bool HasAlreadySendStat(string stats)
	{
		if (DevUtils.isWeb())
			return true;

		try
		{
			return analyticsInfos.alreadySentAnalytics.Contains(stats);
		}
		catch (Exception e)
		{
			Debug.Log("Error get stat status (read / unread " + e.Message);
		}
		return false;
	}

	public void SetStatsAsRead(string stats)
	{

		if (DevUtils.isWeb())
			return;

		// Duplicates are not checked, and the whole record is saved after every add.
		analyticsInfos.alreadySentAnalytics.Add(stats);
		analyticsInfos.Save();
	}
}
