using System;
using LitJson;

/// <summary>
/// Sends a report; it carries no profile, so it can be sent before the save is loaded.
/// </summary>
public class FeedbackService : WebService
{
	private FeedbackRequest feedback;

	public FeedbackService(Action success, Action failure, FeedbackRequest feedback)
		: base(success, failure, "/feedback", null)
	{
		this.feedback = feedback;
	}

	protected override string Body()
	{
		return JsonMapper.ToJson(feedback);
	}
}
