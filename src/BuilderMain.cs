/// <summary>
/// A menu scene that registers itself on PlayerModel as builderMain when it starts.
/// </summary>
public class BuilderMain : SceneWithMenu
{
	void Start()
	{
		PlayerModel.Instance.builderMain = this;
	}
}
