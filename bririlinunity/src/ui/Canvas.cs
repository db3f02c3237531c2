/*
 * Turns engine key presses and on-screen button presses into one 32-bit key word per frame, and
 * derives from it the keys pressed this frame and the keys that repeat. UpdateKeyState first polls
 * any pending text-input panel, then ORs the touch-button mask with the bit of each held engine
 * key and counts frames per bit for repeats. PressKey injects one-frame presses, and
 * ClearKeyBuffer resets everything so held keys count as new presses again. Soft-key labels,
 * screen size, filtering, backlight and the browser call are plain holders or direct engine calls.
 */
namespace bririlin.unity.ui {
using UnityEngine;

	/// <summary>
	/// キャンバス
	/// <remarks>キーの状態を 32bit の語で持つ（bit n = DoJa のキーコード n）。
	/// 毎フレーム UpdateKeyState でエンジンのキーを読み、押された瞬間とリピートを求める</remarks>
	/// </summary>
	public class Canvas {
		#region 定数
		private const int WIDTH = 240;			//論理画面の幅
		private const int HEIGHT = 240;			//論理画面の高さ
		private const int REPEAT_DELAY = 10;	//リピートが始まるまでのフレーム数
		private const int REPEAT_INTERVAL = 3;	//リピートの間隔（フレーム）

		//エンジンのキーと、そのキーで立つビット
		private static readonly KeyCode[] KEYCODES = {
			KeyCode.LeftArrow, KeyCode.UpArrow, KeyCode.RightArrow, KeyCode.DownArrow,
			KeyCode.Return, KeyCode.KeypadEnter, KeyCode.Space,
			KeyCode.F1, KeyCode.F2, KeyEvent.KEYCODE_BACK,
			KeyCode.Alpha0, KeyCode.Alpha1, KeyCode.Alpha2, KeyCode.Alpha3, KeyCode.Alpha4,
			KeyCode.Alpha5, KeyCode.Alpha6, KeyCode.Alpha7, KeyCode.Alpha8, KeyCode.Alpha9,
			KeyCode.Keypad0, KeyCode.Keypad1, KeyCode.Keypad2, KeyCode.Keypad3, KeyCode.Keypad4,
			KeyCode.Keypad5, KeyCode.Keypad6, KeyCode.Keypad7, KeyCode.Keypad8, KeyCode.Keypad9,
		};
		/// <summary>
		/// Matches KEYCODES by index, 30 entries each. Several engine keys can set the same bit, as
		/// the three select keys do, and digit keys on both rows map digit n to bit n.
		/// </summary>
		private static readonly int[] KEYBITS = {
			Key.LEFT, Key.UP, Key.RIGHT, Key.DOWN,
			Key.SELECT, Key.SELECT, Key.SELECT,
			Key.SOFT1, Key.SOFT2, Key.SOFT2,
			1 << 0, 1 << 1, 1 << 2, 1 << 3, 1 << 4, 1 << 5, 1 << 6, 1 << 7, 1 << 8, 1 << 9,
			1 << 0, 1 << 1, 1 << 2, 1 << 3, 1 << 4, 1 << 5, 1 << 6, 1 << 7, 1 << 8, 1 << 9,
		};
		#endregion 定数
		#region 変数
		private static Canvas instance_;
		private int keyState_;					//押されているキー
		private int keyPulse_;					//このフレームで押されたキー
		private int keyRepeat_;					//このフレームでリピートしたキー
		/// <summary>
		/// Indexed by bit number; an entry goes back to 0 in any frame its bit is not held.
		/// </summary>
		private int[] keyFrames_ = new int[ 32 ];	//押され続けているフレーム数
		private int touchKeys_;					//画面のボタンで押されているキー
		private string[] softLabels_ = { "", "" };	//ソフトキー1、2の表示
		internal kfw.panel.MainPanel panel_;		//入力中のパネル
		#endregion 変数

		private Canvas() {
		}

		public static Canvas GetInstance() {
			if ( instance_ == null ) {
				instance_ = new Canvas();
			}
			return instance_;
		}

		#region キー
		/// <summary>
		/// エンジンのキーを読み、キーの状態を更新する（毎フレーム最初に呼ぶ）
		/// </summary>
		public void UpdateKeyState() {
			// Poll runs before the keys are read and may finish the panel, clear panel_ and call
			// its finish callback during this call.
			if ( this.panel_ != null ) {
				this.panel_.Poll();
			}
			// Starting from the touch-button mask makes pad buttons count as held exactly like
			// engine keys.
			int state = this.touchKeys_;
			for ( int i = 0; i < KEYCODES.Length; i++ ) {
				if ( Input.GetKey( KEYCODES[ i ] ) ) {
					state |= KEYBITS[ i ];
				}
			}
			// The pulse is the bits held now but not in the previous state, so it must be computed
			// before keyState_ is overwritten.
			this.keyPulse_ = state & ~this.keyState_;
			this.keyRepeat_ = 0;
			this.keyState_ = state;
			for ( int n = 0; n < 32; n++ ) {
				if ( ( state & ( 1 << n ) ) == 0 ) {
					this.keyFrames_[ n ] = 0;
					continue;
				}
				this.keyFrames_[ n ]++;
				// With REPEAT_DELAY 10 and REPEAT_INTERVAL 3, a held key repeats on its first
				// frame and then on frames 13, 16, 19 and so on; frame 11 gives (11 - 10) % 3 = 1,
				// so it does not repeat.
				if ( this.keyFrames_[ n ] == 1 || ( this.keyFrames_[ n ] > REPEAT_DELAY && ( this.keyFrames_[ n ] - REPEAT_DELAY ) % REPEAT_INTERVAL == 0 ) ) {
					this.keyRepeat_ |= 1 << n;
				}
			}
		}

