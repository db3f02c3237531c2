/*
 * Maps the logical 240-square screen onto the real screen and turns a fresh press into a key and
 * touch values for the top form. Each repaint, BeginDraw empties the area list, forms add areas
 * through the static AddTouch overloads tagged with whichever form is drawing, and DrawSoftKeys
 * appends the pad and soft-key buttons last. The next Update's ProcessTouch tests the press
 * against that list.
 */
namespace surface {
using System.Collections.Generic;
using bririlin.unity.form;
using bririlin.unity.surface;
using bririlin.unity.ui;

	/**
	 * ゲーム画面のビュー。
	 * 240×240 の論理画面を画面の中央に拡大して置き (ゲーム画素 → 画面画素)、
	 * 描画中にフォームが登録したタッチ領域で、次のフレームのタッチを判定する。
	 *
	 * タッチの規則 (タップ = 1フレーム押して次のフレームで離す):
	 * - 判定には直前の描画で最上位のフォームが登録した領域だけを使う。領域は margin (左, 右, 上, 下) だけ広げる。
	 * - ドラッグ・スクロールバーの領域 (TouchOption の drag / data) は指の移動にだけ応じるので、タップでは使わない。
	 * - 当たった領域のうち値 (対象ID<<16 | 値) を持つものは、登録順にすべて SetTouchValue(値, 値 & 0xffff) する。
	 * - 押すキーは一番上 (最後に登録) の当たった領域から1つ:
	 *   値が 0x10000 未満ならそのキーコード (値なしの登録は決定キー)、値を持つ領域なら決定キー。
	 *   ただしフラグ 1 の領域はキーを押さず、フラグ 8 / 16 の領域 (リストの行) は
	 *   既に選ばれている行を触ったときだけ決定キーを押す (1回目は選ぶだけ)。
	 * - キーは Canvas.PressKey でこのフレームだけ押され、次のフレームで離される。値はキーを押してから渡すので、
 *   値を受けたフォームはキーを取り消せる (シェアのアイコン)。
	 * - フォームの上のボタン (パッドとソフトキー、DrawSoftKeys) は最後に登録され、当たると下の領域は使わない。
	 */
	public class GameView {
		/// <summary>
		/// Key codes are bit numbers: a hit sends 1 &lt;&lt; code to Canvas.PressKey, so select is
		/// bit 20.
		/// </summary>
		public const int SELECT_KEY = 20;		//値なしの領域が押すキー (決定)
		private const int SOFTKEY_W = 56;		//ソフトキーのボタンの大きさ
		private const int SOFTKEY_H = 14;
		private const int SOFTKEY_RIGHT = 18;	//ソフトキー2の右に空ける幅 (事務所の情報バーの矢印)
		private const int GAME_SIZE = 240;		//論理画面の大きさ
		private const int FLAG_NO_KEY = 1;		//キーを押さない
		private const int FLAG_SELECT_FIRST = 8 | 16;	//選んでから決定

		private static GameView instance_;
		private int x_, y_;						//ビューの左上 (画面画素)
		private int scaleRatio_;				//拡大率 (%)
		private int gameWidth_, gameHeight_;	//ビューの大きさ (ゲーム画素)

		/// <summary>
		/// Kept in step with owners_: entry i there is the form that was drawing when touches_[i]
		/// was added.
		/// </summary>
		private List<TouchComponent> touches_ = new List<TouchComponent>();	//この描画で登録された領域
		private List<FormBase> owners_ = new List<FormBase>();				//領域を登録したフォーム
		private FormBase drawForm_;				//描画中のフォーム
		private TouchComponent firstTouch_;		//押されている指が最初に触った領域
		private int controls_;					//フォームの上のボタンの最初の領域の番号

		/** 最後に触った位置 (中央の 240×240 の座標) */
		public int lastTouchX;
		public int lastTouchY;

		/** 今の画面の大きさに合わせて作り、GetInstance で返すものにする */
		public GameView() {
			int w = UnityEngine.Screen.width, h = UnityEngine.Screen.height;
			// The shorter screen side spans 240 game pixels and the longer one gets more. For
			// 500×800 this gives 208%, a 240×384 view, and offsets x 0, y 1 from the pixels lost
			// to truncation.
			scaleRatio_ = System.Math.Min(w, h) * 100 / GAME_SIZE;
			gameWidth_ = w * 100 / scaleRatio_;
			gameHeight_ = h * 100 / scaleRatio_;
			x_ = (w - gameWidth_ * scaleRatio_ / 100) / 2;
			y_ = (h - gameHeight_ * scaleRatio_ / 100) / 2;
			instance_ = this;
		}

