/*
 * Runs the friends and tavern scene. Start fills the profile header and starts two loads in
 * parallel: the friend list (platform friends first, then the server) and the match history. Each
 * success stores its parsed result in the OnlineModel cache and raises a flag, and LateUpdate
 * draws both lists from the cache once both flags are set. Row actions such as accept, refuse,
 * propose and play start service objects; their success callbacks set forceRefresh and reload, so
 * from then on each load success redraws right away. With a gamepad, LateUpdate also moves focus
 * between panels with the bumpers and handles B for back, using isMenuSelection to tell whether
 * the side menu or a panel has focus.
 */
using UnityEngine;

using UnityEngine.UI;
using System;
using System.Collections.Generic;
using LitJson;
using System.Timers;
using Facebook.Unity;

/// <summary>
/// The service fields used below, such as friendListService, acceptService and matchHistoryService,
/// are not declared in this class and come from FriendServiceImplementation.
/// </summary>
public class FriendsMain : FriendServiceImplementation  {
	
	/// <summary>
	/// Menus that Start reloads when a gamepad is present and that deactivateAllPanel switches off.
	/// </summary>
	public List<MenuWithSelectableElements> panelList;
	public MenuWithSelectableElements selectableList;

	//Profile
	public Image iconImage;
	public Text playerNameText;
	
	//friend match
	public GameObject friendMatchContainer;
	
	//friend match
	public GameObject friendList;
	public MenuWithSelectableElements friendPrefabList;
	public GameObject friendListContainer;
	public GameObject friendListRetryContainer;
	public GameObject friendListLoader;
	
	//match list
	public GameObject matchList;
	public GameObject matchListContainer;
	public GameObject matchRetryContainer;
	public GameObject matchLoader;
	public MenuWithSelectableElements friendMatchInProgressList;
	public GameObject noMatchInProgressText;
	public GameObject friendMatchDoneList;
	public GameObject noMatchDoneText;
	
	//Invitation
	public GameObject friendInvitation;
	public GameObject invitationLoader;
	public Text friendInvitationInfoText;
	public InputField friendNameInputField;
	
	//Elem
	 List<GameObject> containerList = new List<GameObject>();
	/// <summary>
	/// One-shot flags: each success sets one of them, and LateUpdate clears both after drawing.
	/// friendListSuccess is never cleared here, and while it stays false the two-second fallback in
	/// SecurityLoadFriendList still runs.
	/// </summary>
	public bool friendListLoaded = false;
	public bool matchListLoaded = false;
	public bool friendListSuccess = false;
	/// <summary>
	/// True while gamepad focus is on the side menu. ShowFriendMatch and ShowPopularDungeons set it
	/// to false, and Back sets it to true again before leaving the scene.
	/// </summary>
	bool isMenuSelection = true;
	
	/// <summary>
	/// playMatch stores these two, and matchAcceptSuccess reads them once the server answers.
	/// </summary>
	private Friend friendSelectedToChallenge;
	private GameMode selectedGameMode;
	
	public GameObject loader;
	
	//tavern
	
