using java.io;
using java.lang;
using bririlin.unity.io;
using bririlin.unity.ui;
using bririlin.unity.util;

namespace form {
	public partial class GameForm : MyFormBase {
		// 人物・吹き出しの画像（体は [体][ポーズ] 16x32 で体の後の行の 0 番が影、顔は [顔][ポーズ] 16x32、吹き出しは FukiCX/CY から）
		public static Image imgHuman_;
		public static Image imgFace_;
		public static Image imgFuki_;
		public const int FUKI_HEIGHT = 21;		// 吹き出しの高さ

		int oldKey_;						// 前のフレームのキー状態
		bool askName_;						// 続きからの画面を閉じたら会社名を聞く
		int[] objecOrder_ = new int[0];		// 描く順のオブジェ
		int objecOrderMax_;

		#region フォーム
		public override bool Init() {
			base.Init();
			// システムデータ
			GameLoad(LOAD_MODE_SYSTEM, 0);
			// 設定（音量は LoadSystemData、画面のフィルタは ints[14]）
			GameSpeed = apdat_.sysSave_.ints[12];
			pad_.SetMode(apdat_.sysSave_.ints[13]);
			if (KidouKaisuu == 0) {
				// 初回起動の音量
				SoundVolume[0] = 3;
				SoundVolume[1] = 3;
			}
			KidouKaisuu++;
			SaveSystemData();
			for (int i = 0; i < 2; i++) {
				SoundPlayer.GetInstance().SetVolume(i, SoundVolume[i] * 51);
				SoundPlayer.GetInstance().SetMute(i, SoundVolume[i] == 0);
			}
			canvas_.SetLinearFilterEnable(apdat_.sysSave_.ints[14] == 1);

			// 画像
			imgMain = Image.CreateImage("main");
			imgMain2 = Image.CreateImage("main2");
			imgInterface = Image.CreateImage("interface");
			imgJobType = Image.CreateImage("jobtype");
			imgHuman_ = Image.CreateImage("human");
			imgFace_ = Image.CreateImage("face");
			imgFuki_ = Image.CreateImage("fuki");

			// ニューゲーム
			NewGame();
			if (KirokuLoadGame == 1 || KirokuLoadAuto == 1) {
				// セーブがあれば続きから（ModeForm 101）。欄を選ぶとそれを読み、ソフトキー2で閉じるとこのニューゲームの会社名の入力へ（Resume）
				StatusX = KirokuLoadAuto == 1 ? 0 : 1;
				ModeForm = 101;
				askName_ = true;
			} else {
				// 会社名の入力。入力が済むと最初のフレームで秘書の紹介（EventMode 14）が始まる
				PanelMode = 1;
				SetPanel();
			}
			SoftKeyChange();
			return true;
		}

		public override bool Update() {
			base.Update();
			if (twitted_ == 1) {
				// メニューの「撮影」
				twitted_ = 0;
				Push(SubForm.MakeShareWindow(0));
				return true;
			}
			UpdateKey();
			MainProcess();
			if (ModeMenu != 0 || ModeForm != 0) {
				// メニューとウィンドウはサブフォームが動かす（閉じると自分で抜ける）
				SubForm form = new SubForm(SubForm.TYPE_FORMS);
				form.oldKey_ = oldKey_;
				Push(form);
			}
			return true;
		}

		public override bool Resume() {
			base.Resume();
			// サブフォームが見たキー状態から続ける
			oldKey_ = KeyState();
			if (askName_ && ModeForm == 0) {
				// 続きからを読まずに閉じた：ニューゲームの会社名の入力
				askName_ = false;
				PanelMode = 1;
				SetPanel();
				SoftKeyChange();
			}
			return true;
		}

		public override bool Finish() {
			base.Finish();
			return true;
		}

		// キーの状態（DoJa のキーコードのビット）
		int KeyState() {
			Canvas cu = Canvas.GetInstance();
			int cc = 0;
			for (int ca = 0; ca < 32; ca++) {
				if (cu.CheckKeyState(1 << ca)) {
					cc |= 1 << ca;
				}
			}
			return cc;
		}

		// キー状態の変化からキーイベントを発生させる（SubForm.UpdateKey と同じ）
		void UpdateKey() {
			int cc = KeyState();
			for (int i = 0; i < 32; i++) {
				if ((cc & (1 << i)) != (oldKey_ & (1 << i))) {
					ProcessEvent((cc & (1 << i)) != 0 ? 3 : 2, 1 << i);
				}
			}
			oldKey_ = cc;
		}
		#endregion

		#region 描画
		public override void Draw(Graphics g) {
			base.Draw(g);
			int w = view_.GetGameWidth();
			int h = view_.GetGameHeight();
			g.SetOrigin((w - 240) / 2, (h - 240) / 2);
			g.SetClip(0, 0, 240, 240);
			if (MainMode == 3) {
				DrawHappyou(g);
			} else if (MainMode == 4) {
				DrawDex(g);
			} else {
				DrawOffice(g);
			}
			g.ClearClip();
			g.SetOrigin(0, 0);
		}

