/*
 * Shows the linked tooltip while the pointer is over the image.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

[RequireComponent(typeof(UnityEngine.UI.Image))]
public class ImageWithTooltip : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
	public GameObject tooltip;
	public bool hoverEnabled = true;

	public void OnPointerEnter(PointerEventData eventData)
	{
		// hoverEnabled only blocks showing the tooltip; leaving the image always hides it.
		if (hoverEnabled)
		{
			tooltip.SetActive(true);
		}
	}

	public void OnPointerExit(PointerEventData eventData)
	{
		tooltip.SetActive(false);
	}
}
