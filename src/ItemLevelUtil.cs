namespace County.Hero.Player.Models
{
public static class ItemLevelUtil
{
	/// <summary>
	/// The window covers the item level and the one below it, never under 1.
	/// </summary>
	public static int getMinLevelForItemLevel(int itemLevel)
	{
		return System.Math.Max(1, itemLevel - 1);
	}
}
}
