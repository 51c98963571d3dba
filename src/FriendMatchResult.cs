/// <summary>
/// A finished friend match with the result each player sent.
/// </summary>
public class FriendMatchResult
{
	public int matchId;
	public string playerName1;
	public string playerName2;
	public int result1;
	public int result2;
}
