/*
 * Packs many Image textures into one shared atlas texture and can copy them back out again. A
 * placement first tries a position recorded in hint data, then the tightest freed rectangle, then
 * a skyline scan (heightMap_) whose overlap test is narrowed by a grid of 32×32 cells (bspMap_),
 * and finally any freed rectangle that fits. Removing an image turns its rectangle into a free
 * space and sets change_. Compaction later clears the texture and repacks every registered image,
 * tallest first. GetHint writes the skyline and placements as text, and SetHint reads that text
 * back so later packs reuse the same spots.
 */
namespace bririlin.unity.ui {
using System.Collections.Generic;
using System.Threading;
using System.Linq;
using System.Text;
using bririlin.unity.graphics;
using bririlin.common.cfg;
using bririlin.unity.util;
using UnityEngine;
	
	/// <summary>
	/// 画像アトラスを管理するクラス
	/// </summary>
	public class ImageAtlas {
		#region サブクラス類
		
		/// <summary>
		/// Skyline point: X is a pixel column of the atlas and Y is the first free row above what
		/// has been packed in that column; Set(y) raises only the height and keeps the column.
		/// </summary>
		private class HeightPoint {
			public int X;		//X座標
			public int Y;		//Y座標
			
			public HeightPoint( int x, int y ) {
				Set( x, y );
			}
			
			public void Set( int x, int y ) {
				X = x;
				Y = y;
			}
			
			public void Set( int y ) {
				Y = y;
			}
		}
		
		/// <summary>
		/// 画像の一部を表すクラス
		/// </summary>
		internal class AtlasRegion : System.IDisposable {
			/// <summary>
			/// Back-reference to the owning atlas; ImageAtlasManager follows it from an Image to
			/// route detach and remove calls.
			/// </summary>
			public ImageAtlas Atlas;		//アトラスのインスタンス
			public Image Image;				//対象とする画像
			public int X;		//X座標
			public int Y;		//Y座標
			public int Width;	//幅
			public int Height;	//高さ
			/// <summary>
			/// Pixel buffer held only while a pack runs; Pack and Compaction set it to null once
			/// the pixels are written.
			/// </summary>
			public Color[] Pixels;	//ネイティブピクセル
			/// <summary>
			/// True once the rectangle occupies atlas pixels. Hint entries start false, while the
			/// free-space placeholders made by RemoveAtlas are true, so placeholders block skyline
			/// placement and hints do not.
			/// </summary>
			public bool Valid;	//アトラスに取り込まれていればture
			
			/// <summary>
			/// コンストラクタ
			/// </summary>
			/// <param name="atlas">所属アトラス</param>
			internal AtlasRegion( ImageAtlas atlas ) {
				this.Atlas = atlas;
			}
			
			/// <summary>
			/// アトラスに割り当てられているかどうか判定する
			/// </summary>
			/// <returns>割り当てられていればture、それ以外はfalse</returns>
			internal bool IsValid() {
				return this.Valid;
			}

			/// <summary>
			/// 破棄する
			/// </summary>
			public void Dispose() {
				// Breaks the image's link back to this region, so the image no longer points at
				// the atlas.
				if ( this.Image != null ) {
					this.Image.atlasRegion_ = null;
				}
				this.Atlas = null;
				this.Image = null;
				this.Pixels = null;
				this.Valid = false;
			}
			
			/// <summary>
			/// ハッシュコード取得
			/// </summary>
			/// <returns>ハッシュコード</returns>
			public override int GetHashCode() {
				// Keeps the default object hash, and Equals is not overridden either, so
				// List.IndexOf and List.Remove on the grid cells match regions by reference.
				return base.GetHashCode();
			}
		}
		#endregion サブクラス類
		#region 定数
		/// <summary>
		/// Cell size of the spatial grid; for example, a 512×256 atlas gets 8 rows of 16 cells.
		/// </summary>
		private const int BSP_WIDTH = 32;						//BSP単位の幅
		private const int BSP_HEIGHT = 32;						//BSP単位の高さ
		/// <summary>
		/// Gap kept around each image in the skyline overlap test, and added on every side when a
		/// rectangle is mapped to grid cells.
		/// </summary>
		private const int MARGIN = 1;				//画像間の余落
		#endregion 定数
		#region 変数
		/// <summary>
		/// Holds every registered image, whether or not it fit; a region with Valid false stays
		/// here so a later Compaction can try it again.
		/// </summary>
		private Dictionary< Image, AtlasRegion > regions_;	//アトラスを構成する画像のリスト
		/// <summary>
		/// Rectangles freed by RemoveAtlas; Pack reuses them and GetAtlasInfo counts them as
		/// fragment pixels.
		/// </summary>
		private List< AtlasRegion > spaces_;				//空き領域のリスト
		private Image imgAtlas_;									//アトラス画像
		/// <summary>
		/// One point per pixel column; Pack keeps the array sorted so the lowest, then leftmost,
		/// point comes first.
		/// </summary>
		private HeightPoint[] heightMap_;						//高さマップ
		/// <summary>
		/// Set by any pack or removal, and cleared by Reset and by a completed Compaction;
		/// Compaction does nothing while it is false.
		/// </summary>
		private bool change_ = false;							//変化が発生したかどうか
		/// <summary>
		/// Indexed [row][column]; each cell lists every region, hint or free space whose
		/// margin-expanded rectangle touches that cell.
		/// </summary>
		private List< AtlasRegion >[][] bspMap_;		//BSP
		/// <summary>
		/// Reused scratch list for the distinct regions found during one overlap test; only the
		/// first hitNum entries of that test are meaningful.
		/// </summary>
		private List< AtlasRegion > bspList_;								//BSP作成のためのテンポラリリスト
		
