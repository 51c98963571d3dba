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

public class LocalDataObject
{
	public virtual void SaveInCloud() { throw new System.NotImplementedException("LocalDataObject.SaveInCloud"); }
	public virtual void SaveInBackup() { throw new System.NotImplementedException("LocalDataObject.SaveInBackup"); }
	public virtual void Delete() { throw new System.NotImplementedException("LocalDataObject.Delete"); }
	public virtual string LoadFromBackup() { throw new System.NotImplementedException("LocalDataObject.LoadFromBackup"); }
	public virtual string Load() { throw new System.NotImplementedException("LocalDataObject.Load"); }
	public virtual void Save() { throw new System.NotImplementedException("LocalDataObject.Save"); }
}
