/*
 * Logs a title and a message, joined by a space, to Unity's console.
 */
using UnityEngine;

namespace utils
{
public static class DebugUtils
{
	public static void displayMessage(string title, string message)
	{
		Debug.Log(title + " " + message);
	}
}
}
