/*
 * Checks the player's save data from end to end. Fresh save sections are written to disk, edited
 * values survive a restart, and a section that fails to parse is flagged and left untouched on
 * quit. Restart starts again on the same folder, so a test keeps the folder returned by
 * TestWorld.Fresh and passes it back. The other tests cover the backup folder, the light and full
 * cloud bundle, quest progress and trap levels, and the id and build flags.
 */
using LitJson;
using UnityEngine;
using Xunit;

public class PlayerTests
{
	// A new start of the game on the same save folder.
	static PlayerModel Restart(string dir)
	{
		// The folder Fresh returns here is thrown away. Reset(dir) then points the game back at
		// the earlier folder, so the returned PlayerModel reads the files written there.
		TestWorld.Fresh();
		EngineHost.Reset(dir);
		return PlayerModel.Instance;
	}

	/// <summary>
	/// Lists items in inventory order, not sorted, for example 10000x5,10001x3,10002x1 for the
	/// starting items. A change in order fails the comparison.
	/// </summary>
	static string Items(PlayerModel pm) => string.Join(",", pm.inventory.itemList.Select(i => i.itemId + "x" + i.number));

	[Fact]
	public void NewGameIsSavedThenLoaded()
	{
		string dir = TestWorld.Fresh();
		PlayerModel pm = PlayerModel.Instance;
		Warrior w = Assert.Single(pm.team.warriorList);
		Assert.Equal((0, 2, 97), (w.classeId, w.position, w.GetItemAtPlace(Place.WEAPON).itemId));
		Assert.Equal(50, pm.player.gold);
		Assert.Equal("10000x5,10001x3,10002x1", Items(pm));
		Assert.Equal(17, pm.settings.shortcutList.Count);
		// Every section file already exists right after a fresh start, before any explicit save.
		foreach (string f in new[] { "player", "team", "bench", "inventory", "settings", "workshop", "builderInformations", "dip" })
			Assert.True(File.Exists(Path.Combine(dir, f + ".json")), f);

		pm.player.gold = 777;
		// This value is above 2^53, so a round trip through a double would lose the final 1.
		pm.dungeonInProgress.workshopDungeonId = 9000000000000000001UL;
		pm.saveAll();
		pm = Restart(dir);
		Assert.Equal(777, pm.player.gold);
		Assert.Equal(9000000000000000001UL, pm.dungeonInProgress.workshopDungeonId);
		Assert.Equal(97, pm.team.warriorList[0].GetItemAtPlace(Place.WEAPON).itemId);
		Assert.Equal("10000x5,10001x3,10002x1", Items(pm));
		Assert.Equal(0.5f, pm.settings.soundVolume);
		// The workshop holds one level per crafter in the game data, in the same order.
		Assert.Equal(GameModel.Instance.crafterList.Select(c => c.id), pm.workshop.crafterLevelList.Select(l => l.crafterId));

		// A section that no longer parses is not written over on quit.
		File.WriteAllText(Path.Combine(dir, "inventory.json"), "{");
		pm = Restart(dir);
		Assert.True(pm.SAVE_CORRUPTED);
		// Quit runs with a scene spawned. The file still holding only the brace afterwards shows
		// nothing was written back.
		EngineHost.Spawn<GenericScene>();
		EngineHost.Quit();
		Assert.Equal("{", File.ReadAllText(Path.Combine(dir, "inventory.json")));
	}

	[Fact]
	public void BackupRestoresAndResetDeletes()
	{
		string dir = TestWorld.Fresh();
		PlayerModel pm = PlayerModel.Instance;
		// A fresh game has no valid backup. Once tryToUpdateBackup has copied the sections,
		// LoadFromBackup brings back gold 50 and the starting items after both were changed.
		Assert.False(pm.isBackupValid());
		pm.tryToUpdateBackup();
		Assert.True(File.Exists(Path.Combine(dir, "backup", "team.json")));
		pm.player.gold = 3;
		pm.inventory.itemList.Clear();
		pm.LoadFromBackup();
		Assert.Equal(50, pm.player.gold);
		Assert.Equal("10000x5,10001x3,10002x1", Items(pm));

		// A backup with a bigger team is kept, and counts as valid.
		TeamService.recruteCharacter(1, 0);
		pm.tryToUpdateBackup();
		Assert.True(pm.isBackupValid());
		pm.team.warriorList.RemoveAt(1);
		pm.player.gold = 4;
		// The stored backup has two warriors and this team now has one, so the update keeps the
		// old backup. Loading it gives back two warriors and gold 50, not 4.
		pm.tryToUpdateBackup();
		pm.LoadFromBackup();
		Assert.Equal((2, 50), (pm.team.warriorList.Count, pm.player.gold));

		pm.reset();
		Assert.False(File.Exists(Path.Combine(dir, "player.json")));
		Assert.True(Restart(dir).player.initialized);
	}

