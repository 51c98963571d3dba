/*
 * Wraps the required Dropdown to replace its options and to set or read the selected index.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

[RequireComponent(typeof(Dropdown))]
public class DRDropdown : MonoBehaviour
{
	public DRDropdown()
	{

	}

	void Start()
	{

	}

	void Update()
	{

	}

	/// <summary>
	/// Clears the existing options first, so the menu ends up holding exactly optionsList, in
	/// order. The selected index is not changed here.
	/// </summary>
	public void Load(List<string> stringList, List<Dropdown.OptionData> optionsList)
	{
		GetComponent<Dropdown>().options.Clear();
		foreach (Dropdown.OptionData option in optionsList)
		{
			GetComponent<Dropdown>().options.Add(option);
		}
	}

	public void changeValue(int value)
	{
		GetComponent<Dropdown>().value = value;
		// Updates the caption so it shows the newly selected option.
		GetComponent<Dropdown>().RefreshShownValue();
	}

	public int getValue()
	{
		return GetComponent<Dropdown>().value;
	}
}
