public class CrafterLevel
{
	public int crafterId;
	public int level;
	public int exp;

	/// <summary>
	/// A level needs level * 100 exp; the rest carries over to the next one.
	/// </summary>
	public void winExp(int expWon)
	{
		exp += expWon;
		while (exp >= level * 100)
		{
			exp -= level * 100;
			level++;
		}
	}
}
