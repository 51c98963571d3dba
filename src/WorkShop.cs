/*
 * Holds saved player data for crafting, buildings, user-made dungeons, quests and dialogs, plus
 * the rules that query it. Workshop and BuilderInformations are LocalDataObjects that carry a file
 * name. Workshop creates a level-1 crafter entry the first time a crafter is looked up, and saves
 * through PlayerModel when it does. DungeonCreated wraps a Dungeon with sharing metadata and
 * groups its room count into a size, while the two util classes map enum values to display or tag
 * strings. Dungeon owns the room list and answers room queries, trap and threat totals, and portal
 * and toggle id allocation. It also runs a reachability check from entrance to treasure that
 * accounts for keys and doors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using System.Xml.Serialization;

public class Workshop : LocalDataObject
{

   
    /// <summary>
    /// Crafter level list ( key = crafterId, value = crafterLevel)
    /// </summary>
    public List<CrafterLevel> crafterLevelList;

    public string STORAGE_FILE = "workshop.json";

    public Workshop()
    {

        // Starts empty; initializeCrafter adds an entry the first time a crafter id is looked up.
        crafterLevelList = new List<CrafterLevel>();
    }

  
    /// <summary>
    /// Linear search by crafter id in the workshop held by PlayerModel.Instance, not in this
    /// instance's list; if an id appears twice, the first match wins. On a miss it falls through to
    /// initializeCrafter, so asking for crafter 4 on a fresh save creates, stores and returns a
    /// level-1 entry, and later calls find that entry.
    /// </summary>
    public CrafterLevel getCrafterLevelForCrafterId(int crafterId)
    {
        foreach(CrafterLevel cl in PlayerModel.Instance.workshop.crafterLevelList)
        {
            if (cl.crafterId == crafterId)
            {
                return cl;
            }
        }
        return initializeCrafter(crafterId);
    }

    /// <summary>
    /// Appends a level-1 entry for the id to the player's workshop and calls
    /// PlayerModel.Instance.saveAll at once, so the first lookup of each new crafter writes the
    /// save. It does not check for an existing entry; calling it directly for a known id adds a
    /// second entry that the lookup never returns.
    /// </summary>
    public CrafterLevel initializeCrafter(int crafterId)
    {

        CrafterLevel clTemp = new CrafterLevel();
        clTemp.crafterId = crafterId;
        clTemp.level = 1;
        PlayerModel.Instance.workshop.crafterLevelList.Add(clTemp);
        PlayerModel.Instance.saveAll();
        return clTemp;
    }
}

/// <summary>
/// An item id paired with an integer held in number.
/// </summary>
public class CraftItem
{
    public CraftItem()
    {

    }
    public int itemId { get; set; }
    public int number { get; set; }
}

/// <summary>
/// Recipe data: the crafter it belongs to, the crafter level it requires, the CraftItem it produces
/// and the CraftItems listed in craftNeedList.
/// </summary>
public class Recipe
{
    public Recipe()
    {
    }
    
    public int recipeId { get; set; }
    public int crafterId;
    public int lvlRequired { get; set; }
    public CraftItem craftResult { get; set; }
    public List<CraftItem> craftNeedList { get; set; }
}
/// <summary>
/// This class is used to manage building and dungeons data
/// </summary>
public class BuilderInformations : LocalDataObject{

    
    /// <summary>
    /// dungeon level for the dungeon opened in builder panel (not in the dungeon panel)
    /// </summary>
    [XmlIgnore]
    public int  dungeonLevel;
    /// <summary>
    /// Per-building levels; init fills it with the four base buildings when it is empty.
    /// </summary>
    public  List<BuildingLevel> buildingLevelList;
    public DungeonCreated arenaDungeonCreated;
    public List<DungeonCreated> listDungeonCreated;

    public string STORAGE_FILE = "builderInformations.json";
    /// <summary>
    /// Both lists start empty rather than null; arenaDungeonCreated is left null.
    /// </summary>
    public BuilderInformations()
    {
        listDungeonCreated = new List<DungeonCreated>();
        buildingLevelList = new List<BuildingLevel>();
    }

    /// <summary>
    /// Seeds HEART, ARCHITECT, BESTIARY and ENGINEER at level 1 only when the list is null or
    /// empty, so loaded levels are kept. A partial list, for example one holding only HEART, is
    /// left as it is.
    /// </summary>
    public void init()
    {

        if (buildingLevelList == null || buildingLevelList.Count == 0)
        {
            this.buildingLevelList = new List<BuildingLevel>();
            this.buildingLevelList.Add(new BuildingLevel(BuildingType.HEART,1));
            this.buildingLevelList.Add(new BuildingLevel(BuildingType.ARCHITECT, 1)); 
            this.buildingLevelList.Add(new BuildingLevel(BuildingType.BESTIARY, 1));
            this.buildingLevelList.Add(new BuildingLevel(BuildingType.ENGINEER, 1)); 

        }
    }

    /// <summary>
    /// Unlike init, replaces the list unconditionally and puts all four buildings at level 5,
    /// discarding any loaded levels.
    /// </summary>
    public void loadForDemo()
    {

        this.buildingLevelList = new List<BuildingLevel>();
        this.buildingLevelList.Add(new BuildingLevel(BuildingType.HEART, 5));
        this.buildingLevelList.Add(new BuildingLevel(BuildingType.ARCHITECT, 5));    
        this.buildingLevelList.Add(new BuildingLevel(BuildingType.BESTIARY, 5));  
        this.buildingLevelList.Add(new BuildingLevel(BuildingType.ENGINEER, 5)); 
    }

    public void cleanUnvalidDungeon()
    {
        
    }

}

public class BuildingLevel
{
    public BuildingType buildingType;
    /// <summary>
    /// Defaults to 1 when the parameterless constructor is used.
    /// </summary>
    public int  level=1;
   

    public BuildingLevel()
    {
    }

    public BuildingLevel(BuildingType _buildingType, int _level)
    {
        this.buildingType = _buildingType; 
        this.level = _level;;
    }
}

/// <summary>
/// This class is used to save data of user's dungeon on json file
/// </summary>
public class DungeonCreated
{

    public string dungeonName;
    public Dungeon dungeon;
    public DungeonCategory category;
    public DungeonLanguage language;
    public DungeonSize size;
    public DungeonWorkshopStatus status;

    public RecommendedLevel recommendedLevel;
    public PreviewAvailableEnum previewType;
    public string customPath;

    //Data for workshop
    public bool sharedOnWorkshop;
    public UInt64 workshopId;
    public string workshopTitle;
    public string workshopDescription;
    /// <summary>
    /// Building the starter Dungeon reads the ENGINEER building level through BuilderUtils.
    /// getDefaultName reads the player's profile name through PlayerModel.Instance, so that profile
    /// must exist before a DungeonCreated is constructed.
    /// </summary>
    public DungeonCreated()
    {
        this.dungeon = new Dungeon();
        dungeonName = getDefaultName();
        workshopDescription = string.Empty;
    }

    public string getDefaultName()
    {
        // Takes the localized MY_DUNGEON text and puts the player's online name in place of the
        // [NICKNAME] token; a text without the token comes back unchanged.
        return Strings.Get("MY_DUNGEON").Replace("[NICKNAME]", PlayerModel.Instance.player.onlineProfile.playerName); ;
    }

  
   

    /// <summary>
    /// Check if we are looking for the selected dungeon in the inventory
    /// </summary>
    /// <returns></returns>
    public bool isActive()
    {
        // A missing dungeon on either side counts as not active, rather than throwing.
        if (dungeon == null || PlayerModel.Instance.player.onlineProfile.dungeon == null)
        {
            return false;
        }

        Debug.Log("dungeon id : " + dungeon.dungeonUniqueId);
        Debug.Log("current id : " + PlayerModel.Instance.player.onlineProfile.dungeon.dungeonUniqueId);
        // Matching is on the unique id string, not on the object reference, so two separate
        // Dungeon objects carrying the same id count as the same dungeon.
        return dungeon.dungeonUniqueId.Equals(PlayerModel.Instance.player.onlineProfile.dungeon.dungeonUniqueId);
    }

    public DungeonSize refreshSize()
    {
        // Stores the bucket in size and returns it; within this class, size changes only here, so
        // call it after the room list changes.
        this.size = calculateDungeonSize();
        return size;
    }

    private DungeonSize calculateDungeonSize()
    {
        // Bounds are inclusive: up to 20 rooms is SMALL, 21 to 40 MEDIUM, 41 to 75 BIG and 76 or
        // more GIANT, so the five-room starter dungeon is SMALL.
        if (this.dungeon.roomList.Count <= 20)
        {
            return DungeonSize.SMALL;
        }
        else if (this.dungeon.roomList.Count <= 40)
        {
            return DungeonSize.MEDIUM;
        }
        else if (this.dungeon.roomList.Count <= 75)
        {
            return DungeonSize.BIG;
        }
        else
        {
            return DungeonSize.GIANT;
        }
    }
}

public class DungeonLanguageUtil
{

    /// <summary>
    /// Language name written in that language, for display; any value without a case gives "Not
    /// found".
    /// </summary>
    public static string GetLanguageString(DungeonLanguage dungeonLanguage)
    {
        switch(dungeonLanguage)
        {
            case DungeonLanguage.ENGLISH :
                return "English";
            case DungeonLanguage.FRENCH :
                return "Français";
            case DungeonLanguage.GERMAN:
                return "Deutsch";
            case DungeonLanguage.RUSSIAN:
                return "Pусский";
            case DungeonLanguage.SPANISH:
                return "Español";
            case DungeonLanguage.POLISH:
                return "Polski";
            case DungeonLanguage.ITALIAN:
                return "Italiano";
            case DungeonLanguage.PORTUGUESE:
                return "Português";
            case DungeonLanguage.CHINESE:
                return "简体中文";
            case DungeonLanguage.SWEDISH:
                return "Svenska";
            case DungeonLanguage.CZECH:
                return "Český";
            case DungeonLanguage.HUNGARIAN:
                return "Magyar";
            case DungeonLanguage.DANISH:
                return "Dansk";
            case DungeonLanguage.JAPANESE:
                return "日本の";
            case DungeonLanguage.GREEK:
                return "ελληνικά";
            case DungeonLanguage.NORWEGIAN:
                return "Norsk";
            case DungeonLanguage.KOREAN:
                return "한국의";
            default:
                return "Not found";
        }

    }
    /// <summary>
    /// English language name used as the workshop tag, with the same "Not found" fallback; a
    /// language added to one switch needs a case in the other as well.
    /// </summary>
    public static string GetLanguageForWorkshop(DungeonLanguage dungeonLanguage)
    {
        switch (dungeonLanguage)
        {
            case DungeonLanguage.ENGLISH:
                return "English";
            case DungeonLanguage.FRENCH:
                return "French";
            case DungeonLanguage.GERMAN:
                return "German";
            case DungeonLanguage.RUSSIAN:
                return "Russian";
            case DungeonLanguage.SPANISH:
                return "Spanish";
            case DungeonLanguage.POLISH:
                return "Polish";
            case DungeonLanguage.ITALIAN:
                return "Italian";
            case DungeonLanguage.PORTUGUESE:
                return "Portuguese";
            case DungeonLanguage.CHINESE:
                return "Chinese";
            case DungeonLanguage.SWEDISH:
                return "Swedish";
            case DungeonLanguage.CZECH:
                return "Czech";
            case DungeonLanguage.HUNGARIAN:
                return "Hungarian";
            case DungeonLanguage.DANISH:
                return "Danish";
            case DungeonLanguage.JAPANESE:
                return "Japanese";
            case DungeonLanguage.GREEK:
                return "Greek";
            case DungeonLanguage.NORWEGIAN:
                return "Norwegian";
            case DungeonLanguage.KOREAN:
                return "Korean";
            default:
                return "Not found";
        }

    }

}

public class RecommendedLevelUtils
{

    /// <summary>
    /// Display text: most ranges go through Strings.Get for localization, while "&lt; 3" and "10"
    /// are fixed literals returned as they are.
    /// </summary>
    public static string GetStringForRecommendedLevel(RecommendedLevel recommendedLevel)
    {

        switch(recommendedLevel)
        {
            case RecommendedLevel.ALL_LEVEL :
                return Strings.Get("ALL_LEVELS");
            case RecommendedLevel.LVL_3_AND_BEFORE:
                return "< 3";
            case RecommendedLevel.LVL_3_TO_5:
                return Strings.Get("3_TO_5");
            case RecommendedLevel.LVL_5_TO_7:
                return Strings.Get("5_TO_7");
            case RecommendedLevel.LVL_7_TO_9:
                return Strings.Get("7_TO_9");
            case RecommendedLevel.LVL_10:
                return "10";
            default :
                return "NOT_FOUND";
        }
    }

    /// <summary>
    /// Fixed English tag for each range, independent of the current localization; unmatched values
    /// give NOT_FOUND.
    /// </summary>
    public static string GetTagForWorkshop(RecommendedLevel recommendedLevel)
    {
        switch (recommendedLevel)
        {
            case RecommendedLevel.ALL_LEVEL:
                return "All levels";
            case RecommendedLevel.LVL_3_AND_BEFORE:
                return "< 3";
            case RecommendedLevel.LVL_3_TO_5:
                return "3 to 5";
            case RecommendedLevel.LVL_5_TO_7:
                return "5 to 7" ;
            case RecommendedLevel.LVL_7_TO_9:
                return "7 to 9";
            case RecommendedLevel.LVL_10:
                return "10";
            default:
                return "NOT_FOUND";
        }
    }
}


/// <summary>
/// This class is used to save dungeon on json file and send it on the server
/// </summary>
public class Dungeon
{

    /// <summary>
    /// Every new Dungeon gets a fresh unique id, theme 1 and a trap level equal to the current
    /// ENGINEER building level. It also gets a five-room starter layout: the entrance at (6,5),
    /// rooms at (6,6), (7,6) and (8,6), and the treasure room at (7,7). maxSecondaryEvent is set to
    /// -1 so that getMaxSecondaryEvent derives its value from the room count.
    /// </summary>
    public Dungeon()
    {
        theme = 1;
        maxSecondaryEvent = -1;
        trapLevel = BuilderUtils.getCurrentLevelOfBuilding(BuildingType.ENGINEER);
        dungeonUniqueId = UUIDGenerator.GetUniqueID();
        manorRestrictionList = new List<int>();
        roomList = new List<Room>();
        Room room1 = new Room();
        room1.posX = 6;
        room1.posY = 5;
        room1.setRoomType(12);
        // getEntranceRoom and the path check start from the first room flagged isEntrance; with
        // none, getEntranceRoom returns null and the path check reports no way.
        room1.isEntrance = true;
        roomList.Add(room1);

        Room room2 = new Room();
        room2.posX = 6;
        room2.posY = 6;
        room2.setRoomType(9);
        roomList.Add(room2);


        Room room3 = new Room();
        room3.posX = 7;
        room3.posY = 6;
        room3.setRoomType(5);
        roomList.Add(room3);

        Room room4 = new Room();
        room4.posX = 8;
        room4.posY = 6;
        room4.setRoomType(14);
        roomList.Add(room4);

        Room room5 = new Room();
        room5.posX =7;
        room5.posY = 7;
        room5.setRoomType(11);
        // getTreasureRoom returns the first room with hasTreasure, and the path search stops when
        // it reaches any such room.
        room5.hasTreasure = true;
        roomList.Add(room5);
    }

    public string dungeonUniqueId { get; set; }
    public int posX { get; set; }
    public int posY { get; set; }
    public int trapLevel { get; set; }
    /// <summary>
    /// Not set by the constructor, so it stays null until it is assigned.
    /// </summary>
    public List<UnityEngine.Event> eventList { get; set; }
    public List<Room> roomList { get; set; }
    public Treasure treasure { get; set; }
    public int theme { get; set; }
    public List<int> manorRestrictionList { get; set; }


    /// <summary>
    /// XmlIgnore keeps XmlSerializer from writing it; -1 means the limit is derived from the room
    /// count.
    /// </summary>
    [XmlIgnore]
    public int maxSecondaryEvent;


    /// <summary>
    /// clean data of room, like gfx
    /// </summary>
    public void clean()
    {
        // Resets the toggle reveal flag, dynamic data and selected secondary effect on each room,
        // without removing rooms or their placed content.
        foreach (Room r in roomList)
        {
            r.isRevealedByToggle = false;
            r.cleanDynamicData();
            // Rooms holding a trap take the dungeon-wide trapLevel; trapId 0 means no trap, and
            // such rooms are left alone.
            if (r.trapId != 0)
                r.trapLevel = trapLevel;

            if(r.hasAGroup())
            {
                // A room that holds a key or a door loses its monster group: the id is zeroed and
                // an empty Group replaces it. getMonsterGroup().clean() then runs on whatever
                // group the room reports.
                if (r.hasAKey() || r.hasADoor())
                {
                    r.monsterGroupId = 0;
                    r.group = new Group();
                }
                r.getMonsterGroup().clean();
            }

            if (r.hasSecondaryEvent())
            {
                r.secondaryEvent.selectedEffect = null;
            }
        }
    }

    public int getMaxSecondaryEvent()
    {
       
        // -1 means no explicit limit: the room count divided by 10, truncated, plus one. So 5
        // rooms give 1, 25 rooms give 3 and 40 rooms give 5; any other stored value is returned as
        // it is.
        if(maxSecondaryEvent == -1)
        {
            return ((int)((float)(roomList.Count) / 10.0f)) + 1;
        }
        else
        {
            return maxSecondaryEvent;
        }
     
    }

    public Room getRoomForPositions(int posX, int posY)
    {

        // Delegates to DungeonService with this dungeon's room list.
        return DungeonService.getRoomForPositions(posX, posY,roomList);
    }

    public int getNumberOfTraps()
    {
        // Counts rooms for which hasATrap is true, at most one per room.
        int numberOfTarpsInDungeon = 0;
        foreach (Room r in this.roomList)
        {
            if (r.hasATrap())
            {

                numberOfTarpsInDungeon++;
            }
        }

        return numberOfTarpsInDungeon;
    }

    public int getThreat()
    {
        // Adds up the threat of every monster placed in every room's group. monsterId is used as a
        // position in GameModel.Instance.monsterList, so an id outside that list throws.
        int threat = 0;
        foreach (Room r in this.roomList)
        {
            if (r.hasAGroup())
            {
                foreach(MonsterInPosition mip in r.getMonsterGroup().monsterInPositionList)
                {

                    Monster monsterTemp = GameModel.Instance.monsterList.ElementAt(mip.monsterId);
                    threat += monsterTemp.threat;
                }
               


            }
          
        }


        return threat;
    }

    /// <summary>
    /// Returns the first treasure room, or logs and returns null, so callers must handle null.
    /// </summary>
    public Room getTreasureRoom()
    {
        foreach (Room r in this.roomList)
        {
            if (r.hasTreasure)
            {
                return r;
            }
        }
        Debug.Log("Big error, treasure not found");
        return null;
    }

    public List<Room> getAllSecondaryEventRoom()
    {
        List<Room> roomWithSecondaryEvent = new List<Room>();
        foreach (Room r in this.roomList)
        {
            if (r.hasSecondaryEvent())
            {
                roomWithSecondaryEvent.Add(r);
            }
        }
        return roomWithSecondaryEvent;
    }

    /// <summary>
    /// With bossAuthorized false, any room whose group has a boss is dropped. A room is also
    /// dropped when the exploration map cell at its position has a roomIndex already in
    /// DungeonModel.Instance.visitedRoomIndex. This needs an active exploration map with a cell at
    /// every room position.
    /// </summary>
    public List<Room> getAllRoomsWithMonsters(bool bossAuthorized)
    {
        List<Room> roomWithMonsters = new List<Room>();
        foreach (Room r in this.roomList)
        {
            if (r.hasAGroup())
            {
                if(bossAuthorized || !r.getMonsterGroup().hasABoss())
                {
                    Cell cell = PlayerModel.Instance.exploMain.explorationMap.getCellAtPos(r.posX, r.posY);
                    bool hasBeenVisited = DungeonModel.Instance.visitedRoomIndex.Contains(cell.roomIndex);
                    if (!hasBeenVisited)
                    {
                        roomWithMonsters.Add(r);
                    }

                  
                }
                
            }
        }
        return roomWithMonsters;
    }

    /// <summary>
    /// Applies the same unvisited filter as getAllRoomsWithMonsters, to trapped rooms instead.
    /// </summary>
    public List<Room> getAllRoomsWithTraps()
    {
        List<Room> roomWithTraps = new List<Room>();
        foreach (Room r in this.roomList)
        {
            if (r.hasATrap())
            {
                Cell cell = PlayerModel.Instance.exploMain.explorationMap.getCellAtPos(r.posX, r.posY);
                bool hasBeenVisited = DungeonModel.Instance.visitedRoomIndex.Contains(cell.roomIndex);
                if (!hasBeenVisited)
                {
                    roomWithTraps.Add(r);
                }
                

            }
        }
        return roomWithTraps;
    }

    public Room getEntranceRoom()
    {
        foreach (Room r in this.roomList)
        {
            if (r.isEntrance)
            {
                return r;
            }
        }
        Debug.Log("Big error, entrance not found");
        return null;
    }

    /// <summary>
    /// Returns true as soon as any room's group reports a boss.
    /// </summary>
    public bool hasABoss()
    {
        foreach (Room r in this.roomList)
        {
            if (r.hasAGroup() && r.getMonsterGroup().hasABoss())
            {
                return true;
                
            }
        }
        return false;
    }

    public AdjacenteRooms getAdajacentsRoomsForPos(int posX, int posY)
    {
        return DungeonService.getAdajacentsRoomsForPosInList(posX, posY, roomList);
    }

    /* ---------------------------------------- DUNGEON VALIDATOR ------------------------------------------- */

    [XmlIgnore]
    public bool DUNGEON_VALIDATOR_HAS_FOUND_KEY = false;
    /// <summary>
    /// Runs a depth-first search from the entrance, with the entrance already marked visited.
    /// DUNGEON_VALIDATOR_HAS_FOUND_KEY is shared state: it is reset here and set by the search when
    /// it enters a key room. From then on, door rooms no longer stop the search.
    /// </summary>
    public bool hasWayBetweenEntranceAndTreasure()
    {
        DUNGEON_VALIDATOR_HAS_FOUND_KEY = false;
        // If no room is the entrance, this is null and the first search returns false at once.
        Room entrance = this.getEntranceRoom();
        List<Room> roomVisitedByAlgo = new List<Room>();
        roomVisitedByAlgo.Add(entrance);
        bool hasFoundTreasure = roomHasAccessToTreasure(entrance, roomVisitedByAlgo);
        // A key may be found only after the search has already passed a door. In that case a
        // second pass runs from the entrance, with a fresh visited list and the key flag set, so doors no longer stop it.
        if (!hasFoundTreasure && DUNGEON_VALIDATOR_HAS_FOUND_KEY)
        {
            hasFoundTreasure = roomHasAccessToTreasure(entrance, new List<Room> { entrance });
        }
        if(!hasFoundTreasure)
            Debug.Log("WARNING : no way to treasure sorry");

        return hasFoundTreasure;
    }

    /// <summary>
    /// Tries top, right, left and then bottom, where top is posY + 1 and bottom is posY - 1. A
    /// neighbour counts only if this room opens toward it and it opens back; going top, for
    /// example, needs canGoTop here and canGoBottom there. Neighbours are looked up in
    /// DungeonModel.Instance.dungeon rather than in this instance. The result is true as soon as
    /// any branch reaches a treasure room.
    /// </summary>
    public bool roomHasAccessToTreasure(Room room, List<Room> visitedRoomByAlgo)
    {
        if (room == null)
        {
            return false;
        }

        // Once set, the flag stays true for every later branch of this run and for the second
        // pass, which is how the rerun crosses doors.
        if (room.hasKey)
        {
            DUNGEON_VALIDATOR_HAS_FOUND_KEY = true;

        }

        //TOP
        if (room.canGoTop())
        {
            Room roomToCheck = DungeonModel.Instance.dungeon.getRoomForPositions(room.posX, room.posY + 1);
            if (roomToCheck != null && roomToCheck.canGoBottom())
            {

                // For top, right and left, the treasure test comes before the door test, so a
                // treasure room that also has a door counts as reached even without the key.
                if (roomToCheck.hasTreasure)
                {
                    return true;
                }

                // A door without the key closes only this way: the next directions are still tried.
                // Each room is added to the shared list before recursing into it. This keeps loops
                // in the layout from recursing forever and keeps any room from being searched
                // twice.
                if (!visitedRoomByAlgo.Contains(roomToCheck) && !(roomToCheck.hasADoor() && !DUNGEON_VALIDATOR_HAS_FOUND_KEY))
                {
                    visitedRoomByAlgo.Add(roomToCheck);
                    if (roomHasAccessToTreasure(roomToCheck, visitedRoomByAlgo))
                    {
                        return true;
                    }
                }

            }

        }

        if (room.canGoRight())
        {
            Room roomToCheck = DungeonModel.Instance.dungeon.getRoomForPositions(room.posX + 1, room.posY);
            if (roomToCheck != null && roomToCheck.canGoLeft())
            {
                if (roomToCheck.hasTreasure)
                {
                    return true;
                }

                if (!visitedRoomByAlgo.Contains(roomToCheck) && !(roomToCheck.hasADoor() && !DUNGEON_VALIDATOR_HAS_FOUND_KEY))
                {
                    visitedRoomByAlgo.Add(roomToCheck);
                    if (roomHasAccessToTreasure(roomToCheck, visitedRoomByAlgo))
                    {
                        return true;
                    }
                }

            }

        }

        if (room.canGoLeft())
        {
            Room roomToCheck = DungeonModel.Instance.dungeon.getRoomForPositions(room.posX - 1, room.posY);
            if (roomToCheck != null && roomToCheck.canGoRight())
            {
                if (roomToCheck.hasTreasure)
                {
                    Debug.Log("treasure in room : " + roomToCheck.posX + "/" + roomToCheck.posY);
                    return true;
                }

                if (!visitedRoomByAlgo.Contains(roomToCheck) && !(roomToCheck.hasADoor() && !DUNGEON_VALIDATOR_HAS_FOUND_KEY))
                {
                    visitedRoomByAlgo.Add(roomToCheck);
                    if (roomHasAccessToTreasure(roomToCheck, visitedRoomByAlgo))
                    {
                        return true;
                    }
                }

            }

        }

        //BOTTOM
        if (room.canGoBottom())
        {
            Room roomToCheck = DungeonModel.Instance.dungeon.getRoomForPositions(room.posX, room.posY - 1);
            // A door without the key closes only this way: the next directions are still tried.
            if (roomToCheck != null && roomToCheck.canGoTop() && !(roomToCheck.hasADoor() && !DUNGEON_VALIDATOR_HAS_FOUND_KEY))
            {

                // For bottom, the door test sits in the outer condition, so a door room without
                // the key is not entered even when it holds the treasure.
                if (roomToCheck.hasTreasure)
                {
                    Debug.Log("treasure in room : " + roomToCheck.posX + "/" + roomToCheck.posY);
                    return true;
                }


                if (!visitedRoomByAlgo.Contains(roomToCheck))
                {
                    visitedRoomByAlgo.Add(roomToCheck);
                    if (roomHasAccessToTreasure(roomToCheck, visitedRoomByAlgo))
                    {
                        return true;
                    }
                }

            }

        }

        return false;
    }

    /// <summary>
    /// Checks a single room: true if it holds the treasure; otherwise it marks the room visited and
    /// searches on from it. A room already in the visited list gives false.
    /// </summary>
    public bool doesRoomOrAdjacentContainsTreasure(Room roomToCheck,List<Room> visitedRoomByAlgo)
    {
      
        if (roomToCheck.hasTreasure)
        {
            Debug.Log("treasure in room : " + roomToCheck.posX + "/" + roomToCheck.posY);
            return true;
        }
      
        if (!visitedRoomByAlgo.Contains(roomToCheck))
        {
            visitedRoomByAlgo.Add(roomToCheck);
            if (roomHasAccessToTreasure(roomToCheck, visitedRoomByAlgo))
            {
                return true;
            }
        }
       

        return false;
    }

    /// <summary>
    /// The next id is the highest existing toggle id plus one: ids 2 and 5 give 6, and a dungeon
    /// with no toggle switches gives 1. Gaps below the maximum are not reused.
    /// </summary>
    public int getNextToggleSwitchId()
    {
        int toggleSwitchId = 0;
        foreach (Room r in this.roomList)
        {
            if (r.hasAToggleSwitch())
            {

                if (r.toggleSwitch.toggleId > toggleSwitchId)
                {
                    toggleSwitchId = r.toggleSwitch.toggleId;
                }


            }

        }
        toggleSwitchId++;

        return toggleSwitchId;
    }

    /// <summary>
    /// Returns the first room whose linked toggle action carries the id; if there is none, it logs
    /// an error and returns null.
    /// </summary>
    public Room getRoomWithActionOfToggleSwitchId(int toggleSwitchId)
    {
        foreach (Room r in this.roomList)
        {
            if(r.hasAToggleSwitchAction())
            {

                Debug.Log("with a have room with switch id : " + r.toggleSwitchActionLinked.toggleSwitchId);
                
            }


            if (r.hasAToggleSwitchAction() &&r.toggleSwitchActionLinked.toggleSwitchId == toggleSwitchId )
            {

                return r;
            }

        }
        Debug.LogError("no room with this toggleSwitchId : " + toggleSwitchId);
        return null;
    }

    /// <summary>
    /// Uses the same highest-plus-one rule over rooms whose portal is not null: ids 1 and 3 give 4,
    /// and no portals give 1.
    /// </summary>
    public int getNextPortalId()
    {
        int id = 0;
        foreach (Room r in this.roomList)
        {
            if (r.portal != null && r.portal.portalId > id)
            {
                id = r.portal.portalId;
            }

        }
        id++;

        return id;
    }

    /// <summary>
    /// Returns the first room whose portal has the id; if there is none, it logs an error and
    /// returns null.
    /// </summary>
    public Room getRoomWithPortalId(int portalId)
    {
   
        foreach (Room r in this.roomList)
        {
            if (r.portal != null )
            {

                Debug.Log("with a have room with portal id : " + r.portal.portalId);
            }

            if (r.portal != null && r.portal.portalId == portalId)
            {
               
                return r;
            }

        }
        Debug.LogError("no room with this portail Id : " + portalId);
        return null;
    }

    /// <summary>
    /// Finds the other end of a portal pair. A room with linkedToPortalId above 0 is the linking
    /// side and resolves to the room that owns that portal id. Otherwise the room is taken as the
    /// owner, and the first room whose linkedToPortalId equals its portal id is returned;
    /// room.portal must then be non-null. Gives null if nothing matches.
    /// </summary>
    public Room getOtherPortalRoom(Room room)
    {

        if(room.linkedToPortalId > 0)
        {
            Debug.Log("look for from room");
            return getRoomWithPortalId(room.linkedToPortalId);
        }

        foreach (Room r in this.roomList)
        {

            Debug.Log("look for to room");
            
            if (room.portal.portalId == r.linkedToPortalId)
            {
                return r;
            }

        }
      
        return null;
    }

    /// <summary>
    /// Colours go by the rank of the id among the dungeon's portal ids. With portals 7, 3 and 5 the
    /// sorted list is 3, 5, 7, so portal 5 has index 1 and takes colour 1 of a three-colour
    /// palette. The palette size follows the portal count; an id not present gives index -1, and
    /// ElementAt throws for it.
    /// </summary>
    public Color getPortalColor(int portalId)
    {
        /* returns the different portails ids in the dungeon */
        List<int> portalsIds = new List<int>();
        foreach (Room r in this.roomList)
        {
            if (r.hasAPortal())
            {

                portalsIds.Add(r.getPortalId());
            }

        }

        portalsIds.Sort();
        /* returns the index of the searched portail in the sorted list of the portails ids present in the dungeon */
        int index = portalsIds.IndexOf(portalId);

        /* return the color corresponding to this index in the list with all the colors */
        return ColorsUtil.getPortalColorList(portalsIds.Count).ElementAt(index);
       
    }

    /// <summary>
    /// Works on the dungeon passed in, not on this instance; rooms without a dialog are skipped.
    /// </summary>
    public List<Dialog> getAllDialogsInDungeon(Dungeon dungeon)
    {
       
        List<Dialog> dialogs = new List<Dialog>();
        foreach (Room r in dungeon.roomList)
        {

            if(r.dialog != null)
            {
                dialogs.Add(r.dialog);
            }
        }

        return dialogs;
    }

    /// <summary>
    /// Collects up to five distinct face names from the dialogs' sentence images. A charImage such
    /// as "char_3_face" loses "_face" and then "char_", leaving "3". That value indexes
    /// GameModel.Instance.classeList, and face 0 of that entry is used.
    /// </summary>
    public List<string> getAllDialogCharactersFaceInDungeon(Dungeon dungeon)
    {
        List<string> facesName = new List<string>();
        List<Dialog> dialogsInDungeon = getAllDialogsInDungeon(dungeon);
        foreach (Dialog d in dialogsInDungeon)
        {
            foreach(DialogSentence ds in d.dialogSentenceList)
            {
                // Once five names are held, later sentences are skipped before parsing; before
                // that, any image containing "char" must reduce to an integer, or int.Parse
                // throws.
                if(facesName.Count < 5 && ds.charImage.Contains("char"))
                {
                    string faceNameTemp = ds.charImage.Replace("_face",string.Empty);
                    int tempIndex = int.Parse(faceNameTemp.Replace("char_", string.Empty));
                    string finalFace = GameModel.Instance.classeList.ElementAt(tempIndex).getFaceName(0);
                   
                    if(!facesName.Contains(finalFace))
                        facesName.Add(finalFace);
                }
            }
        }
        return facesName;
    }

}

