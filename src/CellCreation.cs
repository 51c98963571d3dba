using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Editor cell at posX/posY: shows the image of the room of DungeonModel's dungeon at that position, none when empty.
/// </summary>
public class CellCreation : Cell
{
	public int posX;
	public int posY;
	public Image roomImage;

	public void refreshCell()
	{
		Dungeon dungeon = DungeonModel.Instance.dungeon;
		Room room = dungeon.getRoomForPositions(posX, posY);
		roomIndex = dungeon.roomList.IndexOf(room);
		if (room == null)
		{
			roomImage.sprite = null;
			return;
		}
		// The shape may have changed, so the image is picked again for the current room type.
		room.generateImage(dungeon);
		roomImage.sprite = SpriteCacheGetter.GetSpriteCache().GetSprite(room.roomImage);
	}
}
