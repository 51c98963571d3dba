/*
 * Switches the mouse cursor to textures loaded from the cursors resource folder. Each creation
 * tool gets its own cursor, and every cursor is drawn in software mode.
 */
using UnityEngine;

public class CursorManager{
	public static Vector2 hotSpot = Vector2.zero;
	private static CursorMode cursorMode = CursorMode.ForceSoftware;
	private static string cursorPath = "sprites/cursors/";
	private static string defaultCursor = "cursor";

	public static void SetCursorTexture(Texture2D texture)
	{
		if(texture == null){
			// This only logs; the null texture is still passed to Cursor.SetCursor below.
			Debug.LogError ("Wtf texture cursor is null ??? ");
		}
		Cursor.SetCursor(texture, hotSpot, cursorMode);
	}

	public static void SetDefaultCursor(){
		SetCursorTexture((Texture2D) Resources.Load(cursorPath+defaultCursor));
	}

	public static void SetViewInfoCursor(){
		SetCursorTexture((Texture2D) Resources.Load(cursorPath+"cursor_loupe"));
	}

	/// <summary>
	/// Tool types not listed here leave the current cursor unchanged.
	/// </summary>
	public static void LoadCursorForTool(CreationToolType toolType){
		switch (toolType) {
			case CreationToolType.SELECT:
				SetDefaultCursor();
				break;
			case CreationToolType.DRAW:
				SetCursorTexture((Texture2D) Resources.Load(cursorPath+"draw_cursor"));
				break;
			case CreationToolType.MOVE:
				Texture2D tex = (Texture2D)Resources.Load(cursorPath+"move_cursor");
				// The move cursor is centred with integer halves, so a 32x32 texture gets hotspot
				// (16, 16). The other cursors use the shared hotSpot, which starts at the top-left
				// corner.
				float xhotspot = tex.width/2;
				float yhotspot = tex.height/2;
				Vector2 hotSpot = new Vector2(xhotspot, yhotspot);
				Cursor.SetCursor(tex, hotSpot, cursorMode);
				break;
			case CreationToolType.DELETE:
				SetCursorTexture((Texture2D) Resources.Load(cursorPath+"erase_cursor"));
				break;
		}
	}
}
