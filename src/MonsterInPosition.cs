/// <summary>
/// One entry of a Group's monster list, holding only monsterId.
/// </summary>
public class MonsterInPosition
{
	public int monsterId;
}
