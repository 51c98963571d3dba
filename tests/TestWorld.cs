using System.Reflection;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// A fresh engine and game for each test: an empty scene, an empty save folder and no game singleton.
public static class TestWorld
{
	public static string Fresh()
	{
		string dir = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		EngineHost.Reset(dir);
		foreach (Type type in typeof(PlayerModel).Assembly.GetTypes())
			foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (!field.IsLiteral && !field.IsInitOnly && field.Name.ToLowerInvariant() == "instance" && !type.IsGenericTypeDefinition)
					field.SetValue(null, null);
		return dir;
	}
}
