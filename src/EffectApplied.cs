/// <summary>
/// An effect on a fighter that changes one of its characteristics by value.
/// </summary>
public class EffectApplied
{
	public string caract;
	public int value;
}
