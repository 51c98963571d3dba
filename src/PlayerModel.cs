/*
 * Holds the player's save sections in one lazily created shared instance and moves them between
 * memory, local files, backups and cloud JSON. The first Instance access resets the sections. Load
 * then reads and repairs them, or starts a new game through FirstInitialization, which saves at
 * once. saveAll, the backup methods and reset all work over the section list from
 * getDataObjectList.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using LitJson;
using UnityEngine;

public class PlayerModel
{
	public bool DEBUG;

	public bool SAVE_CORRUPTED;

	public bool dungeonLoaded;

	public string viewToReachAfterConfiguration;

	public bool shouldBackToCampaign;

	private static PlayerModel instance;

	public float playtimeTimer = 300f;

	public SplashMain splashMain;

	public MenuMain menuMain;

	public CampaignMain campaignMain;

	public CraftMain craftMain;

	public EquipmentMain equipmentMain;

	public ShopMain shopMain;

	public ExplorationMain exploMain;

	public BuilderMain builderMain;

	public DungeonCreationMain dungeonCreationMain;

	public ManorMain manorMain;

	public InfiniteDungeonMain infiniteDungeonMain;

	public FriendsMain friendsMain;

	public SettingsMain settingsMain;

	public LadderScene ladderScene;

	public SkinMain skinScene;

	public RouletteMain rouletteScene;

	public DungeonInProgress dungeonInProgress;

	public bool menuCollapse;

	public string currentScene = "MenuScene";

	public Menus menusInstance;

	public DateTime lastSaveInCloudDatetime;

	public Guid playerSessionId;

	public string userId;

	public bool waitingAsyncLoad;

	public Action delegateAfterLoad;

	public Player player { get; set; }

	public Settings settings { get; set; }

	public Team team { get; set; }

	public Bench bench { get; set; }

	public Inventory inventory { get; set; }

	public Workshop workshop { get; set; }

	public BuilderInformations builderInformations { get; set; }

	/// <summary>
	/// Replaces every section with a new empty object. Load then calls Load() on these objects to
	/// read stored JSON, and FirstInitialization uses this method to start over.
	/// </summary>
	public void Initialize()
	{
		player = new Player();
		settings = new Settings();
		team = new Team();
		bench = new Bench();
		inventory = new Inventory();
		workshop = new Workshop();
		builderInformations = new BuilderInformations();
		dungeonInProgress = new DungeonInProgress();
	}

	public void LoadOnPS4(Action callback)
	{
	}

	public void SaveOnPS4()
	{
	}

	public void SaveOnXBOXOne()
	{
	}

	/// <summary>
	/// Outside the editor, PS4 keeps the empty sections and Switch always starts a new game; web
	/// only sets waitingAsyncLoad.
	/// </summary>
	public void Load()
	{
		if (DevUtils.isPS4() && !Application.isEditor)
		{
			return;
		}
		if (DevUtils.isSwitch() && !Application.isEditor)
		{
			FirstInitialization();
			return;
		}
		if (DevUtils.isWeb())
		{
			Instance.waitingAsyncLoad = true;
			return;
		}
		// Player, team and bench are read first because they decide, below, whether a new game
		// starts.
		player = JsonMapper.ToObject<Player>(player.Load());
		team = JsonMapper.ToObject<Team>(team.Load());
		team.refreshAllNeededInfo();
		bench = JsonMapper.ToObject<Bench>(bench.Load());
		bench.reloadResistancesList();
		// A player not marked initialized, or a team with no warriors, means a new game; the other
		// sections are then not read.
		if (!player.initialized || team.warriorList == null || team.warriorList.Count == 0)
		{
			FirstInitialization();
		}
		else
		{
			inventory = JsonMapper.ToObject<Inventory>(inventory.Load());
			workshop = JsonMapper.ToObject<Workshop>(workshop.Load());
			builderInformations = JsonMapper.ToObject<BuilderInformations>(builderInformations.Load());
			settings = JsonMapper.ToObject<Settings>(settings.Load());
			dungeonInProgress = JsonMapper.ToObject<DungeonInProgress>(dungeonInProgress.Load());
			if (DEBUG)
			{
				Debug.Log("player JSON = " + JsonMapper.ToJson(player));
				Debug.Log("team JSON = " + JsonMapper.ToJson(team));
				Debug.Log("workshop JSON = " + JsonMapper.ToJson(workshop));
				Debug.Log("settings JSON = " + JsonMapper.ToJson(settings));
				Debug.Log("dungeon in progress JSON = " + JsonMapper.ToJson(dungeonInProgress));
			}
		}
		Debug.Log("initialization finished, let's load langs");
		if (player.onlineProfile.lang == null)
		{
			player.onlineProfile.loadLang();
		}
		// The last warrior whose position repeats an earlier one moves to the lowest free slot
		// from 0 to 5. Example: positions 0, 1, 1, 1 move only the fourth warrior, to 2; with all
		// six slots taken nothing moves.
		List<int> list = new List<int>();
		Warrior warrior = null;
		foreach (Warrior warrior2 in team.warriorList)
		{
			if (list.Contains(warrior2.position))
			{
				warrior = warrior2;
			}
			list.Add(warrior2.position);
		}
		if (warrior != null)
		{
			for (int i = 0; i <= 5; i++)
			{
				if (!list.Contains(i))
				{
					warrior.position = i;
					break;
				}
			}
		}
		Debug.Log("load builder infos");
		// Without an arena dungeon, each active created dungeon is assigned to the arena in turn,
		// so the last active one stays there. Only that one is removed from listDungeonCreated,
		// after the loop, because a foreach cannot change its list.
		if (builderInformations.arenaDungeonCreated != null)
		{
			return;
		}
		DungeonCreated dungeonCreated = null;
		foreach (DungeonCreated dungeonCreated2 in builderInformations.listDungeonCreated)
		{
			if (dungeonCreated2.isActive())
			{
				Debug.Log("transfer to arena dungeon");
				dungeonCreated = dungeonCreated2;
				builderInformations.arenaDungeonCreated = dungeonCreated2;
			}
		}
		if (dungeonCreated != null)
		{
			Debug.Log("remove it");
			builderInformations.listDungeonCreated.Remove(dungeonCreated);
		}
	}

	/// <summary>
	/// Reads each section's backup copy except dungeonInProgress, which keeps its current value,
	/// and runs the same team and bench refresh steps as Load.
	/// </summary>
	public void LoadFromBackup()
	{
		player = JsonMapper.ToObject<Player>(player.LoadFromBackup());
		team = JsonMapper.ToObject<Team>(team.LoadFromBackup());
		team.refreshAllNeededInfo();
		bench = JsonMapper.ToObject<Bench>(bench.LoadFromBackup());
		bench.reloadResistancesList();
		inventory = JsonMapper.ToObject<Inventory>(inventory.LoadFromBackup());
		settings = JsonMapper.ToObject<Settings>(settings.LoadFromBackup());
		workshop = JsonMapper.ToObject<Workshop>(workshop.LoadFromBackup());
		builderInformations = JsonMapper.ToObject<BuilderInformations>(builderInformations.LoadFromBackup());
	}

	/// <summary>
	/// Any exception from Load is logged. Only consoles then start a new game; other platforms keep
	/// the sections read so far and are marked SAVE_CORRUPTED, so quitting does not write over the save.
	/// </summary>
	public static PlayerModel Instance
	{
		get
		{
			if (instance == null)
			{
				// instance is assigned before Load runs, so code reached from Load or
				// FirstInitialization that uses PlayerModel.Instance gets this object instead of
				// building another.
				instance = new PlayerModel();
				instance.Initialize();
				try
				{
					instance.Load();
				}
				catch (Exception ex)
				{
					Debug.LogError("Impossible to get the last save, Game has reset : " + ex.Message);
					Debug.Log(ex.StackTrace);
					if (DevUtils.isConsole())
					{
						Debug.Log("First init on console, let's go");
						instance.FirstInitialization();
					}
					else
					{
						instance.SAVE_CORRUPTED = true;
					}
				}
			}
			return instance;
		}
	}

	/// <summary>
	/// Starts and saves a new game: 50 gold, a level-1, 0-exp entry for each GameModel crafter, one
	/// warrior equipped and placed in a new team, default settings and shortcuts, starting items
	/// and initialized builder data.
	/// </summary>
	public void FirstInitialization()
	{
		Debug.Log(" ###### FIRST LAUNCH ####### ");
		Initialize();
		player.gold = 50;
		workshop = new Workshop();
		foreach (Crafter crafter in GameModel.Instance.crafterList)
		{
			CrafterLevel crafterLevel = new CrafterLevel();
			crafterLevel.crafterId = crafter.id;
			crafterLevel.exp = 0;
			crafterLevel.level = 1;
			workshop.crafterLevelList.Add(crafterLevel);
		}
		player.initialized = true;
		Warrior warrior = new Warrior(0, 1, 2);
		warrior.RefreshStats();
		TeamService.EquipItemOnWarrior(97, warrior, Place.WEAPON);
		team = new Team();
		team.warriorList.Add(warrior);
		player.needRefreshShop = true;
		Debug.Log("reset settings");
		settings = new Settings();
		ShortcutsService.initShortcuts();
		inventory = new Inventory();
		InventoryService.AddNumberOfItem(10000, 5);
		InventoryService.AddNumberOfItem(10001, 3);
		InventoryService.AddNumberOfItem(10002, 1);
		builderInformations = new BuilderInformations();
		builderInformations.init();
		// saveAll replaces this with the current time only on the local-file path.
		player.lastSaveDatetime = DateTime.MinValue;
		Debug.Log("end of FirstInitialization");
		saveAll();
	}

	/// <summary>
	/// Fixed order of the eight sections that reset, saveAll and the backup methods loop over.
	/// </summary>
	public List<LocalDataObject> getDataObjectList()
	{
		return new List<LocalDataObject>
		{
			player, team, bench, inventory, settings, workshop, builderInformations, dungeonInProgress
		};
	}

	/// <summary>
	/// Deletes stored data only; the sections in memory are unchanged.
	/// </summary>
	public void reset()
	{
		Debug.LogWarning("RESET THE GAME ! BE CAREFUL");
		foreach (LocalDataObject dataObject in getDataObjectList())
		{
			dataObject.Delete();
		}
	}

	public CloudSave GetCloudSave()
	{
		return new CloudSave(Instance.player, Instance.team, Instance.bench, Instance.inventory, Instance.settings, Instance.workshop, Instance.builderInformations, Instance.dungeonInProgress);
	}

	/// <summary>
	/// With light false, every section is restored. A light save with a team restores only team and
	/// bench; a light save without a team restores everything except those two.
	/// </summary>
	public void LoadFromCloudSave(CloudSave save)
	{
		if (!save.light || save.team != null)
		{
			team = save.team;
			bench = save.bench;
		}
		if (!save.light || save.team == null)
		{
			player = save.player;
			inventory = save.inventory;
			settings = save.settings;
			workshop = save.Workshop;
			builderInformations = save.builderInformations;
			dungeonInProgress = save.dungeonInProgress;
		}
	}

	/// <summary>
	/// Outside the editor, PS4 and Xbox take their own path and skip local files. Web builds also
	/// skip them and send the whole CloudSave as JSON under the key CloudSave. Exceptions are
	/// logged, not rethrown.
	/// </summary>
	public void saveAll()
	{
		Debug.Log("save all");
		try
		{
			if (DevUtils.isPS4() && !Application.isEditor)
			{
				SaveOnPS4();
				return;
			}
			if (DevUtils.isXBOXONE() && !Application.isEditor)
			{
				SaveOnXBOXOne();
				return;
			}
			if (DevUtils.isWeb())
			{
				string jsonSave = JsonMapper.ToJson(GetCloudSave());
				PlatformIntegrationManager.Instance.platformService.SaveInCloud(jsonSave, "CloudSave");
				return;
			}
			foreach (LocalDataObject dataObject in getDataObjectList())
			{
				if (dataObject != null)
				{
					dataObject.Save();
				}
			}
			// Set only after the local files are written, and before the iOS and Android cloud
			// copies are built.
			player.lastSaveDatetime = DateTime.Now;
			if (DevUtils.isIOS())
			{
				string jsonSave2 = JsonMapper.ToJson(GetCloudSave());
				PlatformIntegrationManager.Instance.platformService.SaveInCloud(jsonSave2, "CloudSave");
			}
			if (DevUtils.isAndroid())
			{
				string jsonSave3 = JsonMapper.ToJson(GetCloudSave());
				PlatformIntegrationManager.Instance.platformService.SaveInCloud(jsonSave3, "CloudSave");
			}
		}
		catch (Exception ex)
		{
			Debug.LogError("Exception : " + ex.StackTrace);
		}
	}

	/// <summary>
	/// Always false on web and Switch. Otherwise it is true only when the backup team has more than
	/// one warrior, so a backup with exactly one warrior, or one that fails to parse, counts as
	/// invalid.
	/// </summary>
	public bool isBackupValid()
	{
		if (DevUtils.isWeb())
		{
			return false;
		}
		if (DevUtils.isSwitch())
		{
			return false;
		}
		try
		{
			Team team = JsonMapper.ToObject<Team>(this.team.LoadFromBackup());
			if (team.warriorList.Count > 1)
			{
				return true;
			}
		}
		catch (Exception ex)
		{
			Debug.LogError("backup isn't valid : " + ex.Message);
		}
		return false;
	}

	public void tryToUpdateBackup()
	{
		if (DevUtils.isWeb() || DevUtils.isConsole())
		{
			return;
		}
		try
		{
			Directory.CreateDirectory(Application.persistentDataPath + "/backup");
			// If reading or parsing the backup team throws, the catch is reached before any
			// section is written.
			Team team = JsonMapper.ToObject<Team>(this.team.LoadFromBackup());
			// A backup whose team has more warriors than the current team is kept. Example: a
			// backup with 4 and a current team with 1 writes nothing; equal counts overwrite the
			// backup.
			if (team != null && team.warriorList.Count > this.team.warriorList.Count)
			{
				return;
			}
			foreach (LocalDataObject dataObject in getDataObjectList())
			{
				dataObject.SaveInBackup();
			}
		}
		catch (Exception ex)
		{
			Debug.LogError("can't create directory : " + Application.persistentDataPath + "backup " + ex.Message);
		}
	}

	/// <summary>
	/// Writes every section to backup whatever the backup team holds. The backup team is still read
	/// first, so a throw there skips all the writes.
	/// </summary>
	public void cleanBackup()
	{
		try
		{
			Directory.CreateDirectory(Application.persistentDataPath + "/backup");
			Team team = JsonMapper.ToObject<Team>(this.team.LoadFromBackup());
			foreach (LocalDataObject dataObject in getDataObjectList())
			{
				dataObject.SaveInBackup();
			}
		}
		catch (Exception ex)
		{
			Debug.LogError("can't create directory : " + Application.persistentDataPath + "backup " + ex.Message);
		}
	}

	public bool hasAlreadyReadDialogForCondition(string conditionId)
	{
		return player.dialogAlreadyViewed.Contains(conditionId);
	}

	/// <summary>
	/// A dialog with no sentences counts as read. One whose first sentence has isBrutText set, or
	/// any dialog in a TEST_IT dungeon, never does; otherwise its id is looked up in
	/// dialogAlreadyViewed.
	/// </summary>
	public bool hasAlreadyReadDialog(Dialog dialog)
	{
		if (dialog.dialogSentenceList.Count == 0)
		{
			return true;
		}
		if (dialog.dialogSentenceList.ElementAt(0).isBrutText)
		{
			return false;
		}
		if (DungeonModel.Instance.dungeonType == DungeonType.TEST_IT)
		{
			return false;
		}
		return player.dialogAlreadyViewed.Contains(dialog.getDialogId());
	}

	/// <summary>
	/// Looks for a warrior of the given class id in the team first, then on the bench.
	/// </summary>
	public bool hasChar(int charId)
	{
		foreach (Warrior warrior in team.warriorList)
		{
			if (warrior.getClasse().classeId == charId)
			{
				return true;
			}
		}
		foreach (Warrior warrior2 in bench.warriorList)
		{
			if (warrior2.getClasse().classeId == charId)
			{
				return true;
			}
		}
		return false;
	}
}
