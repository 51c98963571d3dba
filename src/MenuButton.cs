using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A left-menu button: locked, it can't be clicked and shows its lock.
/// </summary>
public class MenuButton : MonoBehaviour
{
	public bool isLocked;
	public GameObject lockImage;

	public void Start()
	{
		LateUpdate();
	}

	void LateUpdate()
	{
		GetComponent<Button>().interactable = !isLocked;
		if (lockImage != null)
		{
			lockImage.SetActive(isLocked);
		}
	}
}
