namespace SydatiaWrapper
{
/// <summary>
/// The end of one's turn in a friend match: who sent it, the match, the result and the team that explored.
/// </summary>
public class MatchResultRequest
{
	public string deviceId;
	public string secretKey;
	public Platform platform;
	public int matchId;
	public int result;
	public Team team;

	public void fillWithOnlineProfile(OnlineProfile onlineProfile)
	{
		deviceId = onlineProfile.deviceId;
		secretKey = onlineProfile.secretKey;
		platform = onlineProfile.platform;
	}
}
}
