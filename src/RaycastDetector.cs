/*
 * Decides whether pointer input should be blocked because a focusing popup, an info container or a
 * help window is open, or because a timed lock is active. Open windows are found by tag on every
 * call, and only objects that are active themselves count. The popup check combines the lock with
 * the other checks in order.
 */
using System;
using UnityEngine;

public class RaycastDetector
{
	/// <summary>
	/// Until this UTC moment, every popup check reports blocked. MinValue means there is no lock.
	/// </summary>
	public static DateTime timeBeforeUse = DateTime.MinValue;

	public static void addSecInTimer(double seconds)
	{
		// Replaces any earlier lock rather than extending it. For example, 0.5 blocks input for
		// half a second from now.
		timeBeforeUse = DateTime.UtcNow.AddSeconds(seconds);
	}

	//cheat helper : when a help is opened, we can't hover any button
	public static bool isAnyHelpOpen()
	{
		GameObject[] helpObjects = GameObject.FindGameObjectsWithTag("helpWindow");
		foreach (GameObject helpObject in helpObjects)
		{
			if (helpObject.activeSelf)
			{
				return true;
			}
		}
		return false;
	}

	public static bool hasAnyInfoContainerOpen(GameObject currentGameObject)
	{
		GameObject[] infoContainers = GameObject.FindGameObjectsWithTag("infoContainer");
		foreach (GameObject infoContainer in infoContainers)
		{
			if (infoContainer.activeSelf)
			{
				// With a null argument, any open container blocks. Otherwise, only the given
				// object itself is excluded.
				if (currentGameObject == null || (currentGameObject != null && !infoContainer.Equals(currentGameObject)))
				{
					return true;
				}
			}
		}
		return false;
	}

	public static bool isAnyPopupWithFocusOpened()
	{
		return isAnyPopupWithFocusOpened(null, null);
	}

	public static bool isAnyPopupWithFocusOpened(GameObject currentGameObject)
	{
		return isAnyPopupWithFocusOpened(currentGameObject, null);
	}

	public static bool isAnyPopupWithFocusOpened(GameObject currentGameObject, GameObject gameObjectToIgnoreInRaycast)
	{
		// The difference is negative while the current time is still before timeBeforeUse.
		if (DateTime.UtcNow.Subtract(timeBeforeUse).TotalMilliseconds < 0)
		{
			return true;
		}

		// On mobile, only the timed lock applies; popups, containers and help windows are not
		// checked.
		if (DevUtils.isMobile())
			return false;

		GameObject[] popups = GameObject.FindGameObjectsWithTag("PopupWindowWithFocus");
		foreach (GameObject popup in popups)
		{
			// A popup blocks unless it is the current object, the ignored object, or an ancestor
			// of the current object.
			if (popup.activeSelf && !popup.Equals(currentGameObject) && !popup.Equals(gameObjectToIgnoreInRaycast))
			{
				if (currentGameObject != null)
				{
					if (!isParentOfGameObject(currentGameObject, popup))
					{
						return true;
					}
				}
				else
				{
					return true;
				}
			}
		}

		// Containers are checked against the ignored object, not against currentGameObject.
		if (hasAnyInfoContainerOpen(gameObjectToIgnoreInRaycast))
		{
			return true;
		}

		if (isAnyHelpOpen())
		{
			return true;
		}

		return false;
	}

	public static bool isParentOfGameObject(GameObject child, GameObject parent)
	{
		GameObject currentGameObject = child;
		// Walks at most ten ancestors and never compares the child itself. A parent further up is
		// not found, and the method returns false.
		for (int i = 0; currentGameObject.transform.parent != null && i < 10; i++)
		{
			currentGameObject = currentGameObject.transform.parent.gameObject;
			if (parent.Equals(currentGameObject))
			{
				return true;
			}
		}
		return false;
	}
}
