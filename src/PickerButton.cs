/*
 * One choice in a picker: load shows the sprite at imagePath, and clickOnIt reports id and path to
 * the PickerInterface.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class PickerButton : MonoBehaviour {

	public String id;
	public String imagePath;
	public PickerInterface pickerInterface;

	void Start () {
	}
	
	void Update () {
	}

	public void load(string imagePath,PickerInterface pickerInterface){
		// With one argument the path doubles as id.
		this.load (imagePath,imagePath,pickerInterface);
	}

	public void load(String id,string imagePath,PickerInterface pickerInterface){
		this.id = id;
		this.imagePath = imagePath;
		this.pickerInterface = pickerInterface;

		Sprite image = Resources.Load<Sprite> (imagePath);

		// A path with no Sprite resource hides the button.
		if (image == null) {
			gameObject.SetActive (false);
			return;
		}
		GetComponent<UnityEngine.UI.Image> ().sprite = image;
	}

	public void clickOnIt(){
		pickerInterface.select(id,imagePath);
	}
}
