/*
 * Fills one drop row with the drop rate as a percent label and the dropped item's sprite. For
 * example, a rate of 25 shows "25%".
 */
using UnityEngine;
using UnityEngine.UI;

public class DropView : MonoBehaviour {

    public Text nameD;
    public Image dropImage;

    public void loadDropInfo(DropRate drop)
    {
        nameD.text = string.Empty+drop.rate+"%";

        Sprite sprite = Resources.Load<Sprite>(GameModel.Instance.getItem(drop.drop).getSpriteName());
        dropImage.sprite = sprite;
    }
}
