/*
 * Holds four neighbouring Cell slots (top, right, bottom, left) and refreshes each non-null one,
 * which must be a CellCreation.
 */
using UnityEngine;
using System.Collections.Generic;

public class AdjacenteCells
{
	public Cell cellTop;
	public Cell cellRight;
	public Cell cellBottom;
	public Cell cellLeft;

	public AdjacenteCells ()
	{

	}

	public void refreshAllImages ()
	{
		List<Cell> cellList = new List<Cell> (){ cellTop, cellRight, cellBottom, cellLeft };

		foreach (Cell cell in cellList) {
			if (cell != null) {
				((CellCreation)cell).refreshCell ();
			}
		}
	}
}
