/*
 * Contract for objects that write themselves to an OutputStream and read themselves back from an
 * InputStream.
 */
namespace java.io {
	/**
	 * ストリームへ書き出し/読み戻しできるもの。
	 */
	public interface ISerializable {
		void Serialize(OutputStream stream);

		void Deserialize(InputStream stream);
	}
}
