/*
 * Width and height pair compared by value, with an aspect ratio helper.
 */
using UnityEngine;

public class ScreenDimensions
{
	public int width;
	public int height;

	public ScreenDimensions(int width, int height)
	{
		this.width = width;
		this.height = height;
	}

	public override bool Equals (object obj)
	{
		ScreenDimensions dimension = obj as ScreenDimensions;
		if (dimension == null) {
			return false;
		}
		return (dimension.width == this.width && dimension.height == this.height);
	}

	public override int GetHashCode ()
	{		
		// 1920x1080 and 1080x1920 both hash to 3000 yet are not Equal.
		return width + height;
	}
	public float GetRatio()
	{
		// For example 1920 / 1080 gives about 1.78.
		return (float)this.width / (float)this.height;
	}

}
