/// <summary>
/// A wrapper whose response field holds the OwnedGamesList.
/// </summary>
public class OwnedGamesResponse
{
	public OwnedGamesList response;
}
