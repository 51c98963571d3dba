/*
 * Wraps two delegates so a platform can send back either a stat value or an error message.
 */
using System;

namespace GenericSave
{
public class GetGameStatCallback
{
	Action<int> onSuccess;
	Action<string> onError;

	public GetGameStatCallback(Action<int> success, Action<string> error)
	{
		onSuccess = success;
		onError = error;
	}

	public void success(int currentSteps)
	{
		onSuccess(currentSteps);
	}

	public void error(string message)
	{
		onError(message);
	}
}
}
