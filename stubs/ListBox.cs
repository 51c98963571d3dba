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

public class ListBox
{
	public int valueInt;
	public virtual void SetSelectedIndex(int startIndex) { throw new System.NotImplementedException("ListBox.SetSelectedIndex"); }
	public Action<ListBox> onValueChanged;
	public Sprite[] optionSprites;
	public string[] optionStrings;
	public int[] optionInts;
}
