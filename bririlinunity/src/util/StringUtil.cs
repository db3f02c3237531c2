namespace bririlin.unity.util {
	/**
	 * 文字列ユーティリティ。
	 */
	public static class StringUtil {
		/**
		 * 書式の &lt;0&gt;, &lt;1&gt;, … をタブ区切りの args の各項目で置き換える (同じ番号が何度あってもすべて)。
		 * "&lt;0&gt;年&lt;1&gt;月".Replace("3\t4") → "3年4月"
		 */
		public static string Replace(this string src, string args) {
			string[] items = args.Split('\t');
			for (int i = 0; i < items.Length; i++) {
				// Replaces every copy of each index. Placeholders numbered past the last tab item
				// stay in the text.
				src = src.Replace("<" + i + ">", items[i]);
			}
			return src;
		}

		/** sep で区切る。空の項目も残す。 */
		public static string[] Split(string s, string sep) {
			// string.Split(string) keeps empty entries by default, so "a,,b" gives three items.
			return s.Split(sep);
		}
	}
}
