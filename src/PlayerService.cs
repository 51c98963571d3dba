/// <summary>
/// Campaign progress kept in the Player section: a quest is finished once it has a QuestFinished entry.
/// </summary>
public static class PlayerService
{
	public static QuestFinished getQuestFinishedInformation(int number)
	{
		QuestFinished questFinished = PlayerModel.Instance.player.questFinishedList.Find(q => q.questId == number);
		return questFinished ?? new QuestFinished(number, 0);
	}

	public static int getPourcentAchievedForQuest(int number)
	{
		return getQuestFinishedInformation(number).pourcentAchieved;
	}

	public static bool hasFinishQuest(int questId)
	{
		return PlayerModel.Instance.player.questFinishedList.Exists(q => q.questId == questId);
	}

	/// <summary>
	/// Keeps the best percentage reached for the quest.
	/// </summary>
	public static void saveQuestFinished(QuestFinished questFinished)
	{
		QuestFinished old = PlayerModel.Instance.player.questFinishedList.Find(q => q.questId == questFinished.questId);
		if (old == null)
		{
			PlayerModel.Instance.player.questFinishedList.Add(questFinished);
		}
		else if (questFinished.pourcentAchieved > old.pourcentAchieved)
		{
			old.pourcentAchieved = questFinished.pourcentAchieved;
		}
		PlayerModel.Instance.player.Save();
	}

	public static void unlockIcon(int icon)
	{
		if (!PlayerModel.Instance.player.unlockedIconList.Contains(icon))
		{
			PlayerModel.Instance.player.unlockedIconList.Add(icon);
			PlayerModel.Instance.player.Save();
		}
	}

	/// <summary>
	/// Deletes the saved sections and starts a new game in their place.
	/// </summary>
	public static void eraseAllDatas()
	{
		PlayerModel.Instance.reset();
		PlayerModel.Instance.FirstInitialization();
	}
}
