/// <summary>
/// The friend match being played: the friend's dungeon is the one to explore.
/// </summary>
public class OnlineMatch
{
	public int matchId;
	public GameMode gameMode;
	public Friend friend;
	public bool alreadySaved;

	public OnlineMatch()
	{
	}

	public OnlineMatch(int matchId, GameMode gameMode, Friend friend)
	{
		this.matchId = matchId;
		this.gameMode = gameMode;
		this.friend = friend;
	}
}
