using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A finished friend match: both players and the result each sent.
/// </summary>
public class FriendMatchHistoryPrefab : MonoBehaviour
{
	public Text player1Name;
	public Text player2Name;
	public Text resultText;

	public void load(FriendMatchResult result)
	{
		player1Name.text = result.playerName1;
		player2Name.text = result.playerName2;
		resultText.text = result.result1 + " - " + result.result2;
	}
}
