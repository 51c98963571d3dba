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

public static class ColorsUtil
{
	public static List<Color> getPortalColorList(int count) { throw new System.NotImplementedException("ColorsUtil.getPortalColorList"); }
	public static Color blueColorForEffect;
}
