/// <summary>
/// On start, registers this scene as PlayerModel.Instance.settingsMain.
/// </summary>
public class SettingsMain : SceneWithBack
{
	void Start()
	{
		PlayerModel.Instance.settingsMain = this;
	}
}
