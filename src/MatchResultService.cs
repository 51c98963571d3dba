/*
 * Posts a MatchResultRequest. The base gets a null body, and the Body override returns the stored
 * request mapped to JSON instead.
 */
using System;
using LitJson;

namespace SydatiaWrapper
{
public class MatchResultService : WebService
{
	private MatchResultRequest matchResult;

	public MatchResultService(Action success, Action failure, MatchResultRequest matchResult, bool p3)
		: base(success, failure, "/matches/result", null)
	{
		this.matchResult = matchResult;
	}

	protected override string Body()
	{
		return JsonMapper.ToJson(matchResult);
	}
}
}
