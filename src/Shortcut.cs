using System.Collections.Generic;
using UnityEngine;

public static class Shortcut
{
	/// <summary>
	/// Modifiers: a shortcut starting with one of them is told apart by its second key.
	/// </summary>
	public static List<KeyCode> CTRL_KEYS = new List<KeyCode> { KeyCode.LeftShift, KeyCode.LeftControl, KeyCode.RightControl };
}
