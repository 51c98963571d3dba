/*
 * Runs every ResourcesTests check once when the scene starts and prints each result to the Unity
 * console through displayListOrOk. The French-versus-English key check runs first, then the two
 * checks that loop over getAvailableLanguages. The quest, class, monster, trap, item, spell, skill
 * and effect checks follow in a fixed sequence. Everything runs synchronously inside Start, so a
 * slow check delays the ones after it, and one that throws stops them.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class TestsMain : MonoBehaviour
{
	public TestsMain ()
	{
	}

	void Start ()
	{
		displayListOrOk ("Cles manquantes dans le fichier anglais et présentes dans le fichier français", ResourcesTests.CheckKeyNotExistingInEnglish ());

		foreach (string language in ResourcesTests.getAvailableLanguages()) {
			displayListOrOk ("missing translation in " + language, ResourcesTests.missingTranslationInLanguage (language));
		}

		foreach (string language in ResourcesTests.getAvailableLanguages()) {
			displayListOrOk ("values not similar in " + language, ResourcesTests.checkKeysNotSimilareInNewAndOld (language));
		}

		displayListOrOk ("3 défis bonus", ResourcesTests.has3ChallengeBonus ());
		displayListOrOk ("Vérification pas de salles en double sur la même case", ResourcesTests.questWithDuplicateRoomAtSamePosition ());
		displayListOrOk ("Vérification pas d'ES dans le json", ResourcesTests.noSecondaryEventInJson ());
		displayListOrOk ("dialog non présent en anglais", ResourcesTests.dialogInQuestWithoutTranslation ());
		displayListOrOk ("même nombre de clefs et portes dans les quêtes", ResourcesTests.sameNumberKeyAndDoorInQuests ());
		displayListOrOk ("persos qui ont des sorts ou compétences non existant", ResourcesTests.getListOfClasseWithBadSpellOrSkill ());
		displayListOrOk ("monstres qui n'ont pas d'attaque de base", ResourcesTests.getListOfMonstersWithoutBaseAttack ());
		// The base-attack check above skips spell indexes beyond the spell list, so this check is
		// the one that reports them.
		displayListOrOk ("monstres qui ont des sorts non existant", ResourcesTests.getListOfMonsterWithBadSpell ());
		displayListOrOk ("sprites de pièges manquants", ResourcesTests.getListOfTrapsWithoutSprite ());
		displayListOrOk ("traductions de pièges manquantes", ResourcesTests.getListOfTrapsWithoutTranslation ());
		displayListOrOk ("sprites d'objets manquants", ResourcesTests.getListOfItemsWithoutSprite ());
		displayListOrOk ("traductions d'objets manquantes", ResourcesTests.getListOfItemsWithoutTranslation ());
		displayListOrOk ("sprites de sorts manquants", ResourcesTests.getListOfSpellsWithoutSprite ());
		displayListOrOk ("traductions de sorts manquantes", ResourcesTests.getListOfSpellsWithoutTranslation ());
		displayListOrOk ("sprites de compétences manquants", ResourcesTests.getListOfSkillsWithoutSprite ());
		displayListOrOk ("traductions de compétences manquantes", ResourcesTests.getListOfSkillsWithoutTranslation ());
		displayListOrOk ("sons de compétences manquants", ResourcesTests.getListOfSkillsWithoutSound ());
		displayListOrOk ("sprites d'effets manquants", ResourcesTests.getListOfEffectsWithoutSprite ());
		displayListOrOk ("traductions d'effets manquantes", ResourcesTests.getListOfEffectsWithoutTranslation ());
	}

	/**
	 * Class dedicated to test all tests ;) 
	 **/

	public void displayListOrOk (String titleKey, List<string> list)
	{
		// An empty list prints one green OK line. Otherwise a red header is followed by one log
		// entry per problem; for example, two missing trap sprites give a header and two plain
		// lines. The color tags rely on the console's rich-text display, and titleKey is printed
		// as given, not looked up.
		if (list.Count == 0) {
			Debug.Log ("<color=green>====== " + titleKey + " ======> OK</color>");
		} else {
			Debug.Log ("<color=red>====== " + titleKey + " ======></color>");
			foreach (string val in list) {
				Debug.Log (val);
			}
		}
	}
}