		/// <summary>
		/// Keyed by "name,width,height", the same key Pack builds from an image, so an image with
		/// the same name and size reuses the recorded position.
		/// </summary>
		private Dictionary< string, AtlasRegion > hintRegions_;		//配置のヒントデータ
		private HeightPoint[] hintHeightMap_;					//配置のヒントデータ
		#endregion 変数
		#region コンストラクタ類
		/// <summary>
		/// コンストラクタ
		/// </summary>
		private ImageAtlas() {
		}
		
		/// <summary>
		/// インスタンスを作る
		/// </summary>
		/// <param name="width">幅</param>
		/// <param name="height">高さ</param>
		/// <param name="format">画像形式</param>
		/// <param name="filterMode">フィルタモード</param>
		/// <returns>画像アトラスクラスのインスタンス</returns>
		internal static ImageAtlas CreateImageAtlas( int width, int height, Image.Format format, Image.Filter filterMode ) {
			// Both sizes pass through Image.GetPowerOf2Value before the texture, skyline and grid
			// are sized from them, so all three agree.
			width = Image.GetPowerOf2Value( width );
			height = Image.GetPowerOf2Value( height );
			if ( format == Image.Format.Default ) {
				format = Image.Format.ARGB32;
			}
			if ( filterMode == Image.Filter.Default ) {
				filterMode = Image.DEFAULT_FILTER;
			}
			ImageAtlas a = new ImageAtlas();
			// The Texture2D is built inside the UI-thread callback and wrapped in an Image, which
			// is cast back from the callback's return value.
			a.imgAtlas_ = ( Image )IApplication.GetCurrentApp().RunOnUiThread( delegate() {
				Texture2D texture = new Texture2D( width, height, ( TextureFormat )format, false );
				texture.wrapMode = TextureWrapMode.Clamp;
				texture.filterMode = ( FilterMode )filterMode;
				return new Image( texture );
			}, true );
			// Starts fully transparent, so unused areas add nothing when the texture is sampled.
			a.imgAtlas_.Clear( Graphics.GetColorOfRGB( 0, 0, 0, 0 ) );
			a.regions_ = new Dictionary< Image, AtlasRegion >();
			a.hintRegions_ = new Dictionary< string, AtlasRegion >();
			a.hintHeightMap_ = new HeightPoint[ 0 ];
			a.spaces_ = new List< AtlasRegion >();
			// Flat skyline: the point for column i starts at (i, 0).
			a.heightMap_ = new HeightPoint[ width ];
			for ( int i = 0; i < a.heightMap_.Length; i++ ) {
				a.heightMap_[ i ] = new HeightPoint( i, 0 );
			}
			a.bspMap_ = new List< AtlasRegion >[ height / BSP_HEIGHT ][];
			for ( int i = 0; i < a.bspMap_.Length; i++ ) {
				a.bspMap_[ i ] = new List< AtlasRegion >[ width / BSP_WIDTH ];
				for ( int j = 0; j < a.bspMap_[ i ].Length; j++ ) {
					a.bspMap_[ i ][ j ] = new List< AtlasRegion >();
				}
			}
			a.bspList_ = new List< AtlasRegion >();
			return a;
		}
		#endregion コンストラクタ類
		#region public
		/// <summary>
		/// すべての登録済み画像をアトラスから切り離す
		/// <remarks>アトラス内の画像の配置状況についても初期化する</remarks>
		/// </summary>
		internal void Reset() {
			// Disposing each region also clears its image's atlasRegion_ link, so images are
			// detached without their pixels being copied back.
			foreach ( AtlasRegion region in this.regions_.Values ) {
				region.Dispose();
			}
			this.regions_.Clear();
			this.spaces_.Clear();
			for ( int y = 0; y < this.bspMap_.Length; y++ ) {
				for ( int x = 0; x < this.bspMap_[ y ].Length; x++ ) {
					this.bspMap_[ y ][ x ].Clear();
				}
			}
			for ( int i = 0; i < this.heightMap_.Length; i++ ) {
				this.heightMap_[ i ].Set( i, 0 );
			}
			// Hint rectangles go back into the grid and the hinted skyline overwrites the flat
			// one, so the next packs see the hinted slots; the copy stops at the shorter of the
			// two arrays.
			if ( this.hintRegions_.Count > 0 ) {
				foreach ( AtlasRegion region in this.hintRegions_.Values ) {
					this.RegistBSP( region );
				}
				for ( int i = 0; i < this.heightMap_.Length && i < this.hintHeightMap_.Length; i++ ) {
					this.heightMap_[ i ].X = this.hintHeightMap_[ i ].X;
					this.heightMap_[ i ].Y = this.hintHeightMap_[ i ].Y;
				}
			}
			this.change_ = false;
		}
		
