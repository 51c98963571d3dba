using System.Collections.Generic;

public static class StatsCalculator
{
	/// <summary>
	/// The value with the applied effects on that characteristic added; a lowering can also be shown
	/// in percent of the value, e.g. 10 lowered by 3 gives "7 (-30%)".
	/// </summary>
	public static string getTextInfoForCaract(string caract, int value, bool showReductionInPourcent, List<EffectApplied> effectAppliedList)
	{
		int bonus = 0;
		if (effectAppliedList != null)
		{
			foreach (EffectApplied effectApplied in effectAppliedList)
			{
				if (effectApplied.caract == caract)
				{
					bonus += effectApplied.value;
				}
			}
		}
		string text = (value + bonus).ToString();
		if (showReductionInPourcent && bonus < 0 && value > 0)
		{
			text += " (" + (bonus * 100 / value) + "%)";
		}
		return text;
	}
}
