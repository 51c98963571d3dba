/*
 * The team's warriors; refreshAllNeededInfo recomputes every warrior's stats through RefreshStats.
 */
using System.Collections.Generic;

public class Team : LocalDataObject
{
	public string STORAGE_FILE = "team.json";
	public List<Warrior> warriorList = new List<Warrior>();

	public void refreshAllNeededInfo()
	{
		foreach (Warrior warrior in warriorList)
		{
			warrior.RefreshStats();
		}
	}
}
