/*
 * Holds the left, top, right and bottom edges of a rectangle as plain fields.
 */
namespace bririlin.unity.graphics {
	/**
	 * 矩形 (左上と右下の座標)。
	 */
	public class Rectangle {
		public int left;
		public int top;
		public int right;
		public int bottom;
	}
}
