/// <summary>
/// Declares a workshop status enum for dungeons that has no values.
/// </summary>
public enum DungeonWorkshopStatus { }
