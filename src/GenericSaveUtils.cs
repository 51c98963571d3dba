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

namespace GenericSave
{
public static class GenericSaveUtils
{
	public static void SaveInFile(string json, string fileName, StorageCallback storageCallback) { throw new System.NotImplementedException("GenericSaveUtils.SaveInFile"); }
	public static string ReadFromFile(string filename, StorageCallback storageCallback) { throw new System.NotImplementedException("GenericSaveUtils.ReadFromFile"); }
}
}
