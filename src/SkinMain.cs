/// <summary>
/// Registers itself as skinScene on start and keeps its own sprite cache.
/// </summary>
public class SkinMain : SceneWithBack
{
	public SpriteImageCaching imageCaching = new SpriteImageCaching();

	void Start()
	{
		PlayerModel.Instance.skinScene = this;
	}
}
