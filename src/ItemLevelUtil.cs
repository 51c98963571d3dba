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

namespace County.Hero.Player.Models
{
public static class ItemLevelUtil
{
	public static int getMinLevelForItemLevel(int itemLevel) { throw new System.NotImplementedException("ItemLevelUtil.getMinLevelForItemLevel"); }
}
}
