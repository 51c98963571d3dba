/*
 * Holds skills in its single skillList field.
 */
using System.Collections.Generic;

namespace SydatiaWrapper
{
public class SkillList
{
	public List<Skill> skillList;
}
}