		// 事務所
		void DrawOffice(Graphics g) {
			int i, j;
			int w = view_.GetGameWidth();
			int h = view_.GetGameHeight();
			g.SetColor(Graphics.GetColorOfRGB(0, 0, 0));
			FillRect(g, 0, 0, 240, 240);
			DrawImage(g, imgBihin_[0], 0, 0, 0, 0, 240, 240);

			// オブジェを奥から順に（並びは人が動くので毎回直す）
			if (ObjecRefresh != 0) {
				ObjecRefresh = 0;
				objecOrder_ = new int[ObjecEnabled.Length];
				objecOrderMax_ = 0;
				for (i = 0; i < ObjecMax; i++) {
					if (ObjecEnabled[i] != 0) {
						objecOrder_[objecOrderMax_++] = i;
					}
				}
			}
			for (i = 1; i < objecOrderMax_; i++) {
				for (j = i; j > 0 && ObjecY[objecOrder_[j]] + ObjecSY[objecOrder_[j]] < ObjecY[objecOrder_[j - 1]] + ObjecSY[objecOrder_[j - 1]]; j--) {
					int swap = objecOrder_[j];
					objecOrder_[j] = objecOrder_[j - 1];
					objecOrder_[j - 1] = swap;
				}
			}
			for (i = 0; i < objecOrderMax_; i++) {
				int o = objecOrder_[i];
				if (ObjecVisible[o] == 0) {
					continue;
				}
				int x = ObjecX[o] + ObjecZX[o];
				int y = ObjecY[o] + ObjecZY[o];
				if (ObjecSyurui[o] == 1) {
					int t = ObjecPoint[o];
					DrawHuman(g, x, y, HumanFaceG[t], HumanBodyG[t], ObjecAnime[o]);
				} else {
					DrawImage(g, ObjecImage(ObjecSyurui[o]), x, y, ObjecCX[o], ObjecCY[o], ObjecWX[o], ObjecWY[o]);
				}
			}

			// 開発のポイントと吹き出し
			for (i = 0; i < HumanMax; i++) {
				if (HumanEnabled[i] == 0) {
					continue;
				}
				int x = ObjecX[HumanObjec[i]];
				int y = ObjecY[HumanObjec[i]];
				if (HumanBallTime[i] > 0) {
					DrawBall(g, x, y, HumanBallTime[i], HumanBallIndex[i], HumanBallNumber[i]);
				}
				if (HumanFukiTime[i] > 0) {
					DrawFukidashi(g, x + 8 - (FukiWX[HumanFukiIndex[i]] + 24) / 2, y - FUKI_HEIGHT, HumanFukiIndex[i], 0, 0);
				}
			}

			// お知らせ
			if (MessageTime[0] > 0) {
				g.SetColor(Graphics.GetColorOfRGB(255, 255, 240));
				FillRect(g, 0, 24, 240, 16);
				if (MessageGraph[0] > 0) {
					DrawImage(g, imgMain, 3, 25, 56 + 14 * MessageGraph[0], 69, 14, 14);
				}
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				DrawString(g, MessageText[0], 120, 37, -1);
			}

			// 上のバー：研究データ、日付、資金（画面の上端）
			g.ClearClip();
			g.SetOrigin((w - 240) / 2, 0);
			DrawImage(g, imgInterface, 0, 0, 0, 0, 240, 22);
			DrawImage(g, imgMain, 2, 2, 132, 129, 18, 18);
			DrawNumber(g, KaishaData, 22 + 27, 6);
			g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
			DrawString(g, StringUtil.Replace(LT("<0>年 <1>月 <2>週"), (TimeDay / DebugFaceMax + 1) + "\t" + (TimeDay / 4 - TimeDay / DebugFaceMax * 12 + 1) + "\t" + (TimeDay % 4 + 1)), 110, 16, -1);
			DrawString(g, YEN("万円", Shikin), 236, 16, 1);

			// 下のバー：情報バー（画面の下端）
			g.SetOrigin((w - 240) / 2, h - 240);
			DrawImage(g, imgInterface, 0, 199, 0, 22, 240, 41);
			DrawInfo(g);
			if (MainMode == 0 && ModeForm == 0 && ModeMenu == 0 && PanelMode == 0) {
				surface.GameView.AddTouch(g, 2, 0, 199, 220, 41);
				surface.GameView.AddTouch(g, 23, 222, 201, 16, 18, 17);
				surface.GameView.AddTouch(g, 1, 222, 220, 16, 18, 19);
				g.SetOrigin((w - 240) / 2, (h - 240) / 2);
				// 事務所を触るとメニュー
				surface.GameView.AddTouch(g, 6, 0, 22, 240, 177, 22);
			}
		}

		// オブジェの種類の画像（2 椅子、4 パソコン、5～ 机）
		Image ObjecImage(int syurui) {
			if (syurui == 2) {
				return imgBihin_[1];
			}
			if (syurui == 4) {
				return imgBihin_[3];
			}
			return imgBihin_[2];
		}

		// 開発のポイント（パソコンから飛び出す）
		void DrawBall(Graphics g, int x, int y, int time, int index, int number) {
			int by = y - 4 - (time < 15 ? time : 15) * 2;
			if (index == 6) {
				DrawImage(g, imgMain, x - 1, by, 132, 129, 18, 18);
			} else if (index == 5) {
				DrawImage(g, imgMain, x - 1, by, 132 + 18 * 4, 111, 18, 18);
			} else {
				DrawImage(g, imgMain, x - 1, by, 132 + 18 * index, 111, 18, 18);
			}
			DrawNumber(g, number, x + 17 + StringEx.Length(number + "") * 9, by + 4);
		}

		// 数字の画像（右端 x）
		void DrawNumber(Graphics g, int n, int x, int y) {
			do {
				x -= 9;
				DrawImage(g, imgMain, x, y, n % 10 * 10, 139, 10, 11);
				n /= 10;
			} while (n > 0);
		}

