/// <summary>
/// Lists dialog triggers; its only value is DURING.
/// </summary>
public enum DialogTrigger { DURING }
