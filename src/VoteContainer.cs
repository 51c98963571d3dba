using System;
using UnityEngine;

/// <summary>
/// Vote widget of a workshop item; newVote is called back with the player's new vote and the old one.
/// </summary>
public class VoteContainer : MonoBehaviour
{
	public ulong workshopId;
	public Action<bool, OldVote> newVote;

	public void LoadForWorkshopId(ulong id, Action<bool, OldVote> newVote)
	{
		workshopId = id;
		this.newVote = newVote;
	}
}
