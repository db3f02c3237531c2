// Stand-in for the Unity engine (UnityEngine): input, screen, application, resources, saved preferences,
// screenshots and the on-screen keyboard. The host (stubs/Player, tests) drives them through StandIn.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {
	public static class Input {
		public static bool GetKey(KeyCode key) { return StandIn.keys_.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return StandIn.keys_.Contains(key) && !StandIn.lastKeys_.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return !StandIn.keys_.Contains(key) && StandIn.lastKeys_.Contains(key); }
		/// <summary>
		/// Only button 0 is ever down in this stub, while Unity also reports buttons 1 and 2.
		/// </summary>
		public static bool GetMouseButton(int button) { return button == 0 && StandIn.mouse_; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && StandIn.mouse_ && !StandIn.lastMouse_; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && !StandIn.mouse_ && StandIn.lastMouse_; }
		// Unity measures y from the bottom of the screen
		public static Vector3 mousePosition { get { return new Vector3(StandIn.mouseX_, StandIn.ScreenHeight - StandIn.mouseY_, 0); } }
	}

	public static class Screen {
		public static int width { get { return StandIn.ScreenWidth; } }
		public static int height { get { return StandIn.ScreenHeight; } }
		public static int sleepTimeout = SleepTimeout.SystemSetting;
	}

	public static class SleepTimeout {
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	public static class Application {
		public static string persistentDataPath {
			get { Directory.CreateDirectory(StandIn.DataPath); return StandIn.DataPath; }
		}
		/// <summary>
		/// Unity opens the URL; this stub only records it for the host.
		/// </summary>
		public static void OpenURL(string url) { StandIn.OpenedUrls.Add(url); }
		/// <summary>
		/// Unity ends the player; this stub only sets a flag the host checks between frames.
		/// </summary>
		public static void Quit() { StandIn.QuitRequested = true; }
		public static int targetFrameRate = -1;
	}

	public static class Resources {
		// a PNG becomes a Texture2D of the file's size, a WAV an AudioClip, a .bytes or .txt file a TextAsset
		public static Object Load(string path) {
			string file = Path.Combine(StandIn.ResourcesPath, path);
			if (File.Exists(file + ".png")) {
				Texture2D tex = new Texture2D(1, 1);
				tex.LoadImage(File.ReadAllBytes(file + ".png"));
				tex.name = Path.GetFileName(path);
				return tex;
			}
			if (File.Exists(file + ".wav")) return new AudioClip { name = Path.GetFileName(path) };
			foreach (string ext in new string[] { ".bytes", ".txt" }) {
				if (File.Exists(file + ext)) {
					TextAsset asset = new TextAsset();
					asset.bytes = File.ReadAllBytes(file + ext);
					asset.name = Path.GetFileName(path);
					return asset;
				}
			}
			return null;
		}
		public static T Load<T>(string path) where T : Object { return Load(path) as T; }
		// Load keeps no cache, so there is nothing to unload
		public static void UnloadAsset(Object assetToUnload) { }
	}

	public static class PlayerPrefs {
		static Dictionary<string, string> values_;
		static string loadedFrom_;

		static Dictionary<string, string> Values() {
			string file = Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");
			if (values_ == null || loadedFrom_ != file) {
				values_ = new Dictionary<string, string>();
				loadedFrom_ = file;
				if (File.Exists(file)) {
					foreach (string line in File.ReadAllLines(file)) {
						int eq = line.IndexOf('=');
						if (eq > 0) values_[line.Substring(0, eq)] = line.Substring(eq + 1);
					}
				}
			}
			return values_;
		}
		public static int GetInt(string key, int defaultValue) {
			string v;
			return Values().TryGetValue(key, out v) ? int.Parse(v) : defaultValue;
		}
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static void SetInt(string key, int value) { Values()[key] = value.ToString(); }
		public static string GetString(string key, string defaultValue) {
			string v;
			return Values().TryGetValue(key, out v) ? v : defaultValue;
		}
		public static void SetString(string key, string value) { Values()[key] = value; }
		public static void Save() {
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> kv in Values()) lines.Add(kv.Key + "=" + kv.Value);
			File.WriteAllLines(loadedFrom_, lines);
		}
	}

	public static class ScreenCapture {
		// the stand-in renders nothing: the picture is blank, of the screen's size
		public static void CaptureScreenshot(string filename) {
			string file = Path.Combine(Application.persistentDataPath, filename);
			File.WriteAllBytes(file, new Texture2D(Screen.width, Screen.height).EncodeToPNG());
			StandIn.Screenshots.Add(file);
		}
	}

	public enum TouchScreenKeyboardType { Default = 0 }

	public class TouchScreenKeyboard {
		public enum Status { Visible, Done, Canceled, LostFocus }

		public string text;
		public Status status = Status.Visible;
		public bool active { get { return status == Status.Visible; } set { if (!value && status == Status.Visible) status = Status.Canceled; } }
		public bool done { get { return status == Status.Done; } }

		/// <summary>
		/// All options but text are ignored and no keyboard is shown; it stays Visible until
		/// StandIn.Type finishes it, where Unity waits for the user.
		/// </summary>
		public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType keyboardType = TouchScreenKeyboardType.Default,
				bool autocorrection = true, bool multiline = false, bool secure = false, bool alert = false, string textPlaceholder = "") {
			TouchScreenKeyboard kb = new TouchScreenKeyboard();
			kb.text = text;
			StandIn.keyboard_ = kb;
			return kb;
		}
	}
}
