/*
 * Wraps two delegates: success hands on the friend list and error the message, each invoked
 * directly, so a null delegate makes its call throw.
 */
using System;
using System.Collections.Generic;

public class PlayerFriendListCallback
{
	Action<List<PlatformFriend>> onSuccess;
	Action<string> onError;

	public PlayerFriendListCallback(Action<List<PlatformFriend>> success, Action<string> error)
	{
		onSuccess = success;
		onError = error;
	}

	public void success(List<PlatformFriend> friends)
	{
		onSuccess(friends);
	}

	public void error(string message)
	{
		onError(message);
	}
}
