/*
 * Subclasses the kfw MainPanel, supplying defaults for its constructor arguments; both Show
 * overrides only call the base class.
 */
using bririlin.unity.ui;
using kfw.panel;

namespace panel
{
	public class MainPanel : kfw.panel.MainPanel
	{
		public MainPanel() : base()
		{ }

		/// <summary>
		/// Uses a default maximum length of 14; the arguments 2 and null are passed to the base
		/// unchanged.
		/// </summary>
		public MainPanel(string label, string defaultText) : base(label, defaultText, 14, 2, null)
		{ }

		public MainPanel(string label, string defaultText, int maxLength) : base(label, defaultText, maxLength, 2, null)
		{ }

		public override string Show(Canvas canvas)
		{
			// default action
			return base.Show(canvas);
		}

		public override void Show(Canvas canvas, OnFinishMethod onFinishMethod)
		{
			// default action
			base.Show(canvas, onFinishMethod);
		}
	}
}
