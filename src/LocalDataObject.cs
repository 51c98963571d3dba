using System.IO;
using LitJson;
using UnityEngine;

/// <summary>
/// A save section stored as JSON under the subclass's STORAGE_FILE in persistentDataPath (and its backup folder).
/// </summary>
public class LocalDataObject
{
	static LocalDataObject()
	{
		// Ids over int range (workshop ids) are read back as long.
		JsonMapper.RegisterImporter<long, ulong>(v => (ulong)v);
	}

	private string fileName()
	{
		return (string)GetType().GetField("STORAGE_FILE").GetValue(this);
	}

	private string path(string folder)
	{
		return Application.persistentDataPath + folder + "/" + fileName();
	}

	// A missing file reads as "{}", which maps to a fresh section.
	private static string read(string file)
	{
		return File.Exists(file) ? File.ReadAllText(file) : "{}";
	}

	public string Load()
	{
		return read(path(""));
	}

	public string LoadFromBackup()
	{
		return read(path("/backup"));
	}

	public void Save()
	{
		File.WriteAllText(path(""), JsonMapper.ToJson(this));
	}

	public void SaveInBackup()
	{
		File.WriteAllText(path("/backup"), JsonMapper.ToJson(this));
	}

	public void Delete()
	{
		File.Delete(path(""));
	}

	public void SaveInCloud()
	{
		PlatformIntegrationManager.Instance.platformService.SaveInCloud(JsonMapper.ToJson(this), fileName());
	}
}
