/*
 * Proposes a match in gameMode to the player with that device id and platform, sending both enums
 * as ints.
 */
using System;

public class MatchPropositionService : WebService
{
	public MatchPropositionService(Action success, Action failure, string deviceId, Platform platform, GameMode gameMode)
		: base(success, failure, "/matches/propose", new { deviceId, platform = (int)platform, gameMode = (int)gameMode })
	{
	}
}
