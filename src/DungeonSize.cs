/// <summary>
/// Lists four dungeon sizes: SMALL, MEDIUM, BIG and GIANT.
/// </summary>
public enum DungeonSize { SMALL, MEDIUM, BIG, GIANT }
