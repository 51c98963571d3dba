/*
 * Wraps a list of Achievement under the field achievementList.
 */
using System.Collections.Generic;

namespace SydatiaWrapper
{
public class AchievementList
{
	public List<Achievement> achievementList;
}
}
