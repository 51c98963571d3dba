// The start: plays Unity's part. Each argument is a component (or NAME#TAG) put in the scene; then commands from standard input.
using System.Globalization;
using UnityEngine;

// Touches PlayerModel's assembly before any scene argument is spawned.
_ = typeof(PlayerModel).Assembly;
// Skips "--" and spawns NAME#TAG specs before plain ones, because false sorts before true. OrderBy
// is stable, so args "A B#t C" spawn B#t, A, C.
foreach (var spec in args.Where(a => a != "--").OrderBy(a => !a.Contains('#')))
	try { EngineHost.Spawn(spec); } catch (Exception ex) { Console.Error.WriteLine(ex.Message); }
string line;
// The loop ends when standard input reaches its end and ReadLine returns null.
while ((line = Console.ReadLine()) != null)
{
	// Repeated spaces are dropped, so "frames   3" gives the two words "frames" and "3".
	var words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
	if (words.Length == 0) continue;
	try
	{
		switch (words[0])
		{
			// A missing count throws and is printed by the catch below; the loop then goes on.
			case "frames": EngineHost.RunFrames(int.Parse(words[1])); break;
			// Invariant culture makes "0.5" parse the same under every locale.
			case "seconds": EngineHost.RunSeconds(float.Parse(words[1], CultureInfo.InvariantCulture)); break;
			// "key LeftControl+G" presses both keys in the same step, then runs one frame so the
			// press is seen. Each name must match a KeyCode member.
			case "key": EngineHost.PressKeys(words[1].Split('+').Select(Enum.Parse<KeyCode>).ToArray()); EngineHost.RunFrames(1); break;
			case "pad": EngineHost.PressPad(words[1]); EngineHost.RunFrames(1); break;
			case "call":
				var result = EngineHost.Call(words[1], words.Skip(2).ToArray());
				if (result != null) Console.WriteLine("=> " + result);
				break;
			case "spawn": EngineHost.Spawn(words[1]); break;
			case "texts": EngineHost.Texts().ForEach(Console.WriteLine); break;
			case "scene": Console.WriteLine(UnityEngine.SceneManagement.SceneManager.GetActiveScene().name); break;
			// Returning ends the program right after the host quits.
			case "quit": EngineHost.Quit(); return;
			default: Console.Error.WriteLine("unknown command: " + words[0]); break;
		}
	}
	catch (Exception ex) { Console.Error.WriteLine(ex); }
}
