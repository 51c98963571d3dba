using County.Game.Common;

/// <summary>
/// Life, mana and stamina are what casting costs.
/// </summary>
public class Spell : ObjectWithCaract
{
	public string name;

	public bool hasAnyCost()
	{
		return life != 0 || mana != 0 || stamina != 0;
	}

	public string getSpriteName()
	{
		return "sprites/spells/" + name;
	}
}