/// <summary>
/// This object is created when the explorer has win or lose a dungeon. This object contains all data restult for the dungeon and is set as a
/// parameter for sending the match result
/// </summary>
public class DungeonResult
{

    /// <summary>
    /// After construction, randomIndex is 0, randomPair 2 and randomImpair 1.
    /// </summary>
    public DungeonResult ()
    {
        //generate 3 random index image
        randomIndex = UnityEngine.Random.Range(0, 11);
        randomIndex = 0;
        randomPair = 2;
        randomImpair = 1;
    }

    public string deviceId { get; set; }
    public string secretKey { get; set; }
    public Platform platform { get; set; }
    public int matchId { get; set; }
    public Dungeon dungeon { get; set; }
    public Team team { get; set; }
    /// <summary>
    /// Result of the dungeon : win or lose
    /// </summary>
    public int result { get; set; }
    public int gold { get; set; }
    public int score { get; set; }
    /// <summary>
    /// Percent between 0 to 100 of explored cell of the total cells of the dungeon
    /// </summary>
    public int pourcentAchieved { get; set; }
    /// <summary>
    /// Used to construct the random explorers name
    /// </summary>
    public int randomIndex { get; set; }
    public int randomPair { get; set; }
    public int randomImpair { get; set; }
    /// <summary>
    /// Security control
    /// </summary>
    /// <param name="onlineProfile"></param>
    public void fillWithOnlineProfile(OnlineProfile onlineProfile)
    {
        // Copies the device id, key and platform from the profile, so the result carries the same
        // identification as that profile.
        this.deviceId = onlineProfile.deviceId;
        this.secretKey = onlineProfile.secretKey;
        this.platform = onlineProfile.platform;
    }

}

