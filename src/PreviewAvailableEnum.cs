/// <summary>
/// An enum declared with no members, so only its default zero value exists.
/// </summary>
public enum PreviewAvailableEnum { }
