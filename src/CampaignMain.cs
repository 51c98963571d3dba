/*
 * Awake registers the scene on PlayerModel and hides the loading mask and dialog modal. Start
 * pairs flags with quests by index and sets each flag's finished state. A selected quest is shown
 * in the QuestDetailWindow found at Start.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Campaign map: flag i shows quest i; a clicked flag opens its quest in the QuestDetailWindow.
/// </summary>
public class CampaignMain : SceneWithMenu
{
	public GameObject loadingMask;
	public SpriteImageCaching imageCaching = new SpriteImageCaching();
	public GameObject dialogModal;
	public ConfirmDialog doYouWantToBuyExtension;
	public List<FlagObject> flags;

	private QuestDetailWindow questDetailWindow;

	new void Awake()
	{
		// The new Awake hides the base one, so the base setup runs only through this call.
		base.Awake();
		PlayerModel.Instance.campaignMain = this;
		loadingMask.SetActive(false);
		dialogModal.SetActive(false);
	}

	void Start()
	{
		// loadQuestInfo uses this window, so it needs Start to have run.
		questDetailWindow = FindObjectOfType<QuestDetailWindow>();
		List<Quest> questList = GameModel.Instance.GetQuestList();
		// The loop stops at the shorter list: 5 flags and 3 quests leave flags 3 and 4 without a
		// quest.
		for (int i = 0; i < flags.Count && i < questList.Count; i++) {
			flags[i].SetQuest(questList[i]);
			flags[i].loadForQuestFinished(PlayerService.getQuestFinishedInformation(i));
		}
	}

	public void loadQuestInfo(Quest quest)
	{
		questDetailWindow.gameObject.SetActive(true);
		questDetailWindow.loadForQuest(quest);
	}

	public void unselectAllFlag()
	{
		foreach (FlagObject flag in flags) {
			flag.selected = false;
		}
	}
}
