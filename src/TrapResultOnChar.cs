using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A hero card (bench, trap results): name and life, with the trap and lasting effect visuals.
/// </summary>
public class TrapResultOnChar : MonoBehaviour
{
	public Warrior warrior;
	public bool switchable;
	public Text nameText;
	public Text lifeText;
	public Image face;
	public Animator trapFXAnimator;
	public Animator permaEffectAnimator;

	public void loadForWarrior(Warrior warrior)
	{
		this.warrior = warrior;
		nameText.text = Strings.Get(warrior.getClasse().name) + " " + warrior.level;
		lifeText.text = warrior.life + "/" + warrior.maxLife;
		face.sprite = Resources.Load<Sprite>(warrior.getFaceName());
		permaEffectAnimator.gameObject.SetActive(warrior.effectIdList.Count > 0);
	}
}
