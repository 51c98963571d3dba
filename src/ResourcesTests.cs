/*
 * Runs offline consistency checks over game data and assets. Each public static method reads the
 * string tables from Strings.GetDictionaryForTesting or GetDictionaryOldForTesting, or the lists
 * held by GameModel.Instance. It returns a list of readable problem lines, and an empty list means
 * the check passed. A failed check is reported through that list, not by an exception. The methods
 * share no state and can run in any order, but the tables and GameModel.Instance must already be
 * loaded. English is the reference table for every translation check, and asset checks rely on
 * Resources.Load returning null when nothing exists at the path.
 */
using System;
using System.Linq;
using UnityEngine;
using System.Collections.Generic;

public class ResourcesTests
{
	/// <summary>
	/// All checks are static, so this empty constructor has no role.
	/// </summary>
	public ResourcesTests ()
	{
	}


	// check if a key exist in language file but not in English !
	public static List<string> CheckKeyNotExistingInEnglish ()
	{
		// Checks in one direction only, for French alone: a key present in French but absent from
		// English is reported, while English keys missing from French are left to
		// missingTranslationInLanguage.
		Dictionary<string, string> defaultList = Strings.GetDictionaryForTesting ("English");
		Dictionary<string, string> langList = Strings.GetDictionaryForTesting ("French");

		List<string> notInEnList = new List<string> ();
		foreach (var pair in langList) {
			if (!defaultList.ContainsKey (pair.Key)) {
				notInEnList.Add (pair.Key);
			}
		}
		return notInEnList;
	}

	/// <summary>
	/// The old table drives the walk. An old key missing from the new table gives "Not exist: KEY",
	/// and a changed value gives "Not same: new // old". Keys that exist only in the new table are
	/// not reported.
	/// </summary>
	public static List<string> checkKeysNotSimilareInNewAndOld (string language)
	{
		Dictionary<string, string> textMatrix = Strings.GetDictionaryForTesting (language);
		Dictionary<string, string> textMatrixold = Strings.GetDictionaryOldForTesting (language);

		List<string> similarKeys = new List<string> ();
		foreach (var pair in textMatrixold) {
			if (!textMatrix.ContainsKey (pair.Key)) {
				similarKeys.Add ("Not exist: " + pair.Key);
			} else {
				if (!textMatrix [pair.Key].Equals (pair.Value)) {
					similarKeys.Add ("Not same: " + textMatrix [pair.Key] + " // " + pair.Value);
				}
			}
		}
		return similarKeys;
	}

	/// <summary>
	/// Iterates English keys. A key absent from the language gives "Missing key : KEY". Only a
	/// value exactly one character long that is a newline or carriage return counts as empty text;
	/// an empty value or a longer value passes.
	/// </summary>
	public static List<string> missingTranslationInLanguage (string language)
	{
		Dictionary<string, string> defaultList = Strings.GetDictionaryForTesting ("English");
		Dictionary<string, string> langList = Strings.GetDictionaryForTesting (language);

		List<string> notInEnList = new List<string> ();
		foreach (var pair in defaultList) {
			if (!langList.ContainsKey (pair.Key)) {
				notInEnList.Add ("Missing key : " + pair.Key);
			} else {
				string value = langList [pair.Key];
				if (value.Length == 1) {
					if (value.Equals ("\n") || value.Equals ("\r")) {
						notInEnList.Add ("Missing text for key : " + pair.Key);
					}
				}
			}
		}
		return notInEnList;
	}

	public static List<string> getAvailableLanguages ()
	{
		// English is left out because the other checks use it as the reference. TestsMain loops
		// over this list twice, so adding a language here adds it to both per-language checks.
		return new List<String> () {"French", "German", "Chinese", "Japanese", "Russian", "Italian", "Spanish"};
	}


	/// <summary>
	/// A dialog sentence's text is itself used as a key into the English table. Both the normal and
	/// the alternative dialog of every room are scanned, and a text missing from several rooms is
	/// added once for each room.
	/// </summary>
	public static List<string> dialogInQuestWithoutTranslation ()
	{
		List<string> result = new List<string> ();

		Dictionary<string, string> defaultMatrix = Strings.GetDictionaryForTesting ("English");

		foreach (Quest q in GameModel.Instance.GetQuestList()) {
			foreach (Room r in q.dungeon.roomList) {
				if (r.dialog != null) {
					foreach (DialogSentence s in r.dialog.dialogSentenceList) {
						if (!defaultMatrix.ContainsKey (s.text)) {
							result.Add (s.text);
						}
					}
				}
				if (r.alternativeDialog != null) {
					foreach (DialogSentence s in r.alternativeDialog.dialogSentenceList) {
						if (!defaultMatrix.ContainsKey (s.text)) {
							result.Add (s.text);
						}
					}
				}
			}
		}
		return result;
	}

