/*
 * Blocks the calling thread for the given number of milliseconds, converted to a TimeSpan.
 */
namespace java.lang {
	/**
	 * java.lang.Thread の代替。
	 */
	public static class JThread {
		/** Thread.sleep : 呼んだスレッドを止める。 */
		public static void Sleep(long millis) {
			System.Threading.Thread.Sleep(System.TimeSpan.FromMilliseconds(millis));
		}
	}
}
