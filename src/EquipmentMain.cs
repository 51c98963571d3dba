using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The character window: the hero's stats and what he holds.
/// </summary>
public class EquipmentMain : MonoBehaviour
{
	public Warrior warrior;
	public Text nameText;
	public Text statsText;
	public Text equipmentText;

	private void Awake()
	{
		PlayerModel.Instance.equipmentMain = this;
	}

	public void loadWarrior(Warrior warrior)
	{
		this.warrior = warrior;
		nameText.text = Strings.Get(warrior.getClasse().name) + " " + warrior.level;
		statsText.text = warrior.life + "/" + warrior.maxLife + " " + warrior.mana + "/" + warrior.maxMana + " " + warrior.stamina + "/" + warrior.maxStamina;
		equipmentText.text = "";
		foreach (ItemOnChar itemOnChar in warrior.equipement)
		{
			equipmentText.text += itemOnChar.place + ": " + Strings.Get(GameModel.Instance.getItem(itemOnChar.itemId).name) + "\n";
		}
	}
}
