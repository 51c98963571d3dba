/*
 * Wraps a list of Item objects in one object.
 */
using System.Collections.Generic;

namespace SydatiaWrapper
{
public class ItemList
{
	public List<Item> itemList;
}
}
