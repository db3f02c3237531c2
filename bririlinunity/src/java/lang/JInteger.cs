/*
 * Parses decimal text into an int the way Integer.parseInt does.
 */
namespace java.lang {
	using System.Globalization;

	/**
	 * java.lang.Integer の代替。
	 */
	public static class JInteger {
		/** Integer.parseInt : 符号付き10進数。空白や不正な文字は例外。 */
		public static int ParseInt(string s) {
			// Only a leading sign is allowed, so "-12" and "+12" parse while " 12" throws; the
			// invariant culture fixes which characters count as signs.
			return int.Parse(s, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture);
		}
	}
}
