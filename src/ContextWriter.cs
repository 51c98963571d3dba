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

public static class ContextWriter
{
	public static string getPathOfFile(string relativePath) { throw new System.NotImplementedException("ContextWriter.getPathOfFile"); }
	public static string ReadWithPath(string p0) { throw new System.NotImplementedException("ContextWriter.ReadWithPath"); }
	public static void WriteInFilePath(string path, string json) { throw new System.NotImplementedException("ContextWriter.WriteInFilePath"); }
}