public class DungeonTheme
{
    public DungeonTheme()
    {
        numberOfAvailableRoomType = new List<int>();
      
    }

   
    public List<int> numberOfAvailableRoomType { get; set; }
    /// <summary>
    /// Entry roomTypeId of the list is the image count for that room type; an id at or past the end
    /// gives 0. With [3, 4], id 1 gives 4 and id 2 gives 0. A negative id is not caught, and
    /// ElementAt throws for it.
    /// </summary>
    public int getNumberOfImageAvailableForRoomType(int roomTypeId)
    {
        if(numberOfAvailableRoomType.Count <= roomTypeId)
        {
            return 0;
        }
        else
        {
            return numberOfAvailableRoomType.ElementAt(roomTypeId);
        }
    }
}

public class Quest
{
    public bool previousQuestIsOptional;

    /// <summary>
    /// Every new quest starts with the same three bonus challenges, and manorLevelList starts
    /// empty.
    /// </summary>
    public Quest()
    {
        manorLevelList = new List<ManorLevel>();
        bonusChallengeList = new List<BonusChallenge>();

        bonusChallengeList.Add(BonusChallenge.MAX_POTION_3);
        bonusChallengeList.Add(BonusChallenge.EXPLORED_100_POURCENT);
        bonusChallengeList.Add(BonusChallenge.NO_DEATH);
    }

