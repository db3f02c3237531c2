namespace bririlin.unity.surface {

	/// <summary>
	/// タッチ領域のオプション
	/// </summary>
	public class TouchOption {
		public int flag;						//動作フラグ
		/// <summary>
		/// Always four entries, so readers can index it without a null check. Margin replaces the
		/// whole array.
		/// </summary>
		public int[] margin = new int[ 4 ];		//当たり判定の広げ幅（左, 右, 上, 下）
		public int[] data;						//スクロールバーの値（総数, 表示数, ...）
		public int[] drag;						//ドラッグの指定

		public TouchOption() {
		}

		public static TouchOption Create() {
			return new TouchOption();
		}

		/// <summary>
		/// フラグを指定して作る
		/// </summary>
		public static TouchOption Create( int flag ) {
			TouchOption option = new TouchOption();
			option.flag = flag;
			return option;
		}

		/// <summary>
		/// スクロールバーの値を指定して作る
		/// </summary>
		public static TouchOption Create( int[] data ) {
			TouchOption option = new TouchOption();
			// The caller's array is stored, not copied, so later changes to it show through here.
			option.data = data;
			return option;
		}

		/// <summary>
		/// ドラッグ範囲（絶対座標の x, y, 幅, 高さ, 段階数, 予備）を指定して作る
		/// </summary>
		public static TouchOption Drag( int x, int y, int w, int h, int steps, int b ) {
			TouchOption option = new TouchOption();
			// This gives six entries and the other Drag gives two, so code that reads drag has to
			// check its length.
			option.drag = new int[] { x, y, w, h, steps, b };
			return option;
		}

		/// <summary>
		/// ドラッグ（2値の指定）で作る
		/// </summary>
		public static TouchOption Drag( int a, int b ) {
			TouchOption option = new TouchOption();
			option.drag = new int[] { a, b };
			return option;
		}

		/// <summary>
		/// 当たり判定を広げる
		/// </summary>
		public TouchOption Margin( int left, int right, int top, int bottom ) {
			this.margin = new int[] { left, right, top, bottom };
			return this;
		}

		/// <summary>
		/// フラグを加える
		/// </summary>
		public TouchOption Flag( int flag ) {
			// ORs into the existing flags, so bits already set stay set.
			this.flag |= flag;
			return this;
		}
	}
}
