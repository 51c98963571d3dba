using System.Collections.Generic;

/// <summary>
/// spellList holds positions in GameModel's spell list; a monster needs one without cost to
/// attack, unless it is an obstacle.
/// </summary>
public class Monster
{
	public string name;
	public int threat;
	public bool isBoss;
	public bool isAnObstacle;
	public List<int> spellList = new List<int>();
	public List<int> effectResistanceList = new List<int>();
	public List<DropRate> dropRateList = new List<DropRate>();

	public string getFaceName()
	{
		return "sprites/monsters/" + name;
	}
}
