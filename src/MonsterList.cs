/*
 * Wraps a list of Monster objects in one object.
 */
using System.Collections.Generic;

namespace SydatiaWrapper
{
public class MonsterList
{
	public List<Monster> monsterList;
}
}
