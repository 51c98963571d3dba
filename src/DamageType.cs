/// <summary>
/// Splits damage into two kinds: physical and magical.
/// </summary>
public enum DamageType { PHYSICAL, MAGICAL }
