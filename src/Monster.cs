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

public class Monster
{
	public int threat;
	public bool isAnObstacle;
	public List<int> spellList;
	public List<int> effectResistanceList;
	public List<DropRate> dropRateList;
	public virtual string getFaceName() { throw new System.NotImplementedException("Monster.getFaceName"); }
	public string name;
}
