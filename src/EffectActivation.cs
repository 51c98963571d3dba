/// <summary>
/// Tells whether an effect is always active or only in fights.
/// </summary>
public enum EffectActivation { ALWAYS, IN_FIGHT }
