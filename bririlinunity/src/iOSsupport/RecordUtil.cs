using bririlin.unity.io;

namespace bririlin.unity.iOSsupport {
	/// <summary>
	/// GetOldSave always returns null, the documented result when there is no save to carry over.
	/// </summary>
	public class RecordUtil {
		/// <summary>
		/// セーブデータ取得
		/// </summary>
		/// <param name="path">Path.</param>
		/// <returns>バイナリデータ 引き継ぎがない場合はnullを返却</returns>
		public static byte[] GetOldSave(string path)
		{
			//個々のアプリ内で実装のためここでは空実装
			return null;
		}
	}
}