		// 情報バー
		void DrawInfo(Graphics g) {
			if (InfoIndex >= InfoMax) {
				return;
			}
			int dy = 0;
			if (InfoTime > 0) {
				dy = (InfoKeyFlag == 1 ? -InfoTime : InfoTime) * 2;
			}
			g.SetClip(0, 199, 240, 41);
			int k = InfoList[InfoIndex];
			g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
			if (InfoMode[InfoIndex] == 2) {
				DrawString(g, KaishaName, 8, 216 + dy);
				DrawString(g, StringUtil.Replace(LT("ファン <0>"), UNI("人", KaishaFanMax)), 8, 233 + dy);
				DrawString(g, StringUtil.Replace(LT("人気 <0>"), JString.ValueOf(KaishaNinki)), 214, 233 + dy, 1);
			} else if (InfoMode[InfoIndex] == 0) {
				string name;
				if (KikakuMode == 5) {
					name = AnkenName[ZyuchuAnken[KikakuZyuchu]];
				} else if (KikakuMode == 7 || KikakuMode == 8) {
					name = LT("自社ハード");
				} else {
					name = ZyanruName[KikakuZyanru] + " " + NaiyoName[KikakuNaiyo];
				}
				DrawString(g, LT("開発中 ") + name, 8, 216 + dy);
				if (KikakuMode == 0) {
					DrawString(g, KikakuSigotoNow * 100 / KikakuSigotoMax + "%", 214, 216 + dy, 1);
				}
				// おもしろさ、独創性、グラフィック、サウンドとバグ
				for (int i = 0; i < 4; i++) {
					DrawImage(g, imgMain, 8 + 42 * i, 222 + dy, 54 + 15 * i, 95, 14, 14);
					DrawString(g, JString.ValueOf(KikakuPara[i]), 46 + 42 * i, 235 + dy, 1);
				}
				DrawString(g, LT("ﾊﾞｸﾞ ") + KikakuPara[4], 214, 235 + dy, 1);
			} else if (InfoMode[InfoIndex] == 1) {
				int n = HanbaiGame[k];
				DrawString(g, GameTitle[n], 8, 216 + dy);
				DrawString(g, LT("今週 ") + JG_hon(HanbaiWeekly[k][0]), 8, 233 + dy);
				DrawString(g, LT("累計 ") + JG_hon(GameSyukka[n]), 214, 233 + dy, 1);
			} else if (InfoMode[InfoIndex] == 3) {
				int n = HardPointIndex[MyHardPoint];
				DrawString(g, HardName[n], 8, 216 + dy);
				DrawString(g, LT("累計 ") + UNI("万台", HardSyukka[n] / 10000), 214, 233 + dy, 1);
			}
			g.ClearClip();
			DrawImage(g, imgMain, 226, 205, 20, 0, 4, 8);
			DrawImage(g, imgMain, 226, 226, 16, 0, 4, 8);
		}

		// ハード発表会と日本ゲーム発展大賞の会場（MainMode 3）
		void DrawHappyou(Graphics g) {
			int w = view_.GetGameWidth();
			int h = view_.GetGameHeight();
			if (ModeForm == 0) {
				FormTime++;
			}
			g.SetColor(Graphics.GetColorOfRGB(20, 20, 40));
			FillRect(g, 0, 0, 240, 240);
			DrawImage(g, imgEvent, 20, 40, 0, 0, 200, 80);
			if (DexIndex == 0) {
				if (HardHappyouOpen == 1) {
					int k = HardGraph[HardIndex];
					SetImage_Hardware(imgHard[k], k);
					DrawImage(g, imgHard[k], 120 - imgHard[k].GetWidth() / 2, 80 - imgHard[k].GetHeight() / 2, 0, 0, imgHard[k].GetWidth(), imgHard[k].GetHeight());
				}
			} else if (DexPanelMode > 0) {
				// 受賞パネル
				string[] taisyo = new string[] { "ﾃﾞｻﾞｲﾝ賞", "音楽賞", "ｸｿｹﾞｰﾑ賞", "準ｸﾞﾗﾝﾌﾟﾘ", "ｸﾞﾗﾝﾌﾟﾘ" };
				DexPanelTime++;
				g.SetColor(Graphics.GetColorOfRGB(240, 200, 60));
				FillRect(g, 60, 52, 120, 56);
				g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
				FillRect(g, 62, 54, 116, 52);
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				DrawString(g, LT(taisyo[DexTaisyoMode]), 120, 72, -1);
				if (DexPanelMode == 3 && DexPanelTime >= 4) {
					int n = DexZyusyoGame[DexTaisyoMode];
					DrawString(g, n >= 0 ? GameTitle[n] : TaisyoCorpName[-n - 1], 120, 96, -1);
				}
			}
			DrawHuman(g, 40, 104, 32, 20, HardHappyouHand == 1 ? 17 : 8 + KeyAnimeT / 6 % 2);

			g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
			FillRect(g, 16, 172, 208, 40);
			g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
			DrawString(g, HardHappyouMemo, 120, 198, -1);
			if (FormTime >= 7 && KeyAnimeT / 6 % 2 == 0) {
				DrawImage(g, imgMain, 210, 204, 60, 0, 6, 3);
			}
			if (ModeForm == 0 && ModeMenu == 0) {
				surface.GameView.AddTouch(g, 4, 0, -(h - 240) / 2, 240, h);
			}
		}

