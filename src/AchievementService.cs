/// <summary>
/// An empty class with no fields, methods or constructors declared.
/// </summary>
public class AchievementService
{
}
