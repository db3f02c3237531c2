namespace bririlin.unity.graphics {
	/**
	 * 画像ユーティリティ (今あるコードは別名を付けるだけで、メンバは使わない)。
	 */
	public static class UtilityImage {
	}
}