    public int number { get; set; }
    public Dungeon dungeon { get; set; }
    public Dialog dialog { get; set; }
    public bool isManor { get; set; }
    public List<ManorLevel> manorLevelList { get; set; }
    public List<BonusChallenge> bonusChallengeList { get; set; }
    public bool isInfiniteDungeon { get; set; }

    /// <summary>
    /// Removes the secondary event from every room of the quest's dungeon; dungeon must be set
    /// first.
    /// </summary>
    public void clearSecondaryEvent()
    {
        foreach (Room r in dungeon.roomList)
        {
            r.secondaryEvent = null;
        }
    }

    /// <summary>
    /// Five gold per quest number plus ten: quest 3 pays 25 and quest 0 pays 10.
    /// </summary>
    public int getGoldWin()
    {
        return number*5 + 10;
    }
}

public class Dialog
{
    public DialogCondition dialogConditionType;
    public string dialogCondition;
    /// <summary>
    /// Starts with the DEFAULT condition, which always passes, an empty sentence list and DURING as
    /// the trigger.
    /// </summary>
    public Dialog()
    {
        
        dialogConditionType = DialogCondition.DEFAULT;
        dialogSentenceList = new List<DialogSentence>();
        trigger = DialogTrigger.DURING;
    }

    public List<DialogSentence> dialogSentenceList { get; set; }
    public DialogTrigger trigger { get; set; }


