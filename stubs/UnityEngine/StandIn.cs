// Host side of the engine stand-in: what the Unity player would do around the project's code.
// The console player (stubs/Player) and the tests set the screen, folders and input here,
// and read back what a frame drew, which URLs were opened, screenshots and a quit request.
using System.Collections.Generic;

namespace UnityEngine {
	public static partial class StandIn {
		public class FrameDraw {
			public string Text;			// GUI.Label
			public Texture Texture;		// Graphics.DrawTexture
			public Rect Position;
			public Rect Source;
			public Color Color;
			public Material Material;
		}

		public static int ScreenWidth = 240;
		public static int ScreenHeight = 240;
		public static string DataPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "unity-standin-data");
		public static string ResourcesPath = "Resources";

		public static readonly List<FrameDraw> FrameLog = new List<FrameDraw>();
		public static readonly List<string> OpenedUrls = new List<string>();
		public static readonly List<string> Screenshots = new List<string>();
		public static bool QuitRequested;

		internal static HashSet<KeyCode> keys_ = new HashSet<KeyCode>();
		internal static HashSet<KeyCode> lastKeys_ = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> held_ = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> pressed_ = new HashSet<KeyCode>();
		internal static bool mouse_, lastMouse_;
		static int touch_;		// frames the mouse stays down
		internal static float mouseX_, mouseY_;
		internal static TouchScreenKeyboard keyboard_;

		// held from the next frame until KeyUp
		public static void KeyDown(KeyCode key) { held_.Add(key); }
		public static void KeyUp(KeyCode key) { held_.Remove(key); }
		// down during the next frame only
		public static void PressKey(KeyCode key) { pressed_.Add(key); }
		// mouse down at (x, y) from the screen's top left during the next frame, up the frame after
		public static void Tap(float x, float y) { Touch(x, y, 1); }
		// mouse held down at (x, y) during the next N frames, up the frame after
		public static void Touch(float x, float y, int frames) { touch_ = frames; mouseX_ = x; mouseY_ = y; }

		// finishes the open on-screen keyboard with the text; false when none is open
		public static bool Type(string text) {
			if (keyboard_ == null || keyboard_.status != TouchScreenKeyboard.Status.Visible) return false;
			keyboard_.text = text;
			keyboard_.status = TouchScreenKeyboard.Status.Done;
			return true;
		}

		public static bool KeyboardOpen { get { return keyboard_ != null && keyboard_.status == TouchScreenKeyboard.Status.Visible; } }

		// called by the host before each frame's Update/OnGUI
		public static void BeginFrame() {
			lastKeys_ = keys_;
			keys_ = new HashSet<KeyCode>(held_);
			keys_.UnionWith(pressed_);
			pressed_.Clear();
			lastMouse_ = mouse_;
			mouse_ = touch_ > 0;
			if (touch_ > 0) touch_--;
			FrameLog.Clear();
		}

		// back to a new player's state (tests)
		public static void Reset() {
			held_.Clear(); pressed_.Clear(); keys_.Clear(); lastKeys_.Clear();
			mouse_ = lastMouse_ = false;
			touch_ = 0;
			keyboard_ = null;
			FrameLog.Clear(); OpenedUrls.Clear(); Screenshots.Clear();
			QuitRequested = false;
			foreach (AudioSource source in AudioSources) source.Stop();
		}
	}
}
