/*
 * Reports the display language; this build always answers Japanese.
 */
namespace bririlin.unity.util {
	/**
	 * 表示言語。
	 */
	public static class Language {
		/** 日本語で表示するか (この版は日本語) */
		public static bool Japanese() {
			return true;
		}
	}
}