	/**
	 * Verifie qu'il y a autant de clefs que de porte
	 */
	public static List<string> sameNumberKeyAndDoorInQuests ()
	{
		// A room with both a door and a key raises both counters. Only the totals are compared, so
		// two doors and two keys in unrelated rooms pass.
		List<string> result = new List<string> ();

		foreach (Quest q in GameModel.Instance.GetQuestList()) {
			int nbDoors = 0;
			int nbKeys = 0;
			foreach (Room r in q.dungeon.roomList) {
				if (r.hasADoor ()) {
					nbDoors++;
				}
				if (r.hasAKey ()) {
					nbKeys++;
				}
			}
			if (nbKeys != nbDoors) {
				string addData = string.Empty;
				// This second walk runs only for a mismatched quest and builds the detail suffix.
				// Example: doors at two rooms and one key give "... has 1 keys for 2 doors - door
				// : A- door : B- key : C".
				foreach (Room r in q.dungeon.roomList) {
					if (r.hasADoor ()) {
						addData += "- door : " + r.coordsAsString ();
					}
					if (r.hasAKey ()) {
						addData += "- key : " + r.coordsAsString ();
					}
				}

				result.Add (Strings.Get ("QUEST_" + q.number) + " has " + nbKeys + " keys for " + nbDoors + " doors " + addData);
			}
		}
		return result;
	}

	public static List<string> has3ChallengeBonus ()
	{
		List<string> result = new List<string> ();
		foreach (Quest q in GameModel.Instance.GetQuestList()) {
			// The count must be exactly three; both fewer and more are reported.
			if (q.bonusChallengeList.Count != 3) {
				result.Add (Strings.Get ("QUEST_" + q.number) + " has " + q.bonusChallengeList.Count + " bonus challenge and not 3");
			}
		}
		return result;
	}

	public static List<string> questWithDuplicateRoomAtSamePosition ()
	{
		List<string> res = new List<string> ();
		foreach (Quest q in GameModel.Instance.GetQuestList()) {
			List<Room> list = new List<Room> ();
			List<string> coords = new List<string> ();
			foreach (Room r in q.dungeon.roomList) {
				// List.Contains uses Room.Equals. A room judged equal to an earlier one is
				// reported, while the coordinate-string list catches rooms at the same spot that
				// Equals did not match. Those go only to Debug.LogError and not into the returned
				// list.
				if (list.Contains (r)) {
					res.Add ("QUEST_" + q.number + " have duplicate room at pos : " + r.coordsAsString ());
				} else {
					if (coords.Contains (r.coordsAsString ())) {
						Debug.LogError ("equals is bad");
					}
					coords.Add (r.coordsAsString ());
					list.Add (r);
				}
			}
		}
		return res;
	}

	/**
	 * Verify that no Secondary Event is present in the Json file
	 **/
	public static List<string> noSecondaryEventInJson ()
	{
		List<string> res = new List<string> ();
		foreach (Quest q in GameModel.Instance.GetQuestList()) {				
			foreach (Room r in q.dungeon.roomList) {
				// Any room with a non-null secondaryEvent is reported, one line per room.
				if (r.secondaryEvent != null) {
					res.Add ("QUEST_" + q.number + " have ES not null room at pos : " + r.coordsAsString ());
				}
			}
		}
		return res;
	}


	/********** VERIF DUNGEON *********/
	/**
	 * Verify that the skill and spell are existing
	 **/
	public static List<string> getListOfClasseWithBadSpellOrSkill ()
	{
		List<string> res = new List<string> ();
		foreach (Classe classe in GameModel.Instance.classeList) {
			foreach (int idx in classe.spellList) {
				// Indexes must be below the list count, so an index equal to or above Count is
				// flagged. A negative index is not caught by this test.
				if (GameModel.Instance.spellList.Count <= idx) {
					res.Add (classe.name + " non existing spell : " + idx);
				}
			}
			foreach (int idx in classe.skillList) {
				if (GameModel.Instance.skillList.Count <= idx) {
					res.Add (classe.name + " non existing skill : " + idx);
				}
			}
		}
		return res;
	}

