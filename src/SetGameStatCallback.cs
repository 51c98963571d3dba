/*
 * Wraps two object delegates: success boxes its int value, error passes its message string.
 */
using System;

public class SetGameStatCallback
{
	Action<object> onSuccess;
	Action<object> onError;

	public SetGameStatCallback(Action<object> success, Action<object> error)
	{
		onSuccess = success;
		onError = error;
	}

	public void success(int value)
	{
		onSuccess(value);
	}

	public void error(string message)
	{
		onError(message);
	}
}