		/// <summary>
		/// 生成されているアトラスを破棄する
		/// </summary>
		internal void Dispose() {
			// Hints are cleared first so that the Reset below does not put them back into the
			// grid.
			this.hintRegions_.Clear();
			this.Reset();
			if ( this.imgAtlas_ != null ) {
				this.imgAtlas_.Dispose();
			}
			this.imgAtlas_ = null;
		}
		
		/// <summary>
		/// コンパクション
		/// <remarks>使用できる領域を広げるために画像の再配置を行う</remarks>
		/// </summary>
		public void Compaction() {
			// enable_ is the manager singleton's switch; while it is off, nothing is repacked.
			if ( !ImageAtlasManager.GetInstance().enable_ ) {
				return;
			}
			IApplication.GetCurrentApp().RunOnUiThread( new ThreadStart( delegate() {
				// Checked inside the UI-thread callback, so if nothing was packed or removed since
				// the last Compaction, the texture is left untouched.
				if ( !this.change_ ) {
					return;
				}
				try {
					// Snapshots every image's pixels before the texture is cleared: placed images
					// are read from their atlas rectangle, unplaced ones from their own image.
					foreach ( AtlasRegion region in this.regions_.Values ) {
						if ( region.IsValid() ) {
							region.Pixels = imgAtlas_.GetNativePixels( region.X, region.Y, region.Width, region.Height );
						} else {
							region.Pixels = region.Image.GetNativePixels( 0, 0, region.Width, region.Height );
						}
					}
					AtlasRegion[] regions = this.regions_.Values.ToArray();
					float[] heights = new float[ regions.Length ];
					// Sort key is Height*100+Width. For example, 16×40 gives 4016 and 32×16 gives
					// 1632, so height dominates for widths under 100 and width breaks ties.
					for ( int i = 0; i < regions.Length; i++ ) {
						//幅高さで値の乱れが出るのを防ぐために設定
						heights[ i ] = regions[ i ].Height * 100 + regions[ i ].Width;
					}
					//ソートバブル
					for ( int i = 0; i < heights.Length - 1; i++ ) {
						// Bubble sort into descending key order, so taller images are packed
						// first.
						for ( int j = heights.Length - 1; j > i; j-- ) {
							if ( heights[ j - 1 ] < heights[ j ] ) {
								//比較した数値が大きければ交換
								float height = heights[ j ];
								AtlasRegion region = regions[ j ];
								heights[ j ] = heights[ j - 1 ];
								regions[ j ] = regions[ j - 1 ];
								heights[ j - 1 ] = height;
								regions[ j - 1 ] = region;
							}
						}
					}
					// The skyline goes back to flat, then hint values overwrite it where they
					// exist.
					for ( int i = 0; i < this.heightMap_.Length; i++ ) {
						this.heightMap_[ i ].Set( i, 0 );
					}
					//ヒント情報のある場所の上から詰める
					if ( this.hintRegions_.Count > 0 ) {
						for ( int i = 0; i < this.heightMap_.Length && i < this.hintHeightMap_.Length; i++ ) {
							this.heightMap_[ i ].Set( this.hintHeightMap_[ i ].X, this.hintHeightMap_[ i ].Y );
						}
					}
					this.spaces_.Clear();
					for ( int y = 0; y < this.bspMap_.Length; y++ ) {
						for ( int x = 0; x < this.bspMap_[ y ].Length; x++ ) {
							this.bspMap_[ y ][ x ].Clear();
						}
					}
					// Every region is marked unplaced before repacking, so none of them blocks the
					// others in the overlap test.
					for ( int i = 0; i < regions.Length; i++ ) {
						regions[ i ].Valid = false;
					}
					this.imgAtlas_.Clear( Graphics.GetColorOfRGB( 0, 0, 0, 0 ) );
					for ( int i = 0; i < regions.Length; i++ ) {
						// Each Pack tries the image's hint key first, then the usual search; an
						// image that no longer fits gets its own texture rebuilt from the snapshot
						// if it has none.
						this.Pack( regions[ i ] );
					}
					this.change_ = false;
				} catch ( System.OutOfMemoryException ) {
					// On OutOfMemoryException the repack stops partway and change_ stays true, so
					// the next Compaction runs again.
					if ( Config.PRINT ) {
						Log.Info( "ImageAtlas.Compaction : OutOfMemory" );
					}
				} finally {
					// Runs on every path: the buffers are dropped and the texture is uploaded with
					// whatever was written.
					foreach ( AtlasRegion region in this.regions_.Values ) {
						region.Pixels = null;
					}
					imgAtlas_.Apply();
				}
			} ), true );
		}
		
