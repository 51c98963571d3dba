/// <summary>
/// Friend match modes, with NORMAL the only one; services send it as an int.
/// </summary>
public enum GameMode { NORMAL }
