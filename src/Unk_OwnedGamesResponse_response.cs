using System.Collections.Generic;

public class Unk_OwnedGamesResponse_response
{
	public List<OwnedGame> games;
}