		// ゲームデックス（MainMode 4）
		void DrawDex(Graphics g) {
			int i, j;
			g.SetColor(Graphics.GetColorOfRGB(200, 200, 210));
			FillRect(g, 0, 0, 240, 240);
			g.SetColor(Graphics.GetColorOfRGB(150, 150, 170));
			FillRect(g, 0, 150, 240, 90);
			DrawImage(g, imgEvent, 21, 40, 0, 0, 198, 82);
			g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
			DrawString(g, KaishaName, 120, 134, -1);
			DrawString(g, StringUtil.Replace(LT("来場者 <0>"), UNI("人", GameDexHuman)), 120, 20, -1);
			if (DexSaikoTime > 0 && KeyAnimeT / 6 % 2 == 0) {
				g.SetColor(Graphics.GetColorOfRGB(255, 55, 55));
				DrawString(g, LT("過去最高!!"), 120, 36, -1);
			}
			// 手前ほど後に描く
			int[] order = new int[HumanDexX.Length];
			for (i = 0; i < order.Length; i++) {
				order[i] = i;
				for (j = i; j > 0 && HumanDexY[order[j]] < HumanDexY[order[j - 1]]; j--) {
					int swap = order[j];
					order[j] = order[j - 1];
					order[j - 1] = swap;
				}
			}
			for (i = 0; i < order.Length; i++) {
				int t = order[i];
				if (HumanDexMode[t] == 0) {
					continue;
				}
				DrawHuman(g, HumanDexX[t] / 10 - 8, HumanDexY[t] / 10 - 30, HumanDexFaceG[t], HumanDexBodyG[t], HumanDexAnime[t]);
			}
			for (i = 0; i < HumanDexX.Length; i++) {
				if (HumanDexFukiTime[i] > 0) {
					HumanDexFukiTime[i]--;
					DrawFukidashi(g, HumanDexX[i] / 10 - (FukiWX[HumanDexFukiIndex[i]] + 24) / 2, HumanDexY[i] / 10 - 30 - FUKI_HEIGHT, HumanDexFukiIndex[i], 0, 0);
				}
			}
		}
		#endregion

		#region 描画の道具
		public void DrawImage(Graphics g, Image img, int dx, int dy, int sx, int sy, int w, int h) {
			if (img == null) {
				return;	// 毎週捨てられた画像（読み込み前）
			}
			g.DrawImage(img, dx, dy, sx, sy, w, h);
		}

		// (sx,sy,sw,sh) を (dx,dy,dw,dh) に拡大縮小して描く
		public void DrawImage(Graphics g, Image img, int dx, int dy, int dw, int dh, int sx, int sy, int sw, int sh) {
			if (img == null) {
				return;
			}
			g.DrawImage(img, dx, dy, dw, dh, sx, sy, sw, sh);
		}

		// 文字列を描く（y はベースライン）
		public void DrawString(Graphics g, string s, int x, int y) {
			DrawString(g, s, x, y, 0);
		}

		/// <param name="anchor">0 = 左端、-1 = 中央、1 = 右端</param>
		public void DrawString(Graphics g, string s, int x, int y, int anchor) {
			int a = 0;
			if (anchor < 0) {
				a = Graphics.HCENTER;
			} else if (anchor > 0) {
				a = Graphics.RIGHT;
			}
			g.DrawString(s, x, y - g.GetFont(null).GetSize(), a);
		}

		// 小さい文字で描く
		public void DrawStringS(Graphics g, string s, int x, int y) {
			DrawStringS(g, s, x, y, 0);
		}

		public void DrawStringS(Graphics g, string s, int x, int y, int anchor) {
			int size = g.GetFont(null).GetSize();
			g.PushFont(10);
			DrawString(g, s, x, y, anchor);
			g.PushFont(size);
		}

		// 本数（JG_hon）を右端 x に描く（anchor は常に 5）
		public void DrawString_(Graphics g, string s, int x, int y, int anchor) {
			DrawString(g, s, x, y, 1);
		}

		public void FillRect(Graphics g, int x, int y, int w, int h) {
			g.FillRect(x, y, w, h);
		}

		public void SetOrigin(Graphics g, int x, int y) {
			g.SetOrigin(x, y);
		}

		// 人物を描く（x,y は 16x32 の左上）
		public void DrawHuman(Graphics g, int x, int y, int face, int body, int pose) {
			DrawHuman(g, x, y, face, body, pose, 1);
		}

		/// <param name="kage">1 = 足元に影を描く</param>
		public void DrawHuman(Graphics g, int x, int y, int face, int body, int pose, int kage) {
			if (kage != 0) {
				DrawImage(g, imgHuman_, x, y, 0, DebugBodyMax * 32, 16, 32);
			}
			DrawImage(g, imgHuman_, x, y, pose * 16, body * 32, 16, 32);
			DrawImage(g, imgFace_, x, y, pose * 16, face * 32, 16, 32);
		}

		// 吹き出し（x,y は左上、幅は FukiWX+24）
		public static void DrawFukidashi(Graphics g, int x, int y, int id, int t1, int t2) {
			g.DrawImage(imgFuki_, x, y, FukiCX[id], FukiCY[id], FukiWX[id] + 24, FUKI_HEIGHT);
		}

		// 本数の表示
		public static string JG_hon(long n) {
			return UNI(LT("本"), n);
		}
		#endregion

		#region セーブ・ロード
		/// <param name="id">0 = システム、1 = セーブ、2 = 中断</param>
		public void GameSave(int id) {
			if (id == 0) {
				SaveSystemData();
			} else {
				SaveGameData(id);
			}
		}

		// 毎週の中断データ
		public void AutoSave() {
			KirokuLoadAuto = 1;
			KirokuLoadAutoName = KaishaName;
			KirokuLoadAutoMoney = Shikin;
			KirokuLoadAutoDay = TimeDay;
			GameSave(0);
			GameSave(2);
		}

