// TEMPORARY (helper methods, local testing only) - remove before hand-off
namespace form {
	static class ZZTempReadExt {
		public static short ReadShort(this java.io.DataInputStream s) { int a = s.Read(); int b = s.Read(); return (short)((a << 8) | b); }
		public static sbyte ReadByte(this java.io.DataInputStream s) { return (sbyte)s.Read(); }
	}
}
