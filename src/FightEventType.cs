/// <summary>
/// Lists fight event types; its only value is NONE.
/// </summary>
public enum FightEventType { NONE }
