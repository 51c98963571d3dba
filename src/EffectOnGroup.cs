/// <summary>
/// An effect waiting to be applied to a monster group. Two entries are equal when they hold the
/// same effect id for the same group.
/// </summary>
public class EffectOnGroup
{
	public Effect effect;
	public Group group;

	public EffectOnGroup() {}

	public EffectOnGroup(Effect effect, Group group)
	{
		this.effect = effect;
		this.group = group;
	}

	public override bool Equals(object obj)
	{
		EffectOnGroup other = obj as EffectOnGroup;
		return other != null && other.effect.effectId == effect.effectId && Equals(other.group, group);
	}

	public override int GetHashCode()
	{
		return effect.effectId;
	}
}
