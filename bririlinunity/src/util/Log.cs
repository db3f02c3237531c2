/*
 * Writes log messages to standard output, adding a context in parentheses when one is given and is
 * not null.
 */
namespace bririlin.unity.util {
	/**
	 * ログ出力 (標準出力へ)。
	 */
	public static class Log {
		public static void Info(object message) {
			System.Console.WriteLine(message);
		}

		/** context は付いていれば後ろに添える */
		public static void Info(object message, object context) {
			System.Console.WriteLine(context == null ? message : message + " (" + context + ")");
		}
	}
}
