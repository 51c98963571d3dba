using System;
using System.Text;
using UnityEngine;
using LitJson;
using SA.IOSNative.GameKit;

namespace GenericSave
{
/// <summary>
/// Downloads the cloud save (Google Play snapshot or Game Center saved game named DR_CLOUD_SAVE_NAME)
/// and loads it into PlayerModel when its team has more heroes than the local one.
/// </summary>
public static class MobileCloudManager
{
	public static int numberOfCharactersInCloud;

	public static void LoadFromCloud()
	{
		GooglePlaySavedGamesManager.ActionGameSaveLoaded += OnSnapshotLoaded;
		GooglePlaySavedGamesManager.Instance.LoadSpanshotByName(DevUtils.DR_CLOUD_SAVE_NAME);
	}

	static void OnSnapshotLoaded(GP_SpanshotLoadResult result)
	{
		GooglePlaySavedGamesManager.ActionGameSaveLoaded -= OnSnapshotLoaded;
		LoadCloudSave(result.IsSucceeded ? result.Snapshot.stringData : null);
	}

	public static void CheckIfWeNeedToLoadInCloudIOS()
	{
		ISN_GameSaves.ActionSavesFetched += OnSavesFetched;
		ISN_GameSaves.Instance.FetchSavedGames();
	}

	static void OnSavesFetched(GK_FetchResult result)
	{
		ISN_GameSaves.ActionSavesFetched -= OnSavesFetched;
		GK_SavedGame savedGame = result.IsSucceeded ? result.SavedGames.Find(game => game.Name == DevUtils.DR_CLOUD_SAVE_NAME) : null;
		if (savedGame == null)
		{
			LoadCloudSave(null);
			return;
		}
		savedGame.ActionDataLoaded += OnSavedGameLoaded;
		savedGame.LoadData();
	}

	static void OnSavedGameLoaded(GK_SaveDataLoaded result)
	{
		result.SavedGame.ActionDataLoaded -= OnSavedGameLoaded;
		LoadCloudSave(result.IsSucceeded ? Encoding.UTF8.GetString(result.SavedGame.Data) : null);
	}

	/// <summary>
	/// The local copy stays when the cloud one is missing, unreadable or has no more heroes.
	/// </summary>
	static void LoadCloudSave(string json)
	{
		if (!string.IsNullOrEmpty(json))
		{
			try
			{
				CloudSave save = JsonMapper.ToObject<CloudSave>(json);
				numberOfCharactersInCloud = save.team.warriorList.Count;
				Debug.Log("Cloud: " + numberOfCharactersInCloud + " heroes in the cloud save");
				if (numberOfCharactersInCloud > PlayerModel.Instance.team.warriorList.Count)
				{
					PlayerModel.Instance.LoadFromCloudSave(save);
				}
			}
			catch (Exception e)
			{
				Debug.LogError("Cloud: can't read the cloud save : " + e.Message);
			}
		}
		PlayerModel.Instance.waitingAsyncLoad = false;
		if (PlayerModel.Instance.delegateAfterLoad != null)
		{
			PlayerModel.Instance.delegateAfterLoad();
		}
	}
}
}
