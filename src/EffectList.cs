/*
 * Wraps a list of Effect under the field effectList.
 */
using System.Collections.Generic;

namespace SydatiaWrapper
{
public class EffectList
{
	public List<Effect> effectList;
}
}
