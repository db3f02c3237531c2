namespace bririlin.unity.form {

	/// <summary>
	/// フォームの種類
	/// </summary>
	public static class ClassType {
		/// <summary>
		/// Form kind id, passed to the FormBase constructor and returned by GetId.
		/// </summary>
		public const int FORM = 1;	//汎用フォーム
	}
}
