using System.Linq;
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

	/// <summary>
	/// The window stays closed until a hero is opened in it.
	/// </summary>
	private void Awake()
	{
		PlayerModel.Instance.equipmentMain = this;
		gameObject.SetActive(false);
	}

	public void loadWarrior(Warrior warrior)
	{
		this.warrior = warrior;
		nameText.text = Strings.Get(warrior.getClasse().name) + " " + warrior.level;
		statsText.text = warrior.life + "/" + warrior.maxLife + " " + warrior.mana + "/" + warrior.maxMana + " " + warrior.stamina + "/" + warrior.maxStamina;
		equipmentText.text = string.Join(", ", warrior.equipement.Select(i => i.place + ": " + Strings.Get(GameModel.Instance.getItem(i.itemId).name)));
	}
}