	public PopularDungeonContainer popularDungeonContainer;
	public MenuWithSelectableElements popularDungeonList;
	public GameObject popularDungeonsButton ;
	// Use this for initialization
	void Start ()
	{
		// Registers this instance on PlayerModel so that other code can reach the scene's
		// controller.
		PlayerModel.Instance.friendsMain = this;
		this.isBackEnabled = false;
		this.loadUI ();
		this.loadFriendList ();
		this.LoadTavernMatchHistory ();
		this.friendListContainer.SetActive (true);
		this.matchListContainer.SetActive (true);
		
		//all containers
		containerList.Add (friendMatchContainer);
		// HideAllContainers hides only what is in this list, so the two tavern containers are
		// added here before any Show method can be used.
		containerList.Add (popularDungeonContainer.gameObject);
		if(DevUtils.hasAGamePad())
		{
			
			foreach(MenuWithSelectableElements menu in panelList )
			{
				menu.ReloadNumberOfElements();
				menu.refreshSelectedElement();
				
			}
		}
		// The popular dungeons entry is hidden on mobile and when the network is restricted.
		popularDungeonsButton.SetActive(!DevUtils.isMobile() && !DevUtils.IS_NETWORK_RESTRICTED);
	
		// The Facebook steps run only once the Facebook SDK is initialized.
		if(FB.IsInitialized)
		{
			
			PlayerModel.Instance.player.RefreshFacebookFriendsWithTheGame();
		
			FB.GetAppLink(DeepLinkCallback);	
		}
			
	}
	/// <summary>
	/// Only logs the link when its query contains request_ids; nothing else is done with it.
	/// </summary>
	private void DeepLinkCallback(IAppLinkResult result) 
	{
		if (!string.IsNullOrEmpty(result.Url)) 
		{
			var uri = new System.Uri(result.Url);
			int indexRequest= uri.Query.IndexOf("request_ids");
			if(indexRequest!=-1)
			{
				Debug.Log("url = "+result.Url+" index = "+indexRequest);
			}
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		base.Update();

	}
	
	void LateUpdate()
	{
		base.LateUpdate ();
		
		
		// The side menu accepts input only with a gamepad and only while it has focus.
		selectableList.isActive = DevUtils.hasAGamePad () && isMenuSelection;
		
		// Waits until both loads have reported, draws once from the cache, then clears the flags.
		// Example: the friend list arrives on one frame and the history five frames later, so both
		// lists are drawn together on that later frame.
		if(friendListLoaded && matchListLoaded)
		{
			Debug.Log("Display both");
			this.displayBothList();
			
			friendListLoaded = false;
			matchListLoaded = false;
		}
		//back action
		if (! RaycastDetector.isAnyPopupWithFocusOpened () && PlayerBindings.Instance.bindings.B.WasPressed) {
			Back();
		}
		
		if(DevUtils.hasAGamePad())
		{
			if (friendMatchContainer.activeSelf) 
			{
				// The left bumper moves focus to the in-progress match list, and the right bumper
				// moves it to the friend list after recounting that list's rows.
				if(PlayerBindings.Instance.bindings.leftBumper.WasPressed)
				{
					friendPrefabList.GetComponent<MenuWithSelectableElements>().SetAsUnactive();
					friendMatchInProgressList.GetComponent<MenuWithSelectableElements>().SetAsActive();
				}
				
				if(PlayerBindings.Instance.bindings.rightBumper.WasPressed)
				{
					friendPrefabList.GetComponent<MenuWithSelectableElements>().ReloadNumberOfElements();
					friendPrefabList.GetComponent<MenuWithSelectableElements>().SetAsActive();	
					friendMatchInProgressList.GetComponent<MenuWithSelectableElements>().SetAsUnactive();
				}
			}
			
			// While the side menu has focus, the popular dungeon list is forced inactive every
			// frame.
			if(isMenuSelection)
			{
				popularDungeonList.SetAsUnactive();
			}
			
			
		}
	}
	
	/// <summary>
	/// Back works in two steps: from a panel, it only returns focus to the side menu; from the
	/// menu, it turns isBackEnabled on (Start turned it off) and leaves through the base Back.
	/// </summary>
	public void Back ()
	{
		//tavern popular dungeons
		if(!isMenuSelection)
		{
			
			deactivateAllPanel();
			isMenuSelection = true;
			return;
			
		}
		
		isBackEnabled = true;
		base.Back ();
	}
	
	/// <summary>
	/// Once any action success sets this, each later load success redraws both lists at once
	/// instead of waiting for LateUpdate's pairing.
	/// </summary>
	private bool forceRefresh = false;
	
	public void ForceRefresh()
	{
	}
	
	public void deactivateAllPanel()
	{
		foreach(MenuWithSelectableElements menu in panelList)
		{
			menu.isActive = false;
			menu.refreshSelectedElement();
		}
	}
	//tavern popular dungeons
	
	public void adaptTavernForMobile()
	{
		popularDungeonContainer.gameObject.SetActive(false);
	}
	
	public void setTavernDefaultPosition()
	{
		popularDungeonContainer.gameObject.SetActive(true);
	}
	
	//Friend
	public void loadUI()
	{
		// The header shows the local player's own online profile image and name.
		iconImage.sprite = PlayerModel.Instance.player.onlineProfile.GetProfileImageSprite();
		playerNameText.text = PlayerModel.Instance.player.onlineProfile.playerName;
	}
	
	public void editProfile()
	{
		
		// Tells the profile scene to return to this scene when it is done.
		PlayerModel.Instance.viewToReachAfterConfiguration = "FriendsScene";
		SceneTransition.LoadScene ("ProfileScene");
	}
	
	public void HideAllContainers ()
	{
		foreach (GameObject container in containerList)
		{
			container.SetActive(false);	
		}
	}
	
	
	public void ShowFriendMatch ()
	{
		// Shows the friend match container alone; with a gamepad, it also moves focus from the
		// side menu to the in-progress match list.
		HideAllContainers ();
		friendMatchContainer.gameObject.SetActive (true);
		
		if(DevUtils.hasAGamePad())
		{
			this.friendMatchInProgressList.ReloadNumberOfElements();
			this.isMenuSelection = false;
			friendPrefabList.GetComponent<MenuWithSelectableElements>().SetAsUnactive();
			friendMatchInProgressList.GetComponent<MenuWithSelectableElements>().SetAsActive();
		}
	}
	
	public void ShowPopularDungeons()
	{
		// Shows the popular dungeons alone; with a gamepad, it activates that list and refreshes
		// its rows and selection.
		HideAllContainers ();
		popularDungeonContainer.gameObject.SetActive (true);
		
		if(DevUtils.hasAGamePad())
		{
			this.popularDungeonList.isActive = true;
			this.popularDungeonList.ReloadNumberOfElements();
			this.popularDungeonList.refreshSelectedElement();
			this.isMenuSelection = false;
		}
		
	}
	

	
	#region list
	
	
	public void displayBothList ()
	{
		// Always draws from the OnlineModel cache, not from a service response, so both lists show
		// whatever was saved last.
		displayFriendList (OnlineModel.Instance.GetFriendListInCache ());		
		DisplayTavernMatchHistory (OnlineModel.Instance.GetFriendMatchInCache ());
	}
	#endregion
	
	#region friend list
	public void loadFriendList ()
	{
		// Invoke schedules SecurityLoadFriendList two seconds from now. The platform error
		// callback only logs, so this fallback is what still reaches the server when the platform
		// friend list fails or is slow.
		List<string> platformIdList = new List<string> ();
		
		//2 second security
		Invoke ("SecurityLoadFriendList", 2.0f);
		
		
		PlatformIntegrationManager.Instance.platformService.GetFriendList(new PlayerFriendListCallback(
			delegate(List<PlatformFriend> friendList) {
				Debug.Log("We have friend list from platform, now load it from server");
					
					OnlineModel.Instance.friendListOnPlatform = friendList;
						
					foreach (PlatformFriend plFriend in friendList)
					{	
						platformIdList.Add (plFriend.platformId);
					}	
						
					
					
				// The server request carries the platform IDs collected above. Its container
				// manager is given the friend list's container, loader and retry objects.
				friendListService = new FriendListService (this.loadFriendListSuccess, this.loadFriendListFail, platformIdList);
				friendListService.containersManager = new AsyncContainerManager(this.friendListContainer, this.friendListLoader, this.friendListRetryContainer);
				friendListService.Start ();
				
			},
			delegate(string msg) {
				Debug.LogError ("Error : " + msg);
			}
		));
		
		
	}
	
	/// <summary>
	/// If friendListSuccess is still false, it asks the server with an empty platform ID list. A
	/// platform callback that arrives later still starts its own request and replaces
	/// friendListService.
	/// </summary>
	public void SecurityLoadFriendList()
	{
		
		if (! friendListSuccess)
		{
			
			
			friendListService = new FriendListService (this.loadFriendListSuccess, this.loadFriendListFail, new List<string> ());
			friendListService.containersManager = new AsyncContainerManager(friendListContainer, friendListLoader, friendListRetryContainer);
			friendListService.Start ();
		}
	}
	
	public void loadFriendListSuccess ()
	{
		Debug.Log ("loadFriendListSuccess");
		
		friendListLoaded = true;
		
		friendListSuccess = true;
		// Parses the JSON response and stores it in the cache. Drawing happens either here,
		// through forceRefresh, or later in LateUpdate.
		FriendListObjects objects = JsonMapper.ToObject<FriendListObjects> (this.friendListService.response);
		
		
		//SHOW FRIEND LIST OR WE SAVE IT
		OnlineModel.Instance.SaveFriendListInCache (objects);
		
		if(forceRefresh)
		{
			displayBothList ();	
		}
	}
	
	public void displayFriendList (FriendListObjects data)
	{
		// Finds old rows by tag across the whole scene and destroys them before rebuilding, so on
		// null data the list is left empty.
		GameObject[] friendPrefabList = GameObject.FindGameObjectsWithTag ("friendPrefab");
		foreach (GameObject go in friendPrefabList) {
			Destroy (go);
		}
		
		if (data == null) {
			Debug.LogError("DATA == NULL for friend list");
			return;
		}
		// invitations may be null and is counted as 0, while friends is read without a null check.
		Debug.LogError ("Nb invitation = " + (data.invitations != null ? data.invitations.Count : 0) + " nb friends : " + data.friends.Count);
		
		if(data.invitations != null)
		{
			// Invitations are added before friends, so they come first under friendList.
			foreach (FriendInvitation invit in data.invitations) {
				Debug.Log ("### load invitation");
				
				GameObject friendPrefab = (GameObject)GameObject.Instantiate (Resources.Load ("prefabs/friendList/friendPrefab"));
				friendPrefab.GetComponent<FriendPrefab> ().loadWithInvitation (this, invit);
				friendPrefab.transform.SetParent (friendList.transform);
				// SetParent keeps the world transform by default, so local scale and position are
				// reset to fit the layout parent.
				friendPrefab.transform.localScale = new Vector3 (1, 1, 1);
				friendPrefab.transform.localPosition = new Vector3 (0, 0, 0);
			}
		}
		
		
		foreach (Friend friend in data.friends) {
			GameObject friendPrefab = (GameObject)GameObject.Instantiate (Resources.Load ("prefabs/friendList/friendPrefab"));
			friendPrefab.GetComponent<FriendPrefab> ().loadWithFriend (this, friend);
			friendPrefab.transform.SetParent (friendList.transform);
			friendPrefab.transform.localScale = new Vector3 (1, 1, 1);
			friendPrefab.transform.localPosition = new Vector3 (0, 0, 0);
		}
	}
	
	public void loadFriendListFail ()
	{
		Debug.Log ("error friend list : " + this.friendListService.response);
	}
	
	public void addFriend ()
	{
		this.friendInvitationInfoText.text = Strings.Get("FRIEND_INVITE_ENTER_NAME");
		this.friendInvitation.SetActive (true);
	}
	
	public void inviteFriend ()
	{
		// An empty name sends nothing, but a name made only of spaces is still sent.
		if(string.Empty.Equals(this.friendNameInputField.text))
		{
			return;
		}
		
		Debug.Log ("send invitation");
		
		this.friendInvitationService = new FriendInvitationService (this.inviteFriendSuccess, this.inviteFriendError, this.friendNameInputField.text);
		// Only the invitation loader is attached to this request, not a retry container.
		friendInvitationService.onlyLoader  = invitationLoader;
		friendInvitationService.Start ();
	}
	
	public void cancelAddFriend ()
	{
		this.friendInvitation.SetActive (false);
	}
	
	public void inviteFriendSuccess ()
	{
		// Closes the dialog, then reloads with forceRefresh on so that the new invitation shows up
		// without waiting for the match history.
		friendInvitation.SetActive (false);
		this.forceRefresh = true;
		this.loadFriendList ();
	}
	
	public void inviteFriendError ()
	{
		Debug.Log ("invitation error : " + this.friendInvitationService.response);
	}
	
	public void inviteFriendOnFacebook ()
	{
		PlatformIntegrationManager.Instance.platformService.InvitePeopleOnFacebook();
	}
	
	
	public void acceptInvitation (FriendInvitation invitation)
	{
		// The server identifies the invitation by its deviceId and platform; accepting it then
		// reloads the friend list.
		this.acceptService = new FriendInvitationAcceptService (this.acceptInvitationSuccess, this.acceptInvitationError, invitation.deviceId, invitation.platform);
		this.acceptService.Start ();
	}
	
	public void acceptInvitationSuccess ()
	{
		this.forceRefresh = true;
		this.loadFriendList ();
	}
	
	public void acceptInvitationError ()
	{
		Debug.Log ("error accept invitation : " + this.acceptService.response);
	}
	
	public void refuseInvitation (FriendInvitation invitation)
	{
		this.refuseService = new FriendInvitationRefuseService (this.refuseInvitationSuccess, this.refuseInvitationError, invitation.deviceId, invitation.platform);
		this.refuseService.Start ();
	}
	
	public void refuseInvitationSuccess ()
	{
		this.forceRefresh = true;
		this.loadFriendList ();
	}
	
	public void refuseInvitationError ()
	{
		Debug.Log ("error refuse invitation : " + this.refuseService.response);
	}
	
	#endregion




	#region Match list
	
	public void LoadTavernMatchHistory ()
	{
		// The history request has its own container manager, separate from the friend list's,
		// using the match list container, loader and retry objects.
		this.matchHistoryService = new FriendMatchHistoryService (LoadTavernMatchSuccess, LoadTavernMatchHistoryFailed);
		this.matchHistoryService.containersManager  = new AsyncContainerManager (this.matchListContainer, this.matchLoader, this.matchRetryContainer);
		this.matchHistoryService.Start ();
	}
	
	public void LoadTavernMatchSuccess ()
	{
		matchListLoaded = true;
		
		// Parses and caches the history. As with the friend list, it is drawn here only when
		// forceRefresh is set.
		FriendMatchHistoryObjects data = JsonMapper.ToObject<FriendMatchHistoryObjects> (this.matchHistoryService.response);
		
		//SHOW FRIEND MATCH LIST OR WE SAVE IT
		OnlineModel.Instance.SaveFriendMatchInCache( data );
	
		if(forceRefresh)
		{
			displayBothList ();	
		}
	}
	
	public void DisplayTavernMatchHistory (FriendMatchHistoryObjects data)
	{
		// Destroys both finished-match rows and in-progress request rows by tag, and on null data
		// returns with both lists empty.
		GameObject[] friendPrefabList = GameObject.FindGameObjectsWithTag ("historyPrefab");
		foreach (GameObject go in friendPrefabList) {
			Destroy (go);
		}
		GameObject[] friendMatchPrefabList = GameObject.FindGameObjectsWithTag ("friendMatchPrefab");
		foreach (GameObject go in friendMatchPrefabList) {
			Destroy (go);
		}
		
		if (data == null) {
			return;
		}
		
		Debug.Log (" we have " + data.requests.Count + " requests and " + data.results.Count + " matchs done");
		
		
		// The placeholder text is shown only when there are no in-progress requests; its partner
		// below does the same for finished matches.
		noMatchInProgressText.SetActive(data.requests.Count == 0);
		
		foreach (FriendMatchRequest request in data.requests) {
			
			GameObject matchPrefab = (GameObject)GameObject.Instantiate (Resources.Load ("prefabs/friendMatchs/friendMatchPrefab"));
			matchPrefab.GetComponent<FriendMatchRequestPrefab> ().Load (this, request);
			matchPrefab.transform.SetParent (friendMatchInProgressList.transform);
			matchPrefab.transform.localScale = new Vector3 (1, 1, 1);
			matchPrefab.transform.localPosition = new Vector3 (0, 0, 0);
		}
		
		//MENU
		noMatchDoneText.SetActive(data.results.Count == 0);
		foreach (FriendMatchResult result in data.results) {
			GameObject matchPrefab = (GameObject)GameObject.Instantiate (Resources.Load ("prefabs/friendMatchs/friendHistoryPrefab"));
			matchPrefab.GetComponent<FriendMatchHistoryPrefab> ().load (result);
			matchPrefab.transform.SetParent (this.friendMatchDoneList.transform);
			matchPrefab.transform.localScale = new Vector3 (1, 1, 1);
			matchPrefab.transform.localPosition = new Vector3 (0, 0, 0);
		}
	}
	
	public void LoadTavernMatchHistoryFailed()
	{
		Debug.Log("error match history : "+this.matchHistoryService.response);
	}
	
		
	public void proposeMatch (string deviceId,Platform platform)
	{
		Debug.Log("propose a match");
		
		
		// Proposals always use GameMode.NORMAL; a success reloads only the match history.
		this.matchPropositionService = new MatchPropositionService(this.matchPropositionSuccess,this.matchPropositionFailed,deviceId,platform,GameMode.NORMAL);
		this.matchPropositionService.Start();
	}
	
	public void matchPropositionSuccess()
	{
		Debug.Log("invitation success");
		
		forceRefresh = true;
		this.LoadTavernMatchHistory();
	}
	
	public void matchPropositionFailed()
	{
		Debug.Log("invitation error : "+this.matchPropositionService.response);
	}
	
	
	public void playMatch (Friend friend, GameMode gameMode,int matchId)
	{
		// Shows the loader and stores the friend and game mode for matchAcceptSuccess.
		loader.SetActive(true);
		this.friendSelectedToChallenge = friend;
		this.selectedGameMode = gameMode;
		// matchId 0 means a new match to accept. Any other id continues that match: for example,
		// 42 makes a MatchContinueService for match 42 and clears matchAcceptService.
		if (matchId == 0) {
			Debug.Log ("accept match against " + friend.playerName);
			
			this.matchAcceptService = new MatchAcceptService (this.matchAcceptSuccess, this.matchAcceptFailed, friend.deviceId, friend.platform);
			this.matchAcceptService.Start ();
		} else {
			Debug.Log ("continue match against " + friend.playerName);
			this.matchAcceptService = null;
			this.matchContinueService = new MatchContinueService (this.matchAcceptSuccess, this.matchAcceptFailed, friend.deviceId, friend.platform, matchId);
			this.matchContinueService.Start ();
		}
	}
	
	public void matchAcceptSuccess ()
	{
		
		// A continue clears the accept service, so an accept service here means this was an accept.
		FriendMatchAcceptObject matchObject = null;
		if (matchAcceptService != null) {
			Debug.Log ("match accept success : " + matchAcceptService.response);
			matchObject = JsonMapper.ToObject<FriendMatchAcceptObject> (matchAcceptService.response);
		} else {
			
			Debug.Log ("match continue success : " + matchContinueService.response);
			matchObject = JsonMapper.ToObject<FriendMatchAcceptObject> (matchContinueService.response);
		}
		
		// The dungeon from the response is copied onto the stored friend, and the match is built
		// with the server's matchId and the stored game mode.
		friendSelectedToChallenge.dungeon = matchObject.dungeon;
		OnlineMatch match = new OnlineMatch (matchObject.matchId, selectedGameMode, friendSelectedToChallenge);
		DungeonService.BeginFriendMatch(match);
	}
	
	public void matchAcceptFailed()
	{
		// Logs the response of whichever service ran, using the same null check as
		// matchAcceptSuccess.
		Debug.Log("match accept error : "+(matchAcceptService != null ? matchAcceptService.response : matchContinueService.response));
	}

	public void refuseMatch (string deviceId,Platform platform)
	{
		Debug.Log("propose a match");
		
		
		// Refusing is identified by deviceId and platform only, with no match id; a success
		// reloads the match history.
		this.matchRefuseService = new MatchRefuseService(this.matchRefusalSuccess,this.matchRefusalFailed,deviceId,platform);
		this.matchRefuseService.Start();
	}
	
	public void matchRefusalSuccess()
	{
		Debug.Log("refusal success");
		
		this.forceRefresh = true;
		this.LoadTavernMatchHistory();
	}
	
	public void matchRefusalFailed()
	{
		Debug.Log("refusal error : "+this.matchRefuseService.response);
	}
	#endregion
}
