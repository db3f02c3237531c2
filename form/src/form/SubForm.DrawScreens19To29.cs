/*
 * Draws the sub-form screens chosen by GameForm.ModeForm onto the passed Graphics, with branches
 * for values 19 through 23 and 25 through 29. Each branch reads shared static state on GameForm,
 * picking the record to show from StatusX, FormY, StatusY and FormPageNow. It draws panels, text
 * and sprites through apdat_.frmGame_ and the DrawWindow/DrawBox helpers, and registers touch
 * areas with surface.GameView.AddTouch as it goes. Several branches also advance GameForm timers
 * (FormTime, FormTime2, EventTextTime) and set FormUnload, so their animation pace depends on the
 * method running once per frame.
 */
using System;
using System.Collections.Generic;
using java.lang;
using java.util;
using bririlin;
using bririlin.unity;
using bririlin.unity.surface;
using bririlin.unity.ui;
using bririlin.unity.util;
using bririlin.unity.util.net;
using form;

namespace form
{
    public partial class SubForm : MyFormBase
    {
		//	フォーム描画
		public void DrawScreens19To29(bririlin.unity.ui.Graphics g) {
			// c, d and e are shared scratch variables that every mode branch below reuses as loop
			// counters and temporaries; h and m are set only in mode 26, as box origins.
			int c;
			int d;
			int e;
			int ua;
			int ub;
			int h;
			int m;
			// n holds text built for a title or a chart rank; it starts empty so the branches that
			// never assign it still have a defined value.
			string n = string.Empty;

			// Mode 19 shows one record per page, with the record picked by StatusX. The exact
			// record source and the footer actions depend on FormPageNow (0 to 8).
			if (GameForm.ModeForm == 19) {
				// Pages 0, 1 and 8 index ZisyaSyain through List, so StatusX is a position in
				// List. Every other page takes the index straight from KoyoList. SyainIndex is
				// written back to GameForm so later code reads the same record.
				if (GameForm.FormPageNow <= 1 || GameForm.FormPageNow == 8) {
					GameForm.SyainIndex = GameForm.ZisyaSyain[GameForm.List[GameForm.StatusX]];
				}else {
					GameForm.SyainIndex = GameForm.KoyoList[GameForm.StatusX];
				}

				// The counter in the title is StatusX + 1 over ListMax for pages 0, 1 and 8, and
				// over KoyoListMax for pages 2 to 7, matching the list SyainIndex was taken from
				// above.
				if (GameForm.FormPageNow == 0) {	//	出社
					DrawWindow(g, 220, 170, 11, LT("社員選択 ") + (GameForm.StatusX + 1) + "/" + GameForm.ListMax);
				}else if (GameForm.FormPageNow == 1) {
					DrawWindow(g, 220, 170, 11, LT("社員解雇 ") + (GameForm.StatusX + 1) + "/" + GameForm.ListMax);
				}else if (GameForm.FormPageNow == 2) {
					DrawWindow(g, 220, 170, 11, LT("新規雇用 ") + (GameForm.StatusX + 1) + "/" + GameForm.KoyoListMax);
				}else if (GameForm.FormPageNow == 3) {
					DrawWindow(g, 220, 170, 11, LT("誰が使いますか ") + (GameForm.StatusX + 1) + "/" + GameForm.KoyoListMax);
				}else if (GameForm.FormPageNow == 4) {
					DrawWindow(g, 220, 170, 11, LT("社員選択 ") + (GameForm.StatusX + 1) + "/" + GameForm.KoyoListMax);
				}else if (GameForm.FormPageNow == 5) {
					DrawWindow(g, 220, 170, 11, LT("企画を頼む人 ") + (GameForm.StatusX + 1) + "/" + GameForm.KoyoListMax);
				}else if (GameForm.FormPageNow == 6) {
					DrawWindow(g, 220, 170, 11, LT("原画を頼む人 ") + (GameForm.StatusX + 1) + "/" + GameForm.KoyoListMax);
				}else if (GameForm.FormPageNow == 7) {
					DrawWindow(g, 220, 170, 11, LT("音楽を頼む人 ") + (GameForm.StatusX + 1) + "/" + GameForm.KoyoListMax);
				}else if (GameForm.FormPageNow == 8) {
					DrawWindow(g, 220, 170, 11, LT("社員情報 ") + (GameForm.StatusX + 1) + "/" + GameForm.ListMax);
				}

				surface.GameView.AddTouch(g, 12, 219, 86, 3, 107, 0x100000, TouchOption.Create(new int[]{2, 1}));

				DrawBox(g, 17, 85, 219, 195);

				// The two arrow touches move with the arrow sprites: KeyAnimeT / 2 % 3 yields 0, 1
				// or 2, so the left one drifts left and the right one drifts right by up to 2 px
				// as the key animation runs.
				surface.GameView.AddTouch(g, 23, 30 - GameForm.KeyAnimeT / 2 % 3,  49, 4, 8, 16, new TouchOption().Margin(35, 35, 30, 30));
				surface.GameView.AddTouch(g, 1, 206 + GameForm.KeyAnimeT / 2 % 3,  49, 4, 8, 18, new TouchOption().Margin(35, 35, 30, 30));

				// FormY chooses between the main detail view (0) and the job-history grid (1) for
				// the same SyainIndex.
				if (GameForm.FormY == 0) {
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					apdat_.frmGame_.DrawString(g, GameForm.SyainName[GameForm.SyainIndex],  70, 82, -1);

					// Pages 5 to 7 replace the salary line with a cost line and a footer note.
					// SyainSyurui decides whether the record is in-house (0) or comes from the
					// Gaichu tables.
					if (GameForm.FormPageNow >= 5 && GameForm.FormPageNow <= 7) {
						if (GameForm.SyainSyurui[GameForm.SyainIndex] == 0) {
							g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
							apdat_.frmGame_.DrawString(g, LT("決定キーで頼む人を決めます"),  120, 210, -1);
						}else{
							g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
							// For records with SyainSyurui not 0, SyainKyuryo is used as an index
							// into GaichuMemo, not as a salary. The same indexing is used for
							// GaichuName further down.
							apdat_.frmGame_.DrawString(g, GameForm.GaichuMemo[GameForm.SyainKyuryo[GameForm.SyainIndex]],  120, 210, -1);
						}

						g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
						if (Language.Japanese()) {
							apdat_.frmGame_.DrawString(g, LT("費用"),  32, 186);
						}else{
							apdat_.frmGame_.DrawStringS(g, LT("費用"),  32, 178);
						}

						g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
						// A SyainHiyou of 0 prints the free label instead of an amount. The
						// English layout puts the text 4 px lower (190 instead of 186) because its
						// label above uses the smaller DrawStringS at 178.
						if (GameForm.SyainHiyou[GameForm.SyainIndex] == 0) {
							if (Language.Japanese()) {
								apdat_.frmGame_.DrawString(g, LT("無料"),  104, 186, 1);
							}else{
								apdat_.frmGame_.DrawString(g, LT("無料"),  104, 190, 1);
							}
						}else{
							// The amount is drawn red only when SyainHiyou exceeds Shikin; equal
							// is still affordable and keeps the dark colour set on the line
							// before.
							if (GameForm.SyainHiyou[GameForm.SyainIndex] > GameForm.Shikin) {
								g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
							}
							if (Language.Japanese()) {
								apdat_.frmGame_.DrawString(g, YEN("万", GameForm.SyainHiyou[GameForm.SyainIndex]),  104, 186, 1);
							}else{
								apdat_.frmGame_.DrawString(g, YEN("万", GameForm.SyainHiyou[GameForm.SyainIndex]),  104, 190, 1);
							}
						}
					}else{
						//	年俸
						if (Language.Japanese()) {
							// The English branch passes false as an extra YEN argument and shifts
							// the amount right by 8 px. The label is likewise drawn with
							// DrawStringS at a slightly different spot.
							apdat_.frmGame_.DrawString(g, YEN("万", GameForm.SyainKyuryo[GameForm.SyainIndex]),  216, 82, 1);
						}else{
							apdat_.frmGame_.DrawString(g, YEN("万", GameForm.SyainKyuryo[GameForm.SyainIndex], false),  224, 82, 1);
						}
						g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
						if (Language.Japanese()) {
							apdat_.frmGame_.DrawString(g, LT("年俸"),  136, 82);
						}else{
							apdat_.frmGame_.DrawStringS(g, LT("年俸"),  142, 84);
						}
					}

					// The light panel at (122, 98), 88 x 64, holds four 16 px parameter rows. Rows
					// sit at 98 + 16 * (1 + c), so c = 0 draws its baseline at 114 and c = 3 at
					// 162.
					g.SetColor(Graphics.GetColorOfRGB(241, 248, 240));
					apdat_.frmGame_.FillRect(g, 122, 98, 88, 64);

					// Each row draws a 14 x 14 icon taken from imgMain at x 54 + 15 * c, then the
					// category name twice: first offset one pixel right and down in a light
					// colour, then in blue on top, which gives a drop shadow.
					for (c = 0; c < 4; c++) {
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 124, 98 + 16 * (1 + c) - 14,
											54 + 15 * c, 95, 14, 14);

						//	パラメータ名
						Font font = new Font();
						// The font size is saved before it is forced to 10, then put back after
						// the label, so the values drawn after the loop use the original size
						// again.
						int size = font.GetSize();
						font.SetSize(10, true);
						g.SetFont(font);
						g.SetColor(164, 255, 226);
						g.DrawString(LT(category[c]), 141, 98+16*(1+c)-11);
						g.SetColor(82, 125, 236);
						g.DrawString(LT(category[c]), 140, 98+16*(1+c)-11-1);
						font.SetSize(size, true);
						g.SetFont(font);
					}

					// Records on pages 5 to 7 with a non-zero SyainSyurui show a GaichuName line
					// instead of the job type, the level badge and the two bars drawn in the other
					// branch.
					if (GameForm.FormPageNow >= 5 && GameForm.FormPageNow <= 7 && GameForm.SyainSyurui[GameForm.SyainIndex] != 0) {
						g.SetColor(Graphics.GetColorOfRGB(255, 245, 255));
						apdat_.frmGame_.FillRect(g, 26, 98, 92, 15);
						g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
						apdat_.frmGame_.DrawString(g, GameForm.GaichuName[GameForm.SyainKyuryo[GameForm.SyainIndex]],  70, 112, -1);	                                     
					}else{
						g.SetColor(Graphics.GetColorOfRGB(255, 245, 255));
						apdat_.frmGame_.FillRect(g, 26, 98, 92, 15);
						g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
						apdat_.frmGame_.DrawString(g, GameForm.JobTypeName[GameForm.SyainJobType[GameForm.SyainIndex]],  28, 112);
						g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 92, 102, 73, 84, 13, 10);
						// The level badge is a 10 x 11 cell in imgMain at x = 10 * level, y = 139
						// - level / 5 * 11. Example: level 3 gives (30, 139), level 5 gives (50,
						// 128); integer division moves level 5 and up to the row 11 px higher.
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 106, 101,
											10 * GameForm.SyainJobLevel[GameForm.SyainIndex][GameForm.SyainJobType[GameForm.SyainIndex]],
											139 - GameForm.SyainJobLevel[GameForm.SyainIndex][GameForm.SyainJobType[GameForm.SyainIndex]] / 5 * 11, 10, 11);

						g.SetColor(Graphics.GetColorOfRGB(255, 245, 255));
						apdat_.frmGame_.FillRect(g, 26, 98 + 58, 92, 6);
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 27, 98 + 59,
											0, 109, 24, 5);

