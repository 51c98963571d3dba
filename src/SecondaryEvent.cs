/*
 * Represents a random event attached to a room. generateSecondaryEvent picks an inspectable
 * element uniformly from GameModel and lets that element choose the event type. The other methods
 * turn the type into an item or effect, a sprite path and a text key. Items and effects are drawn
 * uniformly from catalogue entries filtered by type and level, and the classification helpers
 * group types into buff/debuff, item, regen and fight families.
 */
using System.Xml.Serialization;
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using County.Hero.Player.Models;
using County.Hero.Store.Models;


public class SecondaryEvent{
	public InspectableElement inspectableElement;
	public SecondaryEventType secondaryEventType;
	[XmlIgnore]
	public SecondaryEventImage secondaryEventImage;

	public Effect selectedEffect;
	public Item selectedItem;

	public SecondaryEvent ()
	{
	}


	public void generateSecondaryEvent ()
	{
		// Any failure, such as an empty inspectable list making ElementAt throw, is sent to the
		// server instead of rethrown, and the fields keep their previous values.
		try{
			List<InspectableElement> inspectableElementList = GameModel.Instance.inspectableElementList;
			inspectableElement = inspectableElementList.ElementAt(Random.Range (0, inspectableElementList.Count));
			secondaryEventType = inspectableElement.GetGenerateSecondaryEventType ();
		}catch(System.Exception e){
			PlayerModel.Instance.exploMain.sendErrorToServer(e.Message);
		}
	}

	public Item getItemForSecondaryEvent (int itemLevel)
	{

		// itemType stays 0 for unlisted types, so those search items of type 0. WATER returns one
		// fixed catalogue item whatever the level.
		int itemType = 0;

		switch (secondaryEventType) {
		case SecondaryEventType.RESOURCE:
			itemType = 3;
			break;
		case SecondaryEventType.POTION:
			itemType = 1;
			break;
		case SecondaryEventType.ITEM:
			itemType = 2;
			break;
		case SecondaryEventType.WATER:
			return GameModel.Instance.getItem (1001);
		default:
			break;

		}
            
		List<Item> allItem = GameModel.Instance.getAllItemByType (itemType);
		int minItemLevel = ItemLevelUtil.getMinLevelForItemLevel(itemLevel);
		// Candidates must fall in the level range minItemLevel..itemLevel (or ignore level) and
		// must not be drop-only; for example, with a minimum of 5 and itemLevel 8, an item
		// requiring level 6 qualifies.
		List<Item> possibleItemList = allItem.Where (o => (o.ignoreLevel || (o.lvl_req <= itemLevel && o.lvl_req >= minItemLevel)) && !o.onlyAvailableInDrop).ToList ();
		Debug.Log ("Number of item possible : " + possibleItemList.Count + " for item level : " + minItemLevel + " to " + itemLevel);
		int numberItem = Random.Range (0, possibleItemList.Count);

		// With no candidates, Random.Range(0, 0) returns 0, which this check catches, so the
		// method returns null instead of throwing.
		if (possibleItemList.Count <= numberItem) {
			Debug.LogError ("impossible to get item " + numberItem + " in possible item list with count : " + possibleItemList.Count);
			return null;
		}
		return possibleItemList.ElementAt (numberItem);
	}

	public Effect getEffectForSecondaryEvent (SecondaryEventType esType)
	{
		List<Effect> possibleEffects = new List<Effect> ();
		foreach (Effect effect in GameModel.Instance.effectList) {

			// special case for achieve the 14 id : drunk effect
			if (esType == SecondaryEventType.DRUNK_EFFECT && effect.effectId == 14) {
				possibleEffects.Add (effect);
				continue;
			}
				
			if (!effect.availableInSecondaryEvent) {
				continue;
			}

			switch (esType) {
			case SecondaryEventType.BUFF:
				if (effect.buff) {
					possibleEffects.Add (effect);
				}
				break;
			// Debuffs are split by damagePerTurn: zero for DEBUFF and positive for DAMAGE_DEBUFF.
			// POISON takes only effect id 4.
			case SecondaryEventType.DEBUFF:
				if (!effect.buff && effect.damagePerTurn == 0) {
					possibleEffects.Add (effect);
				}
				break;
			case SecondaryEventType.DAMAGE_DEBUFF:
				if (!effect.buff && effect.damagePerTurn > 0) {
					possibleEffects.Add (effect);
				}
				break;
			case SecondaryEventType.POISON:
				if (effect.effectId == 4) {
					possibleEffects.Add (effect);
				}
				break;
			default:
				break;
			}
				
		}
		// Types not handled above, and filters that match nothing, end here with null.
		if (possibleEffects.Count == 0) {
			Debug.LogError ("no effect possible found for secondary event = " + esType);
			return null;
		} else {
			int randomEffect = Random.Range (0, possibleEffects.Count);
			Debug.Log ("secondary event, possible effect number : " + possibleEffects.Count + " for " + esType + " selected index : "+ randomEffect);
			return possibleEffects.ElementAt (randomEffect);
		}

	}


