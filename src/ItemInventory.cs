/// <summary>
/// One inventory line: an item id and how many are held.
/// </summary>
public class ItemInventory
{
	public int itemId;
	public int number;
}
