namespace java.lang {
	using System.Runtime.InteropServices;

	/**
	 * java.lang.System の代替。
	 */
	public static class JSystem {
		/**
		 * 配列をコピーする (System.arraycopy)。src と dst が同じ配列で範囲が重なっても正しく写す。
		 */
		public static void Arraycopy(object src, int srcPos, object dst, int dstPos, int length) {
			// Both arguments must be arrays; a mismatch of element type or bounds throws instead
			// of copying part of the data.
			System.Array.Copy((System.Array)src, srcPos, (System.Array)dst, dstPos, length);
		}

		/**
		 * 1970-01-01 UTC からの経過ミリ秒。
		 */
		public static long CurrentTimeMillis() {
			// The value comes from the UTC clock, so it does not depend on the local time zone.
			return System.DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
		}

		/**
		 * システムプロパティ。無いキーは null。
		 * "Platform" は実行中のプラットフォーム名 (端末の "microedition.platform" は持たない)。
		 */
		public static string GetProperty(string key) {
			if (key == "Platform") {
				// The text comes from the OS and is returned as it is, so its format varies by
				// platform.
				return RuntimeInformation.OSDescription;
			}
			return null;
		}
	}
}
