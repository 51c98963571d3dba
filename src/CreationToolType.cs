/// <summary>
/// Lists four creation tool modes: select, draw, move and delete.
/// </summary>
public enum CreationToolType { SELECT, DRAW, MOVE, DELETE }
