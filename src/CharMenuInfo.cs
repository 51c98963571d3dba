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

public class CharMenuInfo
{
	public virtual void OnMouseUp() { throw new System.NotImplementedException("CharMenuInfo.OnMouseUp"); }
	public Warrior warrior;
	public virtual void loadWithWarrior(Warrior p0) { throw new System.NotImplementedException("CharMenuInfo.loadWithWarrior"); }
}
