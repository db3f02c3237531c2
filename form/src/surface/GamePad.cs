namespace surface {
using bririlin.unity.ui;

	/**
	 * 画面上のパッド。
	 * モード 1 のときビューの下の中央に方向ボタンを十字に描き (モード 0 は描かない)、指が載っているボタンの
	 * 方向キーを Canvas で押したままにする (押し続けたキーと同じくリピートする)。
	 * ボタンの番号 (CheckTouch): 6 = 左、7 = 上、8 = 右、9 = 下 (番号 + 10 がその方向のキーコード)。
	 */
	public class GamePad {
		private const int SIZE = 24;		//ボタンの大きさ (ゲーム画素)
		private static readonly int[] DX = { -1, 0, 1, 0 };		//ボタン 6～9 の十字の中の位置
		private static readonly int[] DY = { 0, -1, 0, 1 };
		private static readonly string[] LABELS = { "←", "↑", "→", "↓" };

		private static GamePad instance_;
		private int mode_;
		private int touch_;		//指が載っているボタン (1 << 番号)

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
			return (touch_ & 1 << n) != 0;
		}

		/** 毎フレーム、キーを読む前に: 指が載っているボタンを求め、その方向キーを押したままにする */
		public void Update() {
			GameView view = GameView.GetInstance();
			touch_ = 0;
			// The loop runs only in mode 1 while the button is held. Otherwise touch_ stays 0 and
			// every pad key is released.
			for (int n = 6; n <= 9 && mode_ == 1 && UnityEngine.Input.GetMouseButton(0); n++) {
				int x = view.GetTouchX() - GetButtonX(n), y = view.GetTouchY() - GetButtonY(n);
				if (x >= 0 && x < SIZE && y >= 0 && y < SIZE) {
					// Plain assignment, so at most one pad button is held at a time.
					touch_ = 1 << n;
				}
			}
			// Button n becomes key bit n + 10; for example, left (6) sets bit 16.
			Canvas.GetInstance().SetTouchKeyState(touch_ << 10);
		}

		/** フォームの上に描き、最上位のフォームの領域にする (GameView.DrawSoftKeys から) */
		public void Draw(Graphics g) {
			for (int n = 6; n <= 9 && mode_ == 1; n++) {
				GameView.DrawButton(g, LABELS[n - 6], GetButtonX(n), GetButtonY(n), SIZE, SIZE, n + 10);
			}
		}

		// ボタン n の左上 (ビューのゲーム画素): 十字の中心はビューの下の中央
		private int GetButtonX(int n) {
			// Example with width 240: left is at 84, up and down at 108, right at 132.
			return GameView.GetInstance().GetGameWidth() / 2 - SIZE / 2 + DX[n - 6] * SIZE;
		}

		private int GetButtonY(int n) {
			// Example with height 240: up is at 168, left and right at 192, and down at 216, which
			// ends at the bottom edge.
			return GameView.GetInstance().GetGameHeight() - SIZE * 2 + DY[n - 6] * SIZE;
		}
	}
}
