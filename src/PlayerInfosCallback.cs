/*
 * Holds two delegates; success hands on a PlayerInfos and error a message, each invoked directly.
 */
using System;

public class PlayerInfosCallback
{
	Action<PlayerInfos> onSuccess;
	Action<string> onError;

	public PlayerInfosCallback(Action<PlayerInfos> success, Action<string> error)
	{
		onSuccess = success;
		onError = error;
	}

	public void success(PlayerInfos info)
	{
		onSuccess(info);
	}

	public void error(string message)
	{
		onError(message);
	}
}
