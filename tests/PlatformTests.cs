/*
 * Covers the platform services of each build: the demo service, profile leagues and the monthly
 * arena reward, skins, analytics, the Android and iOS services, and cloud copies. Each test gets a
 * fresh world and captured console output from the field initializers and the constructor. Dispose
 * restores Console.Out, the DevUtils build flags and the static platform hooks, so one test's
 * build switch does not reach the next. Logged counts the captured lines that equal a given text
 * once a trailing carriage return is trimmed.
 */
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using GenericSave;
using LitJson;
using UnityEngine;
using Xunit;

public class PlatformTests : IDisposable
{
	/// <summary>
	/// xUnit creates a new instance for every test, so these run before each one and record the
	/// flags as they stood for Dispose to put back.
	/// </summary>
	readonly string dir = TestWorld.Fresh();
	readonly StringWriter log = new StringWriter();
	readonly TextWriter stdout = Console.Out;
	readonly bool demo = DevUtils.IS_DEMO, drmFree = DevUtils.IS_DRM_FREE, allSkins = DevUtils.IS_ALL_SKINS_AVAILABLE;

	public PlatformTests() => Console.SetOut(log);

	public void Dispose()
	{
		Console.SetOut(stdout);
		DevUtils.IS_DEMO = demo;
		DevUtils.IS_DRM_FREE = drmFree;
		DevUtils.IS_ALL_SKINS_AVAILABLE = allSkins;
		AndroidInAppPurchaseManager.Client.Inventory = new AndroidInventory();
		Environment.SetEnvironmentVariable("STEAM_WEB_API_URL", null);
		GameCenterManager.IsInitialized = false;
		GameCenterManager.OnAuthFinished = null;
		UM_GameServiceManager.ActionFriendsListLoaded = null;
	}

	int Logged(string line) => log.ToString().Split('\n').Count(l => l.TrimEnd('\r') == line);

	/// The service the manager hands out in an Android build (neither demo nor DRM free).
	static IPlatformServices AndroidBuild()
	{
		// Clearing both flags makes the manager hand out the Android service. Handlers left on the
		// static Google Play and friends hooks are dropped first.
		DevUtils.IS_DEMO = DevUtils.IS_DRM_FREE = false;
		GooglePlayConnection.ActionConnectionResultReceived = null;
		GooglePlayManager.ActionAchievementsLoaded = null;
		GooglePlayManager.ActionAchievementUpdated = null;
		UM_GameServiceManager.ActionFriendsListLoaded = null;
		return PlatformIntegrationManager.Instance.platformService;
	}

	[Fact]
	public void J19_DemoServiceAnswersEveryAchievementTestCall()
	{
		// The default build uses the demo service. Over three seconds, the two inspected counts
		// must each log ten times, the arena wins never, and each listed stat once at 0.
		Assert.IsType<DemoPlatformServices>(PlatformIntegrationManager.Instance.platformService);
		EngineHost.Spawn<AchievementTests>();
		EngineHost.RunSeconds(3);
		Assert.Equal(10, Logged("number of ES inspected: 0"));
		Assert.Equal(10, Logged("number of inspected: 0"));
		Assert.Equal(0, Logged("Nb of arena match won : 0"));
		foreach (string answer in new[] { "Nb of treasure openned : 0", "bait used : 0", "finish full manor : 0", "current quest : 0", "gold : 0", "gambling : 0" })
			Assert.Equal(1, Logged(answer));
	}

	[Fact]
	public void J22_DemoProfileLeagueRankAndMonthlyReward()
	{
		ProfileContainer profileContainer = EngineHost.Spawn<ProfileContainer>();
		EngineHost.RunFrames(1);
		Assert.Contains("ProfileContainer/profileName: DEMO", EngineHost.Texts());
		Assert.NotNull(profileContainer.profileFace.sprite);

		// 27 points give league 2 at rank 3, and 45 points give rank 1 followed by (+6).
		OnlineProfile profile = new OnlineProfile { points = 27 };
		Assert.Equal(Strings.Get("LEAGUE_2"), profile.getLeagueText());
		Assert.Equal(Strings.Get("RANK") + " 3", profile.getRankText());
		profile.points = 45;
		Assert.Equal(Strings.Get("RANK") + " 1 (+6)", profile.getRankText());

		DateTime lastMonth = DateTime.Today.AddMonths(-1);
		Player player = PlayerModel.Instance.player;
		// A last-month score of 25 grants league 2. It unlocks an icon id built from a fixed
		// prefix, the month and the league, stores one reward for last month's year and month, and
		// logs the month as MM yyyy.
		arenaUtils.ArenaUtils.AddRewardForLastPoints(new OnlineProfile { lastMonthPoints = 25 }, EngineHost.Spawn<InfoContainer>());
		Assert.Contains(int.Parse("2016" + lastMonth.Month + "2"), player.unlockedIconList);
		Assert.Equal(2, player.arenaRewardList.Single(r => r.Equals(new ArenaReward(lastMonth.Year, lastMonth.Month))).league);
		Assert.Equal(1, Logged("analytics : ARENA_ICON_WIN " + JsonMapper.ToJson(new Dictionary<string, object> { { "date", lastMonth.ToString("MM yyyy") }, { "league", "2" } })));
	}