	public string getSecondaryEventName ()
	{
		// Lower-cased element name plus _<theme> when adaptable; for example, element Chest in
		// theme 3 gives chest_3 and the icon path sprites/mapping/icons/chest_3_icon.
		string secondaryEventName = inspectableElement.name.ToLower ();

		if (inspectableElement.adaptableOnTheme) {
			// on ajoute le theme
			secondaryEventName += "_" + DungeonModel.Instance.dungeon.theme;
		}
		return secondaryEventName;
	}

	private string getSecondaryEventImageName ()
	{
		// A missing element triggers a new random generation, which also rewrites
		// secondaryEventType, before the name is built.
		if (inspectableElement == null) {
			Debug.LogError ("inspectableElement is null, should never happens !!");
			generateSecondaryEvent ();
		}
		string imageName = getSecondaryEventName () + "_icon";

		return imageName;
	}

	public string getSecondaryEventImagePath ()
	{
		return "sprites/mapping/icons/" + getSecondaryEventImageName ();
	}


	public string getSecondaryEventTextKeyForType ()
	{
		switch (secondaryEventType) {
		case SecondaryEventType.BUFF:
			return "SECONDARY_EVENT_TEXT_BUFF";
		case SecondaryEventType.DEBUFF:
		case SecondaryEventType.POISON:
		case SecondaryEventType.DAMAGE_DEBUFF:
		case SecondaryEventType.DRUNK_EFFECT:
			return "SECONDARY_EVENT_TEXT_DEBUFF";
		case SecondaryEventType.ITEM:
			return "SECONDARY_EVENT_TEXT_ITEMS";
		case SecondaryEventType.POTION:
			return "SECONDARY_EVENT_TEXT_POTION";
		case SecondaryEventType.RESOURCE:
		case SecondaryEventType.WATER:
			return "SECONDARY_EVENT_TEXT_RESOURCES";
		case SecondaryEventType.HEAL:
		case SecondaryEventType.MANA_HEAL:
		case SecondaryEventType.STAMINA_HEAL:
			return "SECONDARY_EVENT_TEXT_HEAL";
		// Unlisted types such as MONSTERS log a message and return the literal key ERROR.
		default:
			Debug.Log ("can't find text for secondary event type:  " + secondaryEventType);
			break;
		}
		return "ERROR";
	}

	public string getSecondaryEventTextForType ()
	{
		return Strings.Get (getSecondaryEventTextKeyForType ());
	}

	public bool isBuffOrDebuffEvent ()
	{
		switch (secondaryEventType) {
		case SecondaryEventType.POISON:
		case SecondaryEventType.DAMAGE_DEBUFF:
		case SecondaryEventType.DRUNK_EFFECT:
		case SecondaryEventType.BUFF:
		case SecondaryEventType.DEBUFF:
			return true;
		default:
			return false;
		}
	}

	public bool isItemEvent ()
	{
		switch (secondaryEventType) {
		case SecondaryEventType.RESOURCE:
		case SecondaryEventType.POTION:
		case SecondaryEventType.ITEM:
		case SecondaryEventType.WATER:
			return true;
		default:
			return false;
		}
	}

	public bool isARegenEvent ()
	{
		switch (secondaryEventType) {
		case SecondaryEventType.HEAL:
		case SecondaryEventType.MANA_HEAL:
		case SecondaryEventType.STAMINA_HEAL:
			return true;
		}
		return false;
	}

	public bool isAFight ()
	{
		switch (secondaryEventType) {
		case SecondaryEventType.MONSTERS:
			return true;
		}
		return false;
	}

	public string regenTypeText ()
	{
		switch (secondaryEventType) {
		case SecondaryEventType.HEAL:
                return "Life";
		case SecondaryEventType.MANA_HEAL:
			return "Mana";
		case SecondaryEventType.STAMINA_HEAL:
			return "Stamina";
		// Non-regen types return an empty string after logging.
		default:
			Debug.Log ("can't find text for regen type:  " + secondaryEventType);
			break;
		}
		return string.Empty;
	}
}
