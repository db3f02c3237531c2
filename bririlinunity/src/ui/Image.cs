/*
 * Wraps an image that either owns its own Texture2D or lives as a region of an image atlas. Name,
 * size, format and filter are copied from the texture when it is constructed. The pixel read,
 * write, clear and apply methods work directly on the owned texture, so they need image_ to be
 * non-null; only GetAlphaType falls back to the atlas texture. Apply pushes pixel edits to the
 * texture and drops the cached alpha classification. Dispose frees the atlas region through the
 * atlas manager before releasing the texture, choosing UnloadAsset or Destroy by where the texture
 * came from.
 */
namespace bririlin.unity.ui {
using UnityEngine;

	/// <summary>
	/// 画像
	/// <remarks>自前のテクスチャを持つか、画像アトラスの一部（atlasRegion_）として存在する。
	/// ネイティブピクセルの座標はエンジンと同じく下からの行</remarks>
	/// </summary>
	public class Image {
		#region 定数
		/// <summary>
		/// 画像形式（値はエンジンの TextureFormat と同じ）
		/// </summary>
		public enum Format {
			/// <summary>
			/// The constructor casts the texture's format straight into this enum, so these numbers
			/// must keep matching the engine's.
			/// </summary>
			Default = 0,
			Alpha8 = 1,
			ARGB4444 = 2,
			RGB24 = 3,
			RGBA32 = 4,
			ARGB32 = 5,
			RGB565 = 7,
		}

		/// <summary>
		/// フィルタモード（値はエンジンの FilterMode と同じ）
		/// </summary>
		public enum Filter {
			/// <summary>
			/// Default (-1) is not an engine value; GetFilterMode replaces it with DEFAULT_FILTER
			/// before casting to FilterMode.
			/// </summary>
			Default = -1,
			Point = 0,
			Bilinear = 1,
			Trilinear = 2,
		}

		public const int ALPHA_TYPE_OPAQUE = 0;		//不透明
		public const int ALPHA_TYPE_ALPHATEST = 1;	//抜き（アルファ 0 か 1 のみ）
		public const int ALPHA_TYPE_TRANS = 2;		//半透明あり

		/// <summary>
		/// Filter.Default の画像に使うフィルタ
		/// </summary>
		public static Filter DEFAULT_FILTER = Filter.Point;
		#endregion 定数
		#region 変数
		internal Texture2D image_;						//自前のテクスチャ（アトラス内にあるときは null）
		internal ImageAtlas.AtlasRegion atlasRegion_;	//アトラス上の領域
		internal Format format_;						//画像形式
		private Filter filter_;							//フィルタモード
		private string name_;							//名前
		private int width_;								//幅
		private int height_;							//高さ
		/// <summary>
		/// Cache for GetAlphaType; -1 forces a rescan, and Apply sets it back to -1 after pixel
		/// edits.
		/// </summary>
		private int alphaType_ = -1;					//アルファの種類（-1 は未判定）
		private bool disposed_;							//破棄済みか
		/// <summary>
		/// Chooses in Release between unloading the texture as a resource and destroying it; only
		/// CreateImage sets it.
		/// </summary>
		private bool loaded_;							//自前のテクスチャがリソースから読んだものか
		#endregion 変数

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="texture">画像とするテクスチャ</param>
		public Image( Texture2D texture ) {
			this.image_ = texture;
			this.name_ = texture.name;
			this.width_ = texture.width;
			this.height_ = texture.height;
			// A texture format with no named member still casts, but it matches no Format
			// constant.
			this.format_ = ( Format )texture.format;
			this.filter_ = ( Filter )texture.filterMode;
		}

		/// <summary>
		/// リソースから名前で画像を読み込む
		/// </summary>
		/// <param name="name">リソース名</param>
		public static Image CreateImage( string name ) {
			Texture2D texture = Resources.Load< Texture2D >( name );
			if ( texture == null ) {
				throw new System.IO.FileNotFoundException( "image resource not found: " + name );
			}
			Image image = new Image( texture );
			// Loaded images take Filter.Default so they follow DEFAULT_FILTER rather than the
			// filter stored on the asset.
			image.filter_ = Filter.Default;
			image.loaded_ = true;
			return image;
		}

		/// <summary>
		/// n 以上で最小の2のべき乗
		/// </summary>
		public static int GetPowerOf2Value( int n ) {
			// Doubles from 1 until it reaches n, e.g. n=100 steps 1,2,…,64,128 and returns 128;
			// any n of 1 or less returns 1.
			int v = 1;
			while ( v < n ) {
				v <<= 1;
			}
			return v;
		}

		#region Get/Set
		public string GetName() {
			return this.name_;
		}

		public int GetWidth() {
			return this.width_;
		}

		public int GetHeight() {
			return this.height_;
		}

		/// <summary>
		/// 自前のテクスチャを取得する（アトラス内にあるときは null）
		/// </summary>
		public Texture2D GetImage() {
			return this.image_;
		}

