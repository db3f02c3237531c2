/*
 * Reads back the big-endian values and modified UTF-8 written by DataOutputStream, one byte at a
 * time from a wrapped stream. Every typed read goes through ReadUnsignedByte, which turns end of
 * input into EndOfStreamException, while Read passes -1 through unchanged.
 */
namespace java.io {
	/**
	 * java.io.DataInputStream の代替 : DataOutputStream の書いた形式を読む。
	 * 途中で終端に来たら EndOfStreamException (Java の EOFException)。
	 */
	public class DataInputStream : InputStream {
		private readonly InputStream in_;

		public DataInputStream(InputStream input) {
			in_ = input;
		}

		public override int Read() {
			return in_.Read();
		}

		private int ReadUnsignedByte() {
			int b = in_.Read();
			if (b < 0) {
				throw new System.IO.EndOfStreamException();
			}
			return b;
		}

		public sbyte ReadByte() {
			return (sbyte)ReadUnsignedByte();
		}

		public short ReadShort() {
			// C# evaluates operands left to right, so the first byte read becomes the high byte;
			// the cast keeps the sign, so FF FE gives -2.
			return (short)((ReadUnsignedByte() << 8) | ReadUnsignedByte());
		}

		public int ReadInt() {
			int v = 0;
			for (int i = 0; i < 4; i++) {
				v = (v << 8) | ReadUnsignedByte();
			}
			return v;
		}

		public long ReadLong() {
			long hi = ReadInt();
			// The uint cast stops the sign of the low half from filling the upper 32 bits.
			return (hi << 32) | (uint)ReadInt();
		}

		/** 2バイトのバイト数 + 修正 UTF-8 */
		public string ReadUTF() {
			// The prefix counts bytes, not characters, so i advances by the length of each
			// sequence.
			int len = (ReadUnsignedByte() << 8) | ReadUnsignedByte();
			System.Text.StringBuilder sb = new System.Text.StringBuilder(len);
			int i = 0;
			while (i < len) {
				int a = ReadUnsignedByte();
				if (a < 0x80) {
					i += 1;
					sb.Append((char)a);
				} else if ((a & 0xE0) == 0xC0 && i + 2 <= len) {
					i += 2;
					sb.Append((char)(((a & 0x1F) << 6) | Continuation()));
				} else if ((a & 0xF0) == 0xE0 && i + 3 <= len) {
					i += 3;
					int b = Continuation();
					sb.Append((char)(((a & 0x0F) << 12) | (b << 6) | Continuation()));
				} else {
					throw new System.FormatException("malformed input around byte " + i);
				}
			}
			return sb.ToString();
		}

		private int Continuation() {
			int b = ReadUnsignedByte();
			if ((b & 0xC0) != 0x80) {
				throw new System.FormatException("malformed input");
			}
			return b & 0x3F;
		}

		public override void Close() {
			in_.Close();
		}
	}
}
