using UnityEngine;

public class ManorMain : MonoBehaviour
{
	void Awake()
	{
		PlayerModel.Instance.manorMain = this;
	}

	/// <summary>
	/// Starts the run of the selected manor on the given floor (1 to 5).
	/// </summary>
	public void launchLevel(int floor)
	{
		DungeonModel.Instance.manorLevel = floor;
		DungeonService.BeginDungeon(DungeonModel.Instance.manorSelected);
		SceneTransition.LoadScene("ExplorationScene");
	}
}
