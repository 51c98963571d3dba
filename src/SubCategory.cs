/// <summary>
/// Item subcategories; Warrior.hasEquippedABow looks for bow on the equipped weapon.
/// </summary>
public enum SubCategory { none, bow }
