/*
 * Save section whose item lines LocalDataObject stores in inventory.json.
 */
using System.Collections.Generic;

public class Inventory : LocalDataObject
{
	public string STORAGE_FILE = "inventory.json";
	public List<ItemInventory> itemList = new List<ItemInventory>();
}
