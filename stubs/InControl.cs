// Stand-in for the InControl input plug-in: one device whose controls the start presses, action sets bound to them.
using System;
using System.Collections.Generic;

namespace InControl
{
public class OneAxisInputControl
{
	public bool IsPressed { get; private set; }
	public bool WasPressed { get; private set; }
	/// <summary>
	/// Always 0 or 1 here; InControl gives analog values from 0 to 1 for sticks and triggers.
	/// </summary>
	public float Value => IsPressed ? 1 : 0;
	internal void Set(bool pressed)
	{
		WasPressed = pressed && !IsPressed;
		IsPressed = pressed;
	}
}

public class TwoAxisInputControl
{
	public float StateThreshold;
	public OneAxisInputControl Up = new OneAxisInputControl(), Down = new OneAxisInputControl(), Left = new OneAxisInputControl(), Right = new OneAxisInputControl();
	public void Filter(TwoAxisInputControl twoAxisInputControl, float deltaTime)
	{
		Up.Set(twoAxisInputControl.Up.Value > StateThreshold);
		Down.Set(twoAxisInputControl.Down.Value > StateThreshold);
		Left.Set(twoAxisInputControl.Left.Value > StateThreshold);
		Right.Set(twoAxisInputControl.Right.Value > StateThreshold);
	}
}

public class InputDevice
{
	public static readonly string[] ControlNames = { "A", "B", "X", "Y", "Start", "LeftBumper", "RightBumper", "LeftTrigger", "RightTrigger",
		"Up", "Down", "Left", "Right", "RightStickUp", "RightStickDown", "RightStickLeft", "RightStickRight" };
	internal readonly Dictionary<string, OneAxisInputControl> controls = new Dictionary<string, OneAxisInputControl>(StringComparer.OrdinalIgnoreCase);
	public string Name { get; internal set; } = "None";
	public TwoAxisInputControl Direction { get; } = new TwoAxisInputControl();
	public InputDevice()
	{
		foreach (var n in ControlNames) controls[n] = new OneAxisInputControl();
		Direction.Up = controls["Up"]; Direction.Down = controls["Down"]; Direction.Left = controls["Left"]; Direction.Right = controls["Right"];
	}
	internal OneAxisInputControl Control(string name) => controls.TryGetValue(name, out var c) ? c : null;
}

public static class InputManager
{
	static readonly HashSet<string> pressed = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
	internal static readonly List<PlayerActionSet> sets = new List<PlayerActionSet>();
	public static InputDevice ActiveDevice { get; private set; } = new InputDevice();
	/// The attached devices: none until the start presses a control.
	public static List<InputDevice> Devices { get; } = new List<InputDevice>();
	public static event Action<InputDevice> OnActiveDeviceChanged;

	internal static void Press(string control)
	{
		if (ActiveDevice.Control(control) == null) throw new ArgumentException("no pad control " + control);
		pressed.Add(control);
	}
	/// <summary>
	/// InControl polls devices itself each frame; here nothing changes until Tick runs, and a
	/// control pressed before one Tick is released at the next unless pressed again.
	/// </summary>
	internal static void Tick()
	{
		// InControl attaches devices as they are detected; here the one device attaches, and
		// OnActiveDeviceChanged fires, only at the first Tick after a press.
		if (pressed.Count > 0 && Devices.Count == 0)
		{
			ActiveDevice.Name = "Gamepad";
			Devices.Add(ActiveDevice);
			OnActiveDeviceChanged?.Invoke(ActiveDevice);
		}
		foreach (var (name, c) in ActiveDevice.controls) c.Set(pressed.Contains(name));
		pressed.Clear();
		foreach (var s in sets.ToArray()) s.Update();
	}
	internal static void Reset()
	{
		pressed.Clear();
		sets.Clear();
		Devices.Clear();
		ActiveDevice = new InputDevice();
		OnActiveDeviceChanged = null;
	}
}

public class PlayerAction : OneAxisInputControl
{
	public string Name { get; }
	internal string binding;
	public PlayerAction(string name, PlayerActionSet owner) { Name = name; owner.actions.Add(this); }
	internal void Update() => Set(binding != null && InputManager.ActiveDevice.Control(binding)?.IsPressed == true);
}

public class PlayerTwoAxisAction : TwoAxisInputControl
{
	public PlayerTwoAxisAction(PlayerAction negativeX, PlayerAction positiveX, PlayerAction negativeY, PlayerAction positiveY)
	{
		Left = negativeX; Right = positiveX; Down = negativeY; Up = positiveY;
	}
}

public abstract class PlayerActionSet
{
	internal readonly List<PlayerAction> actions = new List<PlayerAction>();
	protected PlayerActionSet() { InputManager.sets.Add(this); }
	internal void Update() { foreach (var a in actions) a.Update(); }
	/// Each action's binding, "action=control" a line.
	public string Save() => string.Join("\n", actions.ConvertAll(a => a.Name + "=" + a.binding));
	public void Load(string data)
	{
		foreach (var line in (data ?? "").Split('\n'))
		{
			var kv = line.Split('=');
			var a = actions.Find(x => x.Name == kv[0]);
			if (a != null && kv.Length == 2) a.binding = kv[1] == "" ? null : kv[1];
		}
	}
}
}
