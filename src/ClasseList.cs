/*
 * Wraps a list of Classe under the field classeList.
 */
using System.Collections.Generic;

namespace SydatiaWrapper
{
public class ClasseList
{
	public List<Classe> classeList;
}
}