		/// <summary>
		/// アトラスに登録する
		/// </summary>
		/// <param name="image">アトラスに登録したい画像</param>
		internal void ImageToAtlas( Image image ) {
			AtlasRegion region = null;
			// An image that is already registered, placed or not, is left as it is.
			if ( !this.regions_.TryGetValue( image, out region ) ) {
				region = this.Pack( image );
				// Apply uploads the texture only when pixels were actually written into the atlas.
				if ( region.IsValid() ) {
					imgAtlas_.Apply();
				}
			}
		}
		
		/// <summary>
		/// アトラス上のすべての画像を個別の画像データに戻す
		/// </summary>
		internal void AtlasToImages() {
			// Copied to an array first, because AtlasToImage removes entries from regions_ during
			// the loop.
			AtlasRegion[] regions = this.regions_.Values.ToArray();
			for ( int i = 0; i < regions.Length; i++ ) {
				this.AtlasToImage( regions[ i ].Image );
			}
		}

		/// <summary>
		/// アトラスから切り離す
		/// </summary>
		/// <param name="image">アトラスから切り離したい画像</param>
		internal void AtlasToImage( Image image ) {
			if ( image == null ) {
				return;
			}
			AtlasRegion region = null;
			if ( !image.IsDisposed && this.regions_.TryGetValue( image, out region ) ) {
				// Pixels are copied back only for a placed image that has no texture of its own;
				// an image that still has one just detaches.
				if ( region.IsValid() && image.image_ == null ) {
					Color[] pixels = imgAtlas_.GetNativePixels( region.X, region.Y, region.Width, region.Height );
					image.image_ = new Texture2D( region.Width, region.Height );
					image.SetNativePixels( 0,0, region.Width, region.Height, pixels );
					image.Apply();
				}
			}
			// Runs even for disposed or unregistered images; RemoveAtlas returns early when
			// atlasRegion_ is null.
			this.RemoveAtlas( image );
		}
		
		/// <summary>
		/// アトラスから削除する
		/// </summary>
		/// <param name="image">アトラスから削除する画像</param>
		internal void RemoveAtlas( Image image ) {
			AtlasRegion region = image.atlasRegion_;
			if ( region == null ) {
				return;
			}
			if ( region.IsValid() ) {	//配置されていたら
				// A placeholder with the same rectangle takes the removed region's place. It joins
				// spaces_ and replaces the region in each grid cell, so the area stays reserved
				// against skyline placement until a pack consumes it.
				AtlasRegion usedRegion = new AtlasRegion( null );
				usedRegion.X = region.X;
				usedRegion.Y = region.Y;
				usedRegion.Width = region.Width;
				usedRegion.Height = region.Height;
				usedRegion.Valid = true;
				this.spaces_.Add( usedRegion );
				// rect is GetBspRect's shared instance; it is fully read before any other call to
				// GetBspRect.
				bririlin.unity.graphics.Rectangle rect = this.GetBspRect( region.X, region.Y, region.Width, region.Height );
				for ( int y = rect.top; y <= rect.bottom; y++ ) {
					for ( int x = rect.left; x <= rect.right; x++ ) {
						int index = this.bspMap_[ y ][ x ].IndexOf( region );
						if ( index > -1 ) {
							this.bspMap_[ y ][ x ][ index ] = usedRegion;
						}
					}
				}
				// Clears the old pixels to transparent; the texture is not applied here.
				imgAtlas_.Clear( region.X, region.Y, region.Width, region.Height, Graphics.GetColorOfRGB( 0, 0, 0, 0 ) );
				this.change_ = true;
			}
			// Dispose nulls image.atlasRegion_, which is how callers see that the image is no
			// longer in an atlas.
			region.Dispose();
			this.regions_.Remove( image );
		}
		#endregion public
		#region その他
		/// <summary>
		/// アトラスに取り込み実行
		/// <remarks>パックされていなければ、引数の情報を使ってパックを実行する</remarks>
		/// </summary>
		/// <param name="image">画像</param>
		/// <param name="width">配置の際にリサイズする幅（0はリサイズしない、-1はimage.widthを指定したとみなす）</param>
		/// <param name="height">配置の際にリサイズする高さ（0はリサイズしない、-1はimage.heightを指定したとみなす）</param>
		/// <param name="pixels">配置の際にリサイズする画像情報</param>
		/// <returns>アトラスの情報</returns>
		private AtlasRegion Pack( Image image, int width = 0, int height = 0, Color[] pixels = null ) {
			// A width or height of zero falls back to the image's own size.
			if ( width == 0 ) {
				width = image.GetWidth();
			}
			if ( height == 0 ) {
				height = image.GetHeight();
			}
			int alphaType = image.GetAlphaType();
			AtlasRegion region = new AtlasRegion( this );
			region.Image = image;
			region.Width = width;
			region.Height = height;
			// Dictionary.Add throws for an image that is already registered; ImageToAtlas checks
			// regions_ before calling.
			this.regions_.Add( image, region );
			image.atlasRegion_ = region;
			this.Pack( region );
			return region;
		}
		