	[Fact]
	public void CloudBundleLightAndFull()
	{
		TestWorld.Fresh();
		PlayerModel pm = PlayerModel.Instance;
		// Taken from a fresh game, the bundle holds gold 50, one warrior and the starting items.
		// Each load below parses its own copy of the JSON.
		string full = JsonMapper.ToJson(pm.GetCloudSave());
		pm.player.gold = 1;
		pm.team.warriorList.Clear();
		pm.LoadFromCloudSave(JsonMapper.ToObject<CloudSave>(full));
		Assert.Equal((50, 1), (pm.player.gold, pm.team.warriorList.Count));
		Assert.Equal("10000x5,10001x3,10002x1", Items(pm));

		// Light with a team: only team and bench.
		CloudSave light = JsonMapper.ToObject<CloudSave>(full);
		light.light = true;
		light.player.gold = 9;
		light.bench.warriorList.Add(new Warrior(1, 1, -1));
		// Team and bench are taken from the light bundle, so the bench gains the added warrior
		// while gold stays 50 rather than 9.
		pm.LoadFromCloudSave(JsonMapper.ToObject<CloudSave>(JsonMapper.ToJson(light)));
		Assert.Equal((50, 1), (pm.player.gold, pm.bench.warriorList.Count));

		// Light without a team: everything else.
		light.team = null;
		pm.team.warriorList.Clear();
		// With team set to null the rest is taken, so gold becomes 9 and the cleared team stays
		// empty.
		pm.LoadFromCloudSave(JsonMapper.ToObject<CloudSave>(JsonMapper.ToJson(light)));
		Assert.Equal((9, 0), (pm.player.gold, pm.team.warriorList.Count));
	}

	[Fact]
	public void QuestProgressAndBuildingLevels()
	{
		TestWorld.Fresh();
		Assert.Equal(1, GameModel.Instance.GetQuestList()[0].dungeon.trapLevel); // built before PlayerModel
		Assert.Equal(0, PlayerService.getQuestFinishedInformation(4).pourcentAchieved);
		Assert.False(PlayerService.hasFinishQuest(4));
		PlayerService.saveQuestFinished(new QuestFinished(4, 60));
		// A later 20 does not lower the stored 60, because only the higher percentage is kept.
		PlayerService.saveQuestFinished(new QuestFinished(4, 20));
		Assert.True(PlayerService.hasFinishQuest(4));
		Assert.Equal(60, PlayerService.getPourcentAchievedForQuest(4));

		PlayerModel.Instance.builderInformations.buildingLevelList.Find(b => b.buildingType == BuildingType.ENGINEER).level = 3;
		// A new Dungeon takes the ENGINEER building level as its trap level: 3 here, and 1 again
		// once eraseAllDatas has cleared progress.
		Assert.Equal(3, new Dungeon().trapLevel);
		PlayerService.eraseAllDatas();
		Assert.Equal(0, PlayerService.getPourcentAchievedForQuest(4));
		Assert.Equal(1, new Dungeon().trapLevel);
	}

	[Fact]
	public void IdsKeepTheirFormatTheSecretKeyStaysAndFlagsAreTheDemoBuild()
	{
		string dir = TestWorld.Fresh();
		Assert.Matches("^[A-Za-z]+-[0-9A-F]+-[0-9A-F]+-[0-9A-F]+$", UUIDGenerator.GetUniqueID());
		string secret = UUIDGenerator.GetUniqueIDForSecretKey();
		Restart(dir);
		// The secret-key id is stored in PlayerPrefs under ID, and a restart reads back the same
		// value.
		Assert.Equal(secret, UUIDGenerator.GetUniqueIDForSecretKey());
		Assert.Equal(secret, PlayerPrefs.GetString("ID"));
		Assert.True(DevUtils.IS_DEMO_EVENT && DevUtils.IS_DRM_FREE && DevUtils.IS_NETWORK_RESTRICTED && !DevUtils.NEED_CHECK_LICENCE);
		Assert.Equal((Platform.DRM_FREE, "DEMO"), (DevUtils.getCurrentPlatform(), DevUtils.getPlatformString()));
	}
}
