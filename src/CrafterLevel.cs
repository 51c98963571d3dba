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

public class CrafterLevel
{
	public int exp;
	public int crafterId;
	public virtual void winExp(int p0) { throw new System.NotImplementedException("CrafterLevel.winExp"); }
	public int level;
}
