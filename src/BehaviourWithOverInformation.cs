/*
 * Holds an overWindow reference; all four mouse handlers are empty.
 */
using UnityEngine;

public class BehaviourWithOverInformation : MonoBehaviour {
	public GameObject overWindow;
	public void OnMouseDown(){
	}

	public void OnMouseUp(){
		
	}

	public void OnMouseOver(){

	}

	public void OnMouseExit(){

	}

}
