using System.Collections.Generic;

/// <summary>
/// Items and counts of the Inventory section held by PlayerModel.
/// </summary>
public static class InventoryService
{
	public static List<ItemInventory> GetItemsInInventory()
	{
		return PlayerModel.Instance.inventory.itemList;
	}

	public static void AddItem(int itemId)
	{
		AddNumberOfItem(itemId, 1);
	}

	public static void RemoveItem(int itemId)
	{
		RemoveNumberOfItem(itemId, 1);
	}

	public static void AddNumberOfItem(int itemId, int number)
	{
		foreach (ItemInventory item in GetItemsInInventory())
		{
			if (item.itemId == itemId)
			{
				item.number += number;
				return;
			}
		}
		GetItemsInInventory().Add(new ItemInventory { itemId = itemId, number = number });
	}

	/// <summary>
	/// A line that reaches 0 leaves the inventory; an item not held is ignored.
	/// </summary>
	public static void RemoveNumberOfItem(int itemId, int number)
	{
		ItemInventory item = GetItemsInInventory().Find(i => i.itemId == itemId);
		if (item == null)
		{
			return;
		}
		item.number -= number;
		if (item.number <= 0)
		{
			GetItemsInInventory().Remove(item);
		}
	}

	/// <summary>
	/// Ten of every item, for the demo dungeon builder.
	/// </summary>
	public static void fakeInventory()
	{
		foreach (Item item in GameModel.Instance.getAllItems())
		{
			AddNumberOfItem(item.item_id, 10);
		}
	}
}
