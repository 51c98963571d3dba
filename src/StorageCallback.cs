/*
 * Pairs two string delegates: success forwards the data string and error the message, each called
 * directly as given.
 */
using System;

namespace GenericSave
{
public class StorageCallback
{
	Action<string> onSuccess;
	Action<string> onError;

	public StorageCallback(Action<string> success, Action<string> error)
	{
		onSuccess = success;
		onError = error;
	}

	public void success(string data)
	{
		onSuccess(data);
	}

	public void error(string message)
	{
		onError(message);
	}
}
}
