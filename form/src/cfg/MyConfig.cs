namespace cfg {
	/**
	 * アプリ側の設定。PRINT / DEBUG / TRIAL_VERSION は bririlin.common.cfg.Config のものを使う。
	 */
	public class MyConfig : bririlin.common.cfg.Config {
		/** 画面のシェア (撮影) 機能 */
		public const bool SHARE = true;
		/** アプリのバージョン (サーバーへの問い合わせに付ける) */
		public const int APP_VER = 1;
		/** デバッグ用フラグ (DEBUG が false の間は読まれない) */
		public static bool[] debugFlag_ = new bool[10];
	}
}
