/*
 * Holds the game's saved-state objects and the rules that read them. DungeonInProgress copies a
 * running dungeon to and from a DungeonModel, and Player collects long-term progress: the
 * OnlineProfile, quest results, the SkinManager, arena rewards and console achievements. Settings
 * holds preferences with platform-dependent defaults. ArenaUtils turns points into a league of 10
 * points each, capped at 3. OnlineProfile builds its rank from that league, and ArenaUtils also
 * records last month's reward in the PlayerModel singleton's player and saves it. Skill,
 * CustomSound, QuestFinished and ServerError are plain data holders with a few derived getters.
 */
using System;
using System.Xml.Serialization;
using UnityEngine;
using System.Linq;
using System.Collections.Generic;
using FacebookParsing;
using FacebookFriendsParsing;
using Facebook.Unity;
using LitJson;

/// <summary>
/// Snapshot of a dungeon run. fillWithDungeonModel copies the model's fields in and
/// fillDungeonModelWithInstance copies them back, so both methods must name the same fields or a
/// field will not survive the round trip. Lists are assigned by reference, so after a fill the
/// snapshot and the model share the same list objects.
/// </summary>
public class DungeonInProgress : LocalDataObject
{
	public string STORAGE_FILE = "dip.json";
	public List<EffectOnGroup> effectToApplyToGroupList = new List<EffectOnGroup>();
	public Quest currentQuest;
	public Quest manorSelected;
	public int manorLevel;
	public int infiniteDungeonLevel;
    public DungeonType dungeonType;
    public ulong workshopDungeonId;
    public string workshopDungeonName;

	public int timer;

	/// <summary>
	/// Leaves every list and reference property null and every counter at zero. Fill it with
	/// fillWithDungeonModel before handing it to fillDungeonModelWithInstance, or the model
	/// receives those nulls.
	/// </summary>
	public DungeonInProgress()
	{
	}
	public DungeonInProgress(DungeonModel dungeonModel)
	{
		fillWithDungeonModel (dungeonModel);
	}

	public bool isHeroic
	{
		get;
		set;
	}

	public Team team
	{
		get;
		set;
	}

	public Dungeon dungeon
	{
		get;
		set;
	}

	public int currentRoomIndex
	{
		get;
		set;
	}

	public bool isArenaDungeon
	{
		get;
		set;
	}

	public List<int> accessibleRoomIndex
	{
		get;
		set;
	}

	public List<int> visitedRoomIndex
	{
		get;
		set;
	}

	public List<int> cleanedRoomIndex
	{
		get;
		set;
	}

    public List<VaseType> vaseDiscoveredList
    {
        get;set;
    }

	public int numberOfPotionUsed
    {
        get;set;
    }

	public int numberOfKey
	{
		get;set;
	}

	public int numberOfTrapTriggered
	{
		get;set;
	}

	public int numberOfSkillsUsed
	{
		get;set;
	}

	public bool hasHeroicKey
	{
		get;set;
	}

	/// <summary>
	/// Copies each run field from the model into this snapshot. Any field added to DungeonModel
	/// that should persist must be added here and in fillDungeonModelWithInstance.
	/// </summary>
	public void fillWithDungeonModel(DungeonModel dungeonModel)
	{
		team = dungeonModel.team;
		currentQuest = dungeonModel.currentQuest;
		isHeroic = dungeonModel.isHeroic;
		isArenaDungeon = dungeonModel.isArenaDungeon;
		dungeon = dungeonModel.dungeon;
		manorSelected = dungeonModel.manorSelected;
		manorLevel = dungeonModel.manorLevel;
		infiniteDungeonLevel = dungeonModel.infiniteDungeonLevel;
		currentRoomIndex = dungeonModel.currentRoomIndex;
		Debug.Log ("currentRoomIndex saved : "+currentRoomIndex);
		accessibleRoomIndex = dungeonModel.accessibleRoomIndex;
		visitedRoomIndex = dungeonModel.visitedRoomIndex;
		cleanedRoomIndex = dungeonModel.cleanedRoomIndex;
		effectToApplyToGroupList = dungeonModel.effectToApplyToGroupList;
		vaseDiscoveredList = dungeonModel.vaseDiscoveredList;
		timer = dungeonModel.timer;
		numberOfPotionUsed = dungeonModel.numberOfPotionUsed;
		numberOfKey = dungeonModel.numberOfKey;
		numberOfTrapTriggered = dungeonModel.numberOfTrapTriggered;
		numberOfSkillsUsed = dungeonModel.numberOfSkillsUsed;
		hasHeroicKey = dungeonModel.hasHeroicKey;
		dungeonType = dungeonModel.dungeonType;

        workshopDungeonId = dungeonModel.workshopDungeonId;
        workshopDungeonName = dungeonModel.workshopDungeonName;
    }

