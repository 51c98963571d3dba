/*
 * Runs the tavern friend and match flows against a GameServer built in process, whose first URL is
 * placed in GAME_SERVER_URL. Open loads FriendsScene, sets the current online profile and waits
 * until every FriendsMain service is done. Calling Open again with another profile is how one test
 * plays both sides. Until pumps engine frames under a 15-second limit. Settle waits for the
 * services, then draws two more frames so the lists are shown. Dispose stops the server, and the
 * last test calls it itself to reach the failure paths.
 */
using Microsoft.AspNetCore.Builder;
using SydatiaWrapper;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// The tavern (J20) over the back-end stand-in started in-process on a free port, community dungeons (J21), reports.
public class TavernTests : IDisposable
{
	/// <summary>
	/// xUnit creates a new instance for each test, so each test gets its own server. Dispose sets
	/// the field to null, so a second Dispose does nothing with it.
	/// </summary>
	WebApplication server;

	public TavernTests()
	{
		TestWorld.Fresh();
		server = GameServer.Build(new string[0], 0);
		server.StartAsync().Wait();
		// The URL is set before any service starts, and Dispose clears it again.
		Environment.SetEnvironmentVariable("GAME_SERVER_URL", server.Urls.First());
	}

	public void Dispose()
	{
		server?.StopAsync().Wait();
		server = null;
		Environment.SetEnvironmentVariable("GAME_SERVER_URL", null);
	}

	static void Until(Func<bool> done)
	{
		// The deadline turns a request that never finishes into a failed assertion. Each pass runs
		// one frame and sleeps 5 ms so a response can arrive.
		DateTime end = DateTime.Now.AddSeconds(15);
		while (!done()) {
			Assert.True(DateTime.Now < end, "timed out");
			EngineHost.RunFrames(1);
			Thread.Sleep(5);
		}
	}

	static bool Settled(FriendsMain m) => new WebService[] { m.friendListService, m.friendInvitationService, m.acceptService, m.refuseService,
		m.matchHistoryService, m.matchPropositionService, m.matchAcceptService, m.matchContinueService, m.matchRefuseService }.All(s => s == null || s.Update());

	/// The tavern screen of this player, once both lists are loaded and shown.
	static FriendsMain Open(OnlineProfile profile)
	{
		SceneManager.LoadScene("FriendsScene");
		PlayerModel.Instance.player.onlineProfile = profile;
		FriendsMain main = EngineHost.Spawn<FriendsMain>();
		EngineHost.RunFrames(1);
		Settle(main);
		return main;
	}

	static void Settle(FriendsMain main)
	{
		// Settled must hold twice in one check, so the services must still be done on a second
		// pass. The two frames afterwards let the screen draw the results.
		Until(() => Settled(main) && Settled(main));
		EngineHost.RunFrames(2);
	}

	/// <summary>
	/// Single throws on zero or several matches, so every use also checks that exactly one such row
	/// is on screen.
	/// </summary>
	static T Row<T>() where T : Component => UnityEngine.Object.FindObjectsOfType<T>().Single();

	static void EndTurn(OnlineProfile profile, int matchId)
	{
		MatchResultRequest request = new MatchResultRequest { matchId = matchId, result = 1 };
		request.fillWithOnlineProfile(profile);
		MatchResultService service = new MatchResultService(null, null, request, false);
		service.Start();
		// Reports result 1 for the match as the given profile and pumps frames until the request
		// completes.
		Until(service.Update);
	}

	// Both players known to the back end, then the first invites the second by name.
	static FriendsMain Invite(OnlineProfile from, OnlineProfile to)
	{
		// Opening the invited player's screen first registers that profile, before the inviter's
		// screen is opened.
		Open(to);
		FriendsMain main = Open(from);
		main.friendNameInputField.text = to.playerName;
		main.inviteFriend();
		Settle(main);
		return main;
	}

