/// <summary>
/// Holds an effect's data; its sprite path comes from effectId, so id 4 gives
/// sprites/effects/effect_4.
/// </summary>
public class Effect
{
	public int effectId;
	public string name;
	public bool buff;
	public int damagePerTurn;
	public bool availableInSecondaryEvent;

	public string getSpriteName()
	{
		return "sprites/effects/effect_" + effectId;
	}
}
