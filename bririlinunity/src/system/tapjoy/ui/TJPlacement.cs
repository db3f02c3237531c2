namespace bririlin.unity.system.tapjoy.ui {
	/**
	 * Tapjoy SDK の表示枠 (placement)。SDK の呼び出しは外してあるので中身は持たない。
	 */
	public class TJPlacement {
	}
}
