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

public class Effect
{
	public int damagePerTurn;
	public bool buff;
	public bool availableInSecondaryEvent;
	public int effectId;
	public virtual string getSpriteName() { throw new System.NotImplementedException("Effect.getSpriteName"); }
	public string name;
}
