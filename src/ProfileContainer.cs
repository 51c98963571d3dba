/*
 * Fills the name, face sprite and league-and-rank text from the online profile. In demo builds it
 * sets a fixed name and icon and leaves the ranking text unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

public class ProfileContainer : MonoBehaviour
{
public Text profileName;
public Image profileFace;
public Text rankingText;
private void Start()
{
LoadProfile();
}
private void Update()
{
}
public void LoadProfile()
{
if (DevUtils.IS_DEMO) {
profileName.text = "DEMO";
profileFace.sprite = Resources.Load<Sprite>("sprites/icons/icon1");
return;
}
profileName.text = PlayerModel.Instance.player.onlineProfile.playerName;
profileFace.sprite = PlayerModel.Instance.player.onlineProfile.GetProfileImageSprite();
rankingText.text = PlayerModel.Instance.player.onlineProfile.getLeagueText() + " " + PlayerModel.Instance.player.onlineProfile.getRankText();
}
}
