/*
 * Returns the sprite cache of whichever main scene controller is present. The fight scene is
 * checked first, then the player scenes in a fixed priority order. When no controller is found, it
 * logs in the editor and returns a fresh, unshared cache.
 */
using UnityEngine;

public class SpriteCacheGetter
{
	public static SpriteImageCaching GetSpriteCache()
	{
		if (FightModel.Instance.fightMain != null)
		{
			// Fight and campaign fall back to a new cache when their own is null. The later scenes
			// return their field as it is.
			if (FightModel.Instance.fightMain.imageCaching == null)
				return new SpriteImageCaching();
			return FightModel.Instance.fightMain.imageCaching;
		}
		else if (PlayerModel.Instance.campaignMain != null)
		{
			if (PlayerModel.Instance.campaignMain.imageCaching == null)
				return new SpriteImageCaching();

			return PlayerModel.Instance.campaignMain.imageCaching;
		}
		else if (PlayerModel.Instance.exploMain != null)
		{
			return PlayerModel.Instance.exploMain.imageCaching;
		}
		else if (PlayerModel.Instance.skinScene != null)
		{
			return PlayerModel.Instance.skinScene.imageCaching;
		}
		else if (PlayerModel.Instance.menuMain != null)
		{
			return PlayerModel.Instance.menuMain.imageCaching;
		}
		else if (PlayerModel.Instance.dungeonCreationMain != null)
		{
			return PlayerModel.Instance.dungeonCreationMain.imageCaching;
		}
		else if (PlayerModel.Instance.shopMain != null)
		{
			return PlayerModel.Instance.shopMain.imageCaching;
		}
		else if (PlayerModel.Instance.craftMain != null)
		{
			return PlayerModel.Instance.craftMain.imageCaching;
		}

		if (Application.isEditor)
		{
			Debug.LogError("no sprite cache defined !");
		}

		return new SpriteImageCaching();
	}
}
