/*
 * Fills one effect row with the localized effect name, its displayed level and the effect's
 * sprite, finding the effect by its position in the model's effect list.
 */
using UnityEngine;
using System.Linq;
using UnityEngine.UI;

public class EffectView : MonoBehaviour {

    public Text nameText;
    public Image effectImage;

	// Use this for initialization
	void Start () {
	
	}

    public void loadEffectInfo(int effectId, int effectLevel)
    {
        Effect effect = GameModel.Instance.effectList.ElementAt(effectId);
        // The effect is looked up first; without a label, the image is left untouched too.
        if (nameText == null)
            return;
        nameText.text = string.Empty + Strings.Get(effect.name) + " " + EffectLevelDisplayer.getDisplayedEffectLevel(effectLevel);
        nameText.color = ColorsUtil.blueColorForEffect;

        Sprite sprite = Resources.Load<Sprite>(effect.getSpriteName());
        effectImage.sprite = sprite;
    }
}
