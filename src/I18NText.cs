using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the text of key in the player's language on this object's Text; disable it to show a raw
/// text instead.
/// </summary>
public class I18NText : MonoBehaviour
{
	public string key;

	void Start()
	{
		reloadText();
	}

	public void reloadText()
	{
		if (string.IsNullOrEmpty(key))
		{
			return;
		}
		GetComponent<Text>().text = Strings.Get(key);
	}

	public void changeKey(string newKey)
	{
		key = newKey;
		reloadText();
	}
}