	[Fact]
	public void J23_SkinsUnlockRulesRestoreAndDatedWindows()
	{
		SkinManager skins = PlayerModel.Instance.player.GetSkinManager();
		Assert.True(skins.HasUnlockSkin("knight_0"));
		Assert.True(skins.HasUnlockSkin("knight_2"));
		Assert.False(Steamworks.SteamApps.BIsDlcInstalled(new Steamworks.AppId_t(SkinManager.GetDLCIDOfSkin("knight_1"))));

		// With the all-skins flag off and a restore over an empty inventory, nothing stays
		// unlocked and no anniversary or bundle window is open.
		DevUtils.IS_ALL_SKINS_AVAILABLE = false;
		skins.RestorePurchaseAndroid();
		DRUtils.CheckIfNeedSpecialEvent();
		Assert.False(DRUtils.IsAnniversaryDate() || DRUtils.IsCurrentlyBundleling());
		Assert.Empty(skins.skinUnlocked);
		Assert.False(skins.HasUnlockSkin("knight_1"));

		// Buying unlock_pack_2_skins and restoring again unlocks knight_2 only.
		AndroidInAppPurchaseManager.Client.Inventory.AddPurchase("unlock_pack_2_skins");
		skins.RestorePurchaseAndroid();
		Assert.True(skins.HasUnlockSkin("knight_2"));
		Assert.False(skins.HasUnlockSkin("knight_1"));
	}

