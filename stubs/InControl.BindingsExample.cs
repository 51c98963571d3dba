// Stand-in for InControl's BindingsExample sample: the player's action set with its default pad bindings.
using InControl;

namespace BindingsExample
{
public class PlayerActions : PlayerActionSet
{
	public PlayerAction A, B, X, Y, start, leftBumper, rightBumper, leftTrigger, rightTrigger;
	public PlayerAction up, down, left, right, rightUp, rightDown, rightLeft, rightRight;
	public PlayerTwoAxisAction move, rightMove;

	public PlayerActions()
	{
		A = new PlayerAction("A", this); B = new PlayerAction("B", this); X = new PlayerAction("X", this); Y = new PlayerAction("Y", this);
		start = new PlayerAction("Start", this);
		leftBumper = new PlayerAction("LeftBumper", this); rightBumper = new PlayerAction("RightBumper", this);
		leftTrigger = new PlayerAction("LeftTrigger", this); rightTrigger = new PlayerAction("RightTrigger", this);
		up = new PlayerAction("Up", this); down = new PlayerAction("Down", this); left = new PlayerAction("Left", this); right = new PlayerAction("Right", this);
		rightUp = new PlayerAction("RightStickUp", this); rightDown = new PlayerAction("RightStickDown", this);
		rightLeft = new PlayerAction("RightStickLeft", this); rightRight = new PlayerAction("RightStickRight", this);
		move = new PlayerTwoAxisAction(left, right, down, up);
		rightMove = new PlayerTwoAxisAction(rightLeft, rightRight, rightDown, rightUp);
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
