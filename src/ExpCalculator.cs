/// <summary>
/// Gives 20 experience per ingredient, so three ingredients yield 60.
/// </summary>
public static class ExpCalculator
{
	public static int getExpForNumberOfIngredients(int count)
	{
		return count * 20;
	}
}
