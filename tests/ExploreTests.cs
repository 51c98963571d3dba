/*
 * Exercises a dungeon run: moving between rooms, toggles, doors and portals, leaving a run, saving
 * and restoring it, and the trailer shortcuts into a fight. StartQuest0 begins campaign quest 0
 * through DungeonService, so DungeonModel holds the live run. Other tests build small dungeons
 * room by room with RunTests.Add. The restore test sets the private static instance fields of
 * PlayerModel and DungeonModel to null by reflection, then reads Instance again, as after a
 * restart.
 */
using System.Reflection;
using County.Hero.Player.Models;
using LitJson;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// Exploring a run (J8), leaving and resuming it (J9), fights (J10).
public class ExploreTests
{
	static DungeonModel StartQuest0()
	{
		TestWorld.Fresh();
		DungeonService.BeginDungeon(GameModel.Instance.GetQuestList()[0]);
		return DungeonModel.Instance;
	}

	[Fact]
	public void StartedRunAnswersExitsAccessTrapsAndRewards()
	{
		DungeonModel model = StartQuest0();
		Dungeon d = model.dungeon;
		Room treasure = d.getTreasureRoom();
		// walking through the accesses from the entrance, closest room first, reaches the treasure
		List<Room> seen = new List<Room> { model.getCurrentRoom() };
		for (int i = 0; i < seen.Count && !seen.Contains(treasure); i++) {
			List<Room> next = model.getAdajacentsRoomsForPos(seen[i].posX, seen[i].posY).getAdjacentRoomListOrByDistanceToRoom(treasure, d.roomList);
			// At each step, the ordered neighbour list must put a room closest to the treasure
			// first.
			Assert.Equal(next.Min(r => r.getDistanceToRoom(treasure)), next[0].getDistanceToRoom(treasure));
			seen.AddRange(next.Where(r => seen[i].hasAnAccessToRoom(r) && r.hasAnAccessToRoom(seen[i]) && !seen.Contains(r)));
		}
		Assert.Contains(treasure, seen);
		// Two vertical rooms at y 3 and y 2 connect. At y 3 and y 1 they do not, because matching
		// sides alone are not enough and the rooms must be adjacent.
		int vertical = GameModel.Instance.roomTypeList.FindIndex(t => t.top && t.bottom);
		Room high = new Room { posX = 1, posY = 3, roomType = vertical }, low = new Room { posX = 1, posY = 2, roomType = vertical };
		Assert.True(high.hasAnAccessToRoom(low));
		low.posY = 1;
		Assert.False(high.hasAnAccessToRoom(low));
		// Every trap in quest 0 takes the dungeon's theme as its trap level.
		Assert.All(d.roomList.Where(r => r.hasATrap()), r => Assert.Equal(d.theme, r.trapLevel));

		// WATER gives item 1001, and ITEM at level 2 gives a type-2 item within that level. POISON
		// and DRUNK_EFFECT map to effects 4 and 14, the ids DataTests requires in effectList.
		SecondaryEvent ev = new SecondaryEvent { secondaryEventType = SecondaryEventType.WATER };
		Assert.Equal(1001, ev.getItemForSecondaryEvent(1).item_id);
		ev.secondaryEventType = SecondaryEventType.ITEM;
		Item item = ev.getItemForSecondaryEvent(2);
		Assert.True(item.type == 2 && (item.ignoreLevel || item.lvl_req <= 2));
		Assert.Equal(4, ev.getEffectForSecondaryEvent(SecondaryEventType.POISON).effectId);
		Assert.Equal(14, ev.getEffectForSecondaryEvent(SecondaryEventType.DRUNK_EFFECT).effectId);
	}

