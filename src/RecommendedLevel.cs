/// <summary>
/// Level bands for a recommendation, from any level up to level 10.
/// </summary>
public enum RecommendedLevel { ALL_LEVEL, LVL_3_AND_BEFORE, LVL_3_TO_5, LVL_5_TO_7, LVL_7_TO_9, LVL_10 }
