/// <summary>
/// Help pages already read, kept in the Player section.
/// </summary>
public static class HelpService
{
	public static bool hasReadHelp(string helpId)
	{
		return PlayerModel.Instance.player.helpReadList.Contains(helpId);
	}

	public static void setHelpAsRead(string helpId)
	{
		if (!hasReadHelp(helpId))
		{
			PlayerModel.Instance.player.helpReadList.Add(helpId);
			PlayerModel.Instance.player.Save();
		}
	}
}
