using UnityEngine;

public static class SupportedResolutionUtils
{
	private static readonly int[,] RESOLUTIONS = { { 1280, 720 }, { 1366, 768 }, { 1600, 900 }, { 1920, 1080 }, { 2560, 1440 } };

	/// <summary>
	/// The largest supported resolution that fits the screen, else the smallest one.
	/// </summary>
	public static SupportedResolution GetTheBestResolution()
	{
		int best = 0;
		for (int i = 1; i < RESOLUTIONS.GetLength(0); i++)
		{
			if (RESOLUTIONS[i, 0] <= Screen.width && RESOLUTIONS[i, 1] <= Screen.height)
			{
				best = i;
			}
		}
		return new SupportedResolution { width = RESOLUTIONS[best, 0], height = RESOLUTIONS[best, 1] };
	}
}
