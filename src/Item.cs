using County.Game.Common;

/// <summary>
/// An item: type is set by the file it is read from (1 potion, 2 equipment, 3 resource); life,
/// mana and stamina are what it gives. Two items are equal when their ids are.
/// </summary>
public class Item : ObjectWithCaract
{
	public int item_id;
	public string name;
	public int type;
	public int lvl_req;
	public bool ignoreLevel;
	public bool onlyAvailableInDrop;
	public bool isEnchanted;
	public Place place;
	public SubCategory subCategory;
	public bool twoHandedWeapon;

	/// <summary>
	/// A bow takes both hands.
	/// </summary>
	public void refresh()
	{
		if (subCategory == SubCategory.bow)
		{
			twoHandedWeapon = true;
		}
	}

	public string getSpriteName()
	{
		return "sprites/items/item_" + item_id;
	}

	public override bool Equals(object obj)
	{
		Item item = obj as Item;
		return item != null && item.item_id == item_id;
	}

	public override int GetHashCode()
	{
		return item_id;
	}
}
