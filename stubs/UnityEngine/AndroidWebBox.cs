// Stand-in for the Android plug-in class plugin.WebBox (Java), which the game reaches through
// AndroidJavaClass("plugin.WebBox"). It is built with the engine stand-in, as the Unity player loads
// Android plug-ins with the engine. It shows no web page: it keeps the web view's state.
namespace plugin {
	public static class WebBox {
		public static bool Created;
		public static int X, Y, Width, Height;
		public static string Url;
		public static bool Shown;

		public static void create() { Created = true; Shown = false; Url = null; }
		public static void setViewRect(int x, int y, int width, int height) { X = x; Y = y; Width = width; Height = height; }
		public static void loadUrl(string url) { Url = url; }
		public static void setVisible(bool visible) { Shown = visible; }
		public static bool visible() { return Created && Shown; }
		public static void dispose() { Created = false; Shown = false; }
	}
}
