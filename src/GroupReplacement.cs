namespace County.Hero.Dungeons
{
/// <summary>
/// Replaces a room's group once the player has read the dialog named by dialogCondition.
/// </summary>
public class GroupReplacement
{
	public Group group;
	public string dialogCondition;

	public bool doesPlayerRespectCondition()
	{
		return dialogCondition != null && PlayerModel.Instance.hasAlreadyReadDialogForCondition(dialogCondition);
	}
}
}