	[Fact]
	public void TogglesRevealAndHideWhatTheirTypeSays()
	{
		TestWorld.Fresh();
		// One room holds every kind of content. Each case changes only the linked action's type
		// and the reveal flag, then reads the five answers in order.
		Room room = new Room(0, 0) { group = RunTests.Monsters(), trapId = 1, hasKey = true, toggleSwitch = new ToggleSwitch(1) };
		room.toggleSwitchActionLinked = new ToggleSwitchAction();
		Func<bool>[] shown = { () => room.isRoomAccessible(), () => room.hasAGroup(), () => room.hasATrap(), () => room.hasAKey(), () => room.hasAToggleSwitch() };
		// per type: what shows before and after the reveal, in the order of `shown`
		var cases = new (ToggleSwitchType, bool[], bool[])[] {
			(ToggleSwitchType.NOTHING, new[] { false, true, true, true, true }, new[] { true, true, true, true, true }),
			(ToggleSwitchType.HIDE_MONSTER_GROUP, new[] { true, true, true, true, true }, new[] { true, false, true, true, true }),
			(ToggleSwitchType.REVEAL_MONSTER_GROUP, new[] { true, false, true, true, true }, new[] { true, true, true, true, true }),
			(ToggleSwitchType.HIDE_TRAP, new[] { true, true, true, true, true }, new[] { true, true, false, true, true }),
			(ToggleSwitchType.REVEAL_TRAP, new[] { true, true, false, true, true }, new[] { true, true, true, true, true }),
			(ToggleSwitchType.REVEAL_KEY, new[] { true, true, true, false, true }, new[] { true, true, true, true, true }),
			(ToggleSwitchType.REVEAL_SWITCH, new[] { true, true, true, true, false }, new[] { true, true, true, true, true }),
		};
		// Before the reveal, each REVEAL type hides its content and NOTHING makes the room
		// inaccessible. After the reveal, each HIDE type hides its content and every other answer
		// is true.
		foreach (var (type, before, after) in cases) {
			room.toggleSwitchActionLinked.toggleSwitchType = type;
			room.isRevealedByToggle = false;
			Assert.Equal(before, shown.Select(f => f()));
			room.isRevealedByToggle = true;
			Assert.Equal(after, shown.Select(f => f()));
		}
	}

	[Fact]
	public void DoorsNeedAKeyAndPortalsPairUp()
	{
		TestWorld.Fresh();
		// Entrance, key room, guarded door room and treasure lie in a single row at y 0. The
		// treasure is reachable only when the key room really holds a key.
		foreach (bool withKey in new[] { false, true }) {
			Dungeon d = new Dungeon();
			d.roomList.Clear();
			RunTests.Add(d, 0, 0, false, true, false, false).isEntrance = true;
			RunTests.Add(d, 1, 0, false, true, false, true).hasKey = withKey;
			Room door = RunTests.Add(d, 2, 0, false, true, false, true);
			door.hasDoor = true;
			door.group = RunTests.Monsters();
			RunTests.Add(d, 3, 0, false, false, false, true).hasTreasure = true;
			DungeonModel.Instance.dungeon = d;
			Assert.Equal(withKey, d.hasWayBetweenEntranceAndTreasure());
			// clean must strip the group even from the door room, whichever key case ran.
			d.clean();
			Assert.False(door.hasAGroup());
		}

		// Portal pairs 1 and 2: a room with a Portal and the room with the same linkedToPortalId
		// answer each other. Each id has one stable colour that differs from the other's, and the
		// next id is 3, one past the highest.
		Dungeon p = new Dungeon();
		Room from1 = RunTests.Add(p, 0, 0, true, false, false, false), to1 = RunTests.Add(p, 0, 1, false, false, true, false);
		Room from2 = RunTests.Add(p, 5, 0, true, false, false, false), to2 = RunTests.Add(p, 5, 1, false, false, true, false);
		from1.portal = new Portal(1);
		to1.linkedToPortalId = 1;
		from2.portal = new Portal(2);
		to2.linkedToPortalId = 2;
		Assert.Equal(to1, p.getOtherPortalRoom(from1));
		Assert.Equal(from1, p.getOtherPortalRoom(to1));
		Assert.Equal(to2, p.getOtherPortalRoom(from2));
		Assert.Equal(p.getPortalColor(1), p.getPortalColor(1));
		Assert.NotEqual(p.getPortalColor(1), p.getPortalColor(2));
		Assert.Equal(3, p.getNextPortalId());
	}

