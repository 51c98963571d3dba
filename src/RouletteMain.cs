/// <summary>
/// On start, registers this scene as PlayerModel.Instance.rouletteScene.
/// </summary>
public class RouletteMain : GenericScene
{
	void Start()
	{
		PlayerModel.Instance.rouletteScene = this;
	}
}