		// LoadSystemData が読む順に書く
		public void SaveSystemData() {
			ByteArrayOutputStream outputstream = new ByteArrayOutputStream();
			DataOutputStream stream2 = new DataOutputStream((OutputStream)outputstream);
			try {
				stream2.WriteInt(SaveVersion);
				stream2.WriteInt(ResourceVersion);
				stream2.WriteInt(KirokuLoadGame);
				stream2.WriteUTF(KirokuLoadGameName);
				stream2.WriteInt(KirokuLoadGameDay);
				stream2.WriteLong(KirokuLoadGameMoney);
				stream2.WriteInt(KirokuLoadAuto);
				stream2.WriteUTF(KirokuLoadAutoName);
				stream2.WriteInt(KirokuLoadAutoDay);
				stream2.WriteLong(KirokuLoadAutoMoney);
				stream2.WriteInt(KidouKaisuu);
				stream2.WriteInt(0);
				stream2.WriteInt(SoundVolume[0]);
				stream2.WriteInt(SoundVolume[1]);
				stream2.WriteUTF(KirokuName[0]);
				stream2.WriteUTF(KirokuName[1]);
				for (int i = 0; i < KirokuTouroku.Length; i++) {
					stream2.WriteInt(KirokuSuzi[i]);
					stream2.WriteInt(KirokuTouroku[i]);
				}
				stream2.WriteInt(KirokuHoukouPoint);
				for (int j = 0; j < 4*6; j++) {
					stream2.WriteInt(KirokuZyanruLevel[j]);
				}
				for (int k = 0; k < 4*4*6; k++) {
					stream2.WriteInt(KirokuNaiyoLevel[k]);
				}
				((OutputStream)outputstream).Flush();
				apdat_.sysSave_.bins[0] = outputstream.ToByteArray();
				// 設定のうちゲームスピードとパッドの種類（画面のフィルタは ints[14]）
				apdat_.sysSave_.ints[12] = GameSpeed;
				apdat_.sysSave_.ints[13] = pad_.GetMode();
				apdat_.SaveSystem();
			} finally {
				outputstream.Close();
				stream2.Close();
			}
		}