	/// <summary>
	/// Mirror of fillWithDungeonModel: writes every stored field back onto the model, overwriting
	/// what the model held.
	/// </summary>
	public void fillDungeonModelWithInstance(DungeonModel dungeonModel)
	{
		dungeonModel.team = team;
		dungeonModel.currentQuest = currentQuest;
		dungeonModel.isHeroic = isHeroic;
		dungeonModel.isArenaDungeon = isArenaDungeon;
		dungeonModel.dungeon = dungeon;
		dungeonModel.manorSelected = manorSelected;
		dungeonModel.manorLevel = manorLevel;
		dungeonModel.infiniteDungeonLevel = infiniteDungeonLevel;
		dungeonModel.currentRoomIndex = currentRoomIndex;
		Debug.Log ("currentRoomIndex loaded : "+currentRoomIndex);
		dungeonModel.accessibleRoomIndex = accessibleRoomIndex;
		dungeonModel.visitedRoomIndex = visitedRoomIndex;
		dungeonModel.cleanedRoomIndex = cleanedRoomIndex;
		dungeonModel.effectToApplyToGroupList = effectToApplyToGroupList;
		dungeonModel.vaseDiscoveredList = vaseDiscoveredList;
		dungeonModel.timer = timer;
		dungeonModel.numberOfPotionUsed = numberOfPotionUsed;
		dungeonModel.numberOfKey = numberOfKey;
		dungeonModel.numberOfTrapTriggered = numberOfTrapTriggered;
		dungeonModel.numberOfSkillsUsed = numberOfSkillsUsed;
		dungeonModel.hasHeroicKey = hasHeroicKey;
		dungeonModel.dungeonType = dungeonType;

        dungeonModel.workshopDungeonId = workshopDungeonId;
        dungeonModel.workshopDungeonName = workshopDungeonName;
    }
}


/// <summary>
/// Player identity and arena standing. The league, rank and rank text are all derived from points
/// through ArenaUtils.GetLeagueForPoint.
/// </summary>
public class OnlineProfile
{
	public string deviceId { get; set; }
	public string playerName{ get; set; }
	public string mail{ get; set; }
	public string twitter{ get; set; }
    public string facebookId { get; set; }
    public string iconName{ get; set; }
	public string secretKey { get; set; }

    public Platform platform { get; set; }
    public string platformId { get; set; }

    public string lang;
	public int points{ get; set; }
	public int lastMonthPoints{ get; set; }
	public int created{ get; set; }
	public Dungeon dungeon { get; set; }
	public bool savedOnline{ get;set; }

	public OnlineProfile()
	{
		savedOnline = false;
	}

	/// <summary>
	/// A deviceId that is null, empty or "Demo" is replaced with a new unique id. secretKey is
	/// generated only when null, so an empty key is kept. It also resets icon, created flag and
	/// dungeon, and appends a DungeonCreated wrapping the new empty dungeon to the singleton
	/// player's builder list. Each call therefore adds one more entry.
	/// </summary>
	public void prepareOnlineProfileToPost(){
        if (deviceId == null || deviceId.Equals (string.Empty)
            || deviceId.Equals ("Demo")) {
			deviceId = UUIDGenerator.GetUniqueID ();
		}
		if (secretKey == null) {
			secretKey = UUIDGenerator.GetUniqueIDForSecretKey ();
		}
		loadLang ();
		iconName = "icon1";
		created = 0;
		dungeon = new Dungeon ();

		DungeonCreated dummyDungeonCreated = new DungeonCreated ();
		dummyDungeonCreated.dungeon = dungeon;
		dummyDungeonCreated.dungeonName = dummyDungeonCreated.getDefaultName ();
        platform = DevUtils.getCurrentPlatform();

        PlayerModel.Instance.builderInformations.listDungeonCreated.Add (dummyDungeonCreated);
	}

	//return plateformId if exist, deviceId either
	public string getPlatformId ()
	{
		// An empty platformId counts as missing, so profiles without a platform account are
		// identified by their deviceId.
		if (platformId == null || platformId.Equals (string.Empty)) {
			return deviceId;
		}
		return platformId;
	}

	public void loadLang(){
		lang = Application.systemLanguage.ToString ();
	}

	public bool alreadyCreated()
	{
		// A name that is null, empty or a single space means no profile has been created yet.
		return (playerName != null && !playerName.Equals (string.Empty) && !playerName.Equals (" "));
	}

	public bool alreadySaved()
	{
		// Requires the savedOnline flag first. Unlike alreadyCreated, a name of a single space
		// passes here.
		if (!savedOnline) {
			return false;
		}
		return (playerName != null && !playerName.Equals (string.Empty));
	}

	public bool hasADungeon()
	{
		// Only the exact value 1 counts. prepareOnlineProfileToPost sets this to 0.
		return (created == 1);
	}

	public bool hasEmail()
	{
        return (mail != null && !mail.Equals(string.Empty) && !mail.Equals(" "));
    }

    public bool HasLinkedTwitter()
    {
        return (twitter != null && !twitter.Equals(string.Empty) && !twitter.Equals(" "));
    }

    public string GetNameForSharing()
    {
        // Prefers the linked Twitter handle; otherwise falls back to playerName, which may itself
        // be null.
        if(HasLinkedTwitter())
        {
            return twitter;
        }
        return playerName;
    }

