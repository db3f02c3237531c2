/*
 * Draws shapes, text and image regions given in game pixels by turning each call into an engine
 * draw in screen pixels: game point (x, y) lands at the view offset plus (x, y) times the scale.
 * Each call first adds the current origin. Blit then trims both the target and the matching part
 * of the source to the rectangle clip, and the alpha is scaled by the source ratio whenever the
 * operator is not normal. Each draw uses a material found or built for the current render state
 * and cached by shader name in a dictionary shared by all instances.
 */
namespace bririlin.unity.ui {
using System.Collections.Generic;
using bririlin.unity.graphics;
using UnityEngine;

	/// <summary>
	/// 描画クラス
	/// 原点・色・クリップ・フォント・描画演算の状態を持ち、エンジンの描画呼び出しで描く
	/// 座標はゲーム画素（原点からの相対）、画面へは表示位置と倍率で変換する
	/// </summary>
	public class Graphics {
		#region 定数
		public const int RENDER_OPERATOR_NORMAL = 0;	//通常描画
		public const int RENDER_OPERATOR_ADD = 1;		//加算（src/dst の比率で合成）
		public const int RENDER_OPERATOR_SUB = 2;		//減算
		public const int RENDER_RATIO_MAX = 255;		//比率の最大値
		public const int BLENDMODE_DEFAULT = 0;			//ブレンドなし
		public const int BLENDMODE_BLEND = 1;			//ブレンドカラー使用
		public const int HCENTER = 2;					//DrawString の基準：x を中央
		public const int RIGHT = 4;						//DrawString の基準：x を右端
		#endregion 定数
		#region 描画状態（ShaderBuilder が参照する）
		/// <summary>
		/// ShaderBuilder reads these fields through GetMaterial, so changing them changes the
		/// shader name, and with it the cached material, that a draw uses.
		/// </summary>
		internal int renderOperator_ = RENDER_OPERATOR_NORMAL;	//描画演算子
		internal int renderSrcRatio_ = RENDER_RATIO_MAX;		//描画元の比率
		internal int renderDstRatio_ = 0;						//描画先の比率
		internal int blendMode_ = BLENDMODE_DEFAULT;			//ブレンドモード
		internal bool clipEnable_;			//図形クリップ（ステンシル）の影響下か
		internal bool setFigureClip_;		//図形クリップを書き込み中か
		internal bool isFigureClipMask_;	//図形クリップをマスクとして書くか
		#endregion 描画状態
		#region 変数
		private int originX_;			//原点X
		private int originY_;			//原点Y
		/// <summary>
		/// The default is opaque black, 0xFF000000.
		/// </summary>
		private int color_ = GetColorOfRGB( 0, 0, 0 );	//現在色
		private bool clip_;				//矩形クリップ中か
		/// <summary>
		/// The clip is stored in absolute coordinates: SetClip adds the origin of the moment it is
		/// called, so a later SetOrigin does not move the clip.
		/// </summary>
		private int clipX_;				//クリップ矩形（ゲーム画素の絶対座標）
		private int clipY_;
		private int clipW_;
		private int clipH_;
		private Font font_ = new Font();	//現在のフォント
		private int viewX_;				//ゲーム画面の表示位置（画面画素）
		private int viewY_;
		/// <summary>
		/// For example, a scale of 2 with the view at (40, 0) puts game pixel (10, 5) at screen
		/// (60, 10).
		/// </summary>
		private float scale_;			//ゲーム画素1つあたりの画面画素数
		private GUIStyle style_ = new GUIStyle();
		private ShaderBuilder builder_ = new ShaderBuilder();
		/// <summary>
		/// Shared by every Graphics instance and keyed by the shader name from ShaderBuilder.
		/// </summary>
		private static Dictionary< string, Material > materials_ = new Dictionary< string, Material >();
		private static Texture2D white_;	//塗りつぶし用の白テクスチャ
		#endregion 変数

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="viewX">ゲーム画面左上の画面X座標</param>
		/// <param name="viewY">ゲーム画面左上の画面Y座標</param>
		/// <param name="scale">ゲーム画素1つあたりの画面画素数</param>
		public Graphics( int viewX, int viewY, float scale ) {
			this.viewX_ = viewX;
			this.viewY_ = viewY;
			this.scale_ = scale;
		}

