/*
 * A selectable row in the friend list that shows either one friend record or one incoming friend
 * invitation, together with the action buttons that suit that entry's state. FriendsMain creates
 * each row and calls loadWithFriend or loadWithInvitation on it, then the row's button handlers
 * call back into that same FriendsMain to run the server requests. For a friend row, the visible
 * buttons depend on three things: the accepted flag, whether the friend appears in the platform's
 * friend list, and whether a match request exists and whose turn it is. With a gamepad, the button
 * hints are shown only on the selected row.
 */
using UnityEngine;
using UnityEngine.UI;
using LitJson;

public class FriendPrefab : ButtonMenuSelectable {
	public Image iconPlayer;
	public Text friendName;
	public Text friendStatus;
	public Image imageStatus;
	
	public GameObject acceptButton;
	public GameObject refuseButton;
	public GameObject matchInvitationButton;
	public GameObject fightButton;
	public GameObject removeButton;
	public GameObject waitingButton;
	
	//hide if isn't selected
	public GameObject invitationButtonHide;
	public GameObject fightButtonHide;
	public GameObject removeButtonHide;
	
	public GameObject invitationContainer;
	public GameObject invitationButtonContainer;
	
	public GameObject invitationLoader;
	
	/// <summary>
	/// Set by both load methods, so every button handler below works only after one of them has
	/// run.
	/// </summary>
	private FriendsMain friendMain;
	/// <summary>
	/// Set only by loadWithFriend, while invitation is set only by loadWithInvitation; so remove
	/// and sendFightRequest act on friend rows, and accept and refuse act on invitation rows.
	/// </summary>
	private Friend friend;
	private FriendInvitation invitation;
	/// <summary>
	/// Looked up from OnlineModel in loadWithFriend and kept so that sendFightRequest can choose
	/// between playing an existing match and proposing a new one.
	/// </summary>
	private FriendMatchRequest friendMatchRequest;
	// Use this for initialization
	void Start ()
	{
		base.Start ();
		
	}

	void LateUpdate()
	{
		base.LateUpdate ();
		
		// Recomputed every frame, so the hints follow selection changes and gamepad connection
		// without any other call.
		this.invitationButtonHide.SetActive ((DevUtils.hasAGamePad()) && isSelected);
		this.fightButtonHide.SetActive ((DevUtils.hasAGamePad()) && isSelected);
		this.removeButtonHide.SetActive ((DevUtils.hasAGamePad()) && isSelected);
		

	}
	
	public void loadWithFriend (FriendsMain friendMain, Friend friend)
	{
		this.friendMain = friendMain;
		this.friend = friend;
		load (friend);

		
		// Turns all six state buttons off first, so only the buttons chosen by the branches below
		// end up visible.
		hideAllButtons ();
		
		// accepted == 0 is a pending invitation: it shows INVITED with a remove button. If the
		// friend is also found on the platform, a match invitation button replaces remove, and the
		// online status text overwrites INVITED.
		if (friend.accepted == 0) {
			friendStatus.text = Strings.Get("INVITED");
			removeButton.SetActive (true);
			
			PlatformFriend platformFriend = OnlineModel.Instance.GetFriendOnPlatformInformationsFromID(friend.getPlatformId());
			if( platformFriend != null)
			{
				removeButton.SetActive (false);
				matchInvitationButton.SetActive (true);
				
				//we can recover the informations of online status.
				loadStatutsWithPlatformFriend(platformFriend);
			}
		} else {
			PlatformFriend platformFriend = OnlineModel.Instance.GetFriendOnPlatformInformationsFromID(friend.getPlatformId());
			
			friendStatus.gameObject.SetActive (true);
			
			
			if (platformFriend != null) {
				//localization have code ON_LINE and OFF_LINE
				loadStatutsWithPlatformFriend(platformFriend);
			}
			
			
			//test if there is a match in progress
			friendMatchRequest = OnlineModel.Instance.GetFriendMatchRequestForFriend (this.friend.deviceId);

			// Example: a request exists and IsYourTurnToPlay returns true, so fight is shown and
			// waiting is hidden; when it returns false, the reverse happens. The match invitation
			// button appears only when there is no request.
			if (friendMatchRequest != null) {
				bool ourTurnToPlay = FriendMatchUtils.IsYourTurnToPlay (friendMatchRequest);
				this.waitingButton.SetActive (! ourTurnToPlay);
				this.fightButton.SetActive (ourTurnToPlay);
					
			} else {
				//the accepted object can wait a match
				this.matchInvitationButton.SetActive (true);
			}
		}
	}
	
	/// <summary>
	/// Only ONLINE gives the ONLINE text with the HEAL color; every other state shows OFFLINE with
	/// the PARADE color.
	/// </summary>
	public void loadStatutsWithPlatformFriend(PlatformFriend platFriend)
	{
		if (platFriend.status == PlatformFriendOnlineState.ONLINE) {
					friendStatus.text = Strings.Get("ONLINE");
					friendStatus.GetComponent<TextWithColorTheme>().themeColor = TextThemeColor.HEAL;
				} else {
					friendStatus.text = Strings.Get("OFFLINE");
					friendStatus.GetComponent<TextWithColorTheme>().themeColor = TextThemeColor.PARADE;
				}
	}
	
	public void loadWithInvitation (FriendsMain friendMain, FriendInvitation invitation)
	{
		//set informations
		
		this.friendMain = friendMain;
		this.invitation = invitation;
		load (invitation);
		// Invitation rows have no online state, so the status text is blanked. hideAllButtons is
		// not called here, so the other buttons keep whatever state the prefab starts with.
		friendStatus.text = string.Empty;
		//set gui
		acceptButton.SetActive (true);
		refuseButton.SetActive (true);
	}
	
	public void hideAllButtons ()
	{
		acceptButton.SetActive (false);
		refuseButton.SetActive (false);
		removeButton.SetActive (false);
		matchInvitationButton.SetActive (false);
		fightButton.SetActive (false);
		waitingButton.SetActive (false);
	}
	
	private void load (OnlineProfile profile)
	{
		// Falls back to a bundled icon from Resources when the profile has no image of its own.
		Sprite proifileImageSprite = profile.GetProfileImageSprite ();
		
		if (proifileImageSprite != null) {
			iconPlayer.sprite = proifileImageSprite;
		} else {
			iconPlayer.sprite = Resources.Load<Sprite>("sprites/icons/icon1");
		}
		
		friendName.text = profile.playerName;
	}
	
	public void acceptInvitation ()
	{
		friendMain.acceptInvitation (invitation);
	}
	
	public void refuseInvitation ()
	{
		friendMain.refuseInvitation (invitation);
	}
	
	public void sendFightRequest ()
	{
		// When a request exists, its matchId goes to playMatch, where 0 means accept and any other
		// value means continue; without a request, a new match is proposed.
		if (friendMatchRequest != null) {
			friendMain.playMatch (friend, friendMatchRequest.gameMode, friendMatchRequest.matchId);
		} else {
			friendMain.proposeMatch (friend.deviceId, friend.platform);
		}
	}
	
	public void launchFight ()
	{
	}
	
	public void remove ()
	{
		// Removing a friend reuses the refuse-invitation request, built from the friend's deviceId
		// and platform.
		friendMain.refuseInvitation (new FriendInvitation { deviceId = friend.deviceId, platform = friend.platform });
	}
	
	
	public override void validateAction ()
	{
	}
	
}
