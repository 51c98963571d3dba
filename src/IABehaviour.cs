/// <summary>
/// Empty class; IABehaviourList holds a list of it.
/// </summary>
public class IABehaviour
{
}