		/// <summary>
		/// アトラスに取り込み実行
		/// </summary>
		/// <param name="region">配置する領域情報</param>
		private void Pack( AtlasRegion region ) {
			int w = imgAtlas_.GetWidth();
			int h = imgAtlas_.GetHeight();
			
			//ヒント情報のある場所に配置する
			if ( hintRegions_.Count > 0 ) {
				// Same key format that SetHint builds; for example, "icon,32,16" for a 32×16 image
				// named icon.
				string hint = region.Image.GetName() + "," + region.Width + "," + region.Height;
				AtlasRegion hintRegion = null;
				if ( hintRegions_.TryGetValue( hint, out hintRegion ) ) {
					//ヒント情報と一致するとき
					region.X = hintRegion.X;
					region.Y = hintRegion.Y;
					// Pixels already loaded by Compaction are reused; otherwise they are read from
					// the image.
					if ( region.Pixels == null ) {
						region.Pixels = region.Image.GetNativePixels( 0, 0, region.Width, region.Height );
					}
					imgAtlas_.SetNativePixels( region.X, region.Y, region.Width, region.Height, region.Pixels );
					region.Pixels = null;
					region.Valid = true;
					// Once its pixels live in the atlas, the image's own texture is released.
					if ( region.Image.image_ != null ) {
						region.Image.Release();
					}
					this.RegistBSP( region );
					return;
				}
			}
			
			region.Valid = false;
			
			bool packed = false;
			
			//最適な空き領域を取得する
			int solutionValue = int.MaxValue;
			int solution = -1;
			for ( int i = 0; i < this.spaces_.Count; i++ ) {
				if ( this.spaces_[ i ].Width >= region.Width && this.spaces_[ i ].Height >= region.Height ) {
					int minimumX = this.spaces_[ i ].Width - region.Width;
					int minimumY = this.spaces_[ i ].Height - region.Height;
					// The score is 1001 times the product of leftover width and height, so an
					// exact fit on either axis scores 0. For example, a 34×20 space for a 32×16
					// image leaves 2×4 and scores 8008.
					int value = minimumX * minimumY * 1000 + minimumX * minimumY;
					if ( value < solutionValue ) {
						solutionValue = value;
						solution = i;
					}
				}
			}
			
			//画像が隙間にはまりそうなとき
			if ( solutionValue < 5000 ) {
				// Only scores under 5000 take a space at once, which means leftover products of 0
				// to 4 (4×1001 = 4004, 5×1001 = 5005); looser spaces wait until the skyline fails.
				region.X = this.spaces_[ solution ].X;
				region.Y = this.spaces_[ solution ].Y;
				if ( region.Pixels == null ) {
					region.Pixels = region.Image.GetNativePixels( 0, 0, region.Width, region.Height );
				}
				imgAtlas_.SetNativePixels( region.X, region.Y, region.Width, region.Height, region.Pixels );
				// The consumed space leaves both spaces_ and the grid; any unused remainder of it
				// is not kept.
				this.UnregistBSP( this.spaces_[ solution ] );
				this.spaces_.RemoveAt( solution );
				packed = true;
			}
			
			//隙間に入らなかったとき
			if ( !packed ) {
				//まずは高さマップに対して配置を試みる
				for ( int i = 0; i < this.heightMap_.Length; i++ ) {
					// Points are visited lowest first, so the first point that fits without
					// overlap wins.
					HeightPoint hp = this.heightMap_[ i ];
					// The right and bottom edges must stay inside the atlas; for example, in a
					// 512-wide atlas a 32-wide image fits at X up to 480.
					if ( w > hp.X + region.Width - 1 &&  h > hp.Y + region.Height - 1 ) {
						//BSPを使って重複があるかどうか調べる
						int hitNum = 0;
						// Only the cells around the candidate are scanned. A region spanning
						// several cells is met several times, so the inner loop skips regions
						// already collected in bspList_.
						bririlin.unity.graphics.Rectangle rect = this.GetBspRect( hp.X, hp.Y, region.Width, region.Height );
						for ( int y = rect.top; y <= rect.bottom; y++ ) {
							for ( int x = rect.left; x <= rect.right; x++ ) {
								for ( int j = 0; j < this.bspMap_[ y ][ x ].Count; j++ ) {
									bool hitReg = false;
									for ( int k = 0; k < hitNum; k++ ) {
										if ( this.bspList_[ k ] == this.bspMap_[ y ][ x ][ j ] ) {
											hitReg = true;
											break;
										}
									}
									if ( !hitReg ) {
										// bspList_ grows by null placeholders when needed and
										// never shrinks, so its size is the largest hit count seen
										// so far.
										if ( hitNum >= this.bspList_.Count ) {
											this.bspList_.Add( null );
										}
										this.bspList_[ hitNum ] = this.bspMap_[ y ][ x ][ j ];
										hitNum++;
									}
								}
							}
						}
						// The candidate grows by MARGIN on every side, so any rectangle within one
						// pixel of it rejects the point.
						int posX = hp.X - MARGIN;
						int posY = hp.Y - MARGIN;
						int width = region.Width + MARGIN * 2;
						int height = region.Height + MARGIN * 2;
						packed = true;
						for ( int j = 0; j < hitNum; j++ ) {
							AtlasRegion hitReg = this.bspList_[ j ];
							// Only Valid entries block: placed images and free-space placeholders,
							// but not hint rectangles.
							if ( hitReg.Valid ) {
								if ( posX <= hitReg.X + hitReg.Width - 1 && 
									posY <= hitReg.Y + hitReg.Height - 1 &&
									posX + width - 1 >= hitReg.X &&
									posY + height - 1 >= hitReg.Y ) {
									packed = false;
									break;
								}
							}
						}
						if ( packed ) {
							region.X = hp.X;
							region.Y = hp.Y;
							if ( region.Pixels == null ) {
								region.Pixels = region.Image.GetNativePixels(0, 0, region.Width, region.Height );
							}
							imgAtlas_.SetNativePixels( region.X, region.Y, region.Width, region.Height, region.Pixels );
							// Every column the image covers gets the height bottom + MARGIN; for
							// example, an image at Y 0 with height 16 sets 17, which leaves a
							// one-row gap.
							for ( int j = 0; j < this.heightMap_.Length; j++ ) {
								if ( region.X <= this.heightMap_[ j ].X && this.heightMap_[ j ].X <= region.X + region.Width - 1 ) {
									this.heightMap_[ j ].Set( region.Y + region.Height + MARGIN );
								}
							}
							//ソートバブル
							for ( int j = 0; j < this.heightMap_.Length - 1; j++ ) {
								// Re-sorts ascending by Y*100+X; for example, (40,17) keys 1740
								// and (200,0) keys 200, so lower points come first.
								for ( int k = this.heightMap_.Length - 1; k > j; k-- ) {
									if ( this.heightMap_[ k - 1 ].Y * 100 + this.heightMap_[ k - 1 ].X > this.heightMap_[ k ].Y * 100 + this.heightMap_[ k ].X ) {
										//比較した数値が大きければ交換
										HeightPoint swap = this.heightMap_[ k ];
										this.heightMap_[ k ] = this.heightMap_[ k - 1 ];
										this.heightMap_[ k - 1 ] = swap;
									}
								}
							}
							break;
						}
					}
				}
			}
			
			// Fallback: when the skyline has no room, the best-scoring space is used even if it is
			// loose.
			if ( !packed && solution != -1 ) {
				region.X = this.spaces_[ solution ].X;
				region.Y = this.spaces_[ solution ].Y;
				if ( region.Pixels == null ) {
					region.Pixels = region.Image.GetNativePixels( 0, 0, region.Width, region.Height );
				}
				imgAtlas_.SetNativePixels( region.X, region.Y, region.Width, region.Height, region.Pixels );
				this.UnregistBSP( this.spaces_[ solution ] );
				this.spaces_.RemoveAt( solution );
				packed = true;
			}

			// On success the region joins the grid and the image's own texture is released.
			if ( packed ) {
				region.Pixels = null;
				region.Valid = true;
				if ( region.Image.image_ != null ) {
					region.Image.Release();
				}
				this.RegistBSP( region );
			}
			// An image that did not fit and has no texture gets one rebuilt from the loaded
			// pixels, so it can still be drawn on its own.
			if ( !packed && region.Pixels != null && region.Image.image_ == null ) {
				//アトラスに入らなかったoとき
				//テクスチャメモリ上に残しておく
				region.Image.image_ = new Texture2D( region.Width, region.Height );
				region.Image.SetNativePixels( 0,0, region.Width, region.Height, region.Pixels );
				region.Pixels = null;
				region.Image.Apply();
			}
			region.Pixels = null;
			// Set even when nothing was placed.
			this.change_ = true;
		}
		