    /// <summary>
    /// Picks the icon sprite in order. A missing icon name becomes "icon1". A "steam" icon on
    /// another platform shows icon1. An icon named after the current platform uses the local
    /// player's platform sprite, or else the friend's sprite from OnlineModel, or else icon1. Every
    /// other case loads sprites/icons/ plus the icon name.
    /// </summary>
    public Sprite GetProfileImageSprite()
    {
        if (iconName == null || iconName.Equals(string.Empty))
        {
            // Writes the default back into the field, so later calls take the normal path.
            iconName = "icon1";
            return Resources.Load<Sprite>("sprites/icons/" + iconName);
        }
        else
        {
            if (iconName != null)
            {
                if(iconName.Equals("steam") && !PlatformIntegrationManager.Instance.platformService.GetPlatformName().Equals("steam"))
                {
                   return Resources.Load<Sprite>("sprites/icons/icon1");
                }
                if (iconName.Equals(PlatformIntegrationManager.Instance.platformService.GetPlatformName()))
                {
                    // With no device or platform id there is no account to look up, so the
                    // platform icon is loaded from resources by name.
                    if (deviceId == null || getPlatformId().Equals(string.Empty))
                    {
                        Debug.Log("load icon : " + iconName);
                        return Resources.Load<Sprite>("sprites/icons/" + iconName);
                    }
                    else
                    {
                        // Compares against the local player's id to tell the user's own profile
                        // from a friend's.
                        if (PlayerModel.Instance.player.onlineProfile.getPlatformId().Equals(getPlatformId()))
                        {
                            if(OnlineModel.Instance.playerInfos != null && OnlineModel.Instance.playerInfos.platformSprite != null)
                            {
                                // When the platform sprite is not yet available, control falls
                                // through to load the icon by name at the end.
                                return OnlineModel.Instance.playerInfos.platformSprite;
                            }
                        }
                        else
                        {
                            PlatformFriend friend = OnlineModel.Instance.GetFriendOnPlatformInformationsFromID(getPlatformId());
                            if(friend != null && friend.iconSprite != null)
                            {
                                return friend.iconSprite;
                            }
                            else
                            {
                                Sprite defaultSprite = Resources.Load<Sprite>("sprites/icons/icon1");
                                if(defaultSprite != null)
                                {
                                    return defaultSprite;
                                }
                            }
                        }
                    }
                }

            }
            Debug.Log("load icon : " + iconName);
            return Resources.Load<Sprite>("sprites/icons/" + iconName);
        }

    }


	public int getLeague(){
        return arenaUtils.ArenaUtils.GetLeagueForPoint(points);
	}

	public int getRank(){
		// Points left within the current league. Example: 27 points gives league 2 and 7 points
		// here, so rank 10 - 7 = 3.
		int pointOfThisLeague = points - getLeague ()*10;
		int rank = 10 - pointOfThisLeague;
		// Only league 3 can go past 10 points, since the league is capped. For example, 45 points
		// gives 15, so rank would be -5 and is clamped to 1.
		if (rank <= 0) {
			rank = 1;
		}
		return rank;
	}

	public string getLeagueText(){
        return Strings.Get("LEAGUE_" + getLeague ());
	}

	public Sprite getLeagueSprite(){
		return Resources.Load<Sprite>("sprites/arena/league_"+getLeague());
	}

	public string getRankText(){
		// Recomputes the unclamped rank so the overflow can be shown. At 45 points the rank is -5
		// and the suffix is -1 * (-6), so the text is "RANK 1 (+6)". At 40 points it gives "(+1)",
		// and at 39 points no suffix is added.
		int pointOfThisLeague = points - getLeague () * 10;
		int rank = 10 - pointOfThisLeague;
		String text = Strings.Get("RANK") +" "+ getRank();
		if (rank <= 0) {
			text += " (+"+(-1*(rank-1))+")";
		}
		return text;
	}
}

/// <summary>
/// Persistent progress of the local player. Save and SaveInCloud stamp lastSaveDatetime before
/// delegating to LocalDataObject.
/// </summary>
public class Player : LocalDataObject
{
	public string STORAGE_FILE = "player.json";

	public List<String> facebookIdList = new List<string>();
	public bool isOnHackedVersion;
	public List<string> dialogAlreadyViewed;

    // SKINS: 
    public bool hasOpenedSkinPanelMobile;

    /// <summary>
    /// Set to the current local time at construction and again by each Save and SaveInCloud.
    /// </summary>
    public System.DateTime lastSaveDatetime;

	/// <summary>
	/// Requests up to 100 friend ids from the Facebook Graph API. The callback replaces the list on
	/// PlayerModel.Instance.player, not on this instance. If parsing fails before the new list is
	/// assigned, the old list is kept and the error is logged.
	/// </summary>
	public void RefreshFacebookFriendsWithTheGame() {
		if (!FB.IsInitialized || !FB.IsInitialized) {
			return;
		}

		FB.API("/me?fields=id,friends.limit(100).fields(id)", HttpMethod.GET, (IGraphResult graphResult) =>
			{
				Debug.Log(graphResult.ResultDictionary);
				try {
					Debug.Log("friend list json = "+graphResult.ResultDictionary["friends"]);
					// The friends entry is read with an as-string cast and parsed with Unity's
					// JsonUtility into FacebookFriendList. A missing key or a non-string value
					// ends up in the catch block.
					FacebookFriendList facebookFriendList = JsonUtility.FromJson<FacebookFriendList>(graphResult.ResultDictionary ["friends"] as string);
					Debug.Log("number of friends on FB who play at DR : "+facebookFriendList.data.Count);
					PlayerModel.Instance.player.facebookIdList = new List<string> ();
					foreach (FacebookFriend friend in facebookFriendList.data) {
						// Friends without an id are skipped, so the list holds only non-null ids.
						if (friend.id != null) {
							PlayerModel.Instance.player.facebookIdList.Add (friend.id);
						}
					}
				} catch (Exception e) {
					Debug.LogError ("impossible to recup friend list : " + e);
				}
			}
		, null);
	}

