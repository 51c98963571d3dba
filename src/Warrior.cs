using System;
using System.Collections.Generic;

/// <summary>
/// A hero: class, level, slot in the team, current and max life/mana/stamina, equipment, talents,
/// resistances (effect ids) and the effects carried in a run.
/// </summary>
public class Warrior
{
	public int classeId;
	public int level;
	public int position;
	public int exp;
	public int life;
	public int maxLife;
	public int mana;
	public int maxMana;
	public int stamina;
	public int maxStamina;
	public List<ItemOnChar> equipement = new List<ItemOnChar>();
	public List<TalentLevel> talentLevelList = new List<TalentLevel>();
	public List<int> resistanceList = new List<int>();
	public List<int> effectIdList = new List<int>();

	public Warrior()
	{
	}

	public Warrior(int classeId, int level, int position)
	{
		this.classeId = classeId;
		this.level = level;
		this.position = position;
		fullRefresh();
	}

	public Classe getClasse()
	{
		return GameModel.Instance.classeList.Find(c => c.classeId == classeId);
	}

	public string getFaceName()
	{
		return getClasse().getFaceName(0);
	}

	/// <summary>
	/// An empty slot gives a new entry with item id 0.
	/// </summary>
	public ItemOnChar GetItemAtPlace(Place place)
	{
		return equipement.Find(i => i.place == place) ?? new ItemOnChar(0, place);
	}

	/// <summary>
	/// An item goes to its own place; a bow lover holding a bow may also carry a one-handed weapon in the left hand.
	/// </summary>
	public bool canEquipItemAtPlace(Item item, Place place)
	{
		if (item.place == place)
		{
			return true;
		}
		return place == Place.LEFT_HAND && item.place == Place.WEAPON && !item.twoHandedWeapon && hasBowLover() && hasEquippedABow();
	}

	public bool hasEquippedABow()
	{
		Item weapon = GameModel.Instance.getItem(GetItemAtPlace(Place.WEAPON).itemId);
		return weapon != null && weapon.subCategory == SubCategory.bow;
	}

	public bool hasBowLover()
	{
		return getUnlockedSkills().Exists(s => s.specialSkill == "BOW_LOVER");
	}

	public bool isDead()
	{
		return life <= 0;
	}

	public List<int> getResistanceList()
	{
		return resistanceList;
	}

	/// <summary>
	/// Max values from the class (base, plus pl_* per level above 1) and the equipped items; current values are kept under them.
	/// </summary>
	public void RefreshStats()
	{
		Classe classe = getClasse();
		maxLife = classe.life + classe.pl_life * (level - 1);
		maxMana = classe.mana + classe.pl_mana * (level - 1);
		maxStamina = classe.stamina + classe.pl_stamina * (level - 1);
		foreach (ItemOnChar itemOnChar in equipement)
		{
			Item item = GameModel.Instance.getItem(itemOnChar.itemId);
			maxLife += item.life;
			maxMana += item.mana;
			maxStamina += item.stamina;
		}
		life = Math.Min(life, maxLife);
		mana = Math.Min(mana, maxMana);
		stamina = Math.Min(stamina, maxStamina);
		reloadResistancesList();
	}

	/// <summary>
	/// In a run the points already lost stay lost when the max values change; a dead hero stays dead.
	/// </summary>
	public void refreshInExploration()
	{
		int lifeLost = maxLife - life;
		int manaLost = maxMana - mana;
		int staminaLost = maxStamina - stamina;
		bool dead = isDead();
		RefreshStats();
		life = dead ? 0 : Math.Max(1, maxLife - lifeLost);
		mana = Math.Max(0, maxMana - manaLost);
		stamina = Math.Max(0, maxStamina - staminaLost);
	}

	/// <summary>
	/// Back to full life, mana and stamina with no effect, as after a run.
	/// </summary>
	public void fullRefresh()
	{
		RefreshStats();
		life = maxLife;
		mana = maxMana;
		stamina = maxStamina;
		initEffectManager();
	}

	public void initEffectManager()
	{
		effectIdList = new List<int>();
	}

	/// <summary>
	/// The effects resisted by the class's unlocked skills.
	/// </summary>
	public void reloadResistancesList()
	{
		resistanceList = new List<int>();
		foreach (Skill skill in getUnlockedSkills())
		{
			resistanceList.AddRange(skill.resistanceList);
		}
	}

	private List<Skill> getUnlockedSkills()
	{
		List<Skill> skills = new List<Skill>();
		foreach (int index in getClasse().skillList)
		{
			Skill skill = GameModel.Instance.skillList[index];
			if (skill.isSkillUnlocked(this))
			{
				skills.Add(skill);
			}
		}
		return skills;
	}
}