	/**
	 * Get a list of monsters that does not have an attack
	 **/
	public static List<string> getListOfMonstersWithoutBaseAttack ()
	{
		List<string> monsterNAmeThatHaveNoAttack = new List<string> ();
		foreach (Monster m in GameModel.Instance.monsterList) {
			// Obstacles are exempt. Any other monster needs at least one valid spell for which
			// hasAnyCost is false; a monster with only costed spells, or with no spells, is listed
			// by name.
			if (m.isAnObstacle) {
				continue;
			}
			bool foundAttack = false;
			foreach (int idx in m.spellList) {
				// A bad index is left to getListOfMonsterWithBadSpell, which runs next.
				if (GameModel.Instance.spellList.Count <= idx) {
					continue;
				}
				// The index was bounds-checked just above, so ElementAt reads a real spell.
				Spell spell = GameModel.Instance.spellList.ElementAt (idx);
				if (!spell.hasAnyCost ()) {
					foundAttack = true;
				}
			}
			if (!foundAttack) {
				monsterNAmeThatHaveNoAttack.Add (m.name);
			}
		}
		return monsterNAmeThatHaveNoAttack;
	}

	/**
	 * Get a list of monsters that have spell idx which does not exist
	 **/
	public static List<string> getListOfMonsterWithBadSpell ()
	{
		List<string> monsterNAmeThatHaveNoAttack = new List<string> ();
		// Unlike the base-attack check, obstacles are included here.
		foreach (Monster m in GameModel.Instance.monsterList) {
			foreach (int idx in m.spellList) {
				if (GameModel.Instance.spellList.Count <= idx) {
					monsterNAmeThatHaveNoAttack.Add (m.name + " non existing spell : " + idx);
				}
			}
		}
		return monsterNAmeThatHaveNoAttack;
	}

	/**
	 * Test all traps and return any traps that exist in properties but not sprite
	 **/
	public static List<string> getListOfTrapsWithoutSprite ()
	{
		List<string> allTrapsWithoutSprite = new List<string> ();
		foreach (Trap t in GameModel.Instance.trapList) {
			// NO_TRAP is skipped in this check and in the trap translation check.
			if (t.name.Equals ("NO_TRAP")) {
				continue;
			}
			if (Resources.Load<Sprite> (t.getSpritePath ()) == null) {
				allTrapsWithoutSprite.Add (t.getSpritePath ());
			}
		}
		return allTrapsWithoutSprite;
	}

	/**
	 * Test all traps and return any traps that exist in properties but not translation
	 **/
	public static List<string> getListOfTrapsWithoutTranslation ()
	{
		List<string> allTrapsWithoutTranslation = new List<string> ();
		Dictionary<string, string> defaultMatrix = Strings.GetDictionaryForTesting ("English");
		foreach (Trap t in GameModel.Instance.trapList) {
			if (t.name.Equals ("NO_TRAP")) {
				continue;
			}
			if (!defaultMatrix.ContainsKey (t.name)) {
				allTrapsWithoutTranslation.Add (t.name);
			}
			// Each trap needs both NAME and NAME_DESC, so a trap missing both keys appears twice
			// in the result.
			if (!defaultMatrix.ContainsKey (t.name + "_DESC")) {
				allTrapsWithoutTranslation.Add (t.name);
			}
		}
		return allTrapsWithoutTranslation;
	}

	/**
	 * Test all items and return any items that exist in properties but not sprite
	 **/
	public static List<string> getListOfItemsWithoutSprite ()
	{
		List<string> allItemsWithoutSprite = new List<string> ();
		foreach (Item i in GameModel.Instance.getAllItems()) {
			if (Resources.Load<Sprite> (i.getSpriteName ()) == null) {
				allItemsWithoutSprite.Add (i.getSpriteName ());
			}
		}
		return allItemsWithoutSprite;
	}

