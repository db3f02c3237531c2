namespace java.io {
	/**
	 * java.io.InputStream の代替 : バイトの読み込み元。
	 */
	public abstract class InputStream {
		/** 1バイト (0～255) を読む。終端なら -1 */
		public abstract int Read();

		/// <summary>
		/// The default Close does nothing; wrappers such as DataInputStream pass it on to the
		/// stream they wrap.
		/// </summary>
		public virtual void Close() {
		}
	}
}
