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

public class I18NText : MonoBehaviour
{
	public virtual void reloadText() { throw new System.NotImplementedException("I18NText.reloadText"); }
	public virtual void changeKey(string cancelTextKey) { throw new System.NotImplementedException("I18NText.changeKey"); }
	public string key;
}
