using System.Collections.Generic;
using County.Game.Common;

/// <summary>
/// A hero class: base life, mana and stamina (ObjectWithCaract) and their gain per level
/// (pl_*), the indexes of its spells and skills.
/// </summary>
public class Classe : ObjectWithCaract
{
	public int classeId;
	public string name;
	public int pl_life;
	public int pl_mana;
	public int pl_stamina;
	public List<int> spellList;
	public List<int> skillList;

	/// <summary>
	/// Example: class "mage", skin 2 gives "sprites/faces/mage_2".
	/// </summary>
	public string getFaceName(int skin)
	{
		return "sprites/faces/" + name + "_" + skin;
	}
}
