namespace bririlin.unity.ui {

	/// <summary>
	/// フォント
	/// <remarks>大きさ size の全角文字は size 画素、半角文字は size/2 画素の幅</remarks>
	/// </summary>
	public class Font {
		public const int DEFAULT_SIZE = 12;		//標準の大きさ
		private int size_ = DEFAULT_SIZE;		//大きさ（画素）

		public Font() {
		}

		public int GetSize() {
			return this.size_;
		}

		/// <summary>
		/// 大きさを設定する
		/// </summary>
		/// <param name="size">大きさ（画素）</param>
		/// <param name="b">呼び出し側は常に true</param>
		public void SetSize( int size, bool b ) {
			this.size_ = size;
		}

		/// <summary>
		/// 文字列の幅（画素）
		/// </summary>
		public int StringWidth( string s ) {
			// Truncates toward zero, so an odd unit count at an odd size loses the half pixel.
			return ( int )StringWidthF( s );
		}

		public float StringWidthF( string s ) {
			// Counted in half-width units. For example, "AB" plus one kanji at size 12 is 1 + 1 +
			// 2 = 4 units, and 4 * 12 / 2 = 24 pixels.
			int half = 0;	//半角単位の幅
			foreach ( char c in s ) {
				half += IsHalfWidth( c ) ? 1 : 2;
			}
			return half * this.size_ / 2f;
		}

		/// <summary>
		/// 半角文字か（ASCII と半角カナ）
		/// </summary>
		private static bool IsHalfWidth( char c ) {
			return c < 0x80 || ( 0xff61 <= c && c <= 0xff9f );
		}

		/// <summary>
		/// 破棄する（保持している資源はない）
		/// </summary>
		public void Dispose() {
		}
	}
}
