using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Monsters of a room. monsterId is a position in GameModel's monster list.
/// </summary>
public class Group
{
	public List<MonsterInPosition> monsterInPositionList;
	public bool hasHeroicKey;

	public Group()
	{
		monsterInPositionList = new List<MonsterInPosition>();
	}

	public bool hasABoss()
	{
		return monsterInPositionList.Any(mip => GameModel.Instance.monsterList.ElementAt(mip.monsterId).isBoss);
	}

	/// <summary>
	/// Drops the run's state: the heroic key is placed again at each run.
	/// </summary>
	public void clean()
	{
		hasHeroicKey = false;
	}
}
