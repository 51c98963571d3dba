/// <summary>
/// Lists dialog conditions: default, a dialog already read, or a room visited.
/// </summary>
public enum DialogCondition { DEFAULT, HAS_READ_DIALOG, HAS_VISITED_ROOM }
