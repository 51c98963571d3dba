/*
 * Keeps an item and shows its sprite, loaded from Resources by the item's id.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemObject : MonoBehaviour
{
	public Item item;
	public Image image;

	public void loadItem(Item item)
	{
		this.item = item;
		image.sprite = Resources.Load<Sprite>(item.getSpriteName());
	}
}