	[Fact]
	public void FriendsInvitationsMatchesAndHistory()
	{
		// Each profile starts with only a name. The same object is passed to every Open for that
		// player, and its dungeon and deviceId are read later.
		OnlineProfile alice = new OnlineProfile { playerName = "Alice" }, bob = new OnlineProfile { playerName = "Bob" };
		FriendsMain main = Invite(alice, bob);
		// accepted is 0 while the invitation is pending, and 1 once the other side has accepted.
		Assert.Equal(0, OnlineModel.Instance.GetFriendListInCache().friends.Single(f => f.playerName == "Bob").accepted);

		bob.savedOnline = true;
		main = Open(bob);
		Menus menus = EngineHost.Spawn<Menus>();
		// With savedOnline set, the test waits for the tavern's new banner in the menu before
		// reading the single invitation row.
		Until(() => menus.newBannerOnTavern.activeSelf);
		Assert.Equal("Alice", Row<FriendPrefab>().friendName.text);
		Row<FriendPrefab>().acceptInvitation();
		Settle(main);
		Assert.Equal(1, OnlineModel.Instance.GetFriendListInCache().friends.Single(f => f.playerName == "Alice").accepted);

		main = Open(alice);
		Assert.Equal(1, OnlineModel.Instance.GetFriendListInCache().friends.Single(f => f.playerName == "Bob").accepted);
		Row<FriendPrefab>().sendFightRequest();
		Settle(main);
		// The proposer's own request row has no play button until the other side has played a
		// turn.
		Assert.False(Row<FriendMatchRequestPrefab>().playButton.activeSelf);

		main = Open(bob);
		Assert.True(Row<FriendPrefab>().fightButton.activeSelf);
		Row<FriendPrefab>().sendFightRequest();
		Settle(main);
		// The second player's fight request starts the match. DungeonModel then holds a match with
		// a positive id against the first player's dungeon, in friend match mode.
		OnlineMatch match = DungeonModel.Instance.match;
		Assert.True(match.matchId > 0);
		Assert.Equal("Alice", match.friend.playerName);
		Assert.Equal(alice.dungeon.roomList.Count, match.friend.dungeon.roomList.Count);
		Assert.Equal(DungeonType.FRIEND_MATCH, DungeonModel.Instance.dungeonType);
		EndTurn(bob, match.matchId);

		main = Open(alice);
		Assert.True(Row<FriendMatchRequestPrefab>().playButton.activeSelf);
		// A play against a device with no match is settled first. The real request row is played
		// next, and the match loaded afterwards is still the one against the second player, with
		// the same id.
		main.playMatch(new Friend { deviceId = "nobody", playerName = "Nobody" }, GameMode.NORMAL, 0);
		Settle(main);
		Row<FriendMatchRequestPrefab>().play();
		Settle(main);
		Assert.Equal(("Bob", match.matchId), (DungeonModel.Instance.match.friend.playerName, DungeonModel.Instance.match.matchId));
		EndTurn(alice, match.matchId);

		Open(alice);
		FriendMatchHistoryPrefab history = Row<FriendMatchHistoryPrefab>();
		// With both turns ended at result 1, the history reads 1 - 1 and no open request remains.
		Assert.Equal("Alice Bob 1 - 1", history.player1Name.text + " " + history.player2Name.text + " " + history.resultText.text);
		Assert.Empty(UnityEngine.Object.FindObjectsOfType<FriendMatchRequestPrefab>());
	}

	[Fact]
	public void RefusedInvitationAndMatchAreGone()
	{
		OnlineProfile alice = new OnlineProfile { playerName = "Alice" }, bob = new OnlineProfile { playerName = "Bob" };
		FriendsMain main = Invite(alice, bob);
		main = Open(bob);
		Row<FriendPrefab>().refuseInvitation();
		Settle(main);
		Assert.Empty(OnlineModel.Instance.GetFriendListInCache().invitations);
		Assert.Empty(UnityEngine.Object.FindObjectsOfType<FriendPrefab>());

		// The second player invites again by name, removes the new friend row, invites once more
		// and accepts an invitation carrying the first player's deviceId. After that the first
		// player accepts too.
		main.friendNameInputField.text = "Alice";
		main.inviteFriend();
		Settle(main);
		Row<FriendPrefab>().remove();
		Settle(main);
		Assert.Empty(OnlineModel.Instance.GetFriendListInCache().friends);
		Assert.Empty(UnityEngine.Object.FindObjectsOfType<FriendPrefab>());
		main.inviteFriend();
		Settle(main);
		main.acceptInvitation(new FriendInvitation { deviceId = alice.deviceId });
		Settle(main);
		main = Open(alice);
		Row<FriendPrefab>().acceptInvitation();
		Settle(main);
		Row<FriendPrefab>().sendFightRequest();
		Settle(main);
		main = Open(bob);
		Row<FriendMatchRequestPrefab>().refuse();
		Settle(main);
		Assert.Empty(OnlineModel.Instance.GetFriendMatchInCache().requests);
		// Once the match request is refused, the match cache is empty and the friend row offers a
		// match invitation again.
		Assert.True(Row<FriendPrefab>().matchInvitationButton.activeSelf);
	}

