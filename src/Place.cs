/// <summary>
/// The two equipment slots a warrior's items are placed in.
/// </summary>
public enum Place { WEAPON, LEFT_HAND }
