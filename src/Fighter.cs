using UnityEngine;

/// <summary>
/// A combatant of the fight: a monster when it holds one, a hero otherwise.
/// </summary>
public class Fighter : MonoBehaviour
{
	public GameObject dialogBox;
	public Monster monster;

	public bool isAMonster()
	{
		return monster != null;
	}
}
