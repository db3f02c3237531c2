/*
 * Produces the same integer sequence as Java's generator for a given seed, using a 48-bit linear
 * congruential step.
 */
namespace java.util {
	/**
	 * java.util.Random の代替 : Java と同じ48ビット線形合同法 (同じ種なら同じ列)。
	 */
	public class Random {
		private const long MULTIPLIER = 0x5DEECE66DL;
		private const long ADDEND = 0xBL;
		private const long MASK = (1L << 48) - 1;

		private long seed_;

		/** 種は毎回ちがう値 */
		public Random() : this(System.Random.Shared.NextInt64()) {
		}

		public Random(long seed) {
			// The seed is XORed with the multiplier and cut to 48 bits, as Java does, so equal
			// seeds give equal sequences.
			seed_ = (seed ^ MULTIPLIER) & MASK;
		}

		private int Next(int bits) {
			seed_ = (seed_ * MULTIPLIER + ADDEND) & MASK;
			// Returns the top bits of the 48-bit state; for 32 bits, the cast makes bit 47 the
			// sign bit.
			return (int)(seed_ >> (48 - bits));
		}

		/** 32ビット全域の一様乱数 */
		public int NextInt() {
			return Next(32);
		}
	}
}
