/// <summary>
/// Declares a dungeon category enum that has no values.
/// </summary>
public enum DungeonCategory { }
