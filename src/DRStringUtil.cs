public static class DRStringUtil
{
	/// <summary>
	/// "life" gives "Life"; null and empty come back unchanged.
	/// </summary>
	public static string FirstCharToUpper(string text)
	{
		if (string.IsNullOrEmpty(text))
		{
			return text;
		}
		return char.ToUpper(text[0]) + text.Substring(1);
	}
}