		/// <summary>
		/// キーをこのフレームだけ押されたことにする（タッチ）
		/// <remarks>次のフレームの UpdateKeyState で離される</remarks>
		/// </summary>
		/// <param name="mask">キーのマスク</param>
		public void PressKey( int mask ) {
			// Only bits not already held count as new presses, so a key that is already held keeps
			// its frame count.
			int press = mask & ~this.keyState_;
			this.keyState_ |= mask;
			this.keyPulse_ |= press;
			this.keyRepeat_ |= press;
			for ( int n = 0; n < 32; n++ ) {
				if ( ( press & ( 1 << n ) ) != 0 ) {
					// With the count at 1, a key that is really held at the next UpdateKeyState
					// reaches frame 2 and gets no second pulse, because keyState_ already holds
					// its bit.
					this.keyFrames_[ n ] = 1;
				}
			}
		}

		/// <summary>
		/// 画面のボタン（パッド）で押されているキーを設定する（UpdateKeyState の前に呼ぶ）
		/// <remarks>エンジンのキーと同じく、押され続けている間はリピートする</remarks>
		/// </summary>
		public void SetTouchKeyState( int mask ) {
			this.touchKeys_ = mask;
		}

		/// <summary>
		/// 押されているか
		/// </summary>
		public bool CheckKeyState( int mask ) {
			return ( this.keyState_ & mask ) != 0;
		}

		/// <summary>
		/// 押された瞬間か
		/// </summary>
		public bool CheckKeyPulse( int mask ) {
			return ( this.keyPulse_ & mask ) != 0;
		}

		/// <summary>
		/// 押された瞬間か、押され続けてリピートしたか
		/// </summary>
		public bool CheckKeyRepeat( int mask ) {
			return ( this.keyRepeat_ & mask ) != 0;
		}

		/// <summary>
		/// このフレームのキー入力を捨てる（押され続けているキーは次のフレームで押されたことになる）
		/// </summary>
		public void ClearKeyBuffer() {
			// With the state zeroed, any key still held looks new to the next UpdateKeyState,
			// which gives it a pulse and restarts its repeat count.
			this.keyState_ = 0;
			this.keyPulse_ = 0;
			this.keyRepeat_ = 0;
			for ( int n = 0; n < 32; n++ ) {
				this.keyFrames_[ n ] = 0;
			}
		}
		#endregion キー
		#region ソフトキー
		/// <summary>
		/// ソフトキーの表示を設定する
		/// </summary>
		/// <param name="key">0 = ソフトキー1、1 = ソフトキー2</param>
		public void SetSoftLabel( int key, string label ) {
			// Only 0 and 1 are valid; any other index throws from the array.
			this.softLabels_[ key ] = label;
		}

		public string GetSoftLabel( int key ) {
			return this.softLabels_[ key ];
		}

		/// <summary>
		/// ソフトキーの表示を更新する
		/// <remarks>ソフトキーのボタン（GameView）が毎フレーム GetSoftLabel を読んで描くので、ここで描き直すものはない</remarks>
		/// </summary>
		public void UpdateSoftLabel() {
		}
		#endregion ソフトキー
		#region 画面
		public int GetWidth() {
			return WIDTH;
		}

		public int GetHeight() {
			return HEIGHT;
		}

		/// <summary>
		/// 拡大表示のバイリニアフィルタを切り替える
		/// </summary>
		public void SetLinearFilterEnable( bool enable ) {
			// Writes a static value on Image that is shared by all users, not a setting of this
			// canvas.
			Image.DEFAULT_FILTER = enable ? Image.Filter.Bilinear : Image.Filter.Point;
		}

		/// <summary>
		/// バックライトを点けたままにする
		/// </summary>
		public static void BackLight( bool on ) {
			// NeverSleep keeps the screen on; false hands control back to the device's own
			// timeout.
			Screen.sleepTimeout = on ? SleepTimeout.NeverSleep : SleepTimeout.SystemSetting;
		}

		/// <summary>
		/// 外部ブラウザで開く
		/// </summary>
		public static void OpenBrowser( string url ) {
			Application.OpenURL( url );
		}
		#endregion 画面
	}
}