	public List<int> unlockedIconList; // for League Rewards

	/// <summary>
	/// Sets up empty collections and default flags. achievementProgressionList is created only on
	/// PS4, with a zero-progress entry per trophy. On other platforms it stays null until assigned
	/// elsewhere.
	/// </summary>
	public Player ()
	{
        initialized = false;
		animationForFlagHasBeenPlayed = true;
		questFinishedList = new List<QuestFinished> ();
		dialogAlreadyViewed = new List<string> ();
        onlineProfile = new OnlineProfile();
		itemsInShopList = new List<Item> ();
		unlockedIconList = new List<int> ();
        arenaRewardList = new List<ArenaReward>();
        // Initial save timestamp. It is refreshed by Save and SaveInCloud.
        lastSaveDatetime = DateTime.Now;

        alreadyCreatedADungeon = false;
        helpReadList = new List<String>();

        skinManager = new SkinManager();

        themeUnlockedList = new List<int>();

        hasOpenedSkinPanel = false;
        hasOpenedSkinPanelS2 = false;
        hasOpenedSkinPanelMobile = false;

        if (DevUtils.isPS4()) // need to init for trophies platform
        {
            achievementProgressionList = new List<ConsoleAchievementProgression>();

            foreach (String ps4Trophie in AchievementsMapper.GetPS4TrophiesList())
            {
                achievementProgressionList.Add(new ConsoleAchievementProgression(ps4Trophie, 0));
            }
        }
    }

	//Player
	public string email
	{
		get;
		set;
	}

	public string login
	{
		get;
		set;
	}

    public bool initialized
	{
		get;
		set;
	}
	public int gold
	{
		get;
		set;
	}
    

    /// <summary>
    /// XmlIgnore keeps this value out of XmlSerializer output.
    /// </summary>
    [XmlIgnore]
    public int jewels
    {
        get;
        set;
    }

    public int honnor
    {
        get;
        set;
    }
    /// <summary>
    /// Excluded from XmlSerializer output, like jewels.
    /// </summary>
    [XmlIgnore]
    public int architectContract
    {
        get;
        set;
    }
    public int currentQuestNumber
	{
		get;
		set;
	}
	public bool animationForFlagHasBeenPlayed
	{
		get;
		set;
	}
	public bool animationForSecondaryFlagHasBeenPlayed
	{
		get;
		set;
	}
	public List<QuestFinished> questFinishedList
	{
		get;
		set;
	}
	public bool firstMobKilled
	{
		get;
		set;
	}
	public bool needRefreshShop
	{
		get;
		set;
	}
	public List<Item> itemsInShopList
	{
		get;
		set;
	}
	public bool hasOpenedSkinPanel
	{
		get;
		set;
	}
    public bool hasOpenedSkinPanelS2
    {
        get;
        set;
    }
    public OnlineProfile onlineProfile
	{
		get;
		set;
	}

    public bool alreadyCreatedADungeon
    {
        get;
        set;
    }

    public List<string> helpReadList
    {
        get;
        set;
    }

    public List<int> themeUnlockedList
    {
        get;
        set;
    }

    public int floorAchieved
    {
        get;
        set;
    }

    public bool pirateThemeUnlocked
    {
        get;
        set;
    }

    /// <summary>
    /// Fills test progress: the current quest becomes 68 and quests 0 to 68 are marked finished.
    /// Each has a random percentage from 0 to 99, since Unity's integer Random.Range excludes the
    /// upper bound.
    /// </summary>
    public void preloadWithQuests()
	{
		currentQuestNumber = 68; //QuestDeath
		questFinishedList = new List<QuestFinished>();
		for(int i = 0; i < 69; i++)//QuestDeath
		{
			questFinishedList.Add(new QuestFinished(i, UnityEngine.Random.Range(0,100)));
		}
	}

    /// <summary>
    /// Serializes a freshly constructed Player with LitJson and logs it. Existing player state is
    /// not read or changed.
    /// </summary>
    public static void getPlayerJSON()
    {
        Player player = new Player();
        string jsonString = JsonMapper.ToJson(player);
        Debug.Log(jsonString);
    }

	//revoie le numéro de l'item a donner par rapport au numéro de la quete a atteindre
	public int getItemLevel(int questId){
		//on recup le nombre de quete de chaque theme :
		float numberLastTheme = 0;
		// Each theme adds two levels: one up to its midpoint and one for its second half. Suppose
		// themes 1 and 2 had 20 quests each. Quest 10 gives level 1 and quest 15 gives level 2.
		// Quest 25 moves past theme 1 and gives level 3, and quest 35 gives level 4.
		int level = 1;
		for (int i=1; i<=4; i++) {
			int questNumberTheme = DRUtils.getNumberOfQuestPerTheme(i);
			// questNumberTheme / 2 is integer division before it is added to the float, so an odd
			// count of 21 gives a midpoint offset of 10.
			if (questId <= numberLastTheme + (questNumberTheme/2)) {
				Debug.Log ("we are before the middle of theme " + i);
				return level;
			} else {
				level++;
				if (questId <= numberLastTheme + (questNumberTheme)) {
					Debug.Log ("we are after the middle of theme " + i);
					return level;
				} else {
					level++;
					numberLastTheme += questNumberTheme;
				}
			}
		}
		// A questId beyond the four themes, where the highest level would be 8, is logged and
		// falls back to level 1.
		Debug.LogError ("Error ! QuestId too far : "+questId);
		return 1;
	}

