/*
 * Writes and reads floats as their 32-bit IEEE bit patterns through Java-style data streams, so
 * the bytes are big-endian.
 */
namespace bririlin.unity.util {
	using java.io;

	/**
	 * ストリームの読み書き補助。形式は DataOutputStream / DataInputStream と同じ (ビッグエンディアン)。
	 */
	public static class StreamUtil {
		/** float を IEEE 754 の4バイトで書く */
		public static void WriteFloat(OutputStream stream, float value) {
			// The bit pattern is written as an int, and ReadFloat turns it back into the same
			// float.
			new DataOutputStream(stream).WriteInt(System.BitConverter.SingleToInt32Bits(value));
		}

		public static float ReadFloat(InputStream stream) {
			return System.BitConverter.Int32BitsToSingle(new DataInputStream(stream).ReadInt());
		}
	}
}
