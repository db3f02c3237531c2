namespace java.lang {
	/**
	 * java.lang.String のメソッドを string に足す。
	 */
	public static class StringEx {
		/** String.length() */
		public static int Length(string s) {
			return s.Length;
		}

		/** String.substring(begin) */
		public static string SubstringJ(this string s, int begin) {
			return s.Substring(begin);
		}

		/** String.substring(begin, end) : end は含まない */
		public static string SubstringJ(this string s, int begin, int end) {
			// Java takes an end index but C# takes a length, so (2, 5) becomes Substring(2, 3).
			return s.Substring(begin, end - begin);
		}

		/** String.charAt(index) */
		public static char CharAt(this string s, int index) {
			return s[index];
		}
	}
}
