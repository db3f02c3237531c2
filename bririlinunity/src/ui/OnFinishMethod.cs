namespace bririlin.unity.ui {

	/// <summary>
	/// 入力パネルの終了時に呼ばれる
	/// </summary>
	/// <param name="text">入力された文字列</param>
	public delegate void OnFinishMethod( string text );
}