		/// <summary>
		/// BSPに登録する
		/// </summary>
		/// <param name="region">BSPに登録する領域情報</param>
		private void RegistBSP( AtlasRegion region ) {
			// Adds the region to every cell touched by its margin-expanded rectangle; UnregistBSP
			// needs the same X, Y, Width and Height to find it again.
			bririlin.unity.graphics.Rectangle rect = this.GetBspRect( region.X, region.Y, region.Width, region.Height );
			for ( int y = rect.top; y <= rect.bottom; y++ ) {
				for ( int x = rect.left; x <= rect.right; x++ ) {
					this.bspMap_[ y ][ x ].Add( region );
				}
			}
		}
		
		/// <summary>
		/// BSPから登録抹消する
		/// </summary>
		/// <param name="region">BSPに登録されている領域情報</param>
		private void UnregistBSP( AtlasRegion region ) {
			bririlin.unity.graphics.Rectangle rect = this.GetBspRect( region.X, region.Y, region.Width, region.Height );
			for ( int y = rect.top; y <= rect.bottom; y++ ) {
				for ( int x = rect.left; x <= rect.right; x++ ) {
					this.bspMap_[ y ][ x ].Remove( region );
				}
			}
		}

		/// <summary>
		/// ２つの短形が重なり合うかどうか調べる
		/// </summary>
		/// <param name="x1">Rect1のX座標</param>
		/// <param name="y1">Rect1のY座標</param>
		/// <param name="w1">Rect1の幅</param>
		/// <param name="h1">Rect1の高さ</param>
		/// <param name="x2">Rect2のX座標</param>
		/// <param name="y2">Rect2のY座標</param>
		/// <param name="w2">Rect2の幅</param>
		/// <param name="h2">Rect2の高さ</param>
		private static bool CheckHitRect( int x1, int y1, int w1, int h1, int x2, int y2, int w2, int h2 ) {
			// Inclusive-edge test: with x1=0, w1=10 and x2=10, the first right edge is 9, which is
			// below 10, so rectangles that only touch do not hit.
			return ( ( x1 <= x2 + w2 - 1 &&
						y1 <= y2 + h2 - 1 &&
						x1 + w1 - 1 >= x2 &&
						y1 + h1 - 1 >= y2 ) ) ? true : false;
		}

