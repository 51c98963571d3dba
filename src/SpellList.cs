/*
 * Holds spells in its single spellList field.
 */
using System.Collections.Generic;

namespace SydatiaWrapper
{
public class SpellList
{
	public List<Spell> spellList;
}
}
