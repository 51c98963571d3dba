/*
 * A player's platform id, name and platform sprite as plain fields.
 */
using UnityEngine;

public class PlayerInfos
{
	public string platformId;
	public string name;
	public Sprite platformSprite;
}
