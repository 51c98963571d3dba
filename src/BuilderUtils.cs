public static class BuilderUtils
{
	/// <summary>
	/// A building missing from the list (sections not loaded yet) is at level 1.
	/// </summary>
	public static int getCurrentLevelOfBuilding(BuildingType buildingType)
	{
		BuilderInformations builderInformations = PlayerModel.Instance.builderInformations;
		if (builderInformations != null)
		{
			foreach (BuildingLevel buildingLevel in builderInformations.buildingLevelList)
			{
				if (buildingLevel.buildingType == buildingType)
				{
					return buildingLevel.level;
				}
			}
		}
		return 1;
	}
}
