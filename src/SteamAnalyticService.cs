/*
 * Reports which other games the player owns and has played for a long time. It uses the platform
 * player id and the Steam Web API owned-games call. The request is started inside the player-info
 * callback and awaited by a coroutine. The coroutine sends at most one analytics event per
 * qualifying game. Failures are logged and never rethrown.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using LitJson;

public class SteamAnalyticService : MonoBehaviour
{
	public void SendOtherOwnedGamesWithMoreThan5HoursPlayed()
	{
		Debug.Log("### SendOtherOwnedGamesWithMoreThan5HoursPlayed ###");
		PlatformIntegrationManager.Instance.platformService.GetPlayerInfos(new PlayerInfosCallback((PlayerInfos playerInfos) => {
			string apiKey = "YOUR_STEAM_WEB_API_KEY";
			// The Steam Web API address is a setting (STEAM_WEB_API_URL), by default this machine.
			string url = (Environment.GetEnvironmentVariable("STEAM_WEB_API_URL") ?? "http://127.0.0.1:5080") + "/IPlayerService/GetOwnedGames/v0001/?key="+apiKey+"&steamid="+playerInfos.platformId+"&include_appinfo=1";
			// The key is replaced with asterisks before the URL is logged.
			Debug.Log("url = " + url.Replace(apiKey, "***"));
			WWW www = new WWW(url);
			// WWW starts the request immediately; the coroutine yields until it finishes.
			StartCoroutine(SendSteamInfosGamesOwned(www));
		}, 
		(string msg) => {
			Debug.Log("Error getting other games : " + msg);
		}));
	}

	public static IEnumerator SendSteamInfosGamesOwned(WWW www)
	{
		yield return www;

		if (www.error == null)
		{
			try{
				OwnedGamesResponse res = JsonMapper.ToObject<OwnedGamesResponse>(www.text);
				// A missing or empty games list sends nothing.
				if(res.response.games != null && res.response.games.Count > 0)
				{
					foreach(OwnedGame game in res.response.games)
					{
						if(game.appid != 429620)
						{
							// playtime_forever is in minutes, so 60 * 200 is 12000. The else-if
							// chain sends only the highest bracket reached. For example, 3500
							// minutes sends only the 50-hour event, and 600 minutes or less sends
							// nothing.
							if(game.playtime_forever > 60 * 200)
							{
								DRAnalyticsUtils.SendAnalytics
								(
									"OTHER_GAME_PLAYED_MORE_THAN_200_HOURS",
									new Dictionary<string,object>()
									{ 
										{"name", game.name},
									}
								);
							}
							else if(game.playtime_forever > 60 * 50)
							{
								DRAnalyticsUtils.SendAnalytics
								(
									"OTHER_GAME_PLAYED_MORE_THAN_50_HOURS",
									new Dictionary<string,object>()
									{ 
										{"name", game.name},
									}
								);
							}
							else if(game.playtime_forever > 60 * 10)
							{
								DRAnalyticsUtils.SendAnalytics
								(
									"OTHER_GAME_PLAYED_MORE_THAN_10_HOURS",
									new Dictionary<string,object>()
									{ 
										{"name", game.name},
									}
								);
							}
						}
					}
				}
			}
			catch( Exception e)
			{
				// Any parse or send failure stops processing the remaining games and is logged
				// here.
				Debug.LogError("error get owned game: "+e.Message);
			}
		}
		else
		{
			Debug.Log("WWW Error: " + www.error);
		}
	}
}
