namespace bririlin.unity.form {
using bririlin.unity.ui;

	/// <summary>
	/// フォームの基底
	/// </summary>
	public class FormBase {
		private int id_;	//種類

		/// <summary>
		/// The id is stored as given, with no check against ClassType, and is only read back by
		/// GetId.
		/// </summary>
		public FormBase( int id ) {
			this.id_ = id;
		}

		/// <summary>
		/// 種類（ClassType）を取得する
		/// </summary>
		public int GetId() {
			return this.id_;
		}

		/// <summary>
		/// スタックに積まれたとき
		/// </summary>
		public virtual bool Init() {
			// FormManager.Push hands this return value back to its own caller.
			return true;
		}

		/// <summary>
		/// 最上位のとき毎フレーム
		/// </summary>
		public virtual bool Update() {
			return true;
		}

		/// <summary>
		/// 毎フレーム、下のフォームから順に
		/// </summary>
		public virtual void Draw( Graphics g ) {
		}

		/// <summary>
		/// 上のフォームが取り除かれて最上位に戻ったとき
		/// </summary>
		public virtual bool Resume() {
			return true;
		}

		/// <summary>
		/// スタックから取り除かれたとき
		/// </summary>
		public virtual bool Finish() {
			return true;
		}

		/// <summary>
		/// タッチ対象の値を取得する
		/// </summary>
		/// <param name="type">対象ID<<16</param>
		/// <param name="index">値の番号（-1 は操作系のキー）</param>
		public virtual int GetTouchValue( int type, int index ) {
			return 0;
		}

		/// <summary>
		/// タッチ対象に値を設定する
		/// </summary>
		public virtual void SetTouchValue( int type, int value ) {
		}

		/// <summary>
		/// タッチイベント
		/// </summary>
		/// <returns>処理したら true</returns>
		public virtual bool OnTouchEvent( TouchEvent e ) {
			// Returning false reports the event as not handled.
			return false;
		}
	}
}
