/*
 * Checks and carries out crafting against the player's inventory and workshop. realiseCraft runs
 * only when canCraft finds every ingredient in stock. It then swaps ingredients for the result,
 * grants crafter experience, refreshes the blueprint bar, saves and reloads the recipe list. A
 * crafter level missing from the workshop is created by initializeCrafter during lookup.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class CraftService
{
	public List<CrafterLevel> getAllCrafterLevels()
	{
		return PlayerModel.Instance.workshop.crafterLevelList;
	}

	/// <summary>
	/// True when the crafter's level is at least lvlRequired; the lookup can create a level entry
	/// when the workshop has none for this crafter.
	/// </summary>
	public static bool doesCrafterHasTheLevelRequired(Recipe recipe)
	{
		if (getCrafterLevelForRecipe(recipe).level < recipe.lvlRequired)
		{
			return false;
		}
		return true;
	}

	public static bool canCraft(Recipe recipe)
	{
		if (recipe == null)
		{
			return false;
		}
		List<ItemInventory> itemsInInventory = InventoryService.GetItemsInInventory();
		foreach (CraftItem craftNeed in recipe.craftNeedList)
		{
			bool flag = false;
			// Amounts are not summed: every inventory entry with this item id must hold enough on
			// its own, and at least one must exist. Example: need 3, inventory holds 2, so the
			// result is false.
			foreach (ItemInventory item in itemsInInventory)
			{
				if (item.itemId == craftNeed.itemId)
				{
					if (item.number < craftNeed.number)
					{
						return false;
					}
					flag = true;
				}
			}
			if (!flag)
			{
				return false;
			}
		}
		return true;
	}

	public static void realiseCraft(Recipe recipe)
	{
		if (!canCraft(recipe))
		{
			return;
		}
		foreach (CraftItem craftNeed in recipe.craftNeedList)
		{
			InventoryService.RemoveNumberOfItem(craftNeed.itemId, craftNeed.number);
		}
		InventoryService.AddNumberOfItem(recipe.craftResult.itemId, recipe.craftResult.number);
		CrafterLevel crafterLevelForRecipe = getCrafterLevelForRecipe(recipe);
		Debug.Log("add " + getExpForRecipe(recipe) + " exp");
		// Experience is granted before saveAll so the save includes the new crafter level data.
		crafterLevelForRecipe.winExp(getExpForRecipe(recipe));
		PlayerModel.Instance.menusInstance.bottomBar.loadBlueprints();
		PlayerModel.Instance.saveAll();
		PlayerModel.Instance.craftMain.reloadRecipes(true);
	}

	public static Crafter getCrafterForRecipe(Recipe recipe)
	{
		foreach (Crafter crafter in GameModel.Instance.crafterList)
		{
			if (crafter.id == recipe.crafterId)
			{
				return crafter;
			}
		}
		return null;
	}

	public static CrafterLevel getCrafterLevelForRecipe(Recipe recipe)
	{
		foreach (CrafterLevel crafterLevel in PlayerModel.Instance.workshop.crafterLevelList)
		{
			if (crafterLevel.crafterId == recipe.crafterId)
			{
				return crafterLevel;
			}
		}
		Debug.Log("ERROR : crafter level not found for this recipe : " + recipe);
		return PlayerModel.Instance.workshop.initializeCrafter(recipe.crafterId);
	}

	public static int getExpForRecipe(Recipe recipe)
	{
		// Experience depends only on how many ingredient entries the recipe lists, not on their
		// quantities.
		return ExpCalculator.getExpForNumberOfIngredients(recipe.craftNeedList.Count);
	}
}
