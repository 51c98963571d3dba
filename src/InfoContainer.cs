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

public class InfoContainer : MonoBehaviour
{
	public virtual void showInfo(string p0) { throw new System.NotImplementedException("InfoContainer.showInfo"); }
	public virtual void showInfo(string p0, string path1) { throw new System.NotImplementedException("InfoContainer.showInfo"); }
}
