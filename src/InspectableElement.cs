/*
 * Describes an inspectable element and picks a secondary event type for it from a weighted list,
 * with a narrower choice while the player's currentQuestNumber is below 2.
 */
using UnityEngine;
using System.Collections.Generic;
using County.Hero.Player.Models;

public class InspectableElement
{
	public string name;
	public bool adaptableOnTheme;
	public string image_inspected;
	public string sound_inspected;
	public List<SecondaryEventTypeRate> secondaryEventTypeRateList;

	public InspectableElement ()
	{
	}

	public SecondaryEventType GetGenerateSecondaryEventType ()
	{
		if (PlayerModel.Instance.player.currentQuestNumber < 2) {
			// for the first quest, we need to took some specific type
			return GetSecondaryEventForNoob ();
		}

		// This is a cumulative pick: rates are added in list order and the first entry whose
		// running total reaches the roll wins. With rates 30 and 70, a roll of 45 fails 45 <= 30,
		// then passes 45 <= 100 and gives the second entry. If the rates never reach the roll,
		// RESOURCE is returned.
		int randomRate = Random.Range (0, 100);//Random valeur % to check witch one will be generate
		float currentRateProgress = 0;
		foreach (SecondaryEventTypeRate ster in secondaryEventTypeRateList) {
			if (randomRate <= currentRateProgress + ster.rate) {
				// on a trouve le bon secondaryEventTypeRate
				return ster.type;
			}
			currentRateProgress += ster.rate;
		}
		Debug.Log ("ERROR WITH POURCENT !!!");
		return SecondaryEventType.RESOURCE;
	}

	private SecondaryEventType GetSecondaryEventForNoob ()
	{
		// Returns the first listed type accepted by IsAcceptedForNoob, ignoring rates, and falls
		// back to RESOURCE when none is accepted.
		foreach (SecondaryEventTypeRate ster in secondaryEventTypeRateList) {
			if(!IsAcceptedForNoob (ster.type)){
				continue;
			}

			return ster.type;
		}
		Debug.Log ("NO SECONDARY EVENT FOUND FOR NOOBS !");
		return SecondaryEventType.RESOURCE;
	}

	private bool IsAcceptedForNoob(SecondaryEventType secondaryEventType){
		switch (secondaryEventType) {
		case SecondaryEventType.BUFF:
		case SecondaryEventType.RESOURCE:
		case SecondaryEventType.POTION:
		case SecondaryEventType.ITEM:
		case SecondaryEventType.HEAL:
			
			return true;
		default:
			return false;

		}
	}
}

public class SecondaryEventTypeRate{
	public SecondaryEventType type;
	public float rate;
}