		// SaveGameData が書いた順に読む（内容データは読み込み済みであること）
		public void LoadGameData(int id) {
			if (!apdat_.LoadGame(id == 2)) {
				// この欄にはまだセーブが無い
				return;
			}
			askName_ = false;
			ByteArrayInputStream inputstream = new ByteArrayInputStream(apdat_.save_.bins[0]);
			DataInputStream stream2 = new DataInputStream((InputStream)inputstream);
			try {
				SaveVersion = stream2.ReadInt();
				GameSpeed = stream2.ReadInt();
				TimeDay = stream2.ReadInt();
				TimeHour = stream2.ReadInt();
				ObjecMax = stream2.ReadInt();
				for (int i = 0; i < ObjecEnabled.Length; i++) {
					ObjecEnabled[i] = 0;
				}
				for (int i = 0; i < ObjecMax; i++) {
					ObjecEnabled[i] = stream2.ReadInt();
					if (ObjecEnabled[i] != 0) {
						ObjecX[i] = stream2.ReadInt();
						ObjecY[i] = stream2.ReadInt();
						ObjecCX[i] = stream2.ReadInt();
						ObjecCY[i] = stream2.ReadInt();
						ObjecWX[i] = stream2.ReadInt();
						ObjecWY[i] = stream2.ReadInt();
						ObjecZX[i] = stream2.ReadInt();
						ObjecZY[i] = stream2.ReadInt();
						ObjecSY[i] = stream2.ReadInt();
						ObjecEnabled[i] = stream2.ReadInt();
						ObjecVisible[i] = stream2.ReadInt();
						ObjecUpDown[i] = stream2.ReadInt();
						ObjecSyurui[i] = stream2.ReadInt();
						ObjecAnime[i] = stream2.ReadInt();
						ObjecPoint[i] = stream2.ReadInt();
					}
				}
				ObjecRefresh = 1;
				OfficeObjecMax = stream2.ReadInt();
				for (int j = 0; j < OfficeObjecMax; j++) {
					OfficeObjecList[j] = stream2.ReadInt();
				}
				HoukouPointMax = stream2.ReadInt();
				for (int k = 0; k < HoukouPoint.Length; k++) {
					HoukouPoint[k] = stream2.ReadInt();
				}
				for (int m = 0; m < DeskSyain.Length; m++) {
					DeskSyain[m] = stream2.ReadInt();
					DeskObjec[m] = stream2.ReadInt();
					ChairMainObjec[m] = stream2.ReadInt();
					ChairSubObjec[m] = stream2.ReadInt();
					PCObjec[m] = stream2.ReadInt();
				}
				GameDexHuman = stream2.ReadInt();
				GameDexSaiko = stream2.ReadInt();
				InfoIndex = stream2.ReadInt();
				BosyuMax = stream2.ReadInt();
				BosyuKetteiIndex = stream2.ReadInt();
				BosyuKetteiDay = stream2.ReadInt();
				SyainMax = stream2.ReadInt();
				for (int n = 0; n < SyainMax; n++) {
					if (SyainSyurui[n] <= 2) {
						SyainEnabled[n] = stream2.ReadInt();
						SyainZisya[n] = stream2.ReadInt();
						SyainKyuryo[n] = stream2.ReadInt();
						SyainSuperMax[n] = stream2.ReadInt();
						SyainJobType[n] = stream2.ReadInt();
						SyainHuman[n] = stream2.ReadInt();
						SyainMyDesk[n] = stream2.ReadInt();
						for (int num6 = 0; num6 < SyainJobLevel[n].Length; num6++) {
							SyainJobLevel[n][num6] = stream2.ReadInt();
						}
						SyainGoalHome[n] = stream2.ReadInt();
						for (int num7 = 0; num7 < SyainPara[n].Length; num7++) {
							SyainPara[n][num7] = stream2.ReadInt();
							SyainEduPara[n][num7] = stream2.ReadInt();
						}
					}
				}
				for (int num8 = 0; num8 < ZisyaSyain.Length; num8++) {
					ZisyaSyain[num8] = stream2.ReadInt();
					ZisyaYoyakuHonou[num8] = stream2.ReadInt();
				}
				for (int num9 = 0; num9 < 2; num9++) {
					VisitorHuman[num9] = stream2.ReadInt();
					VisitorMode[num9] = stream2.ReadInt();
					VisitorTime[num9] = stream2.ReadInt();
				}
				GameKakoZinko = stream2.ReadInt();
				for (int num10 = 0; num10 < 10; num10++) {
					GameZinko[num10 % 5][num10 / 5] = stream2.ReadInt();
				}
				KaishaName = stream2.ReadUTF();
				KaishaZisyaMax = stream2.ReadInt();
				KaishaProjectMax = stream2.ReadInt();
				KaishaNinki = stream2.ReadInt();
				KaishaOffice = stream2.ReadInt();
				KaishaPC = stream2.ReadInt();
				KaishaDesk = stream2.ReadInt();
				KaishaChair = stream2.ReadInt();
				KaishaData = stream2.ReadInt();
				KaishaHardMax = stream2.ReadInt();
				KaishaUriage = stream2.ReadLong();
				for (int num11 = 0; num11 < KaishaHoukouData.Length; num11++) {
					KaishaHoukouData[num11] = stream2.ReadInt();
				}
				KaishaHatubai = stream2.ReadInt();
				KaishaDendou = stream2.ReadInt();
				KaishaBestGameName = stream2.ReadUTF();
				KaishaBestGameHonsu = stream2.ReadInt();
				for (int num12 = 0; num12 < KaishaBestHonsu.Length; num12++) {
					KaishaBestName[num12] = stream2.ReadUTF();
					KaishaBestHonsu[num12] = stream2.ReadInt();
					KaishaBestProject[num12] = stream2.ReadInt();
				}
				for (int num13 = 0; num13 < KaishaParaBest.Length; num13++) {
					KaishaParaBest[num13] = stream2.ReadInt();
				}
				KikakuHiyou = stream2.ReadInt();
				KikakuHard = stream2.ReadInt();
				KikakuZyanru = stream2.ReadInt();
				KikakuNaiyo = stream2.ReadInt();
				KikakuCPU = stream2.ReadInt();
				KikakuMedia = stream2.ReadInt();
				KikakuKeitai = stream2.ReadInt();
				KikakuSigotoNow = stream2.ReadInt();
				KikakuSigotoMax = stream2.ReadInt();
				KikakuProject = stream2.ReadInt();
				KikakuStartDay = stream2.ReadInt();
				KikakuMode = stream2.ReadInt();
				KikakuSeries = stream2.ReadInt();
				KikakuZyuchu = stream2.ReadInt();
				KikakuNobitaZyuchu = stream2.ReadInt();
				KikakuHousin = stream2.ReadInt();
				KikakuStopTime = stream2.ReadInt();
				for (int num14 = 0; num14 < KikakuNewHardPara.Length; num14++) {
					KikakuNewHardPara[num14] = stream2.ReadInt();
				}
				for (int num15 = 0; num15 < KikakuEventTime.Length; num15++) {
					KikakuEventTime[num15] = stream2.ReadInt();
				}
				for (int num16 = 0; num16 < KikakuZenkaiTime.Length; num16++) {
					KikakuZenkaiTime[num16] = stream2.ReadInt();
				}
				for (int num17 = 0; num17 < KikakuPara.Length; num17++) {
					KikakuPara[num17] = stream2.ReadInt();
				}
				for (int num18 = 0; num18 < KikakuDevSyain.Length; num18++) {
					KikakuDevSyain[num18][0] = stream2.ReadInt();
					KikakuDevSyain[num18][1] = stream2.ReadInt();
					KikakuDevSyain[num18][2] = stream2.ReadInt();
				}
				KikakuRenzokuZyanru = stream2.ReadInt();
				KikakuRenzokuNaiyo = stream2.ReadInt();
				for (int num19 = 0; num19 < KikakuItemTimeP.Length; num19++) {
					KikakuItemTimeP[num19] = stream2.ReadInt();
				}
				AnkenMax = stream2.ReadInt();
				for (int num20 = 0; num20 < AnkenMax; num20++) {
					AnkenKaisu[num20] = stream2.ReadInt();
				}
				ItemMax = stream2.ReadInt();
				for (int num21 = 0; num21 < ItemMax; num21++) {
					ItemHave[num21] = stream2.ReadInt();
				}
				ZyuchuMax = stream2.ReadInt();
				for (int num22 = 0; num22 < ZyuchuEnabled.Length; num22++) {
					ZyuchuEnabled[num22] = stream2.ReadInt();
					if (ZyuchuEnabled[num22] != 0) {
						ZyuchuAnken[num22] = stream2.ReadInt();
						ZyuchuHousyu[num22] = stream2.ReadInt();
						ZyuchuSimekiri[num22] = stream2.ReadInt();
						ZyuchuSimeNobi[num22] = stream2.ReadInt();
						ZyuchuNokoriDay[num22] = stream2.ReadInt();
						for (int num23 = 0; num23 < ZyuchuPara[num22].Length; num23++) {
							ZyuchuPara[num22][num23] = stream2.ReadInt();
						}
					}
				}
				for (int num24 = 0; num24 < 5; num24++) {
					for (int num25 = 0; num25 < 5; num25++) {
						TaisyoZyusyoName[num24][num25] = stream2.ReadUTF();
						TaisyoZyusyoYear[num24][num25] = stream2.ReadInt();
					}
					TaisyoZyusyoMax[num24] = stream2.ReadInt();
				}
				MyHardEnabled = stream2.ReadInt();
				MyHardHanbai = stream2.ReadInt();
				MyHardNinkiLong = stream2.ReadInt();
				MyHardBonus = stream2.ReadInt();
				MyHardNinki = stream2.ReadInt();
				MyHardLong = stream2.ReadInt();
				MyHardKingaku = stream2.ReadInt();
				MyHardMaxSyukka = stream2.ReadInt();
				GameMax = stream2.ReadInt();
				for (int num26 = 0; num26 < GameEnabled.Length; num26++) {
					GameEnabled[num26] = stream2.ReadInt();
					if (GameEnabled[num26] != 0) {
						GameTitle[num26] = stream2.ReadUTF();
						GameSyukka[num26] = stream2.ReadInt();
						GameSeisaku[num26] = stream2.ReadInt();
						GameUriage[num26] = stream2.ReadInt();
						GameHanbai[num26] = stream2.ReadInt();
						GameCrossTen[num26] = stream2.ReadInt();
						GameNinki[num26] = stream2.ReadInt();
						GameHard[num26] = stream2.ReadInt();
						GameZyanru[num26] = stream2.ReadInt();
						GameNaiyo[num26] = stream2.ReadInt();
						GameHardName[num26] = stream2.ReadUTF();
						GameHardGraph[num26] = stream2.ReadInt();
						GameDay[num26] = stream2.ReadInt();
						GameTopChart[num26] = stream2.ReadInt();
						GameSeriesTime[num26] = stream2.ReadInt();
						GameSeriesMoto[num26] = stream2.ReadUTF();
						GameSeriesGame[num26] = stream2.ReadInt();
						GameSeriesEnd[num26] = stream2.ReadInt();
						GameProject[num26] = stream2.ReadInt();
						for (int num27 = 0; num27 < GamePara[num26].Length; num27++) {
							GamePara[num26][num27] = stream2.ReadInt();
						}
					}
				}
				for (int num28 = 0; num28 < HanbaiGame.Length; num28++) {
					HanbaiGame[num28] = stream2.ReadInt();
					if (HanbaiGame[num28] >= 0) {
						HanbaiTime[num28] = stream2.ReadInt();
						HanbaiBonus[num28] = stream2.ReadInt();
						HanbaiLong[num28] = stream2.ReadInt();
						HanbaiMaxLong[num28] = stream2.ReadInt();
						HanbaiNinkiLong[num28] = stream2.ReadInt();
						for (int num29 = 0; num29 < HanbaiWeekly[num28].Length; num29++) {
							HanbaiWeekly[num28][num29] = stream2.ReadInt();
							HanbaiChart[num28][num29] = stream2.ReadInt();
							HanbaiEvent[num28][num29] = stream2.ReadInt();
						}
					}
				}
				for (int num30 = 0; num30 < ZyanruMax; num30++) {
					for (int num31 = 0; num31 < NaiyoMax; num31++) {
						KumiKakoZyanruNaiyo[num30][num31] = (sbyte)stream2.ReadByte();
					}
				}
				for (int num32 = 0; num32 < ZyanruEnabled.Length; num32++) {
					ZyanruEnabled[num32] = stream2.ReadInt();
					ZyanruLevel[num32] = stream2.ReadInt();
					ZyanruHaveHoukou[num32] = stream2.ReadInt();
					ZyanruNinkiNow[num32] = stream2.ReadInt();
				}
				for (int num33 = 0; num33 < NaiyoEnabled.Length; num33++) {
					NaiyoEnabled[num33] = stream2.ReadInt();
					NaiyoLevel[num33] = stream2.ReadInt();
					NaiyoHaveHoukou[num33] = stream2.ReadInt();
					NaiyoNinkiNow[num33] = stream2.ReadInt();
				}
				for (int num34 = 0; num34 < ZyanruListNinki.Length; num34++) {
					ZyanruListNinki[num34] = stream2.ReadInt();
					NaiyoListNinki[num34] = stream2.ReadInt();
				}
				for (int num35 = 0; num35 < HardEnabled.Length; num35++) {
					HardEnabled[num35] = stream2.ReadInt();
					HardLicenseHave[num35] = stream2.ReadInt();
					HardSyukka[num35] = stream2.ReadInt();
					HardNinki[num35] = stream2.ReadInt();
					HardUpNinki[num35] = stream2.ReadInt();
					HardDevelop[num35] = stream2.ReadInt();
					HardDay[num35] = stream2.ReadInt();
				}
				HardName[HardPointIndex[MyHardPoint]] = stream2.ReadUTF();
				HardGraph[HardPointIndex[MyHardPoint]] = stream2.ReadInt();
				HumanMax = stream2.ReadInt();
				HumanKaburanai = stream2.ReadInt();
				for (int num36 = 0; num36 < HumanEnabled.Length; num36++) {
					HumanEnabled[num36] = stream2.ReadInt();
					if (HumanEnabled[num36] != 0) {
						HumanDegree[num36] = stream2.ReadInt();
						HumanObjec[num36] = stream2.ReadInt();
						HumanZisya[num36] = stream2.ReadInt();
						HumanSyain[num36] = stream2.ReadInt();
						HumanSyurui[num36] = stream2.ReadInt();
						HumanVisitor[num36] = stream2.ReadInt();
						HumanFukiTime[num36] = stream2.ReadInt();
						HumanFukiIndex[num36] = stream2.ReadInt();
						HumanMode[num36] = stream2.ReadInt();
						HumanTime[num36] = stream2.ReadInt();
						HumanStop[num36] = stream2.ReadInt();
						HumanWalkLong[num36] = stream2.ReadInt();
						HumanSitChair[num36] = stream2.ReadInt();
						HumanReaction[num36] = stream2.ReadInt();
						HumanWait[num36] = stream2.ReadInt();
						HumanNowPoint[num36] = stream2.ReadInt();
						HumanGoalPoint[num36] = stream2.ReadInt();
						HumanTairyoku[num36] = stream2.ReadInt();
						HumanGoHome[num36] = stream2.ReadInt();
						HumanMeetMode[num36] = stream2.ReadInt();
						HumanRequestMax[num36] = stream2.ReadInt();
						HumanMeetSyain[num36] = stream2.ReadInt();
						HumanBallTime[num36] = stream2.ReadInt();
						HumanBallMode[num36] = stream2.ReadInt();
						HumanBallIndex[num36] = stream2.ReadInt();
						HumanBallNumber[num36] = stream2.ReadInt();
						HumanDevProcess[num36] = stream2.ReadInt();
						HumanX[num36] = stream2.ReadInt();
						HumanY[num36] = stream2.ReadInt();
						HumanPX[num36] = stream2.ReadInt();
						HumanPY[num36] = stream2.ReadInt();
						HumanFaceG[num36] = stream2.ReadInt();
						HumanBodyG[num36] = stream2.ReadInt();
						HumanAnime[num36] = stream2.ReadInt();
						HumanState[num36] = stream2.ReadInt();
						for (int num37 = 0; num37 < HumanAverageX[num36].Length; num37++) {
							HumanAverageX[num36][num37] = stream2.ReadInt();
							HumanAverageY[num36][num37] = stream2.ReadInt();
						}
					}
				}
				for (int num38 = 0; num38 < HelpTalk.Length; num38++) {
					HelpTalk[num38] = stream2.ReadShort();
				}
				for (int num39 = 0; num39 < NewsTalk.Length; num39++) {
					NewsTalk[num39] = stream2.ReadShort();
				}
				for (int num40 = 0; num40 < EventCall.Length; num40++) {
					EventCall[num40] = stream2.ReadInt();
				}
				EventMax = stream2.ReadInt();
				for (int num41 = 0; num41 < EventMode.Length; num41++) {
					EventMode[num41] = stream2.ReadInt();
					EventTemp[num41] = stream2.ReadInt();
					EventTemp2[num41] = stream2.ReadInt();
				}
				Shikin = stream2.ReadInt();
				for (int num42 = 0; num42 < SyusiList.Length; num42++) {
					for (int num43 = 0; num43 < SyusiList[0].Length; num43++) {
						for (int num44 = 0; num44 < SyusiList[0][0].Length; num44++) {
							SyusiList[num42][num43][num44] = stream2.ReadInt();
						}
					}
				}
				for (int num45 = 0; num45 < SyukkaList.Length; num45++) {
					SyukkaList[num45] = stream2.ReadInt();
				}
				for (int num46 = 0; num46 < 2; num46++) {
					SyainName[HumanSyain[VisitorHuman[num46]]] = stream2.ReadUTF();
					SyainFaceG[HumanSyain[VisitorHuman[num46]]] = (sbyte)stream2.ReadByte();
					SyainBodyG[HumanSyain[VisitorHuman[num46]]] = (sbyte)stream2.ReadByte();
				}
			} finally {
				((InputStream)inputstream).Close();
				stream2.Close();
			}
			// セーブにないもの：事務所の通り道、画像、画面の状態
			CallHikkosi(KaishaOffice, 2);
			RefreshEvent[1] = 1;
			GameStart = 1;
			GameInstall = 1;
			MainMode = 0;
			ModeForm = 0;
			ModeMenu = 0;
			SoundPlay(0, -1);
		}

