/// <summary>
/// One owned game as plain fields: appid, name and playtime_forever.
/// </summary>
public class OwnedGame
{
	public int appid;
	public string name;
	public int playtime_forever;
}