		public static GameView GetInstance() {
			if (instance_ == null) {
				new GameView();
			}
			return instance_;
		}

		public int GetX() { return x_; }
		public int GetY() { return y_; }
		public int GetScaleRatio() { return scaleRatio_; }
		public int GetGameWidth() { return gameWidth_; }
		public int GetGameHeight() { return gameHeight_; }

		#region 登録
		/** 描画の始めに: 前の描画の領域を捨てる。最初に描かれる最下位のフォームの領域から登録される */
		public void BeginDraw() {
			touches_.Clear();
			owners_.Clear();
			// No controls yet: until DrawSoftKeys lowers this, the i >= controls_ test in
			// ProcessTouch never holds.
			controls_ = int.MaxValue;
			FormManager formMan = FormManager.GetInstance();
			// Areas added before any SetDrawForm belong to the bottom form, index 0.
			drawForm_ = formMan.GetFormsNum() > 0 ? formMan.GetForm(0) : null;
		}

		/** これから登録される領域のフォーム (MyFormBase.Draw が呼ぶ) */
		public void SetDrawForm(FormBase form) {
			drawForm_ = form;
		}

		/** ここまでに登録された領域を捨てる (タッチを受け付けない) */
		public void ClearTouchComponent() {
			touches_.Clear();
			owners_.Clear();
		}

		/** ビュー全体を決定キーの領域にする */
		public static void AddTouch(int type) {
			GameView view = GetInstance();
			view.Add(new TouchComponent(type, 0, 0, view.gameWidth_, view.gameHeight_, SELECT_KEY, new TouchOption()));
		}

		/** 決定キーの領域 (座標は g の原点から) */
		public static void AddTouch(Graphics g, int type, int x, int y, int w, int h) {
			AddTouch(g, type, x, y, w, h, SELECT_KEY, new TouchOption());
		}

		/** 値はキーコード、または 対象ID<<16 | 値 */
		public static void AddTouch(Graphics g, int type, int x, int y, int w, int h, int value) {
			AddTouch(g, type, x, y, w, h, value, new TouchOption());
		}

		public static void AddTouch(Graphics g, int type, int x, int y, int w, int h, int value, TouchOption option) {
			// Areas are kept in view game pixels: g's origin is added here, so an area lands where
			// the form drew with a moved origin.
			GetInstance().Add(new TouchComponent(type, g.GetOriginX() + x, g.GetOriginY() + y, w, h, value, option));
		}

		private void Add(TouchComponent touch) {
			touches_.Add(touch);
			owners_.Add(drawForm_);
		}

		/**
		 * 全フォームの描画の後に: パッドとソフトキーのボタンをフォームの上に描き、最上位のフォームの領域として登録する。
		 * ソフトキーは表示のあるものだけ、1 を左下、2 を右下 (情報バーの矢印の左) に。触るとそのソフトキーを押す
		 */
		public void DrawSoftKeys(Graphics g) {
			g.SetOrigin(0, 0);
			g.ClearClip();
			g.SetRenderMode(Graphics.RENDER_OPERATOR_NORMAL, Graphics.RENDER_RATIO_MAX, 0);
			g.PushFont(Font.DEFAULT_SIZE);
			// The buttons belong to the top form, the only owner ProcessTouch accepts, and
			// everything added from here on counts as a control.
			SetDrawForm(FormManager.GetInstance().GetTopForm());
			controls_ = touches_.Count;
			GamePad.GetInstance().Draw(g);
			for (int i = 0; i < 2; i++) {
				string label = Canvas.GetInstance().GetSoftLabel(i);
				if (!string.IsNullOrEmpty(label)) {
					DrawButton(g, label, i == 0 ? 0 : gameWidth_ - SOFTKEY_RIGHT - SOFTKEY_W, gameHeight_ - SOFTKEY_H, SOFTKEY_W, SOFTKEY_H, 21 + i);	//SOFT1 / SOFT2
				}
			}
		}

