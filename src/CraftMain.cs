using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The craft screen: one row a recipe of the selected crafter.
/// </summary>
public class CraftMain : SceneWithMenu
{
	public SpriteImageCaching imageCaching = new SpriteImageCaching();
	public GameObject recipeContainer;
	public int crafterIndex;

	private new void Awake()
	{
		base.Awake();
		PlayerModel.Instance.craftMain = this;
	}

	private void Start()
	{
		reloadRecipes(false);
	}

	/// <summary>
	/// keepCrafter false goes back to the first crafter.
	/// </summary>
	public void reloadRecipes(bool keepCrafter)
	{
		if (!keepCrafter)
		{
			crafterIndex = 0;
		}
		foreach (Transform child in recipeContainer.transform)
		{
			Destroy(child.gameObject);
		}
		foreach (Recipe recipe in GameModel.Instance.crafterList[crafterIndex].recipeList)
		{
			GameObject row = (GameObject)Instantiate(Resources.Load("prefabs/admin/recipeViewer"));
			row.GetComponent<RecipeView>().loadRecipeInfo(recipe);
			row.transform.SetParent(recipeContainer.transform);
		}
	}

	public void selectCrafter(int index)
	{
		crafterIndex = index;
		reloadRecipes(true);
	}

	/// <summary>
	/// The craft button of a recipe row: refused without the crafter's level or the ingredients.
	/// </summary>
	public void craft(int recipeId)
	{
		Recipe recipe = GameModel.Instance.crafterList[crafterIndex].recipeList.Find(r => r.recipeId == recipeId);
		if (!CraftService.doesCrafterHasTheLevelRequired(recipe) || !CraftService.canCraft(recipe))
		{
			Debug.Log("craft refused : " + recipeId);
			return;
		}
		CraftService.realiseCraft(recipe);
	}
}
