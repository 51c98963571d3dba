/// <summary>
/// Turns an effect level into a Roman numeral for display. Levels 2 to 5 map to II to V. Every
/// other level, including 1, gives an empty string.
/// </summary>
public class EffectLevelDisplayer{
	public static string getDisplayedEffectLevel(int spellLevel)
	{
		string displayedLevel = string.Empty;
		switch(spellLevel)
		{
			case 2:
				displayedLevel = "II";
				break;
			case 3:
				displayedLevel = "III";
				break;
			case 4:
				displayedLevel = "IV";
				break;
			case 5:
				displayedLevel = "V";
				break;
		}
		return displayedLevel;
	}
}
