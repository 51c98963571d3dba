/*
 * An action's keys; key2 stays KeyCode.None unless a second key is set.
 */
using UnityEngine;

public class PlayerShortcut
{
	public ShortcutAction action;
	public KeyCode key1;
	public KeyCode key2 = KeyCode.None;
}
