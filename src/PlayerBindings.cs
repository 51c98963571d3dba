using BindingsExample;

/// <summary>
/// The game's gamepad and keyboard actions, created with their default bindings on first use.
/// </summary>
public class PlayerBindings
{
	private static PlayerBindings instance;

	public PlayerActions bindings = PlayerActions.CreateWithDefaultBindings();

	public static PlayerBindings Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new PlayerBindings();
			}
			return instance;
		}
	}
}
