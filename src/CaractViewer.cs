/*
 * Shows one stat as text and an optional icon. loadWithCaract formats the value through
 * StatsCalculator, adds a sign, a percent sign and a color, then loads the sprite. The mouse
 * handlers it overrides from ObjectInOverlay show and hide a localized description tooltip.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;

public class CaractViewer : ObjectInOverlay {

	public bool showReductionInPourcent = true;
	public bool showAPourcent = false;
	public Text valueText;
	public Image image;
	public string caract;
	public int value;
	public bool displayColor = false;

	public string displayedValue;

	public bool isCurrentHover = false;
	public GameObject hover;
	public Text hoverText;

	private string caractLoaded;
	private int valueLoaded;

	// Use this for initialization
	public void Start () {
	}

	public void Update(){
		base.Update ();
	}

	public void LateUpdate(){

	}

	private void OnGUI()
	{
	}

	public void loadWithCaract(int value,String caract,List<EffectApplied> effectAppliedList){
		loadWithCaract (value, caract, false, effectAppliedList);
	}

	/// <summary>
	/// Example: if StatsCalculator returns "5" for value 5, with displayColor and showAPourcent
	/// set, the label reads "+5%" in green while displayedValue keeps "5".
	/// </summary>
	public void loadWithCaract(int valueToLoad, String caractToLoad,bool displayColor,List<EffectApplied> effectAppliedList)
	{
		value = valueToLoad;
		caract = caractToLoad;
		this.displayColor = displayColor;
			
		string text =  StatsCalculator.getTextInfoForCaract (caract, value, showReductionInPourcent,effectAppliedList);

		// Zero gets no plus sign but still takes the green color below.
		if (value > 0 && displayColor) {
			valueText.text = "+" + text;
		} else {
			valueText.text = string.Empty + text;
		}

		// The Contains check stops a second percent sign when StatsCalculator already produced
		// one.
		if(showAPourcent && !valueText.text.Contains("%")){
			valueText.text = valueText.text + "%";
		}


		displayedValue = text;

		// When displayColor is false the text color is left as it was.
		if (displayColor) {
			if (value >= 0) {
				valueText.color = new Color (0.1f, 0.8f, 0.08f, 1); 
			} else {
				valueText.color = new Color (0.8f, 0.25f, 0.2f, 1); 
			}
		}

		if (image != null) {
			image.sprite = SpriteCacheGetter.GetSpriteCache().GetSprite("sprites/stats/"+caract);
		}
	}

	//caract info if hover

	public override void OnMouseUp(){
		
	}

	public override void OnRightClick(){
		
	}

	public override void OnMouseOver(){
		if(hover != null){
			isCurrentHover = true;
			// The localization key is caract passed through DRStringUtil.FirstCharToUpper with
			// "Desc" appended; hoverText must be assigned whenever hover is.
			hoverText.GetComponent<I18NText> ().key = DRStringUtil.FirstCharToUpper (caract) + "Desc";
			hoverText.GetComponent<I18NText> ().reloadText ();
			hover.gameObject.SetActive (true);
		}
	}

	public override void OnMouseExit(){
		// Only the viewer that opened the tooltip hides it.
		if(hover != null && isCurrentHover){
			isCurrentHover = false;
			hover.gameObject.SetActive (false);
		}
	}

}
