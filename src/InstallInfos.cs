/// <summary>
/// Install state of a shared item: an installed flag and pchFolder.
/// </summary>
public class InstallInfos
{
	public bool installed;
	public string pchFolder;
}
