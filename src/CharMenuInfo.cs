using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A hero slot of the right menu; an empty slot is hidden.
/// </summary>
public class CharMenuInfo : MonoBehaviour
{
	public Warrior warrior;
	public Text nameText;
	public Text lifeText;
	public Image face;

	public void loadWithWarrior(Warrior warrior)
	{
		this.warrior = warrior;
		gameObject.SetActive(warrior != null);
		if (warrior == null)
		{
			return;
		}
		nameText.text = Strings.Get(warrior.getClasse().name) + " " + warrior.level;
		lifeText.text = warrior.life + "/" + warrior.maxLife;
		face.sprite = Resources.Load<Sprite>(warrior.getFaceName());
	}

	/// <summary>
	/// Opens the character window on this hero.
	/// </summary>
	public void OnMouseUp()
	{
		EquipmentMain window = GetComponentInParent<TeamLoader>().GetCharacterInformationWindow();
		window.gameObject.SetActive(true);
		window.loadWarrior(warrior);
	}
}
