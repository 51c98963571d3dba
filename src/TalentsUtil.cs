using System.Collections.Generic;

/// <summary>
/// A level reached by a warrior in one talent.
/// </summary>
public class TalentLevel
{
	public int talentId;
	public int level;
}

public static class TalentsUtil
{
	/// <summary>
	/// Sum over the warrior's talents on that skill and caract of bonus times level.
	/// </summary>
	public static int getBonusInTalentForSkill(string caract, List<TalentLevel> talentLevelList, int skillId)
	{
		int bonus = 0;
		foreach (TalentLevel talentLevel in talentLevelList)
		{
			Talent talent = GameModel.Instance.getTalentWithId(talentLevel.talentId);
			if (talent != null && talent.skillId == skillId && caract == talent.caract)
			{
				bonus += talent.bonus * talentLevel.level;
			}
		}
		return bonus;
	}

	/// <summary>
	/// A talent with no caract unlocks its skill once it has a level.
	/// </summary>
	public static bool hasUnlockSkill(List<TalentLevel> talentLevelList, int skillId)
	{
		foreach (TalentLevel talentLevel in talentLevelList)
		{
			Talent talent = GameModel.Instance.getTalentWithId(talentLevel.talentId);
			if (talent != null && talent.skillId == skillId && talent.caract == null && talentLevel.level > 0)
			{
				return true;
			}
		}
		return false;
	}
}
