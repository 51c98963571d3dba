using UnityEngine;

/// <summary>
/// Brings the platform stats of early-access saves in line with the heroes held.
/// </summary>
public static class EarlyAccessFixShortcut
{
	public static void updateNumberOfCharacters()
	{
		int count = PlayerModel.Instance.team.warriorList.Count + PlayerModel.Instance.bench.warriorList.Count;
		setStat("HEROES_UNLOCKED", count);
	}

	public static void updateMelindaUnlocked()
	{
		if (PlayerModel.Instance.hasChar(3))
		{
			setStat("BEAT_MELINDA", 1);
		}
	}

	/// <summary>
	/// The Ctrl+G+T fix of the menus: sends both stats again and says so.
	/// </summary>
	public static bool GetTrash(InfoContainer infoContainer)
	{
		updateNumberOfCharacters();
		updateMelindaUnlocked();
		infoContainer.showInfo(Strings.Get("SAVE_FIXED"));
		return true;
	}

	private static void setStat(string stat, int value)
	{
		PlatformIntegrationManager.Instance.platformService.SetGameStat(stat, value, new SetGameStatCallback(v => Debug.Log(stat + " : " + v), e => Debug.LogError(stat + " : " + e)));
	}
}
