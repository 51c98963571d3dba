/// <summary>
/// Which menu destination a scene is, and whether the player's progress opens it.
/// </summary>
public static class MenuService
{
	public static MenuButtonType getMenuButtonTypeForScene(string scene)
	{
		switch (scene)
		{
			case "CampaignScene":
				return MenuButtonType.CAMPAIGN;
			case "CraftScene":
				return MenuButtonType.CRAFT;
			case "ShopScene":
				return MenuButtonType.SHOP;
			case "BuilderScene":
				return MenuButtonType.BUILDER;
			case "FriendsScene":
				return MenuButtonType.FRIENDS;
			case "ArenaScene":
				return MenuButtonType.ARENA;
			case "ProfileScene":
				return MenuButtonType.PROFILE;
			case "SettingsScene":
				return MenuButtonType.SETTINGS;
			default:
				return MenuButtonType.OTHER;
		}
	}

	/// <summary>
	/// The shop and the builder open once the first quest is done, unless the build opens every
	/// feature at start.
	/// </summary>
	public static bool isButtonAccessible(MenuButtonType menuButtonType)
	{
		if (DevUtils.IS_EVERY_FEATURES_UNLOCK_AT_START)
		{
			return true;
		}
		if (menuButtonType == MenuButtonType.SHOP || menuButtonType == MenuButtonType.BUILDER)
		{
			return PlayerModel.Instance.player.currentQuestNumber > 0;
		}
		return true;
	}
}
