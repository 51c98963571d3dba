/*
 * Shows a Y-button hint when a gamepad is present, and lets Y toggle the tooltip of the linked
 * image. This runs after each frame's updates.
 */
using UnityEngine;

[RequireComponent(typeof(UnityEngine.UI.Image))]
public class DisplayTooltipWithY : MonoBehaviour
{
	public ImageWithTooltip imageWithTooltip;
	public GameObject buttonY;
	public GameObject fightSceneSpellInfo;

	void LateUpdate()
	{
		if (!DevUtils.hasAGamePad())
		{
			buttonY.SetActive(false);
			return;
		}

		// The hint follows whether the image itself is visible in the hierarchy.
		buttonY.SetActive(imageWithTooltip.gameObject.activeInHierarchy);

		// While the spell info panel is open, the hint and the tooltip are both hidden and Y is
		// ignored.
		if (fightSceneSpellInfo != null && fightSceneSpellInfo.activeInHierarchy)
		{
			buttonY.SetActive(false);
			imageWithTooltip.tooltip.SetActive(false);
			return;
		}

		if (PlayerBindings.Instance.bindings.Y.WasPressed)
		{
			if (imageWithTooltip.tooltip.activeSelf)
			{
				imageWithTooltip.tooltip.SetActive(false);
			}
			else
			{
				imageWithTooltip.tooltip.SetActive(true);
			}
		}
	}
}
