/*
 * Keeps one process-wide list of ImageAtlas instances indexed by integer id and runs each
 * operation on the UI thread through RunOnUiThread. Atlases are created on demand and reused in
 * place when their size and format match. An Image reaches its own atlas through
 * atlasRegion_.Atlas for detach and removal. enable_ gates creation and compaction here, and
 * ImageAtlas.Compaction also reads it.
 */
namespace bririlin.unity.ui {
using System.Collections.Generic;
using System.Threading;
using System.Linq;
using bririlin.unity.graphics;
using bririlin.common.cfg;
using bririlin.unity.util;
using UnityEngine;
	
	/// <summary>
	/// 画像アトラス管理
	/// </summary>
	public class ImageAtlasManager : System.IDisposable {
		/// <summary>
		/// インスタンス
		/// </summary>
		private static ImageAtlasManager instance_ = null;
		/// <summary>
		/// リストとして持っている画像アトラス
		/// </summary>
		private List< ImageAtlas > imageAtlas_ = new List< ImageAtlas >();
		/// <summary>
		/// 画像アトラスを使うかどうか
		/// </summary>
		internal bool enable_ = true;
		
		/// <summary>
		/// コンストラクタ
		/// </summary>
		private ImageAtlasManager() {
		}
		
		/// <summary>
		/// インスタンスの取得
		/// </summary>
		public static ImageAtlasManager GetInstance() {
			if ( instance_ == null ) {
				// Created lazily on the first call.
				instance_ = new ImageAtlasManager();
			}
			return instance_;
		}
		
		/// <summary>
		/// 登録されているすべての画像アトラスを破棄する
		/// </summary>
		public void Dispose() {
			IApplication.GetCurrentApp().RunOnUiThread( new ThreadStart( delegate() {
				// Walks from the end and nulls each slot, but the list keeps its length, so
				// GetAtlasCount is unchanged and the ids can be filled again by CreateImageAtlas.
				for ( int i = imageAtlas_.Count - 1; i >= 0; i-- ) {
					if ( imageAtlas_[ i ] != null ) {
						imageAtlas_[ i ].Dispose();
					}
					imageAtlas_[ i ] = null;
				}
			} ), true );
		}
		
		/// <summary>
		/// 画像アトラスを作成する
		/// </summary>
		/// <param name="id">ID</param>
		/// <param name="width">幅</param>
		/// <param name="height">高さ</param>
		/// <param name="format">画像形式</param>
		/// <param name="filterMode">フィルタモード</param>
		public void CreateImageAtlas( int id, int width = 512, int height = 512, Image.Format format = Image.Format.ARGB32, Image.Filter filterMode = Image.Filter.Default ) {
			if ( !enable_ ) {
				return;
			}
			// Pads the list with nulls so id becomes a valid index; for example, id 3 on an empty
			// list adds four slots.
			while ( id >= imageAtlas_.Count ) {
				imageAtlas_.Add( null );
			}
			IApplication.GetCurrentApp().RunOnUiThread( new ThreadStart( delegate() {
				if ( format == Image.Format.Default ) {
					format = Image.Format.ARGB32;
				}
				if ( filterMode == Image.Filter.Default ) {
					filterMode = Image.DEFAULT_FILTER;
				}
				if ( imageAtlas_[ id ] != null ) {
					Image img = imageAtlas_[ id ].GetImage();
					// All images are restored to their own textures before the old atlas is reset
					// or replaced.
					imageAtlas_[ id ].AtlasToImages();
					// The atlas is reused only when size and format match; otherwise its texture
					// is disposed and a fresh atlas is built below.
					if ( img.GetWidth() == width && img.GetHeight() == height && img.format_ == format ) {
						imageAtlas_[ id ].Reset();
						img.SetFilterMode( filterMode );
					} else {
						imageAtlas_[ id ].Dispose();
						imageAtlas_[ id ] = null;
					}
				}
				if ( imageAtlas_[ id ] == null ) {
					imageAtlas_[ id ] = ImageAtlas.CreateImageAtlas( width, height, format, filterMode );
				}
			} ), true );
		}
		
		/// <summary>
		/// コンパクション
		/// </summary>
		/// <param name="id">画像アトラスデータのIDを指定。指定しない場合はすべて対象となる</param>
		public void Compaction( int id = -1 ) {
			if ( !enable_ ) {
				return;
			}
			IApplication.GetCurrentApp().RunOnUiThread( new ThreadStart( delegate() {
				// -1 compacts every non-null atlas; any other id is indexed directly.
				if ( id == -1 ) {
					for ( int i = 0; i < imageAtlas_.Count; i++ ) {
						if ( imageAtlas_[ i ] != null ) {
							imageAtlas_[ i ].Compaction();
						}
					}
				} else {
					if ( imageAtlas_[ id ] != null ) {
						imageAtlas_[ id ].Compaction();
					}
				}
			} ), true );
		}
		
		/// <summary>
		/// 登録されている画像アトラス数を取得する
		/// </summary>
		/// <returns>画像アトラス数</returns>
		public int GetAtlasCount() {
			return imageAtlas_.Count;
		}
		
		/// <summary>
		/// 指定位置に登録されている画像アトラスを取得する
		/// </summary>
		/// <returns>画像アトラス</returns>
		/// <param name="id">ID</param>
		public ImageAtlas GetAtlas( int id ) {
			// Plain list indexing: an id past the end throws, and a cleared slot returns null.
			return imageAtlas_[ id ];
		}
		
		/// <summary>
		/// アトラスに登録する
		/// </summary>
		/// <param name="id">ID</param>
		/// <param name="image">アトラスに登録したい画像</param>
		internal void ImageToAtlas( int id, Image image ) {
			IApplication.GetCurrentApp().RunOnUiThread( new ThreadStart( delegate() {
				// A missing atlas is created with the defaults, 512×512 ARGB32.
				if ( id >= imageAtlas_.Count || imageAtlas_[ id ] == null ) {
					CreateImageAtlas( id );
				}
				imageAtlas_[ id ].ImageToAtlas( image );
			} ), true );
		}
		
		/// <summary>
		/// アトラスから切り離す
		/// </summary>
		/// <param name="image">アトラスから切り離したい画像</param>
		internal void AtlasToImage( Image image ) {
			IApplication.GetCurrentApp().RunOnUiThread( new ThreadStart( delegate() {
				// Only images without a texture of their own are copied back out.
				if ( image.atlasRegion_ != null && image.image_ == null ) {
					image.atlasRegion_.Atlas.AtlasToImage( image );
				}
			} ), true );
		}
		
		/// <summary>
		/// アトラスから削除する
		/// </summary>
		/// <param name="image">アトラスから削除する画像</param>
		internal void RemoveAtlas( Image image ) {
			IApplication.GetCurrentApp().RunOnUiThread( new ThreadStart( delegate() {
				if ( image.atlasRegion_ == null ) {
					return;
				}
				// Routes the call to the atlas that owns the region.
				image.atlasRegion_.Atlas.RemoveAtlas( image );
			} ), true );
		}
		
		/// <summary>
		/// 画像アトラスを使うかどうか設定する
		/// </summary>
		/// <param name="enable">使う場合はtrue、使わない場合はfalse</param>
		public void SetEnable( bool enable ) {
			// Affects only later CreateImageAtlas and Compaction calls; existing atlases are left
			// as they are.
			this.enable_ = enable;
		}
	}
}
