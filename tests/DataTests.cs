/*
 * Checks the shipped game data in two ways. The lists and hard-coded ids that GameModel loads are
 * asserted directly. The in-engine data check screen is also run headlessly, with its console
 * output captured. Every test starts from TestWorld.Fresh before it reads or edits GameModel.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class DataTests
{
	// J18: every list of jsons/ is loaded, talents stamped, themes probed, hard-coded ids found.
	[Fact]
	public void GameModelLoadsEveryListAndTheHardCodedIds()
	{
		TestWorld.Fresh();
		GameModel gm = GameModel.Instance;
		Assert.True(gm.classeList.Count >= 4 && gm.spellList.Count > 0 && gm.skillList.Count > 0 && gm.monsterList.Count > 0);
		Assert.NotNull(gm.IABehaviourList);
		Assert.NotNull(gm.achievementList);
		Assert.NotEmpty(gm.inspectableElementList);
		Assert.NotEmpty(gm.usablePNJ);
		Assert.Equal(15, gm.roomTypeList.Count);
		Assert.True(gm.groupList.Count > 35);
		// Talent 4 must carry the class it links to: linkToChar is 2, and its picture-path name is
		// that of classeList[2].
		Talent talent = gm.getTalentWithId(4);
		Assert.Equal(2, talent.linkToChar);
		Assert.Equal(gm.classeList[2].name, talent.charNameForPicturePath);
		Assert.Single(gm.dungeonThemeList);
		// With 15 room types loaded, the ids run 0 to 14. The theme therefore has an image for the
		// last type, 14, and none for 15, which is one past the end.
		Assert.Equal(1, gm.dungeonThemeList[0].getNumberOfImageAvailableForRoomType(14));
		Assert.Equal(0, gm.dungeonThemeList[0].getNumberOfImageAvailableForRoomType(15));
		Item weapon = gm.getItem(97);
		Assert.Equal(2, weapon.type);
		Assert.Equal(Place.WEAPON, weapon.place);
		Assert.Equal(3, gm.getItem(1001).type);
		Assert.All(new[] { 10000, 10001, 10002 }, id => Assert.Equal(1, gm.getItem(id).type));
		Assert.True(gm.getItem(98).twoHandedWeapon);
		// Every item that getAllItemByType(2, 2) returns must have lvl_req of at least 2, unless
		// it ignores levels.
		Assert.All(gm.getAllItemByType(2, 2), i => Assert.True(i.lvl_req >= 2 || i.ignoreLevel));
		Assert.Equal(4, gm.effectList[4].effectId);
		Assert.Equal(14, gm.effectList[14].effectId);
		Assert.Equal("NO_TRAP", gm.trapList[0].name);
		Assert.All(gm.crafterList, c => Assert.All(c.recipeList, r => Assert.Equal(c.id, r.crafterId)));
		Assert.NotEmpty(gm.crafterList.SelectMany(c => c.recipeList));
		// Quest numbers must equal their positions 0 to Count-1, so a gap or a duplicate number
		// fails here.
		Assert.Equal(Enumerable.Range(0, gm.GetQuestList().Count), gm.GetQuestList().Select(q => q.number));
		Assert.Contains(gm.GetQuestList(), q => q.isManor && q.manorLevelList.Count == 5);
		Assert.Contains(gm.GetQuestList(), q => q.isInfiniteDungeon);
		Assert.True(gm.GetQuestList().Count > DevUtils.getQuestLimitForBuildType() + 1);
		// Each campaign and heroic quest needs exactly one entrance and one treasure room. Its
		// dungeon is made current in DungeonModel before the path check, the same order the editor
		// and run tests use.
		foreach (Quest q in gm.GetQuestList().Concat(gm.GetHeroicQuestList()))
		{
			Assert.Single(q.dungeon.roomList, r => r.isEntrance);
			Assert.Single(q.dungeon.roomList, r => r.hasTreasure);
			DungeonModel.Instance.dungeon = q.dungeon;
			Assert.True(q.dungeon.hasWayBetweenEntranceAndTreasure(), "quest " + q.number);
		}
		Assert.Null(gm.GetHeroicQuest(99));
	}

	/// <summary>
	/// Runs the TestsMain check screen for two frames and returns all it printed. Console.Out is
	/// put back in finally even if a frame throws.
	/// </summary>
	static string RunChecks()
	{
		var output = new System.IO.StringWriter();
		var stdout = System.Console.Out;
		System.Console.SetOut(output);
		try
		{
			EngineHost.Spawn<Strings>();
			EngineHost.Spawn<TestsMain>();
			EngineHost.RunFrames(2);
		}
		finally
		{
			System.Console.SetOut(stdout);
		}
		return output.ToString();
	}

	// J1: every check of TestsMain is green on the shipped data, but the translations of the
	// languages that have no table.
	[Fact]
	public void DataChecksScreenIsGreenOnTheShippedData()
	{
		TestWorld.Fresh();
		string log = RunChecks();
		// Each check prints a colored title line, red when it fails and green when it passes. The
		// shipped data must give 6 red titles, all missing translations and none for French, and
		// 28 green ones.
		string[] red = log.Split('\n').Where(l => l.StartsWith("<color=red>")).ToArray();
		Assert.Equal(6, red.Length);
		Assert.All(red, l => Assert.Contains("missing translation in", l));
		Assert.All(red, l => Assert.DoesNotContain("French", l));
		Assert.Equal(28, log.Split('\n').Count(l => l.StartsWith("<color=green>")));
	}

	// A monster with no cost-free spell or a spell index past the list, a quest with a key and no
	// door, a sprite or a translation that does not exist: each is named under its red title.
	[Fact]
	public void DataFaultsAreReportedByTheirCheck()
	{
		TestWorld.Fresh();
		GameModel gm = GameModel.Instance;
		gm.monsterList[0].spellList = new System.Collections.Generic.List<int> { 1 };
		gm.monsterList[1].spellList.Add(99);
		gm.GetQuestList()[1].dungeon.roomList[1].hasKey = true;
		gm.getItem(1002).item_id = 5555;
		gm.spellList[1].name = "SPELL_UNKNOWN";
		string log = RunChecks();
		// Each planted fault must appear right after the closing color tag of its red title. For
		// example, the key set in quest 1, which has no door, reads as 1 keys for 0 doors.
		Assert.Contains("monstres qui n'ont pas d'attaque de base ======></color>\nMONSTER_RAT", log);
		Assert.Contains("sorts non existant ======></color>\nMONSTER_GOBLIN non existing spell : 99", log);
		Assert.Contains("portes dans les quêtes ======></color>\nGoblin den has 1 keys for 0 doors - key : 6/6", log);
		Assert.Contains("sprites d'objets manquants ======></color>\nsprites/items/item_5555", log);
		Assert.Contains("traductions de sorts manquantes ======></color>\nSPELL_UNKNOWN", log);
	}
}
