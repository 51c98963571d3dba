using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The exploration grid: one Cell a room of the current dungeon, made when first asked for. The
/// cell of an empty position has roomIndex -1.
/// </summary>
public class ExplorationMap : MonoBehaviour
{
	private List<Cell> cellList = new List<Cell>();

	public Cell getCellAtPos(int posX, int posY)
	{
		int roomIndex = DungeonModel.Instance.dungeon.roomList.IndexOf(DungeonModel.Instance.getRoomAtPos(posX, posY));
		Cell cell = cellList.Find(c => c.roomIndex == roomIndex);
		if (cell == null) {
			cell = new GameObject("Cell " + posX + "/" + posY).AddComponent<Cell>();
			cell.transform.SetParent(transform);
			cell.roomIndex = roomIndex;
			cellList.Add(cell);
		}
		return cell;
	}
}
