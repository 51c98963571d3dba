public class OwnedGamesResponse
{
	public Unk_OwnedGamesResponse_response response;
}
