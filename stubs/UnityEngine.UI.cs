// Stand-in for UnityEngine.UI: the UI components as plain data holders; Button.onClick calls its listeners.
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
public class Graphic : UIBehaviour
{
	public Color color = new Color(1, 1, 1, 1);
}
public class MaskableGraphic : Graphic {}

public class Text : MaskableGraphic
{
	public string text;
}

public class Image : MaskableGraphic
{
	public Sprite sprite;
}

/// <summary>
/// Unity's ColorBlock also has disabledColor, colorMultiplier and fadeDuration; this stub keeps
/// three colors.
/// </summary>
public struct ColorBlock
{
	public Color normalColor;
	public Color highlightedColor;
	public Color pressedColor;
}

public class Selectable : UIBehaviour
{
	/// <summary>
	/// Unity also offers None, SpriteSwap and Animation here.
	/// </summary>
	public enum Transition { ColorTint }
	public bool interactable = true;
	public ColorBlock colors;
	public Transition transition = Transition.ColorTint;
}

public class Button : Selectable
{
	public class ButtonClickedEvent : UnityEvent {}
	public ButtonClickedEvent onClick = new ButtonClickedEvent();
}

public class InputField : Selectable
{
	public string text { get; set; } = "";
}

public class Slider : Selectable
{
	public float value;
}

public class Dropdown : Selectable
{
	public class OptionData
	{
		public string text;
		public OptionData() {}
		public OptionData(string text) { this.text = text; }
	}
	public int value;
	public List<OptionData> options = new List<OptionData>();
	public Text captionText;
	public void RefreshShownValue()
	{
		if (captionText != null) captionText.text = value >= 0 && value < options.Count ? options[value].text : "";
	}
}
}
