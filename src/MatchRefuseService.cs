/*
 * Refuses the match from the player with that device id and platform.
 */
using System;

public class MatchRefuseService : WebService
{
	public MatchRefuseService(Action success, Action failure, string deviceId, Platform platform)
		: base(success, failure, "/matches/refuse", new { deviceId, platform = (int)platform })
	{
	}
}
