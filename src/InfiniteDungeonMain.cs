/*
 * Registers this scene object on PlayerModel when it awakes.
 */
using UnityEngine;

public class InfiniteDungeonMain : MonoBehaviour
{
	void Awake()
	{
		PlayerModel.Instance.infiniteDungeonMain = this;
	}
}
