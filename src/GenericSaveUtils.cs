/*
 * Writes and reads text files, catching any exception. On failure the error is logged, its message
 * goes to the callback's error, and a read returns null. On success the callback's success gets
 * the text, and a read also returns it.
 */
using System;
using System.IO;
using UnityEngine;

namespace GenericSave
{
/// <summary>
/// Files under persistentDataPath. The callback, when given, gets the text read or written, or the error.
/// </summary>
public static class GenericSaveUtils
{
	public static void SaveInFile(string json, string fileName, StorageCallback storageCallback)
	{
		try {
			File.WriteAllText(Path.Combine(Application.persistentDataPath, fileName), json);
		} catch (Exception e) {
			Debug.LogError("can't save " + fileName + " : " + e.Message);
			storageCallback?.error(e.Message);
			return;
		}
		// success runs outside the try, so an exception thrown by the callback is not reported as
		// a write error.
		storageCallback?.success(json);
	}

	public static string ReadFromFile(string filename, StorageCallback storageCallback)
	{
		string json;
		try {
			json = File.ReadAllText(Path.Combine(Application.persistentDataPath, filename));
		} catch (Exception e) {
			Debug.Log("can't read " + filename + " : " + e.Message);
			storageCallback?.error(e.Message);
			return null;
		}
		storageCallback?.success(json);
		return json;
	}
}
}
