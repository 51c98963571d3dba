/// <summary>
/// An item id paired with a Place, set either by constructor or through the public fields.
/// </summary>
public class ItemOnChar
{
	public int itemId;
	public Place place;

	public ItemOnChar()
	{
	}

	public ItemOnChar(int itemId, Place place)
	{
		this.itemId = itemId;
		this.place = place;
	}
}