	public int getCurrentTheme()
	{
		// Quest numbers 69 and above, past the last quest used by preloadWithQuests, count as
		// theme 4 without a lookup.
		if (currentQuestNumber >= 69) {
			return 4;
		}
		// ElementAt throws if currentQuestNumber is negative or not below the quest list length.
		Quest q = GameModel.Instance.GetQuestList ().ElementAt (currentQuestNumber);
		return q.dungeon.theme;
	}

	/// <summary>
	/// The timestamp is set before base.Save so the saved data carries it. This method is declared
	/// without override, so a call through a LocalDataObject reference runs the base Save and skips
	/// the timestamp.
	/// </summary>
	public void Save()
	{
        Debug.Log("save, update lastSaveDatetime");
        lastSaveDatetime = DateTime.Now;

		base.Save ();
	}

	/// <summary>
	/// Same ordering as Save: stamp first, then delegate to the base cloud save. It also hides the
	/// base method, as Save does.
	/// </summary>
	public void SaveInCloud()
	{
        Debug.Log("save in cloud, update lastSaveDatetime");
        lastSaveDatetime = DateTime.Now;

        base.SaveInCloud();
	}

    /// <summary>
    /// Creates a manager when the field is null, so callers always receive a usable instance.
    /// </summary>
    public SkinManager GetSkinManager()
    {
        if(skinManager == null)
        {
            skinManager = new SkinManager();
        }

        return skinManager;
    }

    public SkinManager skinManager;
    // to handle Rating on mobile :
    public bool dontRemindForReview;
    /// <summary>
    /// Starts five days in the past (UTC), so the ask date has already passed for a newly created
    /// Player.
    /// </summary>
    public DateTime nextDateTimeAskReview = DateTime.UtcNow.AddDays(-5);

    // ARENA : List of rewards already earned (local save only)
    public List<ArenaReward> arenaRewardList;

    //console achievements
    public List<ConsoleAchievementProgression> achievementProgressionList;

    /// <summary>
    /// Linear search by exact name. An unknown name logs an error and returns null. The list must
    /// not be null, which holds on PS4 after construction.
    /// </summary>
    public ConsoleAchievementProgression GetAchievementProgression(String achievement)
    {
        foreach (ConsoleAchievementProgression prog in achievementProgressionList)
        {
            if(prog.achievement.Equals(achievement))
            {
                return prog;
            }
        }
        Debug.LogError("achievement " + achievement + " not found");
        return null;
    }

    public int GetProgressionOfAchievement(String achievement)
    {
        // The achievement must exist, because a miss returns null and .progression is then read
        // from null.
        return GetAchievementProgression(achievement).progression;
    }

    public bool ShouldDisplayNewOnSkinButton()
    {
        // Stays true until all three skin panels (original, S2 and mobile) have been opened.
        return !hasOpenedSkinPanel || !hasOpenedSkinPanelS2 || !hasOpenedSkinPanelMobile;
    }

}

public class QuestFinished 
{
	
	public QuestFinished(){
		
	}

	/// <summary>
	/// Starts the quest at 0 percent achieved.
	/// </summary>
	public QuestFinished(int questId){
		this.questId = questId;
		this.pourcentAchieved = 0;
	}

	public QuestFinished(int questId, int pourcent){
		this.questId = questId;
		this.pourcentAchieved = pourcent;
	}

	public int questId{
		get;
		set;
	}

	public int pourcentAchieved{
		get;
		set;
	}
}

/// <summary>
/// User preferences. The constructor sets defaults; on consoles both volumes start at 0.2 instead
/// of 0.5.
/// </summary>
public class Settings : LocalDataObject
{
	public string STORAGE_FILE = "settings.json";

	public float cameraDistance = 1.5f;
	public float cameraDistanceDungeonBuilder = 3f;

    public static String getCurrentLanguage()
	{
		return Strings.getCurrentLanguage ();
	}

    //bool
	public bool fullScreen
	{
		get;
		set;
	}

	//SupportedResolution
	public SupportedResolution selectedResolution
	{
		get;
		set;
	}

	//bool
	public bool soundEnable
	{
		get;
		set;
	}

    //bool
    public bool musicEnable
    {
        get;
        set;
    }

    //float
    public float soundVolume
	{
		get;
		set;
	}

    //float
    public float musicVolume
    {
        get;
        set;
    }

    //bool
    public bool activeLifeBar
	{
		get;
		set;
	}

    //bool
    public bool cameraFocused
	{
		get;
		set;
	}

    //string
    public string preferedLanguage
	{
		get;
		set;
	}
    
    //bool
    public bool alreadyCreatedADungeon
    {
        get;
        set;
    }
    //List<String>
    public List<String> helpReadList
    {
        get;
        set;
    }

    //bool
    public bool communityTranslationProposed;

    public bool facebookConnexionAsked;

    public bool isCloudEnableOnMobile = true;

    public bool enabledRecording = true;

    public int recordFPS = 30;

    public List<String> permission;

    public List<PlayerShortcut> shortcutList;

    public int commentaryType;

    public bool refusedPlayCenter;

