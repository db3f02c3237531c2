namespace bririlin.unity.m3d4.util3d {
	/**
	 * 数学関数。角度は度 (degree) で受け取る。
	 */
	public static class FastMath {
		public const float PI = 3.14159265f;

		/** sin (度) : double で計算するので 90°, 180° などはほぼ正確 */
		public static float Sin(float degree) {
			// The conversion is done in double, so for example 180 gives about 1.2e-16 rather than
			// exactly 0.
			return (float)System.Math.Sin(degree * System.Math.PI / 180.0);
		}

		/** cos (度) */
		public static float Cos(float degree) {
			return (float)System.Math.Cos(degree * System.Math.PI / 180.0);
		}

		public static float Sqrt(float value) {
			// A negative input gives NaN.
			return (float)System.Math.Sqrt(value);
		}
	}
}
