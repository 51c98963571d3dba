using UnityEngine;

/// <summary>
/// One page of a help: next opens the following window or closes the help, previous reopens the
/// window before it.
/// </summary>
public class HelpWindow : MonoBehaviour
{
	public HelpWindow previousWindow;
	public HelpWindow nextWindow;

	void Awake()
	{
		tag = "helpWindow";
	}

	public void next()
	{
		gameObject.SetActive(false);
		if (nextWindow != null)
		{
			nextWindow.gameObject.SetActive(true);
		}
	}

	public void previous()
	{
		if (previousWindow == null)
		{
			return;
		}
		gameObject.SetActive(false);
		previousWindow.gameObject.SetActive(true);
	}

	public void close()
	{
		gameObject.SetActive(false);
	}
}
