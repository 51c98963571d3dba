/*
 * Holds quests in its single questList field.
 */
using System.Collections.Generic;

namespace SydatiaWrapper
{
public class QuestList
{
	public List<Quest> questList;
}
}
