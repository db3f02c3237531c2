/*
 * Abstract byte sink whose only required member is Write(int); the array overload, Flush and Close
 * have defaults.
 */
namespace java.io {
	/**
	 * java.io.OutputStream の代替 : バイトの書き出し先。
	 */
	public abstract class OutputStream {
		/** 下位8ビットを1バイト書く */
		public abstract void Write(int b);

		/// <summary>
		/// The default writes byte by byte through Write(int), so a subclass works with only that
		/// override.
		/// </summary>
		public virtual void Write(byte[] b, int off, int len) {
			for (int i = 0; i < len; i++) {
				Write(b[off + i]);
			}
		}

		public virtual void Flush() {
		}

		public virtual void Close() {
		}
	}
}
