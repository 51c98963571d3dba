/*
 * Yes/no popup. A load overload shows it with text and a confirm callback, and confirm or cancel
 * hides it and runs the matching callback.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;

public class ConfirmDialog : MonoBehaviourAdaptedOnMobile {

	public Text contentText;
	public Button cancelButton;
	public Button confirmButton;

	public Action confirmAction;
	public Action cancelAction;

	void Start () {
		base.Start ();
		tag = "PopupWindowWithFocus";
	}
	
	void Update () {
	}

	void LateUpdate(){
		
		// RaycastDetector is checked with this object; while it reports a focused popup, the B
		// shortcut is ignored.
		if (RaycastDetector.isAnyPopupWithFocusOpened (gameObject)) {
			return;
		}

		// Only the exit confirmation closes on B, and it does so without running cancelAction.
		if (Strings.Get("CONFIRM_EXIT").Equals (contentText.text)) {
			if (PlayerBindings.Instance.bindings.B.WasPressed) {
				gameObject.SetActive(false);
			}
		}
	}

	public void load(string textKey,Action _confirmAction){
		gameObject.SetActive (true);
		this.confirmAction = _confirmAction;
		// Both load overloads clear cancelAction, so a cancel callback has to be assigned after
		// load.
		cancelAction = null;

		contentText.text = Strings.Get(textKey);
	}

	public void load(string textKey,string cancelTextKey,string confirmTextKey,Action _confirmAction){
		gameObject.SetActive (true);
		this.confirmAction = _confirmAction;
		this.cancelAction = null;
		contentText.GetComponent<I18NText> ().enabled = true;
		contentText.GetComponent<I18NText>().key = textKey;
		contentText.GetComponent<I18NText> ().reloadText ();
		cancelButton.GetComponentsInChildren<I18NText> ().ElementAt (0).changeKey (cancelTextKey);
		confirmButton.GetComponentsInChildren<I18NText> ().ElementAt (0).changeKey (confirmTextKey);
	}

	public void changeContentText(String text){
		contentText.GetComponent<I18NText> ().enabled = false;
		contentText.text = text;
	}

	public void changeCancelTextKey(String cancelTextKey){
		cancelButton.GetComponentInChildren<Text> ().GetComponent<I18NText> ().key = cancelTextKey;
	}

	public void confirm(){
		Debug.Log ("confirm !! " );
		// Hiding happens before the callback, so the callback can reopen the dialog through load;
		// a null confirmAction throws here.
		gameObject.SetActive (false);
		confirmAction ();
	}

	public void cancel(){
		if (cancelAction != null) {
			cancelAction ();
		}
		gameObject.SetActive (false);
	}
}
