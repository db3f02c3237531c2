/*
 * Base class for the game's forms. Each instance fetches the shared singletons (app data, canvas,
 * view, form manager, pad) in its constructor. It also offers helpers for soft keys, font-size
 * stacking, number formatting, random numbers and money bookkeeping. Each form keeps its own
 * soft-key labels so that Resume can restore them when the form returns to the top of the stack.
 * Draw registers the form with the view before the base drawing runs. Money changes go to static
 * GameForm fields, so every form shares one balance and one ledger.
 */
namespace form {
using System.Collections.Generic;
using bririlin.unity.form;
using bririlin.unity.ui;
using main;

	/**
	 * ゲームのフォームの基底。
	 * アプリのデータ・キャンバス・ビュー・フォーム管理への参照と、フォーム共通の処理 (文字列、乱数、お金、ソフトキー) を持つ。
	 */
	public class MyFormBase : FormBase {
		// 枠を描く処理が返す int[] (左, 上, 右, 下) の添字
		public const int WNDRET_BOX_TOP = 1;
		public const int WNDRET_BOX_RIGHT = 2;
		public const int WNDRET_BOX_BOTTOM = 3;

		/// <summary>
		/// The id used by the parameterless constructor.
		/// </summary>
		private const int GAMEFORM_ID = 0;		//ゲーム画面の種類

		/** ゲーム画面のフォーム (apdat_.frmGame_ と同じもの) */
		public static GameForm frmGame_;
		/** 乱数 */
		public static java.util.Random Rnd = new java.util.Random();
		/** シェアの確認を出しているなら 1 */
		public static int twitted;

		public AppData apdat_;
		public Canvas canvas_;
		public surface.GameView view_;
		public FormManager formMan_;
		public surface.GamePad pad_;

		private string[] softLabel_ = { "", "" };		//このフォームのソフトキーの表示
		private Stack<int> fontSizes_ = new Stack<int>();	//PushFontSize で退避した大きさ

		/** ゲーム画面 */
		public MyFormBase() : this(GAMEFORM_ID) {
		}

		/// <summary>
		/// The singletons are fetched once per form, so they must exist before any form is built.
		/// </summary>
		public MyFormBase(int id) : base(id) {
			apdat_ = AppData.GetInstance();
			canvas_ = Canvas.GetInstance();
			view_ = surface.GameView.GetInstance();
			formMan_ = FormManager.GetInstance();
			pad_ = surface.GamePad.GetInstance();
		}

		#region フォーム
		/** このフォームが登録するタッチ領域をビューに知らせる (派生クラスは最初に base.Draw を呼ぶ) */
		public override void Draw(Graphics g) {
			view_.SetDrawForm(this);
			base.Draw(g);
		}

		/** 最上位に戻ったら、このフォームのソフトキーの表示に戻す */
		public override bool Resume() {
			canvas_.SetSoftLabel(0, softLabel_[0]);
			canvas_.SetSoftLabel(1, softLabel_[1]);
			return base.Resume();
		}

		public void Push(FormBase form) {
			formMan_.Push(form);
		}

		/** このフォーム (最上位) を取り除く */
		public bool Pop() {
			return formMan_.Pop();
		}

		/** 最上位のフォームか */
		public bool Active() {
			return formMan_.GetTopForm() == this;
		}

		public override void SetTouchValue(int type, int value) {
			// The upper 16 bits select the touch type, and 0x1b0000 marks the share icon. Its
			// value is stored and the key buffer is cleared, so the tap does not act as select on
			// the form underneath.
			if ((type & 0xffff0000) == 0x1b0000) {
				// シェアのアイコン。タップは下の画面の決定キーにしない
				twitted = value;
				canvas_.ClearKeyBuffer();
				return;
			}
			base.SetTouchValue(type, value);
		}

		/** ソフトキー1・2の表示 (後ろの2つは使わない) */
		public void SetSoftLabel(string label1, string label2, object arg1, object arg2) {
			// Kept so that Resume can put these labels back after a form above this one is popped.
			softLabel_[0] = label1;
			softLabel_[1] = label2;
			canvas_.SetSoftLabel(0, label1);
			canvas_.SetSoftLabel(1, label2);
		}
		#endregion フォーム

		#region 文字列
		/** 表示する文字列 (翻訳表は無いので書かれたまま) */
		public static string LT(string text) {
			return text;
		}

		public static bool Jp() {
			return bririlin.unity.util.Language.Japanese();
		}

		public static bool En() {
			return !Jp();
		}

		/** 金額 "1,234万" */
		public static string YEN(string unit, long value) {
			return YEN(unit, value, true);
		}

		/** comma が false なら桁区切りなし (狭い欄) */
		public static string YEN(string unit, long value, bool comma) {
			return UNI(unit, value, comma);
		}

		/** 数量 "1,234本" */
		public static string UNI(string unit, long value) {
			return UNI(unit, value, true);
		}

		public static string UNI(string unit, long value, bool comma) {
			// With comma set, the digits are formatted by NetSystem.CommaSeparate; otherwise plain
			// ToString is used. The unit is appended after the number in both cases.
			return (comma ? NetSystem.CommaSeparate(value) : value.ToString()) + unit;
		}

		public void PushFontSize(Graphics g, int size) {
			// The current size is saved before the new one is pushed. BackFontSize restores it by
			// pushing the saved size as another font, so each PushFontSize pairs with one
			// BackFontSize.
			fontSizes_.Push(g.GetFont(null).GetSize());
			g.PushFont(size);
		}

		public void BackFontSize(Graphics g) {
			g.PushFont(fontSizes_.Pop());
		}

		/** デバッグ出力 (呼び出し側が PRINT で囲む) */
		public void Print(string s) {
			bririlin.unity.util.Log.Info(s);
		}
		#endregion 文字列

		#region ゲーム
		/** 0 以上 n 未満の乱数 */
		public int Rndm(int n) {
			// The cast to uint keeps the result non-negative even when NextInt is negative; an n
			// of 0 throws DivideByZeroException.
			return (int)((uint)Rnd.NextInt() % (uint)n);
		}

		/**
		 * 資金を増減し、収支表の費目 category に記帳する (週・月・年の欄すべて)
		 * @param category 0 ゲームソフト, 1 受注開発, 2 備品設備, 3 アイテム関連, 4 宣伝広告, 5 人件費, 6 その他
		 */
		public void Calcu(long amount, int category) {
			// The sum is narrowed to int, so a balance beyond the int range wraps around.
			GameForm.Shikin = (int)(GameForm.Shikin + amount);
			// Zero counts as income. Every period column gets the absolute amount, e.g.
			// Calcu(-500, 5) adds 500 to each period of the personnel-cost expense row.
			int side = amount >= 0 ? 0 : 1;		//0 収入, 1 支出
			for (int period = 0; period < GameForm.SyusiList[category][side].Length; period++) {
				GameForm.SyusiList[category][side][period] += (int)System.Math.Abs(amount);
			}
		}

		/** 音を鳴らす (番号の付け方はゲーム画面と同じ) */
		public void SoundPlay(int index, int sound) {
			frmGame_.SoundPlay(index, sound);
		}
		#endregion ゲーム
	}
}
