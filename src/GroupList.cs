/*
 * Wraps a list of Group objects in one object.
 */
using System.Collections.Generic;

namespace SydatiaWrapper
{
public class GroupList
{
	public List<Group> groupList;
}
}
