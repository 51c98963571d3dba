/*
 * Fills the popular dungeons list with one row per workshop item that the player is subscribed to.
 * LoadList runs from Start: it removes the old rows, asks the platform service for the subscribed
 * IDs, shows a placeholder when there are none, and instantiates one row prefab per ID, each of
 * which loads its own details.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Steamworks;
using LitJson;

public class PopularDungeonContainer : MonoBehaviour {

	public GameObject listContainer;
	public GameObject noDungeonDownloadContainer;
		
	// Use this for initialization
	void Start ()
	{
		LoadList ();
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	
	public void LoadList ()
	{
		
		// Children are gathered into a list first and destroyed afterwards, so the loop never
		// destroys objects while it walks the transform.
		List<GameObject> childrenList = new List<GameObject> ();
		
		foreach (Transform child in listContainer.transform) {
			childrenList.Add (child.gameObject);	
		}
		childrenList.ForEach (child => Destroy (child));	
		
		
		List<UInt64> subscribedItems = PlatformIntegrationManager.Instance.platformService.GetItemsSubscribed ();
		
		// The placeholder appears only when the subscription list is empty.
		noDungeonDownloadContainer.SetActive (subscribedItems.Count == 0);
		
		foreach (ulong id in subscribedItems) {
			GameObject dungeonWorkshopPrefab = (GameObject)GameObject.Instantiate (Resources.Load ("prefabs/steamworks/dungeonOnSteamwork"));
			dungeonWorkshopPrefab.GetComponent<PopularDungeonPrefab> ().LoadWithId(id);
			
			dungeonWorkshopPrefab.transform.SetParent (listContainer.transform);
			// Resets local position and scale after parenting so that each row fits the list
			// layout.
			dungeonWorkshopPrefab.transform.localPosition = new Vector3 (0, 0, 0);
			dungeonWorkshopPrefab.transform.localScale = new Vector3 (1, 1, 1);
		}
	}
	
	
	

}
