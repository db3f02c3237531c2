/*
 * Holds one save's ints, strings and byte arrays and moves them to and from a file in
 * persistentDataPath as big-endian Java data-stream records. Each array is written as its count,
 * then its items, and Load reads them back in the same order, so both methods must change
 * together.
 */
namespace main {
using java.io;

	/**
	 * 保存データ1つ分 (整数・文字列・バイト列の配列)。
	 * Application.persistentDataPath のファイルに Java のデータストリーム形式 (ビッグエンディアン) で置く。
	 */
	public class SaveSlot {
		public int[] ints = new int[16];
		public string[] strs = { "", "" };
		public byte[][] bins = new byte[1][];

		/** ファイルから読む。無ければ今の値のまま false */
		public bool Load(string name) {
			string file = System.IO.Path.Combine(UnityEngine.Application.persistentDataPath, name);
			if (!System.IO.File.Exists(file)) return false;
			DataInputStream input = new DataInputStream(new ByteArrayInputStream(System.IO.File.ReadAllBytes(file)));
			// Each array is rebuilt at the stored count, so the default sizes are not kept.
			ints = new int[input.ReadInt()];
			for (int i = 0; i < ints.Length; i++) ints[i] = input.ReadInt();
			strs = new string[input.ReadInt()];
			for (int i = 0; i < strs.Length; i++) strs[i] = input.ReadUTF();
			bins = new byte[input.ReadInt()][];
			for (int i = 0; i < bins.Length; i++) {
				int length = input.ReadInt();
				// A length of -1, written for null, leaves the entry null.
				if (length < 0) continue;
				bins[i] = new byte[length];
				for (int j = 0; j < length; j++) bins[i][j] = (byte)input.Read();
			}
			input.Close();
			return true;
		}

		/** ファイルに書く (bins の null は長さ -1) */
		public void Save(string name) {
			ByteArrayOutputStream bytes = new ByteArrayOutputStream();
			DataOutputStream output = new DataOutputStream(bytes);
			output.WriteInt(ints.Length);
			foreach (int v in ints) output.WriteInt(v);
			output.WriteInt(strs.Length);
			// A null string is saved as empty and loads back as "".
			foreach (string s in strs) output.WriteUTF(s ?? "");
			output.WriteInt(bins.Length);
			foreach (byte[] b in bins) {
				output.WriteInt(b == null ? -1 : b.Length);
				if (b != null) foreach (byte v in b) output.Write(v);
			}
			output.Close();
			bririlin.unity.io.Storage.Write(0, false, name, bytes.ToByteArray());
		}
	}
}
