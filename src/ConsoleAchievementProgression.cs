/// <summary>
/// Pairs an achievement name with its progress; the empty constructor leaves them null and 0.
/// </summary>
public class ConsoleAchievementProgression
{
	public string achievement;
	public int progression;

	public ConsoleAchievementProgression()
	{
	}

	public ConsoleAchievementProgression(string achievement, int progression)
	{
		this.achievement = achievement;
		this.progression = progression;
	}
}
