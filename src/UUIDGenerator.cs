using System;
using UnityEngine;

public class UUIDGenerator{

	/// <summary>
	/// Language, hex seconds since 1970-01-01 08:00 UTC, hex Time.time in microseconds and a random
	/// hex; e.g. a time of 2.5 s gives "2625A0".
	/// </summary>
	public static String GetUniqueID()
	{
		System.Random rand1 = new System.Random();
		System.DateTime epochStart = new System.DateTime(1970, 1, 1, 8, 0, 0, System.DateTimeKind.Utc);
		double timestamp = (System.DateTime.UtcNow - epochStart).TotalSeconds;
		String uniqueID = Application.systemLanguage+"-"+string.Format("{0:X}", Convert.ToInt64(timestamp))+"-"+string.Format("{0:X}", Convert.ToInt64(UnityEngine.Time.time * 1000000))+"-"+string.Format("{0:X}", rand1.Next(1000000000));
		return uniqueID;
	}



	/// will call and save the unique id, for secret keys, we need to store it because if the user install and reinstall the game, we need to use the
	/// same id ! in such a case, we can use the cloud backup of device to get our previous unique id ! yeah
	public static String GetUniqueIDForSecretKey()
	{
		String key = "ID";
		byte[] randomBytes = new byte[4];
		using (System.Security.Cryptography.RNGCryptoServiceProvider rng = new System.Security.Cryptography.RNGCryptoServiceProvider())
		{
			rng.GetBytes(randomBytes);
		}
		// Keeps the random part below 1000000000.
		int randomValue = (int)(BitConverter.ToUInt32(randomBytes, 0) % 1000000000);
		System.DateTime epochStart = new System.DateTime(1970, 1, 1, 8, 0, 0, System.DateTimeKind.Utc);
		double timestamp = (System.DateTime.UtcNow - epochStart).TotalSeconds;
		String uniqueID = Application.systemLanguage+"-"+string.Format("{0:X}", Convert.ToInt64(timestamp))+"-"+string.Format("{0:X}", Convert.ToInt64(UnityEngine.Time.time * 1000000))+"-"+string.Format("{0:X}", randomValue);
		// A stored "ID" always wins; the new ID is saved only on the first call, so it stays fixed
		// for this device's PlayerPrefs.
		if(PlayerPrefs.HasKey(key))
		{
			uniqueID= PlayerPrefs.GetString(key);
		}
		else
		{
			PlayerPrefs.SetString(key,uniqueID);
			PlayerPrefs.Save();
		}
		return uniqueID;
	}
}
