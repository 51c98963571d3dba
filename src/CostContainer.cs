/*
 * Shows a cost label and hides itself when the cost is zero or negative.
 */
using UnityEngine;
using UnityEngine.UI;

public class CostContainer : MonoBehaviour
{
	public Image costImage;
	public Text costText;

	public void loadCost(int cost)
	{
		this.gameObject.SetActive(cost > 0);
		costText.text = cost.ToString();
	}
}
