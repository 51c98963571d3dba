/// <summary>
/// The back end's answer to an accepted or continued match: its id and the friend's dungeon to explore.
/// </summary>
public class FriendMatchAcceptObject
{
	public int matchId;
	public Dungeon dungeon;
}
