using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A help's button in the help overlay works while a help is open; one outside the overlay works only
/// while none is.
/// </summary>
public class TutoButton : MonoBehaviour
{
	public bool notInOverlay;

	void LateUpdate()
	{
		GetComponent<Button>().interactable = notInOverlay != RaycastDetector.isAnyHelpOpen();
	}
}
