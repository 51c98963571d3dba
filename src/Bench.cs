/*
 * Keeps the bench heroes, stored as bench.json, and reloads resistances on each of them.
 */
using System.Collections.Generic;

public class Bench : LocalDataObject
{
	public string STORAGE_FILE = "bench.json";
	public List<Warrior> warriorList = new List<Warrior>();

	public void reloadResistancesList()
	{
		foreach (Warrior warrior in warriorList)
		{
			warrior.reloadResistancesList();
		}
	}
}
