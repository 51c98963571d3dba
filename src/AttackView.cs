/*
 * Shows a spell's localized name, finding the spell by its position in the model's spell list.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Linq;

public class AttackView : MonoBehaviour {

    public Text nameA;
	
	public void loadAttackInfo (int spellId)
    {
        Spell spell = GameModel.Instance.spellList.ElementAt(spellId);

        nameA.text = Strings.Get(spell.name);
	}
}
