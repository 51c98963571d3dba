using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A scene's sprites by Resources path, each loaded once.
/// </summary>
public class SpriteImageCaching
{
	private Dictionary<string, Sprite> spriteByPath = new Dictionary<string, Sprite>();

	public Sprite GetSprite(string path)
	{
		Sprite sprite;
		if (!spriteByPath.TryGetValue(path, out sprite))
		{
			sprite = Resources.Load<Sprite>(path);
			spriteByPath[path] = sprite;
		}
		return sprite;
	}
}
