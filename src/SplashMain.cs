/// <summary>
/// On start, registers this scene as PlayerModel.Instance.splashMain.
/// </summary>
public class SplashMain : GenericScene
{
	void Start()
	{
		PlayerModel.Instance.splashMain = this;
	}
}
