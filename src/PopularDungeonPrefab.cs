/*
 * Shows one workshop dungeon. LoadWithId starts an asynchronous Steam details request and reads
 * the locally installed dungeon.json at once. OnItemDetailResult later fills in the title,
 * description, dialog character faces and vote counts. newVote updates the local counts when the
 * player votes through VoteContainer, and reloadPourcent turns the counts into a colored
 * popularity line. launchDungeon starts the parsed dungeon.
 */
using UnityEngine;
using System;
using LitJson;
using System.Collections.Generic;
using Steamworks;
using UnityEngine.UI;


public class PopularDungeonPrefab : ButtonMenuSelectable {
	public Text title;
	public Text description;
	public Text popularity;
	public Button launchDungeonButton;
	public Button downloadDungeon;
	protected CallResult<SteamUGCRequestUGCDetailsResult_t> detailsResult;
	public VoteContainer voteContainer;
	
	//dialog show
	public Text requiredElementText ;
	/// <summary>
	/// Face image slots that are filled in order, one per dialog character, in OnItemDetailResult.
	/// </summary>
	public List<Image> charaFaceSpriteList;
	
	private ulong workshopItemId;
	private Dungeon dungeonSavedInWorkshop;
	/// <summary>
	/// Unsigned counts taken from the Steam details; newVote keeps them in step with the player's
	/// own vote.
	/// </summary>
	private uint voteUp;
	private uint voteDown;
	private List<String> characterList;
	// Use this for initialization
	void Start ()
	{
		base.Start ();
		
		
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	
	void LateUpdate()
	{
		base.LateUpdate ();
		
		
		// With a gamepad, the launch button and vote controls are shown only on the selected row,
		// and this runs after LoadWithId has set their visibility.
		if(DevUtils.hasAGamePad())
		{
			launchDungeonButton.gameObject.SetActive(isSelected);
			voteContainer.gameObject.SetActive(isSelected);
		}
	}
	
	
	/// <summary>
	/// The title shows the raw ID until the Steam details arrive. The row starts hidden: it is
	/// shown right away when the item is not installed, or when its dungeon has at least one room.
	/// An installed dungeon with no rooms stays hidden.
	/// </summary>
	public void LoadWithId (ulong id)
	{
		workshopItemId = id;
		title.text = id.ToString ();
		this.gameObject.SetActive (false);
		launchDungeonButton.interactable = false;
		this.detailsResult = CallResult<SteamUGCRequestUGCDetailsResult_t>.Create (this.OnItemDetailResult);
		
		SteamAPICall_t itemDetailRequest = SteamUGC.RequestUGCDetails (new PublishedFileId_t (id), 2 * 1024);
		
		this.detailsResult = CallResult<SteamUGCRequestUGCDetailsResult_t>.Create (this.OnItemDetailResult);
		
		// Binds the pending Steam call to OnItemDetailResult, which runs when Steam delivers the
		// answer.
		this.detailsResult.Set (itemDetailRequest);
		//check if file is installed
		
		InstallInfos info = PlatformIntegrationManager.Instance.platformService.GetInstallInfosForItem (id);
		
		// The launch button is present only for installed items.
		launchDungeonButton.gameObject.SetActive (info.installed);
		
		if (! info.installed) {
			this.gameObject.SetActive (true);
			description.text = "not installed yet";
			return;
		}
		
		String path = info.pchFolder;
		// The description shows the install folder until the Steam details replace it.
		description.text = path;
		//open datas and load files
		String dataWorkshop = ContextWriter.ReadWithPath (path + "/" + "dungeon.json");
		
		
		// The parsed dungeon is kept for launchDungeon and for the character faces in
		// OnItemDetailResult.
		dungeonSavedInWorkshop = JsonMapper.ToObject<Dungeon> (dataWorkshop);
		
		//let launch if dungeon is correct
		if (dungeonSavedInWorkshop.roomList.Count > 0) {
			// Launching is enabled only when the dungeon has at least one room.
			this.gameObject.SetActive (true);
			
			launchDungeonButton.interactable = true;
		}
		// Vote changes made in the container come back through newVote.
		voteContainer.LoadForWorkshopId(id,this.newVote);
		voteContainer.gameObject.SetActive(true);
	}
	
	/// <summary>
	/// Example: the old vote was up and the new one is down, so up goes from 10 to 9 and down from
	/// 3 to 4. The &gt; 0 checks stop an unsigned count from going below zero.
	/// </summary>
	public void newVote(bool newVote, OldVote oldVote)
	{
		Debug.Log ("refresh with a new vote");
		
		if(oldVote == OldVote.TRUE && voteUp > 0)
		{
			voteUp--;
		}
		if(oldVote == OldVote.FALSE && voteDown > 0)
		{
			voteDown--;
		}
		
		
		if(newVote)
		{
			voteUp++;
		}
		else
		{
			voteDown++;
		}
		
		reloadPourcent ();
	}
	
	
	
	public void OnItemDetailResult (SteamUGCRequestUGCDetailsResult_t result, bool error)
	{
		
		// On error, the row keeps its earlier title and description, and the vote counts are not
		// set.
		if (error) {
			Debug.LogError ("error");
			return;
			
		}
		title.text = result.m_details.m_rgchTitle;
		description.text = result.m_details.m_rgchDescription;
		
		Debug.Log ("detail : " + result.m_details.m_rgchTitle + " - " + result.m_details.m_rgchDescription + " votes : up=" + result.m_details.m_unVotesUp + " down = " + result.m_details.m_unVotesDown);
		
		// dungeonSavedInWorkshop is still null when the item was not installed, so no faces are
		// shown in that case.
		if (dungeonSavedInWorkshop != null) {
			//show characters
			this.characterList = dungeonSavedInWorkshop.getAllDialogCharactersFaceInDungeon(dungeonSavedInWorkshop);
			
			Debug.Log("dialog characters count = "+this.characterList.Count);
			
			if(characterList.Count>0)
			{
				requiredElementText.gameObject.SetActive(true);
				int firstIndex = 0;
				// Slot i gets the sprite loaded from Resources at the path in characterList[i],
				// starting at slot 0.
				for(int i = firstIndex;i<characterList.Count+firstIndex;i++)
				{
					
					charaFaceSpriteList[i].gameObject.SetActive(true);
					Debug.Log("dialog characters = "+characterList[i]+" i = "+i);
					charaFaceSpriteList[i].sprite = Resources.Load <Sprite>(characterList[i]);
				}
				
				
			}
		}
		// The server's counts replace the local ones, including any changes made earlier through
		// newVote.
		voteUp = result.m_details.m_unVotesUp;
		voteDown = result.m_details.m_unVotesDown;
		
		this.reloadPourcent ();
	}
	
	public void reloadPourcent ()
	{
		//calculate pos percent
		uint nbVote = voteDown + voteUp;
		// The percentage uses unsigned integer division before the float cast. Example: 3 up and 1
		// down give 300 / 4 = 75, shown as 75% POSITIVE (3 / 4 votes); 2 up and 1 down give 66,
		// not 66.7.
		float percentPositive = nbVote == 0 ? 0f : (float)(voteUp * 100 / nbVote);
		
		
		if (nbVote == 0) {
			popularity.text = Strings.Get ("NO_RATE_YET");
			popularity.GetComponent<TextWithColorTheme> ().themeColor = TextThemeColor.GREY;
			return;
		}
		
		int nbPercent = (int)percentPositive;
		popularity.text = nbPercent + "% " + Strings.Get ("POSITIVE") + " (" + voteUp + " / " + nbVote + " votes)";
		
		// 80 and above is green, 50 to 79 is dark orange, and anything lower is red; zero votes
		// returns earlier with the grey NO_RATE_YET text.
		if (nbPercent >= 80) {
			popularity.GetComponent<TextWithColorTheme> ().themeColor = TextThemeColor.GREEN;
		} else 
			if (nbPercent >= 50) {
			popularity.GetComponent<TextWithColorTheme> ().themeColor = TextThemeColor.DARK_ORANGE_TEXT;
		} else {
			popularity.GetComponent<TextWithColorTheme> ().themeColor = TextThemeColor.RED;
		}
	}
	
	public void launchDungeon ()
	{
		Debug.Log ("launch dungeon " + this.workshopItemId);
		
		// Passes the title text as it is now, which is still the numeric ID if the Steam details
		// have not arrived.
		DungeonService.BeginWorkshopDungeon (dungeonSavedInWorkshop, workshopItemId, title.text);
	}
	
	public override void validateAction ()
	{
	}
	
	
	
}
