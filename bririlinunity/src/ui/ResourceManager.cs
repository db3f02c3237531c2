namespace bririlin.unity.ui {

	/// <summary>
	/// リソース（画像1枚と、その上に横に並んだコマで動く "seb" スプライト）
	/// </summary>
	public class ResourceManager {
		/// <summary>
		/// スプライト
		/// </summary>
		public class Seb {
			/// <summary>
			/// Pixel position of frame 0 in the shared image; later frames sit to its right, one
			/// width_ apart.
			/// </summary>
			internal int x_;		//最初のコマの位置
			internal int y_;
			internal int width_;	//コマの大きさ
			internal int height_;
			internal int frames_;	//コマ数
			internal int frame_;	//現在のコマ

			/// <summary>
			/// 次のコマに進める
			/// </summary>
			public void Frame() {
				// Wraps to frame 0 after the last one. A frames_ of 0 throws
				// DivideByZeroException.
				this.frame_ = ( this.frame_ + 1 ) % this.frames_;
			}
		}

		public Seb[] seb;		//スプライト
		private Image image_;	//画像

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="imageName">画像のリソース名</param>
		/// <param name="sebs">スプライトごとに { x, y, 幅, 高さ, コマ数 }</param>
		public ResourceManager( string imageName, params int[][] sebs ) {
			this.image_ = Image.CreateImage( imageName );
			// Each inner array needs at least five items, in the order x, y, width, height,
			// frames; a shorter one throws here.
			this.seb = new Seb[ sebs.Length ];
			for ( int i = 0; i < sebs.Length; i++ ) {
				Seb s = new Seb();
				s.x_ = sebs[ i ][ 0 ];
				s.y_ = sebs[ i ][ 1 ];
				s.width_ = sebs[ i ][ 2 ];
				s.height_ = sebs[ i ][ 3 ];
				s.frames_ = sebs[ i ][ 4 ];
				this.seb[ i ] = s;
			}
		}

		/// <summary>
		/// スプライトの現在のコマを描く
		/// </summary>
		/// <param name="index">スプライト番号</param>
		public void DrawSeb( Graphics g, int x, int y, int index ) {
			Seb s = this.seb[ index ];
			// The source x moves one frame width per frame. For example, x_ 10, width_ 16 and
			// frame_ 2 draw from x 42.
			g.DrawImage( this.image_, x, y, s.x_ + s.frame_ * s.width_, s.y_, s.width_, s.height_ );
		}

		/// <summary>
		/// 破棄する
		/// </summary>
		public void Dispose() {
			if ( this.image_ != null ) {
				this.image_.Dispose();
			}
			// Cleared so a second Dispose call skips the image.
			this.image_ = null;
		}
	}
}
