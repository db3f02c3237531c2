/*
 * Keeps each numbered store in one file of length-prefixed records. Opening a store loads all of
 * its records into memory, and each new record is appended to the file as soon as it is added.
 */
namespace bririlin.unity.io {
	using System.Collections.Generic;
	using System.IO;

	/**
	 * DoJa 風のレコードストア。ストアごとに Application.persistentDataPath のファイル1つ
	 * ([4バイトの長さ + 中身] の並び) に持ち、次の起動でも残る。
	 */
	public class RecordStore {
		private readonly string path_;
		private readonly List<byte[]> records_ = new List<byte[]>();

		private RecordStore(int id) {
			path_ = Path.Combine(UnityEngine.Application.persistentDataPath, "RecordStore" + id);
			if (File.Exists(path_)) {
				byte[] data = File.ReadAllBytes(path_);
				for (int pos = 0; pos < data.Length; ) {
					// Each record starts with a big-endian 4-byte length, so 00 00 00 03 followed
					// by three bytes moves pos forward by 7.
					int len = (data[pos] << 24) | (data[pos + 1] << 16) | (data[pos + 2] << 8) | data[pos + 3];
					byte[] record = new byte[len];
					System.Array.Copy(data, pos + 4, record, 0, len);
					records_.Add(record);
					pos += 4 + len;
				}
			}
		}

		/** ストアを開く。まだ無ければレコード0件のストア。 */
		public static RecordStore OpenRecordStore(int id) {
			return new RecordStore(id);
		}

		/** ストアを置く領域を作る */
		public static void CreateRecordStore() {
			Directory.CreateDirectory(UnityEngine.Application.persistentDataPath);
		}

		public int GetNumRecords() {
			return records_.Count;
		}

		/**
		 * size バイト (0 埋め) のレコードを足して、すぐファイルに書く。
		 * @return レコードID (1 から)
		 */
		public int AddRecord(int size) {
			byte[] record = new byte[size];
			records_.Add(record);
			// Append mode creates the file if it is missing, so the first record also creates the
			// store file.
			using (FileStream fs = new FileStream(path_, FileMode.Append)) {
				fs.Write(new byte[] { (byte)(size >> 24), (byte)(size >> 16), (byte)(size >> 8), (byte)size });
				fs.Write(record);
			}
			// The ID is the record's 1-based position, so the first record added to an empty store
			// gets ID 1.
			return records_.Count;
		}

		/** 書き込みは AddRecord で済んでいるので、閉じるだけ */
		public void CloseRecordStore() {
		}
	}
}
