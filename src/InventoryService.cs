// SKELETON
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using SydatiaWrapper;
using GenericSave;
using County.Hero.Player.Models;
using County.Hero.Store.Models;
using County.Game.Common;
using County.Hero.Dungeons;
using FacebookFriendsParsing;
using LitJson;

public static class InventoryService
{
	public static void RemoveItem(int itemId) { throw new System.NotImplementedException("InventoryService.RemoveItem"); }
	public static void fakeInventory() { throw new System.NotImplementedException("InventoryService.fakeInventory"); }
	public static void AddNumberOfItem(int itemId, int number) { throw new System.NotImplementedException("InventoryService.AddNumberOfItem"); }
	public static void RemoveNumberOfItem(int itemId, int number) { throw new System.NotImplementedException("InventoryService.RemoveNumberOfItem"); }
	public static List<ItemInventory> GetItemsInInventory() { throw new System.NotImplementedException("InventoryService.GetItemsInInventory"); }
	public static void AddItem(int itemId) { throw new System.NotImplementedException("InventoryService.AddItem"); }
}
