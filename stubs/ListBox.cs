// Stand-in for the ListBox widget plug-in: its options as data; selecting one sets the value and calls
// onValueChanged.
using System;
using UnityEngine;

public class ListBox : MonoBehaviour
{
	public int[] optionInts;
	public string[] optionStrings;
	public Sprite[] optionSprites;
	public Action<ListBox> onValueChanged;
	public int valueInt;

	public void SetSelectedIndex(int index)
	{
		valueInt = optionInts[index];
		if (onValueChanged != null)
		{
			onValueChanged(this);
		}
	}
}
