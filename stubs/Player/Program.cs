// Stand-in for the Unity player: creates the game's start class as a scene would, calls its callbacks frame by frame
// and feeds the engine stand-in's input from a script (a file given as argument, or stdin).
//
//   dotnet run --project stubs/Player -- [script] [--width W] [--height H] [--data DIR] [--resources DIR]
//
// Script, one command a line ('#' starts a comment):
//   key NAME      press a key for one frame, release it the next (2 frames). NAME: LEFT UP RIGHT DOWN SELECT SOFT1 SOFT2,
//                 0-9, or a UnityEngine.KeyCode name
//   tap X Y       touch the screen at (X, Y) pixels from the top left for one frame, release the next (2 frames)
//   touch X Y N   touch the screen at (X, Y) and hold the finger there for N frames, release the next (N + 1 frames)
//   type TEXT     finish the open on-screen keyboard with TEXT (1 frame)
//   wait N        run N frames
//   print         the (non-empty) strings the last frame drew, with their screen positions, the soft-key captions
//                 and the frame rate the game asks for
//   print textures   the same plus the textures drawn
// Opened URLs and screenshots are printed as they happen; the player stops when the game quits or the script ends.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;

static class Program {
	static object game_;
	static MethodInfo update_, onGui_;
	static int frame_, urls_, shots_;

	static int Main(string[] args) {
		string script = null;
		StandIn.ScreenWidth = 240;
		StandIn.ScreenHeight = 240;
		StandIn.DataPath = Path.GetFullPath("data");
		StandIn.ResourcesPath = FindResources();
		for (int i = 0; i < args.Length; i++) {
			switch (args[i]) {
				case "--width": StandIn.ScreenWidth = int.Parse(args[++i]); break;
				case "--height": StandIn.ScreenHeight = int.Parse(args[++i]); break;
				case "--data": StandIn.DataPath = Path.GetFullPath(args[++i]); break;
				case "--resources": StandIn.ResourcesPath = Path.GetFullPath(args[++i]); break;
				default: script = args[i]; break;
			}
		}
		TextReader input = script == null ? Console.In : new StreamReader(script);

		// the scene's object: the MonoBehaviour of the game's assembly; Unity calls Start/Update/OnGUI by name
		Type type = null;
		foreach (Type t in typeof(form.MyFormBase).Assembly.GetTypes()) {
			if (t.IsSubclassOf(typeof(MonoBehaviour)) && !t.IsAbstract) type = t;
		}
		game_ = Activator.CreateInstance(type);
		// Only Start is called; Unity would call Awake and OnEnable before it, so code in those
		// never runs here.
		Call("Start");
		update_ = Method("Update");
		onGui_ = Method("OnGUI");

		string line;
		while (!StandIn.QuitRequested && (line = input.ReadLine()) != null) {
			line = line.Trim();
			if (line.Length == 0 || line.StartsWith("#")) continue;
			string[] w = line.Split((char[])null, 2, StringSplitOptions.RemoveEmptyEntries);
			string arg = w.Length > 1 ? w[1] : "";
			switch (w[0]) {
				case "key":
					StandIn.PressKey(KeyOf(arg));
					Frames(2);
					break;
				case "tap":
					string[] xy = arg.Split(' ', StringSplitOptions.RemoveEmptyEntries);
					StandIn.Tap(float.Parse(xy[0]), float.Parse(xy[1]));
					Frames(2);
					break;
				case "touch":
					string[] xyn = arg.Split(' ', StringSplitOptions.RemoveEmptyEntries);
					StandIn.Touch(float.Parse(xyn[0]), float.Parse(xyn[1]), int.Parse(xyn[2]));
					Frames(int.Parse(xyn[2]) + 1);
					break;
				case "type":
					if (!StandIn.Type(arg)) Console.WriteLine("(no keyboard is open)");
					Frames(1);
					break;
				case "wait":
					Frames(int.Parse(arg));
					break;
				case "print":
					Print(arg == "textures");
					break;
				default:
					Console.WriteLine("unknown command: " + line);
					return 2;
			}
		}
		if (StandIn.QuitRequested) Console.WriteLine("quit (frame " + frame_ + ")");
		return 0;
	}

	static string FindResources() {
		for (string dir = AppContext.BaseDirectory; dir != null; dir = Path.GetDirectoryName(dir)) {
			string res = Path.Combine(dir, "form", "Resources");
			if (Directory.Exists(res)) return res;
		}
		return Path.GetFullPath(Path.Combine("form", "Resources"));
	}

	static MethodInfo Method(string name) {
		return game_.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
	}

	static void Call(string name) {
		MethodInfo m = Method(name);
		if (m != null) m.Invoke(game_, null);
	}

	static void Frames(int n) {
		for (int i = 0; i < n && !StandIn.QuitRequested; i++) {
			StandIn.BeginFrame();
			update_?.Invoke(game_, null);
			// OnGUI runs once a frame here; Unity calls it at least twice a frame (layout, then
			// repaint) and again for each input event.
			onGui_?.Invoke(game_, null);
			frame_++;
			for (; urls_ < StandIn.OpenedUrls.Count; urls_++) Console.WriteLine("url: " + StandIn.OpenedUrls[urls_]);
			for (; shots_ < StandIn.Screenshots.Count; shots_++) Console.WriteLine("screenshot: " + StandIn.Screenshots[shots_]);
		}
	}

	static KeyCode KeyOf(string name) {
		Dictionary<string, KeyCode> keys = new Dictionary<string, KeyCode> {
			{ "LEFT", KeyCode.LeftArrow }, { "UP", KeyCode.UpArrow }, { "RIGHT", KeyCode.RightArrow },
			{ "DOWN", KeyCode.DownArrow }, { "SELECT", KeyCode.Return }, { "SOFT1", KeyCode.F1 }, { "SOFT2", KeyCode.F2 },
		};
		if (keys.ContainsKey(name)) return keys[name];
		if (name.Length == 1 && char.IsDigit(name[0])) return KeyCode.Alpha0 + (name[0] - '0');
		return Enum.Parse<KeyCode>(name);
	}

	static void Print(bool textures) {
		Console.WriteLine("-- frame " + frame_);
		foreach (StandIn.FrameDraw d in StandIn.FrameLog) {
			if (d.Text != null) {
				if (d.Text.Length == 0) continue;
				Console.WriteLine("\"" + d.Text + "\" at " + (int)d.Position.x + "," + (int)d.Position.y);
			} else if (textures) {
				Console.WriteLine("[" + d.Texture.name + "] at " + (int)d.Position.x + "," + (int)d.Position.y
					+ " " + (int)d.Position.width + "x" + (int)d.Position.height);
			}
		}
		bririlin.unity.ui.Canvas canvas = bririlin.unity.ui.Canvas.GetInstance();
		Console.WriteLine("soft1: " + canvas.GetSoftLabel(0) + " / soft2: " + canvas.GetSoftLabel(1) + " / fps: " + Application.targetFrameRate);
		Console.WriteLine(string.Join(" / ", StandIn.AudioSources.FindAll(s => s.isPlaying).ConvertAll(s => (s.loop ? "bgm: " : "se: ") + s.clip.name + (s.mute ? " muted" : " vol " + s.volume))));
	}
}
