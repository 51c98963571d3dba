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

public class Item
{
	public bool twoHandedWeapon;
	public bool onlyAvailableInDrop;
	public virtual string getSpriteName() { throw new System.NotImplementedException("Item.getSpriteName"); }
	public bool isEnchanted;
	public string name;
	public virtual void refresh() { throw new System.NotImplementedException("Item.refresh"); }
	public bool ignoreLevel;
	public int lvl_req;
	public int type;
	public int item_id;
	public Place place;
	public SubCategory subCategory;
}
