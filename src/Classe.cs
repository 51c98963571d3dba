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

public class Classe
{
	public virtual string getFaceName(int p0) { throw new System.NotImplementedException("Classe.getFaceName"); }
	public List<int> skillList;
	public List<int> spellList;
	public string name;
	public int classeId;
}
