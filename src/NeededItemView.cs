/*
 * Shows one recipe ingredient: the count as "x" plus the number, with the item itself handed to
 * itemObject for display. For example, 3 becomes "x3".
 */
using UnityEngine;
using UnityEngine.UI;

public class NeededItemView : MonoBehaviour {

    public Text nameNI;
    public ItemObject itemObject;

	// Use this for initialization
	void Start () {
    
	}

    /*
     * loadNeededItemInfo
     */
    public void loadNeededItemInfo(CraftItem neededItem)
    {
        Item item = GameModel.Instance.getItem(neededItem.itemId);

        Debug.Log("loadNeededItemInfo");
        nameNI.text = "x"+ neededItem.number;

        itemObject.loadItem(item);
    }
}
