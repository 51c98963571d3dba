/*
 * Holds the games list of owned games in one field.
 */
using System.Collections.Generic;

public class OwnedGamesList
{
	public List<OwnedGame> games;
}
