/*
 * Holds traps in its single trapList field.
 */
using System.Collections.Generic;

namespace SydatiaWrapper
{
public class TrapList
{
	public List<Trap> trapList;
}
}