    public Settings()
    {
        // preferedLanguage is set to null here and overwritten at the end of the constructor with
        // the current language from Strings.
        preferedLanguage = null;

        fullScreen = true;

        // The resolution default comes from SupportedResolutionUtils at construction time, not
        // from the saved value.
        selectedResolution = SupportedResolutionUtils.GetTheBestResolution();

        soundEnable = true;
        musicEnable = true;
        soundVolume = 0.5f;
        musicVolume = 0.5f;

        if (DevUtils.isConsole())
        {
            soundVolume = 0.2f;
            musicVolume = 0.2f;
        }

        activeLifeBar = true;
        cameraFocused = true;
        shortcutList= new List<PlayerShortcut>();
        preferedLanguage = getCurrentLanguage();
    }
}

/// <summary>
/// Tracks owned skins. Skin names carry a numeric suffix ("_0" to "_3"); "_0" is always available
/// and the others map to a pack or a DLC. UnlockSkin saves through the PlayerModel singleton's
/// player.
/// </summary>
public class SkinManager
{
    // dlc IDs :
    private const uint DLC_ID_1 = 581950;
    private const uint DLC_ID_2 = 582230;
    private const uint DLC_ID_3 = 581951; 


    public List<string> skinUnlocked;

    public bool hasUnlockAllSkin;
    //bool
    [XmlIgnore]
    public bool hasUnlockedPack1;

    public bool hasUnlockedPack2;

    public SkinManager()
    {
        // skinUnlocked has no initializer, so a new manager starts with an empty list.
        if(skinUnlocked == null)
        {
            skinUnlocked = new List<string>();
        }
    }

    /// <summary>
    /// Checks the suffixes in order _1, _2, _3 with Contains, so the first match wins. For example,
    /// "mage_skin_2" returns DLC_ID_2. A name with no suffix returns 0.
    /// </summary>
    public static uint GetDLCIDOfSkin(String skin)
    {
        if (skin.Contains("_1"))
        {
            return DLC_ID_1;
        }
        else if(skin.Contains("_2"))
        {
            return DLC_ID_2;
        }
        else if(skin.Contains("_3"))
        {
            return DLC_ID_3;
        }
        return 0;
    }

    /// <summary>
    /// Checks run in order: free "_0" skins, the dev flag, an explicit unlock, pack 1 and pack 2
    /// flags, then the pack-3 marker string. On Steam the DLC matching the suffix is then queried.
    /// Elsewhere only the explicit list counts.
    /// </summary>
    public Boolean HasUnlockSkin(String skin)
    {
        if(skin.Contains("_0"))
        {
            return true;
        }
        if(DevUtils.IS_ALL_SKINS_AVAILABLE)
        {
            return true;
        }
        if(skinUnlocked.Contains(skin))
        {
            return true;
        }
        // hasUnlockAllSkin covers only "_1" skins; "_2" and "_3" need their own pack.
        if (hasUnlockAllSkin && skin.Contains("_1"))
        {
            Debug.Log("skin pack 1 unlocked");
            return true;
        }
        if (hasUnlockedPack2 && skin.Contains("_2"))
        {
            Debug.Log("skin pack 2 unlocked");
            return true;
        }

        if (skin.Contains("_3") && skinUnlocked.Contains("unlock_pack_3_skins"))
        {
            Debug.Log("skin pack 3 unlocked");
            return true;


        }

        if (DevUtils.shouldUseSteam() && !skin.Contains("_0"))
        {
            Debug.Log("test if DLC installed : " + GetDLCIDOfSkin(skin));
            // A skin without a recognized suffix asks Steam about DLC id 0.
            return Steamworks.SteamApps.BIsDlcInstalled(new Steamworks.AppId_t(GetDLCIDOfSkin(skin)));
        }

        return skinUnlocked.Contains(skin);
    }
    /// <summary>
    /// Adds the name even if it is already listed, since List.Add keeps duplicates. Pack marker
    /// names also set the pack flags on the singleton player's manager. Every call saves the
    /// player.
    /// </summary>
    public void UnlockSkin(String skin)
    {
        Debug.Log("unlock skin : " + skin);

        skinUnlocked.Add(skin);
        // Both the all-skins and the pack-1 product set the same pack-1 flag.
        if("unlock_all_skins".Equals(skin) || "unlock_pack_1_skins".Equals(skin))
        {
            PlayerModel.Instance.player.GetSkinManager().UnlockAllSkin();
        }
        if ("unlock_pack_2_skins".Equals(skin))
        {
            PlayerModel.Instance.player.GetSkinManager().UnlockPack2();
        }
        PlayerModel.Instance.player.Save();
    }

    public void UnlockAllSkin()
    {
        hasUnlockAllSkin = true;
    }

    public void UnlockPack2()
    {
        hasUnlockedPack2 = true;
    }

