using System;

/// <summary>
/// A friend from the back end's list: accepted is 0 until the friend accepts, last is the friend's last activity.
/// </summary>
public class Friend : OnlineProfile
{
	public DateTime last;
	public int accepted;
}
