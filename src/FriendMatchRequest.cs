/// <summary>
/// A running friend match: deviceId1 proposed it to deviceId2, matchId stays 0 until it is accepted, and
/// deviceIdToPlay names the player whose turn it is.
/// </summary>
public class FriendMatchRequest
{
	public int matchId;
	public string deviceId1;
	public string deviceId2;
	public string playerName1;
	public string playerName2;
	public string deviceIdToPlay;
	public GameMode gameMode;
}
