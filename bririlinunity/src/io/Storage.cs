namespace bririlin.unity.io {
	using System.IO;

	/**
	 * ファイル保存。path は Application.persistentDataPath からの相対パス。
	 */
	public static class Storage {
		/**
		 * data を書く (フォルダは作る)。
		 * @param area   保存領域の種類 (保存先は persistentDataPath の1か所だけ)
		 * @param append true なら後ろに足す、false なら上書き
		 */
		public static void Write(int area, bool append, string path, byte[] data) {
			string file = Path.Combine(UnityEngine.Application.persistentDataPath, path);
			Directory.CreateDirectory(Path.GetDirectoryName(file));
			// FileMode.Create empties an existing file before writing, while Append creates a
			// missing file and writes after its end.
			using (FileStream fs = new FileStream(file, append ? FileMode.Append : FileMode.Create)) {
				fs.Write(data, 0, data.Length);
			}
		}
	}
}