    /// <summary>
    /// Re-applies Android purchases through UnlockSkin, which saves after each unlock. Per-class
    /// skin products are named from the lowercased class name plus "_skin_" plus the pack number: a
    /// class named Mage gives "mage_skin_1". Campaign extensions 2 to 4 are appended to
    /// themeUnlockedList, so repeated restores can add the same theme again.
    /// </summary>
    public void RestorePurchaseAndroid()
    {
        if (IsProductPurchasedOnAndroid("unlock_all_skins"))
        {
            PlayerModel.Instance.player.skinManager.UnlockSkin("unlock_all_skins");
        }
        if (IsProductPurchasedOnAndroid("unlock_pack_2_skins"))
        {
            PlayerModel.Instance.player.skinManager.UnlockSkin("unlock_pack_2_skins");
            // When pack 2 is owned the method returns here, so the per-class skins and campaign
            // extensions below are not checked in that call.
            return;
        }
        foreach (Warrior warrior in PlayerModel.Instance.team.warriorList)
        {
            for(int i = 1; i <= DevUtils.numberOfDLCReleased; i++)
            {
                string testedSkinDLCName = warrior.getClasse().name.ToLower() + "_skin_" + i;

                if (IsProductPurchasedOnAndroid(testedSkinDLCName))
                {

                    PlayerModel.Instance.player.skinManager.UnlockSkin(testedSkinDLCName);
                }
            }

        }
        // Bench warriors are checked as well, so skins are restored for classes not in the active
        // team.
        foreach (Warrior warrior in PlayerModel.Instance.bench.warriorList)
        {
            for (int i = 1; i <= DevUtils.numberOfDLCReleased; i++)
            {
                string testedSkinDLCName = warrior.getClasse().name.ToLower() + "_skin_" + i;
                if (IsProductPurchasedOnAndroid(testedSkinDLCName))
                {
                    PlayerModel.Instance.player.skinManager.UnlockSkin(testedSkinDLCName);
                }
            }

        }
        for (int i = 2; i <= 4; i++)
        {
            if (IsProductPurchasedOnAndroid("campaign_extention_" + i))
            {
                PlayerModel.Instance.player.themeUnlockedList.Add(i);
            }
        }
    }

    public bool IsProductPurchasedOnAndroid(String productId)
    {
        // Product ids are lowercased before the inventory lookup. The result is logged at error
        // level on every call.
        var result = AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased(productId.ToLower());
        Debug.LogError("InAppPurchases: is skin " + productId.ToLower() + " is purchased : " + result);
        return result;
    }

}

/// <summary>
/// A monthly arena reward record, used with List.Contains on arenaRewardList.
/// </summary>
public class ArenaReward
{

	public ArenaReward(){

	}

	public ArenaReward(int year, int month){
		this.year = year;
		this.month = month;
	}

	public int year;
	public int month;
	/// <summary>
	/// Defaults to 1. AddRewardForLastPoints overwrites it only when the earned league is at least
	/// 1.
	/// </summary>
	public int league = 1;

    // line for List contains
    public override bool Equals(object obj)
    {
        if (obj == null)
        {
            return false;
        }

        if (object.ReferenceEquals(this, obj))
        {
            return true;
        }

        if (obj.GetType() != typeof(ArenaReward))
        {
            return false;
        }

        ArenaReward instance = (ArenaReward)obj;

        // Equality uses only year and month; league is ignored. A reward for the same month
        // matches whatever its league is. The exact-type check above means subclasses never
        // compare equal.
        return (year == instance.year) && (month == instance.month);
    }

    public override int GetHashCode()
    {
        unchecked
        {
            // XOR of year and month hashes agrees with Equals, because equal rewards have equal
            // year and month.
            return year.GetHashCode() ^ month.GetHashCode();
        }
    }

    public override string ToString()
    {
        return string.Format("[ArenaReward: year={0}, month={1}, league={2}]", year, month, league);
    }

}

namespace arenaUtils
{
    public class ArenaUtils
    {
        public ArenaUtils()
        {
        }
        /// <summary>
        /// Integer division by 10, capped at 3: 9 points gives league 0, 27 gives 2, and 95 gives
        /// 3.
        /// </summary>
        public static int GetLeagueForPoint(int points)
        {
            int league = points / 10;
            if (league > 3)
            {
                league = 3;
            }
            return league;
        }

        public static void AddRewardForLastPoints(OnlineProfile serverProfile, InfoContainer infoContainer)
        {
            // DateTime.Today minus one month selects the previous month; AddMonths rolls January
            // back to December of the year before.
            DateTime now1 = DateTime.Today;
			now1 = now1.AddMonths(-1);
            ArenaReward arenaReward1 = new ArenaReward(now1.Year, now1.Month);


            int league1 = GetLeagueForPoint(serverProfile.lastMonthPoints);
            if (league1 >= 1)
            {
                arenaReward1.league = league1;
                // The icon id is a fixed four-digit prefix followed by the month and league
                // digits, parsed as an integer. For example, month 11 and league 2 append "112".
                String unlockId1 = "2016" + now1.Month + league1;
                int icon1 = int.Parse(unlockId1);
                PlayerService.unlockIcon(icon1);
                String path1 = "sprites/icons/icon" + icon1;
                infoContainer.showInfo(Strings.Get("UNLOCKED"), path1);
                DRAnalyticsUtils.SendAnalytics("ARENA_ICON_WIN", new Dictionary<string, object> { { "date", now1.ToString("MM yyyy") }, { "league", league1.ToString() } });
            }
            // The record is added even when the league is 0, and then keeps its default league of
            // 1. The player is saved right after.
            PlayerModel.Instance.player.arenaRewardList.Add(arenaReward1);
           
            PlayerModel.Instance.player.Save();
        }
    }
}

/// <summary>
/// Error payload with a code and message; ToString is used for logging.
/// </summary>
public class ServerError
{
    public ServerError()
    {
    }
    public int errorCode
    {
        get;
        set;
    }
    public String errorMessage
    {
        get;
        set;
    }

