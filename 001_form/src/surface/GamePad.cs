namespace surface {
	/**
	 * 画面上のパッド。
	 * モード (0/1) を持つ。パッドのボタンを描く処理はこの移植に無いので、ボタンが触られていることは無い。
	 */
	public class GamePad {
		private static GamePad instance_;
		private int mode_;

		private GamePad() {
		}

		public static GamePad GetInstance() {
			if (instance_ == null) {
				instance_ = new GamePad();
			}
			return instance_;
		}

		public int GetMode() {
			return mode_;
		}

		public void SetMode(int mode) {
			mode_ = mode;
		}

		/** ボタン n (6～9 = 方向) が触られているか */
		public bool CheckTouch(int n) {
			return false;
		}
	}
}
