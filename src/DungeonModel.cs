/*
 * Holds the state of one dungeon run as a lazily created singleton: the quest or dungeon being
 * played, the team, the current room, the visited and cleaned room lists, run counters and the
 * group effects queued for fights. A run starts through createDungeonInstance. That sets the quest
 * and dungeon type and calls instantiateDungeon, which refills the team, resets counters,
 * generates room images, places the heroic key and secondary events, and puts the player in the
 * entrance room. The room and effect helpers then read and update this shared state during the
 * run. checkNeedSaveBeforeExit and exitDungeon end the run by saving where needed and loading the
 * scene that matches dungeonType. Another set of methods edits dungeon.roomList by grid position,
 * adding or removing rooms and reworking the exits of their neighbours.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Linq;
using SydatiaWrapper;

public class DungeonModel
{
    /*
     * Quest in progress
     */
    public Quest currentQuest;
    public DungeonCreated dungeonCreated;
    public Quest manorSelected;
    public int manorLevel;
    public int timer;
    public DungeonType dungeonType;
    public ulong workshopDungeonId;
    public string workshopDungeonName;
    /// <summary>
    /// Effects queued for monster groups. addEffectOnGroup ignores a pair equal to one already
    /// queued, and clearDungeonInfos replaces the list with an empty one.
    /// </summary>
    public List<EffectOnGroup> effectToApplyToGroupList = new List<EffectOnGroup>();
    public bool isMoving;
    public int moveToIndex;
    public bool thorgrimUsedOnlyOnMe = false;
    public Team team { get; set; }
    public bool isHeroic { get; set; }
    public bool isArenaDungeon { get; set; }
    public Dungeon dungeon { get; set; }
    public int infiniteDungeonLevel { get; set; }
    public Quest currentQuestModified { get; set; }
    /// <summary>
    /// An index into dungeon.roomList, not a grid position. getCurrentRoom reads it directly, and
    /// instantiateDungeon sets it to the entrance room's index.
    /// </summary>
    public int currentRoomIndex { get; set; }
    public List<int> accessibleRoomIndex { get; set; }
    /// <summary>
    /// Holds indices into dungeon.roomList. addRoomAsVisited keeps it free of duplicates, and
    /// resetAllVisitedRoom cuts it back to the current room.
    /// </summary>
    public List<int> visitedRoomIndex { get; set; }
    public List<int> cleanedRoomIndex { get; set; }
    public List<VaseType> vaseDiscoveredList { get; set; }
    public int numberOfPotionUsed { get; set; }
    public int numberOfKey { get; set; }
    public int numberOfTrapTriggered { get; set; }
    public int numberOfSkillsUsed { get; set; }
    public bool hasHeroicKey { get; set; }

    private static DungeonModel instance = null;
    public OnlineMatch match;

    /*
     * Singleton.
     * */
    public static DungeonModel Instance
    {
        get
        {
            // The first access builds the model and runs clearDungeonInfos, so the room lists and
            // counters are non-null before any caller reads them.
            if (instance == null)
            {
                instance = new DungeonModel();
                instance.clearDungeonInfos();
            }

            return instance;
        }
    }

    public bool isManor()
    {
        // A run counts as a manor only while manorSelected is set. createDungeonInstance(Quest)
        // sets or clears it for each quest.
        return manorSelected != null;
    }

    public int getCurrentItemLevel()
    {
        // Uses the running quest's number when one is set and otherwise the player's current quest
        // number, so a level is still returned outside a run.
        if (currentQuest != null)
        {
            return PlayerModel.Instance.player.getItemLevel(this.currentQuest.number);
        }
        else
        {
            return PlayerModel.Instance.player.getItemLevel(PlayerModel.Instance.player.currentQuestNumber);
        }
    }

    /// <summary>
    /// Resets per-run progress: the room index and lists, discovered vases, queued group effects,
    /// keys and counters. It leaves dungeon, team, currentQuest, dungeonType and manorSelected
    /// untouched.
    /// </summary>
    public void clearDungeonInfos()
    {
        currentRoomIndex = 0;
        timer = 0;
        accessibleRoomIndex = new List<int>();
        visitedRoomIndex = new List<int>();
        cleanedRoomIndex = new List<int>();
        vaseDiscoveredList = new List<VaseType>();
        effectToApplyToGroupList = new List<EffectOnGroup>();
        numberOfKey = 0;
        hasHeroicKey = false;
        numberOfPotionUsed = 0;
        numberOfTrapTriggered = 0;
        numberOfSkillsUsed = 0;
    }

    public void cleanRoomInformations() {
        this.dungeon.clean();
    }

    public void createDungeonInstance(Quest quest)
    {
        // The quest's own Dungeon object is passed on, so the room changes made during
        // instantiation are made on the dungeon the quest holds.
        currentQuest = quest;
        quest.dungeon.trapLevel = quest.dungeon.theme;
        createDungeonInstance(quest.dungeon);
        // Non-manor quests clear manorSelected, so isManor does not keep reporting a manor from an
        // earlier run.
        if (quest.isManor)
        {
            manorSelected = quest;
        } else
        {
            manorSelected = null;
        }

    }

    /// <summary>
    /// Every run started here is typed CAMPAIGN. Another mode needs dungeonType set after this
    /// call, or it is overwritten.
    /// </summary>
    public void createDungeonInstance(Dungeon dungeon)
    {
        this.instantiateDungeon(dungeon);
        this.dungeonType = DungeonType.CAMPAIGN;
    }

    /// <summary>
    /// The order of steps matters. The dungeon reference is stored before cleanRoomInformations,
    /// because that method calls this.dungeon.clean(). clearDungeonInfos runs before the entrance
    /// index is added to visitedRoomIndex, so the run starts with exactly that one visited room.
    /// </summary>
    public void instantiateDungeon(Dungeon dungeon)
    {
        instantiateTeam();
        this.dungeon = dungeon;
        clearDungeonInfos();
        // generateRandomRoomImageForDungeon returns the same object it was given, so this
        // assignment keeps the same dungeon.
        dungeon = generateRandomRoomImageForDungeon(dungeon);
        cleanRoomInformations();

        // In heroic mode, one monster group receives the heroic key. The candidates are the groups
        // in rooms whose distance to the treasure is above 1. Random.Range with int bounds
        // excludes the maximum, so the chosen index runs from 0 to Count-1.
        if (isHeroic) {
            List<Group> monsterGroups = new List<Group>();
            foreach (Room room in dungeon.roomList)
            {
                if (DungeonService.getDistanceToTreasure(room) > 1 && room.hasAGroup())
                {
                    monsterGroups.Add(room.getMonsterGroup());
                }
            }
            Debug.Log("number of available group : " + monsterGroups.Count);
            Group groupSelectedForHeroicKey = monsterGroups.ElementAt(UnityEngine.Random.Range(0, monsterGroups.Count));
            groupSelectedForHeroicKey.hasHeroicKey = true;
            Debug.Log("groupSelectedForHeroicKey : " + groupSelectedForHeroicKey);
        }

        // Secondary events go to rooms with one exit first. If there are fewer of those than
        // getMaxSecondaryEvent allows, every two-exit room joins the pool. For example, with 2
        // one-exit rooms and a maximum of 3, all two-exit rooms are added.
        List<Room> roomsWithOneExit = dungeon.roomList.Where(o => o.getNumberOfExit() == 1).ToList();
		int maxSecondaryEvent = dungeon.getMaxSecondaryEvent ();
		if (roomsWithOneExit.Count < maxSecondaryEvent)
		{
			List<Room> roomsWithTwoExit = dungeon.roomList.Where(o => o.getNumberOfExit() == 2).ToList();
			foreach (var roomWithTwoExit in roomsWithTwoExit) {
				roomsWithOneExit.Add (roomWithTwoExit);
			}
		}


        var rnd = new System.Random();
        // The pool is shuffled by sorting on random keys. Walking the shuffled order, each room
        // that is empty or already has a secondary event gets a freshly generated one, until
        // maxSecondaryEvent rooms are filled. Rooms that fail the test do not count toward the
        // limit.
        var rndRoomsWithOneExit = roomsWithOneExit.OrderBy(item => rnd.Next());
        int ctn = 0;
		foreach (Room room in rndRoomsWithOneExit) {
            if(ctn >= maxSecondaryEvent)
            {
                break;
            }
            if (room.isEmpty() || room.hasSecondaryEvent())
            {
                SecondaryEvent secondaryEvent = new SecondaryEvent();
                secondaryEvent.generateSecondaryEvent();
                room.secondaryEvent = secondaryEvent;
                ctn++;
            }
        }
        // The run starts in the entrance room, which is stored by its position in roomList and
        // marked as visited.
        Room entranceRoom = dungeon.getEntranceRoom();
        int index = dungeon.roomList.IndexOf(entranceRoom);
        Instance.currentRoomIndex = index;
        
        visitedRoomIndex.Add(index);
    }

    /// <summary>
    /// Takes the player's team from PlayerModel. RefreshStats runs first for each warrior so that
    /// the max values copied next are current, and then the warrior's effect manager is
    /// reinitialised.
    /// </summary>
    public void instantiateTeam()
    {
        this.team = PlayerModel.Instance.team;
        foreach (Warrior warrior in team.warriorList)
        {
            //All heros have a default life at the max.
            warrior.RefreshStats();
            warrior.life = warrior.maxLife;
            warrior.mana = warrior.maxMana;
            warrior.stamina = warrior.maxStamina;
            warrior.initEffectManager();
        }
    }

    public Room getCurrentRoom()
    {
        // There is no bounds check here, so an index outside roomList makes the List indexer
        // throw.
        return this.dungeon.roomList[currentRoomIndex];
    }

    public bool hasVisitedRoomIndex(int roomIndex)
    {
        return visitedRoomIndex.Contains(roomIndex);
    }

    public void addRoomAsVisited(int roomIndex)
    {
        if (!visitedRoomIndex.Contains(roomIndex))
        {
            visitedRoomIndex.Add(roomIndex);
        }
    }    

    /// <summary>
    /// Decides what happens when the player leaves. Solo modes exit at once. ARENA and FRIEND_MATCH
    /// instead send a match result with result code 1 and do not call exitDungeon here.
    /// </summary>
    public void checkNeedSaveBeforeExit(SaveGameResultService saveGameService) {
        switch (dungeonType) {
            case DungeonType.CAMPAIGN:
            case DungeonType.TEST_IT:
            case DungeonType.WORKSHOP:
            case DungeonType.INFINITE:
            case DungeonType.PIRATE:
                Instance.exitDungeon();
                break;
            case DungeonType.ARENA:
                    // Arena saves only while match.alreadySaved is false, and sends gold 0 and
                    // pourcentAchieved 0. Any exception is passed to fightMain's sendSaveError,
                    // followed by saveSuccess, when fightMain is set.
                    try
                    {
                        //on save que si on a pas save par le bouton fuite.
                        if (!Instance.match.alreadySaved) {
                            Debug.Log("save before exit in arena");
                            DungeonResult dungeonResult = new DungeonResult();
                            dungeonResult.fillWithOnlineProfile(PlayerModel.Instance.player.onlineProfile);
                            dungeonResult.matchId = Instance.match.matchId;
                            dungeonResult.result = 1;
                            dungeonResult.gold = 0;
                            dungeonResult.pourcentAchieved = 0;
                            dungeonResult.team = this.team;
                            saveGameService.dungeonResult = dungeonResult;
                            saveGameService.Start();
                            if (DRAnalyticsUtils.IsAnExpertPlayerInArena()) {
                                DRAnalyticsUtils.SendAnalyticsForExpertPlayer("LOSE");
                            }
                        }
                    } catch (Exception e) {
                        if (FightModel.Instance.fightMain != null)
                        {
                            FightModel.Instance.fightMain.sendSaveError(e.Message);
                            FightModel.Instance.fightMain.saveSuccess();
                        }
                    }
                break;
            case DungeonType.FRIEND_MATCH:
                Debug.Log("save before exit in arena");
                // Friend matches always build a fresh MatchResultService on exploMain, and its
                // saveSuccess and saveError callbacks receive the outcome. There is no
                // alreadySaved check on this path.
                MatchResultRequest dungeonResult2 = new MatchResultRequest();
                dungeonResult2.fillWithOnlineProfile(PlayerModel.Instance.player.onlineProfile);
                dungeonResult2.matchId = Instance.match.matchId;
                dungeonResult2.result = 1;
                dungeonResult2.team = this.team;
                PlayerModel.Instance.exploMain.matchResultService = new MatchResultService(PlayerModel.Instance.exploMain.saveSuccess, PlayerModel.Instance.exploMain.saveError, dungeonResult2, false);
                PlayerModel.Instance.exploMain.matchResultService.Start();
                break;
            default:
                Debug.LogError("DUNGEON TYPE NOT MANAGED");
                break;
        }
    }

    /// <summary>
    /// Stops recording and marks the dungeon unloaded. It then shows the loading mask on whichever
    /// exploration and fight screens exist and fully refreshes each warrior. Finally it loads the
    /// scene for dungeonType: WORKSHOP and FRIEND_MATCH both go to FriendsScene, and an unknown
    /// type logs an error and falls back to ArenaScene.
    /// </summary>
    public void exitDungeon() {
        ExploRecordingUtils.Instance.StopRecord();
        PlayerModel.Instance.dungeonLoaded = false;
        if (PlayerModel.Instance.exploMain != null)
        {
            PlayerModel.Instance.exploMain.ShowLoadingMask();
        }
        if (FightModel.Instance.fightMain != null)
        {
            FightModel.Instance.fightMain.ShowLoadingMask();
        }
        foreach (Warrior warrior in PlayerModel.Instance.team.warriorList)
        {
            warrior.fullRefresh();
        }
        switch (instance.dungeonType)
        {
            case DungeonType.CAMPAIGN:
                SceneTransition.LoadScene("CampaignScene");
                break;
            case DungeonType.TEST_IT:
                SceneTransition.LoadScene("DungeonCreationScene");
                break;
            case DungeonType.ARENA:
                SceneTransition.LoadScene("ArenaScene");
                break;
            case DungeonType.FRIEND_MATCH:
                SceneTransition.LoadScene("FriendsScene");
                break;
            case DungeonType.WORKSHOP:
                SceneTransition.LoadScene("FriendsScene");
                break;
            case DungeonType.INFINITE:
                SceneTransition.LoadScene("InfiniteDungeonScene");
                break;
            case DungeonType.PIRATE:
                SceneTransition.LoadScene("RouletteScene");
                break;
            default:
                Debug.LogError("DUNGEON TYPE NOT MANAGED");
                SceneTransition.LoadScene("ArenaScene");
                break;
        }
    }

    /// <summary>
    /// Generates each room's image in place and returns the same dungeon object.
    /// </summary>
    public Dungeon generateRandomRoomImageForDungeon(Dungeon dungeon)
    {
        foreach (Room room in dungeon.roomList)
        {
            room.generateImage(dungeon);
        }
        return dungeon;
    }

    public Room getRoomAtPos(int posX, int posY)
    {
        Room roomPos = this.dungeon.getRoomForPositions(posX, posY);
        return roomPos;
    }

    public AdjacenteRooms getAdajacentsRoomsForPos(int posX, int posY)
    {
        return this.dungeon.getAdajacentsRoomsForPos(posX, posY);
    }


    public AdjacenteCells getAdjacenteCells(int posX, int posY)
    {
        // Reads the four neighbouring cells from the dungeon creation screen. Top is posY + 1, so
        // y grows upward here.
        AdjacenteCells adjacent = new AdjacenteCells
        {
            cellTop = PlayerModel.Instance.dungeonCreationMain.getCellCreationAtPos(posX, posY + 1),
            cellRight = PlayerModel.Instance.dungeonCreationMain.getCellCreationAtPos(posX + 1, posY),
            cellBottom = PlayerModel.Instance.dungeonCreationMain.getCellCreationAtPos(posX, posY - 1),
            cellLeft = PlayerModel.Instance.dungeonCreationMain.getCellCreationAtPos(posX - 1, posY),
        };
        return adjacent;
    }

    public void removeRoomAtPos(int posX, int posY)
    {
        // Returning right after Remove ends the foreach before its enumerator advances, which a
        // modified List would reject with an exception. Neighbours are looked up after the
        // removal, so the removed room is not among them.
        foreach (Room room in dungeon.roomList)
        {
            if (room.posX == posX && room.posY == posY)
            {
                dungeon.roomList.Remove(room);
                // The neighbours close their side facing the removed room.
                AdjacenteRooms adjacentRoom = getAdajacentsRoomsForPos(posX, posY);
                if (adjacentRoom.roomUp != null) adjacentRoom.roomUp.closeExit(CaseDirection.BOTTOM);
                if (adjacentRoom.roomRight != null) adjacentRoom.roomRight.closeExit(CaseDirection.LEFT);
                if (adjacentRoom.roomBottom != null) adjacentRoom.roomBottom.closeExit(CaseDirection.TOP);
                if (adjacentRoom.roomLeft != null) adjacentRoom.roomLeft.closeExit(CaseDirection.RIGHT);
                return;
            }
        }
        Debug.LogError("We didn't found any room at pos : " + posX + "/" + posY);
    }

    public CellWays getOpenCellWaysOfPos(int posX, int posY)
    {
        return this.getAdajacentsRoomsForPos(posX, posY).getOpenWays();
    }

    /// <summary>
    /// Neighbours are retyped as a side effect of working out the new room's type. The new room is
    /// appended at the end of roomList, so existing room indices stay valid.
    /// </summary>
    public Room addRoom(int posX, int posY)
    {
        return this.addRoomInDungeon(this.getCalculatedRoomTypeForPos(posX, posY), posX, posY);
    }

    public RoomType getCalculatedRoomTypeForRoom(Room room)
    {
        return getCalculatedRoomTypeForPos(room.posX, room.posY);
    }

    /// <summary>
    /// Besides computing a type, this changes the neighbours. Each accessible neighbour is retyped
    /// to open the side facing posX/posY; for example, the room above opens BOTTOM. The returned
    /// type comes from RoomType.getRoomTypeForAccess applied to the neighbours' ways.
    /// </summary>
    public RoomType getCalculatedRoomTypeForPos(int posX, int posY)
    {
        AdjacenteRooms adjacentRoom = getAdajacentsRoomsForPos(posX, posY);
        if (adjacentRoom.roomUp != null && adjacentRoom.roomUp.isRoomAccessible())
        {
            adjacentRoom.roomUp.setRoomType(adjacentRoom.roomUp.getRoomType().getNewRoomTypeByOpenAccess(CaseDirection.BOTTOM).roomId);
        }
        if (adjacentRoom.roomRight != null && adjacentRoom.roomRight.isRoomAccessible())
        {
            adjacentRoom.roomRight.setRoomType(adjacentRoom.roomRight.getRoomType().getNewRoomTypeByOpenAccess(CaseDirection.LEFT).roomId);
        }
        if (adjacentRoom.roomBottom != null && adjacentRoom.roomBottom.isRoomAccessible())
        {
            adjacentRoom.roomBottom.setRoomType(adjacentRoom.roomBottom.getRoomType().getNewRoomTypeByOpenAccess(CaseDirection.TOP).roomId);
        }
        if (adjacentRoom.roomLeft != null && adjacentRoom.roomLeft.isRoomAccessible())
        {
            adjacentRoom.roomLeft.setRoomType(adjacentRoom.roomLeft.getRoomType().getNewRoomTypeByOpenAccess(CaseDirection.RIGHT).roomId);
        }
        RoomType roomType = RoomType.getRoomTypeForAccess(adjacentRoom.getWays());
        return roomType;
    }

    public Room addRoomInDungeon(RoomType roomType, int posX, int posY)
    {
        Room room = new Room();
        room.posX = posX;
        room.posY = posY;
        room.setRoomType(roomType.roomId);
        this.dungeon.roomList.Add(room);
        return room;
    }

    public void addEffectOnGroup(Effect effect, Group group)
    {
        EffectOnGroup effectOnGroup = new EffectOnGroup(effect, group);
        // The duplicate check uses EffectOnGroup's Equals, so a pair equal to one already queued
        // is ignored.
        if (effectToApplyToGroupList.Contains(effectOnGroup))
        {
            return;
        }
        effectToApplyToGroupList.Add(effectOnGroup);
    }

    /// <summary>
    /// Collects, in queue order, every effect queued for a group equal to the given one. Returns an
    /// empty list when none match.
    /// </summary>
    public List<Effect> getEffectListForGroup(Group group)
    {
        List<Effect> effectList = new List<Effect>();
        foreach (EffectOnGroup effectOnGroup in effectToApplyToGroupList)
        {
            if (effectOnGroup.group.Equals(group))
            {
                effectList.Add(effectOnGroup.effect);
            }
        }
        return effectList;
    }

    /// <summary>
    /// Forgets the visit history except for the room the player is standing in.
    /// </summary>
    public void resetAllVisitedRoom() {
        visitedRoomIndex = new List<int>();
        visitedRoomIndex.Add(currentRoomIndex);
    }
}
