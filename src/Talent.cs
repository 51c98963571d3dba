/// <summary>
/// A talent of one class (linkToChar, stamped at load). Each level gives bonus to caract
/// ("skillLife", "skillMana"...) of skill skillId; a talent with no caract unlocks that skill.
/// </summary>
public class Talent
{
	public int talentId;
	public string charNameForPicturePath;
	public int linkToChar;
	public int skillId;
	public string caract;
	public int bonus;
}
