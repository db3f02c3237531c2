namespace java.lang {
	/**
	 * java.lang.Math の代替。
	 */
	public static class JMath {
		/** Math.abs : int の最小値はそのまま返る (Java と同じ)。 */
		public static int Abs(int a) {
			// Negating int.MinValue wraps back to int.MinValue when overflow is unchecked.
			return a < 0 ? -a : a;
		}
	}
}
