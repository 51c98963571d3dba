// The stand-in for the game's web back end (friends, invitations, friend matches, results, notifications, feedback):
// a small HTTP server on 127.0.0.1 that keeps everything in memory and answers each request from what it was sent.
// Port: GAME_SERVER_PORT, else the port of GAME_SERVER_URL, else 5080.
// Every route is a POST of a JSON body. The sender is the OnlineProfile under "player" (or the body itself for the
// results), told apart by its deviceId and secretKey; its name, platform and dungeon are kept from what it sends.
using System.Text.Json.Nodes;

GameServer.Build(args).Run();

public static class GameServer
{
	class Player { public string deviceId, secretKey, name, icon, platformId; public int platform; public JsonNode dungeon; public DateTime last; }
	class Friendship { public Player from, to; public bool accepted; }
	class Match { public int id, gameMode; public Player p1, p2, toPlay; public bool accepted; public Dictionary<Player, int> results = new(); }

	public static int ConfiguredPort()
	{
		string port = Environment.GetEnvironmentVariable("GAME_SERVER_PORT");
		string url = Environment.GetEnvironmentVariable("GAME_SERVER_URL");
		if (!string.IsNullOrEmpty(port)) return int.Parse(port);
		return string.IsNullOrEmpty(url) ? 5080 : new Uri(url).Port;
	}