						// The bar is 1 + 2 * (SyainTaikyu / 10) px wide, and a 1 px end cap
						// follows it. Example: SyainTaikyu 60 gives a width of 13 and puts the cap
						// at x 52 + 12 = 64.
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 52, 98 + 59,
											0, 115, 1 + 2 * (GameForm.SyainTaikyu[GameForm.SyainIndex] / 10), 5);
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 52 + 2 * (GameForm.SyainTaikyu[GameForm.SyainIndex] / 10), 98 + 59,
											65, 115, 1, 5);

						// A second bar from row 120 of imgMain is drawn over the first. On page 2
						// it uses the same SyainTaikyu, so it covers it exactly; other pages use
						// HumanTairyoku looked up through SyainHuman, so the gap to the end cap
						// shows the difference.
						if (GameForm.FormPageNow == 2) {
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 52, 98 + 59,
												0, 120, 1 + 2 * (GameForm.SyainTaikyu[GameForm.SyainIndex] / 10), 5);
						}else{
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 52, 98 + 59,
												0, 120, 1 + 2 * (GameForm.HumanTairyoku[GameForm.SyainHuman[GameForm.SyainIndex]] / 10), 5);
						}
					}

					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					for (c = 0; c < 4; c++) {
						// ParaData(SyainIndex, c) gives the value of parameter c; concatenating ""
						// turns it into a string for DrawString. Values go at x 208, in the same
						// rows as the labels.
						apdat_.frmGame_.DrawString(g, apdat_.frmGame_.ParaData(GameForm.SyainIndex, c) + "",  98 + 110, 98 + 16 * (1 + c) - 2, 1);
					}

					g.SetColor(Graphics.GetColorOfRGB(255, 245, 255));
					apdat_.frmGame_.FillRect(g, 26, 114, 92, 41);
					// The body frame is 8 + KeyAnimeT / 3 % 2, so it alternates between frames 8
					// and 9 every three ticks of KeyAnimeT.
					apdat_.frmGame_.DrawHuman(g, 74, 98 + 24, GameForm.SyainFaceG[GameForm.SyainIndex], GameForm.SyainBodyG[GameForm.SyainIndex], 8 + GameForm.KeyAnimeT / 3 % 2, 0);
					// imgJobType is a grid of 42 x 30 icons, four to a row. Example: job type 5
					// maps to column 1, row 1, so the source point is (42, 30).
					apdat_.frmGame_.DrawImage(g, GameForm.imgJobType, 54, 98 + 24, 42 * (GameForm.SyainJobType[GameForm.SyainIndex] % 4), 30 * (GameForm.SyainJobType[GameForm.SyainIndex] / 4), 42, 30);

					if (GameForm.FormPageNow == 0) {	//	出社
						// The level-up button and its touch area appear only while the current job
						// level is 4 or less. At 5 and above a red cap message is shown instead,
						// so there is nothing to tap.
						if (GameForm.SyainJobLevel[GameForm.SyainIndex][GameForm.SyainJobType[GameForm.SyainIndex]] <= 4) {
							g.SetColor(Graphics.GetColorOfRGB(159,189,255));
							apdat_.frmGame_.FillRect(g, 88, 197, 64, 14);
							g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
							apdat_.frmGame_.DrawString(g, LT("ﾚﾍﾞﾙｱｯﾌﾟ"),  120, 210, -1);
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 145 - GameForm.KeyAnimeT / 2 % 3, 200, 66, 0, 16, 10);
							surface.GameView.AddTouch(g, 2, 94, 197, 52, 14);
						}else{
							g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
							apdat_.frmGame_.DrawString(g, LT("上限ﾚﾍﾞﾙに達しています"),  120, 186, -1);
						}

						if (GameForm.SyainJobLevel[GameForm.SyainIndex][GameForm.SyainJobType[GameForm.SyainIndex]] <= 4) {
							g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
							// The cost is JobTypeLevel[job type][current level]. For a level 2
							// record it reads JobTypeLevel[type][2]; the number is filled into the
							// <0> slot of the message and compared with KaishaData just after.
							String r = GameForm.JobTypeLevel[GameForm.SyainJobType[GameForm.SyainIndex]][GameForm.SyainJobLevel[GameForm.SyainIndex][GameForm.SyainJobType[GameForm.SyainIndex]]].ToString();
							apdat_.frmGame_.DrawString(g, StringUtil.Replace(LT("Lvｱｯﾌﾟに研究ﾃﾞｰﾀを<0>使います"), r),  120, 186, -1);
							if (GameForm.JobTypeLevel[GameForm.SyainJobType[GameForm.SyainIndex]][GameForm.SyainJobLevel[GameForm.SyainIndex][GameForm.SyainJobType[GameForm.SyainIndex]]] <= GameForm.KaishaData) {
								g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
							}else{
								g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
							}
						}
					}else if (GameForm.FormPageNow == 1) {	//	退社
						g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
						// The dismissal line is chosen by SyainIndex % 6, so the same record
						// always shows the same line. Example: SyainIndex 14 gives 2, the third
						// line.
						if (GameForm.SyainIndex % 6 == 0) {
							apdat_.frmGame_.DrawString(g, LT("せ、生活がかかってるんです…"),  120, 186, -1);
						}else if (GameForm.SyainIndex % 6 == 1) {
							apdat_.frmGame_.DrawString(g, LT("そうですか…私は用済みですか…"),  120, 186, -1);
						}else if (GameForm.SyainIndex % 6 == 2) {
							apdat_.frmGame_.DrawString(g, LT("覚悟はできています…けど…"),  120, 186, -1);
						}else if (GameForm.SyainIndex % 6 == 3) {
							apdat_.frmGame_.DrawString(g, LT("解雇を再考すると良いと思います"),  120, 186, -1);
						}else if (GameForm.SyainIndex % 6 == 4) {
							apdat_.frmGame_.DrawString(g, LT("ちょ、ちょっと待って下さい…"),  120, 186, -1);
						}else if (GameForm.SyainIndex % 6 == 5) {
							apdat_.frmGame_.DrawString(g, LT("まだやりたい仕事があるんです!!"),  120, 186, -1);
						}
						g.SetColor(Graphics.GetColorOfRGB(159,189,255));
						apdat_.frmGame_.FillRect(g, 88, 197, 64, 14);
						g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
						apdat_.frmGame_.DrawString(g, LT("解雇する"),  120, 210, -1);
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 145 - GameForm.KeyAnimeT / 2 % 3, 200, 66, 0, 16, 10);
						surface.GameView.AddTouch(g, 2, 94, 197, 52, 14);	
					}else if (GameForm.FormPageNow == 2) {	//	雇用
						g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
						apdat_.frmGame_.DrawString(g, GameForm.SyainMemo[GameForm.SyainIndex],  120, 210, -1);
						g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
						// The highlight row follows StatusY: y = 90 + 16 * (6 + StatusY) - 12, so
						// StatusY 0 puts it at 174 and StatusY 1 at 190. The touch area registered
						// below uses the same rectangle.
						apdat_.frmGame_.FillRect(g, 130, 90 + 16 * (6 + GameForm.StatusY) - 12, 76, 14);
						g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
						if (Language.Japanese()) {
							apdat_.frmGame_.DrawString(g, LT("契約金"),  32, 186);
						}else{
							apdat_.frmGame_.DrawStringS(g, LT("契約金"),  32, 178);
						}
						g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
						// Contract fee: the Japanese layout draws it at (98, 186) and the English
						// one at (116, 190); each passes a different last argument to DrawString.
						if (Language.Japanese()) {
							apdat_.frmGame_.DrawString(g, YEN("万", GameForm.SyainKeiyaku[GameForm.SyainIndex]),  98, 186, -1);
						}else{
							apdat_.frmGame_.DrawString(g, YEN("万", GameForm.SyainKeiyaku[GameForm.SyainIndex]),  116, 190, 1);
						}
						g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
						if (Jp()) {
							apdat_.frmGame_.DrawString(g, LT("雇用する"),  142, 186);
						}else{
							apdat_.frmGame_.DrawString(g, LT("雇用する"),  166, 186, -1);
						}
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 200, 176, 66, 0, 16, 10);
						surface.GameView.AddTouch(g, 2, 130, 90 + 16 * (6 + GameForm.StatusY) - 12, 76, 14);	
					}else if (GameForm.FormPageNow == 3) {	//	開発を持ってきてから社員・・・
						g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
						// The prompt depends on ItemPoint of the current ItemIndex: 5 or less
						// shows the technology prompt, anything higher shows the job-change
						// prompt. The button and its touch area are the same in both cases.
						if (GameForm.ItemPoint[GameForm.ItemIndex] <= 5) {
							apdat_.frmGame_.DrawString(g, LT("ﾃｸﾉﾛｼﾞｰを使う人を選択"),  120, 186, -1);
						}else{
							apdat_.frmGame_.DrawString(g, LT("転職する人を選びます"),  120, 186, -1);
						}
						g.SetColor(Graphics.GetColorOfRGB(159,189,255));
						apdat_.frmGame_.FillRect(g, 94, 197, 52, 14);
						g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
						apdat_.frmGame_.DrawString(g, LT("使う"),  120, 210, -1);
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 145 - GameForm.KeyAnimeT / 2 % 3, 200, 66, 0, 16, 10);
						surface.GameView.AddTouch(g, 2, 94, 197, 52, 14);
					}else if (GameForm.FormPageNow == 4) {	//	教育開発したならば・・・
						// A HumanTairyoku of 20 or less, read through SyainHuman, shows a red
						// warning instead of the normal prompt; the button is still drawn and
						// still gets a touch area.
						if (GameForm.HumanTairyoku[GameForm.SyainHuman[GameForm.SyainIndex]] <= 20) {
							g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
							apdat_.frmGame_.DrawString(g, LT("体力の限界を迎えてます"),  120, 186, -1);
						}else{
							g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
							apdat_.frmGame_.DrawString(g, LT("教育する人を選びます"),  120, 186, -1);
						}
						g.SetColor(Graphics.GetColorOfRGB(159,189,255));
						apdat_.frmGame_.FillRect(g, 88, 197, 64, 14);
						g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
						apdat_.frmGame_.DrawString(g, LT("教育する"),  120, 210, -1);
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 145 - GameForm.KeyAnimeT / 2 % 3, 200, 66, 0, 16, 10);
						surface.GameView.AddTouch(g, 2, 94, 197, 52, 14);
					}else if (GameForm.FormPageNow >= 5 && GameForm.FormPageNow <= 7) {
						g.SetColor(Graphics.GetColorOfRGB(159,189,255));
						apdat_.frmGame_.FillRect(g, 130, 90 + 16 * (6 + GameForm.StatusY) - 12, 76, 14);
						g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
						if (Jp()) {
							apdat_.frmGame_.DrawString(g, LT("  決定"),  142, 186);
						}else{
							apdat_.frmGame_.DrawString(g, LT("  決定"),  166, 186, -1);
						}
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 200, 176, 66, 0, 16, 10);
						surface.GameView.AddTouch(g, 2, 130, 90 + 16 * (6 + GameForm.StatusY) - 12, 76, 14);	
					}else if (GameForm.FormPageNow == 8) {	//	情報
						g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
						apdat_.frmGame_.DrawString(g, LT("自社の社員の情報です"),  120, 186, -1);
					}
				}else if (GameForm.FormY == 1) {	//	転職歴
					// The clip keeps only an 18 px strip starting at y 66, so just the top of the
					// figure shows beside the title. The clip is put back to the full 240 x 240
					// area at once so later drawing is not cut.
					g.SetClip(0, 66, 240, 18);
					apdat_.frmGame_.DrawHuman(g, 34, 66, GameForm.SyainFaceG[GameForm.SyainIndex], GameForm.SyainBodyG[GameForm.SyainIndex], 4, 0);
					g.SetClip(0, 0, 240, 240);
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					if (Language.Japanese()) {
						apdat_.frmGame_.DrawString(g, StringUtil.Replace(LT("<0> 職務履歴"), GameForm.SyainName[GameForm.SyainIndex]),  120, 82, -1);
					}else{
						apdat_.frmGame_.DrawStringS(g, StringUtil.Replace(LT("<0> 職務履歴"), GameForm.SyainName[GameForm.SyainIndex]),  54, 82, 0);
					}
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					// Job types are laid out two to a row: x = 26 + 96 * (c % 2), y = 90 + 23 * (1
					// + c / 2). Example: c = 3 lands at (122, 136).
					for (c = 0; c < GameForm.JobTypeMax; c++) {
						if (GameForm.SyainJobType[GameForm.SyainIndex] == c) {
							g.SetColor(Graphics.GetColorOfRGB(168, 255, 168));
							// The current job gets a green frame one pixel larger than the cell
							// fill drawn over it next, so only a 1 px green border remains
							// visible.
							apdat_.frmGame_.FillRect(g, 26 + 96 * (c % 2) - 2 - 1, 90 + 23 * (1 + c / 2) - 12 - 2 - 1, 94, 18);
						}
						if (GameForm.SyainJobLevel[GameForm.SyainIndex][c] == 0) {
							// A job at level 0 is drawn greyed out only when JobTypePoint[c] is 3
							// or less. Otherwise the cell is left blank apart from any green
							// frame.
							if (GameForm.JobTypePoint[c] <= 3) {
									g.SetColor(Graphics.GetColorOfRGB(255, 245, 255));
									apdat_.frmGame_.FillRect(g, 26 + 96 * (c % 2) - 2, 90 + 23 * (1 + c / 2) - 12 - 2, 92, 16);
									g.SetColor(Graphics.GetColorOfRGB(200, 200, 200));
									apdat_.frmGame_.DrawString(g, GameForm.JobTypeName[c],  26 + 96 * (c % 2), 90 + 23 * (1 + c / 2));
							}
						}else{
								g.SetColor(Graphics.GetColorOfRGB(255, 245, 255));
								apdat_.frmGame_.FillRect(g, 26 + 96 * (c % 2) - 2, 90 + 23 * (1 + c / 2) - 12 - 2, 92, 16);
								g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
								apdat_.frmGame_.DrawString(g, GameForm.JobTypeName[c],  26 + 96 * (c % 2), 90 + 23 * (1 + c / 2));
						}
						// Jobs with a level above 0 get the same level badge as the main view,
						// placed at the right edge of their cell; the sprite position is computed
						// as in the main view.
						if (GameForm.SyainJobLevel[GameForm.SyainIndex][c] > 0) {
							g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 104 + 96 * (c % 2) - 16 + 2, 90 + 23 * (1 + c / 2) - 12 + 2, 73, 84, 13, 10);
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 104 + 96 * (c % 2) + 2 - 2, 90 + 23 * (1 + c / 2) - 12 + 1,
												10 * GameForm.SyainJobLevel[GameForm.SyainIndex][c],
												139 - GameForm.SyainJobLevel[GameForm.SyainIndex][c] / 5 * 11, 10, 11);
						}
					}
					g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
					apdat_.frmGame_.DrawString(g, LT("アイテムを使うと転職できます"),  120, 210, -1);
				}

				// On pages 5 to 7 two small tags are drawn after the view. One marks a record that
				// matches KikakuDevSyain for this page; the other shows whether SyainSyurui is 0
				// or not.
				if (GameForm.FormPageNow >= 5 && GameForm.FormPageNow <= 7) {
					int x, y;
					x=190;
					y=82;

					int size=0;
					int yy=0;
					// In English the tags use size 8 text and are pushed down 2 px through yy;
					// size keeps the old font size so the block at the end can restore it.
					if (En()) {
						Font font=new Font();
						size=font.GetSize();
						font.SetSize(8, true);
						g.SetFont(font);
						font.Dispose();
						yy=2;
					}

					// KikakuDevSyain[1] is indexed by FormPageNow - 5, so pages 5, 6 and 7 read
					// slots 0, 1 and 2.
					if (GameForm.KikakuDevSyain[1][GameForm.FormPageNow - 5] == GameForm.SyainIndex) {
						g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
						apdat_.frmGame_.FillRect(g, x - 4 - 36, y - 12 - 1, 32, 14);
						g.SetColor(Graphics.GetColorOfRGB(30, 30, 255));
						apdat_.frmGame_.DrawString(g, LT("前回"), x - 36 + 12, y + yy, -1);
					}
					if (GameForm.SyainSyurui[GameForm.SyainIndex] == 0) {
						g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
						apdat_.frmGame_.FillRect(g, x - 4, y - 12 - 1, 32, 14);
						g.SetColor(Graphics.GetColorOfRGB(30, 30, 255));
						apdat_.frmGame_.DrawString(g, LT("自社"), x + 12, y+yy, -1);
					}else{
						g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
						apdat_.frmGame_.FillRect(g, x - 4, y - 12 - 1, 32, 14);
						g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
						apdat_.frmGame_.DrawString(g, LT("外注"), x + 12, y+yy, -1);
					}

					// A new Font is set back to the saved size so text drawn after this block is
					// not left at size 8.
					if (En()) {
						Font font=new Font();
						font.SetSize(size, true);
						g.SetFont(font);
						font.Dispose();
					}
				}
			}else if (GameForm.ModeForm == 20) {	//	ヒットトップ１０＆収支表
				// Mode 20 has two views picked by StatusX: 0 is a ranking of up to ten titles, and
				// 1 is a three-page table with FormY choosing the page.
				if (GameForm.StatusX == 0) {
					n = LT("<0>歴代売上ﾄｯﾌﾟ10");
					n = StringUtil.Replace(n, GameForm.KaishaName);
					if (Language.Japanese()) {
						DrawWindow(g, 218, 200, 0, n);
					}else{
						DrawWindow(g, 218, 210, 5, n);
					}
				}else if (GameForm.StatusX == 1) {
					DrawWindow(g, 218, 180, 11, LT("収支一覧表 ") + (GameForm.FormY + 1) + "/3");
				}

				// w starts as the identity order and is then sorted by KaishaBestHonsu. It has ten
				// slots, so BestListMax must be at most 10 for the loops below.
				int uc;
				int[] w = new int[10];
				for (c = 0; c < GameForm.BestListMax; c++) {
					w[c] = c;
				}
				// Insertion sort, largest first: each new entry is swapped left while its
				// KaishaBestHonsu is strictly greater. Ties therefore keep their original order.
				// Example: counts [5, 9, 7] end with w = [1, 2, 0].
				for (c = 0; c < GameForm.BestListMax; c++) {
					for (d = c; d > 0; d--) {
						if (GameForm.KaishaBestHonsu[w[d]] > GameForm.KaishaBestHonsu[w[d-1]]) {
							e = w[d - 1];
							w[d - 1] = w[d];
							w[d] = e;
						}else{
							break;
						}
					}
				}

				if (GameForm.StatusX == 0) {
					// x is an extra downward offset. In English the box and every row move down 10
					// px to make room for the column headers drawn only in that branch.
					int x = 0;
					if (Language.Japanese()) {
						DrawBox(g, 18, 46, 222, 211);
					}else{
						x = 10;
						DrawBox(g, 18, 46+x, 222, 211+x);
						g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
						apdat_.frmGame_.DrawString(g, LT("タイトル"),  56, 54);
						apdat_.frmGame_.DrawString(g, LT("出荷本数"),  216, 54, 1);
					}

					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					// With no entries at all, a single placeholder line is drawn. The row loop
					// below then draws nothing, because c < BestListMax is never true.
					if (GameForm.BestListMax == 0) {
						apdat_.frmGame_.DrawString(g, LT("なし"), 28, 68+x);
					}

					// The loop always runs ten times, but only ranks below BestListMax are drawn.
					// Row c sits 15 px lower than row c - 1, starting near y 68 plus x.
					for (c = 0; c < 10; c++) {
						if (c < GameForm.BestListMax) {
							g.SetColor(Graphics.GetColorOfRGB(220, 220, 255));
							apdat_.frmGame_.FillRect(g, 24, 64 + 15 * c + 4 + x, 192, 1);
							g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
							if (Language.Japanese()) {
								// In Japanese the row text uses size 10, pushed here and popped by
								// BackFontSize at the end of the same row, so each push has a
								// matching pop.
								PushFontSize(g, 10);
							}
							if (Language.Japanese()) {
								apdat_.frmGame_.DrawString(g, StringUtil.Replace(LT("<0>位"), (c+1).ToString()), 45, 64 + 15 * c + 5 + x, 1);
							}else{
								apdat_.frmGame_.DrawString(g, StringUtil.Replace(LT("<0>位"), (c+1).ToString()), 45, 64 + 15 * c + 4 + x, 1);
							}
							g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
							if (Language.Japanese()) {
								// The title is clipped at x 136 (Japanese) or 144 (English) so a
								// long name cannot run into the sales count. The clip is reset
								// right after.
								g.SetClip(0, 0, 136, 240);
							}else{
								g.SetClip(0, 0, 144, 240);
							}
							if (Language.Japanese()) {
								apdat_.frmGame_.DrawString(g, GameForm.KaishaBestName[w[c]], 48, 64 + 15 * c + 5 + x);
							}else{
								apdat_.frmGame_.DrawString(g, GameForm.KaishaBestName[w[c]], 48, 64 + 15 * c + 4 + x);
							}
							g.SetClip(0, 0, 240, 240);
							// The sales count is drawn only when positive, so an entry with 0
							// shows its rank and title only.
							if (GameForm.KaishaBestHonsu[w[c]] > 0) {
								if (Language.Japanese()) {
									apdat_.frmGame_.DrawString_(g, GameForm.JG_hon(GameForm.KaishaBestHonsu[w[c]]), 216, 64 + 15 * c + 5 + x, 5);
								}else{
									apdat_.frmGame_.DrawString(g, GameForm.JG_hon(GameForm.KaishaBestHonsu[w[c]]), 216, 64 + 15 * c + 4 + x, 1);
								}
							}
							if (Language.Japanese()) {
								BackFontSize(g);
							}
						}
					}
				}else if (GameForm.StatusX == 1) {
					// The table view registers the same left and right arrow touches as mode 19, 5
					// px higher.
					surface.GameView.AddTouch(g, 23,   30 - GameForm.KeyAnimeT / 2 % 3, 44, 4, 8, 16, new TouchOption().Margin(35,35,30,30));
					surface.GameView.AddTouch(g, 1, 206 + GameForm.KeyAnimeT / 2 % 3,44, 4, 8, 18, new TouchOption().Margin(35,35,30,30));

					DrawBox(g, 18, 79, 222, 201);

					g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));

					if (GameForm.FormY == 0) {
						// The period label moves right as FormY grows: x = 28 + 6 * (2 + FormY),
						// so pages 0, 1 and 2 put it at 40, 46 and 52.
						apdat_.frmGame_.DrawString(g, LT("週間"),  28 + 6 * (2 + GameForm.FormY), 75);
					}else if (GameForm.FormY == 1) {
						apdat_.frmGame_.DrawString(g, LT("月間"),  28 + 6 * (2 + GameForm.FormY), 75);
					}else if (GameForm.FormY == 2) {
						apdat_.frmGame_.DrawString(g, LT("年間"),  28 + 6 * (2 + GameForm.FormY), 75);
					}
					apdat_.frmGame_.DrawString(g, LT("収入"),  118, 75);
					// yy moves the expense column 5 px right in English; the expense total at the
					// bottom keeps x 211 in both languages.
					int yy;
					if (Language.Japanese()) {
						apdat_.frmGame_.DrawString(g, LT("支出"),  175, 75);
						yy = 0;
					}else{
						apdat_.frmGame_.DrawString(g, LT("支出"),  170, 75);
						yy = 5;
					}
					apdat_.frmGame_.DrawString(g, LT("合計"),  52, 215);

					// The seven row labels are passed through LT when drawn, so only the Japanese
					// keys are stored here.
					String[] moku = {
						"ｹﾞｰﾑｿﾌﾄ",
						"受注開発",
						"備品設備",
						"ｱｲﾃﾑ関連",
						"宣伝広告",
						"人件費",
						"その他"
					};
					for (c = 0; c < 7; c++) {
						g.SetColor(Graphics.GetColorOfRGB(240, 240, 255));
						apdat_.frmGame_.FillRect(g, 26, 90 + 15 * c + 11, 185, 1);
						g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
						apdat_.frmGame_.DrawString(g, LT(moku[c]), 28, 101 + 15 * c);
						g.SetColor(Graphics.GetColorOfRGB(30, 30, 230));
						// SyusiList[row][0] holds income and [row][1] expenses, and the last index
						// is 2 - FormY. Page 0 therefore reads column 2, page 1 column 1 and page
						// 2 column 0.
						apdat_.frmGame_.DrawString(g, YEN("万", GameForm.SyusiList[c][0][2 - GameForm.FormY], false), 154, 101 + 15 * c, 1);
						g.SetColor(Graphics.GetColorOfRGB(230, 30, 30));
						apdat_.frmGame_.DrawString(g, YEN("万", GameForm.SyusiList[c][1][2 - GameForm.FormY], false), 211+yy, 101 + 15 * c, 1);
					}
					// The totals sum every category in SyusiList, using the same 2 - FormY column
					// as the rows; d is reset to 0 before each sum.
					d = 0;
					for (c = 0; c < GameForm.SyusiList.Length; c++) {
						d += GameForm.SyusiList[c][0][2 - GameForm.FormY];
					}
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 230));
					apdat_.frmGame_.DrawString(g, YEN("万", d, false), 154, 215, 1);
					d = 0;
					for (c = 0; c < GameForm.SyusiList.Length; c++) {
						d += GameForm.SyusiList[c][1][2 - GameForm.FormY];
					}
					g.SetColor(Graphics.GetColorOfRGB(230, 30, 30));
					apdat_.frmGame_.DrawString(g, YEN("万", d, false), 211, 215, 1);
				}
			}else if (GameForm.ModeForm == 21) {
					// Mode 21 shows the hardware record at HardList[StatusX]. Pages 0 and 2 have
					// an action button; other pages are read-only.
					GameForm.HardIndex = GameForm.HardList[GameForm.StatusX];
					if (GameForm.FormPageNow == 0 || GameForm.FormPageNow == 2) {
						DrawWindow(g, 218, 170, 11, LT("開発ハード ") + (GameForm.StatusX + 1) + "/" + GameForm.HardListMax);
					}else{
						DrawWindow(g, 218, 170, 11, LT("ハード情報 ") + (GameForm.StatusX + 1) + "/" + GameForm.HardListMax);
					}

					DrawBox(g, 18, 85, 220, 195);

					surface.GameView.AddTouch(g, 23,   30 - GameForm.KeyAnimeT / 2 % 3,  50, 4, 8, 16, new TouchOption().Margin(35,35,30,30));
					surface.GameView.AddTouch(g, 1, 206 + GameForm.KeyAnimeT / 2 % 3,  50, 4, 8, 18, new TouchOption().Margin(35,35,30,30));

					// SetImage_Hardware gets the same image slot and HardGraph index right before
					// that image's width and height are read for the draw.
					apdat_.frmGame_.SetImage_Hardware(GameForm.imgHard[GameForm.HardGraph[GameForm.HardIndex]], GameForm.HardGraph[GameForm.HardIndex]);
					apdat_.frmGame_.DrawImage(g, GameForm.imgHard[GameForm.HardGraph[GameForm.HardIndex]], 32, 98 + 4, 0, 0,
										GameForm.imgHard[GameForm.HardGraph[GameForm.HardIndex]].GetWidth(), GameForm.imgHard[GameForm.HardGraph[GameForm.HardIndex]].GetHeight());

					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					apdat_.frmGame_.DrawString(g, GameForm.HardName[GameForm.HardIndex],  120, 82, -1);
					g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
					apdat_.frmGame_.DrawString(g, LT("ﾒｰｶｰ"),  128, 98 + 8);
					apdat_.frmGame_.DrawString(g, LT("出荷"),  128, 98 + 24);

					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					// A HardMaker of -1 marks in-house hardware and prints a fixed label. Any
					// other value is passed to MakerName.
					if (GameForm.HardMaker[GameForm.HardIndex] == -1) {
						apdat_.frmGame_.DrawString(g, LT("自社"),  210, 98 + 8, 1);
					}else{
						apdat_.frmGame_.DrawString(g, apdat_.frmGame_.MakerName(GameForm.HardMaker[GameForm.HardIndex]), 210, 98 + 8, 1);
					}
					// A HardSyukka of -1 prints a dashed placeholder. Otherwise the count is
					// divided by 10000 for display, so 1,250,000 becomes 125.
					if (GameForm.HardSyukka[GameForm.HardIndex] == -1) {
						apdat_.frmGame_.DrawString(g, LT("--万台"),  210, 98 + 24, 1);
					}else{
						apdat_.frmGame_.DrawString(g, UNI("万台", GameForm.HardSyukka[GameForm.HardIndex] / 10000), 210, 98 + 24, 1);
					}
					// cc adds up HardSyukka for every hardware entry whose HardEnabled is 2. It is
					// the denominator for the market-share percentage below.
					int cc = 0;
					for (c = 0; c < GameForm.HardMax; c++) {
						if (GameForm.HardEnabled[c] == 2) {
							cc += GameForm.HardSyukka[c];
						}
					}

					// On pages 0 and 2 the footer is a button. Without a licence it shows the
					// licence price, and with one it shows the development cost and HardDevelop
					// count; a touch area is added for the button in both cases.
					if (GameForm.FormPageNow == 0 || GameForm.FormPageNow == 2) {
						g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
						apdat_.frmGame_.FillRect(g, 76, 197, 88, 14);
						// The button background is drawn twice. The second fill is wider, 120 px
						// instead of 100, only for English text with no licence, so the longer
						// label fits.
						if (!Language.Japanese() && GameForm.HardLicenseHave[GameForm.HardIndex] == 0) {
							apdat_.frmGame_.FillRect(g, 60, 197, 120, 14);
						}else{
							apdat_.frmGame_.FillRect(g, 70, 197, 100, 14);
						}
						if (GameForm.HardLicenseHave[GameForm.HardIndex] == 0) {
							g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
							apdat_.frmGame_.DrawString(g, LT("ライセンス交渉"),  120, 210, -1);
							if (Language.Japanese()) {
								apdat_.frmGame_.DrawString(g, YEN("万", GameForm.HardLicenseNedan[GameForm.HardIndex]),  120, 186, 1);
							}else{
								apdat_.frmGame_.DrawString(g, YEN("万", GameForm.HardLicenseNedan[GameForm.HardIndex]),  120, 192, 1);
							}
							g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
							if (Language.Japanese()) {
								apdat_.frmGame_.DrawString(g, LT("ﾗｲｾﾝｽ"),  30, 186);
							}else{
								apdat_.frmGame_.DrawString(g, LT("ﾗｲｾﾝｽ"),  30, 180);
							}
						}else{
							g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
							apdat_.frmGame_.DrawString(g, LT("決定"),  120, 210, -1);
							if (Language.Japanese()) {
								apdat_.frmGame_.DrawString(g, YEN("万", GameForm.HardKaihatuhi[GameForm.HardIndex]),  120, 186, 1);
							}else{
								apdat_.frmGame_.DrawString(g, YEN("万", GameForm.HardKaihatuhi[GameForm.HardIndex]),  120, 192, 1);
							}
							g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
							if (Language.Japanese()) {
								apdat_.frmGame_.DrawString(g, LT("開発費"),  30, 186);
							}else{
								apdat_.frmGame_.DrawString(g, LT("開発費"),  30, 180);
							}
							g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
							apdat_.frmGame_.DrawString(g, LT("過去開発"),  128, 186);
							g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
							apdat_.frmGame_.DrawString(g, StringUtil.Replace(LT("<0>回"), GameForm.HardDevelop[GameForm.HardIndex].ToString()), 210, 186, 1);
						}
						surface.GameView.AddTouch(g, 2, 76, 197, 88, 14);	
					}else{
						// Read-only pages show only whether a licence is held, plus the
						// HardDevelop count.
						if (GameForm.HardLicenseHave[GameForm.HardIndex] == 0) {
							g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
							apdat_.frmGame_.DrawString(g, LT("ﾗｲｾﾝｽなし"),  45, 186);
						}else{
							g.SetColor(Graphics.GetColorOfRGB(30, 30, 255));
							apdat_.frmGame_.DrawString(g, LT("ﾗｲｾﾝｽあり"),  45, 186);
						}
						g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
						apdat_.frmGame_.DrawString(g, LT("過去開発"),  128, 186);
						g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
						apdat_.frmGame_.DrawString(g, StringUtil.Replace(LT("<0>回"), GameForm.HardDevelop[GameForm.HardIndex].ToString()), 210, 186, 1);
					}

					g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
					apdat_.frmGame_.DrawString(g, LT("市場ｼｪｱ"),  128, 138);
					apdat_.frmGame_.DrawString(g, LT("発売日"),  128, 154);
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					// The multiplication by 100L is done in long arithmetic, so a large shipment
					// count cannot overflow int before the division. Example: 300,000 of cc =
					// 1,200,000 gives 25%; 30,000,000 * 100 would be past int range.
					apdat_.frmGame_.DrawString(g, ((GameForm.HardSyukka[GameForm.HardIndex] * 100L) / cc) + "%", 210, 138, 1);
					// HardDay counts weeks, 4 to a month and 48 to a year: year = day / 48 + 1,
					// month = day / 4 - year part * 12 + 1, week = day % 4 + 1. Example: 53 gives
					// year 2, month 2, week 2, passed tab-separated for the three placeholders.
					String hi=(GameForm.HardDay[GameForm.HardIndex] / 48+1)+"\t"
					+(GameForm.HardDay[GameForm.HardIndex]/4-(GameForm.HardDay[GameForm.HardIndex]/48)*12+1)+"\t"
					+(GameForm.HardDay[GameForm.HardIndex]%4+1);
					apdat_.frmGame_.DrawString(g, StringUtil.Replace(LT("<0>年 <1>月 <2>週"), hi), 210, 170, 1);
				}else if (GameForm.ModeForm == 22) {
					// Mode 22 plays a timed reveal of four review scores and their total, driven
					// by FormTime and the shared loopCounter_.
					DrawWindow(g, 220, 170, 11, LT("雑誌レビュー"));
					DrawBox(g, 12, 65, 227, 196);
					apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 16, 70, 0, 0, 207, 122);
					g.SetColor(Graphics.GetColorOfRGB(250, 250, 250));
					g.SetClip(0, 0, 160, 240);
					apdat_.frmGame_.DrawString(g, GameForm.GameTitle[GameForm.GameIndex],  52, 88);
					g.SetClip(0, 0, 240, 240);
					// FormTime only advances when loopCounter_ is even, so the reveal runs at half
					// the call rate.
					if (loopCounter_ % 2 == 0) {
						GameForm.FormTime++;
					}
					// list1_ keeps the last random digit for each of the four reviewers between
					// calls. It is created once, with four slots, on first use.
					if (list1_ == null) {
						list1_ = new int[4];
					}

					for (c = 0; c < 4; c++) {
						g.SetColor(Graphics.GetColorOfRGB(72, 72, 72));
						// Reviewer c's real text and score appear once FormTime passes 16 + 18 *
						// c, that is from 17, 35, 53 and 71 for c = 0 to 3.
						if (GameForm.FormTime > 16 + c * 18) {
							// The sound plays only on the first reveal frame, FormTime == 16 + 18
							// * c + 1. A CrossTen of 8 or more picks sound 0, and lower scores
							// pick sound 3.
							if (GameForm.FormTime == 16 + c * 18 + 1) {
								if (GameForm.CrossTen[c] >= 8) {
									apdat_.frmGame_.SoundPlay(1, 0);
								}else{
									apdat_.frmGame_.SoundPlay(1, 3);
								}
							}
							apdat_.frmGame_.DrawString(g, GameForm.CrossText[c], 52, 114 + 24 * c);
							d = GameForm.CrossTen[c];
						}else{
							// For the 10 ticks before its reveal, each reviewer shows a
							// placeholder line in place of the comment.
							if (GameForm.FormTime > 16 + c * 18 - 10) {
								apdat_.frmGame_.DrawString(g, LT("うーむ"), 52, 114 + 24 * c);
							}
							// Until the reveal, d flickers: on even loops it gets a new Rndm(10) +
							// 1 value, and on odd loops it reuses list1_[c]. So each number holds
							// for two calls and is then replaced.
							if (loopCounter_ % 2 == 0) {
								d = apdat_.frmGame_.Rndm(10) + 1;
							}else{
								d = list1_[c];
							}
							(list1_)[c] = d;
						}

						// Each portrait is clipped to a 16 x 20 box beside its row, so only part
						// of the figure shows. The clip is reset right after.
						g.SetClip(24, 113 + 24 * c - 12 - 6, 16, 20);
						if (c == 0) {
							
							apdat_.frmGame_.DrawHuman(g, 24, 113 + 24 * c - 12 - 6, 4, 0, 4);
						}else if (c == 1) {
							apdat_.frmGame_.DrawHuman(g, 24, 113 + 24 * c - 12 - 6, 7, 8, 4);
						}else if (c == 2) {
							apdat_.frmGame_.DrawHuman(g, 24, 113 + 24 * c - 12 - 6, 29, 2, 4);
						}else if (c == 3) {
							apdat_.frmGame_.DrawHuman(g, 24, 113 + 24 * c - 12 - 6, 22, 7, 4);
						}
						g.SetClip(0, 0, 240, 240);

						// Scores of 10 or more are drawn from two fixed digit cells. Lower scores
						// use the single cell at 131 + d * 10 in the 10 px wide digit strip of
						// imgMain.
						if (d >= 10) {
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 197, 114 + 24 * c - 12 + 1, 141, 30, 10, 11);
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 206, 114 + 24 * c - 12 + 1, 131, 30, 10, 11);
						}else{
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 202, 114 + 24 * c - 12 + 1, 131 + d * 10, 30, 10, 11);
						}
					}
					// The total appears after FormTime 80, with a sound on the first frame, 81.
					if (GameForm.FormTime > 80) {
						if (GameForm.FormTime == 81) {
							apdat_.frmGame_.SoundPlay(1, 0);
						}
						int yy=0;
						// FormTime2 counts frames of the total's slide and stops at 6. yy = 12 *
						// FormTime2 / 6 goes 2, 4 ... 12, so the digits slide down into the clip
						// window at y 199 to 210.
						GameForm.FormTime2++;
						if (GameForm.FormTime2 > 6) {
							GameForm.FormTime2 = 6;
						}
						yy = 12 * GameForm.FormTime2 / 6;
						g.SetClip(97, 199, 20, 11);
						// The tens digit of GameCrossTen is drawn only when it is not 0, so
						// single-digit totals show just the ones cell.
						if (GameForm.GameCrossTen[GameForm.GameIndex] / 10 > 0) {
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 97, 187 + yy, 131 + GameForm.GameCrossTen[GameForm.GameIndex] / 10 * 10, 30, 10, 11);
						}
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 107, 187 + yy, 131 + GameForm.GameCrossTen[GameForm.GameIndex] % 10 * 10, 30, 10, 11);
						g.SetClip(0, 0, 240, 240);
						if (Language.Japanese()) {
							apdat_.frmGame_.DrawString(g, LT("合計　　点でした"),  120, 210, -1);
						}else{
							apdat_.frmGame_.DrawString(g, LT("合計　　点でした"),  113, 210, -1);
						}
						// A total of 32 or more adds a badge, and the small icon drawn beside it
						// depends on whether the total also reaches 36.
						if (GameForm.GameCrossTen[GameForm.GameIndex] >= 32) {
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 162, 75, 67, 161, 54, 14);
							if (GameForm.GameCrossTen[GameForm.GameIndex] >= 36) {
								apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 178, 59, 208, 148, 21, 15);
							}else{
								apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 178, 59, 187, 148, 21, 15);
							}
						}

						surface.GameView.AddTouch(g, 4,   0, 0, 240, view_.GetGameHeight());
					}
					// After FormTime 86 the prompt blinks on pairs of ticks where FormTime / 2 is
					// even. It first appears at 88 (87 / 2 = 43 is odd), and that same frame sets
					// FormUnload to 1.
					if (GameForm.FormTime > 86 && GameForm.FormTime / 2 % 2 == 0) {
						GameForm.FormUnload = 1;
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 196, 205, 82, 0, 8, 4);
					}
				}else if (GameForm.ModeForm == 23) {
					// Mode 23 shows the record at List[StatusX] through GameIndex. Page 0 and the
					// other pages differ only in the window title.
					GameForm.GameIndex = GameForm.List[GameForm.StatusX];
					if (GameForm.FormPageNow == 0) {
						DrawWindow(g, 218, 170, 11, LT("製品詳細 ") + (GameForm.StatusX + 1) + "/" + GameForm.ListMax);
					}else{
						DrawWindow(g, 218, 170, 11, LT("どの続編か選択 ") + (GameForm.StatusX + 1) + "/" + GameForm.ListMax);
					}

					DrawBox(g, 18, 85, 220, 195);

					surface.GameView.AddTouch(g, 23,   30 - GameForm.KeyAnimeT / 2 % 3,  49, 4, 8, 16, new TouchOption().Margin(35,35,30,30));
					surface.GameView.AddTouch(g, 1, 206 + GameForm.KeyAnimeT / 2 % 3,  49, 4, 8, 18, new TouchOption().Margin(35,35,30,30));

					// Besides the two arrows, the whole panel from y 85 down 110 px is registered
					// as a touch area.
					surface.GameView.AddTouch(g, 4,   0, 85, 240, 110);

					if (GameForm.FormY == 0) {
						apdat_.frmGame_.SetImage_Hardware(GameForm.imgHard[GameForm.GameHardGraph[GameForm.GameIndex]], GameForm.GameHardGraph[GameForm.GameIndex]);
						apdat_.frmGame_.DrawImage(g, GameForm.imgHard[GameForm.GameHardGraph[GameForm.GameIndex]], 28, 98 + 8, 0, 0,
										GameForm.imgHard[GameForm.GameHardGraph[GameForm.GameIndex]].GetWidth(), GameForm.imgHard[GameForm.GameHardGraph[GameForm.GameIndex]].GetHeight());
						// Same score-badge rule as mode 22: 32 or more draws the badge, and the
						// icon next to it depends on reaching 36.
						if (GameForm.GameCrossTen[GameForm.GameIndex] >= 32) {
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 41, 96, 67, 161, 54, 14);
							if (GameForm.GameCrossTen[GameForm.GameIndex] >= 36) {
								apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 57, 80, 208, 148, 21, 15);
							}else{
								apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 57, 80, 187, 148, 21, 15);
							}
						}

						g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
						// In Japanese the title and sales line use a size-10 font that is pushed
						// first; size 12 is pushed after, and the title is clipped at x 136 so it
						// stays clear of the sales figure.
						if (Language.Japanese()) {
							if (Language.Japanese()) {
								g.PushFont(10);
							}
							g.SetClip(0, 0, 136, 240);
							apdat_.frmGame_.DrawString(g, GameForm.GameTitle[GameForm.GameIndex], 30, 82);
							g.SetClip(0, 0, 240, 240);
							apdat_.frmGame_.DrawString_(g, GameForm.JG_hon(GameForm.GameSyukka[GameForm.GameIndex]), 210, 82, 5);
							if (Language.Japanese()) {
								g.PushFont(12);
							}
						}else{
							g.SetClip(0, 0, 120, 240);
							apdat_.frmGame_.DrawString(g, GameForm.GameTitle[GameForm.GameIndex], 20, 82);
							g.SetClip(0, 0, 240, 240);
							apdat_.frmGame_.DrawString(g, GameForm.JG_hon(GameForm.GameSyukka[GameForm.GameIndex]), 222, 82, 1);
						}
						g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
						apdat_.frmGame_.DrawString(g, LT("雑誌ﾚﾋﾞｭｰ"),  120, 145);
						apdat_.frmGame_.DrawString(g, LT("製作費"),  120, 164);
						// The sales label switches to its shorter form once GameUriage reaches
						// 1,000,000.
						if (GameForm.GameUriage[GameForm.GameIndex] >= 1000000) {
							apdat_.frmGame_.DrawString(g, LT("売上"),  120, 183);
						}else{
							apdat_.frmGame_.DrawString(g, LT("売上額"),  120, 183);
						}
						// Same week-based date split as mode 21. Example: GameDay 0 gives year 1,
						// month 1, week 1.
						String hi=(GameForm.GameDay[GameForm.GameIndex] / 48+1)+"\t"
						+(GameForm.GameDay[GameForm.GameIndex]/4-(GameForm.GameDay[GameForm.GameIndex]/48)*12+1)+"\t"
						+(GameForm.GameDay[GameForm.GameIndex]%4+1);
						if (Language.Japanese()) {
							apdat_.frmGame_.DrawString(g, StringUtil.Replace(LT("発売 <0>年 <1>月 <2>週"), hi), 30, 210);
							apdat_.frmGame_.DrawString(g, LT("最高"), 174, 210, 1);
						}else{
							apdat_.frmGame_.DrawString(g, StringUtil.Replace(LT("発売 <0>年 <1>月 <2>週"), hi), 24, 210);
							apdat_.frmGame_.DrawString(g, LT("最高"), 192, 210, 1);
						}
						// GameTopChart 0 shows a no-rank placeholder and 31 shows an out-of-chart
						// label; any other value is shown as a rank.
						if (GameForm.GameTopChart[GameForm.GameIndex] == 0) {
							n = LT("--位");
						}else if (GameForm.GameTopChart[GameForm.GameIndex] == 31) {
							n = LT("圏外");
						}else{
							n = StringUtil.Replace(LT("<0>位"), GameForm.GameTopChart[GameForm.GameIndex].ToString());
						}
						g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
						// In English the rank moves 6 px right, since the label before it is drawn
						// further right as well.
						int yy = 0;
						if (!Language.Japanese()) {
							yy = 6;
						}
						apdat_.frmGame_.DrawString(g, n, 210 + yy, 210, 1);
						apdat_.frmGame_.DrawString(g, StringUtil.Replace(LT("<0>点"), GameForm.GameCrossTen[GameForm.GameIndex].ToString()),  210, 145, 1);

						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 120, 95, 70, 69, 14, 14);
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 120, 114, 84, 69, 14, 14);
						apdat_.frmGame_.DrawString(g, GameForm.ZyanruName[GameForm.GameZyanru[GameForm.GameIndex]],  140, 107);
						apdat_.frmGame_.DrawString(g, GameForm.NaiyoName[GameForm.GameNaiyo[GameForm.GameIndex]],  140, 126);
						
						apdat_.frmGame_.DrawString(g, YEN("万", GameForm.GameSeisaku[GameForm.GameIndex]),  210, 164, 1);
						apdat_.frmGame_.DrawString(g, YEN("万", GameForm.GameUriage[GameForm.GameIndex]),  210, 183, 1);

						apdat_.frmGame_.DrawString(g, GameForm.GameHardName[GameForm.GameIndex],  68, 186, -1);
					}
				}else if (GameForm.ModeForm == 25) {
					// Mode 25 shows an event picture and a text box that reveals three lines per
					// page, and adds a yes/no choice on the last page when EventYesNo is 0 or
					// more.
					DrawWindow(g, 218, 170, 11, LT("イベント"));
					DrawEvent(g, 20, 72, GameForm.EventGraphic);
					// When the text fits on two pages ((KaiwaMax - 1) / 3 is 1 or less; KaiwaMax 6
					// gives 1) and there is a choice, EventTextTime jumps 49 per frame, so the
					// text box opens at once.
					if ((GameForm.KaiwaMax - 1) / 3 <= 1 && GameForm.EventYesNo >= 0) {
						GameForm.EventTextTime += 49;
					}
					g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
					apdat_.frmGame_.FillRect(g, 20, 158, 200, 49);
					GameForm.EventTextTime++;

					// The box opens top-down 2 px per tick through the clip height, capped at the
					// 49 px box. Example: EventTextTime 10 shows 20 px, and 25 or more shows all
					// of it.
					d = GameForm.EventTextTime * 2;
					if (d >= 49) {
						d = 49;
					}
					g.SetClip(20, 158, 200, d);
					// In English the shared GameForm.font is set to size 10 and the old size is
					// kept in size, so the block after the choice can restore it.
					int size = GameForm.font.GetSize();
					if (Language.Japanese()) {
					}else{
						GameForm.font.SetSize(10, true);
						g.SetFont(GameForm.font);
					}
					int x = 0;
					// When EventStringCenter is 0, all three lines start at one x worked out from
					// the widest line. With ww = 160 that gives 120 - 80 = 40.
					if (GameForm.EventStringCenter == 0) {
						int ww = 0;
						for (c = 0; c < 3; c++) {
							if (ww < GameForm.font.StringWidth(GameForm.KaiwaLine[GameForm.KaiwaPage * 3 + c])) {
								ww = GameForm.font.StringWidth(GameForm.KaiwaLine[GameForm.KaiwaPage * 3 + c]);
							}
						}
						x = 120 - ww / 2;
						// x is kept at 22 or more, but only the English lines draw at x; the
						// Japanese lines use 120 - ww / 2 directly. x is also checked again for
						// the page marker further down.
						if (x < 20 + 2) {
							x = 20 + 2;
						}
						// Each line is drawn twice, 1 px apart: a pale copy below and the dark
						// text on top, which gives a shadow.
						for (c = 0; c < 3; c++) {
							g.SetColor(Graphics.GetColorOfRGB(220, 240, 255));
							if (Language.Japanese()) {
								apdat_.frmGame_.DrawString(g, GameForm.KaiwaLine[GameForm.KaiwaPage * 3 + c], 120 - ww / 2, 108 + 16 * (4 + c) + 1);
								g.SetColor(Graphics.GetColorOfRGB(30, 70, 170));
								apdat_.frmGame_.DrawString(g, GameForm.KaiwaLine[GameForm.KaiwaPage * 3 + c], 120 - ww / 2, 108 + 16 * (4 + c));
							}else{
								apdat_.frmGame_.DrawStringS(g, GameForm.KaiwaLine[GameForm.KaiwaPage * 3 + c], x, 108 + 16 * (4 + c) + 1);
								g.SetColor(Graphics.GetColorOfRGB(30, 70, 170));
								apdat_.frmGame_.DrawStringS(g, GameForm.KaiwaLine[GameForm.KaiwaPage * 3 + c], x, 108 + 16 * (4 + c));
							}
						}
					}else{
						// Otherwise each line is passed x = 120 with -1 as the last DrawString
						// argument, the same value used above for the centred strings.
						x = 120;
						for (c = 0; c < 3; c++) {
							g.SetColor(Graphics.GetColorOfRGB(220, 240, 255));
							apdat_.frmGame_.DrawString(g, GameForm.KaiwaLine[GameForm.KaiwaPage * 3 + c], x, 108 + 16 * (4 + c) + 1, -1);
							g.SetColor(Graphics.GetColorOfRGB(30, 70, 170));
							apdat_.frmGame_.DrawString(g, GameForm.KaiwaLine[GameForm.KaiwaPage * 3 + c], x, 108 + 16 * (4 + c), -1);
						}
					}

					if (GameForm.KaiwaPage >= (GameForm.KaiwaMax - 1) / 3 && GameForm.EventYesNo >= 0) {
						g.SetColor(Graphics.GetColorOfRGB(159,189,255));
						// The highlight x is 88 + EventYesNo * 64 - 25, so 0 gives 63 and 1 gives
						// 127. Each is a 50 px box around its option's text, drawn at 88 and 152.
						apdat_.frmGame_.FillRect(g, 88 + GameForm.EventYesNo * 64 - 25, 191, 50, 14);
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 108 + 60 * GameForm.EventYesNo - 1 + GameForm.KeyAnimeT / 6 % 2, 194, 66, 0, 16, 10);
						g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
						apdat_.frmGame_.DrawString(g, LT("はい"),  88, 204, -1);
						apdat_.frmGame_.DrawString(g, LT("いいえ"),  152, 204, -1);
						surface.GameView.AddTouch(g, 3,  56, 183,  64, 32, 1114112);
						surface.GameView.AddTouch(g, 3,  120, 183,  64, 32, 1114113);
					}else if (GameForm.EventTextTime >= 17 && GameForm.KeyAnimeT / 3 % 2 == 0) {
						// If the third line starts at the left edge and reaches x 208, the marker
						// is moved lower, to y 209 with a clip, so it does not cover the text.
						if (x <= 22 && x + GameForm.font.StringWidth(GameForm.KaiwaLine[GameForm.KaiwaPage * 3 + 2]) >= 208) {
							g.SetClip(208, 209, 214, 212);
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 208, 209, 60, 0, 6, 3);
						}else{
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 208, 200, 60, 0, 6, 3);
						}
					}
					// English restores GameForm.font to the saved size, so later screens keep
					// their usual text size.
					if (Language.Japanese()) {
					}else{
						GameForm.font.SetSize(size, true);
						g.SetFont(GameForm.font);
					}
					g.SetClip(0, 0, 240, 240);
					// A full-screen touch area, shifted 60 px up, is added whenever EventYesNo is
					// not 0.
					if (GameForm.EventYesNo != 0) {
						surface.GameView.AddTouch(g, 4,   0, -60, 240, view_.GetGameHeight());
					}
				}else if (GameForm.ModeForm == 26) {
					// Mode 26 compares the current parameters of SyainIndex with those after a
					// change to the job type at JobList[FormY + StatusY], and lets the user scroll
					// that list.
					DrawWindow(g, 220, 170, 11, StringUtil.Replace(LT("<0>さん 転職"), GameForm.SyainName[GameForm.SyainIndex]));
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					int ud,ue;
					// dr carries the current job name and level, tab-separated, for the <0> and
					// <1> slots in the header.
					String dr = GameForm.JobTypeName[GameForm.SyainJobType[GameForm.SyainIndex]] + "\t" + GameForm.SyainJobLevel[GameForm.SyainIndex][GameForm.SyainJobType[GameForm.SyainIndex]];
					apdat_.frmGame_.DrawString(g, StringUtil.Replace(LT("<0> Lv.<1>から"), dr), 120, 82, -1);
					h = 140;
					m = 106;
					DrawBox(g, h - 8, m - 5, h - 8 + 90, m - 5 + 77);
					for (c = 0; c < 4; c++) {
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, h + 2, m + 16 * (1 + c) - 14,
											54 + 15 * c, 95, 14, 14);
					}
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					for (c = 0; c < 4; c++) {
						apdat_.frmGame_.DrawString(g, apdat_.frmGame_.ParaData(GameForm.SyainIndex, c) + "", h + 2 + 84 - 46 + 3, m + 16 * (1 + c), 1);
						// The second column and the arrow are drawn only while the selected list
						// position is inside JobListMax, so an empty list shows only the current
						// values.
						if (GameForm.FormY + GameForm.StatusY < GameForm.JobListMax) {
							apdat_.frmGame_.DrawString(g, apdat_.frmGame_.ParaData(GameForm.SyainIndex, c, GameForm.JobList[GameForm.FormY + GameForm.StatusY]) + "", h + 2 + 84 - 46 + 3 + 5 + 24, m + 16 * (1 + c), 1);
							// The arrow cell in imgMain is x 147 when the new value is higher, 156
							// when lower and 165 when equal, each 9 x 11.
							if (apdat_.frmGame_.ParaData(GameForm.SyainIndex, c) < apdat_.frmGame_.ParaData(GameForm.SyainIndex, c, GameForm.JobList[GameForm.FormY + GameForm.StatusY])) {
								apdat_.frmGame_.DrawImage(g, GameForm.imgMain, h + 2 + 84 - 40, m + 16 * (1 + c) - 11, 147, 0, 9, 11);
							}else if (apdat_.frmGame_.ParaData(GameForm.SyainIndex, c) > apdat_.frmGame_.ParaData(GameForm.SyainIndex, c, GameForm.JobList[GameForm.FormY + GameForm.StatusY])) {
								apdat_.frmGame_.DrawImage(g, GameForm.imgMain, h + 2 + 84 - 40, m + 16 * (1 + c) - 11, 156, 0, 9, 11);
							}else{
								apdat_.frmGame_.DrawImage(g, GameForm.imgMain, h + 2 + 84 - 40, m + 16 * (1 + c) - 11, 165, 0, 9, 11);
							}
						}
					}

					g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
					// yy shifts the selection cursor 3 px right in English, where the heading
					// above is drawn with DrawStringS at another spot.
					int yy;
					if (Language.Japanese()) {
						apdat_.frmGame_.DrawString(g, LT("能力変化"),  154, 100);
						yy = 0;
					}else{
						apdat_.frmGame_.DrawStringS(g, LT("能力変化"),  178, 100, -1);
						yy = 3;
					}

			
					
					apdat_.frmGame_.DrawString(g, LT("転職職業"),  27, 100);
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 95, 89, 73, 84, 13, 10);
					
					h = 27;
					m = 122;
					DrawBox(g, 27 - 27 + 5 + 12, 122 - 94 + 73, 216 - 12 - 5 + 12 + 8    -  96, 183 + 12 + 16);
					// The scroll touch passes JobListMax and 6, the number of visible rows, so it
					// has the list length and the page size.
					surface.GameView.AddTouch(g, 12, 123, 102, 3, 107, 0x100000, TouchOption.Create(new int[]{GameForm.JobListMax, 6}));
					g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
					// FormY is the first visible list entry and StatusY the cursor row among the
					// six, so the highlight sits at m + 16 * StatusY - 13 and the entry it marks
					// is FormY + StatusY.
					apdat_.frmGame_.FillRect(g, h, m + 16 * GameForm.StatusY - 13, 90, 14);
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, h + 82 + GameForm.KeyAnimeT / 3 % 2 + yy, m + 16 * GameForm.StatusY - 13 + 2, 66, 0, 16, 10);
					for (c = 0; c < 6; c++) {
						if (GameForm.FormY + c < GameForm.JobListMax) {
							g.SetColor(Graphics.GetColorOfRGB(70, 50, 90));
							apdat_.frmGame_.DrawString(g, GameForm.JobTypeName[GameForm.JobList[GameForm.FormY + c]], h, m + 16 * c);
							// A job already held shows its level badge (same cell formula as mode
							// 19). A job at level 0 shows a red first-time mark instead.
							if (GameForm.SyainJobLevel[GameForm.SyainIndex][GameForm.JobList[GameForm.FormY + c]] > 0) {
								apdat_.frmGame_.DrawImage(g, GameForm.imgMain, h + 66 + 3, m + 16 * c - 12 + 1,
													10 * GameForm.SyainJobLevel[GameForm.SyainIndex][GameForm.JobList[GameForm.FormY + c]],
													139 - GameForm.SyainJobLevel[GameForm.SyainIndex][GameForm.JobList[GameForm.FormY + c]] / 5 * 11, 10, 11);
							}else{
								g.SetColor(Graphics.GetColorOfRGB(255, 55, 55));
								if (Language.Japanese()) {
									apdat_.frmGame_.DrawString(g, LT("初"),  h + 66 + 3 - 1, m + 16 * c);
								}else{
									apdat_.frmGame_.DrawStringS(g, LT("初"),  h + 66 + 3 - 1 + 8, m + 16 * c - 1, -1);
								}
							}
						}
						// Every one of the six rows registers a touch, tagged with its row index
						// c. Rows past the end of the list get a null option in place of the
						// margin option.
						surface.GameView.AddTouch(g, 11, 27, m + 16 * c - 13, 90, 14, 0xe0000 | c, GameForm.FormY + c < GameForm.JobListMax ? TouchOption.Create(16).Margin(27,0,3,2):null);
					}

					apdat_.frmGame_.DrawHuman(g, 202, 180, GameForm.SyainFaceG[GameForm.SyainIndex], GameForm.SyainBodyG[GameForm.SyainIndex], 8 + GameForm.KeyAnimeT / 3 % 2, 0);
					int ww = 26;
					if (ww >= 0) {
						// The speech bubble is placed from FukiWX[ww]: the x backs off by half of
						// that width plus 24, so wider bubbles start further left.
						GameForm.DrawFukidashi(g, 168 - (GameForm.FukiWX[ww] + 24) / 2 + 25, 180 + 23, ww, 0, 0);
					}
				}else if (GameForm.ModeForm == 27) {
					// ww = -1 means no speech bubble. The pose at FormUnload 1 sets it to 21 once
					// the animation has started.
					int ww = -1;
					// FormTime and FormTime2 stay at 0 until set to a positive value; after that
					// each call adds one, which drives every stage below.
					if (GameForm.FormTime > 0) {
						GameForm.FormTime++;
					}
					if (GameForm.FormTime2 > 0) {
						GameForm.FormTime2++;
					}
					DrawWindow(g, 220, 170, 11, LT("ﾚﾍﾞﾙｱｯﾌﾟ"));
					DrawBox(g, 17, 85, 219, 195);
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					apdat_.frmGame_.DrawString(g, StringUtil.Replace(LT("<0>さん"), GameForm.SyainName[GameForm.SyainIndex]),  120, 82, -1);
					// With FormUnload 1 the figure switches to poses 17 and 19, changing every 20
					// ticks of FormTime2. Otherwise it keeps the usual idle pair 8 and 9.
					if (GameForm.FormUnload == 1) {
						GameForm.FormTime2++;
						apdat_.frmGame_.DrawHuman(g, 64, 98 + 26, GameForm.SyainFaceG[GameForm.SyainIndex], GameForm.SyainBodyG[GameForm.SyainIndex], 17 + GameForm.FormTime2 / 20 % 2 * 2, 0);
					}else{
						apdat_.frmGame_.DrawHuman(g, 64, 98 + 26, GameForm.SyainFaceG[GameForm.SyainIndex], GameForm.SyainBodyG[GameForm.SyainIndex], 8 + GameForm.KeyAnimeT / 6 % 2, 0);
					}
					apdat_.frmGame_.DrawImage(g, GameForm.imgJobType, 44, 98 + 26, 42 * (GameForm.SyainJobType[GameForm.SyainIndex] % 4), 30 * (GameForm.SyainJobType[GameForm.SyainIndex] / 4), 42, 30);
					g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
					// While FormTime is still 0, only the window, name, figure and job icon are
					// drawn.
					if (GameForm.FormTime == 0) {
					}else{
						int yy = 0;
						// The banner height grows 2 px per tick from 0 up to 12, and its top is
						// moved up by half that height, so it opens from its middle line.
						yy = (GameForm.FormTime - 1) * 2;
						if (yy > 12) {
							yy = 12;
						}
						if (GameForm.FormUnload == 1) {
							ww = 21;
						}else{
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 98 - 62, 98 + 14 - yy / 2, 15, 161, 52, yy);
						}
						g.SetColor(Graphics.GetColorOfRGB(241, 248, 240));
						apdat_.frmGame_.FillRect(g, 98, 98, 112, 64);

						for (c = 0; c < 4; c++) {
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 100, 98 + 16 * (1 + c) - 14,
												54 + 15 * c, 95, 14, 14);

							//	パラメータ名
							Font font = new Font();
							int size = font.GetSize();
							font.SetSize(10, true);
							g.SetFont(font);
							g.SetColor(164, 255, 226);
							g.DrawString(LT(category[c]), 99 + 18, 98+16*(1+c)-11);
							g.SetColor(82, 125, 236);
							g.DrawString(LT(category[c]), 98 + 18, 98+16*(1+c)-11-1);
							font.SetSize(size, true);
							g.SetFont(font);
						}
						// The start sound plays once, on FormTime 2, the first tick after the
						// sequence starts at 1.
						if (GameForm.FormTime == 2) {
							apdat_.frmGame_.SoundPlay(1, 0);
						}
						g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
						// Parameter c switches to its new value, ParaData with the job type and
						// LevelUpData[c], only once FormTime passes 20 * c + 30. Example: c = 2
						// switches at 71.
						for (c = 0; c < 4; c++) {
							if (GameForm.FormTime > c * 20 + 30) {
								apdat_.frmGame_.DrawString(g, apdat_.frmGame_.ParaData(GameForm.SyainIndex, c, GameForm.SyainJobType[GameForm.SyainIndex], GameForm.LevelUpData[c]) + "",  184, 97 + 16 * (1 + c), 1);
							}else{
								apdat_.frmGame_.DrawString(g, apdat_.frmGame_.ParaData(GameForm.SyainIndex, c) + "",  184, 97 + 16 * (1 + c), 1);
							}
						}
						for (c = 0; c < 4; c++) {
							// The change for parameter c appears 10 ticks before its value
							// switches (after 20 * c + 20). Negative and zero changes play sound 4
							// and positive ones sound 3; positive ones are red-free and get a plus
							// sign.
							if (GameForm.FormTime > c * 20 + 20) {
								n = GameForm.LevelUpData[c] + "";
								if (GameForm.LevelUpData[c] < 0) {
									if (GameForm.FormTime == c * 20 + 20 + 1) {
										apdat_.frmGame_.SoundPlay(1, 4);
									}
									g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
								}else if (GameForm.LevelUpData[c] > 0) {
									if (GameForm.FormTime == c * 20 + 20 + 1) {
										apdat_.frmGame_.SoundPlay(1, 3);
									}
									g.SetColor(Graphics.GetColorOfRGB(30, 30, 255));
									n = "+" + GameForm.LevelUpData[c];
								}else{
									if (GameForm.FormTime == c * 20 + 20 + 1) {
										apdat_.frmGame_.SoundPlay(1, 4);
									}
									g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
								}
								// yy2 grows 2 px per tick up to 12 and the text starts 12 px above
								// its row, so inside the clip it slides down into place over about
								// seven ticks.
								int yy2 = (GameForm.FormTime - (c * 20 + 20) - 1) * 2;
								if (yy2 > 12) {
									yy2 = 12;
								}
								g.SetClip(20, 97 + 16 * (1 + c) - 12 - 2, 200, 15);
								apdat_.frmGame_.DrawString(g, n,  190, 97 + 16 * (1 + c) - 12 + yy2);
								g.SetClip(0, 0, 240, 240);
							}
						}
						// Until FormTime 48 a 24 x 32 animation from imgMain2 plays, moving to the
						// next of four frames every 4 ticks through FormTime / 4 % 4.
						if (GameForm.FormTime < 48) {
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain2, 60, 123, 0 + 24 * (GameForm.FormTime / 4 % 4), 0, 24, 32);
						}
					}

					// After FormTime 100 the salary line slides in the same way, its offset
					// reaching 12 by tick 107. Before that, from tick 2, the new level is shown
					// instead.
					if (GameForm.FormTime > 100) {
						int yy = 0;
						yy = (GameForm.FormTime - 100 - 1) * 2;
						if (yy > 12) {
							yy = 12;
						}
						// After tick 118 the confirm button shows, FormUnload is set to 1 and a
						// full-screen touch area is added.
						if (GameForm.FormTime > 118) {
							g.SetColor(Graphics.GetColorOfRGB(159,189,255));
							apdat_.frmGame_.FillRect(g, 88, 197, 64, 14);
							g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
							apdat_.frmGame_.DrawString(g, LT("了解"),  120, 210, -1);
							GameForm.FormUnload = 1;
							surface.GameView.AddTouch(g, 2,   0, 0, 240, view_.GetGameHeight());
						}
						g.SetClip(20, 172, 200, 15);
						g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
						if (En()) {
							GameForm.font.SetSize(11, true);
							g.SetFont(GameForm.font);
							// The old salary goes through * 100 / 100, which leaves it unchanged,
							// and the new one is * 120 / 100 with integer division. Example: 333
							// becomes 39960 / 100 = 399.
							String yen=YEN("万", GameForm.SyainKyuryo[GameForm.SyainIndex] * 100 / 100) + "\t" + YEN("万", GameForm.SyainKyuryo[GameForm.SyainIndex] * 120 / 100);
							apdat_.frmGame_.DrawString(g, StringUtil.Replace(LT("年俸 20%ｱｯﾌﾟ <0> → <1>"), yen),  117, 174 + yy, -1);
						}else{
							String yen=YEN("万", GameForm.SyainKyuryo[GameForm.SyainIndex] * 100 / 100) + "\t" + YEN("万", GameForm.SyainKyuryo[GameForm.SyainIndex] * 120 / 100);
							apdat_.frmGame_.DrawString(g, StringUtil.Replace(LT("年俸 20%ｱｯﾌﾟ <0> → <1>"), yen),  120, 174 + yy, -1);
						}
						// English put the shared font at 11 for this line and now sets it to 12,
						// not to a saved size.
						if (En()) {
							GameForm.font.SetSize(12, true);
							g.SetFont(GameForm.font);
						}
						g.SetClip(0, 0, 240, 240);
					}else if (GameForm.FormTime > 1) {
						g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
						// The level shown is the current SyainJobLevel plus one, the level reached
						// after the change.
						String yen=GameForm.JobTypeName[GameForm.SyainJobType[GameForm.SyainIndex]] + "\t" + (GameForm.SyainJobLevel[GameForm.SyainIndex][GameForm.SyainJobType[GameForm.SyainIndex]] + 1);
						apdat_.frmGame_.DrawString(g, StringUtil.Replace(LT("<0> Lv.<1>になります"), yen),  120, 186, -1);
					}
					if (ww >= 0) {
						GameForm.DrawFukidashi(g, 60, 119, ww, 0, 0);
					}
				}else if (GameForm.ModeForm == 28) {
					// Mode 28 lists up to five rows from List starting at FormY, with StatusY as
					// the cursor, and shows details for the row at FormY + StatusY.
					DrawWindow(g, 218, 170, 11, LT("受注開発"));
					DrawBox(g, 18, 85, 220, 179);
					// The scroll touch gets ListMax and 5 visible rows; the list height is 16 px
					// shorter than the standard one used in mode 19.
					surface.GameView.AddTouch(g, 12, 220, 86, 3, 107 - 16, 0x100000, TouchOption.Create(new int[]{GameForm.ListMax, 5}));

					g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
					apdat_.frmGame_.FillRect(g, 27, 106 + 16 * GameForm.StatusY - 13, 186, 14);
					g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
					apdat_.frmGame_.DrawString(g, LT("仕事内容"),  31, 82);
					apdat_.frmGame_.DrawString(g, LT("報酬"),  185, 82);
					for (c = 0; c < 5; c++) {
						// Rows past ListMax are skipped but still get a touch area with a null
						// option, the same as in mode 26.
						if (GameForm.FormY + c < GameForm.ListMax) {
							g.SetColor(Graphics.GetColorOfRGB(70, 50, 90));
							apdat_.frmGame_.DrawString(g, GameForm.AnkenName[GameForm.ZyuchuAnken[GameForm.List[GameForm.FormY + c]]], 31, 106 + 16 * c);
							apdat_.frmGame_.DrawString(g, YEN("万", GameForm.ZyuchuHousyu[GameForm.List[GameForm.FormY + c]]), 209, 106 + 16 * c, 1);
						}
						surface.GameView.AddTouch(g, 11, 27, 106 + 16 * c - 13, 186, 14, 0xe0000 | c, GameForm.FormY + c < GameForm.ListMax ? TouchOption.Create(16).Margin(27,0,3,2) : null);
					}

					// The detail block is drawn only when the cursor row holds an entry, which
					// also stops the lookups going past ListMax.
					if (GameForm.FormY + GameForm.StatusY < GameForm.ListMax) {
						g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
						apdat_.frmGame_.DrawString(g, LT("納期"),  29, 194);
						apdat_.frmGame_.DrawString(g, LT("報酬"),  29, 211);
						g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
						apdat_.frmGame_.DrawString(g, StringUtil.Replace(LT("<0>週"), GameForm.ZyuchuSimekiri[GameForm.List[GameForm.FormY + GameForm.StatusY]].ToString()), 101, 194, 1);
						apdat_.frmGame_.DrawString(g, YEN("万", GameForm.ZyuchuHousyu[GameForm.List[GameForm.FormY + GameForm.StatusY]]), 101, 211, 1);

						int x = 0;
						// Only parameters with a ZyuchuPara above 0 are shown, and x counts how
						// many have been drawn, so they stack 17 px apart with no gaps.
						for (d = 0; d < 4; d++) {
							if (GameForm.ZyuchuPara[GameForm.List[GameForm.FormY + GameForm.StatusY]][d] > 0) {
								apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 110, 179 + 17 * x, 132 + 18 * d, 111, 18, 18);
								Font font = new Font();
								int size = font.GetSize();
								font.SetSize(10, true);
								g.SetFont(font);
								g.SetColor(60, 100, 200);
								g.DrawString(LT(category[d]), 135, 182+17*x+1);
								font.SetSize(size, true);
								g.SetFont(font);
								// The value is drawn from 10 px digit cells at row 139: ones
								// always, tens from 10 up, hundreds from 100 up. Example: 127 puts
								// 7 at x 200, 2 at 191 and 1 at 182.
								apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 200, 183 + 17 * x,
													GameForm.ZyuchuPara[GameForm.List[GameForm.FormY + GameForm.StatusY]][d] % 10 * 10,
													139, 10, 11);
								if (GameForm.ZyuchuPara[GameForm.List[GameForm.FormY + GameForm.StatusY]][d] >= 10) {
									apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 191, 183 + 17 * x,
														GameForm.ZyuchuPara[GameForm.List[GameForm.FormY + GameForm.StatusY]][d] / 10 % 10 * 10,
														139, 10, 11);
								}
								if (GameForm.ZyuchuPara[GameForm.List[GameForm.FormY + GameForm.StatusY]][d] >= 100) {
									apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 182, 183 + 17 * x,
														GameForm.ZyuchuPara[GameForm.List[GameForm.FormY + GameForm.StatusY]][d] / 100 % 10 * 10,
														139, 10, 11);
								}
								x++;
							}
						}
					}
				}else if (GameForm.ModeForm == 29) {
					// Mode 29 draws a three-item menu through DrawMenu, with its y moved down 25
					// px for each step of MenuSubY and StatusY passed as the cursor.
					String[] moku = {LT("宣伝広告"), LT("ｱｲﾃﾑ使用"), LT("席替え")};

					DrawMenu(g, moku, 84, 25 + GameForm.MenuSubY * 25, GameForm.StatusY, 75);
				}
			}
	}
}
