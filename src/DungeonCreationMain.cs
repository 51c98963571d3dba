using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Dungeon editor scene: one CellCreation a room of DungeonModel's dungeon, laid out on map by position.
/// </summary>
public class DungeonCreationMain : MonoBehaviour
{
	public GameObject map;
	public SpriteImageCaching imageCaching;

	private List<CellCreation> cellList = new List<CellCreation>();

	void Awake()
	{
		PlayerModel.Instance.dungeonCreationMain = this;
		imageCaching = new SpriteImageCaching();
	}

	void Start()
	{
		foreach (Room room in DungeonModel.Instance.dungeon.roomList)
		{
			GameObject go = (GameObject)Instantiate(Resources.Load("prefabs/creation/cellCreation"));
			CellCreation cell = go.GetComponent<CellCreation>();
			cell.posX = room.posX;
			cell.posY = room.posY;
			go.transform.SetParent(map.transform);
			go.transform.localPosition = new Vector3(room.posX * 100.0f, room.posY * 100.0f, 0.0f);
			cell.refreshCell();
			cellList.Add(cell);
		}
	}

	/// <summary>
	/// Null when no cell is at that position.
	/// </summary>
	public Cell getCellCreationAtPos(int posX, int posY)
	{
		foreach (CellCreation cell in cellList)
		{
			if (cell.posX == posX && cell.posY == posY)
			{
				return cell;
			}
		}
		return null;
	}
}
