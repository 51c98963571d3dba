/*
 * Fills the campaign detail panel for a chosen quest and starts it. loadForQuest keeps a fresh
 * copy of the quest parsed from its JSON file, sets the icon, progress and heroic lock, then
 * branches into the dungeon, manor or endless-tower layout. The launch buttons pass build-type
 * gates first. launchQuest(bool) may then show a one-time dialog whose end action continues to
 * launchQuestAfterDialog, which loads the scene for the quest kind. BuyTheme and its purchase
 * callback unlock a theme and reload the campaign scene.
 */
using System.Linq;
using Steamworks;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class QuestDetailWindow : MonoBehaviour {

	public Text dungeonNameText;
	public Image dungeonType;
	public Text pourcentAchievedText;
	public Slider pourcentAchievedSlider;

	public Image treasureImage;
	public Text goldText;
	public Text nbOfItemText;
	public GameObject treasureContent;
	public Text treasureAlreadyOpen;

	//Dungeon Container
	public GameObject dungeonInformationsContainer;

	public System.Collections.Generic.List<I18NText> bonusChallengeList;

	//Manor Contaioner
	public GameObject manorInformationsContainer;
	public System.Collections.Generic.List<ManorFloorLevel> manorFloorLevelList;

	//Launch button

	public Button launchQuestButton;
	public Text launchQuestText;
	public Image launchQuestImage;

	public Button launchQuestHeroicButton;
	public Image lockHeroicButton;
	public Text launchQuestHeroicText;
	public Image launchQuestHeroicImage;

	public GameObject campaignButtons;

	public GameObject infiniteDungeonInformationsContainer;
	public Text floorAchievedText;

	public GameObject heroicDungonLocked;

	public InfoContainer infoContainer;

	/************************************************
	 * Windows
	 ************************************************/
	public GameObject windowForDungeon;
	public GameObject windowForManor;

	public GameObject thankForTestingDemo;
	public GameObject thankForTestingDemoInEvent;

	/// <summary>
	/// A copy parsed from JSON in loadForQuest. Every launch path reads it, so loadForQuest must
	/// run before any launch button is pressed.
	/// </summary>
	private Quest selectedQuest;
	/// <summary>
	/// Theme of the last loaded quest, used to build the path of the launch door sprite.
	/// </summary>
	public int currentQuestTheme = 1;

	// Use this for initialization
	void Start() {
		// Picks the mobile or default animator, position and scale for the campaign buttons once,
		// at startup.
		if (DevUtils.isMobile()) {
			adaptCampaignButtonsForMobile();
		} else {
			setCampaignButtonsDefaultPosition();
		}
	}

	void Update() {
		// Launch buttons stay disabled while any help overlay is open, and they are enabled again
		// on the first frame after it closes.
		bool helpOpened = RaycastDetector.isAnyHelpOpen();
		launchQuestButton.interactable = (!helpOpened);
		launchQuestHeroicButton.interactable = (!helpOpened);

		// Demo builds only: Ctrl+R, with either control key, opens the thank-you panel.
		if (DevUtils.IS_DEMO) {
			if (Input.GetKey(KeyCode.LeftControl) || Input.GetKey(KeyCode.RightControl)) {
				if (Input.GetKeyDown(KeyCode.R)) {
					thankForTestingDemo.SetActive(true);
				}
			}
		}
	}

	public void adaptCampaignButtonsForMobile() {
		campaignButtons.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("animations/campaign/campaign_buttons_mobile");
		campaignButtons.GetComponent<RectTransform>().anchoredPosition = new Vector3(0, -10, -5);
		campaignButtons.GetComponent<RectTransform>().localScale = new Vector3(1.4f, 1.4f, 1);
	}

	public void setCampaignButtonsDefaultPosition() {
		campaignButtons.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("animations/campaign/campaign_buttons");
		campaignButtons.GetComponent<RectTransform>().anchoredPosition = new Vector3(0, 5, -5);
		campaignButtons.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
	}

	public void loadForQuest(Quest quest) {
		// selectedQuest is a new object parsed from JSON, separate from the argument. The argument
		// still supplies the theme, number and kind flags used below.
		string jsonQuest = JSONLoader.OpenFile("jsons/quests/quest-" + quest.number + "");
		selectedQuest = LitJson.JsonMapper.ToObject<Quest>(jsonQuest);
		currentQuestTheme = quest.dungeon.theme;
		int pourcentAchieved = PlayerService.getPourcentAchievedForQuest(quest.number);
		// Heroic mode needs 100%. Below that, the button is greyed, its text turns grey and a lock
		// replaces its image. launchQuestHeroic checks the same threshold again.
		if (pourcentAchieved < 100) {
			launchQuestHeroicButton.GetComponent<Image>().color = new Color(0.5f, 0.5f, 0.5f, 0.7f);
			launchQuestHeroicText.GetComponent<TextWithColorTheme>().themeColor = TextThemeColor.GREY;
			launchQuestHeroicImage.gameObject.SetActive(false);
			lockHeroicButton.gameObject.SetActive(true);
		} else {
			launchQuestHeroicButton.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
			launchQuestHeroicText.GetComponent<TextWithColorTheme>().themeColor = TextThemeColor.CRIT;
			launchQuestHeroicImage.gameObject.SetActive(true);
			lockHeroicButton.gameObject.SetActive(false);
		}

		QuestFinished questFinished = PlayerService.getQuestFinishedInformation(quest.number);

		dungeonType.sprite = FlagObject.getSpriteForQuestFinished(questFinished);

		// The slider value is the percent divided by 100, so 40% gives 0.4.
		pourcentAchievedSlider.value = pourcentAchieved / 100f;
		pourcentAchievedText.text = pourcentAchieved + "%";

		if (!quest.isInfiniteDungeon) {
			dungeonNameText.text = Strings.Get("QUEST_" + quest.number + "_NAME");
		} else {
			dungeonNameText.text = Strings.Get("INFINITE_MODE");
		}
		// Plays the buttons' selected animation each time a quest is loaded.
		campaignButtons.GetComponent<Animator>().SetTrigger("selected");

		// The endless tower reuses the manor window but shows its own info container.
		if (!quest.isManor && !quest.isInfiniteDungeon) {
			loadDungeonInfo(quest);
			windowForDungeon.gameObject.SetActive(true);
			windowForManor.gameObject.SetActive(false);
			launchQuestText.GetComponent<I18NText>().key = "PLUNDER";
		} else if (quest.isManor) {
			loadManorInfo(quest);
			windowForDungeon.gameObject.SetActive(false);
			windowForManor.gameObject.SetActive(true);
			launchQuestText.GetComponent<I18NText>().key = "ENTER";
		} else if (quest.isInfiniteDungeon) {
			loadInfiniteDungeonInfo(quest);
			windowForDungeon.gameObject.SetActive(false);
			windowForManor.gameObject.SetActive(true);
			launchQuestText.GetComponent<I18NText>().key = "ENTER";
		}

		launchQuestImage.sprite = SpriteCacheGetter.GetSpriteCache().GetSprite("sprites/campaign/manor/floors/theme_" + currentQuestTheme + "/door_open");

		// The key was changed above, and reloadText refreshes the label to match it.
		launchQuestText.GetComponent<I18NText>().reloadText();

	}

	public void loadDungeonInfo(Quest quest) {
		launchQuestHeroicButton.gameObject.SetActive(true);
		dungeonInformationsContainer.SetActive(true);
		manorInformationsContainer.SetActive(false);
		infiniteDungeonInformationsContainer.SetActive(false);
		// Once the quest is finished, the treasure shows as open and its contents are hidden.
		if (PlayerService.hasFinishQuest(quest.number)) {
			treasureImage.sprite = SpriteCacheGetter.GetSpriteCache().GetSprite("sprites/campaign/manor/treasure_open");
			treasureContent.SetActive(false);
			treasureAlreadyOpen.gameObject.SetActive(true);
		} else {
			treasureImage.sprite = SpriteCacheGetter.GetSpriteCache().GetSprite("sprites/campaign/manor/treasure_closed");
			treasureContent.SetActive(true);
			treasureAlreadyOpen.gameObject.SetActive(false);
			// A dungeon without treasure data shows 0 gold and 0 items.
			if (quest.dungeon.treasure == null) {
				Debug.Log("treasure null");
				goldText.text = "0";
				nbOfItemText.text = "0";
			} else {
				goldText.text = "" + quest.getGoldWin();
				nbOfItemText.text = "" + quest.dungeon.treasure.numberOfItems;
			}
		}

		// Challenge labels are filled by position, so bonusChallengeList needs at least as many
		// entries as the quest has challenges. Any extra labels keep their previous key.
		int i = 0;
		foreach (BonusChallenge bonusChallenge in quest.bonusChallengeList) {
			bonusChallengeList.ElementAt(i).key = "CHALLENGE_" + (int)bonusChallenge;
			bonusChallengeList.ElementAt(i).reloadText();
			i++;
		}
	}

	public void loadManorInfo(Quest quest) {
		launchQuestHeroicButton.gameObject.SetActive(false);
		dungeonInformationsContainer.SetActive(false);
		manorInformationsContainer.SetActive(true);
		infiniteDungeonInformationsContainer.SetActive(false);
		QuestFinished questFinished = PlayerService.getQuestFinishedInformation(quest.number);

		// With no finished record the progress is 0%, which opens only floor 1 and marks it
		// current.
		int pourcentAchieved = 0;
		if (questFinished != null) pourcentAchieved = questFinished.pourcentAchieved;

		Debug.Log("pourcent finish = " + pourcentAchieved);
		// Floors 1 to 5 map to list entries 0 to 4. The theme is set first because loadFloor
		// builds its sprite paths from it.
		for (int i = 1; i < 6; i++) {
			ManorFloorLevel level = manorFloorLevelList.ElementAt(i - 1);
			level.theme = quest.dungeon.theme;
			level.loadFloor(i, pourcentAchieved);
		}
	}

	public void loadInfiniteDungeonInfo(Quest quest) {
		launchQuestHeroicButton.gameObject.SetActive(false);
		dungeonInformationsContainer.SetActive(false);
		manorInformationsContainer.SetActive(false);
		infiniteDungeonInformationsContainer.SetActive(true);
		floorAchievedText.text = Strings.Get("FLOOR") + " " + PlayerModel.Instance.player.floorAchieved;
	}

	/// <summary>
	/// The gates run in order, and the first one that triggers stops the launch: the event-demo
	/// limit, then the limited-build limit, then the paid-act check. If none triggers, the normal
	/// launch follows.
	/// </summary>
	public void launchQuest() {
		if (DevUtils.IS_DEMO_EVENT && selectedQuest.number > DevUtils.getQuestLimitForBuildType()) {
			thankForTestingDemoInEvent.SetActive(true);
			return;
		}

		if (DevUtils.IS_DEMO || DevUtils.IS_BETA || DevUtils.IsOnHackedAndroidVersion()) {
			if (selectedQuest.number > DevUtils.getQuestLimitForBuildType()) {
				thankForTestingDemo.SetActive(true);
				return;
			}
		}

		if (DevUtils.IS_F2P && selectedQuest.number > 4) {

			// For quest numbers above 4, the theme of the quest at list index number-4 must be
			// unlocked or bought. For example, quest 7 checks index 3. If it is neither, a prompt
			// offers BuyTheme.
			Quest previousQuest = GameModel.Instance.GetQuestList().ElementAt(selectedQuest.number - 4);

			if (!PlayerModel.Instance.player.themeUnlockedList.Contains(previousQuest.dungeon.theme) && !AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased("extension_act_" + previousQuest.dungeon.theme)) {
				PlayerModel.Instance.campaignMain.doYouWantToBuyExtension.load("BUY_EXTENSION_TO_CONTINUE", BuyTheme);
				return;
			}
		}

		launchQuest(false);
	}

	public void launchQuestHeroic() {
		// Uses the same 100% threshold that greys the heroic button in loadForQuest. Below it, a
		// locked notice opens instead of the launch.
		if (PlayerService.getPourcentAchievedForQuest(selectedQuest.number) < 100) {
			heroicDungonLocked.SetActive(true);
			return;
		}

		launchQuest(true);
	}

	public void launchQuest(bool isHeroic) {

		GameObject dialogContainer = PlayerModel.Instance.campaignMain.dialogModal;

		// While the dialog modal is open, further launch presses are ignored.
		if (dialogContainer.activeSelf) {
			return;
		}

		//If we have a dialog and the dialog has not been previously seen, launch dialog!
		if (selectedQuest.dialog != null && !PlayerModel.Instance.player.dialogAlreadyViewed.Contains(selectedQuest.dialog.getDialogId())) {
			dialogContainer.SetActive(true);
			// When the dialog ends, endDialogAction resumes the launch with the same heroic flag.
			dialogContainer.GetComponent<DialogModal>().endDialogAction = () => launchQuestAfterDialog(isHeroic);

			dialogContainer.GetComponent<DialogModal>().loadDialog(selectedQuest.dialog, infoContainer);
			// The dialog id is recorded and saved before the dialog plays, so it is not shown
			// again even if this launch never finishes.
			PlayerModel.Instance.player.dialogAlreadyViewed.Add(selectedQuest.dialog.getDialogId());
			PlayerModel.Instance.player.Save();
			return;
		}

		//Display manor dialog for first time in the game
		if (selectedQuest.isManor && !PlayerModel.Instance.player.dialogAlreadyViewed.Contains("MANOR_DIALOG")) {
			dialogContainer.SetActive(true);
			dialogContainer.GetComponent<DialogModal>().endDialogAction = () => launchQuestAfterDialog(isHeroic);
			dialogContainer.GetComponent<DialogModal>().loadDialog(OutOfExplorationDialogs.getDialogForManor(), infoContainer);
			// Only one dialog shows per press. A quest dialog returns above first and then goes
			// straight to launchQuestAfterDialog, so the manor dialog waits for a later launch.
			PlayerModel.Instance.player.dialogAlreadyViewed.Add("MANOR_DIALOG");
			PlayerModel.Instance.player.Save();
			return;
		}

		launchQuestAfterDialog(isHeroic);
	}

	private void launchQuestAfterDialog(bool isHeroic) {
		// Reads the quest kind from GameModel's list, using the quest number as the index. The
		// dungeon branch still passes selectedQuest to BeginDungeon.
		Quest q = GameModel.Instance.GetQuestList().ElementAt(selectedQuest.number);
		if (q.isManor) {
			// Manor and tower runs are never heroic.
			DungeonModel.Instance.isHeroic = false;
			DungeonModel.Instance.manorSelected = q;
			SceneTransition.LoadScene("ManorScene");
		} else if (q.isInfiniteDungeon) {
			DungeonModel.Instance.isHeroic = false;
			SceneTransition.LoadScene("InfiniteDungeonScene");
		} else {
			DungeonModel.Instance.isHeroic = isHeroic;
			DungeonService.BeginDungeon(selectedQuest);
			DungeonModel.Instance.manorSelected = null;
			// The loading mask is optional, hence the null checks.
			if (PlayerModel.Instance.campaignMain != null && PlayerModel.Instance.campaignMain.loadingMask != null) {
				PlayerModel.Instance.campaignMain.loadingMask.SetActive(true);
			}
			SceneTransition.LoadScene("ExplorationScene");
		}
	}

	public void openFeedbackForm() {
		SteamFriends.ActivateGameOverlayToWebPage("http://steamcommunity.com/app/429620/discussions/");
	}

	public void openWebsite() {
		Application.OpenURL(ConstantsDR.GetStoreURL());
	}

	public void closeThankForTestingDemo() {
		thankForTestingDemo.SetActive(false);
	}

	public void closeHeroicModeLocked() {
		heroicDungonLocked.SetActive(false);
	}

	public void close() {
		gameObject.SetActive(false);
	}

	public void BuyTheme() {
		// The product id is extension_act_ followed by the theme of the quest at list index
		// number-1.
		Quest previousQuest = GameModel.Instance.GetQuestList().ElementAt(selectedQuest.number - 1);
		// Without a store connection, an info message is shown and no purchase starts.
		if (!UM_InAppPurchaseManager.Client.IsConnected) {
			Debug.LogError("not connected");
			infoContainer.showInfo("Not connected to Google Play");
			return;
		}

		// The handler is attached before Purchase so that the result reaches
		// OnPurchaseFlowFinishedAction.
		UM_InAppPurchaseManager.Client.OnPurchaseFinished += OnPurchaseFlowFinishedAction;

		Debug.Log("go purchase : extension_act_" + previousQuest.dungeon.theme);

		UM_InAppPurchaseManager.Client.Purchase("extension_act_" + previousQuest.dungeon.theme);
	}

	private void OnPurchaseFlowFinishedAction(UM_PurchaseResult result) {
		if (result.isSuccess) {
			Debug.Log("Product restored / buy " + result.product.id);
			// The theme is read back from the product id: extension_act_2 gives 2. That theme is
			// added to the unlocked list and saved before the campaign scene reloads.
			string ss = result.product.id.Replace("extension_act_", string.Empty);
			int themeBought = int.Parse(ss);
			Debug.Log("has bought theme : " + themeBought);
			PlayerModel.Instance.player.themeUnlockedList.Add(themeBought);
			PlayerModel.Instance.player.Save();

			SceneManager.LoadScene("CampaignScene");

		} else {
			// On failure, the whole result is logged as JSON and a notice is shown; nothing is
			// saved.
			Debug.LogError("purchase Failed : " + LitJson.JsonMapper.ToJson(result));
			infoContainer.showInfo("Purchase Failed");
		}
	}


}
