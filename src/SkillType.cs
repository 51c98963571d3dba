/// <summary>
/// Whether a skill is passive or active; SkillsBar shows only ACTIVE ones.
/// </summary>
public enum SkillType { PASSIVE, ACTIVE }
