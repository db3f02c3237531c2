namespace bririlin.unity.ui {

	/// <summary>
	/// キーのマスク（bit n = DoJa のキーコード n）
	/// </summary>
	public static class Key {
		/// <summary>
		/// Each value is 1 shifted left by the key code, so any set of held keys fits in one int
		/// and is tested with &amp;.
		/// </summary>
		public const int LEFT = 1 << 16;	//左
		public const int UP = 1 << 17;		//上
		public const int RIGHT = 1 << 18;	//右
		public const int DOWN = 1 << 19;	//下
		public const int SELECT = 1 << 20;	//決定
		public const int SOFT1 = 1 << 21;	//ソフトキー1
		public const int SOFT2 = 1 << 22;	//ソフトキー2
	}
}
