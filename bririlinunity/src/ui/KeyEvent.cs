/*
 * Carries one key press or release: an action, ACTION_DOWN (0) or ACTION_UP (1), plus a Unity
 * KeyCode. Named constants map home, back and focus to Home, Escape and LeftWindows.
 */
namespace bririlin.unity.ui {
using bririlin.unity.util;

	public class KeyEvent {
		public const UnityEngine.KeyCode KEYCODE_HOME = UnityEngine.KeyCode.Home;
		public const UnityEngine.KeyCode KEYCODE_BACK = UnityEngine.KeyCode.Escape;
		public const UnityEngine.KeyCode KEYCODE_FOCUS = UnityEngine.KeyCode.LeftWindows;
		public const int ACTION_DOWN = 0;
		public const int ACTION_UP = 1;
		private int action_;
		private UnityEngine.KeyCode keyCode_;

		public KeyEvent(int action, UnityEngine.KeyCode keyCode) {
			this.action_ = action;
			this.keyCode_ = keyCode;
		}

		public int GetAction() {
			return this.action_;
		}

		public UnityEngine.KeyCode GetKeyCode() {
			return this.keyCode_;
		}

		/// <summary>
		/// Always 0; there is no field for repeats.
		/// </summary>
		public int GetRepeatCount() {
			return 0;
		}
	}
}