		#region 色
		/// <summary>
		/// 不透明色を作る
		/// </summary>
		public static int GetColorOfRGB( int r, int g, int b ) {
			return GetColorOfRGB( r, g, b, 255 );
		}

		/// <summary>
		/// 色を作る（0xAARRGGBB）
		/// </summary>
		public static int GetColorOfRGB( int r, int g, int b, int a ) {
			// Each channel keeps its low 8 bits; (255, 0, 0) gives 0xFFFF0000, opaque red.
			return ( ( a & 0xff ) << 24 ) | ( ( r & 0xff ) << 16 ) | ( ( g & 0xff ) << 8 ) | ( b & 0xff );
		}

		/// <summary>
		/// 色の値をエンジンの色にする
		/// </summary>
		internal static Color ToColor( int color ) {
			// Unpacks 0xAARRGGBB into 0-to-1 floats; 0x80FF0000 gives red with alpha 128/255.
			return new Color( ( ( color >> 16 ) & 0xff ) / 255f, ( ( color >> 8 ) & 0xff ) / 255f, ( color & 0xff ) / 255f, ( ( color >> 24 ) & 0xff ) / 255f );
		}

		public void SetColor( int color ) {
			this.color_ = color;
		}

		public void SetColor( int r, int g, int b ) {
			this.color_ = GetColorOfRGB( r, g, b );
		}
		#endregion 色
		#region 状態
		/// <summary>
		/// 原点を設定する（累積しない）
		/// </summary>
		public void SetOrigin( int x, int y ) {
			this.originX_ = x;
			this.originY_ = y;
		}

		public int GetOriginX() {
			return this.originX_;
		}

		public int GetOriginY() {
			return this.originY_;
		}

		/// <summary>
		/// クリップ矩形を設定する（原点からの相対座標、前のクリップを置き換える）
		/// </summary>
		public void SetClip( int x, int y, int w, int h ) {
			this.clip_ = true;
			this.clipX_ = this.originX_ + x;
			this.clipY_ = this.originY_ + y;
			this.clipW_ = w;
			this.clipH_ = h;
		}

		public void SetClip( float x, float y, float w, float h ) {
			SetClip( ( int )x, ( int )y, ( int )w, ( int )h );
		}

		public void ClearClip() {
			this.clip_ = false;
		}

		/// <summary>
		/// 現在のフォントを取得する
		/// </summary>
		/// <param name="arg">未使用（呼び出し側は常に null）</param>
		public Font GetFont( object arg ) {
			return this.font_;
		}

		/// <summary>
		/// フォントを設定する（呼び出し時の大きさを写し取る）
		/// </summary>
		public void SetFont( Font font ) {
			// Only the size is copied, so later changes to the passed Font do not affect this
			// Graphics.
			this.font_.SetSize( font.GetSize(), true );
		}

		/// <summary>
		/// フォントの大きさを設定する
		/// </summary>
		public void PushFont( int size ) {
			this.font_.SetSize( size, true );
		}

		/// <summary>
		/// 描画演算を設定する
		/// </summary>
		/// <param name="op">RENDER_OPERATOR_*</param>
		/// <param name="src">描画元の比率（0～RENDER_RATIO_MAX）</param>
		/// <param name="dst">描画先の比率（0～RENDER_RATIO_MAX）</param>
		public void SetRenderMode( int op, int src, int dst ) {
			this.renderOperator_ = op;
			this.renderSrcRatio_ = src;
			this.renderDstRatio_ = dst;
		}

		/// <summary>
		/// GUI（OnGUI の画面座標）で描画しているか
		/// </summary>
		public bool IsRenderGUIMode() {
			return true;	//OnGUI から描く
		}
		#endregion 状態
		#region 描画
		public void FillRect( int x, int y, int w, int h ) {
			FillRect( ( float )x, ( float )y, ( float )w, ( float )h );
		}