	[Theory]
	[InlineData(DungeonType.CAMPAIGN, "CampaignScene")]
	[InlineData(DungeonType.TEST_IT, "DungeonCreationScene")]
	[InlineData(DungeonType.WORKSHOP, "FriendsScene")]
	[InlineData(DungeonType.INFINITE, "InfiniteDungeonScene")]
	[InlineData(DungeonType.PIRATE, "RouletteScene")]
	public void LeavingARunLoadsTheSceneOfItsTypeAndRefillsTheTeam(DungeonType type, string scene)
	{
		// Each dungeon type has its own exit scene. A second of engine time lets the load finish,
		// and the first warrior, wounded to 1 life, must return at full life.
		DungeonModel model = StartQuest0();
		model.dungeonType = type;
		Warrior warrior = PlayerModel.Instance.team.warriorList[0];
		warrior.life = 1;
		model.checkNeedSaveBeforeExit(null);
		EngineHost.RunSeconds(1);
		Assert.Equal(scene, SceneManager.GetActiveScene().name);
		Assert.Equal(warrior.maxLife, warrior.life);
	}

	[Fact]
	public void SavedRunIsRestoredAfterARestart()
	{
		DungeonModel model = StartQuest0();
		// The run counters get distinct values, so a field mixed up on restore shows as a
		// mismatch: keys 1, potions 2, timer 42, traps 3, skills 4, and quest 0.
		Room next = model.dungeon.roomList.First(r => !r.isEntrance);
		model.addRoomAsVisited(model.dungeon.roomList.IndexOf(next));
		model.numberOfKey = 1;
		model.numberOfPotionUsed = 2;
		model.timer = 42;
		model.numberOfTrapTriggered = 3;
		model.numberOfSkillsUsed = 4;
		PlayerModel.Instance.dungeonInProgress.fillWithDungeonModel(model);
		PlayerModel.Instance.dungeonInProgress.Save();
		// Each room is reduced to a posX, posY, roomType triple in JSON, so the layouts before and
		// after can be compared as one string.
		string saved = JsonMapper.ToJson(model.dungeon.roomList.Select(r => new[] { r.posX, r.posY, r.roomType }));

		foreach (Type t in new[] { typeof(PlayerModel), typeof(DungeonModel) })
			t.GetField("instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
		DungeonModel restored = DungeonModel.Instance;
		PlayerModel.Instance.dungeonInProgress.fillDungeonModelWithInstance(restored);

		Assert.Equal(saved, JsonMapper.ToJson(restored.dungeon.roomList.Select(r => new[] { r.posX, r.posY, r.roomType })));
		Assert.Equal(model.visitedRoomIndex, restored.visitedRoomIndex);
		Assert.Equal((1, 2, 42, 0, 3, 4), (restored.numberOfKey, restored.numberOfPotionUsed, restored.timer, restored.currentQuest.number, restored.numberOfTrapTriggered, restored.numberOfSkillsUsed));
		Assert.Equal(DungeonType.CAMPAIGN, restored.dungeonType);
	}

	[Fact]
	public void TrailerLaunchersHandOverToTheFight()
	{
		// The trailer shortcuts reach FightScene with a fixed group from groupList, 19 or 21. The
		// empty fight reuses the player's own team object.
		TestWorld.Fresh();
		EngineHost.Spawn("TrailerRecorder");
		EngineHost.Call("TrailerRecorder.launchFakeFightForFrank");
		EngineHost.RunSeconds(1);
		Assert.Equal("FightScene", SceneManager.GetActiveScene().name);
		Assert.Same(GameModel.Instance.groupList[19], FightModel.Instance.monsterGroup);
		Assert.NotEmpty(DungeonModel.Instance.team.warriorList);

		EngineHost.Spawn("TrailerRecorder");
		EngineHost.Call("TrailerRecorder.launchEmptyFight1");
		EngineHost.RunSeconds(1);
		Assert.True(FightModel.Instance.emptyFight);
		Assert.Same(PlayerModel.Instance.team, DungeonModel.Instance.team);
		Assert.Same(GameModel.Instance.groupList[21], FightModel.Instance.monsterGroup);

		// The static nextSceneToReach decides where the transition goes; here it leads back to
		// exploration.
		TransitionExploToFight.nextSceneToReach = "ExplorationScene";
		EngineHost.Spawn("TransitionExploToFight");
		EngineHost.RunSeconds(1);
		Assert.Equal("ExplorationScene", SceneManager.GetActiveScene().name);
	}
}
