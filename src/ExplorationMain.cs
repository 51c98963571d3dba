using System.Collections.Generic;
using UnityEngine;
using SydatiaWrapper;

public class ExplorationMain : MonoBehaviour
{
	public ExplorationMap explorationMap;
	public GameObject skillsBarDetailedForGamePad;
	public GameObject skillsBar;
	public SpriteImageCaching imageCaching = new SpriteImageCaching();
	public GameObject loadingMask;
	public List<GameObject> modalList = new List<GameObject>();
	public bool isMoving;
	public MatchResultService matchResultService;

	void Awake()
	{
		PlayerModel.Instance.exploMain = this;
		loadingMask.SetActive(false);
	}

	void Update()
	{
		// The match result's answer arrives through saveSuccess or saveError.
		if (matchResultService != null && matchResultService.Update()) {
			matchResultService = null;
		}
	}

	public bool isAnyModalOpen()
	{
		return modalList.Exists(modal => modal.activeSelf);
	}

	public void ShowLoadingMask()
	{
		loadingMask.SetActive(true);
	}

	public void sendErrorToServer(string message)
	{
		Debug.LogError("exploration error : " + message);
		new FeedbackService(null, null, new FeedbackRequest("Exploration error : " + message, 0, null, "automatic_feedback")).Start();
	}

	public void saveSuccess()
	{
		DungeonModel.Instance.exitDungeon();
	}

	/// <summary>
	/// The match result could not be sent: it is reported and the run is left all the same.
	/// </summary>
	public void saveError()
	{
		sendErrorToServer("match result not saved");
		DungeonModel.Instance.exitDungeon();
	}
}