	// Check that everything with key exist
	public static List<string> getListOfItemsWithoutTranslation ()
	{
		List<string> allItemsWithoutTranslation = new List<string> ();
		Dictionary<string, string> defaultMatrix = Strings.GetDictionaryForTesting ("English");
		foreach (Item i in GameModel.Instance.getAllItems()) {
			// Only the item name key is checked; no description key is required, unlike traps.
			if (!defaultMatrix.ContainsKey (i.name)) {
				allItemsWithoutTranslation.Add (i.name);
			}
		}
		return allItemsWithoutTranslation;
	}

	public static List<string> getListOfSpellsWithoutSprite ()
	{
		List<string> withoutSprite = new List<string> ();
		foreach (Spell i in GameModel.Instance.spellList) {
			// Spells without a sprite are reported by the sprite path from getSpriteName, not by
			// their name.
			if (Resources.Load<Sprite> (i.getSpriteName ()) == null) {
				withoutSprite.Add (i.getSpriteName ());
			}
		}
		return withoutSprite;
	}

	public static List<string> getListOfSpellsWithoutTranslation ()
	{
		List<string> allWithoutTranslation = new List<string> ();
		Dictionary<string, string> defaultMatrix = Strings.GetDictionaryForTesting ("English");
		foreach (Spell i in GameModel.Instance.spellList) {
			if (!defaultMatrix.ContainsKey (i.name)) {
				allWithoutTranslation.Add (i.name);
			}
		}
		return allWithoutTranslation;
	}

	public static List<string> getListOfSkillsWithoutSprite ()
	{
		List<string> withoutSprite = new List<string> ();
		foreach (Skill i in GameModel.Instance.skillList) {
			// Skills take their sprite path from getImagePath, unlike spells and items, which use
			// getSpriteName.
			if (Resources.Load<Sprite> (i.getImagePath ()) == null) {
				withoutSprite.Add (i.getImagePath ());
			}
		}
		return withoutSprite;
	}

	public static List<string> getListOfSkillsWithoutTranslation ()
	{
		List<string> allWithoutTranslation = new List<string> ();
		Dictionary<string, string> defaultMatrix = Strings.GetDictionaryForTesting ("English");
		foreach (Skill i in GameModel.Instance.skillList) {
			if (!defaultMatrix.ContainsKey (i.name)) {
				allWithoutTranslation.Add (i.name);
			}
		}
		return allWithoutTranslation;
	}

	public static List<string> getListOfSkillsWithoutSound ()
	{
		List<string> allWithoutSound = new List<string> ();
		foreach (Skill i in GameModel.Instance.skillList) {
			// Passive skills need no sound. For the others, a null or empty sound name and a name
			// with no clip under sounds/abilities/ each give their own message.
			if (!i.type.Equals (SkillType.PASSIVE)) {
				if (i.sound == null || i.sound.Equals (string.Empty)) {
					allWithoutSound.Add ("No sound define for skill : " + i.name);
				} else {
					AudioClip clip = Resources.Load<AudioClip> ("sounds/abilities/" + i.sound);
					if (clip == null) {
						allWithoutSound.Add ("Sound resource not found : " + i.sound);
					}
				}
			}
		}
		return allWithoutSound;
	}

	/**
	 * Test all effects and return any effect that exist in properties but not sprite
	 **/
	public static List<string> getListOfEffectsWithoutSprite ()
	{
		List<string> allEffectsWithoutSprite = new List<string> ();
		foreach (Effect e in GameModel.Instance.effectList) {
			// NO_EFFECT is excluded from the result, though Resources.Load is still called for it
			// because that test is evaluated first.
			if (Resources.Load<Sprite> (e.getSpriteName ()) == null && !e.name.Equals ("NO_EFFECT")) {
				allEffectsWithoutSprite.Add (e.getSpriteName ());
			}
		}
		return allEffectsWithoutSprite;
	}

	public static List<string> getListOfEffectsWithoutTranslation ()
	{
		List<string> allWithoutTranslation = new List<string> ();
		Dictionary<string, string> defaultMatrix = Strings.GetDictionaryForTesting ("English");
		foreach (Effect i in GameModel.Instance.effectList) {
			// NO_EFFECT is excluded here as well, so the placeholder effect needs neither a sprite
			// nor a translation.
			if (!defaultMatrix.ContainsKey (i.name) && !i.name.Equals ("NO_EFFECT")) {
				allWithoutTranslation.Add (i.name);
			}
		}
		return allWithoutTranslation;
	}

	/****** END VERIF DUNGEON ******/

}
