/*
 * Gathers, warrior by warrior in team order, each class skill that is active and unlocked for that
 * warrior, then shows them in the image slots in that order.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The exploration bar of the team's unlocked active skills, one icon a slot.
/// </summary>
public class SkillsBar : MonoBehaviour
{
	public List<Image> skillImages;

	public void loadSkillsBar()
	{
		List<Skill> skills = new List<Skill>();
		foreach (Warrior warrior in TeamService.GetWarriorList())
		{
			foreach (int index in warrior.getClasse().skillList)
			{
				Skill skill = GameModel.Instance.skillList[index];
				if (skill.type == SkillType.ACTIVE && skill.isSkillUnlocked(warrior))
				{
					skills.Add(skill);
				}
			}
		}
		for (int i = 0; i < skillImages.Count; i++)
		{
			// With three skills and five images, slots 3 and 4 are hidden; skills beyond the slot
			// count are not shown.
			skillImages[i].gameObject.SetActive(i < skills.Count);
			if (i < skills.Count)
			{
				skillImages[i].sprite = Resources.Load<Sprite>(skills[i].getImagePath());
			}
		}
	}
}
