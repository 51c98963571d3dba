/*
 * Wraps a list of IABehaviour objects in one object.
 */
using System.Collections.Generic;

namespace SydatiaWrapper
{
public class IABehaviourList
{
	public List<IABehaviour> list;
}
}
