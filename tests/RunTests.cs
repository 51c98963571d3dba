/*
 * Drives the campaign map through the quest detail window into the first room of a run, then
 * checks how a dungeon is laid out. OpenCampaign loads CampaignScene, spawns the cache, the menu
 * container, the map and the window, and runs one frame. ReadDialog advances the dialog modal
 * until it closes. An accepted launch goes through the dialog into ExplorationScene and fills
 * DungeonModel.Instance. A refused launch leaves the scene as it was and creates no dungeon. The
 * last test builds a five-room dungeon by hand.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// Campaign map and quest window (J6), start of a run (J7).
public class RunTests
{
	static QuestDetailWindow OpenCampaign()
	{
		TestWorld.Fresh();
		SceneManager.LoadScene("CampaignScene");
		EngineHost.Spawn("UnityCachePrefab");
		EngineHost.Spawn("menuContainer#menuContainer");
		EngineHost.Spawn("CampaignMain:flags=5");
		QuestDetailWindow window = EngineHost.Spawn("QuestDetailWindow:bonusChallengeList=3").GetComponent<QuestDetailWindow>();
		EngineHost.RunFrames(1);
		return window;
	}

	static void ReadDialog()
	{
		GameObject modal = PlayerModel.Instance.campaignMain.dialogModal;
		// The cap of 20 sentences ends the loop if the modal never closes, so a stuck dialog shows
		// up as a failed scene assertion rather than a hang.
		for (int i = 0; i < 20 && modal.activeSelf; i++)
			EngineHost.Call("DialogModal.nextSentence");
	}

	static Quest CampaignQuestWithDialog() =>
		GameModel.Instance.GetQuestList().First(q => q.dialog != null && !q.isManor && !q.isInfiniteDungeon);

	[Fact]
	public void LaunchOfQuest0StartsItsRunInExploration()
	{
		QuestDetailWindow window = OpenCampaign();
		Assert.True(PlayerModel.Instance.menusInstance.bottomBar.menuButton.activeSelf);
		// Launching from the flag at index 2 shows the demo thank-you panel. The first flag then
		// loads quest 0, with its name, 0% and the treasure panel.
		EngineHost.Call("FlagObject[2].OnMouseDown");
		window.launchQuest();
		Assert.True(window.thankForTestingDemoInEvent.activeSelf);
		EngineHost.Call("FlagObject.OnMouseDown");
		Assert.Equal(Strings.Get("QUEST_0_NAME"), window.dungeonNameText.text);
		Assert.Equal("0%", window.pourcentAchievedText.text);
		Assert.True(window.treasureContent.activeSelf);

		EngineHost.Call("QuestDetailWindow.launchQuest");
		ReadDialog();

		Assert.Equal("ExplorationScene", SceneManager.GetActiveScene().name);
		DungeonModel model = DungeonModel.Instance;
		Assert.Equal(0, model.currentQuest.number);
		Assert.Equal(DungeonType.CAMPAIGN, model.dungeonType);
		Assert.True(model.getCurrentRoom().isEntrance);
		// At the start only the entrance counts as visited.
		Assert.Equal(new List<int> { model.currentRoomIndex }, model.visitedRoomIndex);
		List<Room> events = model.dungeon.getAllSecondaryEventRoom();
		Assert.InRange(events.Count, 1, model.dungeon.getMaxSecondaryEvent());
		// The dungeon has between one and its maximum of secondary event rooms, each with one or
		// two exits.
		Assert.All(events, r => Assert.InRange(r.getNumberOfExit(), 1, 2));
		Assert.All(model.team.warriorList, w => Assert.Equal(w.maxLife, w.life));
	}

	[Fact]
	public void DemoLimitAndHeroicLockRefuseTheLaunch()
	{
		QuestDetailWindow window = OpenCampaign();
		string scene = SceneManager.GetActiveScene().name;
		// The quest one past the build's quest limit cannot be launched, so the thank-you panel
		// shows instead.
		window.loadForQuest(GameModel.Instance.GetQuestList()[DevUtils.getQuestLimitForBuildType() + 1]);
		window.launchQuest();
		Assert.True(window.thankForTestingDemoInEvent.activeSelf);

		window.loadForQuest(CampaignQuestWithDialog());
		window.launchQuestHeroic();
		// Heroic stays locked while the quest is unfinished: no dialog opens, the scene is
		// unchanged and no dungeon is created.
		Assert.True(window.heroicDungonLocked.activeSelf);
		Assert.False(PlayerModel.Instance.campaignMain.dialogModal.activeSelf);
		Assert.Equal(scene, SceneManager.GetActiveScene().name);
		Assert.Null(DungeonModel.Instance.dungeon);
	}

	[Fact]
	public void HeroicLaunchAfterADialogStaysHeroic()
	{
		QuestDetailWindow window = OpenCampaign();
		Quest quest = CampaignQuestWithDialog();
		// Recording the quest as 100% done unlocks heroic, so this time the dialog opens before
		// the run.
		PlayerService.saveQuestFinished(new QuestFinished(quest.number, 100));
		window.loadForQuest(quest);
		window.launchQuestHeroic();
		Assert.True(PlayerModel.Instance.campaignMain.dialogModal.activeSelf);
		ReadDialog();

		Assert.Equal("ExplorationScene", SceneManager.GetActiveScene().name);
		Assert.True(DungeonModel.Instance.isHeroic);
		// The heroic run has exactly one monster group that carries the key.
		Assert.Single(DungeonModel.Instance.dungeon.roomList, r => r.hasAGroup() && r.getMonsterGroup().hasHeroicKey);
	}

	internal static Room Add(Dungeon d, int x, int y, bool top, bool right, bool bottom, bool left)
	{
		// The room type is the one matching the four open sides. Rooms are appended, so list order
		// is insertion order and the first room added has index 0.
		Room room = new Room(x, y);
		room.setRoomType(RoomType.getRoomTypeForAccess(top, right, bottom, left).roomId);
		d.roomList.Add(room);
		return room;
	}

	/// <summary>
	/// One default monster is enough for a room to count as having a group.
	/// </summary>
	internal static Group Monsters() => new Group { monsterInPositionList = new List<MonsterInPosition> { new MonsterInPosition() } };

	[Fact]
	public void InstantiateDungeonPlacesHeroicKeyAndSecondaryEventsByTheRules()
	{
		TestWorld.Fresh();
		// entrance (0,0) - a (1,0) - b (2,0) - treasure (3,0), dead end (1,1) above a
		Dungeon d = new Dungeon();
		// The rooms generated by the constructor are removed, so only the hand-built layout is
		// used.
		d.roomList.Clear();
		Add(d, 0, 0, false, true, false, false).isEntrance = true;
		Room a = Add(d, 1, 0, true, true, false, true);
		Room b = Add(d, 2, 0, false, true, false, true);
		Add(d, 3, 0, false, false, false, true).hasTreasure = true;
		Room deadEnd = Add(d, 1, 1, false, false, true, false);
		a.group = Monsters();
		b.group = Monsters();
		d.maxSecondaryEvent = 1;

		DungeonModel model = DungeonModel.Instance;
		model.isHeroic = true;
		// The treasure at (3,0) is one step from b and two steps from a, so only a may take the
		// key. The dead end at (1,1) is the one empty room with a single exit.
		model.instantiateDungeon(d);

		// the key goes to a group more than one step from the treasure
		Assert.True(a.group.hasHeroicKey);
		Assert.False(b.group.hasHeroicKey);
		// only empty dead ends take an event, up to the maximum
		Assert.Equal(new[] { deadEnd }, d.getAllSecondaryEventRoom());
		// The entrance was added first, so the run starts at index 0.
		Assert.Equal(0, model.currentRoomIndex);

		// fewer dead ends than the maximum: rooms with two exits become candidates too
		b.group = null;
		d.maxSecondaryEvent = 4;
		model.isHeroic = false;
		model.instantiateDungeon(d);
		// With b emptied and a maximum of 4, the single dead end is not enough, so b (empty, two
		// exits) is taken too, while a keeps its group and is skipped. Sorting by posY puts b (y
		// 0) before the dead end (y 1).
		Assert.Equal(new[] { b, deadEnd }, d.getAllSecondaryEventRoom().OrderBy(r => r.posY));
	}
}
