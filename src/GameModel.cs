/*
 * Loads the game's static data from JSON files and sprite resources into one lazily created shared
 * instance and offers lookups over it. The first Instance access runs Preload for classes,
 * talents, spells, items, monsters, themes and the rest. It then runs FullLoad for quests unless
 * lightLoading is set; if quests were skipped, GetQuestList loads them later. Heroic quests are
 * read from JSON on each call rather than kept.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GameModel
{
	private static GameModel instance = null;
	private bool DEBUG_MODE_ENABLE;
	public List<Classe> classeList;
	public List<Spell> spellList;
	public List<Effect> effectList;
	public List<IABehaviour> IABehaviourList;
	public List<Skill> skillList;
	private List<Talent> talentList;
	private List<Item> itemList;
	public List<Group> groupList;
	public List<Monster> monsterList;
	public List<Trap> trapList;
	private List<Quest> questList;
	public List<DungeonTheme> dungeonThemeList;
	public List<RoomType> roomTypeList;
	public List<InspectableElement> inspectableElementList;
	public List<SydatiaWrapper.Achievement> achievementList;
	public List<Crafter> crafterList;
	public List<string> usablePNJ;
	/// <summary>
	/// Read only by the constructor, so it must be set before the first Instance access to defer
	/// quest loading.
	/// </summary>
	public static bool lightLoading;
	public int maxRoomType = 15;
	private DateTime begin;

	private GameModel()
	{
		begin = DateTime.UtcNow;
		Preload();
		if (!lightLoading)
		{
			FullLoad();
		}
		if (DEBUG_MODE_ENABLE)
		{
			DisplayModel();
		}
		double totalSeconds = (DateTime.UtcNow - begin).TotalSeconds;
		Debug.Log("end initialization = " + totalSeconds);
	}

	public static GameModel Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new GameModel();
			}
			return instance;
		}
	}

	public void Initialize()
	{
	}

	public void Preload()
	{
		if (DEBUG_MODE_ENABLE)
		{
			Debug.Log("initialize JSON");
		}
		classeList = JSONLoader.LoadClasses();
		talentList = new List<Talent>();
		foreach (Classe classe in classeList)
		{
			if (DEBUG_MODE_ENABLE)
			{
				Debug.Log("initialize talents : " + classe.name);
			}
			// Talents are loaded per class name and tagged with that class's id and name before
			// joining the single list that getTalentWithId searches.
			List<Talent> list = JSONLoader.LoadTalents(classe.name);
			foreach (Talent item in list)
			{
				item.linkToChar = classe.classeId;
				item.charNameForPicturePath = classe.name;
				talentList.Add(item);
			}
		}
		if (DEBUG_MODE_ENABLE)
		{
			Debug.Log("initialize spells");
		}
		spellList = JSONLoader.LoadSpells();
		if (DEBUG_MODE_ENABLE)
		{
			Debug.Log("initialize effect");
		}
		effectList = JSONLoader.LoadEffects();
		if (DEBUG_MODE_ENABLE)
		{
			Debug.Log("initialize IABehaviourList");
		}
		IABehaviourList = JSONLoader.LoadIABehaviourList();
		if (DEBUG_MODE_ENABLE)
		{
			Debug.Log("initialize skills");
		}
		skillList = JSONLoader.LoadSkills();
		itemList = JSONLoader.LoadItems();
		groupList = JSONLoader.LoadGroups();
		monsterList = JSONLoader.LoadMonsters();
		if (DEBUG_MODE_ENABLE)
		{
			Debug.Log("initialize traps");
		}
		trapList = JSONLoader.loadTraps();
		roomTypeList = JSONLoader.LoadRoomTypes();
		if (DEBUG_MODE_ENABLE)
		{
			Debug.Log("initialize themes");
		}
		// Created before loadThemeList, which only appends to it.
		dungeonThemeList = new List<DungeonTheme>();
		loadThemeList();
		if (DEBUG_MODE_ENABLE)
		{
			Debug.Log("initialize inspectable elements");
		}
		inspectableElementList = JSONLoader.LoadInspectableElements();
		if (DEBUG_MODE_ENABLE)
		{
			Debug.Log("initialize achievements");
		}
		achievementList = JSONLoader.loadAchievements();
		crafterList = JSONLoader.loadCrafters();
		usablePNJ = JSONLoader.loadUsablePNJ();
	}

	public void FullLoad()
	{
		if (DEBUG_MODE_ENABLE)
		{
			Debug.Log("initialize quests");
		}
		questList = JSONLoader.LoadQuests();
		double totalSeconds = (DateTime.UtcNow - begin).TotalSeconds;
		Debug.Log("quests = " + totalSeconds);
	}

	public List<Quest> GetQuestList()
	{
		if (questList == null)
		{
			FullLoad();
		}
		return questList;
	}

	public void DisplayModel()
	{
		Debug.Log(" ----- Model -----");
		Debug.Log("classes = " + classeList.Count);
		Debug.Log("items = " + itemList.Count);
		Debug.Log("groups = " + groupList.Count);
		Debug.Log("monsters = " + monsterList.Count);
		Debug.Log("traps = " + trapList.Count);
		Debug.Log("quests = " + questList.Count);
		Debug.Log("roomtypes = " + roomTypeList.Count);
		Debug.Log("crafters = " + crafterList.Count);
	}

	/// <summary>
	/// Scans sprites/mapping/theme_N/room_R_V with N from 1, R from 0 and V from 1, building one
	/// DungeonTheme per theme whose numberOfAvailableRoomType lists the variant count of each room
	/// type. Example: theme_1 has room_0_1, room_0_2 and room_1_1, and theme_2 has none. The scan
	/// records 2, then 1, then 0 when room_2_1 is missing, adds theme 1 as [2, 1, 0], and stops at
	/// theme_2/room_0_1.
	/// </summary>
	public void loadThemeList()
	{
		DungeonTheme dungeonTheme = new DungeonTheme();
		bool flag = false;
		int num = 1;
		int num2 = 0;
		int num3 = 1;
		int num4 = 1500;
		int num5 = 0;
		while (!flag)
		{
			num5++;
			// The loop ends after more than 1500 iterations; a theme still being built at that
			// point is not added.
			if (num5 > num4)
			{
				flag = true;
			}
			string path = "sprites/mapping/theme_" + num + "/room_" + num2 + "_" + num3;
			Sprite sprite = Resources.Load<Sprite>(path);
			if (sprite == null)
			{
				// A theme with no room_0_1 ends the scan.
				if (num2 == 0 && num3 == 1)
				{
					flag = true;
				}
				else if (num3 == 1)
				{
					// The first variant of a later room type is missing: record 0 for it, close
					// the theme and start the next one at room type 0.
					dungeonTheme.numberOfAvailableRoomType.Add(num3 - 1);
					dungeonThemeList.Add(dungeonTheme);
					dungeonTheme = new DungeonTheme();
					num++;
					num2 = 0;
				}
				else
				{
					// Records this room type's variant count and moves on to the next room type.
					dungeonTheme.numberOfAvailableRoomType.Add(num3 - 1);
					num2++;
					num3 = 1;
				}
			}
			else
			{
				num3++;
			}
		}
	}

	public Item getItem(int itemId)
	{
		// Id 0 returns null without logging; any other unknown id logs an error and returns null.
		if (itemId == 0)
		{
			return null;
		}
		foreach (Item item in itemList)
		{
			if (item.item_id == itemId)
			{
				return item;
			}
		}
		Debug.LogError("ERROR, item id : " + itemId + " not exist");
		return null;
	}

	public List<Item> getAllItems()
	{
		return itemList;
	}

	public List<Item> getAllItemByType(int itemType)
	{
		List<Item> list = new List<Item>();
		foreach (Item allItem in getAllItems())
		{
			if (allItem.type == itemType)
			{
				list.Add(allItem);
			}
		}
		return list;
	}

	public List<Item> getAllItemByType(int itemType, int minLevel)
	{
		List<Item> list = new List<Item>();
		foreach (Item allItem in getAllItems())
		{
			// Keeps items of the type whose lvl_req is at least minLevel, or that have ignoreLevel
			// set. Example: minLevel 5 keeps lvl_req 5 or 8 and drops 3.
			if (allItem.type == itemType && (minLevel <= allItem.lvl_req || allItem.ignoreLevel))
			{
				list.Add(allItem);
			}
		}
		return list;
	}

	public Talent getTalentWithId(int talentId)
	{
		foreach (Talent talent in talentList)
		{
			if (talent.talentId == talentId)
			{
				return talent;
			}
		}
		Debug.LogError("talent not found with id : " + talentId);
		return null;
	}

	public List<Quest> GetHeroicQuestList()
	{
		return JSONLoader.LoadHeroicQuests();
	}

	public Quest GetHeroicQuest(int questId)
	{
		return JSONLoader.LoadHeroicQuest(questId);
	}
}
