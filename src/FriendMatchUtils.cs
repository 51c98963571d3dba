/// <summary>
/// True only when deviceIdToPlay is set and equals the local device id.
/// </summary>
public static class FriendMatchUtils
{
	public static bool IsYourTurnToPlay(FriendMatchRequest friendMatchRequest)
	{
		return friendMatchRequest.deviceIdToPlay != null && friendMatchRequest.deviceIdToPlay.Equals(PlayerModel.Instance.player.onlineProfile.deviceId);
	}
}
