/*
 * Exercises team management through the game's services: recruiting, equipping with its slot
 * rules, crafting with crafter levels, and keyboard shortcuts. Every test but
 * CrafterLevelCarriesExpOver starts with TestWorld.Fresh, so there is one leader holding item 97
 * plus the starting items. Inventory checks either clear the inventory first or compare against
 * the starting list. Items sorts by id, so expected strings read in ascending id order whatever
 * the order of adding.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class TeamTests
{
	static string Items() => string.Join(",", PlayerModel.Instance.inventory.itemList.OrderBy(i => i.itemId).Select(i => i.itemId + "x" + i.number));

	static void Give(params int[] itemIds)
	{
		foreach (int id in itemIds) InventoryService.AddItem(id);
	}

	[Fact]
	public void RecruitEquipAndShowTheTeam()
	{
		TestWorld.Fresh();
		PlayerModel pm = PlayerModel.Instance;
		// The first recruit, asking for position 2, does not land there. The second, asking for
		// position 0, is refused with null, leaving two in the team. Position -1 sends class 2 to
		// the bench.
		Assert.NotEqual(2, TeamService.recruteCharacter(1, 2).position);
		Assert.Null(TeamService.recruteCharacter(1, 0));
		TeamService.recruteCharacter(2, -1);
		Assert.Equal((2, 2), (pm.team.warriorList.Count, pm.bench.warriorList[0].classeId));

		Warrior w = TeamService.getLeader();
		pm.inventory.itemList.Clear();
		Give(99, 100);
		TeamService.EquipItemOnWarrior(100, w, Place.LEFT_HAND);
		Assert.Equal(33, w.maxLife);
		// The shield in the left hand makes max life 33. The two-handed 99 then takes the weapon
		// slot and empties the left hand, max life ends at 35, and the displaced 97 and 100 return
		// to the inventory.
		TeamService.EquipItemOnWarrior(99, w, Place.WEAPON);
		Assert.Equal(99, w.GetItemAtPlace(Place.WEAPON).itemId);
		Assert.Equal(0, w.GetItemAtPlace(Place.LEFT_HAND).itemId);
		Assert.Equal(35, w.maxLife);
		Assert.Equal("97x1,100x1", Items());

		EngineHost.Spawn("Strings");
		pm.menuCollapse = true;
		GameObject rightMenu = EngineHost.Spawn("RightMenu:charMenuInfoList=5");
		// With menuCollapse set the right menu starts closed. It fills one row per team member,
		// two here, so row 2 of the five has no text.
		EngineHost.RunFrames(2);
		List<string> texts = EngineHost.Texts();
		Assert.Contains("RightMenu/charMenuInfoList0/nameText: Warrior 1", texts);
		Assert.Contains("RightMenu/charMenuInfoList1/lifeText: 22/22", texts);
		Assert.DoesNotContain(texts, t => t.StartsWith("RightMenu/charMenuInfoList2"));
		Assert.True(rightMenu.GetComponent<Animator>().GetBool("isClosed"));

		// In exploration the bench is replaced by its text.
		SceneManager.LoadScene("ExplorationScene");
		BenchManager bench = EngineHost.Spawn<BenchManager>();
		EngineHost.RunFrames(1);
		Assert.True(bench.noBenchInExplorationText.activeSelf);
		Assert.False(bench.characterInBenchContainer.activeSelf);
	}

	[Fact]
	public void EquipRulesTwoHandedLeftHandAndBow()
	{
		TestWorld.Fresh();
		Warrior w = TeamService.getLeader();
		Warrior archer = TeamService.recruteCharacter(1, 0);
		PlayerModel.Instance.inventory.itemList.Clear();
		Give(98, 98, 99, 100, 101, 101);
		Assert.True(archer.hasBowLover());
		Assert.False(w.hasBowLover());

		// No bow lover: a one-handed weapon never goes to the left hand.
		TeamService.EquipItemOnWarrior(101, w, Place.LEFT_HAND);
		Assert.Equal(0, w.GetItemAtPlace(Place.LEFT_HAND).itemId);
		// A shield in the left hand drops a two-handed weapon.
		TeamService.EquipItemOnWarrior(99, w, Place.WEAPON);
		TeamService.EquipItemOnWarrior(100, w, Place.LEFT_HAND);
		Assert.Equal((0, 100), (w.GetItemAtPlace(Place.WEAPON).itemId, w.GetItemAtPlace(Place.LEFT_HAND).itemId));

		// A bow lover keeps the bow with a dagger in the left hand, and drops the dagger for a non-bow weapon.
		TeamService.EquipItemOnWarrior(101, archer, Place.LEFT_HAND);
		// Before the bow is equipped, the bow lover is refused 101 in the left hand as well.
		Assert.Equal(0, archer.GetItemAtPlace(Place.LEFT_HAND).itemId);
		TeamService.EquipItemOnWarrior(98, archer, Place.WEAPON);
		Assert.True(archer.hasEquippedABow());
		TeamService.EquipItemOnWarrior(101, archer, Place.LEFT_HAND);
		Assert.Equal((98, 101), (archer.GetItemAtPlace(Place.WEAPON).itemId, archer.GetItemAtPlace(Place.LEFT_HAND).itemId));
		Assert.Equal(13, archer.maxStamina);
		TeamService.EquipItemOnWarrior(101, archer, Place.WEAPON);
		Assert.Equal((101, 0), (archer.GetItemAtPlace(Place.WEAPON).itemId, archer.GetItemAtPlace(Place.LEFT_HAND).itemId));
		// Two 98s remain: one was never used, the other came back when 101 replaced it as weapon.
		// 99 came back when the shield went on, and one 101 left the left hand. The leader's
		// original 97 completes the list.
		Assert.Equal("97x1,98x2,99x1,101x1", Items());
	}

	[Fact]
	public void CraftNeedsLevelAndIngredientsThenLevelsTheCrafter()
	{
		string dir = TestWorld.Fresh();
		EngineHost.Spawn("SoundHelper");
		EngineHost.Spawn("UnityCachePrefab");
		EngineHost.Spawn("menuContainer#menuContainer");
		CraftMain craftMain = EngineHost.Spawn<CraftMain>();
		EngineHost.RunFrames(2);
		Recipe dagger = GameModel.Instance.crafterList[0].recipeList.Find(r => r.recipeId == 0);
		Recipe shield = GameModel.Instance.crafterList[0].recipeList.Find(r => r.recipeId == 1);
		craftMain.craft(0);
		// With no ingredients, crafting recipe 0 adds nothing.
		Assert.DoesNotContain(PlayerModel.Instance.inventory.itemList, i => i.itemId == 101);

		InventoryService.AddNumberOfItem(1002, 13);
		InventoryService.AddNumberOfItem(1001, 1);
		Assert.False(CraftService.doesCrafterHasTheLevelRequired(shield));
		// With the ingredients present but the crafter below the required level, craft(1) leaves
		// the inventory unchanged.
		craftMain.craft(1);
		Assert.Equal("1001x1,1002x13,10000x5,10001x3,10002x1", Items());

		for (int i = 0; i < 5; i++) craftMain.craft(0);
		CrafterLevel level = CraftService.getCrafterLevelForRecipe(dagger);
		// Five crafts of recipe 0 take the crafter to level 2 with no leftover exp, which lets
		// recipe 1 go through next.
		Assert.Equal((2, 0), (level.level, level.exp));
		craftMain.craft(1);
		Assert.Equal("100x1,101x5,10000x5,10001x3,10002x1", Items());
		Assert.Equal(40, level.exp);
		// The crafted 100 is already in inventory.json without an explicit save. Pad B then leaves
		// the craft screen for MenuScene.
		Assert.Contains("\"itemId\":100", File.ReadAllText(Path.Combine(dir, "inventory.json")));
		EngineHost.PressPad("B");
		EngineHost.RunFrames(1);
		Assert.Equal("MenuScene", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void CrafterLevelCarriesExpOver()
	{
		CrafterLevel level = new CrafterLevel { level = 1 };
		// Starting at level 1, 350 exp gives level 3 with 50 left over, so the surplus past a
		// level-up carries into the next level.
		level.winExp(350);
		Assert.Equal((3, 50), (level.level, level.exp));
	}

	[Fact]
	public void ShortcutsDefaultsEditClashAndPress()
	{
		string lang = Environment.GetEnvironmentVariable("LANG");
		Environment.SetEnvironmentVariable("LANG", "fr_FR.UTF-8");
		try
		{
			TestWorld.Fresh();
			// Under a French locale the camera defaults are Z and Q. LANG is restored in the
			// finally block so later tests see the original locale.
			Assert.Equal((KeyCode.Z, KeyCode.Q), (ShortcutsService.Get(ShortcutAction.CAMERA_TOP).key1, ShortcutsService.Get(ShortcutAction.CAMERA_LEFT).key1));
		}
		finally { Environment.SetEnvironmentVariable("LANG", lang); }

		PlayerShortcut edit = new PlayerShortcut { action = ShortcutAction.CAMERA_TOP, key1 = KeyCode.S };
		// Exist matches on keys: S is already bound in the defaults and T is not, so the edit with
		// T saves without a clash.
		Assert.True(ShortcutsService.Exist(edit));
		edit.key1 = KeyCode.T;
		Assert.False(ShortcutsService.Exist(edit));
		ShortcutsService.SaveOrEditShortcut(edit);

		EngineHost.PressKeys(KeyCode.T);
		EngineHost.RunFrames(1);
		// One frame after T is pressed the action reads as held, and after the next frame as
		// pressed.
		Assert.True(ShortcutsService.doesShortcutPressedInContinueByPlayer(ShortcutAction.CAMERA_TOP));
		EngineHost.RunFrames(1);
		Assert.True(ShortcutsService.doesShortcutPressedByPlayer(ShortcutAction.CAMERA_TOP));

		// A lost action brings back every default (English now).
		PlayerModel.Instance.settings.shortcutList.RemoveAt(0);
		// With one of the 17 actions gone, the next lookup restores the full default list in
		// English, which also drops the T edit.
		Assert.Equal(KeyCode.DownArrow, ShortcutsService.Get(ShortcutAction.MOVE_DOWN).key1);
		Assert.Equal(KeyCode.W, ShortcutsService.Get(ShortcutAction.CAMERA_TOP).key1);
	}

	[Fact]
	public void ShortcutClashWithModifiers()
	{
		TestWorld.Fresh();
		// In the defaults LeftControl with A is taken and LeftShift with R is free, so the second
		// key is part of the clash check.
		Assert.True(ShortcutsService.Exist(new PlayerShortcut { key1 = KeyCode.LeftControl, key2 = KeyCode.A }));
		Assert.False(ShortcutsService.Exist(new PlayerShortcut { key1 = KeyCode.LeftShift, key2 = KeyCode.R }));
	}
}
