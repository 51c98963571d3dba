/// <summary>
/// Registers itself on PlayerModel as the ladder scene at Start.
/// </summary>
public class LadderScene : SceneWithBack
{
	void Start()
	{
		PlayerModel.Instance.ladderScene = this;
	}
}
