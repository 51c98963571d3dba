/// <summary>
/// Four directions of a grid case: bottom, left, top, right.
/// </summary>
public enum CaseDirection { BOTTOM, LEFT, TOP, RIGHT }