	[Fact]
	public void J24_StatSentOnceAndSurveyReportsPlaytimeBands()
	{
		// The same stat with the same parameters, sent twice, is logged and stored once in
		// analyticsInfos.json. After AnalyticsModel's instance is reset, the stat still reads as
		// sent.
		var parameters = new Dictionary<string, object> { { "league", "2" } };
		DRAnalyticsUtils.SendAnalytics("ARENA_ICON_WIN", parameters);
		DRAnalyticsUtils.SendAnalytics("ARENA_ICON_WIN", parameters);
		Assert.Equal(1, Logged("analytics : ARENA_ICON_WIN {\"league\":\"2\"}"));
		Assert.Single(JsonMapper.ToObject<AnalyticsInfos>(File.ReadAllText(Path.Combine(dir, "analyticsInfos.json"))).alreadySentAnalytics);
		typeof(AnalyticsModel).GetField("instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
		Assert.True(AnalyticsModel.Instance.HasAlreadySendStat("ARENA_ICON_WIN {\"league\":\"2\"}"));

		// Binding port 0 finds a free local port, which is released for HttpListener. The server
		// thread records the query and returns a fixed owned-games list.
		var port = new TcpListener(IPAddress.Loopback, 0);
		port.Start();
		string url = "http://127.0.0.1:" + ((IPEndPoint)port.LocalEndpoint).Port;
		port.Stop();
		using var server = new HttpListener();
		server.Prefixes.Add(url + "/");
		server.Start();
		string asked = null;
		Task answer = Task.Run(() =>
		{
			HttpListenerContext context = server.GetContext();
			asked = context.Request.Url.Query;
			context.Response.OutputStream.Write(System.Text.Encoding.UTF8.GetBytes("{\"response\":{\"games\":["
				+ "{\"appid\":10,\"name\":\"Alpha\",\"playtime_forever\":3100},{\"appid\":20,\"name\":\"Beta\",\"playtime_forever\":13000},"
				+ "{\"appid\":30,\"name\":\"Gamma\",\"playtime_forever\":100},{\"appid\":429620,\"name\":\"Self\",\"playtime_forever\":90000}]}}"));
			context.Response.Close();
		});
		// Steam playtime is counted in minutes. Alpha at 3100 is about 52 hours and is logged
		// under 50 hours. Beta at 13000 is about 217 hours and is logged under 200. Gamma and
		// appid 429620 give no line. Three analytics lines in all, counting the earlier one.
		Environment.SetEnvironmentVariable("STEAM_WEB_API_URL", url);
		EngineHost.Spawn<SteamAnalyticService>().SendOtherOwnedGamesWithMoreThan5HoursPlayed();
		EngineHost.RunFrames(2);
		// Waits at most five seconds for the request before checking that the query carries the
		// demo steam id.
		answer.Wait(5000);
		Assert.Contains("steamid=Demo", asked);
		Assert.Equal(1, Logged("analytics : OTHER_GAME_PLAYED_MORE_THAN_50_HOURS {\"name\":\"Alpha\"}"));
		Assert.Equal(1, Logged("analytics : OTHER_GAME_PLAYED_MORE_THAN_200_HOURS {\"name\":\"Beta\"}"));
		Assert.Equal(3, log.ToString().Split('\n').Count(l => l.StartsWith("analytics : ")));
	}

	[Fact]
	public void AndroidSignsInAndMapsStatsToAchievements()
	{
		IPlatformServices android = AndroidBuild();
		Assert.IsType<AndroidPlatformServices>(android);
		int friendAnswers = 0;
		// The friend list answers at once, before any sign-in.
		android.GetFriendList(new PlayerFriendListCallback(friends => friendAnswers++, null));
		Assert.Equal(1, friendAnswers);

		android.RefreshAndCheckStatut();
		PlayerInfos infos = null;
		android.GetPlayerInfos(new PlayerInfosCallback(info => infos = info, null));
		Assert.Equal(GooglePlayManager.Instance.player.playerId, infos.platformId);

		int read = 0;
		string missing = null;
		// Reading a stat before any value is set reports an error. Setting 5 and then increasing
		// by 3 reads 8, and the second mapped achievement's steps follow the value.
		android.GetGameStat("DUNGEON_FINISHED", new GetGameStatCallback(value => read = value, error => missing = error));
		Assert.NotNull(missing);
		SetGameStatCallback ignored = new SetGameStatCallback(value => { }, error => { });
		android.SetGameStat("DUNGEON_FINISHED", 5, ignored);
		android.IncreaseGameState("DUNGEON_FINISHED", 3, ignored);
		android.GetGameStat("DUNGEON_FINISHED", new GetGameStatCallback(value => read = value, null));
		Assert.Equal(8, read);
		Assert.Equal(8, GooglePlayManager.Instance.GetAchievement(AchievementsMapper.getAndroidAchievementIdForGameStat("DUNGEON_FINISHED")[1]).CurrentSteps);

		// This stat's first mapped achievement unlocks outright and keeps zero steps.
		android.SetGameStat("BEAT_MELINDA", 7, ignored);
		GPAchievement melinda = GooglePlayManager.Instance.GetAchievement(AchievementsMapper.getAndroidAchievementIdForGameStat("BEAT_MELINDA")[0]);
		Assert.True(melinda.Unlocked);
		Assert.Equal(0, melinda.CurrentSteps);

		int achievements = GooglePlayManager.Instance.Achievements.Count;
		// An unmapped stat reads -99. Setting it answers with the value and adds no achievement.
		android.GetGameStat("NO_SUCH_STAT", new GetGameStatCallback(value => read = value, null));
		Assert.Equal(-99, read);
		android.SetGameStat("NO_SUCH_STAT", 4, new SetGameStatCallback(value => read = (int)value, null));
		Assert.Equal(4, read);
		Assert.Equal(achievements, GooglePlayManager.Instance.Achievements.Count);
	}

	[Fact]
	public void IOSAnswersEachCallOnce()
	{
		IOSPlatformServices ios = new IOSPlatformServices();
		// A player not readable yet is answered, with empty infos, when the sign-in fails.
		GameCenterManager.IsInitialized = true;
		GameCenterManager.Player = null;
		PlayerInfos infos = null;
		ios.GetPlayerInfos(new PlayerInfosCallback(info => infos = info, null));
		Assert.Null(infos);
		GameCenterManager.OnAuthFinished = (Action<SA.Common.Models.Result>)Delegate.CreateDelegate(typeof(Action<SA.Common.Models.Result>), ios, "OnAuthFinished");
		GameCenterManager.OnAuthFinished(new SA.Common.Models.Result(new SA.Common.Models.Error("refused")));
		Assert.Null(infos.platformId);

		GameCenterManager.Init();
		int answers = 0;
		// After Init, each friend-list request is answered once, so two calls give two answers.
		ios.GetFriendList(new PlayerFriendListCallback(friends => answers++, null));
		ios.GetFriendList(new PlayerFriendListCallback(friends => answers++, null));
		Assert.Equal(2, answers);
	}

	[Fact]
	public void CloudCopyWithMoreHeroesIsKept()
	{
		IPlatformServices android = AndroidBuild();
		android.RefreshAndCheckStatut();
		PlayerModel model = PlayerModel.Instance;
		List<Warrior> heroes = model.team.warriorList;
		// The copy is saved with two heroes and the local list then drops to one. Loading keeps
		// the two-hero copy and clears waitingAsyncLoad. Once the local team has three heroes, it
		// is kept as it is.
		heroes.Add(heroes[0]);
		model.saveAll();
		heroes.RemoveAt(1);
		model.waitingAsyncLoad = true;
		MobileCloudManager.LoadFromCloud();
		Assert.NotSame(heroes, model.team.warriorList);
		Assert.Equal(2, model.team.warriorList.Count);
		Assert.False(model.waitingAsyncLoad);

		Team local = model.team;
		local.warriorList.Add(local.warriorList[0]);
		MobileCloudManager.LoadFromCloud();
		Assert.Same(local, model.team);
		Assert.Equal(3, model.team.warriorList.Count);
	}
}
