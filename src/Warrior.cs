// SKELETON
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using SydatiaWrapper;
using GenericSave;
using County.Hero.Player.Models;
using County.Hero.Store.Models;
using County.Game.Common;
using County.Hero.Dungeons;
using FacebookFriendsParsing;
using LitJson;

public class Warrior
{
	public object talentLevelList;
	public virtual string getFaceName() { throw new System.NotImplementedException("Warrior.getFaceName"); }
	public virtual void refreshInExploration() { throw new System.NotImplementedException("Warrior.refreshInExploration"); }
	public List<ItemOnChar> equipement;
	public virtual bool hasEquippedABow() { throw new System.NotImplementedException("Warrior.hasEquippedABow"); }
	public virtual bool hasBowLover() { throw new System.NotImplementedException("Warrior.hasBowLover"); }
	public virtual bool canEquipItemAtPlace(Item item, Place place) { throw new System.NotImplementedException("Warrior.canEquipItemAtPlace"); }
	public virtual ItemOnChar GetItemAtPlace(Place place) { throw new System.NotImplementedException("Warrior.GetItemAtPlace"); }
	public int classeId;
	public int exp;
	public virtual Classe getClasse() { throw new System.NotImplementedException("Warrior.getClasse"); }
	public virtual List<int> getResistanceList() { throw new System.NotImplementedException("Warrior.getResistanceList"); }
	public Warrior(int classeId, int level, int position) {}
	public int position;
	public virtual void fullRefresh() { throw new System.NotImplementedException("Warrior.fullRefresh"); }
	public virtual void initEffectManager() { throw new System.NotImplementedException("Warrior.initEffectManager"); }
	public virtual void RefreshStats() { throw new System.NotImplementedException("Warrior.RefreshStats"); }
	public virtual bool isDead() { throw new System.NotImplementedException("Warrior.isDead"); }
	public int maxStamina;
	public int stamina;
	public int maxMana;
	public int mana;
	public int maxLife;
	public int life;
}
