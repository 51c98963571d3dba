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

public static class MenuService
{
	public static bool isButtonAccessible(MenuButtonType menuButtonType) { throw new System.NotImplementedException("MenuService.isButtonAccessible"); }
	public static MenuButtonType getMenuButtonTypeForScene(string scene) { throw new System.NotImplementedException("MenuService.getMenuButtonTypeForScene"); }
}