		/// <summary>
		/// Shared result object; each GetBspRect call overwrites it, so callers must finish reading
		/// it before calling again.
		/// </summary>
		private bririlin.unity.graphics.Rectangle GetBspRect_Result = new bririlin.unity.graphics.Rectangle();
		/// <summary>
		/// 指定の領域をBSPを使ってあたり判定するための
		/// 左上右下全座標を計算して返す
		/// </summary>
		/// <returns>BSP上の範囲</returns>
		/// <param name="x">X座標</param>
		/// <param name="y">Y座標</param>
		/// <param name="width">幅</param>
		/// <param name="height">高さ</param>
		private bririlin.unity.graphics.Rectangle GetBspRect( int x, int y, int width, int height ) {
			bririlin.unity.graphics.Rectangle rect = this.GetBspRect_Result;
			// For example, x=40 and width=20 give left = 39/32 = 1 and right = (40+20+1+31)/32 =
			// 2, so cells 1 and 2 cover pixels 39 to 60.
			rect.left = ( x - MARGIN ) / BSP_WIDTH;
			rect.top = ( y - MARGIN ) / BSP_HEIGHT;
			rect.right = ( x + width + MARGIN + BSP_WIDTH - 1 ) / BSP_WIDTH;
			rect.bottom = ( y + height + MARGIN + BSP_HEIGHT - 1 ) / BSP_HEIGHT;
			// Clamping keeps rectangles at the atlas edges inside the grid, including the negative
			// value from x=0 minus the margin.
			if ( rect.left < 0 ) {
				rect.left = 0;
			}
			if ( rect.top < 0 ) {
				rect.top = 0;
			}
			if ( rect.right >= this.bspMap_[ 0 ].Length ) {
				rect.right = this.bspMap_[ 0 ].Length - 1;
			}
			if ( rect.bottom >= this.bspMap_.Length ) {
				rect.bottom = this.bspMap_.Length - 1;
			}
			return rect;
		}
		#endregion その他
		#region Get/Set
		/// <summary>
		/// アトラス画像を取得する
		/// </summary>
		/// <returns>アトラス画像</returns>
		public Image GetImage() {
			return this.imgAtlas_;
		}
		
