/*
 * Fills one row of a running friend match and sends its buttons to FriendsMain. Load must run
 * first, since it stores the screen and request and works out the friend's id. play and refuse
 * look that friend up in OnlineModel by that id.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A running friend match: the friend's name, play on one's turn (refuse too while it is only proposed), else waiting.
/// </summary>
public class FriendMatchRequestPrefab : MonoBehaviour
{
	public Text friendName;
	public GameObject playButton;
	public GameObject refuseButton;
	public GameObject waitingButton;

	private FriendsMain friendsMain;
	private FriendMatchRequest request;
	private string friendId;

	public void Load(FriendsMain friendsMain, FriendMatchRequest request)
	{
		this.friendsMain = friendsMain;
		this.request = request;
		bool proposedByMe = request.deviceId1.Equals(PlayerModel.Instance.player.onlineProfile.deviceId);
		// The friend is the other side: if the local device is deviceId1, the friend is deviceId2,
		// otherwise deviceId1.
		friendId = proposedByMe ? request.deviceId2 : request.deviceId1;
		friendName.text = proposedByMe ? request.playerName2 : request.playerName1;
		bool yourTurn = FriendMatchUtils.IsYourTurnToPlay(request);
		playButton.SetActive(yourTurn);
		// matchId 0 means the match is not yet accepted, so refusing is offered only then.
		refuseButton.SetActive(yourTurn && request.matchId == 0);
		waitingButton.SetActive(!yourTurn);
	}

	public void play()
	{
		Friend friend = OnlineModel.Instance.GetFriendInformationsFromID(friendId);
		// If the friend is not in OnlineModel's list, the button does nothing.
		if (friend != null) {
			friendsMain.playMatch(friend, request.gameMode, request.matchId);
		}
	}

	public void refuse()
	{
		Friend friend = OnlineModel.Instance.GetFriendInformationsFromID(friendId);
		if (friend != null) {
			friendsMain.refuseMatch(friend.deviceId, friend.platform);
		}
	}
}
