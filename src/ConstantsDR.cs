using UnityEngine;

public static class ConstantsDR
{
	public static Color blurColor = new Color(0f, 0f, 0f, 0.7f);

	/// <summary>
	/// The game's page on the store of the platform it runs on.
	/// </summary>
	public static string GetStoreURL()
	{
		if (DevUtils.isAndroid())
		{
			return "market://details?id=YOUR_ANDROID_PACKAGE_ID";
		}
		if (DevUtils.isIOS())
		{
			return "itms-apps://itunes.apple.com/app/idYOUR_IOS_APP_ID";
		}
		return "https://store.steampowered.com/app/YOUR_STEAM_APP_ID";
	}
}
