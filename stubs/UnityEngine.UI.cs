// SKELETON
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using InControl;
using Steamworks;
using SA.Common.Models;
using Object = UnityEngine.Object;

namespace UnityEngine.UI
{
public class Button : Selectable
{
	public Button.ButtonClickedEvent onClick;
	public class ButtonClickedEvent : UnityEvent
	{
	
	}
}

public struct ColorBlock
{
	public Color pressedColor;
	public Color highlightedColor;
	public Color normalColor;
}

public class Dropdown : Selectable
{
	public virtual void RefreshShownValue() { throw new System.NotImplementedException("Dropdown.RefreshShownValue"); }
	public int value;
	public List<Dropdown.OptionData> options;
	public class OptionData
	{
	
	}
}

public class Graphic : UIBehaviour
{
	public Color color;
}

public class Image : MaskableGraphic
{
	public Sprite sprite;
}

public class InputField : Selectable
{
	public string text;
}

public class MaskableGraphic : Graphic
{

}

public class Selectable : UIBehaviour
{
	public bool interactable;
	public ColorBlock colors;
	public Selectable.Transition transition;
	public enum Transition { ColorTint }
}

public class Slider : Selectable
{
	public float value;
}

public class Text : MaskableGraphic
{
	public string text;
}
}