    /// <summary>
    /// The id is the first sentence's text with every "_1" removed, so "INTRO_1" gives "INTRO";
    /// "INTRO_10" would give "INTRO0". A dialog without sentences gives "error_id".
    /// </summary>
    public string getDialogId()
    {
        if(dialogSentenceList.Count == 0)
        {
            return "error_id";
        }

        return this.dialogSentenceList.ElementAt(0).text.Replace("_1", string.Empty); 
    }

    /// <summary>
    /// Shown only while it is unread and its condition holds; the read check runs first.
    /// </summary>
    public bool isDialogVisible()
    {
        if (doesPlayerHasReadThisDialog())
        {
            return false;
        }

        if(!doesPlayerRespectCondition())
        {
            return false;
        }

        return true;
    }

    public bool doesPlayerHasReadThisDialog()
    {
       
        return PlayerModel.Instance.hasAlreadyReadDialog(this);
    }

    /// <summary>
    /// DEFAULT always passes, and HAS_READ_DIALOG passes when the player has read the dialog named
    /// in dialogCondition. Every other condition type ends up returning true.
    /// </summary>
    public bool doesPlayerRespectCondition()
    {

        if(dialogConditionType == DialogCondition.DEFAULT)
        {
            return true;
        }

        if (dialogConditionType == DialogCondition.HAS_READ_DIALOG)
        {
            Debug.Log("condition check : HAS_READ_DIALOG " + dialogCondition + " : " +  PlayerModel.Instance.hasAlreadyReadDialogForCondition(dialogCondition));
            return PlayerModel.Instance.hasAlreadyReadDialogForCondition(dialogCondition);
        }
        else if(dialogConditionType == DialogCondition.HAS_VISITED_ROOM)
        {
            Debug.LogError("NOT IMPLEMENTED");
        }

        return true;   
    }

}




