namespace bririlin.unity.system.tapjoy.ui {
	/**
	 * Tapjoy (オファーウォール) の操作。
	 */
	public interface ITapjoy {
		/** 残高を問い合わせる */
		void CallBalance();

		/** 動画オファーを出す。出せなければ false */
		bool ShowMovie();

		/** オファーウォールを出す。出せなければ false */
		bool ShowOffers();

		int GetBalance();

		void AddBalance(int add);

		void SubBalance(int sub);
	}
}
