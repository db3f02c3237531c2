namespace bririlin.unity.ui {
using bririlin.unity.m3d4.util3d;
	/**
	 * 画像の変換情報を扱うクラス
	 */
	public class ImageTransform {
		public int x;					//X座標
		public int y;					//Y座標
		public float scaleX;			//Xの拡大率
		public float scaleY;			//Yの拡大率
		public float rotate;			//回転
		
		public int localX;				//Xのローカルオフセット
		public int localY;				//Yのローカルオフセット
		
		protected int imageTransX_;		//画像のXオフセット
		protected int imageTransY_;		//画像のYオフセット
		protected float imageScaleX_;	//画像のX拡大率
		protected float imageScaleY_;	//画像のY拡大率
		
		/// <summary>
		/// This is a 2x3 affine matrix in fixed point, scaled by 4096. [0],[1],[3],[4] hold
		/// rotation and scale, and [2],[5] hold translation.
		/// </summary>
		protected int[] transform = new int[ 6 ];	//変換結果
		
		/**
		 * コンストラクタ
		 */
		public ImageTransform() {
			Init();
		}
		
		/**
		 * 初期化
		 */
		public void Init() {
			this.x = 0;
			this.y = 0;
			this.scaleX = 1.0f;
			this.scaleY = 1.0f;
			this.rotate = 0.0f;
			this.localX = 0;
			this.localY = 0;
			this.imageTransX_ = 0;
			this.imageTransY_ = 0;
			this.imageScaleX_ = 1.0f;
			this.imageScaleY_ = 1.0f;
		}
		
		/**
		 * 情報のコピー
		 * @param from	コピー元
		 */
		public void Copy( ImageTransform from ) {
			this.x = from.x;
			this.y = from.y;
			this.scaleX = from.scaleX;
			this.scaleY = from.scaleY;
			this.rotate = from.rotate;
			this.localX = from.localX;
			this.localY = from.localY;
			this.imageTransX_ = from.imageTransX_;
			this.imageTransY_ = from.imageTransY_;
			this.imageScaleX_ = from.imageScaleX_;
			this.imageScaleY_ = from.imageScaleY_;
		}
		
		/**
		 * 情報を設定する
		 * @param x	X座標
		 * @param y	Y座標
		 * @param scaleX	Xの拡大率
		 * @param scaleY	Yの拡大率
		 * @param rotate	回転値（ラジアン）
		 */
		public void Set( int x, int y, float scaleX, float scaleY, float rotate ) {
			// The public overloads reset the image offset to 0 and the image scale to 1.
			Set( x, y, scaleX, scaleY, rotate, 0, 0, 0, 0, 1.0f, 1.0f );
		}
		
		/**
		 * 情報を設定する
		 * @param x	X座標
		 * @param y	Y座標
		 * @param scaleX	Xの拡大率
		 * @param scaleY	Yの拡大率
		 * @param rotate	回転値（ラジアン）
		 * @param localX	Xのローカルオフセット
		 * @param localY	Yのローカルオフセット
		 */
		public void Set( int x, int y, float scaleX, float scaleY, float rotate, int localX, int localY ) {
			Set( x, y, scaleX, scaleY, rotate, localX, localY, 0, 0, 1.0f, 1.0f );
		}
		
		/**
		 * 情報を設定する
		 * @param x	X座標
		 * @param y	Y座標
		 * @param scaleX	Xの拡大率
		 * @param scaleY	Yの拡大率
		 * @param rotate	回転値（ラジアン）
		 * @param localX	Xのローカルオフセット
		 * @param localY	Yのローカルオフセット
		 * @param imageTransX	画像のXオフセット
		 * @param imageTransY	画像のYオフセット
		 * @param imageScaleX	画像のX拡大率
		 * @param imageScaleY	画像のY拡大率
		 */
		protected void Set( int x, int y, float scaleX, float scaleY, float rotate, int localX, int localY, int imageTransX, int imageTransY, float imageScaleX, float imageScaleY ) {
			this.x = x;
			this.y = y;
			this.scaleX = scaleX;
			this.scaleY = scaleY;
			this.rotate = rotate;
			this.localX = localX;
			this.localY = localY;
			this.imageTransX_ = imageTransX;
			this.imageTransY_ = imageTransY;
			this.imageScaleX_ = imageScaleX;
			this.imageScaleY_ = imageScaleY;
		}
		
		/**
		 * 座標を設定する
		 * @param x	X座標
		 * @param y	Y座標
		 */
		public void SetPosition( int x, int y ) {
			this.x = x;
			this.y = y;
		}
		
		/**
		 * 拡大を設定する
		 * @param scale	拡大率
		 */
		public void SetScale( float scale ) {
			this.scaleX = scale;
			this.scaleY = scale;
		}
		
		/**
		 * 拡大を設定する
		 * @param sx	X拡大率
		 * @param sy	Y拡大率
		 */
		public void SetScale( float sx, float sy ) {
			this.scaleX = sx;
			this.scaleY = sy;
		}
		
		/**
		 * 回転を設定する
		 * @param angle	回転値（ラジアン）
		 */
		public void SetRotate( float angle ) {
			this.rotate = angle;
		}
		
		/**
		 * ローカルオフセットを設定する
		 * @param x	X
		 * @param y	Y
		 */
		public void SetLocalOffset( int x, int y ) {
			this.localX = x;
			this.localY = y;
		}
		
		/// <summary>
		/// The cache is static and shared by every instance, keyed on the last rotate value seen.
		/// NaN never equals anything, so the first call always computes.
		/// </summary>
		private static float cacheRotate = float.NaN;			//回転値の変換
		private static float cacheSin;							//回転値の変換
		private static float cacheCos;							//回転値の変換
		
		/**
		 * 情報を配列に変換する
		 * @return	変換結果
		 */
		public int[] GetTransform() {
			return GetTransform( false );
		}
		
		/**
		 * 情報を配列に変換する
		 * @param translate	トランスレーションのみ計算する
		 * @return	変換結果
		 */
		protected int[] GetTransform( bool translate ) {
			if ( cacheRotate != rotate ) {
				cacheRotate = rotate;
				cacheSin = FastMath.Sin( cacheRotate );
				cacheCos = FastMath.Cos( cacheRotate );
			}
			float r0 = cacheCos;
			float r1 = cacheSin;
			// The returned array belongs to this instance and is overwritten by the next call.
			int[] trans = this.transform;
			// With translate set, [0],[1],[3],[4] keep whatever the previous call left.
			if ( !translate ) {
				trans[ 0 ] = ( int )( r0 * scaleX * imageScaleX_ * 4096.0f );
				trans[ 1 ] = ( int )( -r1 * scaleY * imageScaleY_ * 4096.0f );
				trans[ 3 ] = ( int )( r1 * scaleX * imageScaleX_ * 4096.0f );
				trans[ 4 ] = ( int )( r0 * scaleY * imageScaleY_ * 4096.0f );
			}
			// The image offset and local offset are rotated and scaled, then x,y is added. For
			// example, rotate 0, scaleX 2, localX 10, x 5 gives (20+5)*4096 = 102400.
			trans[ 2 ] = ( int )( ( r0 * scaleX * imageTransX_ + -r1 * scaleY * imageTransY_ +
									  r0 * scaleX * localX + -r1 * scaleY * localY + x ) * 4096.0f );
			trans[ 5 ] = ( int )( ( r1 * scaleX * imageTransX_ + r0 * scaleY * imageTransY_ +
									  r1 * scaleX * localX + r0 * scaleY * localY + y ) * 4096.0f );
			return trans;
		}
		
		/// <summary>
		/// Every call of GetPoint returns this same static array, so copy the values before calling
		/// again.
		/// </summary>
		private static int[] getPoint_result = new int[ 2 ];	//結果を格納する配列
		private static ImageTransform getPoint_transform = new ImageTransform();
		
		/**
		 * アフィン変換行列の情報から座標値を取得する
		 * @return	参照座標XY
		 */
		public int[] GetPoint() {
			int[] result = getPoint_result;
			int[] trans = GetTransform( true );
			// Integer division truncates toward zero. For example, -6144/4096 gives -1.
			result[ 0 ] = trans[ 2 ] / 4096;
			result[ 1 ] = trans[ 5 ] / 4096;
			return result;
		}
		
		/**
		 * アフィン変換行列の情報から座標値を取得する
		 * @param	x	X座標
		 * @param	y	Y座標
		 * @param	scaleX	拡大率X
		 * @param	scaleY	拡大率Y
		 * @param	rotate	回転率
		 * @param	localX	ローカルX座標
		 * @param	localY	ローカルY座標
		 * @return	参照座標XY
		 */
		public static int[] GetPoint( int x, int y, float scaleX, float scaleY, float rotate, int localX, int localY ) {
			// The shared instance is reused, and Set clears its image offset and image scale.
			getPoint_transform.Set( x, y, scaleX, scaleY, rotate, localX, localY );
			return getPoint_transform.GetPoint();
		}
	}
}
