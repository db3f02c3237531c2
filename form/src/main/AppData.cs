/*
 * Central application object. Its constructor loads the system save, creates the shared sprite
 * resource and registers itself as the instance that GetInstance returns; MyFormBase reads that
 * instance in its constructor. It routes game saves to one of two files, plays sounds through the
 * SoundPlayer channels, and draws the shared window and command widgets from the game form's main
 * image. A soft-key press is recognised by comparing the text shown on each soft key with an entry
 * of softLabels_.
 */
namespace main {
using bririlin.unity.form;
using bririlin.unity.ui;
using form;

	/**
	 * アプリのデータ。ゲーム画面、共通リソース、保存データ (システム / ゲーム)、音、画面の撮影を受け持つ。
	 */
	public class AppData {
		/** ソフトキーの表示 (添字で指す。0 は表示なし) */
		public static string[] softLabels_ = {
			"", "", "", "戻る", "", "", "", "セーブ", "メニュー", "サイト",
			"説明", "社員", "切替", "", "", "閉じる",
		};

		private const string SYSTEM_FILE = "system.sav";		//システムの保存データ
		private const string GAME_FILE = "game.sav";			//ゲームの保存データ
		private const string AUTO_FILE = "auto.sav";			//ゲームのオートセーブ
		private const string CAPTURE_FILE = "capture.png";		//撮影した画面

		private static AppData instance_;

		public GameForm frmGame_;
		/** 共通リソース (seb 0: シェアの確認に出るキャラ) */
		public ResourceManager resGame_;
		public SaveSlot sysSave_ = new SaveSlot();
		public SaveSlot save_ = new SaveSlot();

		// 画面のシェア
		public string capText = "この画面を撮影してシェアしますか？";
		public int capCount;
		public bool captchaFlag;
		public bool captchaFlag2;
		public bool captchaSheen;

		/** 前回までのシステムの保存データを読み、GetInstance で返すものにする */
		public AppData() {
			sysSave_.Load(SYSTEM_FILE);
			// One sprite on the "game" image: at (0,0), 32×32, with 2 frames.
			resGame_ = new ResourceManager("game", new int[] { 0, 0, 32, 32, 2 });
			// Set last; a newer AppData replaces the earlier one as the current instance.
			instance_ = this;
		}

		public static AppData GetInstance() {
			return instance_;
		}

		public static int Clamp(int v, int min, int max) {
			// For example, Clamp(300, 0, 255) gives 255; if min is greater than max, values below
			// min still get min.
			return v < min ? min : v > max ? max : v;
		}

		public static int ClampMax(int v, int max) {
			return v > max ? max : v;
		}

		#region 保存
		public void SaveSystem() {
			sysSave_.Save(SYSTEM_FILE);
		}

		/** save_ を保存する。auto ならオートセーブの欄 */
		public void SaveGame(bool auto) {
			save_.Save(auto ? AUTO_FILE : GAME_FILE);
		}

		/** 保存したゲームを save_ に読む。無ければ false */
		public bool LoadGame(bool auto) {
			return save_.Load(auto ? AUTO_FILE : GAME_FILE);
		}

		public long GetHighScore() {
			return GameForm.KirokuSuzi[0];
		}

		public long GetMoneyHighScore() {
			return GameForm.KirokuSuzi[1];
		}

		/** ネットのランキングに登録したスコア */
		public long GetNetHighScore() {
			return GameForm.KirokuTouroku[0];
		}

		public long GetMoneyNetHighScore() {
			return GameForm.KirokuTouroku[1];
		}
		#endregion 保存

		#region 音
		// 音はサウンド番号のクリップ (Resources の sound/番号)。BGM 0～6 はチャンネル 0、効果音 7～17 はチャンネル 1

		public void PlayBgm(int bgm) {
			// The clip is loaded by number from Resources on each call; channel 0 loops and
			// replaces the BGM that was playing.
			SoundPlayer.GetInstance().Play(0, UnityEngine.Resources.Load<UnityEngine.AudioClip>("sound/" + bgm));
		}

		public void PlaySe(int se) {
			SoundPlayer.GetInstance().Play(1, UnityEngine.Resources.Load<UnityEngine.AudioClip>("sound/" + se));
		}

		/** ジングルを鳴らし、8 (喜び) と 9 (悲しみ) の間は BGM を消音する。戻すのはゲーム画面 (Ch_extraSeTime) */
		public void PlayJingle(int se) {
			PlaySe(se);
			// Only jingles 8 and 9 record a start time and mute the BGM; any other number just
			// plays as a sound effect.
			if (se == 8) {
				GameForm.se_happy_start = 1;
				GameForm.se_happy_time = java.lang.JSystem.CurrentTimeMillis();
			} else if (se == 9) {
				GameForm.se_sad_start = 1;
				GameForm.se_sad_time = java.lang.JSystem.CurrentTimeMillis();
			} else {
				return;
			}
			SoundPlayer.GetInstance().SetMute(0, true);
		}
		#endregion 音

