/*
 * Drives the dungeon editor model, the admin quest editor, and the recipe and monster viewers. The
 * dungeon tests put a new default Dungeon in DungeonModel. They then add, remove and flag rooms
 * through the model and read each room's open sides with Ways. The quest editor test saves a row
 * to quests_generated and reads it back with LitJson. The viewer test compares counts of spawned
 * row components with the lists they show.
 */
using LitJson;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using Object = UnityEngine.Object;

/// Dungeon editor model (J11), admin quest editor (J12), recipe and monster viewers (J13).
/// The default Dungeon: entrance (6,5) top; (6,6) right+bottom; (7,6) top+right+left; (8,6) left; treasure (7,7) bottom.
public class EditorTests
{
	/// <summary>
	/// Installs a new default Dungeon as the editor's current dungeon, so that edits made through
	/// DungeonModel act on it.
	/// </summary>
	static DungeonModel NewDungeon()
	{
		TestWorld.Fresh();
		DungeonModel.Instance.dungeon = new Dungeon();
		return DungeonModel.Instance;
	}

	/// <summary>
	/// Lists a room's open sides in the fixed order top, right, bottom, left. A room open upward
	/// and to the left gives TL. In these layouts top points to y+1, so the entrance (6,5) reaches
	/// (6,6) through its top.
	/// </summary>
	static string Ways(Room r) => (r.canGoTop() ? "T" : "") + (r.canGoRight() ? "R" : "") + (r.canGoBottom() ? "B" : "") + (r.canGoLeft() ? "L" : "");

	[Fact]
	public void J11_BuildAndValidateADungeonInTheEditor()
	{
		DungeonModel model = NewDungeon();
		Dungeon dungeon = model.dungeon;
		// The editor scene gets one frame, so the creation grid read through dungeonCreationMain
		// exists later on.
		EngineHost.Spawn("DungeonCreationMain");
		EngineHost.RunFrames(1);
		Assert.True(dungeon.hasWayBetweenEntranceAndTreasure());

		// A side way left of (6,6) to (5,7); a door without a key at (7,6) closes only its own way.
		model.addRoom(5, 6);
		Room side = model.addRoom(5, 7), treasure = model.getRoomAtPos(7, 7);
		model.getRoomAtPos(7, 6).hasDoor = true;
		treasure.hasTreasure = false;
		side.hasTreasure = true;
		// Path: entrance, (6,6), then (5,6) on its left, then (5,7). This route never crosses the
		// door at (7,6).
		Assert.True(dungeon.hasWayBetweenEntranceAndTreasure());
		// The key found in the side room after the door was passed by opens it on a second pass.
		side.hasTreasure = false;
		treasure.hasTreasure = true;
		side.hasKey = true;
		Assert.True(dungeon.hasWayBetweenEntranceAndTreasure());
		// Without the key, the treasure at (7,7) can only be reached through the door room (7,6),
		// so the way is lost.
		side.hasKey = false;
		Assert.False(dungeon.hasWayBetweenEntranceAndTreasure());

		// (7,5) joins (7,6) at y+1 through its top and (6,5) on its left, giving TL. In turn (7,6)
		// gains bottom and reads TRBL, and the entrance gains right and reads TR.
		Room added = model.addRoom(7, 5);
		Assert.Equal("TL", Ways(added));
		Assert.Equal("TRBL", Ways(model.getRoomAtPos(7, 6)));
		Assert.Equal("TR", Ways(model.getRoomAtPos(6, 5)));
		CellCreation cell = (CellCreation)PlayerModel.Instance.dungeonCreationMain.getCellCreationAtPos(7, 6);
		model.getAdjacenteCells(7, 5).refreshAllImages();
		// After the refresh, the grid cell at (7,6) must point at that room's index in roomList,
		// and the room's image must come from theme 1.
		Assert.Equal(dungeon.roomList.IndexOf(model.getRoomAtPos(7, 6)), cell.roomIndex);
		Assert.StartsWith("sprites/mapping/theme_1/room_0_", model.getRoomAtPos(7, 6).roomImage);
		Assert.NotNull(cell.roomImage.sprite);

		added.trapId = 1;
		added.group = new Group();
		// Two monsters of id 0 plus the first boss give a threat of twice monster 0's threat plus
		// the boss's threat. The one trap id gives a trap count of 1.
		foreach (int id in new[] { 0, 0, GameModel.Instance.monsterList.FindIndex(m => m.isBoss) })
			added.group.monsterInPositionList.Add(new MonsterInPosition { monsterId = id });
		Assert.Equal(2 * GameModel.Instance.monsterList[0].threat + GameModel.Instance.monsterList.First(m => m.isBoss).threat, dungeon.getThreat());
		Assert.Equal(1, dungeon.getNumberOfTraps());
		Assert.True(dungeon.hasABoss());
		DungeonCreated created = new DungeonCreated { dungeon = dungeon };
		Assert.Equal(DungeonSize.SMALL, created.refreshSize());

		// Removing (7,6) leaves the treasure room's only side facing an empty cell.
		model.removeRoomAtPos(7, 6);
		Assert.False(dungeon.hasWayBetweenEntranceAndTreasure());
	}

