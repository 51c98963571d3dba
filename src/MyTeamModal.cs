using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The team window of the menus: the five team slots and the bench.
/// </summary>
public class MyTeamModal : MonoBehaviour
{
	public List<CharMenuInfo> charMenuInfoList;
	public BenchManager benchManager;

	public void loadTeam()
	{
		List<Warrior> warriors = PlayerModel.Instance.team.warriorList;
		for (int i = 0; i < charMenuInfoList.Count; i++)
		{
			charMenuInfoList[i].loadWithWarrior(i < warriors.Count ? warriors[i] : null);
		}
		benchManager.loadBench();
	}

	public void showWithAnimation()
	{
		gameObject.SetActive(true);
		GetComponent<Animator>().SetTrigger("show");
	}
}
