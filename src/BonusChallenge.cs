/// <summary>
/// Lists three bonus challenges: MAX_POTION_3, EXPLORED_100_POURCENT and NO_DEATH.
/// </summary>
public enum BonusChallenge { MAX_POTION_3, EXPLORED_100_POURCENT, NO_DEATH }
