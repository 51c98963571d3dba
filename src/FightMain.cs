/*
 * Awake registers the scene on FightModel and hides the loading mask until ShowLoadingMask shows
 * it. A saved result leaves the dungeon through DungeonModel. A save error is logged and sent as
 * an automatic feedback report, and does not leave the dungeon.
 */
using UnityEngine;

public class FightMain : MonoBehaviour
{
	public SpriteImageCaching imageCaching = new SpriteImageCaching();
	public GameObject historyPanel;
	public GameObject fighterFullDetail;
	public GameObject exitDialog;
	public GameObject loadingMask;

	void Awake()
	{
		FightModel.Instance.fightMain = this;
		loadingMask.SetActive(false);
	}

	public void ShowLoadingMask()
	{
		loadingMask.SetActive(true);
	}

	/// <summary>
	/// The result is saved (or its error reported): the run is left.
	/// </summary>
	public void saveSuccess()
	{
		DungeonModel.Instance.exitDungeon();
	}

	public void sendSaveError(string message)
	{
		Debug.LogError("fight result not saved : " + message);
		// The report is sent without callbacks, so its outcome is not acted on.
		new FeedbackService(null, null, new FeedbackRequest("Fight save error : " + message, 0, null, "automatic_feedback")).Start();
	}
}
