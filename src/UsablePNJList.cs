/*
 * Holds usablePNJList, a list of strings.
 */
using System.Collections.Generic;

namespace SydatiaWrapper
{
public class UsablePNJList
{
	public List<string> usablePNJList;
}
}
