/*
 * Makes a Button tint grey on hover and press, and play a click sound. The sound plays when the
 * pointer goes down or when the action is confirmed through the menu-selection base class.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Button))]
[ExecuteInEditMode]
public class CustomButton : ButtonMenuSelectable
{
	UnityEngine.Color baseColor = new UnityEngine.Color(1f, 1f, 1f, 1f);
	UnityEngine.Color highlightColor = new UnityEngine.Color(0.7f, 0.7f, 0.7f, 1f);
	UnityEngine.Color pressedColor = new UnityEngine.Color(0.5f, 0.5f, 0.5f);

	public bool shouldCallButtonAction = true;


	public void Start()
	{
		base.Start();

		Button button = GetComponent<Button>();
		// Forces colour tint and overwrites the normal, highlighted and pressed colours on every
		// Start, so colours set in the inspector are replaced.
		button.transition = Selectable.Transition.ColorTint;
		ColorBlock currentButtonColor = button.colors;
		currentButtonColor.normalColor = baseColor;
		currentButtonColor.highlightedColor = highlightColor;
		currentButtonColor.pressedColor = pressedColor;
		button.colors = currentButtonColor;

		if (GetComponent<UnityEngine.EventSystems.EventTrigger>() == null)
		{
			this.gameObject.AddComponent<UnityEngine.EventSystems.EventTrigger>();
		}

		UnityEngine.EventSystems.EventTrigger eventTrigger = GetComponent<UnityEngine.EventSystems.EventTrigger>();
		// All existing trigger entries are removed before adding the single one. Running Start
		// again therefore never stacks duplicate click sounds.
		eventTrigger.triggers.RemoveRange(0, eventTrigger.triggers.Count);

		UnityEngine.EventSystems.EventTrigger.Entry entryUp = new UnityEngine.EventSystems.EventTrigger.Entry();
		// Despite the method name, the sound fires on pointer down, before the click completes.
		entryUp.eventID = UnityEngine.EventSystems.EventTriggerType.PointerDown;
		entryUp.callback.AddListener((eventData) => { OnMouseUp(); });
		eventTrigger.triggers.Add(entryUp);

		// Requires an AudioSource on the same object; without one, this line throws.
		GetComponent<AudioSource>().playOnAwake = false;
	}

	public override void validateAction()
	{
		OnMouseUp();
		// Plays the click sound, then runs the Button's onClick listeners as if it were clicked.
		GetComponent<Button>().onClick.Invoke();
	}

	public void OnMouseUp()
	{
		playSoundClick();
	}

	public void playSoundClick()
	{
		play("button_click");
	}
}