		public void FillRect( float x, float y, float w, float h ) {
			// A 1×1 white texture is made on first use and tinted by the draw color, so every fill
			// is a textured blit.
			if ( white_ == null ) {
				white_ = new Texture2D( 1, 1 );
				white_.SetPixel( 0, 0, Color.white );
				white_.Apply();
			}
			Blit( white_, null, 0, 0, 1, 1, this.originX_ + x, this.originY_ + y, w, h, DrawColor() );
		}

		/// <summary>
		/// 矩形の枠を描く（w+1 × h+1 画素を覆う）
		/// </summary>
		public void DrawRect( int x, int y, int w, int h ) {
			// The top and bottom lines span w + 1 pixels and the sides fill the h - 1 rows between
			// them; for w = 10 and h = 5 the outline covers 11 × 6 pixels.
			FillRect( x, y, w + 1, 1 );
			FillRect( x, y + h, w + 1, 1 );
			FillRect( x, y + 1, 1, h - 1 );
			FillRect( x + w, y + 1, 1, h - 1 );
		}

		public void DrawString( string s, int x, int y ) {
			DrawString( s, ( float )x, ( float )y, 0 );
		}

		/// <summary>
		/// 文字列を描く（y は文字の上端）
		/// </summary>
		/// <param name="anchor">0 = 左端、HCENTER = 中央、RIGHT = 右端</param>
		public void DrawString( string s, int x, int y, int anchor ) {
			DrawString( s, ( float )x, ( float )y, anchor );
		}

		public void DrawString( string s, float x, float y ) {
			DrawString( s, x, y, 0 );
		}

		private void DrawString( string s, float x, float y, int anchor ) {
			float w = this.font_.StringWidthF( s );
			float h = this.font_.GetSize();
			// HCENTER is tested first, so an anchor with both bits set centers the text.
			if ( ( anchor & HCENTER ) != 0 ) {
				x -= w / 2;
			} else if ( ( anchor & RIGHT ) != 0 ) {
				x -= w;
			}
			x += this.originX_;
			y += this.originY_;
			// The test covers the whole string: text that is only partly inside the clip is still
			// drawn in full.
			if ( this.clip_ && ( x >= this.clipX_ + this.clipW_ || x + w <= this.clipX_ || y >= this.clipY_ + this.clipH_ || y + h <= this.clipY_ ) ) {
				return;
			}
			// A font size of 12 at scale 2 becomes a 24-pixel style font.
			this.style_.fontSize = ( int )( h * this.scale_ );
			this.style_.normal.textColor = DrawColor();
			GUI.Label( new Rect( this.viewX_ + x * this.scale_, this.viewY_ + y * this.scale_, w * this.scale_, h * this.scale_ ), s, this.style_ );
		}

		/// <summary>
		/// 画像の (sx,sy) から w×h を (dx,dy) に描く
		/// </summary>
		public void DrawImage( Image img, int dx, int dy, int sx, int sy, int w, int h ) {
			// The size is the same on both sides, so the region is copied at 1:1.
			DrawImage( img, dx, dy, w, h, sx, sy, w, h );
		}

		/// <summary>
		/// 画像の (sx,sy,sw,sh) を (dx,dy,dw,dh) に拡大縮小して描く
		/// </summary>
		public void DrawImage( Image img, int dx, int dy, int dw, int dh, int sx, int sy, int sw, int sh ) {
			Image owner = img;
			Texture2D tex = img.image_;
			int oy = 0;
			int ox = 0;
			// An image with no texture of its own draws from an atlas; its region gives the offset
			// inside the atlas texture.
			if ( tex == null ) {
				ImageAtlas.AtlasRegion region = img.atlasRegion_;
				if ( region == null || !region.IsValid() ) {
					return;
				}
				//アトラス上の位置（ネイティブは下から）を上からの座標にする
				owner = region.Atlas.GetImage();
				tex = owner.image_;
				ox = region.X;
				// For an atlas 256 pixels high, region Y 32 and an image 16 pixels high, oy is 208
				// from the top.
				oy = owner.GetHeight() - region.Y - img.GetHeight();
			}
			// The filter is set on the shared texture at every draw, so the owning image's mode
			// applies to this draw.
			tex.filterMode = owner.GetFilterMode();
			Color color = Color.white;
			// Images are tinted white; only the alpha carries the source ratio, and only when the
			// operator is not normal.
			if ( this.renderOperator_ != RENDER_OPERATOR_NORMAL ) {
				color.a = this.renderSrcRatio_ / ( float )RENDER_RATIO_MAX;
			}
			Blit( tex, img, ox + sx, oy + sy, sw, sh, this.originX_ + dx, this.originY_ + dy, dw, dh, color );
		}

