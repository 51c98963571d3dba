// Stand-in for Stan's Assets' SA.Common.Models: the result of a plug-in call, failed when it carries an error.
namespace SA.Common.Models
{
public class Error
{
	public string Message;

	public Error(string message)
	{
		Message = message;
	}
}

public class Result
{
	public Error Error;

	public Result(Error error = null)
	{
		Error = error;
	}

	public bool IsSucceeded => Error == null;
}
}