		#region フォーム
		/** ソフトキー (表示が softLabels_[labelIndex] のもの) がこのフレームで押されたか */
		public bool IsPushSoftLabel(int labelIndex) {
			Canvas canvas = Canvas.GetInstance();
			// Each soft key is checked on its own: its label must equal the table entry and its
			// key must have pulsed this frame.
			return canvas.GetSoftLabel(0) == softLabels_[labelIndex] && canvas.CheckKeyPulse(Key.SOFT1)
				|| canvas.GetSoftLabel(1) == softLabels_[labelIndex] && canvas.CheckKeyPulse(Key.SOFT2);
		}

		public bool IsTopForm(FormBase form) {
			return FormManager.GetInstance().GetTopForm() == form;
		}

		/** 上に積まれた SubForm をすべて取り除く */
		public void PopAllSubForms() {
			FormManager formMan = FormManager.GetInstance();
			// Stops at the first form that is not a SubForm, leaving the rest of the stack in
			// place.
			while (formMan.GetTopForm() is SubForm) {
				formMan.Pop();
			}
		}

		/** タイトル付きの枠 (中央の 240×240 に幅 w、高さ h、top だけ下げて) */
		public void DrawWindow(Graphics g, int w, int h, int top, string title) {
			// The window is centred on (120,120); e.g. w=200, h=100, top=10 give x=20 and y=80.
			int x = 120 - w / 2, y = 120 - h / 2 + top;
			g.SetColor(70, 84, 79);
			g.FillRect(x - 2, y - 2, w + 5, h + 4);
			g.SetColor(160, 177, 240);
			g.FillRect(x - 1, y - 1, w + 2, h + 1);
			g.SetColor(240, 242, 250);
			g.FillRect(x, y, w, h - 1);
			g.SetColor(146, 173, 213);
			g.FillRect(x, y + 16, w + 1, 1);
			// The title-bar strip is copied from the main image at (0,52). For widths of 121 or
			// more, a second copy at x+120 covers the rest.
			frmGame_.DrawImage(g, GameForm.imgMain, x, y, 0, 52, w - 2, 16);
			if (w - 1 >= 120) {
				frmGame_.DrawImage(g, GameForm.imgMain, x + 120, y, 0, 52, w - 120, 16);
			}
			g.SetColor(0, 0, 100);
			g.DrawString(title, 120, y + 4, Graphics.HCENTER);
			g.SetColor(0, 0, 0);
		}

		/**
		 * コマンドのボタン。選ばれていれば (active) 下地を塗り、cursor なら左にカーソルを点滅させる
		 * @return 枠 (左, 上, 右, 下)
		 */
		public int[] DrawCommand(Graphics g, string s, int x, int y, int anchor, bool active, int margin, bool cursor, FormBase form, int loopCounter) {
			Font font = g.GetFont(null);
			int w = font.StringWidth(s) + margin * 2;
			int h = font.GetSize() + margin * 2;
			if ((anchor & Graphics.HCENTER) != 0) {
				// The anchor moves the left edge: HCENTER moves it by half the width and RIGHT by
				// the whole width; otherwise x is already the left edge.
				x -= w / 2;
			} else if ((anchor & Graphics.RIGHT) != 0) {
				x -= w;
			}
			if (active) {
				g.SetColor(159, 189, 255);
				g.FillRect(x, y, w, h);
				// Makes the cursor blink: it shows for 8 counter steps, then hides for the next 8.
				if (cursor && loopCounter / 8 % 2 == 0) {
					frmGame_.DrawImage(g, GameForm.imgMain, x - 18, y + (h - 10) / 2, 66, 0, 16, 10);
				}
			}
			g.SetColor(37, 35, 54);
			g.DrawString(s, x + margin, y + margin);
			// The order is left, top, right, bottom, which matches the WNDRET_BOX_* indices in
			// MyFormBase.
			return new int[] { x, y, x + w, y + h };
		}
		#endregion フォーム

		#region 撮影
		/** 今の画面を撮影する */
		public void Capture() {
			// Unity's ScreenCapture writes the screen to the fixed capture file name.
			UnityEngine.ScreenCapture.CaptureScreenshot(CAPTURE_FILE);
		}
		#endregion 撮影
	}
}
