using LitJson;

namespace SydatiaWrapper
{
/// <summary>
/// Saves the result of an arena dungeon left before its end.
/// </summary>
public class SaveGameResultService : WebService
{
	public DungeonResult dungeonResult;

	public SaveGameResultService()
		: base(null, null, "/games/result", null)
	{
	}

	protected override string Body()
	{
		return JsonMapper.ToJson(dungeonResult);
	}
}
}
