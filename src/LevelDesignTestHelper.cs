/// <summary>
/// Made-up teams for the trailer fights and the demo dungeon builder.
/// </summary>
public static class LevelDesignTestHelper
{
	/// <summary>
	/// Each class id becomes one Warrior at the given level, with its index in the list as the
	/// third argument. For example, fakeTeam(12, 0, 1, 2, 3) gives four level-12 warriors of class
	/// ids 0 to 3.
	/// </summary>
	private static Team fakeTeam(int level, params int[] classeIds)
	{
		Team team = new Team();
		for (int i = 0; i < classeIds.Length; i++)
		{
			team.warriorList.Add(new Warrior(classeIds[i], level, i));
		}
		return team;
	}

	public static Team fakeTeamTrailerFrankJungle()
	{
		return fakeTeam(12, 0, 1, 2, 3);
	}

	public static Team fakeTeamTrailerAgainstMelinda()
	{
		return fakeTeam(5, 0, 1, 2);
	}

	public static Team fakeTeamTrailerInPyramides()
	{
		return fakeTeam(18, 0, 1, 2, 3);
	}

	public static void fakeTeamOnlyElian()
	{
		PlayerModel.Instance.team = fakeTeam(1, 0);
		// Once the team is built, the lone warrior's position is set to 2.
		PlayerModel.Instance.team.warriorList[0].position = 2;
	}

	public static void fullTeamDemoDungeonBuilder()
	{
		PlayerModel.Instance.team = fakeTeam(10, 0, 1, 2, 3);
	}
}
