/// <summary>
/// An enum with NONE as its only member.
/// </summary>
public enum VaseType { NONE }
