namespace bririlin.unity.util {
	/**
	 * 入出力ユーティリティ (今あるコードは別名を付けるだけで、メンバは使わない)。
	 */
	public static class UtilityIO {
	}
}
