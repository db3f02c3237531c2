/*
 * Writes Java-style big-endian values and modified UTF-8 by splitting each value into bytes. Each
 * byte goes straight to the wrapped stream, whose Write keeps only the low 8 bits.
 */
namespace java.io {
	/**
	 * java.io.DataOutputStream の代替 : ビッグエンディアン、バッファなし (書いたらすぐ下位へ届く)。
	 */
	public class DataOutputStream : OutputStream {
		private readonly OutputStream out_;

		public DataOutputStream(OutputStream output) {
			out_ = output;
		}

		public override void Write(int b) {
			out_.Write(b);
		}

		public void WriteByte(int v) {
			out_.Write(v);
		}

		public void WriteShort(int v) {
			// The high byte goes first, so 0x1234 writes 0x12 and then 0x34.
			out_.Write(v >> 8);
			out_.Write(v);
		}

		public void WriteInt(int v) {
			out_.Write(v >> 24);
			out_.Write(v >> 16);
			out_.Write(v >> 8);
			out_.Write(v);
		}

		public void WriteLong(long v) {
			WriteInt((int)(v >> 32));
			WriteInt((int)v);
		}

		/**
		 * 2バイトのバイト数 + 修正 UTF-8 (U+0000 は2バイト、サロゲートは1文字ずつ3バイト)。
		 */
		public void WriteUTF(string s) {
			int len = 0;
			foreach (char c in s) {
				// The length must be known before anything is written, for the prefix. A NUL
				// character fails the one-byte test and counts 2, like U+0080 to U+07FF.
				len += (c >= 0x0001 && c <= 0x007F) ? 1 : (c <= 0x07FF) ? 2 : 3;
			}
			// The prefix holds at most 0xFFFF, so a longer encoding throws before any byte is
			// written.
			if (len > 0xFFFF) {
				throw new System.FormatException("encoded string too long: " + len + " bytes");
			}
			WriteShort(len);
			foreach (char c in s) {
				if (c >= 0x0001 && c <= 0x007F) {
					out_.Write(c);
				} else if (c <= 0x07FF) {
					out_.Write(0xC0 | (c >> 6));
					out_.Write(0x80 | (c & 0x3F));
				} else {
					// Three-byte form: U+3042 becomes E3 81 82.
					out_.Write(0xE0 | (c >> 12));
					out_.Write(0x80 | ((c >> 6) & 0x3F));
					out_.Write(0x80 | (c & 0x3F));
				}
			}
		}

		public override void Flush() {
			out_.Flush();
		}

		/** Java の FilterOutputStream と同じく、Flush してから下位も閉じる */
		public override void Close() {
			Flush();
			out_.Close();
		}
	}
}
