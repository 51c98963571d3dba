using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Row of a dungeon of the player: its name, edit button and the size, threat and trap count of its rooms.
/// </summary>
public class MyDungeonPrefab : MonoBehaviour
{
	public Text nameText;
	public Text sizeText;
	public Text threatText;
	public Text trapText;
	public Button editButton;
	public DungeonCreated dungeonCreated;

	public void refreshDungeonInfos()
	{
		sizeText.text = Strings.Get(dungeonCreated.refreshSize().ToString()) + " (" + dungeonCreated.dungeon.roomList.Count + ")";
		threatText.text = string.Empty + dungeonCreated.dungeon.getThreat();
		trapText.text = string.Empty + dungeonCreated.dungeon.getNumberOfTraps();
	}
}
