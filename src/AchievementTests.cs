/*
 * Sends a fixed batch of stat updates through PlatformIntegrationManager.Instance.platformService
 * to exercise achievement unlocking. Start asks the service to refresh its status and then
 * schedules fakeAchievements for two seconds later. fakeAchievements sends repeated
 * IncreaseGameState calls in a loop, followed by one-off SetGameStat and IncreaseGameState calls
 * with fixed numbers. Each call carries a SetGameStatCallback whose first delegate receives the
 * reported value and whose second receives an error message. Both error delegates and most success
 * delegates only log; the CRAFT and CRAFT_POTION success delegates are empty.
 */
using UnityEngine;

public class AchievementTests : MonoBehaviour
{

	void Start ()
	{
		PlatformIntegrationManager.Instance.platformService.RefreshAndCheckStatut ();
		// Invoke finds the method by this name string, so renaming fakeAchievements without
		// changing the string silently stops the call. The two-second delay keeps the stat calls
		// out of the frame that requested the refresh.
		Invoke ("fakeAchievements", 2);
	}

	void Update ()
	{
	
	}

	public void fakeAchievements ()
	{
		// i takes the values 0, 10, ..., 90, so the body runs ten times; i is never read, and
		// every call adds increaseBase. Example: CRAFT gets ten calls of 10, 100 in total, while
		// SECONDARY_EVENT_INSPECTED is sent twice per pass and gets twenty calls of 10.
		for (int i = 0; i < 100; i += 10) {
			int increaseBase = 10;

			PlatformIntegrationManager.Instance.platformService.IncreaseGameState ("SECONDARY_EVENT_INSPECTED", increaseBase, 
                new SetGameStatCallback ((value) => {
					Debug.Log ("number of ES inspected: " + value);
				}, (msg) => {
					Debug.Log ("Error : " + msg);
				}));

			PlatformIntegrationManager.Instance.platformService.IncreaseGameState ("SECONDARY_EVENT_INSPECTED", increaseBase, 
				new SetGameStatCallback ((value) => {
					Debug.Log ("number of inspected: " + value);
				}, (msg) => {
					Debug.Log ("Error : " + msg);
				}));

			PlatformIntegrationManager.Instance.platformService.IncreaseGameState ("CRAFT", increaseBase, 
				new SetGameStatCallback ((stats) => {
				}, (msg) => {
					Debug.Log ("Error : " + msg);
				}));

			// The arena-win and friend-match stats are sent only when
			// DevUtils.IS_NETWORK_RESTRICTED is false, so in a restricted build these two stats
			// are never sent.
			if (!DevUtils.IS_NETWORK_RESTRICTED) {
				PlatformIntegrationManager.Instance.platformService.IncreaseGameState ("WIN_ARENA_MATCH", increaseBase, 
					new SetGameStatCallback ((value) => {
						Debug.Log ("Nb of arena match won : " + value);
					}, (msg) => {
						Debug.Log ("Error : " + msg);
					}));
				PlatformIntegrationManager.Instance.platformService.IncreaseGameState ("PLAY_MATCH_WITH_FRIEND", increaseBase, 
					new SetGameStatCallback ((value) => {
						Debug.Log ("Nb of match in friends: " + value);
					}, (msg) => {
						Debug.Log ("Error : " + msg);
					}));
			}
		}

		Debug.Log ("Achievement TEST, let's finish !");

		// The calls below run once per fakeAchievements call, outside the loop, and pass literal
		// values instead of increaseBase.
		PlatformIntegrationManager.Instance.platformService.SetGameStat ("DUNGEON_FINISHED", 101, 
			new SetGameStatCallback ((value) => {
				Debug.Log ("Nb of treasure openned : " + value);
			}, (msg) => {
				Debug.Log ("Error : " + msg);
			}));

		PlatformIntegrationManager.Instance.platformService.SetGameStat ("SCOUT_SKILL_USED", 51, 
			new SetGameStatCallback ((value) => {
				Debug.Log ("map scouted : " + value);
			}, (msg) => {
				Debug.Log ("Error : " + msg);
			}));

		PlatformIntegrationManager.Instance.platformService.SetGameStat ("CRAFT_POTION", 26, 
			new SetGameStatCallback ((stats) => {
			}, (msg) => {
				Debug.Log ("Error : " + msg);
			}));

		PlatformIntegrationManager.Instance.platformService.SetGameStat ("BAIT_SKILL_USED", 25, 
			new SetGameStatCallback ((stats) => {
				Debug.Log ("bait used : " + stats);
			}, (msg) => {
				Debug.Log ("Error : " + msg);
			}));
            
		PlatformIntegrationManager.Instance.platformService.SetGameStat ("TRAP_DETECTION", 26, 
			new SetGameStatCallback ((value) => {
				Debug.Log ("trap detected: " + value);
			}, (msg) => {
				Debug.Log ("Error : " + msg);
			}));

		PlatformIntegrationManager.Instance.platformService.IncreaseGameState ("FINISH_A_FULL_MANOR", 1, 
			new SetGameStatCallback ((stats) => {
				Debug.Log ("finish full manor : " + stats);
			}, (msg) => {
				Debug.Log ("Error : " + msg);
			}));

		PlatformIntegrationManager.Instance.platformService.SetGameStat ("HEROES_UNLOCKED", 10, 
			new SetGameStatCallback ((stats) => {
				Debug.Log ("heroes unlock: " + stats);
			}, (msg) => {
				Debug.Log ("Error : " + msg);
			}));

		PlatformIntegrationManager.Instance.platformService.SetGameStat ("HEROES_LEVEL_10", 10, 
			new SetGameStatCallback ((stats) => {
				Debug.Log ("heroes level 10 : " + stats);
			}, (msg) => {
				Debug.Log ("Error : " + msg);
			}));

		PlatformIntegrationManager.Instance.platformService.SetGameStat ("CURRENT_QUEST", 69, 
			new SetGameStatCallback ((stats) => {
				Debug.Log ("current quest : " + stats);
			}, (msg) => {
				Debug.Log ("Error : " + msg);
			}));

		PlatformIntegrationManager.Instance.platformService.SetGameStat ("HEROIC_QUEST", 69, 
			new SetGameStatCallback ((stats) => {
				Debug.Log ("current quest quest : " + stats);
			}, (msg) => {
				Debug.Log ("Error : " + msg);
			}));

		// GOLD is raised by 15000 in a single call rather than in steps.
		PlatformIntegrationManager.Instance.platformService.IncreaseGameState ("GOLD", 15000, 
			new SetGameStatCallback ((stats) => {
				Debug.Log ("gold : " + stats);
			}, (msg) => {
				Debug.Log ("Error : " + msg);
			}));

		PlatformIntegrationManager.Instance.platformService.IncreaseGameState ("BEAT_MELINDA", 1, 
			new SetGameStatCallback ((stats) => {
				Debug.Log ("beat melinda : " + stats);
			}, (msg) => {
				Debug.Log ("Error : " + msg);
			}));

		PlatformIntegrationManager.Instance.platformService.IncreaseGameState ("BUILD_VAMPIRIC_DAGGER", 1, 
			new SetGameStatCallback ((stats) => {
				Debug.Log ("build vampiric dagger : " + stats);
			}, (msg) => {
				Debug.Log ("Error : " + msg);
			}));

		PlatformIntegrationManager.Instance.platformService.IncreaseGameState ("GAMBLING", 30, 
			new SetGameStatCallback ((stats) => {
				Debug.Log ("gambling : " + stats);
			}, (msg) => {
				Debug.Log ("Error : " + msg);
			}));
	}
}
