/*
 * Wraps a list of InspectableElement objects in one object.
 */
using System.Collections.Generic;

namespace SydatiaWrapper
{
public class InspectableElementList
{
	public List<InspectableElement> inspectableElementList;
}
}