		/** フォームの上のボタン: 塗った箱と表示。触るとキー key */
		public static void DrawButton(Graphics g, string label, int x, int y, int w, int h, int key) {
			g.SetColor(Graphics.GetColorOfRGB(40, 40, 40));
			g.FillRect(x, y, w, h);
			g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
			g.DrawString(label, x + w / 2, y + (h - Font.DEFAULT_SIZE) / 2, Graphics.HCENTER);
			// The key is stored as the area's value; being below 0x10000, it is pressed as itself
			// when hit.
			AddTouch(g, 0, x, y, w, h, key);
		}
		#endregion 登録

		#region タッチ
		/** 指の位置 (ビューのゲーム画素) */
		public int GetTouchX() {
			// Mouse pixels minus the view offset, scaled by 100 over the ratio: at 200% with x_ 0,
			// a mouse x of 100 gives 50.
			return ((int)UnityEngine.Input.mousePosition.x - x_) * 100 / scaleRatio_;
		}

		public int GetTouchY() {
			return (UnityEngine.Screen.height - (int)UnityEngine.Input.mousePosition.y - y_) * 100 / scaleRatio_;
		}

		/** キー操作で呼ばれる: タッチ位置の表示 (マーカー) はこの移植では描かないので、消すものはない */
		public static void ClearMarker() {
		}

		/** 押されている指が種類 type の領域から触り始めたか */
		public bool CheckFirstTouch(int type) {
			return firstTouch_ != null && firstTouch_.type == type;
		}

		/** 押されている指が種類 type・値 value の領域から触り始めたか */
		public bool CheckFirstTouch(int type, int value) {
			return CheckFirstTouch(type) && firstTouch_.value == value;
		}

		/**
		 * 毎フレーム (キーの読み取りの後、フォームの更新の前): 押された瞬間のタッチを、直前の描画の領域で判定して
		 * 最上位のフォームに渡す
		 */
		public void ProcessTouch() {
			if (!UnityEngine.Input.GetMouseButton(0)) {
				firstTouch_ = null;
				return;
			}
			if (!UnityEngine.Input.GetMouseButtonDown(0)) return;
			int x = GetTouchX(), y = GetTouchY();
			// In a 240×384 view the square starts 72 game pixels down, so lastTouchY = y - 72.
			lastTouchX = x - (gameWidth_ - GAME_SIZE) / 2;
			lastTouchY = y - (gameHeight_ - GAME_SIZE) / 2;

			FormBase form = FormManager.GetInstance().GetTopForm();
			List<TouchComponent> hits = new List<TouchComponent>();
			for (int i = 0; i < touches_.Count; i++) {
				TouchComponent t = touches_[i];
				if (owners_[i] != form || t.option != null && (t.option.drag != null || t.option.data != null)) continue;
				int[] m = t.option != null ? t.option.margin : new int[4];
				if (x >= t.x - m[0] && x < t.x + t.width + m[1] && y >= t.y - m[2] && y < t.y + t.height + m[3]) {
					// A control hit drops every earlier hit, so a form area under a pad or soft
					// key gets no values.
					if (i >= controls_) hits.Clear();
					hits.Add(t);
				}
			}
			if (hits.Count == 0) return;
			TouchComponent top = hits[hits.Count - 1];
			firstTouch_ = top;
			form.OnTouchEvent(new TouchEvent(top));

			int flag = top.option != null ? top.option.flag : 0;
			// For example, value 8 presses key 8, while 0x30005 presses select.
			int key = top.value < 0x10000 ? top.value : SELECT_KEY;
			if ((flag & FLAG_NO_KEY) != 0
					|| top.value >= 0x10000 && (flag & FLAG_SELECT_FIRST) != 0 && form.GetTouchValue(top.value, 0) != (top.value & 0xffff)) {
				key = -1;
			}
			if (key >= 0) {
				Canvas.GetInstance().PressKey(1 << key);
			}
			// For example, hits 0x10002 and 0x30001 set value 2 on target 1, then value 1 on
			// target 3.
			foreach (TouchComponent t in hits) {
				if (t.value >= 0x10000) {
					form.SetTouchValue(t.value, t.value & 0xffff);
				}
			}
		}
		#endregion タッチ
	}
}