public class DialogSentence
{
    
    public DialogSentence()
    {
       

    }

    /// <summary>
    /// Leaves eventType, launchDungeon and endQuest at their defaults of 0, false and false.
    /// </summary>
    public DialogSentence(int speaker,  string charImage, string text,string specialEvent, bool isBrutText)
    {
        this.speaker = speaker;
        this.charImage = charImage;
        this.text = text;
        this.isBrutText = isBrutText;
        this.specialEvent = specialEvent;
    }

    public int eventType { get; set; }
    public string charImage { get; set; }
    public int speaker { get; set; }
    public string text { get; set; }
  
    public bool isBrutText { get; set; }
    public string specialEvent { get; set; }

    public bool launchDungeon { get; set; }

    public bool endQuest { get; set; }

    /// <summary>
    /// isBrutText marks text as literal; otherwise text is a key resolved through Strings.Get.
    /// </summary>
    public string getText()
    {
        if(this.isBrutText)
        {
            return this.text;
        }
        else
        {
            return Strings.Get(this.text);
        }

        
    }

}


/// <summary>
/// Has the same fields as ManorLevel: maximums for rooms, threat and traps, a keyDoor flag, a
/// building level defaulting to 1, and a treasure.
/// </summary>
public class InfiniteDungeonLevel {
    public int maxRooms;
    public int maxThreat;
    public int maxTrap;
    public bool keyDoor;
    public int buildingLevel = 1;
    public Treasure treasure;
    public InfiniteDungeonLevel()
    {
    }
}

/// <summary>
/// Per-level settings of the kind Quest holds in manorLevelList.
/// </summary>
public class ManorLevel
{
    public int maxRooms;
    public int maxThreat;
    public int maxTrap;
    public bool keyDoor;
    public int buildingLevel = 1;
    public Treasure treasure;

    public ManorLevel()
    {
    }
}



/// <summary>
/// Identified only by portalId. Dungeon.getNextPortalId computes the next free value, and
/// getPortalColor ranks the ids to pick colours.
/// </summary>
public class Portal
{

    public Portal()
    {
    }
    public Portal(int portalId)
    {
        this.portalId = portalId;
    }

    public int portalId;
   
}