		/// <summary>
		/// 画像アトラスの情報を取得する
		/// </summary>
		/// <param name="totalPixels">総ピクセル数</param>
		/// <param name="usedPixels">使用済みピクセル数</param>
		/// <param name="fragmentPixels">断片ピクセル数</param>
		/// <param name="totalImages">登録されている画像数</param>
		/// <param name="atlasImages">アトラスに転送されている画像数</param>
		public void GetAtlasInfo( out int totalPixels, out int usedPixels, out int fragmentPixels, out int totalImages, out int atlasImages ) {
			// fragmentPixels is the total area of freed rectangles not yet reused; usedPixels
			// counts only placed images.
			totalPixels = imgAtlas_.GetWidth() * imgAtlas_.GetHeight();
			totalImages = this.regions_.Count;
			fragmentPixels = 0;
			for ( int i = 0; i < this.spaces_.Count; i++ ) {
				fragmentPixels += this.spaces_[ i ].Width * this.spaces_[ i ].Height;
			}
			usedPixels = 0;
			atlasImages = 0;
			foreach ( AtlasRegion region in this.regions_.Values ) {
				if ( region.IsValid() ) {
					usedPixels += region.Width * region.Height;
					atlasImages++;
				}
			}
		}

		/// <summary>
		/// 配置のヒント情報を取得する
		/// </summary>
		/// <returns>テキストデータ</returns>
		public string GetHint() {
			List< string > lines = new List< string >();
			// The text is the skyline count, one "X,Y" line per point in sorted order, then the
			// placed-region count and one "name,x,y,width,height" line each, joined by newlines.
			lines.Add( "" + this.heightMap_.Length );
			foreach ( HeightPoint hp in this.heightMap_ ) {
				lines.Add( hp.X + "," + hp.Y );
			}
			// Unplaced images are left out, so only real positions are recorded.
			AtlasRegion[] placed = this.regions_.Values.Where( r => r.IsValid() ).ToArray();	//配置されたものだけ
			lines.Add( "" + placed.Length );
			foreach ( AtlasRegion region in placed ) {
				lines.Add( region.Image.GetName() + "," + region.X + "," + region.Y + "," + region.Width + "," + region.Height );
			}
			StringBuilder hint = new StringBuilder();
			for ( int i = 0;i < lines.Count; i++ ) {
				if ( i != 0 ) {
					hint.Append("\n");
				}
				hint.Append( lines[ i ] );
			}
			return hint.ToString();
		}

		/// <summary>
		/// 配置のヒント情報を設定する
		/// </summary>
		/// <param name="data">ヒント情報が記載されたテキストデータ</param>
		public void SetHint( string data ) {
			this.hintRegions_.Clear();
			// Reset drops every registered image before the hints load.
			this.Reset();
			try {
				string[] datas = data.Split( '\n' );
				int pos = 0;
				// Parsing follows GetHint's layout; short or malformed text throws and is caught
				// below.
				int count = int.Parse( datas[ pos++ ] );
				this.hintHeightMap_ = new HeightPoint[ count ];
				for ( int i = 0; i < count; i++ ) {
					string[] value = datas[ pos++ ].Split( ',' );
					if ( i < this.hintHeightMap_.Length ) {
						this.hintHeightMap_[ i ] = new HeightPoint( int.Parse( value[ 0 ] ), int.Parse( value[ 1 ] ) );
					}
				}
				count = int.Parse( datas[ pos++ ] );
				for ( int i = 0; i < count; i++ ) {
					string[] value = datas[ pos++ ].Split( ',' );
					// The name, width and height key matches Pack's hint lookup; when a key
					// repeats, the last line wins.
					string key = value[ 0 ] + "," + value[ 3 ] + "," + value[ 4 ];
					AtlasRegion region = new AtlasRegion( this );
					region.Image = null;
					region.X = int.Parse( value[ 1 ] );
					region.Y = int.Parse( value[ 2 ] );
					region.Width = int.Parse( value[ 3 ] );
					region.Height = int.Parse( value[ 4 ] );
					// Hints stay invalid, so they are found in the grid but never block skyline
					// placement.
					region.Valid = false;
					this.hintRegions_[ key ] = region;
					this.RegistBSP( region );
				}
				// The skyline copy stops at the shorter array when the hint came from an atlas of
				// a different width.
				for ( int i = 0; i < this.heightMap_.Length && i < this.hintHeightMap_.Length; i++ ) {
					this.heightMap_[ i ].X = this.hintHeightMap_[ i ].X;
					this.heightMap_[ i ].Y = this.hintHeightMap_[ i ].Y;
				}
			} catch ( System.Exception e ) {
				// Any parse error logs and drops all hint rectangles; skyline values that were
				// already copied stay.
				Log.Info( e );
				this.hintRegions_.Clear();
			}
		}
		/// <summary>
		/// pngデータを取得する
		/// </summary>
		/// <returns>pngデータ</returns>
		public byte[] GetPng() {
			// EncodeToPNG is Unity's encoder, applied to the texture behind the atlas image.
			return imgAtlas_.GetImage().EncodeToPNG();
		}
		#endregion Get/Set
	}
}