		public bool IsDisposed {
			get { return this.disposed_; }
		}

		/// <summary>
		/// アルファの種類を取得する
		/// </summary>
		/// <returns>ALPHA_TYPE_*</returns>
		public int GetAlphaType() {
			// Scans every pixel once and caches the result; an image inside an atlas reads its own
			// region of the atlas texture instead.
			if ( this.alphaType_ < 0 ) {
				Color[] pixels;
				if ( this.image_ != null ) {
					pixels = this.image_.GetPixels();
				} else {
					pixels = this.atlasRegion_.Atlas.GetImage().GetNativePixels( this.atlasRegion_.X, this.atlasRegion_.Y, this.width_, this.height_ );
				}
				// Starts as opaque; an alpha of exactly 0 lowers it to alpha-test, and the first
				// alpha strictly between 0 and 1 makes it translucent and ends the scan, e.g.
				// alphas 1, 0, 0.5 give ALPHATEST and then TRANS.
				this.alphaType_ = ALPHA_TYPE_OPAQUE;
				foreach ( Color c in pixels ) {
					if ( c.a < 1f ) {
						if ( c.a > 0f ) {
							this.alphaType_ = ALPHA_TYPE_TRANS;
							break;
						}
						this.alphaType_ = ALPHA_TYPE_ALPHATEST;
					}
				}
			}
			return this.alphaType_;
		}

		public void SetFilterMode( Filter filter ) {
			this.filter_ = filter;
		}

		/// <summary>
		/// 描画に使うフィルタ（Default は DEFAULT_FILTER）
		/// </summary>
		internal FilterMode GetFilterMode() {
			// Default is resolved at draw time, so changing DEFAULT_FILTER affects every image
			// still set to Default.
			return ( FilterMode )( this.filter_ == Filter.Default ? DEFAULT_FILTER : this.filter_ );
		}
		#endregion Get/Set
		#region ピクセル
		public Color[] GetNativePixels( int x, int y, int w, int h ) {
			// Native coordinates count rows from the bottom, as in the engine.
			return this.image_.GetPixels( x, y, w, h );
		}

		public void SetNativePixels( int x, int y, int w, int h, Color[] pixels ) {
			this.image_.SetPixels( x, y, w, h, pixels );
		}

		/// <summary>
		/// 全体を色で塗る
		/// </summary>
		public void Clear( int color ) {
			Clear( 0, 0, this.width_, this.height_, color );
		}

		/// <summary>
		/// ネイティブ座標の矩形を色で塗る
		/// </summary>
		public void Clear( int x, int y, int w, int h, int color ) {
			// Fills a w*h buffer with one colour converted by Graphics.ToColor; the change is not
			// shown until Apply.
			Color[] pixels = new Color[ w * h ];
			Color c = Graphics.ToColor( color );
			for ( int i = 0; i < pixels.Length; i++ ) {
				pixels[ i ] = c;
			}
			this.image_.SetPixels( x, y, w, h, pixels );
		}

		/// <summary>
		/// ピクセルの変更をテクスチャに反映する
		/// </summary>
		public void Apply() {
			this.image_.Apply();
			// Pixels may have changed, so the cached alpha type is discarded.
			this.alphaType_ = -1;
		}
		#endregion ピクセル
		#region アトラス
		/// <summary>
		/// 画像アトラスに取り込む（アトラスを使わない設定のときは何もしない）
		/// </summary>
		/// <param name="id">画像アトラスのID</param>
		public void ImageToAtlas( int id ) {
			// When atlases are disabled, the image keeps its own texture.
			if ( ImageAtlasManager.GetInstance().enable_ ) {
				ImageAtlasManager.GetInstance().ImageToAtlas( id, this );
			}
		}

		/// <summary>
		/// 画像アトラスから切り離して自前のテクスチャに戻す
		/// </summary>
		public void AtlasToImage() {
			ImageAtlasManager.GetInstance().AtlasToImage( this );
		}
		#endregion アトラス
		#region 破棄
		/// <summary>
		/// 自前のテクスチャを解放する
		/// </summary>
		public void Release() {
			if ( this.image_ != null ) {
				if ( this.loaded_ ) {
					Resources.UnloadAsset( this.image_ );	//読んだ資源は Destroy できない
				} else {
					Object.Destroy( this.image_ );
				}
			}
			this.image_ = null;
			this.loaded_ = false;
		}

		/// <summary>
		/// 破棄する（アトラス上の領域も空ける）
		/// </summary>
		public void Dispose() {
			// The atlas region is freed first; Release then deals with the owned texture, which is
			// null while the image is inside an atlas.
			if ( this.atlasRegion_ != null ) {
				ImageAtlasManager.GetInstance().RemoveAtlas( this );
			}
			Release();
			this.disposed_ = true;
		}
		#endregion 破棄
	}
}