	[Fact]
	public void NextToggleIdFollowsTheHighestInUse()
	{
		DungeonModel model = NewDungeon();
		// With no switch the next id is 1. Once a switch uses id 4, the next id is 5: one past the
		// highest id in use, not a count.
		Assert.Equal(1, model.dungeon.getNextToggleSwitchId());
		model.getRoomAtPos(6, 6).toggleSwitch = new ToggleSwitch { toggleId = 4 };
		Assert.Equal(5, model.dungeon.getNextToggleSwitchId());
	}

	[Fact]
	public void AddAndRemoveReshapeOnlyTheAccessibleNeighbours()
	{
		DungeonModel model = NewDungeon();
		Room right = model.getRoomAtPos(8, 6);
		// A NOTHING action keeps (8,6) inaccessible until it is revealed, as the toggle test
		// shows. So adding (8,7) opens toward it, but (8,6) itself stays L, while (7,7) gains
		// right.
		right.toggleSwitchActionLinked = new ToggleSwitchAction { toggleSwitchType = ToggleSwitchType.NOTHING };
		Room added = model.addRoom(8, 7);
		Assert.Equal("BL", Ways(added));
		Assert.Equal("L", Ways(right));
		Assert.Equal("RB", Ways(model.getRoomAtPos(7, 7)));

		// Removing a room closes the matching side of each neighbour. (7,7) loses right, and
		// adding and then removing (7,5) brings (6,5) back to T and (7,6) back to TRL.
		model.removeRoomAtPos(8, 7);
		Assert.Equal("B", Ways(model.getRoomAtPos(7, 7)));
		model.addRoom(7, 5);
		model.removeRoomAtPos(7, 5);
		Assert.Equal("T", Ways(model.getRoomAtPos(6, 5)));
		Assert.Equal("TRL", Ways(model.getRoomAtPos(7, 6)));

		model.removeRoomAtPos(7, 6);
		Assert.Equal("B", Ways(model.getRoomAtPos(6, 6)));
		// Removing an empty position changes nothing. The count is the 5 default rooms minus
		// (7,6), which gives 4.
		model.removeRoomAtPos(1, 1);
		Assert.Equal(4, model.dungeon.roomList.Count);
	}