    public override string ToString()
    {
        return string.Format("[ServerError: errorCode={0}, errorMessage={1}]", errorCode, errorMessage);
    }
}

public class Skill{
    /// <summary>
    /// Defaults: 100 percent, a monster condition of 1 to 6, the hide-token animation on, and no
    /// resistances.
    /// </summary>
    public Skill(){
        pourcent = 100;
        minMonster = 1;
        maxMonster = 6;
        playHideTokenAnimation = true;
        resistanceList = new List<int>();
    }
    public int skillId{
        get;
        set;
    }
    public string name{
        get;
        set;
    }
    public SkillType type{
        get;
        set;
    }
    public bool isLockByDefault{
        get;
        set;
    }
    public bool singleUse{
        get;
        set;
    }
    public string counter{
        get;
        set;
    }
    public DamageType counterType{
        get;
        set;
    }
    public bool disableTrap{
        get;
        set;
    }
    public bool avoidFight{
        get;
        set;
    }
    public int minMonster{
        get;
        set;
    }
    public int maxMonster{
        get;
        set;
    }
    public string specialSkill{
        get;
        set;
    }
    public bool takeTrapAlone
    {
        get;
        set;
    }
    public List<int> resistanceList
    {
        get;
        set;
    }

    public bool playHideTokenAnimation
    {
        get;
        set;
    }
    public int effectId
    {
        get;
        set;
    }

    public int EffectActivation{
        get;
        set;
    }

    public int pourcent{
        get;
        set;
    }

    public EffectActivation activationCondition{
        get;
        set;
    }

    public bool positionChangePermaEffect{
        get;
        set;
    }
    public int effectInFrontLine{
        get;
        set;
    }

    public int effectInBackLine{
        get;
        set;
    }

    public int life{
        get;
        set;
    }
	
    public int mana{
        get;
        set;
    }
    public int stamina{
        get;
        set;
    }
    public string sound
    {
        get;
        set;
    }

    public string getImagePath(){
        return "sprites/skills/skill_"+skillId;
    }

	public bool isSkillUnlocked(Warrior warrior){
		// A skill is usable when it is not locked by default, or when the warrior's talents unlock
		// its skillId.
		return isLockByDefault == false || TalentsUtil.hasUnlockSkill (warrior.talentLevelList, skillId);
	}

    /// <summary>
    /// Uses the first nonzero base cost in the order life, mana, stamina, then adds that resource's
    /// talent bonus. Example: life 0 and mana 5 gives 5 plus the skillMana bonus. With all three at
    /// zero it returns 0.
    /// </summary>
    public int getCostNumber(Warrior warrior){
        if (life != 0) {
            return getLifeCost(warrior);
        } else {
            if(mana != 0){
                return getManaCost(warrior);
            } else {
                if(stamina != 0){
                    return getStaminaCost(warrior);
                }
            }
        }
        return 0;
    }
    /// <summary>
    /// Must keep the same order as getCostNumber so the label matches the returned amount. It
    /// returns an empty string when the skill has no cost.
    /// </summary>
    public string getTypeCost(){
        if (life != 0) {
            return "life";
        } else {
            if(mana != 0){
                return "mana";
            } else {
                if(stamina != 0){
                    return "stamina";
                }
            }
        }
        return string.Empty;
    }
    public int getLifeCost(Warrior warrior){
        return life + TalentsUtil.getBonusInTalentForSkill("skillLife", warrior.talentLevelList, skillId);
    }
    public int getManaCost(Warrior warrior){
        return mana + TalentsUtil.getBonusInTalentForSkill("skillMana", warrior.talentLevelList, skillId);
    }
    public int getStaminaCost(Warrior warrior){
        return stamina + TalentsUtil.getBonusInTalentForSkill("skillStamina", warrior.talentLevelList, skillId);
    }

    public bool isMonsterCounter(){
        // A null counter is logged together with counterType and treated as not a monster counter.
        if (counter == null) {
            Debug.LogError ("counter null for counter type : "+counterType);
            return false;
        }
        return (counter != null && counter.Equals ("monster"));
    }

    public bool isTrapCounter(){
        // A null counter is logged and treated as not a trap counter, as in isMonsterCounter.
        if (counter == null) {
            Debug.LogError ("counter null for counter type : "+counterType);
            return false;
        }
        return counter.Equals ("trap");
    }

    public int getMinMonsterCondition(Warrior warrior){
        // Base minimum from the default of 1, adjusted by the warrior's skillMinMonster talent
        // bonus for this skill.
        return minMonster + TalentsUtil.getBonusInTalentForSkill ("skillMinMonster", warrior.talentLevelList, skillId);
    }
    public int getMaxMonsterCondition(Warrior warrior){
        // Base maximum from the default of 6, adjusted by the skillMaxMonster talent bonus.
        return maxMonster + TalentsUtil.getBonusInTalentForSkill ("skillMaxMonster", warrior.talentLevelList, skillId);
    }
}

public class CustomSound{
    /// <summary>
    /// A new custom sound starts at level 100 and probability 100.
    /// </summary>
    public CustomSound(){
        customSoundLevel = 100;
        soundProba = 100;
    }
    public string soundKey
    {
        get;
        set;
    }
    public string soundToUse
    {
        get;
        set;
    }
    public int customSoundLevel
    {
        get;
        set;
    }
    public int soundProba
    {
        get;
        set;
    }
}
