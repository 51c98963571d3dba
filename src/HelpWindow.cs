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

public class HelpWindow : MonoBehaviour
{
	public virtual void close() { throw new System.NotImplementedException("HelpWindow.close"); }
	public virtual void previous() { throw new System.NotImplementedException("HelpWindow.previous"); }
	public virtual void next() { throw new System.NotImplementedException("HelpWindow.next"); }
	public HelpWindow previousWindow;
}
