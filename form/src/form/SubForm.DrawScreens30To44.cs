/*
 * Draws the panel for whichever sub-screen GameForm.ModeForm selects (30, 32, 33, 35, 37, 40, 41,
 * 42, 43 or 44) on a 240 by 240 layout through apdat_.frmGame_ and the Graphics g, and registers
 * tap regions with GameView.AddTouch while drawing. Each mode is a separate if block that reads
 * static state on GameForm: cursors StatusX/StatusY, page indices
 * FormX/FormY/FormPageNow/KaiwaPage, the animation tick KeyAnimeT, and mode-specific arrays.
 * Several blocks also change state as they draw. FormTime2, HumanDexTime, EventTextTime,
 * ChosenBomb and GaichuParaTime/GaichuParaPlus are advanced on each call, and FormUnload is set to
 * 1 when an animation ends, so repeated calls drive the animations.
 */
using System;
using java.lang;
using System.IO;
using bririlin.unity;
using bririlin.unity.ui;
using bririlin.unity.map;
using bririlin.unity.util;
using bririlin.unity.sound;
using bririlin.unity.surface;
using bririlin.unity.ad;
using surface;

namespace form
{
    public partial class SubForm : MyFormBase
	{
		public void DrawScreens30To44(Graphics g)
		{
			// These locals are shared by every mode block. x and n act as the current anchor
			// (horizontal, vertical) and are overwritten freely between steps.
			int i;
			int j;
			int t;
			int u;
			int y;
			int x;
			int n;
			string st = string.Empty;
			// Mode 30 previews human sprite frames for GameForm.DebugFaceIndex and DebugBodyIndex.
			// DebugHumanMode 0 shows one face/body combination frame by frame, and DebugHumanMode
			// 1 shows a scrolling sheet of all combinations.
			if (GameForm.ModeForm == 30)
			{
				// Three stacked fills of white, blue and white, each inset by one pixel, leave a
				// one-pixel blue frame around a white 216 by 216 panel.
				g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
				apdat_.frmGame_.FillRect(g, 10, 10, 220, 220);
				g.SetColor(Graphics.GetColorOfRGB(55, 55, 255));
				apdat_.frmGame_.FillRect(g, 11, 11, 218, 218);
				g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
				apdat_.frmGame_.FillRect(g, 12, 12, 216, 216);
				x = 180;
				n = 148;
				if (GameForm.DebugHumanMode == 0)
				{
					g.SetColor(Graphics.GetColorOfRGB(175, 175, 255));
					// The highlight bar sits on the settings row picked by DebugStatusY, with rows
					// 15 px apart from n = 148, so DebugStatusY = 2 puts the bar at y = 178. The
					// labels below use the same pitch with their text 12 px lower.
					apdat_.frmGame_.FillRect(g, x - 2, n + GameForm.DebugStatusY * 15, 40, 14);
					// The two arrow glyphs move outward by KeyAnimeT / 2 % 3 (0, 1 or 2 px,
					// stepping every 2 ticks): the left one at 172 minus that offset, the right
					// one at 220 plus it.
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain,
						x - 4 - 4 - GameForm.KeyAnimeT / 2 % 3, n + 2 + GameForm.DebugStatusY * 15, 20, 0, 4, 8);
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain,
						x + 36 + 4 + GameForm.KeyAnimeT / 2 % 3, n + 2 + GameForm.DebugStatusY * 15, 16, 0, 4, 8);
					g.SetColor(Graphics.GetColorOfRGB(0, 0, 0));
					apdat_.frmGame_.DrawString(g, "顔 " + GameForm.DebugFaceIndex, x, n + 12);
					apdat_.frmGame_.DrawString(g, "体 " + GameForm.DebugBodyIndex, x, n + 15 + 12);
					apdat_.frmGame_.DrawString(g, "向き " + GameForm.DebugHumanDirec, x, n + 30 + 12);
					// Each flag shows one of two fixed labels depending on whether its value is 0.
					if (GameForm.DebugVisKage == 0)
					{
						apdat_.frmGame_.DrawString(g, "影  ｵﾌ", x, n + 45 + 12);
					}
					else
					{
						apdat_.frmGame_.DrawString(g, "影  ON", x, n + 45 + 12);
					}
					if (GameForm.DebugVisNumber == 0)
					{
						apdat_.frmGame_.DrawString(g, "数字ｵﾌ", x, n + 60 + 12);
					}
					else
					{
						apdat_.frmGame_.DrawString(g, "数字ON", x, n + 60 + 12);
					}
					if (GameForm.DebugVisSyurui == 0)
					{
						apdat_.frmGame_.DrawString(g, " 社員", x, n + 75 + 12);
					}
					else
					{
						apdat_.frmGame_.DrawString(g, " 受付", x, n + 75 + 12);
					}
					// Background cells for frames 0 to 15 form a 4 by 4 grid of 16 by 32 tiles at
					// 18 px column and 34 px row pitch. Cell i is at (30 + i % 4 * 18, 20 + i / 4
					// * 34), so i = 6 lands at (66, 54).
					i = 0;
					while (i < 16)
					{
						x = 30 + i % 4 * 18;
						n = 20 + i / 4 * 34;
						g.SetColor(Graphics.GetColorOfRGB(230, 230, 230));
						apdat_.frmGame_.FillRect(g, x, n, 16, 32);
						i++;
					}
					// Frames 0 to 15 are drawn into the grid cells laid out above. The inline
					// assignments leave x and n at the last cell, so both are reset to 30 and 20
					// afterwards.
					apdat_.frmGame_.DrawHuman(g, x = 30, n = 20, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 0);
					apdat_.frmGame_.DrawHuman(g, x = 48, n = 20, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 1);
					apdat_.frmGame_.DrawHuman(g, x = 66, n = 20, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 2);
					apdat_.frmGame_.DrawHuman(g, x = 84, n = 20, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 3);
					apdat_.frmGame_.DrawHuman(g, x = 30, n = 54, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 4);
					apdat_.frmGame_.DrawHuman(g, x = 48, n = 54, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 5);
					apdat_.frmGame_.DrawHuman(g, x = 66, n = 54, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 6);
					apdat_.frmGame_.DrawHuman(g, x = 84, n = 54, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 7);
					apdat_.frmGame_.DrawHuman(g, x = 30, n = 88, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 8);
					apdat_.frmGame_.DrawHuman(g, x = 48, n = 88, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 9);
					apdat_.frmGame_.DrawHuman(g, x = 66, n = 88, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 10);
					apdat_.frmGame_.DrawHuman(g, x = 84, n = 88, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 11);
					apdat_.frmGame_.DrawHuman(g, x = 30, n = 122, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 12);
					apdat_.frmGame_.DrawHuman(g, x = 48, n = 122, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 13);
					apdat_.frmGame_.DrawHuman(g, x = 66, n = 122, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 14);
					apdat_.frmGame_.DrawHuman(g, x = 84, n = 122, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 15);
					x = 30;
					n = 20;
					// With DebugVisSyurui 0, frames 16 to 41 fill a second block starting 76 px
					// right of x, plus an animated preview. Otherwise only frames 16 and 17 are
					// drawn there.
					if (GameForm.DebugVisSyurui == 0)
					{
						apdat_.frmGame_.DrawHuman(g, x + 76, n, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 16);
						apdat_.frmGame_.DrawHuman(g, x + 76 + 20, n, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 17);
						apdat_.frmGame_.DrawHuman(g, x + 76 + 40, n, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 18);
						apdat_.frmGame_.DrawHuman(g, x + 76 + 60, n, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 19);
						apdat_.frmGame_.DrawHuman(g, x + 76, n + 34, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 20);
						apdat_.frmGame_.DrawHuman(g, x + 76 + 20, n + 34, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 21);
						apdat_.frmGame_.DrawHuman(g, x + 76 + 40, n + 34, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 22);
						apdat_.frmGame_.DrawHuman(g, x + 76 + 60, n + 34, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 23);
						apdat_.frmGame_.DrawHuman(g, x + 76 + 80, n + 34, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 24);
						apdat_.frmGame_.DrawHuman(g, x + 76, n + 62, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 25);
						apdat_.frmGame_.DrawHuman(g, x + 76 + 20, n + 62, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 26);
						apdat_.frmGame_.DrawHuman(g, x + 76 + 40, n + 62, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 27);
						apdat_.frmGame_.DrawHuman(g, x + 76 + 60, n + 62, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 28);
						apdat_.frmGame_.DrawHuman(g, x + 76 + 80, n + 62, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 29);
						apdat_.frmGame_.DrawHuman(g, x + 76, n + 96, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 30);
						apdat_.frmGame_.DrawHuman(g, x + 76 + 20, n + 96, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 31);
						apdat_.frmGame_.DrawHuman(g, x + 76 + 40, n + 96, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 32);
						apdat_.frmGame_.DrawHuman(g, x + 76 + 60, n + 96, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 33);
						// The preview frame is 20 + (DebugHumanDirec % 2) * 5 + (KeyAnimeT / 6 %
						// 2). For example, direction 1 with KeyAnimeT from 6 to 11 gives 20 + 5 +
						// 1 = 26, and the last term flips every 6 ticks.
						apdat_.frmGame_.DrawHuman(g, x + 46, n + 150, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 20 + GameForm.DebugHumanDirec % 2 * 5 + GameForm.KeyAnimeT / 6 % 2);
						apdat_.frmGame_.DrawHuman(g, x + 76, n + 124, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 34);
						apdat_.frmGame_.DrawHuman(g, x + 76 + 20, n + 124, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 35);
						apdat_.frmGame_.DrawHuman(g, x + 76, n + 124 + 22, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 36);
						apdat_.frmGame_.DrawHuman(g, x + 76 + 20, n + 124 + 22, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 37);
						apdat_.frmGame_.DrawHuman(g, x + 76, n + 124 + 44, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 38);
						apdat_.frmGame_.DrawHuman(g, x + 76 + 20, n + 124 + 44, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 39);
						apdat_.frmGame_.DrawHuman(g, x + 76, n + 124 + 66, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 40);
						apdat_.frmGame_.DrawHuman(g, x + 76 + 20, n + 124 + 66, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 41);
					}
					else
					{
						apdat_.frmGame_.DrawHuman(g, x + 76, n, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 16);
						apdat_.frmGame_.DrawHuman(g, x + 76 + 20, n, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 17);
					}
					// The first bottom preview alternates between frames DebugHumanDirec * 4 and
					// that value + 1 every 6 ticks. Each direction owns a block of four frames, so
					// direction 2 uses frames 8 and 9.
					apdat_.frmGame_.DrawHuman(g, x, n + 150, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex,
						GameForm.DebugHumanDirec * 4 + GameForm.KeyAnimeT / 6 % 2);
					// The second preview steps through a four-phase cycle every 2 ticks, using
					// frame offsets 0, 2, 0, 3 from DebugHumanDirec * 4. Exactly one of these four
					// branches matches on each call.
					if (GameForm.KeyAnimeT / 2 % 4 == 0)
					{
						apdat_.frmGame_.DrawHuman(g, x + 24, n + 150, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, GameForm.DebugHumanDirec * 4);
					}
					if (GameForm.KeyAnimeT / 2 % 4 == 1)
					{
						apdat_.frmGame_.DrawHuman(g, x + 24, n + 150, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex,
							GameForm.DebugHumanDirec * 4 + 2);
					}
					if (GameForm.KeyAnimeT / 2 % 4 == 2)
					{
						apdat_.frmGame_.DrawHuman(g, x + 24, n + 150, GameForm.DebugFaceIndex,
							GameForm.DebugBodyIndex, GameForm.DebugHumanDirec * 4);
					}
					if (GameForm.KeyAnimeT / 2 % 4 == 3)
					{
						apdat_.frmGame_.DrawHuman(g, x + 24, n + 150, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex,
							GameForm.DebugHumanDirec * 4 + 3);
					}
				}
				else if (GameForm.DebugHumanMode == 1)
				{
					// The whole sheet shifts by StatusX columns of 18 px and StatusY rows of 34
					// px. Inside the sheet, column i passes i as the body index and row j passes j
					// as the face index, each row 32 px tall.
					x = 30 - GameForm.StatusX * 18;
					n = 20 - GameForm.StatusY * 34;
					i = 0;
					while (i < 25)
					{
						j = 0;
						while (j < 48)
						{
							// All 25 by 48 combinations are drawn with the same two-frame
							// direction animation used in mode 0.
							apdat_.frmGame_.DrawHuman(g, x + i * 18, n + j * 32, j, i, GameForm.DebugHumanDirec * 4 + GameForm.KeyAnimeT / 6 % 2);
							j++;
						}
						i++;
					}
					i = 0;
					while (i < 25)
					{
						// Each index label is outlined: it is drawn in white four times, one pixel
						// left, right, up and down, then in red on top. Column labels stay at y =
						// 14 while their x scrolls.
						g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
						apdat_.frmGame_.DrawString(g, "" + i, x + i * 18 + 4 - 1, 14);
						apdat_.frmGame_.DrawString(g, "" + i, x + i * 18 + 4 + 1, 14);
						apdat_.frmGame_.DrawString(g, "" + i, x + i * 18 + 4, 13);
						apdat_.frmGame_.DrawString(g, "" + i, x + i * 18 + 4, 15);
						g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
						apdat_.frmGame_.DrawString(g, "" + i, x + i * 18 + 4, 14);
						i++;
					}
					i = 0;
					while (i < 48)
					{
						// Row labels keep a fixed x of 3 to 5 and scroll vertically with n, using
						// the same four-pass white outline before the red pass.
						g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
						apdat_.frmGame_.DrawString(g, "" + i, 3, n + i * 32 + 12 + 8);
						apdat_.frmGame_.DrawString(g, "" + i, 5, n + i * 32 + 12 + 8);
						apdat_.frmGame_.DrawString(g, "" + i, 4, n + i * 32 + 12 + 8 - 1);
						apdat_.frmGame_.DrawString(g, "" + i, 4, n + i * 32 + 12 + 8 + 1);
						g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
						apdat_.frmGame_.DrawString(g, "" + i, 4, n + i * 32 + 12 + 8);
						i++;
					}
				}
			}
			// Mode 32 has three pages chosen by FormX (shown as FormX + 1 of 3): company summary,
			// fan breakdown and hardware share.
			if (GameForm.ModeForm == 32)
			{
				DrawWindow(g, 218, 170, 11, LT("市場リサーチ ") + (GameForm.FormX + 1) + "/3");
				DrawBox(g, 18, 85, 219, 195);
				// Left and right page arrows bounce outward by KeyAnimeT / 2 % 3 pixels and are
				// registered as touch targets with enlarged margins.
				GameView.AddTouch(g, 23, 30 - GameForm.KeyAnimeT / 2 % 3, 50, 4, 8, 16, new TouchOption().Margin(35, 35, 30, 30));
				GameView.AddTouch(g, 1, 206 + GameForm.KeyAnimeT / 2 % 3, 50, 4, 8, 18, new TouchOption().Margin(35, 35, 30, 30));
				// st_junni is filled with the indices 0 to BestListMax - 1 and then
				// insertion-sorted so that KaishaBestHonsu values run in descending order.
				// BestListMax must be at most 10, or the fill loop runs past the array.
				int[] st_junni = new int[10];
				i = 0;
				while (i < GameForm.BestListMax)
				{
					st_junni[i] = i;
					i++;
				}
				i = 0;
				while (i < GameForm.BestListMax)
				{
					j = i;
					while (j > 0)
					{
						// The strict comparison stops at the first element that is not smaller, so
						// ties keep their original order. For values [5, 9, 7], pass 1 swaps to
						// [1, 0, 2] and pass 2 swaps once to [1, 2, 0], leaving index 1 (value 9)
						// first.
						if (GameForm.KaishaBestHonsu[st_junni[j]] > GameForm.KaishaBestHonsu[st_junni[j - 1]])
						{
							t = st_junni[j - 1];
							st_junni[j - 1] = st_junni[j];
							st_junni[j] = t;
						}
						else
						{
							break;
						}
						j--;
					}
					i++;
				}
				if (GameForm.FormX == 0)
				{
					// Page 0 counts entries of ZyanruEnabled and NaiyoEnabled whose value is at
					// least 2. Values 0 and 1 are not counted.
					int zyanru_his = 0;
					int naiyo_his = 0;
					i = 0;
					while (i < GameForm.ZyanruMax)
					{
						if (GameForm.ZyanruEnabled[i] >= 2)
						{
							zyanru_his += 1;
						}
						i++;
					}
					i = 0;
					while (i < GameForm.NaiyoMax)
					{
						if (GameForm.NaiyoEnabled[i] >= 2)
						{
							naiyo_his += 1;
						}
						i++;
					}
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					apdat_.frmGame_.DrawString(g, StringUtil.Replace(LT("<0> 会社情報"), GameForm.KaishaName), 120, 82, -1);
					g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
					apdat_.frmGame_.DrawString(g, LT("会社人気"), 30, 108);
					apdat_.frmGame_.DrawString(g, LT("発売ｹﾞｰﾑ"), 30, 127);
					apdat_.frmGame_.DrawString(g, LT("殿堂入り"), 30, 146);
					apdat_.frmGame_.DrawString(g, LT("ﾌｧﾝの数"), 130, 108);
					apdat_.frmGame_.DrawString(g, LT("ｼﾞｬﾝﾙ"), 148, 127);
					apdat_.frmGame_.DrawString(g, LT("内容"), 148, 146);
					apdat_.frmGame_.DrawString(g, LT("最高売上数"), 30, 165);
					apdat_.frmGame_.DrawString(g, LT("今期の利益"), 30, 184);
					// Small icons from imgMain are placed left of the two count rows at y 127 and
					// 146.
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 130, 115, 70, 69, 14, 14);
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 130, 134, 84, 69, 14, 14);
					g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
					// Non-Japanese text is drawn with DrawStringS, and some x offsets change per
					// language, so both branches must be kept in step when moving a label.
					if (Language.Japanese())
					{
						apdat_.frmGame_.DrawString(g, LT("ｹﾞｰﾑﾃﾞｯｸｽ記録"), 32, 210);
					}
					else
					{
						apdat_.frmGame_.DrawStringS(g, LT("ｹﾞｰﾑﾃﾞｯｸｽ記録"), 22, 210);
					}
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					if (Language.Japanese())
					{
						apdat_.frmGame_.DrawString(g, YEN("人", GameForm.GameDexSaiko), 208, 210, 1);
					}
					else
					{
						apdat_.frmGame_.DrawStringS(g, StringUtil.Replace(LT("<0>人"), UNI("人", GameForm.GameDexSaiko)), 218, 210, 1);
					}
					apdat_.frmGame_.DrawString(g, GameForm.KaishaFanMax + "", 208, 108, 1);
					apdat_.frmGame_.DrawString(g, GameForm.KaishaNinki + "", 120, 108, 1);
					if (Language.Japanese())
					{
						apdat_.frmGame_.DrawString(g, StringUtil.Replace(LT("<0>本"), JString.ValueOf(GameForm.GameMax)), 120, 127, 1);
						apdat_.frmGame_.DrawString(g, StringUtil.Replace(LT("<0>本"), JString.ValueOf(GameForm.KaishaDendou)), 120, 146, 1);
					}
					else
					{
						apdat_.frmGame_.DrawString(g, JString.ValueOf(GameForm.GameMax), 120, 127, 1);
						apdat_.frmGame_.DrawString(g, JString.ValueOf(GameForm.KaishaDendou), 120, 146, 1);
					}
					apdat_.frmGame_.DrawString(g, StringUtil.Replace(LT("<0>個"), JString.ValueOf(zyanru_his)), 208, 127, 1);
					apdat_.frmGame_.DrawString(g, StringUtil.Replace(LT("<0>個"), JString.ValueOf(naiyo_his)), 208, 146, 1);
					// rieki sums SyusiList[j][0][0] minus SyusiList[j][1][0] over every entry. Two
					// entries of (300, 120) and (50, 200) give 180 - 150 = 30. The result is drawn
					// in red when it is below zero.
					int rieki = 0;
					j = 0;
					while (j < GameForm.SyusiList.Length)
					{
						rieki += GameForm.SyusiList[j][0][0];
						rieki -= GameForm.SyusiList[j][1][0];
						j++;
					}
					g.SetColor(Graphics.GetColorOfRGB(180, 200, 255));
					if (Language.Japanese())
					{
						// Rows are 19 px apart from a baseline of 108, and the cursor addresses
						// rows 3 and 4 through 3 + StatusY. StatusY = 0 puts the bar at 108 + 57 -
						// 13 = 152, behind the best-sales row. The non-Japanese bar starts further
						// right and is narrower.
						apdat_.frmGame_.FillRect(g, 104, 108 + 19 * (3 + GameForm.StatusY) - 12 - 1, 106, 14);
					}
					else
					{
						apdat_.frmGame_.FillRect(g, 119, 108 + 19 * (3 + GameForm.StatusY) - 12 - 1, 91, 14);
					}
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					// Only the first sorted index is used here, so the displayed value is the
					// largest KaishaBestHonsu among the first BestListMax entries.
					apdat_.frmGame_.DrawString(g, GameForm.JG_hon(GameForm.KaishaBestHonsu[st_junni[0]]), 208, 165, 1);
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					if (rieki < 0)
					{
						g.SetColor(Graphics.GetColorOfRGB(255, 0, 0));
					}
					apdat_.frmGame_.DrawString(g, YEN("万", rieki), 208, 184, 1);
					// The cursor arrow follows the same 3 + StatusY row formula as the highlight
					// bar and bounces left by up to 2 px.
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 210 - GameForm.KeyAnimeT / 2 % 3, 108 + 19 * (3 + GameForm.StatusY) - 12 + 2, 66, 0, 16, 10);
					// These two touch regions cover rows 3 and 4. The low bits of the code (0 or
					// 1) match the StatusY value for that row.
					GameView.AddTouch(g, 3, 104, 147, 106, 24, 0xe0000);
					GameView.AddTouch(g, 3, 104, 166, 106, 24, 0xe0001);
				}
				else if (GameForm.FormX == 1)
				{
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					// KaishaName and the formatted fan total are joined with a tab and passed as
					// the single replacement value for a template that names both <0> and <1>.
					st = GameForm.KaishaName + "\t" + UNI(string.Empty, GameForm.KaishaFanMax);
					apdat_.frmGame_.DrawString(g, StringUtil.Replace(LT("<0>のファン 合計 <1>"), st), 120, 82, -1);
					DrawFan(g);
					if (Language.Japanese())
					{
						apdat_.frmGame_.DrawString(g, LT("昨年からの全体の伸び率"), 30, 210);
					}
					else
					{
						apdat_.frmGame_.DrawStringS(g, LT("昨年からの全体の伸び率"), 30, 210);
					}
					// The growth figure is KaishaFanMax * 100 / GameKakoZinko - 100 in integer
					// division. For example, 1500 against 1200 gives 125 - 100 = 25, shown as "+
					// 25%". 900 against 1200 gives -25, shown as "- 25%". 1205 against 1200
					// truncates to 0 and takes the unchanged branch. When GameKakoZinko is 0, x
					// stays 0, no division happens, and the raw fan total is shown with a plus
					// sign.
					x = 0;
					if (GameForm.GameKakoZinko > 0)
					{
						x = GameForm.KaishaFanMax * 100 / GameForm.GameKakoZinko - 100;
					}
					if (x > 0 && GameForm.GameKakoZinko > 0)
					{
						g.SetColor(Graphics.GetColorOfRGB(30, 30, 255));
						if (Language.Japanese())
						{
							apdat_.frmGame_.DrawString(g, "+ " + (GameForm.KaishaFanMax * 100 / GameForm.GameKakoZinko - 100) + "%", 204, 210, 1);
						}
						else
						{
							apdat_.frmGame_.DrawStringS(g, "+ " + (GameForm.KaishaFanMax * 100 / GameForm.GameKakoZinko - 100) + "%", 204, 210, 1);
						}
					}
					else if (x < 0 && GameForm.GameKakoZinko > 0)
					{
						g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
						if (Language.Japanese())
						{
							apdat_.frmGame_.DrawString(g, "- " + -(GameForm.KaishaFanMax * 100 / GameForm.GameKakoZinko - 100) + "%", 204, 210, 1);
						}
						else
						{
							apdat_.frmGame_.DrawStringS(g, "- " + -(GameForm.KaishaFanMax * 100 / GameForm.GameKakoZinko - 100) + "%", 204, 210, 1);
						}
					}
					else if (x == 0)
					{
						g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
						if (GameForm.GameKakoZinko == 0)
						{
							if (Language.Japanese())
							{
								apdat_.frmGame_.DrawString(g, "+ " + GameForm.KaishaFanMax, 210, 210, 1);
							}
							else
							{
								apdat_.frmGame_.DrawStringS(g, "+ " + GameForm.KaishaFanMax, 210, 210, 1);
							}
						}
						else if (Language.Japanese())
						{
							apdat_.frmGame_.DrawString(g, LT("同じ"), 210, 210, 1);
						}
						else
						{
							apdat_.frmGame_.DrawStringS(g, LT("同じ"), 210, 210, 1);
						}
					}
					// Ten bars are drawn, with i % 5 as the row and i / 5 as the column of
					// GameZinko. Column 0 labels end at x = 98 and column 1 labels at 164, with
					// rows 17 px apart from y = 119.
					i = 0;
					while (i < 10)
					{
						g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
						apdat_.frmGame_.DrawString(g, GameForm.GameZinko[i % 5][i / 5] + "", 32 + 6 * (11 + 11 * (i / 5)), 106 + 17 * (i % 5) + 6 + 7, 1);
						// Bar width is piecewise so that large values stay compact. Values under
						// 300 scale to 0 to 23 px (150 gives 12). Values from 300 to 499 give 24
						// to 29 (400 gives 27). Values from 500 give 30 + 8 * (v - 500) / 499 (750
						// gives 34, 999 gives 38).
						u = 0;
						if (GameForm.GameZinko[i % 5][i / 5] < 300)
						{
							u = 24 * GameForm.GameZinko[i % 5][i / 5] / 300;
						}
						else if (GameForm.GameZinko[i % 5][i / 5] < 500)
						{
							u = 24 + 6 * (GameForm.GameZinko[i % 5][i / 5] - 300) / 200;
						}
						else
						{
							u = 30 + 8 * (GameForm.GameZinko[i % 5][i / 5] - 500) / 499;
						}
						// A positive value that truncates to width 0 is bumped to 1 px so it still
						// shows.
						if (u == 0 && GameForm.GameZinko[i % 5][i / 5] > 0)
						{
							u = 1;
						}
						if (u > 0)
						{
							// Each bar is two 8 px tall strips of width u from the sheet, followed
							// by a 1 px end cap at x + u.
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain,
								35 + 6 * (11 + 11 * (i / 5)), 110 + 17 * (i % 5), 134, 148, u, 8);
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 35 + 6 * (11 + 11 * (i / 5)), 110 + 17 * (i % 5), 134, 156, u, 8);
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 35 + 6 * (11 + 11 * (i / 5)) + u, 110 + 17 * (i % 5), 185, 148, 1, 8);
						}
						i++;
					}
				}
				else if (GameForm.FormX == 2)
				{
					// Page 2 registers a touch region beside the list, passing HardListMax and the
					// 6 visible rows as options.
					GameView.AddTouch(g, 12, 219, 86, 3, 108, 0x100000, TouchOption.Create(new int[] {GameForm.HardListMax,6}));
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					apdat_.frmGame_.DrawString(g, LT("発売中のゲーム機 市場シェア"), 120, 82, -1);
					// total and max cover only the hardware in HardList, and they feed the
					// percentage and bar scaling below.
					int total = 0;
					int max = 0;
					i = 0;
					while (i < GameForm.HardListMax)
					{
						total += GameForm.HardSyukka[GameForm.HardList[i]];
						if (max < GameForm.HardSyukka[GameForm.HardList[i]])
						{
							max = GameForm.HardSyukka[GameForm.HardList[i]];
						}
						i++;
					}
					g.SetColor(Graphics.GetColorOfRGB(180, 200, 255));
					apdat_.frmGame_.FillRect(g, 25, 106 + 16 * GameForm.StatusY - 13, 187, 14);
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					i = 0;
					while (i < 6)
					{
						int hard = 0;
						// Six rows are shown from the scroll offset FormY. Rows past HardListMax
						// draw nothing but still register a touch region, with a null option.
						if (GameForm.FormY + i < GameForm.HardListMax)
						{
							hard = GameForm.HardList[GameForm.FormY + i];
							g.SetColor(Graphics.GetColorOfRGB(70, 50, 90));
							// The clip stops a hardware name at x = 97 so that long names do not
							// run into the figures. The clip is then restored to the full 240 by
							// 240 area.
							g.SetClip(1, 0, 97, 240);
							apdat_.frmGame_.DrawString(g, GameForm.HardName[hard], 26, 106 + 16 * i);
							g.SetClip(0, 0, 240, 240);
							if (Jp())
							{
								// Shipment counts are divided by 10000 before formatting, with the
								// unit label chosen by Jp().
								apdat_.frmGame_.DrawString(g, YEN("万", GameForm.HardSyukka[hard] / 10000, false), 143, 106 + 16 * i, 1);
							}
							else
							{
								apdat_.frmGame_.DrawString(g, YEN("K", GameForm.HardSyukka[hard] / 10000, false), 143, 106 + 16 * i, 1);
							}
							g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
							// The share and bar width use long arithmetic so that large shipment
							// counts times 100 or 38 do not overflow int. Example: 3,000,000 of a
							// 12,000,000 total gives 25%. Against a max of 6,000,000 the bar is 19
							// px. The leader always gets 38 px, and any bar is at least 3 px wide.
							apdat_.frmGame_.DrawString(g, GameForm.HardSyukka[hard] * 100L / total + "%", 211, 106 + 16 * i, 1);
							int haba = (int) (GameForm.HardSyukka[hard] * 38L / max);
							if (haba < 3)
							{
								haba = 3;
							}
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 147, 96 + 16 * i, 134, 148, haba, 8);
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 147, 96 + 16 * i, 134, 156, haba, 8);
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 147 + haba, 96 + 16 * i, 185, 148, 1, 8);
						}
						// The touch code carries the row within the window (0 to 5) in its low
						// bits, not the absolute list index.
						GameView.AddTouch(g, 11, 25, 106 + 16 * i - 13, 187, 14, 0xe0000 | i, GameForm.FormY + i < GameForm.HardListMax ? TouchOption.Create(16).Margin(25, 0, 3, 2) : null);
						i++;
					}
					// The past-development count is read from HardDevelop at the highlighted list
					// position FormY + StatusY, and only when that position is inside the list.
					if (GameForm.FormY + GameForm.StatusY < GameForm.HardListMax)
					{
						apdat_.frmGame_.DrawString(g, StringUtil.Replace(LT("<0>回"), JString.ValueOf(GameForm.HardDevelop[GameForm.FormY + GameForm.StatusY])), 210, 210, 1);
					}
					g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
					apdat_.frmGame_.DrawString(g, LT("過去開発"), 132, 210);
				}
			}
			// Mode 33 rearranges desks. deskX and deskY hold the top-left corner of each seat
			// rectangle, with one row per KaishaOffice value 0 to 2 and columns 1 to 8 as seat
			// slots. Column 0 is never read by the loop. Offices 0, 1 and 2 populate 4, 6 and 8
			// seats, so KaishaZisyaMax - 1 must not exceed the seats of the current office.
			if (GameForm.ModeForm == 33)
			{
				int[][] deskX = new int[][]
				{
					new int[]
					{
						0,
						111,
						40,
						133,
						62,
						0,
						0,
						0,
						0
					},
					new int[]
					{
						0,
						97,
						26,
						119,
						48,
						169,
						98,
						0,
						0
					},
					new int[]
					{
						0,
						71,
						0,
						93,
						22,
						147,
						76,
						169,
						98
					}
				};
				int[][] deskY = new int[][]
				{
					new int[]
					{
						0,
						66,
						79,
						103,
						116,
						0,
						0,
						0,
						0
					},
					new int[]
					{
						0,
						40,
						53,
						77,
						90,
						128,
						141,
						0,
						0
					},
					new int[]
					{
						0,
						26,
						39,
						63,
						76,
						114,
						127,
						151,
						164
					}
				};
				i = 1;
				while (i < GameForm.KaishaZisyaMax)
				{
					x = deskX[GameForm.KaishaOffice][i];
					n = deskY[GameForm.KaishaOffice][i];
					// FormTime 0 is the step for choosing who to move, and FormTime 1 is the step
					// for choosing the target seat. In step 1, the source seat (DeskMoto,
					// zero-based, so slot DeskMoto + 1) is drawn 2 px higher with a thicker,
					// taller frame and a taller touch area.
					if (GameForm.FormTime == 1 && GameForm.DeskMoto == i - 1)
					{
						n -= 2;
						g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
						g.DrawRect(x, n, 69, 35);
						g.SetColor(Graphics.GetColorOfRGB(64, 64, 255));
						g.DrawRect(x + 1, n + 1, 67, 31);
						g.DrawRect(x + 1, n + 1, 67, 32);
						g.DrawRect(x + 1, n + 1, 67, 33);
						// The touch code puts i % 2 in bit 8 and a row number in the low byte.
						// With KaishaZisyaMax = 7 (6 seats), seat 4 gives 0xf0001 and seat 5 gives
						// 0xf0102.
						GameView.AddTouch(g, 3, x, n, 70, 36, 0xf0000 | (i % 2 << 8) | (i - 1) / 2 % ((GameForm.KaishaZisyaMax - 1) / 2));
					}
					else
					{
						g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
						g.DrawRect(x, n, 69, 33);
						g.SetColor(Graphics.GetColorOfRGB(64, 64, 255));
						g.DrawRect(x + 1, n + 1, 67, 31);
						GameView.AddTouch(g, 3, x, n, 69, 33, 0xf0000 | (i % 2 << 8) | (i - 1) / 2 % ((GameForm.KaishaZisyaMax - 1) / 2));
					}
					// The cursor maps to a seat as 1 - StatusX + StatusY * 2 = i - 1. So StatusX =
					// 1 selects odd slots and StatusX = 0 selects even slots, two per StatusY row.
					// For example, StatusX 0 with StatusY 1 gives slot 4.
					if (1 - GameForm.StatusX + GameForm.StatusY * 2 == i - 1)
					{
						g.SetColor(Graphics.GetColorOfRGB(56, 255, 56));
						g.DrawRect(x + 1, n + 1, 67, 31);
					}
					// When ModeNoAlpha is 0, the seat fill is blended using render mode 1 with
					// alpha 220. Render mode 0 with 255 and 0 is then set again, so that later
					// drawing is not blended. Otherwise the fill is opaque white.
					if (GameForm.ModeNoAlpha == 0)
					{
						int alpha = 0;
						alpha = 220;
						g.SetColor(Graphics.GetColorOfRGB(241, 238, 230));
						g.SetRenderMode(1, alpha, 255 - alpha);
						g.FillRect(x + 2, n + 2, 66, 30);
						g.SetRenderMode(0, 255, 0);
					}
					else
					{
						g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
						apdat_.frmGame_.FillRect(g, x + 2, n + 2, 66, 30);
					}
					// A non-negative DeskSyain entry is an employee index, and a negative one
					// marks the seat as empty. The 16 by 16 clip keeps only the top of the sprite
					// inside the seat box.
					if (GameForm.DeskSyain[i] >= 0)
					{
						g.SetClip(x + 12, n + 1, 16, 16);
						apdat_.frmGame_.DrawHuman(g, x + 12, n + 1,
							GameForm.SyainFaceG[GameForm.DeskSyain[i]], GameForm.SyainBodyG[GameForm.DeskSyain[i]], 8);
						g.SetClip(0, 0, 240, 240);
						g.SetColor(Graphics.GetColorOfRGB(60, 100, 255));
						apdat_.frmGame_.DrawString(g, GameForm.SyainMiniName[GameForm.DeskSyain[i]], x + 16 + 21 - 5, n + 15);
						g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
						apdat_.frmGame_.DrawString(g, GameForm.JobTypeName[GameForm.SyainJobType[GameForm.DeskSyain[i]]], x + 2 + 33, n + 30, -1);
					}
					else
					{
						g.SetColor(Graphics.GetColorOfRGB(64, 64, 64));
						apdat_.frmGame_.DrawString(g, LT("空席"), x + 2 + 33, n + 22, -1);
					}
					i++;
				}
				g.ClearClip();
				// infoNum applies the cursor formula plus one to get the seat slot, which places
				// the bouncing pointer on the right edge of the highlighted seat.
				int infoNum = 1 - GameForm.StatusX + GameForm.StatusY * 2 + 1;
				apdat_.frmGame_.DrawImage(g, GameForm.imgMain, deskX[GameForm.KaishaOffice][infoNum] + 64 + GameForm.KeyAnimeT / 3 % 2, deskY[GameForm.KaishaOffice][infoNum] + 18, 66, 0, 16, 10);
				// The origin moves to the bottom-centred 240 by 240 area for the footer bar and
				// prompt. This origin stays in effect for the rest of the block unless the blink
				// branch below replaces it.
				g.SetOrigin((view_.GetGameWidth() - 240) / 2, view_.GetGameHeight() - 240);
				apdat_.frmGame_.DrawImage(g, GameForm.imgInterface, 0, 199, 0, 22, 240, 41);
				if (Language.Japanese())
				{
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 180, 208, 189, 0, 27, 21);
				}
				else
				{
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 190, 208, 189, 0, 27, 21);
				}
				// While FormTime2 is positive it is decremented on each call and the confirmation
				// text is shown. When it reaches 0 the normal prompt returns.
				if (GameForm.FormTime2 > 0)
				{
					GameForm.FormTime2--;
					g.SetColor(Graphics.GetColorOfRGB(60, 100, 255));
					apdat_.frmGame_.DrawString(g, LT("席替えをしました"), 108, 226, -1);
				}
				else
				{
					g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
					if (GameForm.FormTime == 0)
					{
						apdat_.frmGame_.DrawString(g, LT("誰を移動しますか"), 108, 226, -1);
					}
					else
					{
						apdat_.frmGame_.DrawString(g, LT("どの席と交換しますか"), 108, 226, -1);
						// On even KeyAnimeT values, the origin moves to the vertical centre and a
						// marker is drawn above the source seat, so the marker blinks on alternate
						// ticks.
						if (GameForm.KeyAnimeT % 2 == 0)
						{
							g.SetOrigin((view_.GetGameWidth() - 240) / 2, (view_.GetGameHeight() - 240) / 2);
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, deskX[GameForm.KaishaOffice][GameForm.DeskMoto + 1] + 64, deskY[GameForm.KaishaOffice][GameForm.DeskMoto + 1] + 18 - 12, 66, 0, 16, 10);
						}
					}
				}
			}
			// Mode 35 pages through KaiwaLine six lines at a time. EventSuzi below 40 picks one
			// title and header icon, and 40 or more picks the other. The page count (KaiwaMax - 1)
			// / 6 + 1 gives 3 for 13 lines, and gives 1 for 0 lines because C# division truncates
			// toward zero.
			if (GameForm.ModeForm == 35)
			{
				if (GameForm.EventSuzi < 40)
				{
					DrawWindow(g, 192, 186, 11, LT("ピコゲーマガジン ") + (GameForm.KaiwaPage + 1) + "/" + ((GameForm.KaiwaMax - 1) / 6 + 1));
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain2, 31, 61, 0, 193, 178, 25);
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain2, 178, 60, 139, 137, 29, 23);
				}
				else
				{
					DrawWindow(g, 192, 186, 11, LT("ファンレター ") + (GameForm.KaiwaPage + 1) + "/" + ((GameForm.KaiwaMax - 1) / 6 + 1));
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain2, 31, 61, 0, 193, 178, 25);
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain2, 178, 60, 168, 137, 29, 23);
				}
				GameView.AddTouch(g, 23, 34 - GameForm.KeyAnimeT / 2 % 3, 44, 4, 8, 16, new TouchOption().Margin(35, 35, 30, 30));
				GameView.AddTouch(g, 1, 202 + GameForm.KeyAnimeT / 2 % 3, 44, 4, 8, 18, new TouchOption().Margin(35, 35, 30, 30));
				g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
				if (Language.Japanese())
				{
					apdat_.frmGame_.DrawString(g, GameForm.NewsTitle, 108, 80, -1);
				}
				else
				{
					apdat_.frmGame_.DrawStringS(g, GameForm.NewsTitle, 108, 80, -1);
				}
				DrawBox(g, 31, 90, 209, 216);
				g.SetColor(Graphics.GetColorOfRGB(0, 0, 60));
				j = 0;
				if (Language.Japanese())
				{
					i = 0;
					while (i < 6)
					{
						// Only indices below KaiwaMax are drawn, so the last page may show fewer
						// than six lines.
						if (GameForm.KaiwaMax > GameForm.KaiwaPage * 6 + i)
						{
							apdat_.frmGame_.DrawString(g, GameForm.KaiwaLine[GameForm.KaiwaPage * 6 + i], 42, 114 + 18 * i);
						}
						i++;
					}
				}
				else
				{
					i = 0;
					while (i < 6)
					{
						if (GameForm.KaiwaMax > GameForm.KaiwaPage * 6 + i)
						{
							apdat_.frmGame_.DrawStringS(g, GameForm.KaiwaLine[GameForm.KaiwaPage * 6 + i], 42, 114 + 18 * i);
						}
						i++;
					}
				}
				GameView.AddTouch(g, 4, 0, 90, 240, 126, 20);
			}
			// Mode 37 plays an event scene. Each human's HumanDexTime is advanced on every call,
			// and its frame alternates between 8 and 9 every 3 calls. Humans are placed 18 px
			// apart from x = 10, and a closing image is drawn just after the last one.
			if (GameForm.ModeForm == 37)
			{
				DrawWindow(g, 218, 170, 11, LT("イベント"));
				DrawBox(g, 18, 70, 220, 209);
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 20, 72, 0, 0, 198, 82);
				g.SetClip(20, 72, 198, 82);
				i = 0;
				while (i < GameForm.HumanDexMax)
				{
					GameForm.HumanDexTime[i]++;
					apdat_.frmGame_.DrawHuman(g, 10 + i * 18, 120, GameForm.HumanDexFaceG[i], GameForm.HumanDexBodyG[i], 8 + GameForm.HumanDexTime[i] / 3 % 2);
					i++;
				}
				apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 16 + GameForm.HumanDexMax * 18 - 28, 105, 198, 0, 35, 47);
				g.SetClip(0, 0, 240, 240);
				apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 58, 141, 0, 82, 160, 13);
				// The body text is revealed by a clip that grows 3 px per call up to 49 px.
				// EventTextTime 16 gives 48, and call 17 reaches the cap and sets FormUnload to 1.
				GameForm.EventTextTime++;
				j = GameForm.EventTextTime * 3;
				if (j >= 49)
				{
					j = 49;
					GameForm.FormUnload = 1;
				}
				g.SetColor(Graphics.GetColorOfRGB(231, 248, 255));
				apdat_.frmGame_.DrawString(g, GameForm.KaiwaLine[0], 120, 90, -1);
				g.SetClip(28, 154, 182, j);
				// Body lines are read three per page from KaiwaPage * 3. If the third line is
				// empty, the block starts 8 px lower (177 instead of 169), half the 16 px line
				// pitch, to centre two lines.
				t = 169;
				if (GameForm.KaiwaLine[GameForm.KaiwaPage * 3 + 2] == string.Empty)
				{
					t = 177;
				}
				i = 0;
				while (i < 3)
				{
					// Each line is drawn first 1 px lower in a pale colour and then in dark blue,
					// which gives a drop shadow.
					g.SetColor(Graphics.GetColorOfRGB(220, 240, 255));
					if (Language.Japanese())
					{
						apdat_.frmGame_.DrawString(g, GameForm.KaiwaLine[GameForm.KaiwaPage * 3 + i], 120, t + 16 * i + 1, -1);
						g.SetColor(Graphics.GetColorOfRGB(30, 70, 170));
						apdat_.frmGame_.DrawString(g, GameForm.KaiwaLine[GameForm.KaiwaPage * 3 + i], 120, t + 16 * i, -1);
					}
					else
					{
						apdat_.frmGame_.DrawStringS(g, GameForm.KaiwaLine[GameForm.KaiwaPage * 3 + i], 120, t + 16 * i + 1, -1);
						g.SetColor(Graphics.GetColorOfRGB(30, 70, 170));
						apdat_.frmGame_.DrawStringS(g, GameForm.KaiwaLine[GameForm.KaiwaPage * 3 + i], 120, t + 16 * i, -1);
					}
					i++;
				}
				g.SetClip(0, 0, 240, 240);
				// Once the reveal has finished, a small end marker blinks every 3 ticks.
				if (GameForm.FormUnload == 1 &&
					GameForm.KeyAnimeT / 3 % 2 == 0)
				{
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 202, 197, 60, 0, 6, 3);
				}
				GameView.AddTouch(g, 4, 0, 0, 240, view_.GetGameHeight());
			}
			// Mode 40 shows one item at a time. StatusX indexes List and is shown as StatusX + 1
			// of ListMax. The item picture comes from a grid of 5 per row, each 46 by 40, so list
			// value 7 reads from (92, 136).
			if (GameForm.ModeForm == 40)
			{
				DrawWindow(g, 208, 138, 11, LT("アイテム一覧 ") + (GameForm.StatusX + 1) + "/" + GameForm.ListMax);
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				apdat_.frmGame_.DrawString(g, GameForm.ItemName[GameForm.List[GameForm.StatusX]], 120, 98, -1);
				DrawBox(g, 23, 101, 215, 179);
				GameView.AddTouch(g, 23, 30 - GameForm.KeyAnimeT / 2 % 3 + 5, 66, 4, 8, 16, new TouchOption().Margin(35, 35, 30, 30));
				GameView.AddTouch(g, 1, 206 + GameForm.KeyAnimeT / 2 % 3 - 5, 66, 4, 8, 18, new TouchOption().Margin(35, 35, 30, 30));
				g.SetColor(Graphics.GetColorOfRGB(241, 248, 240));
				apdat_.frmGame_.DrawImage(g, GameForm.imgMain2, 35, 112, 0 + 46 * (GameForm.List[GameForm.StatusX] % 5), 96 + 40 * (GameForm.List[GameForm.StatusX] / 5), 46, 40);
				// FormPageNow 0 is the use view and 1 is the purchase view. For items with a
				// positive CallItemData cost, the cost is shown and turns red when KaishaData is
				// below it.
				if (GameForm.FormPageNow == 0)
				{
					g.SetColor(Graphics.GetColorOfRGB(255, 63, 171));
					if (apdat_.frmGame_.CallItemData(GameForm.List[GameForm.StatusX]) > 0)
					{
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 96, 155, 132, 129, 18, 18);
						g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
						apdat_.frmGame_.DrawString(g, LT("消費データ "), 119, 170);
						if (GameForm.KaishaData < apdat_.frmGame_.CallItemData(GameForm.List[GameForm.StatusX]))
						{
							g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
						}
						else
						{
							g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
						}
						apdat_.frmGame_.DrawString(g, "" + apdat_.frmGame_.CallItemData(GameForm.List[GameForm.StatusX]), 204, 170, 1);
					}
					else
					{
						apdat_.frmGame_.DrawString(g, LT("使うと数が減ります "), 96, 170);
					}
				}
				else if (GameForm.FormPageNow == 1)
				{
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					apdat_.frmGame_.DrawString(g, LT("代金"), 96, 170);
					apdat_.frmGame_.DrawString(g, YEN("万円", apdat_.frmGame_.CallItemHiyou(GameForm.List[GameForm.StatusX])), 132, 170);
				}
				bool item_are3 = true;
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				// Ownership shows one of three states: none owned, a count when ItemHeruka is 1,
				// or a single fixed label otherwise. In the last case item_are3 is cleared, so the
				// non-Japanese layout skips its ownership caption.
				if (GameForm.ItemHave[GameForm.List[GameForm.StatusX]] == 0)
				{
					if (Language.Japanese())
					{
						apdat_.frmGame_.DrawString(g, LT("なし"), 83, 170, 1);
					}
					else
					{
						apdat_.frmGame_.DrawString(g, JString.ValueOf(0), 83, 170, 1);
					}
				}
				else if (GameForm.ItemHeruka[GameForm.List[GameForm.StatusX]] == 1)
				{
					apdat_.frmGame_.DrawString(g, StringUtil.Replace(LT("<0>個"), JString.ValueOf(GameForm.ItemHave[GameForm.List[GameForm.StatusX]])), 83, 170, 1);
				}
				else
				{
					if (Language.Japanese())
					{
						apdat_.frmGame_.DrawString(g, LT("済み"), 83, 170, 1);
					}
					else
					{
						apdat_.frmGame_.DrawString(g, LT("済み"), 59, 170, -1);
					}
					item_are3 = false;
				}
				g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
				if (Language.Japanese())
				{
					apdat_.frmGame_.DrawString(g, LT("所有"), 35, 170);
				}
				else
				{
					if (item_are3)
					{
						apdat_.frmGame_.DrawString(g, LT("所有"), 33, 170);
					}
				}
				g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
				// AddKaiwa is called with width 15 and 2 lines, and the first two KaiwaLine
				// entries are then drawn. This overwrites KaiwaLine, which other modes also read.
				apdat_.frmGame_.AddKaiwa(GameForm.ItemMemo[GameForm.List[GameForm.StatusX]], 0, 0, 15, 2);
				apdat_.frmGame_.DrawString(g, GameForm.KaiwaLine[0], 96, 131);
				apdat_.frmGame_.DrawString(g, GameForm.KaiwaLine[1], 96, 146);
				g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
				apdat_.frmGame_.FillRect(g, 94, 181, 52, 14);
				apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 144 + GameForm.KeyAnimeT / 3 % 2, 184, 66, 0, 16, 10);
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				if (GameForm.FormPageNow == 0)
				{
					apdat_.frmGame_.DrawString(g, LT("使う"), 120, 194, -1);
				}
				else if (GameForm.FormPageNow == 1)
				{
					apdat_.frmGame_.DrawString(g, LT("購入"), 120, 194, -1);
				}
				// The action button has one fixed touch region, whichever of its two labels is
				// shown.
				GameView.AddTouch(g, 2, 94, 181, 52, 14);
			}
			// Mode 41 lists entries five per page. FormX is the page, j is the row, and the entry
			// is List[FormX * 5 + j]. Rows past ListMax get a null touch option and no text.
			if (GameForm.ModeForm == 41)
			{
				DrawWindow(g, 218, 170, 11, LT("どの方針にしますか"));
				DrawBox(g, 18, 85, 220, 179);
				g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
				apdat_.frmGame_.DrawString(g, LT("開発方針"), 31, 82);
				apdat_.frmGame_.DrawString(g, LT("費用"), 198, 82, 1);
				g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
				apdat_.frmGame_.FillRect(g, 27, 93 + 16 * GameForm.StatusY, 184, 14);
				j = 0;
				while (j < 5)
				{
					GameView.AddTouch(g, 10, 27, 93 + 16 * j, 184, 14, 0xe0000 | j, GameForm.FormX * 5 + j < GameForm.ListMax ? TouchOption.Create(16) : null);
					int ki = 0;
					if (GameForm.FormX * 5 + j < GameForm.ListMax)
					{
						ki = GameForm.List[GameForm.FormX * 5 + j];
						g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
						apdat_.frmGame_.DrawString(g, GameForm.HousinNameOLD[ki], 31, 106 + 16 * j);
						apdat_.frmGame_.DrawString(g, "+" + GameForm.HousinHiyou[ki] + "％", 210, 106 + 16 * j, 1);
					}
					j++;
				}
				apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 190, 188, 189, 0, 27, 21);
				// The description uses the entry under the cursor, FormX * 5 + StatusY, so the
				// cursor must stay on an existing entry.
				apdat_.frmGame_.AddKaiwa(GameForm.HousinMemo[GameForm.List[GameForm.FormX * 5 + GameForm.StatusY]], 0, 0, 15, 2);
				g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
				apdat_.frmGame_.DrawString(g, GameForm.KaiwaLine[0], 102, 194, -1);
				apdat_.frmGame_.DrawString(g, GameForm.KaiwaLine[1], 102, 210, -1);
			}
			// Mode 42 details one contract from List[StatusX] through ZyuchuAnken. The description
			// is wrapped to 15 units in Japanese and 13 otherwise, three lines each, and lines
			// KaiwaPage * 4 to KaiwaPage * 4 + 2 are drawn.
			if (GameForm.ModeForm == 42)
			{
				DrawWindow(g, 218, 170, 11, LT("受注開発-詳細 ") + (GameForm.StatusX + 1) + "/" + GameForm.ListMax);
				DrawBox(g, 18, 88, 220, 152);
				GameView.AddTouch(g, 23, 30 - GameForm.KeyAnimeT / 2 % 3, 50, 4, 8, 16, new TouchOption().Margin(35, 35, 30, 30));
				GameView.AddTouch(g, 1, 206 + GameForm.KeyAnimeT / 2 % 3, 50, 4, 8, 18, new TouchOption().Margin(35, 35, 30, 30));
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				apdat_.frmGame_.DrawString(g, GameForm.AnkenName[GameForm.ZyuchuAnken[GameForm.List[GameForm.StatusX]]], 120, 83, -1);
				if (Language.Japanese())
				{
					apdat_.frmGame_.AddKaiwa(GameForm.AnkenMemo[GameForm.ZyuchuAnken[GameForm.List[GameForm.StatusX]]], 0, 0, 15, 3);
				}
				else
				{
					apdat_.frmGame_.AddKaiwa(GameForm.AnkenMemo[GameForm.ZyuchuAnken[GameForm.List[GameForm.StatusX]]], 0, 0, 13, 3);
				}
				g.SetColor(Graphics.GetColorOfRGB(30, 70, 170));
				j = 0;
				while (j < 3)
				{
					apdat_.frmGame_.DrawString(g, GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + j], 29, 110 + 16 * j);
					j++;
				}
				// A clip 22 px tall at y = 66 shows only the upper part of the client sprite.
				g.SetClip(0, 66, 240, 22);
				apdat_.frmGame_.DrawHuman(g, 190, 66, GameForm.AnkenFace[GameForm.ZyuchuAnken[GameForm.List[GameForm.StatusX]]], GameForm.AnkenBody[GameForm.ZyuchuAnken[GameForm.List[GameForm.StatusX]]], 8);
				g.SetClip(0, 0, 240, 240);
				g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
				apdat_.frmGame_.DrawString(g, LT("納期"), 29, 172);
				apdat_.frmGame_.DrawString(g, LT("報酬"), 29, 189);
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				apdat_.frmGame_.DrawString(g, StringUtil.Replace(LT("<0>週"), JString.ValueOf(GameForm.ZyuchuSimekiri[GameForm.List[GameForm.StatusX]])), 101, 172, 1);
				apdat_.frmGame_.DrawString(g, YEN("万", GameForm.ZyuchuHousyu[GameForm.List[GameForm.StatusX]]), 101, 189, 1);
				// dh counts the parameters shown so far, and only positive ZyuchuPara values get a
				// row, stacked 17 px apart. Digits come from a strip 10 px per digit: ones at x =
				// 200, tens at 191 when the value is 10 or more, hundreds at 182 when it is 100 or
				// more. For 125, the source x values are 50, 20 and 10.
				int dh = 0;
				x = 0;
				while (x < 4)
				{
					if (GameForm.ZyuchuPara[GameForm.List[GameForm.StatusX]][x] > 0)
					{
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 110, 179 + 17 * dh - 16 - 6, 132 + 18 * x, 111, 18, 18);
						// A fresh Font is set to size 10 for the category label and then set back
						// to its original size.
						Font font3 = new Font();
						int sizebackup = font3.GetSize();
						font3.SetSize(10, true);
						g.SetFont(font3);
						g.SetColor(60, 100, 200);
						g.DrawString(LT(category[x]), 135, 179 + 17 * dh - 18);
						font3.SetSize(sizebackup, true);
						g.SetFont(font3);
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 200, 183 + 17 * dh - 16 - 6, GameForm.ZyuchuPara[GameForm.List[GameForm.StatusX]][x] % 10 * 10, 139, 10, 11);
						if (GameForm.ZyuchuPara[GameForm.List[GameForm.StatusX]][x] >= 10)
						{
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 191, 183 + 17 * dh - 16 - 6, GameForm.ZyuchuPara[GameForm.List[GameForm.StatusX]][x] / 10 % 10 * 10, 139, 10, 11);
						}
						if (GameForm.ZyuchuPara[GameForm.List[GameForm.StatusX]][x] >= 100)
						{
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 182, 183 + 17 * dh - 16 - 6, GameForm.ZyuchuPara[GameForm.List[GameForm.StatusX]][x] / 100 % 10 * 10, 139, 10, 11);
						}
						dh++;
					}
					x++;
				}
				g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
				apdat_.frmGame_.FillRect(g, 88, 196, 64, 14);
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				apdat_.frmGame_.DrawString(g, LT("受注決定"), 120, 209, -1);
				GameView.AddTouch(g, 2, 88, 196, 64, 14);
			}
			// Mode 43 shows an employee's training session. FormPageNow 0 confirms, 1 sets up, 2
			// runs, 3 and 4 show outsourcing progress. syasins holds the speech bubble id, and -1
			// draws none.
			if (GameForm.ModeForm == 43)
			{
				DrawWindow(g, 220, 151, 1, StringUtil.Replace(LT("<0>さん"), GameForm.SyainName[GameForm.SyainIndex]));
				int syasins = -1;
				DrawBox(g, 17, 85, 222, 172);
				g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
				if (GameForm.FormPageNow <= 2 || GameForm.FormPageNow == 4)
				{
					if (GameForm.GaichuSyurui == 0)
					{
						if (GameForm.ChosenMode >= 0 && GameForm.ChosenMode <= 3)
						{
							// The parameter icon sits 22 px left of where the centred caption
							// starts, plus 6. The caption is centred at 126, while the icon's x is
							// measured from 120.
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain,
								120 - GameForm.font.StringWidth(GameForm.ParaName[GameForm.ChosenMode] + LT("アップに挑戦")) / 2 - 22 + 6, 67,
								132 + 18 * GameForm.ChosenMode, 111, 18, 18);
							apdat_.frmGame_.DrawString(g, GameForm.ParaName[GameForm.ChosenMode] + LT("アップに挑戦"), 126, 82, -1);
						}
					}
					else
					{
						st = StringUtil.Replace(LT("<0>使用中"), GameForm.ItemName[GameForm.ItemIndex]);
						if (GameForm.ChosenMode >= 0 && GameForm.ChosenMode <= 3)
						{
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 120 - GameForm.font.StringWidth(st) / 2 - 22 + 6, 67, 132 + 18 * GameForm.ChosenMode, 111, 18, 18);
						}
						apdat_.frmGame_.DrawString(g, st, 126, 82, -1);
					}
				}
				else if (GameForm.FormPageNow == 3)
				{
					if (GameForm.FormX == 0)
					{
						apdat_.frmGame_.DrawString(g, LT("企画をまとめ中"), 120, 82, -1);
					}
					else if (GameForm.FormX == 1)
					{
						apdat_.frmGame_.DrawString(g, LT("原画デザイン中"), 120, 82, -1);
					}
					else if (GameForm.FormX == 2)
					{
						apdat_.frmGame_.DrawString(g, LT("サウンド制作中"), 120, 82, -1);
					}
					GameView.AddTouch(g, 4, 0, 0, 240, view_.GetGameHeight());
				}
				// x = 42 and n = 118 anchor the desk scene. The desk is raised by b: 7 in office
				// 0, 9 in offices 1 and 2, and 0 for any other value.
				x = 42;
				n = 118;
				int b = 0;
				if (GameForm.KaishaOffice == 0)
				{
					b = 7;
				}
				else if (GameForm.KaishaOffice == 1)
				{
					b = 9;
				}
				else if (GameForm.KaishaOffice == 2)
				{
					b = 9;
				}
				if (GameForm.FormTime > 0)
				{
					apdat_.frmGame_.DrawImage(g, GameForm.imgBihin_[2], x, n - b, GameForm.DeskImgData[GameForm.KaishaDesk][1], GameForm.DeskImgData[GameForm.KaishaDesk][0], GameForm.DeskImgData[GameForm.KaishaDesk][3],
						GameForm.DeskImgData[GameForm.KaishaDesk][2]);
				}
				// Once ChosenBomb is set to 1 (on failure, below), it advances on every call.
				// Frames change every 3 counts (1 to 2, 3 to 5, 6 to 8), and from 9 onward nothing
				// is drawn while the counter keeps rising.
				if (GameForm.ChosenBomb > 0)
				{
					if (GameForm.ChosenBomb / 3 == 0)
					{
						apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, x - 2, n - 22, 0, 0, 50, 50);
					}
					if (GameForm.ChosenBomb / 3 == 1)
					{
						apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, x - 2, n - 22, 50, 0, 50, 50);
					}
					if (GameForm.ChosenBomb / 3 == 2)
					{
						apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, x - 2, n - 22, 100, 0, 50, 50);
					}
					GameForm.ChosenBomb++;
				}
				// On pages 0 to 2, FormTime 1 to 26 shows bubble 22. FormTime 1 to 52 plays a
				// four-frame work animation, source x 108 + (FormTime / 2 % 4) * 33, and a sound
				// plays exactly at FormTime 2.
				if (GameForm.FormPageNow <= 2)
				{
					if (GameForm.FormTime > 0 && GameForm.FormTime <= 26)
					{
						syasins = 22;
					}
					if (GameForm.FormTime > 0 && GameForm.FormTime <= 52)
					{
						if (GameForm.FormTime == 2)
						{
							apdat_.frmGame_.SoundPlay(1, 7);
						}
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, x + 18, n - 27, 108 + GameForm.FormTime / 2 % 4 * 33, 175, 33, 65);
					}
				}
				if (GameForm.FormTime > 0)
				{
					// The chair is drawn in two layers with the employee between them, so the
					// second layer covers part of the sprite. Both layers take their offsets and
					// source rectangles from columns of ChairImgData.
					apdat_.frmGame_.DrawImage(g, GameForm.imgBihin_[1], x +
						GameForm.ChairImgData[GameForm.KaishaChair][12], n + GameForm.ChairImgData[GameForm.KaishaChair][13], 0, GameForm.ChairImgData[GameForm.KaishaChair][0], GameForm.ChairImgData[GameForm.KaishaChair][1], GameForm.ChairImgData[GameForm.KaishaChair][2]);
					b = 0;
					// Because && binds tighter than ||, the employee bobs (frame 25 or 26, every 2
					// ticks) during the first 52 ticks of pages 0 to 2, or on page 3 while
					// KikakuUpTime is positive.
					if (GameForm.FormPageNow <= 2 && GameForm.FormTime <= 52 || GameForm.FormPageNow == 3 && GameForm.KikakuUpTime > 0)
					{
						b = GameForm.FormTime / 2 % 2;
					}
					apdat_.frmGame_.DrawHuman(g, x + 24, n + 2, GameForm.SyainFaceG[GameForm.SyainIndex], GameForm.SyainBodyG[GameForm.SyainIndex], 25 + b);
					apdat_.frmGame_.DrawImage(g, GameForm.imgBihin_[1], x +
						GameForm.ChairImgData[GameForm.KaishaChair][12] + GameForm.ChairImgData[GameForm.KaishaChair][6], n + GameForm.ChairImgData[GameForm.KaishaChair][13] + GameForm.ChairImgData[GameForm.KaishaChair][7], GameForm.ChairImgData[GameForm.KaishaChair][1] + GameForm.ChairImgData[GameForm.KaishaChair][3] * 2,
						GameForm.ChairImgData[GameForm.KaishaChair][0], GameForm.ChairImgData[GameForm.KaishaChair][4], GameForm.ChairImgData[GameForm.KaishaChair][5]);
				}
				// Before the session starts (pages 0 and 1, FormTime 0), the cost and the employee
				// portrait with a job-type badge are shown.
				if (GameForm.FormPageNow <= 1 && GameForm.FormTime == 0)
				{
					g.SetColor(Graphics.GetColorOfRGB(255, 245, 255));
					apdat_.frmGame_.FillRect(g, 26, 98, 92, 15);
					g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
					apdat_.frmGame_.DrawString(g, LT("挑戦費用"), 28, 112);
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					if (Jp())
					{
						apdat_.frmGame_.DrawString(g, UNI("万", GameForm.ChosenHiyou, false), 116, 112, 1);
					}
					else
					{
						apdat_.frmGame_.DrawString(g, YEN("万", GameForm.ChosenHiyou), 116, 112, 1);
					}
					g.SetColor(Graphics.GetColorOfRGB(255, 245, 255));
					apdat_.frmGame_.FillRect(g, 26, 156, 92, 6);
					g.SetColor(Graphics.GetColorOfRGB(255, 245, 255));
					apdat_.frmGame_.FillRect(g, 26, 114, 92, 41);
					apdat_.frmGame_.DrawHuman(g, 74, 122,
						GameForm.SyainFaceG[GameForm.SyainIndex], GameForm.SyainBodyG[GameForm.SyainIndex], 8 + GameForm.KeyAnimeT / 6 % 2, 0);
					// Job-type badges sit 4 per row, each 42 by 30, so job type 5 reads from (42,
					// 30).
					apdat_.frmGame_.DrawImage(g, GameForm.imgJobType, 54, 122, 42 * (GameForm.SyainJobType[GameForm.SyainIndex] % 4), 30 * (GameForm.SyainJobType[GameForm.SyainIndex] / 4), 42, 30);
				}
				// Page 3 draws floating icons from GaichuUpMode: mode 1 at x = 56, mode 2 above
				// its own parameter column at 110 + para * 26. Other modes draw nothing.
				if (GameForm.FormPageNow == 3)
				{
					g.SetClip(0, 87, 240, 83);
					i = 0;
					while (i < GameForm.GaichuUpY.Length)
					{
						if (GameForm.GaichuUpMode[i] == 1)
						{
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 56, 116 + GameForm.GaichuUpY[i], 132 + 18 * GameForm.GaichuUpPara[i], 111, 18, 18);
						}
						else if (GameForm.GaichuUpMode[i] == 2)
						{
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 110 + GameForm.GaichuUpPara[i] * 26, 116 + GameForm.GaichuUpY[i], 132 + 18 * GameForm.GaichuUpPara[i], 111, 18, 18);
						}
						i++;
					}
					y = 0;
					// jump_vy is the hop curve 0, 1, 2, 3, 3, 2, 1, 0, applied as GaichuParaTime
					// runs from 1 to 8. Setting the time to 1 starts a hop. On the call that moves
					// time from 3 to 4 the shown count GaichuParaPlus goes up by one. After the
					// value 9 is reached, time resets to 0. So each hop lasts 8 calls and adds
					// exactly one.
					int[] jump_vy = new int[]
					{
						0,
						1,
						2,
						3,
						3,
						2,
						1,
						0
					};
					i = 0;
					while (i < 4)
					{
						y = 0;
						if (GameForm.GaichuParaTime[i] > 0)
						{
							y = jump_vy[GameForm.GaichuParaTime[i] - 1];
							GameForm.GaichuParaTime[i]++;
							if (GameForm.GaichuParaTime[i] == 4)
							{
								GameForm.GaichuParaPlus[i]++;
							}
							if (GameForm.GaichuParaTime[i] > jump_vy.Length)
							{
								GameForm.GaichuParaTime[i] = 0;
							}
						}
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 110 + i * 26, 124 + y, 132 + 18 * i, 111, 18, 18);
						// Counts are drawn with a ones digit and, from 10 upward, a tens digit 9
						// px to its left. Values of 100 or more show only their last two digits.
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 119 + 26 * i, 144,
							GameForm.GaichuParaPlus[i] % 10 * 10, 139, 10, 11);
						if (GameForm.GaichuParaPlus[i] >= 10)
						{
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 119 + 26 * i - 9, 144,
								GameForm.GaichuParaPlus[i] / 10 % 10 * 10, 139, 10, 11);
						}
						i++;
					}
					g.SetClip(0, 0, 240, 240);
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					apdat_.frmGame_.DrawString(g, GameForm.GaichuComment, 120, 189, -1);
					g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
					// The status label shows the finished state once FormUnload is 1. Otherwise it
					// shows the round number when KikakuUpKaisu is 2 or more.
					if (GameForm.FormUnload == 1)
					{
						apdat_.frmGame_.DrawString(g, LT("完了"), 160, 116, -1);
					}
					else if (GameForm.KikakuUpKaisu >= 2)
					{
						apdat_.frmGame_.DrawString(g, StringUtil.Replace(LT("<0>回目"), JString.ValueOf(GameForm.KikakuUpKaisu)), 160, 116, -1);
					}
				}
				// Page 4 works on the single parameter KikakuUpPara and uses GaichuFuki as the
				// bubble id. For parameter 4, addY5 moves the digit source one strip lower (y
				// 150). Because index 4 is used, GaichuParaTime and GaichuParaPlus must have at
				// least 5 entries.
				if (GameForm.FormPageNow == 4)
				{
					syasins = GameForm.GaichuFuki;
					g.SetClip(0, 87, 240, 83);
					int addY5 = 0;
					if (GameForm.KikakuUpPara == 4)
					{
						addY5 = 1;
					}
					i = 0;
					while (i < GameForm.GaichuUpY.Length)
					{
						if (GameForm.GaichuUpMode[i] == 1)
						{
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 96, 116 + GameForm.GaichuUpY[i], 132 + 18 * GameForm.GaichuUpPara[i], 111, 18, 18);
						}
						else if (GameForm.GaichuUpMode[i] == 2)
						{
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 150, 116 + GameForm.GaichuUpY[i], 132 + 18 * GameForm.GaichuUpPara[i], 111, 18, 18);
						}
						i++;
					}
					int[] jump_vy2 = new int[]
					{
						0,
						1,
						2,
						3,
						3,
						2,
						1,
						0
					};
					y = 0;
					// This hop runs the same 8-call curve as page 3, but only for KikakuUpPara,
					// and adds one to its count at time 4.
					if (GameForm.GaichuParaTime[GameForm.KikakuUpPara] > 0)
					{
						y = jump_vy2[GameForm.GaichuParaTime[GameForm.KikakuUpPara] - 1];
						GameForm.GaichuParaTime[GameForm.KikakuUpPara]++;
						if (GameForm.GaichuParaTime[GameForm.KikakuUpPara] == 4)
						{
							GameForm.GaichuParaPlus[GameForm.KikakuUpPara]++;
						}
						if (GameForm.GaichuParaTime[GameForm.KikakuUpPara] > jump_vy2.Length)
						{
							GameForm.GaichuParaTime[GameForm.KikakuUpPara] = 0;
						}
					}
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 150, 124 + y, 132 + 18 * GameForm.KikakuUpPara, 111, 18, 18);
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 159, 144,
						GameForm.GaichuParaPlus[GameForm.KikakuUpPara] % 10 * 10, 139 + addY5 * 11, 10, 11);
					if (GameForm.GaichuParaPlus[GameForm.KikakuUpPara] >= 10)
					{
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 150, 144,
							GameForm.GaichuParaPlus[GameForm.KikakuUpPara] / 10 % 10 * 10, 139 + addY5 * 11, 10, 11);
					}
					g.SetClip(0, 0, 240, 240);
					// The comment colour comes from GaichuColorRed, and the comment is drawn only
					// after FormUnload is set.
					if (GameForm.GaichuColorRed == 1)
					{
						g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
					}
					else
					{
						g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					}
					if (GameForm.FormUnload == 1)
					{
						apdat_.frmGame_.DrawString(g, GameForm.GaichuComment, 120, 189, -1);
					}
				}
				// Page 0 lists the four ParaData values and a yes/no choice. The highlight is at
				// 63 + StatusX * 64 (63 or 127), the arrow at 107 + 60 * StatusX, and codes
				// 0xd0000 and 0xd0001 mark the two buttons.
				if (GameForm.FormPageNow == 0)
				{
					g.SetColor(Graphics.GetColorOfRGB(241, 248, 240));
					apdat_.frmGame_.FillRect(g, 122, 98, 88, 64);
					i = 0;
					while (i < 4)
					{
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 124, 98 + 16 * (1 + i) - 14, 54 + 15 * i, 95, 14, 14);
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 141, 98 + 16 * (1 + i) - 14 + 3, 168, 50 + 10 * i, 46, 10);
						i++;
					}
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					i = 0;
					while (i < 4)
					{
						apdat_.frmGame_.DrawString(g, apdat_.frmGame_.ParaData(GameForm.SyainIndex, i) + "", 208, 98 + 16 * (1 + i), 1);
						i++;
					}
					g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
					apdat_.frmGame_.FillRect(g, 88 + GameForm.StatusX * 64 - 25, 177, 50, 14);
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain,
						108 + 60 * GameForm.StatusX - 1 + GameForm.KeyAnimeT / 6 % 2, 180, 66, 0, 16, 10);
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					apdat_.frmGame_.DrawString(g, LT("はい"), 88, 190, -1);
					apdat_.frmGame_.DrawString(g, LT("いいえ"), 152, 190, -1);
					GameView.AddTouch(g, 3, 56, 163, 64, 32, 0xd0000);
					GameView.AddTouch(g, 3, 120, 163, 64, 32, 0xd0001);
				}
				else if (GameForm.FormPageNow == 1 && GameForm.FormTime == 0)
				{
					g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
					if (Language.Japanese())
					{
						apdat_.frmGame_.DrawString(g, LT("使う研究ﾃﾞｰﾀ"), 130, 160);
						apdat_.frmGame_.DrawString(g, LT("成功率"), 130, 112);
					}
					else
					{
						apdat_.frmGame_.DrawStringS(g, LT("使う研究ﾃﾞｰﾀ"), 114, 160);
						apdat_.frmGame_.DrawString(g, LT("成功率"), 130, 112);
					}
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					// The success rate is red at 20 or below, blue at 80 or above, and dark
					// otherwise.
					if (GameForm.ChosenSuccessPer <= 20)
					{
						g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
					}
					else if (GameForm.ChosenSuccessPer >= 80)
					{
						g.SetColor(Graphics.GetColorOfRGB(30, 30, 255));
					}
					apdat_.frmGame_.DrawString(g, GameForm.ChosenSuccessPer + "%", 208, 112, 1);
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 145, 121, 132, 129, 18, 18);
					g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
					g.DrawRect(138, 120, 60, 20);
					x = 166;
					n = 136;
					GameView.AddTouch(g, 23, x - 38 - GameForm.KeyAnimeT / 6 % 2, n + 2 - 12, 10, 13, 16, new TouchOption().Margin(50, 15, 50, 25));
					GameView.AddTouch(g, 1, x + 38 + GameForm.KeyAnimeT / 6 % 2, n + 2 - 12, 10, 13, 18, new TouchOption().Margin(15, 50, 50, 25));
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					// Leading zeros of ChosenData are hidden. The hundreds digit shows when
					// ChosenData / 100 % 100 is positive. The tens digit shows when ChosenData /
					// 10 % 100 is positive, so a zero tens digit still shows under a hundreds
					// digit. 47 gives "47", 5 gives "5" and 105 gives "105".
					if (GameForm.ChosenData / 100 % 100 > 0)
					{
						apdat_.frmGame_.DrawString(g, GameForm.ChosenData / 100 % 10 + "", x, n);
					}
					if (GameForm.ChosenData / 10 % 100 > 0)
					{
						apdat_.frmGame_.DrawString(g, GameForm.ChosenData / 10 % 10 + "", x + 8, n);
					}
					apdat_.frmGame_.DrawString(g, GameForm.ChosenData / 1 % 10 + "", x + 16, n);
					g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
					apdat_.frmGame_.FillRect(g, 70, 177, 100, 14);
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					apdat_.frmGame_.DrawString(g, LT("挑戦スタート"), 120, 190, -1);
					GameView.AddTouch(g, 2, 76, 177, 88, 14);
				}
				else
				{
					int y3 = 0;
					int y2 = 0;
					// Progress is (FormTime - 1) * 2, clamped to 0 to 100, and the fill is 50 *
					// progress / 100 px. FormTime 26 gives 50, a 25 px fill, and FormTime 51 fills
					// the bar.
					y2 = GameForm.FormTime - 1;
					y3 = y2 * 2;
					if (y3 < 0)
					{
						y3 = 0;
					}
					if (y3 > 100)
					{
						y3 = 100;
					}
					int gg = 52;
					if (GameForm.FormPageNow <= 2)
					{
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 138, 114, 134, 148, 52, 8);
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 139, 114, 135, 156, (gg - 2) * y3 / 100, 8);
					}
					if (GameForm.FormPageNow <= 1)
					{
						// The result appears from FormTime 72 (51 + 21). The sound plays only on
						// that exact tick. A failure also starts the ChosenBomb animation, and a
						// success shows bubble 21.
						if (GameForm.FormTime - 51 >= 21)
						{
							if (GameForm.ChosenSuccessOK == 0)
							{
								if (GameForm.FormTime - 51 == 21)
								{
									apdat_.frmGame_.SoundPlay(1, 6);
									GameForm.ChosenBomb = 1;
								}
								g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
								apdat_.frmGame_.DrawString(g, LT("失敗…"), 164, 140, -1);
							}
							else
							{
								if (GameForm.FormTime - 51 == 21)
								{
									apdat_.frmGame_.SoundPlay(1, 0);
								}
								g.SetColor(Graphics.GetColorOfRGB(30, 30, 255));
								apdat_.frmGame_.DrawString(g, LT("成功!!"), 164, 140, -1);
							}
						}
						else
						{
							g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
							apdat_.frmGame_.DrawString(g, LT("  挑戦中…"), 120, 190, -1);
						}
						// From FormTime 82 (51 + 31), FormUnload is set. On pages 0 and 1 a
						// success also shows bubble 21.
						if (GameForm.FormTime - 51 >= 31)
						{
							if (GameForm.ChosenSuccessOK == 1)
							{
								syasins = 21;
							}
							GameForm.FormUnload = 1;
						}
					}
					else if (GameForm.FormPageNow == 2)
					{
						if (GameForm.FormTime - 51 >= 21)
						{
							g.SetColor(Graphics.GetColorOfRGB(30, 30, 255));
							apdat_.frmGame_.DrawString(g, LT("完了!!"), 164, 144, -1);
						}
						if (GameForm.FormTime - 51 >= 31)
						{
							GameForm.FormUnload = 1;
						}
					}
					// After FormUnload is set, an end marker blinks every 6 ticks, and a
					// full-screen touch region is registered.
					if (GameForm.FormUnload == 1 && GameForm.KeyAnimeT / 6 % 2 == 0)
					{
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 210, 190, 60, 0, 6, 3);
					}
					GameView.AddTouch(g, 4, 0, 0, 240, view_.GetGameHeight());
				}
				// In every path that sets syasins, x and n still hold 42 and 118, so the bubble is
				// placed at (74, 112) beside the employee.
				if (syasins >= 0)
				{
					GameForm.DrawFukidashi(g, x + 24 + 10 - 2, n - 1 - 21 + 16, syasins, 0, 0);
				}
			}
			// Mode 44 lists five booth options. Option 0 shows no cost, and options 1 to 4 show
			// DexHiyou[i]. Rows are 16 px apart with the highlight on StatusY.
			if (GameForm.ModeForm == 44)
			{
				DrawWindow(g, 218, 170, 11, LT("ゲームデックス"));
				DrawBox(g, 18, 85, 220, 179);
				g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
				apdat_.frmGame_.DrawString(g, LT("ブースの内容"), 31, 82);
				apdat_.frmGame_.DrawString(g, LT("費用"), 178, 82);
				apdat_.frmGame_.DrawString(g, LT("過去最高の来場者数"), 24, 194);
				apdat_.frmGame_.DrawString(g, StringUtil.Replace(LT("<0>人"), UNI(string.Empty, GameForm.GameDexSaiko)), 132, 210, 1);
				g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
				apdat_.frmGame_.FillRect(g, 27, 106 + 16 * GameForm.StatusY - 13, 184, 14);
				string[] dex_select = new string[]
				{
					"出展しない",
					"ゲストなし",
					"ぬいぐるみを配置",
					"コンパニオンを配置",
					"豪華ゲストを呼ぶ"
				};
				i = 0;
				while (i < 5)
				{
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					apdat_.frmGame_.DrawString(g, LT(dex_select[i]), 31, 106 + 16 * i);
					if (i > 0)
					{
						apdat_.frmGame_.DrawString(g, YEN("万", GameForm.DexHiyou[i]), 210, 106 + 16 * i, 1);
					}
					GameView.AddTouch(g, 10, 27, 106 + 16 * i - 13, 184, 14, 0xe0000 | i, GameForm.FormY * i < 5 ? TouchOption.Create(16) : null);
					i++;
				}
				// The preview grows with the option. Any option from 1 adds a base image. Option 2
				// adds two humans (face 40, body 23). Option 3 adds two props. Option 4 adds one
				// human and three props at adjusted positions.
				if (GameForm.StatusY >= 1)
				{
					apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 170, 181, 148, 196, 16, 31);
				}
				if (GameForm.StatusY == 2)
				{
					apdat_.frmGame_.DrawHuman(g, 150, 181, 40, 23, 4);
					apdat_.frmGame_.DrawHuman(g, 190, 181, 40, 23, 8);
				}
				if (GameForm.StatusY == 3)
				{
					apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 150, 182, 132, 196, 16, 31);
					apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 190, 182, 164, 196, 16, 31);
				}
				if (GameForm.StatusY == 4)
				{
					apdat_.frmGame_.DrawHuman(g, 138, 181, 40, 23, 4);
					apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 154, 182, 132, 196, 16, 31);
					apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 186, 182, 164, 196, 16, 31);
					apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 202, 182, 180, 196, 16, 31);
				}
			}
		}
	}
}
