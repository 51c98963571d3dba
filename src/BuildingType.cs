/// <summary>
/// Lists the four building kinds whose levels BuilderUtils looks up.
/// </summary>
public enum BuildingType { HEART, ARCHITECT, BESTIARY, ENGINEER }