		// ハイスコア（最高売上本数、20年までの最高資産）を記録する
		public void HiScoreSave() {
			bool change = false;
			if (KirokuSuzi[0] < KaishaBestGameHonsu) {
				KirokuSuzi[0] = KaishaBestGameHonsu;
				KirokuName[0] = KaishaBestGameName;
				change = true;
			}
			// 資産は20年の終わりまで（21年1月1週のエンディング（EventMode 30）が最後）
			if (TimeDay <= GameEndYear * DebugFaceMax && KirokuSuzi[1] < Shikin) {
				KirokuSuzi[1] = Shikin;
				KirokuName[1] = KaishaName;
				change = true;
			}
			if (change) {
				SaveSystemData();
			}
		}
		#endregion

		#region 入力パネルなど
		// PanelMode 1 = 会社名、2 = ゲームタイトル、3 = ハード名の入力パネルを開く
		public void SetPanel() {
			string label;
			string text;
			if (PanelMode == 1) {
				label = LT("会社名");
				text = KaishaName;
			} else if (PanelMode == 2) {
				label = LT("ゲームタイトル");
				text = GameTitle[GameIndex];
			} else {
				label = LT("ハード名");
				text = HardName[HardIndex];
			}
			new panel.MainPanel(label, text).Show(Canvas.GetInstance(), delegate(string result) {
				if (StringEx.Length(result) > 0) {
					if (PanelMode == 1) {
						KaishaName = result;
					} else if (PanelMode == 2) {
						GameTitle[GameIndex] = result;
					} else {
						HardName[HardIndex] = result;
					}
				}
				PanelMode = 0;
			});
		}