		/// <summary>
		/// 描画に使う色（描画演算の比率をアルファに掛ける）
		/// </summary>
		private Color DrawColor() {
			Color color = ToColor( this.color_ );
			if ( this.renderOperator_ != RENDER_OPERATOR_NORMAL ) {
				// The ratio multiplies the color's own alpha, so a half-transparent color with a
				// source ratio of 128 ends at about a quarter opacity.
				color.a *= this.renderSrcRatio_ / ( float )RENDER_RATIO_MAX;
			}
			return color;
		}

		/// <summary>
		/// テクスチャの一部を画面に描く
		/// </summary>
		/// <param name="sx">テクスチャ上の位置（上からの画素）</param>
		/// <param name="dx">描画先（ゲーム画素の絶対座標）</param>
		private void Blit( Texture2D tex, Image img, float sx, float sy, float sw, float sh, float dx, float dy, float dw, float dh, Color color ) {
			if ( this.clip_ ) {
				float left = System.Math.Max( dx, this.clipX_ );
				float top = System.Math.Max( dy, this.clipY_ );
				float right = System.Math.Min( dx + dw, this.clipX_ + this.clipW_ );
				float bottom = System.Math.Min( dy + dh, this.clipY_ + this.clipH_ );
				if ( right <= left || bottom <= top ) {
					return;
				}
				// The source scales with the target: for dx 10, dw 20, sw 40 and a clip from 15 to
				// 25, rx is 2, sx moves by 10, sw becomes 20, dx becomes 15 and dw becomes 10.
				float rx = sw / dw;
				float ry = sh / dh;
				sx += ( left - dx ) * rx;
				sy += ( top - dy ) * ry;
				sw = ( right - left ) * rx;
				sh = ( bottom - top ) * ry;
				dx = left;
				dy = top;
				dw = right - left;
				dh = bottom - top;
			}
			// In the clipped path, a zero or negative dw has already returned above, before any
			// division; this check covers the unclipped path.
			if ( dw <= 0 || dh <= 0 ) {
				return;
			}
			// Unity texture coordinates start at the bottom, so y is flipped: in a 64-pixel-high
			// texture, sy 0 and sh 16 give v 0.75 with height 0.25, which is the top strip.
			Rect source = new Rect( sx / tex.width, ( tex.height - sy - sh ) / tex.height, sw / tex.width, sh / tex.height );
			Rect screen = new Rect( this.viewX_ + dx * this.scale_, this.viewY_ + dy * this.scale_, dw * this.scale_, dh * this.scale_ );
			UnityEngine.Graphics.DrawTexture( screen, tex, source, 0, 0, 0, 0, color, GetMaterial( img, color.a ) );
		}

		/// <summary>
		/// 現在の描画状態のシェーダーを持つマテリアルを取得する
		/// <remarks>シェーダーは ShaderManager から探し、なければ ShaderBuilder で作って登録する</remarks>
		/// </summary>
		private Material GetMaterial( Image img, float alpha ) {
			// On each call the builder is reset from this Graphics' render state, the image and
			// the alpha before the name is read.
			this.builder_.Init( this, img, alpha );
			string name = this.builder_.GetName();
			Material material = null;
			// The lookup order is this cache, then ShaderManager, then a newly built shader that
			// is registered so later lookups find it.
			if ( !materials_.TryGetValue( name, out material ) ) {
				Shader shader = ShaderManager.GetInstance().Find( name );
				if ( shader == null ) {
					shader = this.builder_.ToShader();
					ShaderManager.GetInstance().Regist( shader );
				}
				material = new Material( shader );
				materials_[ name ] = material;
			}
			return material;
		}
		#endregion 描画
	}
}
