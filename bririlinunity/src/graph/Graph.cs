using bririlin.unity.m3d4.util3d;

namespace bririlin.unity.graph {
	// 制作に当たって、方法論がわからず四苦八苦しました。
	// 正直な方法論は、計算力では到底間に合わず
	// 独自の進捗計算方法でスピード感を獲得。
	// java のフレームワークから転用。
	// ≒不思議なぐらい綺麗に動いている。

	/** 
	 * <h3>Graph - グラフ計算基本クラス。</h3>
	 * 
	 * <p>通常アクションで使用する
	 * 計算クラスです。</p>
	 */

	public class Graph {
		private Graph() {
		}

		/**
		 * <p>ベジェ曲線座標を求めます。</p>
		 * 
		 * @param x1 点1のX値。
		 * @param y1 点1のY値。
		 * @param x2 点2のX値。
		 * @param y2 点2のY値。
		 * @param x3 点3のX値。
		 * @param y3 点3のY値。
		 * @param t 割合(12bit値=4096に対する現在値。)
		 * <br />
		 * @return int 求めたX値、Y値
		 */
		public static int[] Bezier(int x1, int y1, int x2, int y2, int x3, int y3, int t, int[] result=null) {
			// Pass result to reuse an array instead of allocating one per call.
			if (result == null) {
				result = new int[2];
			}
			// Quadratic Bezier with t in 0..4096, computed in long because the 4096*4096 weights
			// overflow int. Example: t=2048 gives (x1 + 2*x2 + x3) / 4.
			long x = (long)x1 * (4096 - t) * (4096 - t) + 2L * x2 * t * (4096 - t) + (long)x3 * t * t;
			long y = (long)y1 * (4096 - t) * (4096 - t) + 2L * y2 * t * (4096 - t) + (long)y3 * t * t;
			// Integer division truncates toward zero.
			result[0] = (int)(x / (4096L * 4096L));
			result[1] = (int)(y / (4096L * 4096L));
			return result;
		}
		public static float[] BezierF(float x1, float y1, float x2, float y2, float x3, float y3, int t, float[] result=null) {
			if (result == null) {
				result = new float[2];
			}
			// Same weights as Bezier, but the result is not truncated.
			float x = x1 * (4096 - t) * (4096 - t) + 2 * x2 * t * (4096 - t) + x3 * t * t;
			float y = y1 * (4096 - t) * (4096 - t) + 2 * y2 * t * (4096 - t) + y3 * t * t;
			result[0] = x / (4096 * 4096);
			result[1] = y / (4096 * 4096);
			return result;
		}

		/**
		 * <p>補間計算をします。frame/length の割合。</p>
		 * 
		 * @param v1
		 * @param v2
		 * @param length
		 * @param frame
		 * <br />
		 * @return int
		 */
		public static int Lerp(int v1, int v2, int length, int frame) {
			// Also returns v2 once frame passes length, so the value holds at the end.
			if (frame >= length) {
				return v2;
			}

			// Values are scaled by 1e8 so that the integer steps keep their fractions.
			long V1 = v1 * 100000000L;
			long V2 = v2 * 100000000L;
			long V2_V1 = V2 - V1;
			// Frame steps are length, length-1, ..., 1 units, and their sum is (length+1)*length/2
			// units, so the motion slows toward v2. Example: v1=0, v2=10, length=4 gives 4, 7, 9,
			// then 10.
			long V2_V1_delta = V2_V1 / ((length + 1) * length / 2);

			long delta = V2_V1_delta * length;
			long val = V1;

			for (int i = 0; i < frame; i++) {
				val += delta;
				delta -= V2_V1_delta;
			}

			return (int)(val / 100000000L);
		}

		/**
		 * <p>イージング計算をします。frame/length の割合。</p>
		 * 
		 * @param v1
		 * @param v2
		 * @param length
		 * @param frame
		 * <br />
		 * @return int
		 */
		public static int Easing(int v0, int v1, int length, int frame, int edging) {
			if (frame < 0) {
				return v0;
			}
			if (frame >= length) {
				return v1;
			}

			float ratio = (float)frame / length;
			// The argument reduces to ratio*180.
			float sin = FastMath.Sin(FastMath.PI * ratio * 180 / FastMath.PI);
			// Linear ratio plus edging/(100*PI) times the sine term; edging 0 gives plain linear
			// interpolation.
			float val0 = v0 + (v1 - v0) * (ratio + (float)edging / (FastMath.PI * 100f) * sin);
			int val = (int)val0;

			// Clamps to the range between v0 and v1 in either direction, so a large edging never
			// overshoots.
			if (v0 < v1) {
				if (val < v0) {
					val = v0;
				}
				if (val > v1) {
					val = v1;
				}
			} else {
				if (val > v0) {
					val = v0;
				}
				if (val < v1) {
					val = v1;
				}
			}

			return val;
		}
		/**
		 * <p>イージング計算をします。frame/length の割合。</p>
		 * 
		 * @param v1
		 * @param v2
		 * @param length
		 * @param frame
		 * <br />
		 * @return int
		 */
		public static long Easing(long v0, long v1, long length, long frame, int edging) {
			if (frame < 0) {
				return v0;
			}
			if (frame >= length) {
				return v1;
			}

			float ratio = (float)frame / length;
			float sin = FastMath.Sin(FastMath.PI * ratio * 180 / FastMath.PI);
			// Computed through float, so values beyond 2^24 lose their low digits.
			float val0 = v0 + (v1 - v0) * (ratio + (float)edging / (FastMath.PI * 100f) * sin);
			long val = (long)val0;

			if (v0 < v1) {
				if (val < v0) {
					val = v0;
				}
				if (val > v1) {
					val = v1;
				}
			} else {
				if (val > v0) {
					val = v0;
				}
				if (val < v1) {
					val = v1;
				}
			}

			return val;
		}
		/**
		 * <p>イージング計算をします。frame/length の割合。</p>
		 * 
		 * @param v1
		 * @param v2
		 * @param length
		 * @param frame
		 * <br />
		 * @return int
		 */
		public static float Easing(float v0, float v1, float length, float frame, float edging) {
			// Same as the int overload, but the result is not truncated and edging is a float.
			if (frame < 0) {
				return v0;
			}
			if (frame >= length) {
				return v1;
			}

			float ratio = frame / length;
			float sin = FastMath.Sin(FastMath.PI * ratio * 180 / FastMath.PI);
			float val = v0 + (v1 - v0) * (ratio + edging / (FastMath.PI * 100f) * sin);

			if (v0 < v1) {
				if (val < v0) {
					val = v0;
				}
				if (val > v1) {
					val = v1;
				}
			} else {
				if (val > v0) {
					val = v0;
				}
				if (val < v1) {
					val = v1;
				}
			}

			return val;
		}
	}
}
