/*
 * Hands out one instance, created when the class is initialized; the instance has no fields.
 */
namespace java.lang {
	/**
	 * java.lang.Runtime の代替。
	 */
	public class JRuntime {
		private static readonly JRuntime runtime_ = new JRuntime();

		private JRuntime() {
		}

		public static JRuntime GetRuntime() {
			return runtime_;
		}
	}
}
