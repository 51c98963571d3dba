using UnityEngine;

/// <summary>
/// Linked to a room; its type decides what that room hides or reveals depending on
/// isRevealedByToggle.
/// </summary>
public class ToggleSwitchAction
{
	// type of what we need to reveal
	public int toggleSwitchId;
	public ToggleSwitchType toggleSwitchType;

	public ToggleSwitchAction ()
	{
	}
}