		// オンラインランキングのページを取る（NetMode の種類、NetPageNow のページ、NetPageOnZibun = 1 なら自分の順位のページ）
		// 応答の2行目が「今のページ,次のページ」。通信の失敗は呼び出し側がメッセージにする
		public void Rank(int TMode) {
			try {
				byte[] recieveData = main.NetSystem.CgiRanking(JString.ValueOf(NetMode), NetPageOnZibun == 1 ? KaishaName : null, JString.ValueOf(NetPageNow < 0 ? 0 : NetPageNow));
				string[] page = main.NetSystem.Split(main.NetSystem.Split(JString.New(recieveData), "\n")[1], ",");
				NetPageNow = JInteger.ParseInt(page[0]);
				NetPageNext = JInteger.ParseInt(page[1]);
				NetPageOnZibun = 0;
				NetPage = 2;
			} finally {
				NetTime = 0;
			}
		}

		// 撮影
		public void CaptureMode(int type) {
			apdat_.Capture();
		}

		// ストアを開く
		public static void Isyoku_Go_Store() {
			Canvas.OpenBrowser(main.NetSystem.GetMarketURL());
		}

		// 今のセーブデータをメッセージと一緒にサーバーへ送る
		public void SendSaveData(string message) {
			Http.Connect(main.NetSystem.CgiRegistURL(message, null), apdat_.save_.bins[0], true);
		}
		#endregion
	}
}
