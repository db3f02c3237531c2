/*
 * Opens the engine's on-screen keyboard and passes the final text to a callback, either
 * asynchronously or by blocking the calling thread until the callback runs. Show registers the
 * panel with the Canvas from the UI thread. Canvas.UpdateKeyState then calls Poll each frame, and
 * once the keyboard is no longer active, Poll works out the text, unregisters the panel and calls
 * the callback.
 */
namespace kfw.panel {
using System.Threading;
using bririlin.unity.ui;
using UnityEngine;

	/// <summary>
	/// 文字入力パネル
	/// <remarks>エンジンのスクリーンキーボードを開き、入力が終わると文字列を OnFinishMethod に渡す。
	/// キーボードの状態は Canvas.UpdateKeyState が毎フレーム確かめる</remarks>
	/// </summary>
	public class MainPanel {
		private string label_;				//見出し
		private string defaultText_;		//初期文字列
		private int maxLength_;				//最大文字数（0 は制限なし）
		private TouchScreenKeyboard keyboard_;	//開いているキーボード
		private OnFinishMethod onFinish_;	//終了時の処理
		private Canvas canvas_;				//登録先

		public MainPanel() : this( "", "", 0, 0, null ) {
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="label">見出し</param>
		/// <param name="defaultText">初期文字列</param>
		/// <param name="maxLength">最大文字数</param>
		/// <param name="mode">入力モード（エンジンのキーボードに対応するものはない）</param>
		/// <param name="arg">未使用</param>
		public MainPanel( string label, string defaultText, int maxLength, int mode, object arg ) {
			// The mode and arg parameters are not stored.
			this.label_ = label;
			this.defaultText_ = defaultText;
			this.maxLength_ = maxLength;
		}

		/// <summary>
		/// 入力が終わるまで待ち、入力された文字列を返す
		/// <remarks>UI スレッド以外から呼ぶ（UI スレッドがフレームを進めてキーボードを確かめる）</remarks>
		/// </summary>
		public virtual string Show( Canvas canvas ) {
			object waitLock = new object();
			string result = null;
			bool finished = false;
			// The callback may run on whichever thread calls Poll; it stores the text and wakes
			// the waiting thread.
			Show( canvas, delegate( string text ) {
				lock ( waitLock ) {
					result = text;
					finished = true;
					Monitor.PulseAll( waitLock );
				}
			} );
			// finished is checked under the same lock, so a callback that runs before this thread
			// reaches Wait is not missed; Wait releases the lock while it blocks.
			lock ( waitLock ) {
				while ( !finished ) {
					Monitor.Wait( waitLock );
				}
			}
			return result;
		}

		/// <summary>
		/// キーボードを開き、入力が終わったら onFinishMethod を呼ぶ
		/// </summary>
		public virtual void Show( Canvas canvas, OnFinishMethod onFinishMethod ) {
			// The callback and canvas are stored before the UI-thread work, so Poll finds them
			// once panel_ is set.
			this.onFinish_ = onFinishMethod;
			this.canvas_ = canvas;
			IApplication.GetCurrentApp().RunOnUiThread( new ThreadStart( delegate() {
				this.keyboard_ = TouchScreenKeyboard.Open( this.defaultText_, TouchScreenKeyboardType.Default, false, false, false, false, this.label_ );
				// panel_ is set only after keyboard_ has been assigned, so polling starts with a
				// keyboard in place.
				canvas.panel_ = this;
			} ), true );
		}

		/// <summary>
		/// キーボードが閉じていたら終了処理をする（キャンセルなら初期文字列のまま）
		/// </summary>
		internal void Poll() {
			if ( this.keyboard_.active ) {
				return;
			}
			// A keyboard that closed without done, such as after a cancel, yields the initial
			// text.
			string text = this.keyboard_.done ? this.keyboard_.text : this.defaultText_;
			// A maxLength of 0 means no limit; with 8, a 10-character entry keeps its first 8
			// characters.
			if ( this.maxLength_ > 0 && text.Length > this.maxLength_ ) {
				text = text.Substring( 0, this.maxLength_ );
			}
			// panel_ is cleared before the callback, so UpdateKeyState stops polling this finished
			// panel.
			this.canvas_.panel_ = null;
			this.keyboard_ = null;
			this.onFinish_( text );
		}
	}
}
