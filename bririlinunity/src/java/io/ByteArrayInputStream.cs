/*
 * Reads a byte array one byte per call, starting at index 0. Values come back as 0 to 255, because
 * a byte converts to int without a sign, and as -1 once every byte has been read.
 */
namespace java.io {
	/**
	 * 配列から読むストリーム。
	 */
	public class ByteArrayInputStream : InputStream {
		private readonly byte[] buf_;
		private int pos_;

		public ByteArrayInputStream(byte[] buf) {
			buf_ = buf;
		}

		public override int Read() {
			return pos_ < buf_.Length ? buf_[pos_++] : -1;
		}
	}
}
