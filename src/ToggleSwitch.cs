/*
 * Switch identified by toggleId; only the id is serialized to XML, while type and activation
 * position are not.
 */
using UnityEngine;
using System.Xml.Serialization;

public class ToggleSwitch
{
	public int toggleId;

	[XmlIgnore]
	public ToggleSwitchType toggleSwitchType;

	[XmlIgnore]
	public int posXOfActivation;

	[XmlIgnore]
	public int posYOfActivation;

	public ToggleSwitch ()
	{

	}

	public ToggleSwitch (int toggleId)
	{
		this.toggleId = toggleId;
	}
}
