using UnityEngine;

/**
 * Test leaderboard
 * 
 **/
public class LeaderboardTesting : MonoBehaviour
{
	// Use this for initialization
	public void Start ()
	{
		// Sends a fixed score of 5 to the endless_dungeon leaderboard each time this component
		// starts.
		PlatformIntegrationManager.Instance.platformService.SubmitScore ("endless_dungeon", 5);
	}
}
