/*
 * Wraps a list of Crafter under the field crafterList.
 */
using System.Collections.Generic;

namespace SydatiaWrapper
{
public class CrafterList
{
	public List<Crafter> crafterList;
}
}
