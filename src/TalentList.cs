/*
 * Holds talents in its single talentList field.
 */
using System.Collections.Generic;

namespace SydatiaWrapper
{
public class TalentList
{
	public List<Talent> talentList;
}
}
