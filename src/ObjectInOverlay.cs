using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// A UI object on an overlay canvas, where Unity sends no OnMouse messages: OnMouseOver runs each
/// frame while the pointer is over it and OnMouseExit when it leaves.
/// </summary>
public class ObjectInOverlay : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
	private bool isPointerOver;

	public void OnPointerEnter(PointerEventData eventData)
	{
		isPointerOver = true;
	}

	public void OnPointerExit(PointerEventData eventData)
	{
		isPointerOver = false;
		OnMouseExit();
	}

	public void Update()
	{
		if (isPointerOver)
		{
			OnMouseOver();
		}
	}

	public virtual void OnMouseOver()
	{
	}

	public virtual void OnMouseExit()
	{
	}

	public virtual void OnMouseUp()
	{
	}

	public virtual void OnRightClick()
	{
	}
}
