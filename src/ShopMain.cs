/// <summary>
/// Registers itself in PlayerModel on start and keeps its own sprite cache.
/// </summary>
public class ShopMain : SceneWithMenu
{
	public SpriteImageCaching imageCaching = new SpriteImageCaching();

	void Start()
	{
		PlayerModel.Instance.shopMain = this;
	}
}
