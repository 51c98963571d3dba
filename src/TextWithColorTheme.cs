/*
 * Each frame, after the updates, the Text colour is set again from a fixed table of RGB values, so
 * a colour set elsewhere is overwritten.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Colours this object's Text with the theme colour named by themeColor.
/// </summary>
public class TextWithColorTheme : MonoBehaviour
{
	public TextThemeColor themeColor;

	/// <summary>
	/// Changing themeColor at runtime shows on the next frame; the object needs a Text component,
	/// or GetComponent gives null and this throws.
	/// </summary>
	void LateUpdate()
	{
		GetComponent<Text>().color = getColor(themeColor);
	}

	private static Color getColor(TextThemeColor textThemeColor)
	{
		switch (textThemeColor)
		{
			case TextThemeColor.RED:
				return new Color(0.8f, 0.25f, 0.2f, 1);
			case TextThemeColor.DARK_ORANGE_TEXT:
				return new Color(0.75f, 0.4f, 0.1f, 1);
			case TextThemeColor.GREEN:
				return new Color(0.1f, 0.8f, 0.08f, 1);
			case TextThemeColor.CRIT:
				return new Color(1f, 0.6f, 0f, 1);
			case TextThemeColor.GREY:
				return new Color(0.5f, 0.5f, 0.5f, 1);
			case TextThemeColor.BLUE_TEXT:
				return new Color(0.3f, 0.5f, 0.9f, 1);
			case TextThemeColor.DARK_YELLOW_TEXT:
				return new Color(0.7f, 0.6f, 0.1f, 1);
			case TextThemeColor.PARADE:
				return new Color(0.6f, 0.6f, 0.8f, 1);
			// Any TextThemeColor not listed above falls back to this green.
			default:
				return new Color(0.2f, 0.9f, 0.5f, 1);
		}
	}
}
