/*
 * Collects written bytes in an array that doubles its size when full and hands out a copy trimmed
 * to the bytes written.
 */
namespace java.io {
	/**
	 * メモリ上の配列へ書き出すストリーム。Close 後も ToByteArray できる (Java と同じ)。
	 */
	public class ByteArrayOutputStream : OutputStream {
		private byte[] buf_ = new byte[32];
		private int count_;

		public override void Write(int b) {
			if (count_ == buf_.Length) {
				// Capacity goes from 32 to 64, 128 and so on; the cast below keeps only the low 8
				// bits of the value.
				System.Array.Resize(ref buf_, buf_.Length * 2);
			}
			buf_[count_++] = (byte)b;
		}

		/** 書かれた内容のコピー */
		public byte[] ToByteArray() {
			byte[] result = new byte[count_];
			// Only count_ bytes are copied, so spare capacity is left out and later writes do not
			// change a returned array.
			System.Array.Copy(buf_, result, count_);
			return result;
		}
	}
}
