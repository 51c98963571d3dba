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

public class Group
{
	public virtual bool hasABoss() { throw new System.NotImplementedException("Group.hasABoss"); }
	public virtual void clean() { throw new System.NotImplementedException("Group.clean"); }
	public List<MonsterInPosition> monsterInPositionList;
	public bool hasHeroicKey;
}
