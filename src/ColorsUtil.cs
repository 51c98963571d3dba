using System;
using System.Collections.Generic;
using UnityEngine;

public static class ColorsUtil
{
	public static Color blueColorForEffect = new Color(0.33f, 0.6f, 1f);

	/// <summary>
	/// count colours spread evenly around the hue wheel, so linked portals are told apart.
	/// </summary>
	public static List<Color> getPortalColorList(int count)
	{
		List<Color> colors = new List<Color>();
		for (int i = 0; i < count; i++) {
			float h = 6f * i / count;
			colors.Add(new Color(hueChannel(5, h), hueChannel(3, h), hueChannel(1, h)));
		}
		return colors;
	}

	private static float hueChannel(int n, float h)
	{
		float k = (n + h) % 6f;
		return 1f - Math.Max(0f, Math.Min(1f, Math.Min(k, 4f - k)));
	}
}
