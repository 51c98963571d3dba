/*
 * Holds stamina, mana and life, which Spell inherits as its costs.
 */
namespace County.Game.Common
{
public class ObjectWithCaract
{
	public int stamina;
	public int mana;
	public int life;
}
}
