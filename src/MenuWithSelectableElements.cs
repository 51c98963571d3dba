/*
 * Keeps a list of selectable buttons and an index of the selected one, and marks that button as
 * selected. The list is built at Start, so ReloadNumberOfElements must run again whenever buttons
 * show, hide or lock. Input is ignored while a focused popup is open.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A gamepad menu over the active, unlocked ButtonMenuSelectable under it: while active, up and down
/// move the selection, which wraps at both ends.
/// </summary>
public class MenuWithSelectableElements : MonoBehaviour
{
	public bool isActive;
	public GameObject gameObjectToIgnoreInRaycastDetector;
	private List<ButtonMenuSelectable> elementList = new List<ButtonMenuSelectable>();
	private int currentSelectedItem;

	public void Start()
	{
		ReloadNumberOfElements();
	}

	public void LateUpdate()
	{
		if (!isActive || elementList.Count == 0 || RaycastDetector.isAnyPopupWithFocusOpened(gameObject, gameObjectToIgnoreInRaycastDetector))
		{
			return;
		}
		if (PlayerBindings.Instance.bindings.move.Up.WasPressed)
		{
			// Adding Count - 1 before the modulo steps back without going negative. With 4
			// elements, index 0 becomes (0 + 3) % 4 = 3.
			currentSelectedItem = (currentSelectedItem + elementList.Count - 1) % elementList.Count;
			refreshSelectedElement();
		}
		if (PlayerBindings.Instance.bindings.move.Down.WasPressed)
		{
			currentSelectedItem = (currentSelectedItem + 1) % elementList.Count;
			refreshSelectedElement();
		}
	}

	public void ReloadNumberOfElements()
	{
		elementList.Clear();
		foreach (ButtonMenuSelectable element in GetComponentsInChildren<ButtonMenuSelectable>())
		{
			if (element.gameObject.activeInHierarchy && !element.isLocked)
			{
				elementList.Add(element);
			}
		}
		// After a reload, an index past the new list falls back to the first element.
		if (currentSelectedItem >= elementList.Count)
		{
			currentSelectedItem = 0;
		}
	}

	/// <summary>
	/// Only an active menu shows a selected element.
	/// </summary>
	public void refreshSelectedElement()
	{
		// Clears every child, including those left out of the list, so none keeps an old
		// selection.
		foreach (ButtonMenuSelectable element in GetComponentsInChildren<ButtonMenuSelectable>())
		{
			element.isSelected = false;
		}
		if (isActive && currentSelectedItem < elementList.Count)
		{
			elementList[currentSelectedItem].isSelected = true;
		}
	}

	public void SetAsActive()
	{
		isActive = true;
		refreshSelectedElement();
	}

	public void SetAsUnactive()
	{
		isActive = false;
		refreshSelectedElement();
	}
}
