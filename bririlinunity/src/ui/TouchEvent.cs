/*
 * Passes the touch component that was hit to the code that handles the touch.
 */
namespace bririlin.unity.ui {
using bririlin.unity.surface;

	/// <summary>
	/// タッチイベント
	/// </summary>
	public class TouchEvent {
		public TouchComponent component;	//タッチされた領域

		public TouchEvent( TouchComponent component ) {
			this.component = component;
		}
	}
}
