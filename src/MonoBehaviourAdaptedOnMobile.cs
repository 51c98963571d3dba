using UnityEngine;

/// <summary>
/// Scales the element up on mobile, where the screen is small.
/// </summary>
public class MonoBehaviourAdaptedOnMobile : MonoBehaviour
{
	public float mobileScale = 1.2f;

	public void Start()
	{
		if (DevUtils.isMobile())
		{
			transform.localScale = new Vector3(mobileScale, mobileScale, 1);
		}
	}
}
