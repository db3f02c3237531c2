/*
 * Holds one touch area registered while drawing: its kind, its rectangle in absolute game pixels,
 * the value it reports and optional settings.
 */
namespace bririlin.unity.surface {

	/// <summary>
	/// 描画時に登録されたタッチ領域（ゲーム画素の絶対座標）
	/// </summary>
	public class TouchComponent {
		public int type;			//領域の種類
		public int x;
		public int y;
		public int width;
		public int height;
		/// <summary>
		/// A target ID sits in the upper 16 bits, so ID 3 with value 5 is (3 &lt;&lt; 16) | 5 =
		/// 196613.
		/// </summary>
		public int value;			//キーコード、または 対象ID<<16 | 値
		public TouchOption option;	//オプション（null は既定）

		public TouchComponent( int type, int x, int y, int width, int height, int value, TouchOption option ) {
			this.type = type;
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
			this.value = value;
			this.option = option;
		}
	}
}
