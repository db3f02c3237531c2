namespace java.lang {
	/**
	 * java.lang.String の static メンバ。
	 */
	public static class JString {
		public const string EMPTY = "";

		/** new String(bytes) : UTF-8 として読む */
		public static string New(byte[] bytes) {
			// Invalid UTF-8 sequences are replaced with U+FFFD instead of throwing.
			return System.Text.Encoding.UTF8.GetString(bytes);
		}

		/** String.valueOf(int/long) */
		public static string ValueOf(long value) {
			// The invariant culture keeps the minus sign and drops digit grouping on every locale.
			return value.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
	}
}
