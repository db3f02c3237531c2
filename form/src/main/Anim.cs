/*
 * Holds static scratch arrays that are shared by the weekly processing. The two jagged tables
 * clear themselves each time they are assigned.
 */
namespace main {
	/**
	 * 週の処理 (GameForm.MainProcess) が使い回す作業用の配列。
	 * 初回は呼び出し側が new し、2回目からは Init で 0 に戻す。
	 */
	public static class Anim {
		public static int[] TUpDown_1;
		public static int[] TUpDown_2;
		public static int[] TNinki_1;
		public static int[] TEventGo_1;
		public static int[] TEventData_1;
		public static int[] TZisyaList_1;
		public static int[] TZyanruPointMax_1;
		public static int[] TNaiyoPointMax_1;
		public static int[] TTargetList_1;
		public static int[] TBallList_1;
		public static int[] TData_1;
		public static int[] TList_1;

		private static int[][] zyanruPointList_;
		private static int[][] naiyoPointList_;

		/** ジャンルのポイントごとのゲーム番号の表 (呼び出し側は行を作らずに new int[24][] を渡す) */
		public static int[][] TZyanruPointList_1 {
			get { return zyanruPointList_; }
			// Assignment runs Init, which creates any null rows sized to
			// GameForm.GameEnabled.Length and zeroes the existing ones.
			set { zyanruPointList_ = value; Init(value); }
		}

		/** 内容のポイントごとのゲーム番号の表 (同上、new int[96][]) */
		public static int[][] TNaiyoPointList_1 {
			get { return naiyoPointList_; }
			set { naiyoPointList_ = value; Init(value); }
		}

		public static void Init(int[] data) {
			System.Array.Clear(data, 0, data.Length);
		}

		/** 各行を 0 に戻す。無い行は、ゲームの数だけ入る大きさで作る */
		public static void Init(int[][] data) {
			// A null table is ignored. Missing rows are created here, so GameEnabled must already
			// be set when a table is first assigned.
			if (data == null) return;
			for (int i = 0; i < data.Length; i++) {
				if (data[i] == null) {
					data[i] = new int[form.GameForm.GameEnabled.Length];
				} else {
					Init(data[i]);
				}
			}
		}
	}
}
