/*
 * Sets the message text and shows the icon only when a Resources path is given, loading its sprite
 * from that path. The whole object then hides itself after displayDuration seconds.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A message shown for a few seconds, with an optional icon.
/// </summary>
public class InfoContainer : MonoBehaviour
{
	public Text infoText;
	public Image infoImage;
	public float displayDuration = 3f;

	void Awake()
	{
		tag = "infoContainer";
	}

	public void showInfo(string info)
	{
		showInfo(info, null);
	}

	public void showInfo(string info, string iconPath)
	{
		infoText.text = info;
		infoImage.gameObject.SetActive(iconPath != null);
		if (iconPath != null)
		{
			infoImage.sprite = Resources.Load<Sprite>(iconPath);
		}
		gameObject.SetActive(true);
		// Cancelling the pending hide restarts the timer, so a second message gets its full
		// duration instead of closing when the first one's timer fires.
		CancelInvoke("hide");
		Invoke("hide", displayDuration);
	}

	public void hide()
	{
		gameObject.SetActive(false);
	}
}
