/*
 * A sign's text plus a flag marking it as a tag.
 */
using UnityEngine;

public class SignPanel
{
	public string text;

	public bool isATag;

	public SignPanel ()
	{

	}
}
