/// <summary>
/// Menu scene that registers itself on PlayerModel and holds a sprite cache.
/// </summary>
public class MenuMain : SceneWithMenu
{
	public SpriteImageCaching imageCaching = new SpriteImageCaching();

	void Start()
	{
		PlayerModel.Instance.menuMain = this;
	}
}