	/// The server on 127.0.0.1:port (0: a free port, read from app.Urls once started).
	public static WebApplication Build(string[] args, int port = -1)
	{
		var builder = WebApplication.CreateSlimBuilder(args);
		builder.WebHost.UseUrls("http://127.0.0.1:" + (port < 0 ? ConfiguredPort() : port));
		builder.Logging.AddFilter("Microsoft.AspNetCore", LogLevel.Warning);
		var app = builder.Build();
		var players = new Dictionary<string, Player>();
		var friendships = new List<Friendship>();
		var matches = new List<Match>();
		int lastMatchId = 0;
		var gameResults = new List<JsonNode>();
		var feedback = new List<JsonNode>();

		IResult Error(int code, string message) => Results.Json(new JsonObject { ["error"] = message }, statusCode: code);

		Player Find(JsonObject body) => players.GetValueOrDefault((string)body["deviceId"] ?? "");

		Friendship Between(Player a, Player b) => friendships.Find(f => (f.from == a && f.to == b) || (f.from == b && f.to == a));

		Match Running(Player a, Player b) => matches.Find(m => m.results.Count < 2 && ((m.p1 == a && m.p2 == b) || (m.p1 == b && m.p2 == a)));

		JsonObject Profile(Player p) => new() { ["deviceId"] = p.deviceId, ["playerName"] = p.name, ["iconName"] = p.icon, ["platform"] = p.platform, ["platformId"] = p.platformId };

		JsonObject Request(Match m) => new()
		{
			["matchId"] = m.accepted ? m.id : 0, ["deviceId1"] = m.p1.deviceId, ["deviceId2"] = m.p2.deviceId,
			["playerName1"] = m.p1.name, ["playerName2"] = m.p2.name, ["deviceIdToPlay"] = m.toPlay.deviceId, ["gameMode"] = m.gameMode
		};

		JsonArray Requests(Player me) => new(matches.Where(m => m.results.Count < 2 && (m.p1 == me || m.p2 == me)).Select(m => (JsonNode)Request(m)).ToArray());

		JsonArray Invitations(Player me) => new(friendships.Where(f => !f.accepted && f.to == me).Select(f => (JsonNode)Profile(f.from)).ToArray());

		JsonObject Play(Match m) => new() { ["matchId"] = m.id, ["dungeon"] = (m.toPlay == m.p1 ? m.p2 : m.p1).dungeon?.DeepClone() };

		// Every route: the body parsed, the sender known (registered on first sight, refused with another secretKey).
		void Route(string path, Func<JsonObject, Player, IResult> answer) => app.MapPost(path, async (HttpRequest request) =>
		{
			JsonObject body;
			try { body = JsonNode.Parse(await new StreamReader(request.Body).ReadToEndAsync()) as JsonObject; }
			catch (System.Text.Json.JsonException) { body = null; }
			if (body == null) return Error(400, "a JSON object is expected");
			lock (players)
			{
				if (path == "/feedback") return answer(body, null);
				JsonObject sender = body["player"] as JsonObject ?? body;
				string deviceId = (string)sender["deviceId"], secretKey = (string)sender["secretKey"];
				if (string.IsNullOrEmpty(deviceId) || string.IsNullOrEmpty(secretKey)) return Error(401, "deviceId and secretKey are expected");
				if (!players.TryGetValue(deviceId, out Player me)) players[deviceId] = me = new Player { deviceId = deviceId, secretKey = secretKey };
				if (me.secretKey != secretKey) return Error(403, "wrong secretKey for " + deviceId);
				if (sender["playerName"] != null) me.name = (string)sender["playerName"];
				if (sender["iconName"] != null) me.icon = (string)sender["iconName"];
				if (sender["platformId"] != null) me.platformId = (string)sender["platformId"];
				if (sender["platform"] != null) me.platform = (int)sender["platform"];
				if (sender["dungeon"] != null) me.dungeon = sender["dungeon"].DeepClone();
				me.last = DateTime.Now;
				return answer(body, me);
			}
		});

		Route("/friends/list", (body, me) =>
		{
			var friends = new JsonArray();
			foreach (Friendship f in friendships.Where(f => f.from == me || (f.to == me && f.accepted)))
			{
				Player other = f.from == me ? f.to : f.from;
				JsonObject friend = Profile(other);
				friend["accepted"] = f.accepted ? 1 : 0;
				friend["last"] = other.last.ToString("s");
				friends.Add(friend);
			}
			var platformIds = (body["platformIds"] as JsonArray ?? new JsonArray()).Select(id => (string)id).ToHashSet();
			foreach (Player other in players.Values.Where(p => p != me && p.platformId != null && platformIds.Contains(p.platformId) && Between(me, p) == null))
			{
				JsonObject friend = Profile(other);
				friend["accepted"] = 0;
				friend["last"] = other.last.ToString("s");
				friends.Add(friend);
			}
			return Results.Json(new JsonObject { ["friends"] = friends, ["invitations"] = Invitations(me) });
		});

		Route("/friends/invite", (body, me) =>
		{
			string name = (string)body["playerName"];
			Player other = players.Values.FirstOrDefault(p => p != me && p.name == name);
			if (other == null) return Error(404, "no player named " + name);
			Friendship f = Between(me, other);
			if (f != null && (f.accepted || f.from == me)) return Error(409, name + " is already a friend or invited");
			if (f != null) f.accepted = true;
			else friendships.Add(new Friendship { from = me, to = other });
			return Results.Json(new JsonObject());
		});

		Route("/friends/accept", (body, me) =>
		{
			Player other = Find(body);
			Friendship f = friendships.Find(f => !f.accepted && f.to == me && f.from == other);
			if (f == null) return Error(404, "no invitation from " + body["deviceId"]);
			f.accepted = true;
			return Results.Json(new JsonObject());
		});

		Route("/friends/refuse", (body, me) =>
		{
			// A pending invitation, refused by its receiver or withdrawn by its sender.
			Player other = Find(body);
			Friendship f = friendships.Find(f => !f.accepted && (f.to == me && f.from == other || f.from == me && f.to == other));
			if (f == null) return Error(404, "no invitation from " + body["deviceId"]);
			friendships.Remove(f);
			return Results.Json(new JsonObject());
		});

		Route("/matches/history", (body, me) =>
		{
			var results = new JsonArray(matches.Where(m => m.results.Count == 2 && (m.p1 == me || m.p2 == me)).Select(m => (JsonNode)new JsonObject
			{
				["matchId"] = m.id, ["playerName1"] = m.p1.name, ["playerName2"] = m.p2.name, ["result1"] = m.results[m.p1], ["result2"] = m.results[m.p2]
			}).ToArray());
			return Results.Json(new JsonObject { ["requests"] = Requests(me), ["results"] = results });
		});

		Route("/matches/propose", (body, me) =>
		{
			Player other = Find(body);
			if (other == null || Between(me, other)?.accepted != true) return Error(404, "no friend " + body["deviceId"]);
			if (Running(me, other) != null) return Error(409, "a match with " + other.name + " is running");
			if (me.dungeon == null) return Error(409, "no dungeon to play");
			var m = new Match { id = ++lastMatchId, p1 = me, p2 = other, toPlay = other, gameMode = (int?)body["gameMode"] ?? 0 };
			matches.Add(m);
			return Results.Json(Request(m));
		});

		Route("/matches/accept", (body, me) =>
		{
			Match m = Running(me, Find(body));
			if (m == null || m.accepted || m.p2 != me) return Error(404, "no match proposed by " + body["deviceId"]);
			m.accepted = true;
			return Results.Json(Play(m));
		});

		Route("/matches/continue", (body, me) =>
		{
			Match m = matches.Find(m => m.id == ((int?)body["matchId"] ?? 0) && m.accepted && m.results.Count < 2);
			if (m == null || (m.p1 != me && m.p2 != me)) return Error(404, "no running match " + body["matchId"]);
			if (m.toPlay != me) return Error(409, "not your turn in match " + m.id);
			return Results.Json(Play(m));
		});

		Route("/matches/refuse", (body, me) =>
		{
			Match m = Running(me, Find(body));
			if (m == null || m.accepted || m.p2 != me) return Error(404, "no match proposed by " + body["deviceId"]);
			matches.Remove(m);
			return Results.Json(new JsonObject());
		});

		Route("/matches/result", (body, me) =>
		{
			Match m = matches.Find(m => m.id == ((int?)body["matchId"] ?? 0) && m.accepted);
			if (m == null || m.toPlay != me || m.results.ContainsKey(me)) return Error(404, "no turn to end in match " + body["matchId"]);
			m.results[me] = (int?)body["result"] ?? 0;
			m.toPlay = m.toPlay == m.p1 ? m.p2 : m.p1;
			return Results.Json(new JsonObject());
		});

		Route("/games/result", (body, me) =>
		{
			gameResults.Add(body.DeepClone());
			return Results.Json(new JsonObject());
		});

		Route("/notifications", (body, me) => Results.Json(new JsonObject { ["invitations"] = Invitations(me), ["matchRequests"] = Requests(me) }));

		Route("/feedback", (body, me) =>
		{
			feedback.Add(body.DeepClone());
			app.Logger.LogInformation("feedback: {Message}", (string)body["message"]);
			return Results.Json(new JsonObject());
		});

		return app;
	}
}