	[Fact]
	public void J12_QuestEditorListsSavesAndEditsQuests()
	{
		string dir = TestWorld.Fresh();
		EngineHost.Spawn("QuestEditorMain");
		EngineHost.RunFrames(2);
		List<Quest> quests = GameModel.Instance.GetQuestList();
		QuestRowEditor[] rows = Object.FindObjectsOfType<QuestRowEditor>();
		Assert.Equal(quests.Count, rows.Length);
		Assert.Contains(EngineHost.Texts(), t => t.EndsWith(": 0 - " + Strings.Get("QUEST_0_NAME")));

		QuestRowEditor row = rows.First(r => r.linkedQuest.number == 0);
		Assert.Equal("" + quests[0].dungeon.treasure.itemLevel, row.itemLevelInput.text);
		// Saving maps itemInput to numberOfItems, itemLevelInput to itemLevel and themeInput to
		// theme in quest-0.json.
		row.itemInput.text = "7";
		row.itemLevelInput.text = "3";
		row.themeInput.text = "2";
		EngineHost.Call("QuestRowEditor.save");
		Quest saved = JsonMapper.ToObject<Quest>(File.ReadAllText(Path.Combine(dir, "quests_generated", "quest-0.json")));
		Assert.Equal(7, saved.dungeon.treasure.numberOfItems);
		Assert.Equal(3, saved.dungeon.treasure.itemLevel);
		Assert.Equal(2, saved.dungeon.theme);

		// Editing opens the creation scene with the quest's own Dungeon object, not a copy, so
		// editor changes act on the quest itself.
		EngineHost.Call("QuestRowEditor.editDungeon");
		Assert.Equal("DungeonCreationScene", SceneManager.GetActiveScene().name);
		Assert.Same(quests[0].dungeon, DungeonModel.Instance.dungeon);
		Assert.Same(quests[0], DungeonModel.Instance.currentQuestModified);

		// Setting isEditingHeroic before the first frame makes the editor list the heroic quests.
		EngineHost.Spawn("QuestEditorMain").GetComponent<QuestEditorMain>().isEditingHeroic = true;
		EngineHost.RunFrames(1);
		Assert.Equal(GameModel.Instance.GetHeroicQuestList().Count, Object.FindObjectsOfType<QuestRowEditor>().Length);
	}

	[Fact]
	public void J13_RecipeAndMonsterViewersListTheirRows()
	{
		TestWorld.Fresh();
		RecipeViewer viewer = EngineHost.Spawn("RecipeViewer").GetComponent<RecipeViewer>();
		EngineHost.RunFrames(2);
		List<Crafter> crafters = GameModel.Instance.crafterList;
		// The filter shows the translated crafter names in crafter order and starts on crafter 0.
		// Picking index 1 and running one frame rebuilds the rows for crafter 1.
		Assert.Equal(crafters.Select(c => Strings.Get(c.name)), viewer.filterListBox.optionStrings);
		RecipeView[] recipes = Object.FindObjectsOfType<RecipeView>();
		Assert.Equal(crafters[0].recipeList.Count, recipes.Length);
		Assert.Equal(crafters[0].recipeList.Sum(r => r.craftNeedList.Count), Object.FindObjectsOfType<NeededItemView>().Length);
		viewer.filterListBox.SetSelectedIndex(1);
		EngineHost.RunFrames(1);
		Assert.Equal(crafters[1].recipeList.Count, Object.FindObjectsOfType<RecipeView>().Length);

		EngineHost.Spawn("MonsterViewer");
		EngineHost.RunFrames(1);
		List<Monster> monsters = GameModel.Instance.monsterList;
		// Each monster gets one view, plus one drop, effect or attack view per entry of those
		// lists, so the expected counts are sums over all monsters.
		Assert.Equal(monsters.Count, Object.FindObjectsOfType<MonsterView>().Length);
		Assert.Equal(monsters.Sum(m => m.dropRateList.Count), Object.FindObjectsOfType<DropView>().Length);
		Assert.Equal(monsters.Sum(m => m.effectResistanceList.Count), Object.FindObjectsOfType<EffectView>().Length);
		Assert.Equal(monsters.Sum(m => m.spellList.Count), Object.FindObjectsOfType<AttackView>().Length);
		List<string> texts = EngineHost.Texts();
		Assert.Contains(texts, t => t.EndsWith(": " + Strings.Get(monsters[0].name)));
	}
}
