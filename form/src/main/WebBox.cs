/*
 * Wraps the native web view so that it can be placed in game coordinates. Create returns null when
 * the plugin reports failure. SetViewRect converts a rectangle into screen pixels before passing
 * it on, and the other methods forward directly to WebBoxPlugin.
 */
using native;
using bririlin.unity.ui;
using surface;

namespace main
{
	public class WebBox
	{
		public WebBox () {
		}

		public static WebBox Create()
		{
			bool ret = WebBoxPlugin.Create();
			if (!ret) return null;
			return new WebBox();
		}

		public void SetViewRect(int x, int y, int width, int height)
		{
			SetViewRect(null, x, y, width, height);
		}

		/// <summary>
		/// Adds the Graphics origin, scales by GetScaleRatio as a percentage and offsets by the
		/// game view's position; with ratio 150, x = 10 becomes view X + 15. The +0.01f keeps
		/// results that land just below a whole number from being truncated one pixel short.
		/// </summary>
		public void SetViewRect(Graphics g, int x, int y, int width, int height)
		{
			if (g != null)
			{
				x += g.GetOriginX();
				y += g.GetOriginY();
			}

			var gameView = GameView.GetInstance();
			x = gameView.GetX() + (int)((x * gameView.GetScaleRatio()) / 100f + 0.01f);
			y = gameView.GetY() + (int)((y * gameView.GetScaleRatio()) / 100f + 0.01f);
			width = (int)((width * gameView.GetScaleRatio()) / 100f + 0.01f);
			height = (int)((height * gameView.GetScaleRatio()) / 100f + 0.01f);
			WebBoxPlugin.SetViewRect(x, y, width, height);
		}

		public void LoadUrl(string url)
		{
			WebBoxPlugin.LoadUrl(url);
		}

		public void Dispose()
		{
			WebBoxPlugin.Dispose();
		}


		public bool Visible()
		{
			return WebBoxPlugin.Visible();
		}

		public void SetVisible(bool visible)
		{
			WebBoxPlugin.SetVisible(visible);
		}
	}
}
