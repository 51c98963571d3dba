/*
 * Single-button message popup: load fills localized text, wires the close button and shows the
 * dialog, while changeContentText swaps in literal text.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// info will just display text, you can close it with the close button
/// </summary>
public class InfoDialog : MonoBehaviour {
	
	public Text contentText;
	public Button closeButton;

	void Start () {		
	}
	
	void Update () {	
	}

	public void load(string textKey){
		contentText.text = Strings.Get(textKey);
		Debug.Log("set text to : "+ Strings.Get(textKey));

		// When the text carries an I18NText, its key is set too, so the same string is reloaded
		// through that component.
		if(contentText.GetComponent<I18NText>() != null){
			contentText.GetComponent<I18NText> ().key = textKey;
			contentText.GetComponent<I18NText> ().reloadText ();
		}

		closeButton.onClick.AddListener(()=>{
			close();
		});

		gameObject.SetActive (true);
	}

	public void changeContentText(String text){
		if(contentText.GetComponent<I18NText>() != null){
			contentText.GetComponent<I18NText> ().enabled = false;
		}
		contentText.text = text;
	}

	public void close(){
		gameObject.SetActive (false);
	}
}
