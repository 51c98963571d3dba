// Stand-in for InControl's BindingsExample sample: the player's action set with its default pad bindings.
using InControl;

namespace BindingsExample
{
public class PlayerActions : PlayerActionSet
{
	public PlayerAction A, B, X, Y, start, leftBumper, rightBumper, leftTrigger, rightTrigger;
	public PlayerTwoAxisAction move, rightMove;

	public PlayerActions()
	{
		A = new PlayerAction("A", this); B = new PlayerAction("B", this); X = new PlayerAction("X", this); Y = new PlayerAction("Y", this);
		start = new PlayerAction("Start", this);
		leftBumper = new PlayerAction("LeftBumper", this); rightBumper = new PlayerAction("RightBumper", this);
		leftTrigger = new PlayerAction("LeftTrigger", this); rightTrigger = new PlayerAction("RightTrigger", this);
		move = new PlayerTwoAxisAction(new PlayerAction("Left", this), new PlayerAction("Right", this), new PlayerAction("Down", this), new PlayerAction("Up", this));
		rightMove = new PlayerTwoAxisAction(new PlayerAction("RightStickLeft", this), new PlayerAction("RightStickRight", this),
			new PlayerAction("RightStickDown", this), new PlayerAction("RightStickUp", this));
	}

	/// Binds each action to the device control of the same name.
	public static PlayerActions CreateWithDefaultBindings()
	{
		var p = new PlayerActions();
		foreach (var a in p.actions) a.binding = a.Name;
		return p;
	}
}
}
