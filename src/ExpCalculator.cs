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

public static class ExpCalculator
{
	public static int getExpForNumberOfIngredients(int count) { throw new System.NotImplementedException("ExpCalculator.getExpForNumberOfIngredients"); }
}
