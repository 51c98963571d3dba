/// <summary>
/// A report sent to the back end: message, code, extra data and category.
/// </summary>
public class FeedbackRequest
{
	public string message;
	public int code;
	public object extra;
	public string category;

	public FeedbackRequest(string message, int code, object extra, string category)
	{
		this.message = message;
		this.code = code;
		this.extra = extra;
		this.category = category;
	}
}
