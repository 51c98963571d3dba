using UnityEngine;

/// <summary>
/// The menu bar at the bottom: the campaign button outside the campaign, the menu button in it, and
/// a banner on the craft button while a recipe can be crafted.
/// </summary>
public class BottomBar : MonoBehaviour
{
	public bool isCampaignScene;
	public GameObject campaignButton;
	public GameObject menuButton;
	public GameObject newBlueprintBanner;

	public void load(bool isCampaignScene)
	{
		this.isCampaignScene = isCampaignScene;
		campaignButton.SetActive(!isCampaignScene);
		menuButton.SetActive(isCampaignScene);
		loadBlueprints();
	}

	public void loadBlueprints()
	{
		bool anyCraftable = false;
		foreach (Crafter crafter in GameModel.Instance.crafterList)
		{
			foreach (Recipe recipe in crafter.recipeList)
			{
				if (CraftService.canCraft(recipe) && CraftService.doesCrafterHasTheLevelRequired(recipe))
				{
					anyCraftable = true;
				}
			}
		}
		newBlueprintBanner.SetActive(anyCraftable);
	}
}
