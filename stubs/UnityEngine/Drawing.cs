// Stand-in for the Unity engine (UnityEngine): immediate-mode drawing. Nothing is rendered; every
// draw call of the frame is kept in StandIn.FrameLog so the host can print what the frame showed.
namespace UnityEngine {
	public class GUIStyleState {
		public Color textColor = Color.black;
	}

	public class GUIStyle {
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();
	}

	public static class GUI {
		public static Color color = Color.white;

		public static void Label(Rect position, string text) { Label(position, text, null); }
		public static void Label(Rect position, string text, GUIStyle style) {
			StandIn.FrameDraw d = new StandIn.FrameDraw();
			d.Text = text;
			d.Position = position;
			d.Color = style != null ? style.normal.textColor : color;
			StandIn.FrameLog.Add(d);
		}
	}

	public static class Graphics {
		public static void DrawTexture(Rect screenRect, Texture texture) {
			DrawTexture(screenRect, texture, new Rect(0, 0, 1, 1), 0, 0, 0, 0, Color.white, null);
		}
		public static void DrawTexture(Rect screenRect, Texture texture, Rect sourceRect, int leftBorder, int rightBorder,
				int topBorder, int bottomBorder, Color color, Material mat) {
			StandIn.FrameDraw d = new StandIn.FrameDraw();
			d.Texture = texture;
			d.Position = screenRect;
			d.Source = sourceRect;
			d.Color = color;
			d.Material = mat;
			StandIn.FrameLog.Add(d);
		}
	}

	// an Android Java class reached from C#: calls go to the C# class of the same full name, if one is loaded
	public class AndroidJavaClass {
		readonly System.Type type_;

		public AndroidJavaClass(string className) {
			foreach (System.Reflection.Assembly a in System.AppDomain.CurrentDomain.GetAssemblies()) {
				type_ = a.GetType(className);
				if (type_ != null) break;
			}
		}

		public void CallStatic(string methodName, params object[] args) { Invoke(methodName, args); }
		public T CallStatic<T>(string methodName, params object[] args) {
			object r = Invoke(methodName, args);
			return r == null ? default(T) : (T)r;
		}

		object Invoke(string methodName, object[] args) {
			if (type_ == null) return null;
			foreach (System.Reflection.MethodInfo m in type_.GetMethods()) {
				if (m.IsStatic && m.Name == methodName && m.GetParameters().Length == args.Length) return m.Invoke(null, args);
			}
			throw new System.MissingMethodException(type_.FullName, methodName);
		}
	}
}
