using UnityEngine;

/// <summary>
/// A button that a gamepad menu can select: the selected one shows its highlight and A validates it
/// unless it is locked. Its click sound goes through SoundPlayer.
/// </summary>
public class ButtonMenuSelectable : SoundPlayer
{
	public bool isLocked;
	public bool isSelected;
	public GameObject selectedHighlight;

	public void LateUpdate()
	{
		if (selectedHighlight != null)
		{
			selectedHighlight.SetActive(isSelected && !isLocked);
		}
		if (isSelected && !isLocked && DevUtils.hasAGamePad() && PlayerBindings.Instance.bindings.A.WasPressed)
		{
			validateAction();
		}
	}

	public virtual void validateAction()
	{
	}
}
