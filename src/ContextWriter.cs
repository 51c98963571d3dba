/*
 * Reads and writes text files, with relative paths resolved against Unity's persistent data
 * folder. Writing creates the file's directory first, then logs the written path.
 */
using System.IO;
using UnityEngine;

public static class ContextWriter
{
	public static string getPathOfFile(string relativePath)
	{
		return Path.Combine(Application.persistentDataPath, relativePath);
	}

	public static string ReadWithPath(string path)
	{
		return File.ReadAllText(path);
	}

	public static void WriteInFilePath(string path, string json)
	{
		Directory.CreateDirectory(Path.GetDirectoryName(path));
		File.WriteAllText(path, json);
		Debug.Log("file written : " + path);
	}
}
