namespace bririlin.common.cfg {
	/**
	 * フレームワーク共通の設定。アプリ側の設定 (cfg.MyConfig) はこれを継承する。
	 */
	public class Config {
		/** 体験版 */
		public const bool TRIAL_VERSION = true;
		/** ログ出力 */
		public const bool PRINT = false;
		/** デバッグ機能 */
		public const bool DEBUG = false;
		/** デバッグ用キー操作 */
		public const bool DEBUG_CMD = false;

		/** 製品ID (サイトURLのpid) */
		public static int PID = 0;
		/** サイトのURL */
		public static string URL_SITE = "http://portal.example/android/";
	}
}
