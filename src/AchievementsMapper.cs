/*
 * Every lookup scans the stat, id and maximum triples below in order, so one stat can feed several
 * achievements. For example, CRAFT gives craft_10 and craft_100. The Android and iOS lookups both
 * return the same list from GetAchievementIds. The PS4 list is every id with no filter.
 */
using System.Collections.Generic;

/// <summary>
/// The game stats and the achievements they count towards, the same ids on every platform. An
/// achievement of one step is unlocked; one of more steps is incremental up to its maximum.
/// </summary>
public static class AchievementsMapper
{
	/// <summary>
	/// Order matters here, because isIncremental reads only the first entry of a stat. Each id
	/// appears once, so a search by id finds at most one match.
	/// </summary>
	static readonly (string stat, string id, int max)[] achievements = {
		("SECONDARY_EVENT_INSPECTED", "secondary_event_inspected_100", 100),
		("SECONDARY_EVENT_INSPECTED", "secondary_event_inspected_1000", 1000),
		("CRAFT", "craft_10", 10),
		("CRAFT", "craft_100", 100),
		("CRAFT_POTION", "craft_potion_25", 25),
		("WIN_ARENA_MATCH", "win_arena_match_10", 10),
		("WIN_ARENA_MATCH", "win_arena_match_50", 50),
		("PLAY_MATCH_WITH_FRIEND", "play_match_with_friend_10", 10),
		("DUNGEON_FINISHED", "dungeon_finished_10", 10),
		("DUNGEON_FINISHED", "dungeon_finished_100", 100),
		("SCOUT_SKILL_USED", "scout_skill_used_50", 50),
		("BAIT_SKILL_USED", "bait_skill_used_25", 25),
		("TRAP_DETECTION", "trap_detection_25", 25),
		("HEROES_UNLOCKED", "heroes_unlocked_10", 10),
		("HEROES_LEVEL_10", "heroes_level_10_10", 10),
		("CURRENT_QUEST", "current_quest_10", 10),
		("CURRENT_QUEST", "current_quest_29", 29),
		("CURRENT_QUEST", "current_quest_48", 48),
		("CURRENT_QUEST", "current_quest_69", 69),
		("HEROIC_QUEST", "heroic_quest_69", 69),
		("GOLD", "gold_10000", 10000),
		("GOLD", "gold_100000", 100000),
		("GAMBLING", "gambling_100", 100),
		("FINISH_A_FULL_MANOR", "finish_a_full_manor", 1),
		("BEAT_MELINDA", "beat_melinda", 1),
		("BUILD_VAMPIRIC_DAGGER", "build_vampiric_dagger", 1),
	};

	/// <summary>
	/// Ids come back in table order, so GOLD gives gold_10000 and then gold_100000. An unknown stat
	/// gives an empty list, not null.
	/// </summary>
	static List<string> GetAchievementIds(string gameStat)
	{
		List<string> ids = new List<string>();
		foreach (var achievement in achievements)
		{
			if (achievement.stat == gameStat)
			{
				ids.Add(achievement.id);
			}
		}
		return ids;
	}

	public static List<string> getAndroidAchievementIdForGameStat(string gameStat)
	{
		return GetAchievementIds(gameStat);
	}

	public static List<string> getiOSAchievementIdForGameStat(string stat)
	{
		return GetAchievementIds(stat);
	}

	/// <summary>
	/// Returns all 26 ids in table order, with no duplicates.
	/// </summary>
	public static List<string> GetPS4TrophiesList()
	{
		List<string> ids = new List<string>();
		foreach (var achievement in achievements)
		{
			ids.Add(achievement.id);
		}
		return ids;
	}

	/// <summary>
	/// Only the first entry of the stat decides: CRAFT has max 10 and gives true, BEAT_MELINDA has
	/// max 1 and gives false. An unknown stat also gives false.
	/// </summary>
	public static bool isIncremental(string gameStat)
	{
		foreach (var achievement in achievements)
		{
			if (achievement.stat == gameStat)
			{
				return achievement.max > 1;
			}
		}
		return false;
	}

	/// <summary>
	/// An unknown id counts as one step.
	/// </summary>
	public static int getMaxNumberForAchievement(string achievementId)
	{
		// A match returns that entry's maximum, so gold_100000 gives 100000.
		foreach (var achievement in achievements)
		{
			if (achievement.id == achievementId)
			{
				return achievement.max;
			}
		}
		return 1;
	}
}
