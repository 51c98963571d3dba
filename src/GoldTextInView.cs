using UnityEngine;
using UnityEngine.UI;

public class GoldTextInView : MonoBehaviour {
	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {
		// The text is refreshed every frame so it follows every change to gold.
		if(GetComponent<Text>() != null){
			GetComponent<Text> ().text = ""+PlayerModel.Instance.player.gold;
		}
	}
}