	[Fact]
	public void WorkshopListWithoutPlatformItemsShowsNoDungeon()
	{
		PopularDungeonContainer container = EngineHost.Spawn<PopularDungeonContainer>();
		EngineHost.RunFrames(2);
		// Without platform workshop items no rows are made and the empty panel shows. A row loaded
		// by id on its own still shows, with the not-installed text.
		Assert.True(container.noDungeonDownloadContainer.activeSelf);
		Assert.Empty(UnityEngine.Object.FindObjectsOfType<PopularDungeonPrefab>());

		PopularDungeonPrefab row = EngineHost.Spawn<PopularDungeonPrefab>();
		row.LoadWithId(5);
		Assert.True(row.gameObject.activeSelf);
		Assert.Equal("not installed yet", row.description.text);
	}

	[Fact]
	public void FeedbackIsSent()
	{
		bool sent = false;
		// The first constructor argument is the success callback. In the server-down test the
		// second argument is the failure callback.
		FeedbackService service = new FeedbackService(() => sent = true, null, new FeedbackRequest("report", 0, null, "automatic_feedback"));
		service.Start();
		Until(service.Update);
		Assert.True(sent);
	}

	/// With the server down: the retry containers show, and every failure handler logs its own service's answer.
	[Fact]
	public void ServerDownFailsEveryRequest()
	{
		// Dispose stops the server and clears the URL. xUnit calls it again after the test, when
		// server is already null.
		Dispose();
		StringWriter log = new StringWriter();
		TextWriter output = Console.Out;
		// Console output is captured so the failure messages can be matched. The finally block
		// restores the writer even if an assertion fails.
		Console.SetOut(log);
		FriendsMain main;
		string accept;
		try {
			PlayerModel.Instance.player.onlineProfile = new OnlineProfile { playerName = "Alice" };
			main = EngineHost.Spawn<FriendsMain>();
			EngineHost.RunFrames(1);
			Settle(main);
			Assert.True(main.friendListRetryContainer.activeSelf && !main.friendListLoader.activeSelf && !main.friendListContainer.activeSelf);
			Assert.True(main.matchRetryContainer.activeSelf && !main.matchLoader.activeSelf);
			Friend friend = new Friend { deviceId = "B", playerName = "Bob" };
			main.friendNameInputField.text = "Bob";
			main.inviteFriend();
			main.acceptInvitation(new FriendInvitation { deviceId = "B" });
			main.refuseInvitation(new FriendInvitation { deviceId = "B" });
			main.refuseMatch("B", Platform.STEAM);
			main.playMatch(friend, GameMode.NORMAL, 0);
			Settle(main);
			// The answer from the first playMatch call, with 0, is kept here, and the final check
			// reads this saved value.
			accept = main.matchAcceptService.response;
			main.playMatch(friend, GameMode.NORMAL, 3);
			main.proposeMatch("B", Platform.STEAM);
			Settle(main);
			Assert.False(main.invitationLoader.activeSelf);
			Assert.Null(DungeonModel.Instance.match);
			bool failed = false;
			FeedbackService feedback = new FeedbackService(null, () => failed = true, new FeedbackRequest("report", 0, null, "automatic_feedback"));
			feedback.Start();
			Until(feedback.Update);
			Assert.True(failed);
		} finally {
			Console.SetOut(output);
		}
		string text = log.ToString();
		// Each expected line pairs a prefix with the response read from that same service object,
		// so the check holds whatever the error text is. The two invitation error lines come from
		// the friend invitation service and the match proposition service.
		Assert.All(new[] { "error friend list : " + main.friendListService.response, "error match history : " + main.matchHistoryService.response,
			"invitation error : " + main.friendInvitationService.response, "error accept invitation : " + main.acceptService.response,
			"error refuse invitation : " + main.refuseService.response, "refusal error : " + main.matchRefuseService.response,
			"match accept error : " + accept, "match accept error : " + main.matchContinueService.response,
			"invitation error : " + main.matchPropositionService.response }, line => Assert.Contains(line, text));
	}
}
