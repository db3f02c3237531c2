/*
 * Draws one frame of the in-game form screens inside a 240 by 240 area. What it draws depends on
 * the shared static state in GameForm, such as ModeMenu, ModeForm, MenuSubY, StatusY and the
 * employee tables. Each branch paints its screen and also registers touch regions through
 * GameView.AddTouch. Most touch values pack a screen tag into the upper 16 bits and a row or
 * option index into the lower bits. After its own branches, the method calls DrawScreens14To18
 * through DrawScreens45To101 in that order and copies the current ModeForm and MainMode into their
 * Zenkai fields. The PaintNow flag wraps the whole body, so a call that starts while it is nonzero
 * draws nothing and only clears it.
 */
using System;
using java.lang;
using bririlin.common.cfg;
using bririlin.unity.ui;
using bririlin.unity.util;
using bririlin.unity.surface;
using surface;
using cfg;

namespace form {
public partial class SubForm : MyFormBase {
	/// <summary>
	/// The branches are separate if statements rather than an else chain. The side menu driven by
	/// ModeMenu is therefore drawn first, and whichever ModeForm screen matches is drawn over it.
	/// </summary>
	public void DrawFormScreens(bririlin.unity.ui.Graphics g) {
		JRuntime rt = JRuntime.GetRuntime();

		// PaintNow is set to 1 here and cleared at the end of the method. If it is already nonzero
		// on entry, the whole body is skipped and only the reset at the bottom runs.
		if (GameForm.PaintNow == 0) {
			GameForm.PaintNow = 1;

			int i, j; int h, m;
		
			// The clip starts at the full screen. Later branches narrow it for faces, sprites and
			// long names, and each one restores it to 0,0,240,240 afterwards.
			g.SetClip(0, 0, 240, 240);

			if (GameForm.ModeMenu != 0) {
				// MenuTime[0] grows by one per frame and is capped at 3. Sizes below are
				// multiplied by MenuTime[0]/3, so the menu opens over three frames; for example,
				// the 78 pixel frame width is drawn as 26, then 52, then 78.
				GameForm.MenuTime[0]++;
				if (GameForm.MenuTime[0] > 3) {
					GameForm.MenuTime[0] = 3;
				}

				h = 5; m = 25;
				GameView.AddTouch(g, 6, 0, -47, 240, view_.GetGameHeight() + 41, 22);
				// The menu has six rows when MyConfig.SHARE is set and five otherwise. The frame
				// height is 25*rows+3, which is 153 for six rows; at MenuTime 1 that gives 153/3-1
				// = 50.
				int rows = MyConfig.SHARE ? 6 : 5;
				g.SetColor(Graphics.GetColorOfRGB(72, 76, 79));
				g.DrawRect(h, m, 78 * GameForm.MenuTime[0] / 3, (25 * rows + 3) * GameForm.MenuTime[0] / 3 - 1);
				g.SetColor(Graphics.GetColorOfRGB(135, 147, 156));
				g.DrawRect(h + 1, m + 1, 76 * GameForm.MenuTime[0] / 3, (25 * rows + 3 - 2) * GameForm.MenuTime[0] / 3 - 1);
				for (i = 0; i < rows; i++) {
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, h + 1, m + 1 + 25 * i, 76 * GameForm.MenuTime[0] / 3, 26 * GameForm.MenuTime[0] / 3, 0, 10, 58 * GameForm.MenuTime[0] / 3, 20 * GameForm.MenuTime[0] / 3);
					// Each row's touch value puts 25 in the upper 16 bits and the row index in the
					// lower bits. Row 3, for example, gives 1638400+3 = 1638403.
					GameView.AddTouch(g, 8, h + 1, m + 1 + 25 * i, 76 * GameForm.MenuTime[0] / 3, 26 * GameForm.MenuTime[0] / 3, (25 << 16) + i);
				}

				g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
				// The selected-row highlight ignores MenuTime and is always full size. It is
				// placed at y = m+1+25*MenuSubY and taken from source y 30 instead of the y 10
				// used for normal rows.
				apdat_.frmGame_.DrawImage(g, GameForm.imgMain, h + 1, m + 1 + 25 * GameForm.MenuSubY, 76, 26, 0, 30, 58, 20);

				for (i = 0; i < rows; i++) {
					// Row 5 takes its icon from source x 14*(5+2) = 98 instead of the 70 that 14*i
					// would give, so it skips two icons in the strip.
					if (i == 5) {
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, h + 1 + 3 + 3, m + 1 + 3 + 3 + 25 * i, 0 + 14 * (i + 2), 69, 14, 14);
					}
					else {
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, h + 1 + 3 + 3, m + 1 + 3 + 3 + 25 * i, 0 + 14 * i, 69, 14, 14);
					}
					g.SetColor(Graphics.GetColorOfRGB(23, 40, 91));

					String[] test = { "開発", "社員", "行動", "情報", "ｼｽﾃﾑ", "ｻｲﾄへ" };
					// Japanese labels sit at x 40 (5+1+23-18+6+13+10) and y 45+25*i. In the other
					// branch, row 5 moves 8 pixels left to x 32, while the other rows sit at x 52
					// and pass a trailing -1.
					if (Language.Japanese()) {
						// Row 5 always shows the 撮影 label instead of its entry in test.
						if (i == 5) {
							apdat_.frmGame_.DrawString(g, LT("撮影"), h + 1 + 23 - 18 + 6 + 13 + 10, m - 25 + 42 + 3 + 25 * i);
						}
						else {
							apdat_.frmGame_.DrawString(g, LT(test[i]), h + 1 + 23 - 18 + 6 + 13 + 10, m - 25 + 42 + 3 + 25 * i);
						}
					}
					else {
						if (i == 5) {
							apdat_.frmGame_.DrawString(g, LT("撮影"), h + 1 + 23 - 18 + 6 + 13 + 10 - 8, m - 25 + 42 + 3 + 25 * i);
						}
						else {
							apdat_.frmGame_.DrawString(g, LT(test[i]), h + 1 + 23 - 18 + 6 + 13 + 22, m - 25 + 42 + 3 + 25 * i, -1);
						}
					}
				}
				if (GameForm.ModeForm == 0) {
					// The cursor arrow appears only while ModeForm is 0, that is, with no
					// sub-screen open. KeyAnimeT/6%2 shifts it by one pixel every six ticks.
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, h + 1 + 71 + GameForm.KeyAnimeT / 6 % 2, m + 7 + 25 * GameForm.MenuSubY, 66, 0, 16, 10);
				}
			}

			if (GameForm.ModeForm == 5) {
				String[] test = { LT("教育する"), LT("ﾚﾍﾞﾙｱｯﾌﾟ"), LT("雇用する"), LT("解雇する"), };
				// The sub-menu is placed at x 84, just right of the side menu, and its y follows
				// the selected row. MenuSubY 2, for example, gives y 75.
				DrawMenu(g, test, 84, 25 + GameForm.MenuSubY * 25, GameForm.StatusY, 75);
			}

			if (GameForm.ModeForm == 6) {
				String[] test = { LT("セーブ"), LT("設定変更"), LT("遊び方"), LT("ハイスコア"), LT("ｹﾞｰﾑ終了"), };
				// This sub-menu starts 11 pixels higher than the one for mode 5 (14 instead of
				// 25), which leaves room for its five entries.
				DrawMenu(g, test, 84, 14 + GameForm.MenuSubY * 25, GameForm.StatusY, 81);
			}

			if (GameForm.ModeForm == 7) {
				// The title shows HelpX+1 out of 29. HelpX 0 to 27 select rows of the text table
				// below, and 28 selects the illustrated page.
				DrawWindow(g, 180, 180, 0, StringUtil.Replace(LT("遊び方 <0>/29"), JString.ValueOf(GameForm.HelpX + 1)));
				DrawBox(g, 37, 55, 203, 202);
				// KeyAnimeT/2%3 cycles through 0, 0, 1, 1, 2, 2, so the two page arrows drift
				// outward by up to 2 pixels. The margins widen their hit areas well beyond the 4
				// by 8 sprite.
				GameView.AddTouch(g, 23, 40 - GameForm.KeyAnimeT / 2 % 3, 35, 4, 8, 16, (new TouchOption()).Margin(35, 35, 30, 30));
				GameView.AddTouch(g, 1, 196 + GameForm.KeyAnimeT / 2 % 3, 35, 4, 8, 18, (new TouchOption()).Margin(35, 35, 30, 30));

				g.SetColor(Graphics.GetColorOfRGB(0, 0, 60));

				if (GameForm.HelpX == 28) {
					// The jump advances only on even loopCounter_ values. Starting from y 0 and
					// power -24, y goes -24, -44, -60, -72, -80, -84, -84, -80 and so on, back to
					// 0. Once y reaches 0 the power is reset to -24 and the hop repeats.
					if (this.loopCounter_ % 2 == 0) {
						GameForm.EventJumpY += GameForm.EventJumpPower;
						GameForm.EventJumpPower += 4;
						if (GameForm.EventJumpY >= 0) {
							GameForm.EventJumpPower = -24;
							GameForm.EventJumpY = 0;
						}
					}

					apdat_.frmGame_.DrawString(g, LT("このゲームについて"), 120, 79, -1);
					apdat_.frmGame_.DrawHuman(g, 60, 110, 41, 4, 4 + GameForm.KeyAnimeT / 3 % 2);
					apdat_.frmGame_.DrawHuman(g, 80, 106, 33, 24, 4 + GameForm.KeyAnimeT / 3 % 2);
					// The sprite is drawn at EventJumpY/10, so the peak of -84 lifts it by 8
					// pixels.
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 110, 90 + GameForm.EventJumpY / 10, 132, 111, 18, 18);
					apdat_.frmGame_.DrawHuman(g, 111, 106, 32, 20, 4 + GameForm.KeyAnimeT / 3 % 2);
					apdat_.frmGame_.DrawHuman(g, 142, 106, 40, 23, 8 + GameForm.KeyAnimeT / 3 % 2);
					apdat_.frmGame_.DrawHuman(g, 162, 110, 10, 15, 8 + GameForm.KeyAnimeT / 3 % 2);
					// When Config.TRIAL_VERSION is set, the extra LT("Lite") text is appended to
					// the title after a space.
					if (Config.TRIAL_VERSION) {
						apdat_.frmGame_.DrawString(g, LT("ゲーム発展国++") + " " + LT("Lite"), 120, 169, -1);
					} else {
						apdat_.frmGame_.DrawString(g, LT("ゲーム発展国++"), 120, 169, -1);
					}
					apdat_.frmGame_.DrawString(g, LT("(C)callelin"), 120, 187, -1);
				}
				else {
					// The table has 28 rows of 7 lines, one row per help page, indexed by HelpX.
					// Pages with fewer lines are padded with empty strings, so all seven draw
					// calls below always have an entry.
					String[,] test = {
{"　このゲームはゲーム会社", "経営シミュレーションゲー", "ムです。", "　ミリオンヒットするゲー", "ムを開発して日本ゲーム大", "賞グランプリを狙っていき", "ましょう。" },
{"▼ゲームの流れ", "　まず社員を増やします。", "　ゲームを開発すれば売上", "が出ますが、最初は受注開", "発でお金を貯めながら、", "社員教育をして会社に力を", "つけるのも良いでしょう。" },
{"▼研究データ", "　画面左上のフロッピーの", "数字は研究データです。", "　ゲームの開発やバグつぶ", "しで蓄積され、社員のレベ", "ルアップやテクノロジーに", "使えます。" },
{"▼受注開発", "　用意された仕事をこなし", "て報酬と研究データが得ら", "れます。", "　大きな売上には結びつき", "づらいですが、元手をかけ", "ずに売上を得られます。" },
{"▼ゲームの開発 1","　まずはジャンルと内容を", "決定します。この組み合わ", "せはゲームの売れ行きに大", "きく影響します。", "　ﾊｰﾄﾞによっては ﾗｲｾﾝｽが", "必要なこともあります。" },
{"▼ゲームの開発 2","　開発のｽﾀｰﾄ時に企画を考", "えます。ｼﾅﾘｵﾗｲﾀｰの経験者", "か外部に頼めます。", "　頼む人の能力やｹﾞｰﾑの内", "容によって数値が伸びるこ", "とがあります。" },
{"▼ゲームの開発 3","　開発の途中に原画と音楽", "を入れる場面があり、ﾃﾞｻﾞ", "ｲﾅｰとｻｳﾝﾄﾞｸﾘｴｲﾀｰ経験者か", "外部に頼めます。同じ人に", "頼み続けると力を発揮でき", "ないことがあります。" },
{"▼ジャンルの増え方","　職業のレベルによって新", "しく作れるゲームのジャン", "ルが増えます。", "　開発時に割り振る方向性", "によってｼﾞｬﾝﾙも ﾚﾍﾞﾙｱｯﾌﾟ", "することがあります。" },
{"▼内容の増え方","　教育時に現在の職業によ", "って作れるｹﾞｰﾑの内容が増", "える場合があります。", "　開発時に割り振る方向性", "によって内容はﾚﾍﾞﾙｱｯﾌﾟす", "ることがあります。" },
{"▼ゲームの方向性 1","　開発するｹﾞｰﾑには方向性", "をつけられます。同じｼﾞｬﾝ", "ﾙ や内容でも売れ行きが変", "動することもあります。", "　この数値は会社に対する", "ｲﾒｰｼﾞとして蓄積され、" },
{"▼ゲームの方向性 2","　ファン層の拡大にも影響", "します。割り振る方向性と", "ジャンルや内容がマッチし", "ているとジャンルや内容が", "レベルアップすることがあ", "ります。" },
{"▼ゲームのﾊﾟﾗﾒｰﾀ 1","　開発するｹﾞｰﾑには各種ﾊﾟ", "ﾗﾒｰﾀがあります。おもしろ", "さが高いと売れやすく独創", "性は ﾋｯﾄの秘訣でもありま", "す。ｸﾞﾗﾌｨｯｸ､ｻｳﾝﾄﾞも 重要", "な要素です。" },
{"▼ゲームのﾊﾟﾗﾒｰﾀ 2","　バグはゲーム開発の大き", "な敵です。残したまま出荷", "すると大きな損害を出して", "しまうかもしれません。バ", "グはつぶすたびに研究デー", "タが手に入ります。" },
{"▼社員 レベルアップ","　研究データを使うと社員", "がレベルアップします。", "　能力が全体的に向上して", "新しいジャンルを発見する", "こともありますが年俸も上", "がってしまいます。" },
{"▼社員 パラメータ 1","■ﾌﾟﾛｸﾞﾗﾑ", "全てに関わる重要なﾊﾟﾗﾒｰﾀ", "です。 開発中のﾎﾟｲﾝﾄや企", "画、原画を描くときも、こ", "の数値が高いほど能力が発", "揮されやすくなります。" },
{"▼社員 パラメータ 2","■ｼﾅﾘｵ", "高いほど研究データを多く", "発見したり、独創的なゲー", "ムを作りやすくなります。", "", "" },
{"▼社員 パラメータ 3","■ｸﾞﾗﾌｨｯｸ､ｻｳﾝﾄﾞ", "高いほど開発中のｹﾞｰﾑのﾎﾟ", "ｲﾝﾄにも反映されます。", "■体力(POWER)", "開発や教育で減少し、無く", "なると一時帰宅します。" },
{"▼社員 職業","　ﾌﾟﾛｸﾞﾗﾏやﾃﾞｨﾚｸﾀｰなどの", "職業についてます。", "　職種によって社員のパラ", "メータの傾向が変わったり", "教育の時に新しいゲームの", "内容を発見します。" },
{"▼社員 転職","　アイテムで転職の教科書", "を使うと違う職業に転職で", "きます。", "　いくつかの職業をLv.5ま", "でマスターすると就ける上", "級の職業もあります。" },
{"▼社員 年俸","　雇う時には契約金が必要", "になります。その後は毎年", " 3月末に年俸が引かれます", "。社員がレベルアップする", "と年俸が上がるので資金難", "には要注意です。" },
{"▼自社のファン","　年齢別にファンが存在し", "ていて、ゲームの売上にも", "影響します。時間がたつと", "ファンも世代交代するので", "低年齢層から育てる戦略も", "良いと思います。" },
{"▼宣伝広告","　お金をかけてファン層を", "拡大できます。宣伝によっ", "ては途中で効果がなくなる", "こともあります。良いゲー", "ムを出すことが一番のファ", "ン拡大でもあります。" },
{"▼アイテムについて","　たまにアイテム屋さんが", "訪問すると購入できます。", "　各種 ﾃｸﾉﾛｼﾞｰは開発中の", "ｹﾞｰﾑに効果を発揮します。", "ｱｲﾃﾑによっては使うとなく", "なるものもあります。" },
{"▼自社ハードの開発","　会社の規模も大きくなり", "ﾊｰﾄﾞｴﾝｼﾞﾆｱがいれば自社で", "ハードを発売できます。", "　今まで開拓したファンも", "活用してゲーム業界の覇者", "をめざしましょう。" },
{"▼ﾋｯﾄｹﾞｰﾑを出すには"," ｼﾞｬﾝﾙと内容の組合わせが", "とても大切です。夏休みや", "冬休みの時期は販売数があ", "がりやすいので、発売のﾀｲ", "ﾐﾝｸﾞを狙うのもいいかもし", "れません。" },
{"▼日本ゲーム発展大賞","　毎年開催され、いくつか", "の賞が設定されています。", "　グランプリを受賞すれば", "あなたの会社も立派に大手", "の仲間入りを果たしたとい", "えるでしょう。" },
{"▼エンディング","　ゲームが20年経過すると", "ｴﾝﾃﾞｨﾝｸﾞを迎えます。ここ", "までの総資産は ハイスコア", "に登録できます。", "　その後もずっとｹﾞｰﾑは続", "けることができます。" },
{"▼その他","　エンディング時のジャン", "ルと内容のレベルは次回プ", "レイにも引継がれます。", "　またｹﾞｰﾑを進めると秘密", "の特別ｷｬﾗｸﾀｰが雇えように", "なるかもしれません。" },
};

					bririlin.unity.ui.Font font = new bririlin.unity.ui.Font();
					int size = 0;
					// When Jp() is false, the current size is saved, the font is set to 11 and
					// later restored with the same Font object. The two Jp() checks must stay
					// matched, or the smaller size would leak into later drawing.
					if (!Jp()) {
						size = font.GetSize(); font.SetSize(11, true); g.SetFont(font);
					}
					// The seven lines are spaced 18 pixels apart, from y 79 to y 187.
					apdat_.frmGame_.DrawString(g, LT(test[GameForm.HelpX, 0]), 48, 79);
					apdat_.frmGame_.DrawString(g, LT(test[GameForm.HelpX, 1]), 48, 97);
					apdat_.frmGame_.DrawString(g, LT(test[GameForm.HelpX, 2]), 48, 115);
					apdat_.frmGame_.DrawString(g, LT(test[GameForm.HelpX, 3]), 48, 133);
					apdat_.frmGame_.DrawString(g, LT(test[GameForm.HelpX, 4]), 48, 151);
					apdat_.frmGame_.DrawString(g, LT(test[GameForm.HelpX, 5]), 48, 169);
					apdat_.frmGame_.DrawString(g, LT(test[GameForm.HelpX, 6]), 48, 187);
					if (!Jp()) {
						font.SetSize(size, true); g.SetFont(font);
					}
				}
				// A single touch region covers the text area from y 55 to y 202.
				GameView.AddTouch(g, 4, 0, 55, 240, 147);
			}

			if (GameForm.ModeForm == 8) {
				// j counts the filled entries. The first two are always present. The third appears
				// when KaishaDendou is above 0 or KaishaOffice is at least 2, and the fourth only
				// when KaishaOffice is at least 2. With KaishaOffice 1 and KaishaDendou 0, j ends
				// at 2.
				j = 0;
				String[] test = new String[6];
				test[j++] = LT("新規企画");
				test[j++] = LT("受注開発");
				if (GameForm.KaishaDendou > 0 || GameForm.KaishaOffice >= 2) test[j++] = LT("続編開発");
				if (GameForm.KaishaOffice >= 2) test[j++] = LT("ﾊｰﾄﾞ開発");
				// The entries are copied into an array of exactly j elements, so DrawMenu never
				// receives the unused null slots of the six-element buffer.
				String[] test2 = new String[j];
				for (i = 0; i < j; i++) {
					test2[i] = test[i];
				}
				DrawMenu(g, test2, 84, 25 + GameForm.MenuSubY * 25, GameForm.StatusY, 75);
			}

			if (GameForm.ModeForm == 9) {
				DrawWindow(g, 200, 194, 2, LT("設定変更"));
				DrawBox(g, 28, 51, 212, 181);
				g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
				if (Language.Japanese()) {
					int k2;
					// In Japanese, the row 0 highlight is 10 pixels wider (60 instead of 50). Rows
					// sit at y 62+32*StatusY, so row 3 lands at 158, where the screen-mode option
					// is drawn.
					if (GameForm.StatusY == 0) {
						k2 = 10;
					} else {
						k2 = 0;
					}
					apdat_.frmGame_.FillRect(g, 36, 90 + 32 * GameForm.StatusY - 13 - 15, 50 + k2, 14);
				} else {
					apdat_.frmGame_.FillRect(g, 36, 90 + 32 * GameForm.StatusY - 13 - 15, 50, 14);
				}

				int n = 0;
				// Each volume row gets a drag region; row 0 is tagged 21<<16 and row 1 is tagged
				// 22<<16. With n at 0, their y values are 93 and 125, and the drag option is built
				// from the drawn x plus g.GetOriginX() and g.GetOriginY().
				for (i = 0; i < 2; i++) {
					h = GameForm.SoundVolume[i] * 11;
					GameView.AddTouch(g, 19, 120, 113 + 32 * i - 6 + 1 + n - 15, 60, 17, i == 0 ? (21 << 16) : (22 << 16), TouchOption.Drag(g.GetOriginX() + 120, g.GetOriginY(), 60, 0, 6, 0).Flag(4));
				}

				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				apdat_.frmGame_.DrawString(g, LT("ｹﾞｰﾑｽﾋﾟｰﾄﾞ"), 38, 75);
				apdat_.frmGame_.DrawString(g, LT("BGM"), 38, 107);
				apdat_.frmGame_.DrawString(g, LT("効果音"), 38, 139);
				apdat_.frmGame_.DrawString(g, LT("画面"), 38, 171);

				String s0 = LT("普通"), s1 = LT("高速");
				bririlin.unity.ui.Font font = new bririlin.unity.ui.Font();
				// Label widths from a fresh Font place the second choice 10 pixels after the
				// first. Each highlight starts 3 pixels left of its text and is 6 pixels wider.
				// With w0 = 24, for example, s1 is drawn at 154 and its highlight starts at 151.
				int w0 = font.StringWidth(s0), w1 = font.StringWidth(s1);
				g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));

				if (GameForm.GameSpeed == 0) {
					apdat_.frmGame_.FillRect(g, 117, 63, w0 + 6, 14);
				} else {
					apdat_.frmGame_.FillRect(g, 120 + w0 + 10 - 3, 63, w1 + 6, 14);
				}

				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				apdat_.frmGame_.DrawString(g, s0, 120, 75);
				apdat_.frmGame_.DrawString(g, s1, 120 + w0 + 10, 75);

				String s2 = LT("描画優先"), s3 = LT("速度優先");
				int w2 = font.StringWidth(s2), w3 = font.StringWidth(s3);
				g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));

				// A nonzero sysSave_.ints[14] highlights the left choice, 描画優先; zero highlights
				// the right one.
				if (apdat_.sysSave_.ints[14] != 0) {
					apdat_.frmGame_.FillRect(g, 96, 158, w2 + 6, 14);
				} else {
					apdat_.frmGame_.FillRect(g, 99 + w2 + 10 - 3, 158, w3 + 6, 14);
				}

				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				apdat_.frmGame_.DrawString(g, s2, 99, 171);
				apdat_.frmGame_.DrawString(g, s3, 99 + w2 + 10, 171);

				// Four full-width row regions carry 14<<16 plus the row index, 0 to 3.
				GameView.AddTouch(g, 5, 0, 53, 240, 32, (14 << 16), TouchOption.Create(5));
				GameView.AddTouch(g, 5, 0, 85, 240, 32, (14 << 16) + 1, TouchOption.Create(5));
				GameView.AddTouch(g, 5, 0, 117, 240, 42, (14 << 16) + 2, TouchOption.Create(5));
				GameView.AddTouch(g, 5, 0, 149, 240, 42, (14 << 16) + 3, TouchOption.Create(5));

				for (i = 0; i < 2; i++) {
					// Both volume numbers are drawn at x 82, at y 107 and 139, level with their
					// labels.
					apdat_.frmGame_.DrawString(g, JString.ValueOf(GameForm.SoundVolume[i]), 82, 122 + 32 * i - 15, -1);
				}

				g.SetColor(Graphics.GetColorOfRGB(25, 25, 120));
				// These arrows flank the speed choices. The right one is placed after s0, s1 and
				// two 10 pixel gaps, and both drift outward by 0 to 2 pixels.
				g.DrawImage(GameForm.imgMain, 111 - GameForm.KeyAnimeT / 2 % 3 - 2, 64, 20, 0, 4, 8);
				g.DrawImage(GameForm.imgMain, 120 + w0 + 10 + w1 + 10 + GameForm.KeyAnimeT / 2 % 3, 64, 16, 0, 4, 8);

				GameView.AddTouch(g, 3, 91, 51, 80, 38, 7 << 16);
				GameView.AddTouch(g, 3, 146, 51, 80, 38, (7 << 16) + 1);

				// Adding 6 before taking %6 makes the step wrap within 0 to 5: volume 0 with the
				// left arrow gives 5, and volume 5 with the right arrow gives 0. The new level is
				// ORed into the low bits under tag 21 or 22.
				GameView.AddTouch(g, 21, 104, 94, 16, 16, (21 << 16) | (((GameForm.SoundVolume[0] - 1) + 6) % 6), (new TouchOption()).Margin(40, 6, 9, 7));
				GameView.AddTouch(g, 20, 180, 94, 16, 16, (21 << 16) | (((GameForm.SoundVolume[0] + 1) + 6) % 6), (new TouchOption()).Margin(6, 50, 9, 7));
				GameView.AddTouch(g, 21, 104, 126, 16, 16, (22 << 16) | (((GameForm.SoundVolume[1] - 1) + 6) % 6), (new TouchOption()).Margin(40, 6, 9, 17));
				GameView.AddTouch(g, 20, 180, 126, 16, 16, (22 << 16) | (((GameForm.SoundVolume[1] + 1) + 6) % 6), (new TouchOption()).Margin(6, 50, 9, 17));

				g.DrawImage(GameForm.imgMain, 94 - GameForm.KeyAnimeT / 2 % 3 - 2, 160, 20, 0, 4, 8);
				g.DrawImage(GameForm.imgMain, 99 + w2 + 10 + w3 + 10 + GameForm.KeyAnimeT / 2 % 3, 160, 16, 0, 4, 8);

				// The left region carries low value 1 and the right one 0. This matches the left
				// label being highlighted when ints[14] is nonzero.
				GameView.AddTouch(g, 3, 81, 151, 80, 38, (23 << 16) + 1);
				GameView.AddTouch(g, 3, 136, 151, 80, 38, (23 << 16));

				// The hint text below depends on the selected row: row 0 is speed, rows 1 and 2
				// are volume, and any other row is the screen mode.
				if (GameForm.StatusY == 0) {
					apdat_.frmGame_.DrawString(g, LT("ゲームの動作速度を変更"), 39, 198);
					apdat_.frmGame_.DrawString(g, LT("します"), 39, 213);
				} else if (GameForm.StatusY == 1 || GameForm.StatusY == 2) {
					apdat_.frmGame_.DrawString(g, LT("ゲーム中のボリュームを"), 39, 198);
					apdat_.frmGame_.DrawString(g, LT("設定します"), 39, 213);
				} else {
					apdat_.frmGame_.DrawStringS(g, LT("速度優先にすると一部の演出や"), 39, 198);
					apdat_.frmGame_.DrawStringS(g, LT("表示が削除されます"), 39, 213);
				}
				apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 182, 191, 189, 0, 27, 21);
			}

			if (GameForm.ModeForm == 11) {
				// The employee list has two pages, selected by FormX 0 and 1, with arrows that
				// animate like the help screen's.
				DrawWindow(g, 220, 170, 11, StringUtil.Replace(LT("社員一覧 <0>/2"), JString.ValueOf(GameForm.FormX + 1)));
				GameView.AddTouch(g, 23, 30 - GameForm.KeyAnimeT / 2 % 3, 49, 4, 8, 16, (new TouchOption()).Margin(35, 35, 30, 30));
				GameView.AddTouch(g, 1, 210 + GameForm.KeyAnimeT / 2 % 3, 49, 4, 8, 18, (new TouchOption()).Margin(35, 35, 30, 30));
				DrawBox(g, 17, 85, 219, 195);

				// The scroll bar region receives the full list length and the six rows that fit on
				// screen.
				GameView.AddTouch(g, 12, 219, 86, 3, 107, (16 << 16), TouchOption.Create(new int[] { GameForm.ListMax, 6 }));

				g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
				if (Language.Japanese()) {
					// The highlight row is drawn at y 93+16*StatusY. Non-Japanese text shifts it 5
					// pixels left and makes it 5 wider.
					apdat_.frmGame_.FillRect(g, 27, 106 + 16 * GameForm.StatusY - 13, 186, 14);
				} else {
					apdat_.frmGame_.FillRect(g, 22, 106 + 16 * GameForm.StatusY - 13, 191, 14);
				}

				g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
				if (Language.Japanese()) {
					apdat_.frmGame_.DrawString(g, LT("名前"), 47, 82);
				} else {
					apdat_.frmGame_.DrawString(g, LT("名前"), 37, 82);
				}

				int[] t = new int[5];
				// Totals cover all ListMax entries, not just the six visible rows. Each employee
				// is reached indirectly through ZisyaSyain[List[i]].
				for (i = 0; i < GameForm.ListMax; i++) {
					t[0] += apdat_.frmGame_.ParaData(GameForm.ZisyaSyain[GameForm.List[i]], 0);
					t[1] += apdat_.frmGame_.ParaData(GameForm.ZisyaSyain[GameForm.List[i]], 1);
					t[2] += apdat_.frmGame_.ParaData(GameForm.ZisyaSyain[GameForm.List[i]], 2);
					t[3] += apdat_.frmGame_.ParaData(GameForm.ZisyaSyain[GameForm.List[i]], 3);
					t[4] += GameForm.SyainKyuryo[GameForm.ZisyaSyain[GameForm.List[i]]];
				}

				g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
				if (Language.Japanese()) {
					apdat_.frmGame_.DrawString(g, LT("合計"), 27, 210);
				} else {
					apdat_.frmGame_.DrawString(g, LT("合計"), 21, 210);
				}

				// Page 0 shows job, level and salary, with a head count and total salary. The
				// other page shows four parameter totals, each under its icon, plus stamina.
				if (GameForm.FormX == 0) {
					apdat_.frmGame_.DrawString(g, LT("職業"), 83, 82);
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 151, 72, 73, 84, 13, 10);
					if (Language.Japanese()) {
						apdat_.frmGame_.DrawString(g, LT("年俸"), 189, 82);
					} else {
						apdat_.frmGame_.DrawString(g, LT("年俸"), 176, 82);
					}

					g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
					if (Language.Japanese()) {
						apdat_.frmGame_.DrawString(g, StringUtil.Replace(LT("<0>人"), JString.ValueOf(GameForm.ListMax)), 75, 210, 1);
					} else {
						apdat_.frmGame_.DrawString(g, StringUtil.Replace(LT("<0>人"), JString.ValueOf(GameForm.ListMax)), 103, 210, 1);
					}
					apdat_.frmGame_.DrawString(g, YEN("万", t[4]), 213, 210, 1);
				} else {
					if (Language.Japanese()) {
						apdat_.frmGame_.DrawString(g, LT("体力"), 189, 82);
					} else {
						apdat_.frmGame_.DrawString(g, LT("体力"), 184, 82);
					}

					for (i = 0; i < 4; i++) {
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 83 + 28 * i - 2, 70, 54 + 15 * i, 95, 14, 14);
						g.SetColor(Graphics.GetColorOfRGB(70, 50, 90));
						// The parameter columns are 28 pixels apart, starting at x 95, matching
						// the per-row values drawn below.
						apdat_.frmGame_.DrawString(g, t[i] + String.Empty, 95 + 28 * i, 210, 1);
					}
				}

				int x, y;
				// For non-Japanese text, faces shift 6 pixels left and names shift 8 pixels left.
				if (Language.Japanese()) {
					x = 0; y = 0;
				} else {
					x = -6; y = -8;
				}

				for (i = 0; i < 6; i++) {
					// Rows past the end of the list draw nothing. They still get a touch region
					// below, but with a null option.
					if (GameForm.FormY + i < GameForm.ListMax) {
						// The clip is narrowed to a 15 by 16 box so only the face part of the
						// figure shows, then reset right after.
						g.SetClip(27 + x, 94 + 16 * i - 13 + 12 - 2, 15, 16);
						apdat_.frmGame_.DrawHuman(g, 27 + x, 94 + 16 * i - 13 + 12 - 2, GameForm.SyainFaceG[GameForm.ZisyaSyain[GameForm.List[GameForm.FormY + i]]], GameForm.SyainBodyG[GameForm.ZisyaSyain[GameForm.List[GameForm.FormY + i]]], 8);
						g.SetClip(0, 0, 240, 240);

						g.SetColor(Graphics.GetColorOfRGB(70, 50, 90));
						apdat_.frmGame_.DrawString(g, GameForm.SyainMiniName[GameForm.ZisyaSyain[GameForm.List[GameForm.FormY + i]]], 47 + y, 106 + 16 * i);

						if (GameForm.FormX == 0) {
							apdat_.frmGame_.DrawString(g, GameForm.JobTypeName[GameForm.SyainJobType[GameForm.ZisyaSyain[GameForm.List[GameForm.FormY + i]]]], 83, 106 + 16 * i);
							// The level sprite comes from source x 10*level and y 139-level/5*11.
							// Level 3 gives (30, 139) and level 7 gives (70, 128), because the
							// integer division moves to the next strip every five levels.
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 152, 106 + 16 * i - 12 + 1, 10 * GameForm.SyainJobLevel[GameForm.ZisyaSyain[GameForm.List[GameForm.FormY + i]]][GameForm.SyainJobType[GameForm.ZisyaSyain[GameForm.List[GameForm.FormY + i]]]], 139 - GameForm.SyainJobLevel[GameForm.ZisyaSyain[GameForm.List[GameForm.FormY + i]]][GameForm.SyainJobType[GameForm.ZisyaSyain[GameForm.List[GameForm.FormY + i]]]] / 5 * 11, 10, 11);
							g.SetColor(Graphics.GetColorOfRGB(70, 50, 90));

							if (Jp()) {
								apdat_.frmGame_.DrawString(g, YEN("万", GameForm.SyainKyuryo[GameForm.ZisyaSyain[GameForm.List[GameForm.FormY + i]]]), 213, 106 + 16 * i, 1);
							} else {
								apdat_.frmGame_.DrawString(g, YEN("万", GameForm.SyainKyuryo[GameForm.ZisyaSyain[GameForm.List[GameForm.FormY + i]]], false), 213, 106 + 16 * i, 1);
							}
						} else {
							// Stamina is shown as current over maximum, as a percentage truncated
							// by integer division. A value of 15 out of 80 gives 18, which is
							// drawn red because it is at most 20.
							int z = GameForm.HumanTairyoku[GameForm.SyainHuman[GameForm.ZisyaSyain[GameForm.List[GameForm.FormY + i]]]] * 100 / GameForm.SyainTaikyu[GameForm.ZisyaSyain[GameForm.List[GameForm.FormY + i]]];
							if (z <= 20) {
								g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
							} else {
								g.SetColor(Graphics.GetColorOfRGB(70, 50, 90));
							}

							apdat_.frmGame_.DrawString(g, z + "%", 213, 106 + 16 * i, 1);
							g.SetColor(Graphics.GetColorOfRGB(70, 50, 90));
							apdat_.frmGame_.DrawString(g, apdat_.frmGame_.ParaData(GameForm.ZisyaSyain[GameForm.List[GameForm.FormY + i]], 0) + String.Empty, 95, 106 + 16 * i, 1);
							apdat_.frmGame_.DrawString(g, apdat_.frmGame_.ParaData(GameForm.ZisyaSyain[GameForm.List[GameForm.FormY + i]], 1) + String.Empty, 123, 106 + 16 * i, 1);
							apdat_.frmGame_.DrawString(g, apdat_.frmGame_.ParaData(GameForm.ZisyaSyain[GameForm.List[GameForm.FormY + i]], 2) + String.Empty, 151, 106 + 16 * i, 1);
							apdat_.frmGame_.DrawString(g, apdat_.frmGame_.ParaData(GameForm.ZisyaSyain[GameForm.List[GameForm.FormY + i]], 3) + String.Empty, 179, 106 + 16 * i, 1);
						}
					}

					// Touch regions are registered for all six rows, so the row tags 0 to 5 stay
					// fixed whatever the list length.
					GameView.AddTouch(g, 11, 27, 106 + 16 * i - 13, 186, 14, (14 << 16) + i, (GameForm.FormY + i < GameForm.ListMax) ? TouchOption.Create(16).Margin(27, 0, 3, 2) : null);
				}
			}

			if (GameForm.ModeForm == 13) {
				DrawWindow(g, 218, 170, 11, LT("新規企画書"));

				// The cost adds the hardware fee, the genre cost scaled by the hardware factor,
				// and the content cost plus 5 per popularity point scaled the same way, then
				// applies the policy percentage. Integer division happens at each step. With fee
				// 100, genre 50, factor 120, content 40, popularity 2 and policy 10, the cost is
				// 100+60+60 = 220, and then 220*110/100 = 242.
				int z = 0;
				z += GameForm.HardKaihatuhi[GameForm.KikakuHard];
				z += GameForm.ZyanruHiyou[GameForm.KikakuZyanru] * GameForm.HardHiyouKeisu[GameForm.KikakuHard] / 100;
				z += (GameForm.NaiyoHiyou[GameForm.KikakuNaiyo] + GameForm.NaiyoNinkiNow[GameForm.KikakuNaiyo] * 5) * GameForm.HardHiyouKeisu[GameForm.KikakuHard] / 100;
				z = z * (100 + GameForm.HousinHiyou[GameForm.KikakuHousin]) / 100;

				g.SetColor(Graphics.GetColorOfRGB(255, 248, 248));
				apdat_.frmGame_.FillRect(g, 20, 86, 200, 50);
				apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 19, 86, 0, 0, 201, 109);
        // The clip keeps the staff figures inside the event picture drawn at 19,86.
        g.SetClip(20, 87, 199, 107);
				apdat_.frmGame_.DrawHuman(g, 34, 172, 10, 15, 4);
				apdat_.frmGame_.DrawHuman(g, 52, 172, GameForm.SyainFaceG[0], GameForm.SyainBodyG[0], 4);
				j = 0;
				// Slot 0 is drawn separately at x 52. The remaining slots with a non-negative
				// ZisyaSyain entry are laid out leftward from x 191 in 16 pixel steps: 191, 175,
				// 159 and so on.
				for (i = 1; i < GameForm.KaishaZisyaMax; i++) {
					if (GameForm.ZisyaSyain[i] >= 0) {
						apdat_.frmGame_.DrawHuman(g, 191 - 16 * j, 172, GameForm.SyainFaceG[GameForm.ZisyaSyain[i]], GameForm.SyainBodyG[GameForm.ZisyaSyain[i]], 8);
						j++;
					}
				}
        g.SetClip(0, 0, 240, 240);

				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				// The cost is drawn red unless Shikin is strictly greater than it, so funds
				// exactly equal to the cost also show red.
				if (GameForm.Shikin > z) {
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				} else {
					g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
				}

				int x;
				if (Language.Japanese()) {
					x = 0;
					apdat_.frmGame_.DrawString(g, YEN("万", z), 208, 82, 1);
				} else {
					x = -20;
					apdat_.frmGame_.DrawString(g, YEN("万", z), 214, 82, 1);
				}

				g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
				apdat_.frmGame_.DrawString(g, LT("開発費"), 114 + x, 82);
				apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 40, 91, 0, 109, 165, 18);
				apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 40, 110, 0, 109, 165, 18);
				apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 40, 129, 0, 109, 165, 18);
				apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 40, 148, 0, 109, 165, 18);

				GameView.AddTouch(g, 3, 30, 81, 185, 38, (14 << 16));
				GameView.AddTouch(g, 3, 30, 100, 185, 38, (14 << 16) + 1);
				GameView.AddTouch(g, 3, 30, 119, 185, 38, (14 << 16) + 2);
				GameView.AddTouch(g, 3, 30, 138, 185, 38, (14 << 16) + 3);

				g.SetColor(Graphics.GetColorOfRGB(228, 237, 252));
				if (Language.Japanese()) {
					x = 0;
				} else {
					x = -12;
				}

				apdat_.frmGame_.DrawString(g, LT("ﾊｰﾄﾞ"), 56 + x, 105);
				apdat_.frmGame_.DrawString(g, LT("ｼﾞｬﾝﾙ"), 56 + x, 124);
				apdat_.frmGame_.DrawString(g, LT("内容"), 56 + x, 143);
				apdat_.frmGame_.DrawString(g, LT("方針"), 56 + x, 162);
				g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));

				// StatusY 0 to 3 highlight the four rows at y 93+19*StatusY, and 4 highlights the
				// 決定 box. The arrow cursor below follows the same split.
				if (GameForm.StatusY < 4) {
					apdat_.frmGame_.FillRect(g, 124, 105 + 19 * GameForm.StatusY - 12, 76, 14);
				} else if (GameForm.StatusY == 4) {
					apdat_.frmGame_.FillRect(g, 88, 197, 70, 14);
				}

				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				// The clip ends at x 197, cutting long hardware names off before the row edge.
				g.SetClip(0, 0, 197, 240);
				apdat_.frmGame_.DrawString(g, GameForm.HardName[GameForm.KikakuHard], 126, 105);
				g.SetClip(0, 0, 240, 240);
				apdat_.frmGame_.DrawString(g, GameForm.ZyanruName[GameForm.KikakuZyanru], 126, 124);
				apdat_.frmGame_.DrawString(g, GameForm.NaiyoName[GameForm.KikakuNaiyo], 126, 143);
				apdat_.frmGame_.DrawString(g, GameForm.HousinNameOLD[GameForm.KikakuHousin], 126, 162);

				if (GameForm.StatusY <= 3) {
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 192 + GameForm.KeyAnimeT / 3 % 2, 105 + 19 * GameForm.StatusY - 12 + 2, 66, 0, 16, 10);
				} else {
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 152 + GameForm.KeyAnimeT / 3 % 2, 200, 66, 0, 16, 10);
				}

				apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 102, 112, 70, 69, 14, 14);
				apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 102, 131, 84, 69, 14, 14);
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				apdat_.frmGame_.DrawString(g, LT("決定"), 120, 210, -1);

				// This touch covers the same 決定 box that is highlighted when StatusY is 4, and its
				// low value is 4.
				GameView.AddTouch(g, 2, 88, 197, 64, 14, (14 << 16) + 4);
			}

			// These run on every drawn frame after the branches above, so anything they paint
			// appears on top.
			DrawScreens14To18(g);
			DrawScreens19To29(g);
			DrawScreens30To44(g);
			DrawScreens45To101(g);

			// The Zenkai fields receive the modes of each frame that was drawn, and only after all
			// drawing has finished.
			GameForm.ModeFormZenkai = GameForm.ModeForm;
			GameForm.MainModeZenkai = GameForm.MainMode;
		}

		// The flag is cleared whether the body ran or was skipped.
		GameForm.PaintNow = 0;
	}
}
}
