/*
 * Draws whichever modal screen GameForm.ModeForm selects in the 45 to 101 range: a sequel proposal
 * with its cost, employee education (a choice list and then a timed result animation), fan totals
 * and their yearly change, award trophies, direction-point sliders, a delivery reward,
 * own-hardware design and completion, the ending, high scores, save-slot selection and a debug
 * window. Each screen reads shared static state on GameForm, and several also write to it. They
 * advance FormTime, set FormUnload once an animation has played out, clamp ZinkoHenka and
 * recompute KikakuHiyou. Each screen also registers its touch regions through
 * surface.GameView.AddTouch with ids such as 0xe0000+i, and the screen's input code reads those
 * ids. FormTime moves forward once per call on the animated screens, so every timing threshold
 * below is counted in calls to this method.
 */
using bririlin.unity.ui;
using bririlin.unity.surface;
using System;
using System.IO;
using bririlin.unity.util;
using java.lang;
namespace form
{
	public partial class SubForm : MyFormBase {
		/// <summary>
		/// Each mode has its own independent if, and ModeForm holds a single value, so at most one
		/// screen is drawn per call. Mode 100 also requires NetPage to be 0. Coordinates are in a
		/// 240 by 240 space, and every local SetClip is followed by a reset to (0, 0, 240, 240) so
		/// that a later block starts unclipped.
		/// </summary>
		public void DrawScreens45To101(Graphics g){
			// These scratch locals are shared by all modes. In mode 49, sum and max take several
			// meanings in turn: a fan total, a growth percentage, then a bar length. The value a
			// previous block left in them must never be relied on.
			int i, z, count, len, max, sum, k, j, fukiX, fukiY;
			string temp = string.Empty;
			// Sequel proposal screen: it shows the projected cost and three setting rows
			// (hardware, previous title, policy), plus a decide button.
			if(GameForm.ModeForm == 45){
				DrawWindow(g, 218, 170, 11, LT("続編企画書"));
				// The cost is built from the hardware, genre and content tables. The hardware's
				// own coefficient scales the genre and content parts in percent, and the policy
				// adds a percentage on top. Each integer division truncates.
				int hiyou = 0;
				hiyou += GameForm.HardKaihatuhi[GameForm.KikakuHard];
				hiyou += GameForm.ZyanruHiyou[GameForm.KikakuZyanru] * GameForm.HardHiyouKeisu[GameForm.KikakuHard] / 100;
				// Content cost also grows with current content popularity, at 5 per point.
				// Example: HardKaihatuhi 100, ZyanruHiyou 50 and coefficient 120 give 100+60.
				// NaiyoHiyou 40 with popularity 2 gives (40+10)*120/100 = 60, for a total of 220.
				// HousinHiyou 10 then makes it 220*110/100 = 242.
				hiyou += (GameForm.NaiyoHiyou[GameForm.KikakuNaiyo] + GameForm.NaiyoNinkiNow[GameForm.KikakuNaiyo]*5) * GameForm.HardHiyouKeisu[GameForm.KikakuHard] / 100;
				hiyou = hiyou * (100+GameForm.HousinHiyou[GameForm.KikakuHousin])/100;
				g.SetColor(Graphics.GetColorOfRGB(255, 248, 248));
				apdat_.frmGame_.FillRect(g, 20, 82+4, 200, 50);
				apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 19, 86, 0, 0, 201, 109);
				// Clips to the inner scene so that figures standing near the edges are cut off at
				// the frame and do not spill over the window.
				g.SetClip(20, 87, 199, 107);
				apdat_.frmGame_.DrawHuman(g, 34, 172, 10, 15, 4);
				// Slot 0 of the Syain arrays is drawn as a fixed figure beside the fixed visitor;
				// the staff loop below starts at 1 so it is not drawn twice.
				apdat_.frmGame_.DrawHuman(g, 52, 172, GameForm.SyainFaceG[0], GameForm.SyainBodyG[0], 4);
				z = 0;
				// Negative ZisyaSyain entries are empty seats and are skipped. z counts only the
				// drawn staff, so they pack leftward from x 191 in 16 px steps. For example, the
				// third one drawn stands at 159.
				for(i=1;i<GameForm.KaishaZisyaMax;i++){
					if(GameForm.ZisyaSyain[i] >= 0){
						apdat_.frmGame_.DrawHuman(g, 191-16*z, 172,
							GameForm.SyainFaceG[GameForm.ZisyaSyain[i]],
							GameForm.SyainBodyG[GameForm.ZisyaSyain[i]], 8);
						z++;
					}
				}
				g.SetClip(0, 0, 240, 240);
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				// The cost turns red unless funds are strictly greater than it, so funds equal to
				// the cost also show red.
				if(GameForm.Shikin > hiyou){ g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));}
				else { g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));}
				// KikakuSeries of -1 means no previous title is chosen, so dashes replace the cost
				// figure.
				if(GameForm.KikakuSeries == -1){
					apdat_.frmGame_.DrawString(g, LT("--万"), 208, 82, 1);
				}else{
					apdat_.frmGame_.DrawString(g, YEN("万",hiyou), 208, 82, 1);
				}
				// The three row plates sit at y 94, 117 and 140, 23 px apart, which matches the
				// text baselines 108, 131 and 154 drawn below.
				apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 40, 94, 0, 109, 165, 18);
				apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 40, 117, 0, 109, 165, 18);
				apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 40, 140, 0, 109, 165, 18);
				g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
				// Non-Japanese labels are longer, so they are shifted left: 14 px for the cost
				// label, and 12 px for the row labels further down.
				int addx = Language.Japanese() ? 0:-14;
				apdat_.frmGame_.DrawString(g, LT("開発費"), 114+addx, 82);
				g.SetColor(Graphics.GetColorOfRGB(228, 237, 252));
				addx = Language.Japanese() ? 0:-12;
				apdat_.frmGame_.DrawString(g, LT("ﾊｰﾄﾞ"), 56+addx, 108);
				apdat_.frmGame_.DrawString(g, LT("前作"), 56+addx, 131);
				apdat_.frmGame_.DrawString(g, LT("方針"), 56+addx, 154);
				// The decide button is 0xe0003, and the three rows are 0xe0000 to 0xe0002 in the
				// same order as StatusY. The row regions are 38 px tall at 19 px steps, so
				// neighbouring rows overlap.
				surface.GameView.AddTouch(g, 2, 88, 197, 64, 14, 0xe0003);
				surface.GameView.AddTouch(g, 3, 30, 86, 185, 38, 0xe0000);	//ﾊｰﾄﾞ
				surface.GameView.AddTouch(g, 3, 30, 105, 185, 38, 0xe0001);
				surface.GameView.AddTouch(g, 3, 30, 124, 185, 38, 0xe0002);
				g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
				// StatusY 0 to 2 highlights a row at y 108+23*StatusY-12 (for example, 119 for row
				// 1), and StatusY 3 highlights the decide button.
				if(GameForm.StatusY < 3){
					apdat_.frmGame_.FillRect(g, 106, 108+23*GameForm.StatusY-12, 88, 14);
				}else if(GameForm.StatusY == 3){
					apdat_.frmGame_.FillRect(g, 88, 197, 64, 14);
				}
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				// Narrows the clip to x 192 so that a long hardware name stops before the cursor
				// column.
				g.SetClip(0, 0, 192, 240);
				apdat_.frmGame_.DrawString(g, GameForm.HardName[GameForm.KikakuHard], 114, 108);
				g.SetClip(0, 0, 240, 240);
				if(GameForm.KikakuSeries >= 0){
					apdat_.frmGame_.DrawString(g, GameForm.GameTitle[GameForm.KikakuSeries], 114, 131);
				}else{
					apdat_.frmGame_.DrawString(g, LT("なし"), 114, 131);
				}
				apdat_.frmGame_.DrawString(g, GameForm.HousinNameOLD[GameForm.KikakuHousin], 114, 154);
				// The cursor's x alternates between +0 and +1 every 3 ticks of KeyAnimeT, giving a
				// small bob. Any StatusY of 3 or more places it beside the decide button.
				if(GameForm.StatusY < 3){
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 192 + GameForm.KeyAnimeT/3%2, 108+23*GameForm.StatusY-12+2, 66, 0, 16, 10);
				}else{
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 152 + GameForm.KeyAnimeT/3%2, 200, 66, 0, 16, 10);
				}
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				apdat_.frmGame_.DrawString(g, LT("決定"), 120, 210, -1);
			}
			// Education screen: page 0 is the paged list of education methods with a preview, and
			// page 1 is the timed result animation.
			if(GameForm.ModeForm == 47){
				if(GameForm.FormPageNow == 0){
					// FormX is the zero-based page, and the page count is (ListMax-1)/6+1 with six
					// entries per page. For example, ListMax 13 gives 3 pages, and ListMax 0 still
					// gives 1 because -1/6 truncates to 0.
					DrawWindow(g, 220, 170, 11, LT("教育方法 ")+(GameForm.FormX+1)+"/"+((GameForm.ListMax-1)/6+1));
					// The page arrows wobble by KeyAnimeT/2%3 (0 to 2 px). Their large margins
					// make them easy to hit.
					surface.GameView.AddTouch(g, 23, 30-GameForm.KeyAnimeT/2%3, 50, 4, 8, 16, new TouchOption().Margin(35, 35, 30, 30));
					surface.GameView.AddTouch(g, 1, 206+GameForm.KeyAnimeT/2%3, 50, 4, 8, 18, new TouchOption().Margin(35, 35, 30, 30));
				}else if(GameForm.FormPageNow == 1){
					DrawWindow(g, 220, 170, 11, LT("教育中"));
					// This test runs before FormTime is incremented further down in this call, so
					// the sound fires on the call that starts with FormTime at 1.
					if(GameForm.FormTime == 1){
						apdat_.frmGame_.SoundPlay(1, 8);
					}
				}
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				// The selected employee's name fills the placeholder in the translated heading.
				apdat_.frmGame_.DrawString(g, LT("<0>さん").Replace(  //◆翻訳
				GameForm.SyainName[GameForm.SyainIndex] ), 120, 82, -1 //翻訳
				);
				if(GameForm.FormPageNow == 0){
					DrawBox(g, 17, 85, 140, 195);
					int mboxX = 153;
					int mboxY = 90;
					DrawBox(g, mboxX-8, mboxY-5, mboxX-8+80-2, mboxY-5+77);
					// The four parameter icons come from the sheet at x 54+15*i, one per stat row,
					// 16 px apart.
					for(i=0;i<4;i++){
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, mboxX+2, mboxY+16*(1+i)-14, 
						54+15*i, 95, 14, 14);
					}
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					// The preview is only drawn when the highlighted entry, at index
					// FormX*6+StatusY, exists on this page. On a partly filled last page, the
					// empty rows show nothing.
					if(GameForm.FormX*6+GameForm.StatusY<GameForm.ListMax){
						for(i=0;i<4;i++){
							// Shows the employee's current value of stat i, right-aligned, beside
							// its icon.
							apdat_.frmGame_.DrawString(g, apdat_.frmGame_.ParaData(GameForm.SyainIndex, i)+"",mboxX+2+84-46+0+3, mboxY+16*(1+i), 1);
							// Shows up to three up marks for the method's effect on stat i: one at
							// 1 or more, two at 6 or more, three at 9 or more. For example, an
							// effect of 7 shows two marks.
							if(GameForm.EduPlus[GameForm.List[GameForm.FormX*6+GameForm.StatusY]][i] >= 1){
								apdat_.frmGame_.DrawImage(g, GameForm.imgMain, mboxX+45, mboxY+16*(1+i)-9, 89,87, 7,7);
								if(GameForm.EduPlus[GameForm.List[GameForm.FormX*6+GameForm.StatusY]][i] >= 6){
									apdat_.frmGame_.DrawImage(g, GameForm.imgMain, mboxX+45+0+6, mboxY+16*(1+i)-9, 89,87, 7,7);
									if(GameForm.EduPlus[GameForm.List[GameForm.FormX*6+GameForm.StatusY]][i] >= 9){
										apdat_.frmGame_.DrawImage(g, GameForm.imgMain, mboxX+45+0+12, mboxY+16*(1+i)-9, 89,87, 7,7);
									}
								}
							}
							// Down marks use their own thresholds: one at -1 or less, two at -3 or
							// less, three at -8 or less. So -5 shows two down marks.
							if(GameForm.EduPlus[GameForm.List[GameForm.FormX*6+GameForm.StatusY]][i] <= -1){
								apdat_.frmGame_.DrawImage(g, GameForm.imgMain, mboxX+45, mboxY+16*(1+i)-9, 110,87, 7,7);
								if(GameForm.EduPlus[GameForm.List[GameForm.FormX*6+GameForm.StatusY]][i] <= -3){
									apdat_.frmGame_.DrawImage(g, GameForm.imgMain, mboxX+45+0+6, mboxY+16*(1+i)-9, 110,87, 7,7);
									if(GameForm.EduPlus[GameForm.List[GameForm.FormX*6+GameForm.StatusY]][i] <= -8){
										apdat_.frmGame_.DrawImage(g, GameForm.imgMain, mboxX+45+0+12, mboxY+16*(1+i)-9, 110,87, 7,7);
									}
								}
							}
						}
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, mboxX+45, mboxY+96-12, 110,87, 7,7);
						// Entry 4 of EduPlus is shown divided by 10, as sprite digits. Its ones
						// digit sits at an offset taken from the font width of the number, scaled
						// from 6 px to 7 px per digit. The tens digit goes 7 px further left once
						// the value reaches 10. For example, 125 gives 12, which is drawn as '1'
						// then '2'.
						sum = GameForm.EduPlus[GameForm.List[GameForm.FormX*6+GameForm.StatusY]][4];
						int score_keta = GameForm.font.StringWidth((sum/10)+"")/6*7;
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, mboxX+46+score_keta, mboxY+96-13, 168+(sum/10)%10*7, 101, 7,10);
						if(sum/10 >= 10){
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, mboxX+46-7+score_keta, mboxY+96-13, 168+(sum/10/10)%10*7, 101, 7,10);
						}
					}
					g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
					// Highlight bar for the cursor row. Rows are 16 px apart starting at baseline
					// 106.
					apdat_.frmGame_.FillRect(g, 22, 106+16*GameForm.StatusY-13 +0, 113, 14);
					// Draws the six row slots of the current page. Slots past ListMax get no text,
					// but they still get a touch region.
					for(i=0;i<6;i++){
						int kumi = 0;
						// List maps a position in the visible list to an EduName and EduHiyou
						// index.
						if(GameForm.FormX*6+i<GameForm.ListMax){
							kumi = GameForm.List[GameForm.FormX*6+i];
							g.SetColor(Graphics.GetColorOfRGB(70, 50, 90));
							if(Language.Japanese()){
								apdat_.frmGame_.DrawString(g, GameForm.EduName[kumi], 27, 106+16*i);
								apdat_.frmGame_.DrawString(g, YEN("万",GameForm.EduHiyou[kumi]), 128, 106+16*i, 1);
							}else{
								apdat_.frmGame_.DrawString(g, GameForm.EduName[kumi], 23, 106+16*i);
								apdat_.frmGame_.DrawString(g, YEN("万",GameForm.EduHiyou[kumi]), 133, 106+16*i, 1);
							}
						}
						// Row touches use ids 0xe0000+i, relative to the page rather than to the
						// list.
						surface.GameView.AddTouch(g, 10, 
						22, 106+16*i-13, 113, 14, 
						0xe0000+i, 
						GameForm.FormY+i<GameForm.ListMax ? TouchOption.Create(16) : null);
					}
					// The employee figure alternates between poses 4 and 5 every 3 ticks.
					apdat_.frmGame_.DrawHuman(g, mboxX+1, 164,
						GameForm.SyainFaceG[GameForm.SyainIndex],
						GameForm.SyainBodyG[GameForm.SyainIndex], 4+GameForm.KeyAnimeT/3%2, 0);
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 171, 175, 0, 109, 24,5);
					// The gauge bars are 1+2*(value/10) px wide, with a 1 px end cap at the tip.
					// For example, SyainTaikyu 73 gives 15 px, with the cap at x 185. The
					// HumanTairyoku bar is drawn over the same spot from another sprite row.
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 171, 182, 0, 115, (1+2*(GameForm.SyainTaikyu[GameForm.SyainIndex]/10)),5);
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 171+2*(GameForm.SyainTaikyu[GameForm.SyainIndex]/10), 182, 65, 115, 1,5);
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 171, 182, 0, 120, 
						(1+2*(GameForm.HumanTairyoku[GameForm.SyainHuman[GameForm.SyainIndex]]/10)),5);
					// At HumanTairyoku 20 or below, a red warning replaces the prompt.
					if(GameForm.HumanTairyoku[GameForm.SyainHuman[GameForm.SyainIndex]] <= 20){
						g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
						apdat_.frmGame_.DrawString(g, LT("体力の限界を迎えてます"), 120, 210, -1);
					}else{
						g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
						apdat_.frmGame_.DrawString(g, LT("どの教育をさせましょう"), 120, 210, -1);
					}
				}else if(GameForm.FormPageNow == 1){
					DrawBox(g, 17, 85, 219, 195);
					// index selects the speech bubble drawn at the end; -1 means no bubble. It is
					// set only once FormTime passes 98.
					int index = -1;
					// Both timers advance once per call. The steps below appear in order: the
					// progress bar until 54, the delta sound at 64, the deltas from 65, the new
					// values from 77, the result text from 87, and the button from 109.
					GameForm.FormTime++;
					GameForm.FormTime2++;
					int heightP = 0; //0~12
					heightP = (GameForm.FormTime-1)*2;
					if(heightP > 12) heightP = 12;
					// The 64 px picture column is chosen by EduGraph for the running method.
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain2, 
					28, 98,
					0+64*GameForm.EduGraph[GameForm.EduIndex], 32, 64, 64);
					if(GameForm.FormUnload == 0 && GameForm.FormTime < 55){
						// Progress fills over 40 ticks of FormTime2, capped at 100 percent. For
						// example, FormTime2 20 gives 50 percent, which is (52-2)*50/100 = 25 px
						// of fill.
						int kou = GameForm.FormTime2*100/40;
						if(kou > 100) kou = 100;
						int siloW = 0+52+0;
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 34, 104, 134,148, siloW, 8);
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 35, 104, 135,156, (siloW-2)*kou/100, 8);
					}
					g.SetColor(Graphics.GetColorOfRGB(241, 248, 240));
					apdat_.frmGame_.FillRect(g, 98, 98, 112, 64);
					for(i=0;i<4;i++){
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 100, 98+16*(1+i)-14+0, 
						54+15*i, 95, 14, 14);
						// Each label is drawn twice, one px apart, in a light and then a dark
						// colour to give a shadow. The font size is saved and restored so that
						// later text keeps its size.
						Font fo = new Font();
						fo.SetSize(10, true);
						int sizeO = fo.GetSize();
						g.SetFont(fo);
						g.SetColor(164, 255, 226);
						g.DrawString(LT(category[i]), 98+19, 98+16*(1+i)-14+3);
						g.SetColor(82, 125, 236);
						g.DrawString(LT(category[i]), 98+18, 98+16*(1+i)-14+3-1);
						fo.SetSize(sizeO, true);
						g.SetFont(fo);
					}
					if(GameForm.FormTime == 64){
						apdat_.frmGame_.SoundPlay(1, 9);
					}
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					for(i=0;i<4;i++){
						// After 76, the values shown are recomputed from ParaData with the job
						// type and LevelUpData; before that, the current values are shown.
						if(GameForm.FormTime > 76){
							g.DrawString(apdat_.frmGame_.ParaData(GameForm.SyainIndex, i, GameForm.SyainJobType[GameForm.SyainIndex], 
							GameForm.LevelUpData[i]
							)+"",184, 97+16*(1+i)-12+0, 4);
						}else{
							g.DrawString(apdat_.frmGame_.ParaData(GameForm.SyainIndex, i)+"",184, 97+16*(1+i)-12+0, 4);
						}
					}
					for(i=0;i<4;i++){
						if(GameForm.FormTime > 64){
							// Deltas are red when negative, blue with a '+' when positive, and
							// dark when zero.
							temp = GameForm.LevelUpData[i]+"";
							if(GameForm.LevelUpData[i] < 0){
								g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
							}else if(GameForm.LevelUpData[i] > 0){
								g.SetColor(Graphics.GetColorOfRGB(30, 30, 255));
								temp="+"+GameForm.LevelUpData[i];
							}else{
								g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
							}
							// The delta slides down 2 px per tick inside a 15 px clip band,
							// starting at 0 on tick 65 and stopping at 12. For example, tick 68
							// gives 6.
							int height = (GameForm.FormTime-64-1)*2;
							if(height > 12) height = 12;
							g.SetClip(20, 97+16*(1+i)-12-2 +0, 200, 15);
							apdat_.frmGame_.DrawString(g, temp, 190, 97+16*(1+i)-12+height);
							g.SetClip(0, 0, 240, 240);
						}
					}
					// The super-up banner appears only between ticks 56 and 85 when LevelSuperUp
					// is 1.
					if(GameForm.FormTime > 55 && GameForm.FormTime < 86 && GameForm.LevelSuperUp == 1){
						g.SetColor(Graphics.GetColorOfRGB(0, 0, 255));
						apdat_.frmGame_.DrawString(g, LT("スーパー能力アップ!!"), 120, 186, -1);
					}
					if(GameForm.FormTime > 86){
						if(GameForm.FormTime == 87){
							apdat_.frmGame_.SoundPlay(1, 10);
						}
						int height = 0;
						height = (GameForm.FormTime-86-1)*2;
						if(height > 12) height = 12;
						// flagata becomes 1 if any of the four deltas is non-zero. It chooses
						// between the "no change" and "went up" messages and bubbles.
						int flagata = 0;
						for(i=0;i<4;i++){
							if(GameForm.LevelUpData[i] != 0){
								flagata = 1;
							}
						}
						// From tick 109, the whole screen becomes one touch region and FormUnload
						// is set, which lets the screen be dismissed.
						if(GameForm.FormTime > 108){
							g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
							apdat_.frmGame_.FillRect(g, 88, 197, 64, 14);
							g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
							apdat_.frmGame_.DrawString(g, LT("了解"), 120, 210, -1);
							GameForm.FormUnload = 1;
							surface.GameView.AddTouch(g, 2,
							0, 0, 240, view_.GetGameHeight());
						}
						// From tick 99, index gets a bubble. A non-empty EduNewNaiyo gives 9.
						// Otherwise, any change gives 34 for a super up or 21 otherwise, and no
						// change gives 23.
						if(GameForm.FormTime > 98){
							if(GameForm.EduNewNaiyo.Equals(string.Empty)){
								if(flagata == 1){
									if(GameForm.LevelSuperUp == 1){
										index = 34;
									}else{
										index = 21;
									}
								}else {
									index = 23;
								}
							}else{
								index = 9;
							}
						}
						// The result line slides down into an 18 px clip strip, in the same 2 px
						// per tick way as the deltas.
						g.SetClip(20, 172, 200, 18);
						g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
						if(GameForm.EduNewNaiyo.Equals(string.Empty)){
							if(flagata == 0){
								apdat_.frmGame_.DrawString(g, LT("特に変化がありませんでした…"), 120, 174+height, -1);
							}else if(GameForm.LevelSuperUp == 1){
								apdat_.frmGame_.DrawString(g, LT("能力がスーパーアップしました!!"), 120, 174+height, -1);
							}else{
								apdat_.frmGame_.DrawString(g, LT("能力がアップしました!!"), 120, 174+height, -1);
							}
						}else{
							// The icon is placed so it ends up left of the centred name: 132 minus
							// half the text width, minus 20.
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 
							132-GameForm.font.StringWidth(GameForm.EduNewNaiyo)/2-20, 174+height-13, 84,69, 14,14);
							g.SetColor(Graphics.GetColorOfRGB(30, 30, 255));
							apdat_.frmGame_.DrawString(g, GameForm.EduNewNaiyo, 132, 174+height, -1);
						}
						g.SetClip(0, 0, 240, 240);
					}
					// Bubbles 9 and 34 use pose 17, bubble 23 uses pose 18, and every other case
					// (including 21 and no bubble) alternates poses 8 and 9 every 6 ticks.
					if(index == 9 || index == 34){
						apdat_.frmGame_.DrawHuman(g, 52, 128, 
						GameForm.SyainFaceG[GameForm.SyainIndex],
						GameForm.SyainBodyG[GameForm.SyainIndex], 17, 0);
					}else if(index == 23){
						apdat_.frmGame_.DrawHuman(g, 52, 128, 
						GameForm.SyainFaceG[GameForm.SyainIndex],
						GameForm.SyainBodyG[GameForm.SyainIndex], 18, 0);
					}else{
						apdat_.frmGame_.DrawHuman(g, 52, 128, 
						GameForm.SyainFaceG[GameForm.SyainIndex],
						GameForm.SyainBodyG[GameForm.SyainIndex], 8 + GameForm.KeyAnimeT/6%2, 0);
					}
					// For the first 48 ticks, a 4-frame animation steps every 4 ticks. For
					// example, FormTime 13 gives frame 3.
					if(GameForm.FormTime < 48){
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain2, 48, 128, 
						0+24*(GameForm.FormTime/4%4), 0, 24, 32);
					}
					// The "in training" caption shows from tick 2 up to 54. A FormTime of 0 or 1
					// draws nothing here.
					if(GameForm.FormTime < 55){
						if(GameForm.FormTime == 0){
							
						}else if(GameForm.FormTime > 1){
							g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
								apdat_.frmGame_.DrawString(g, LT("<0> 教育中").Replace(   //◆翻訳
																GameForm.EduName[GameForm.EduIndex] ), 120, 186, -1 //翻訳
								);
						}
					}
					// Past tick 108, index has already been set by the branch above, so a bubble
					// is always drawn at that point.
					if(GameForm.FormTime > 108){
						if(index >= 0){
							GameForm.DrawFukidashi(g, 60, 123+0, index, 0,0);
						}
					}
				}
			}
			// Fan-change screen: it shows fan counts in five rows and two columns, their deltas,
			// the new totals rolling in, and the overall growth.
			if(GameForm.ModeForm == 49){
				// Only the FormX 0 variant advances FormTime here. With FormX 1, the timings below
				// stay wherever FormTime already is.
				if(GameForm.FormX == 0){
					DrawWindow(g, 218, 170, 11, LT("自社ファンの変化"));
					GameForm.FormTime++;
				}else if(GameForm.FormX == 1){
					DrawWindow(g, 218, 170, 11, LT("ファン層の世代交代"));
				}
				// On tick 1, ZinkoHenka is clamped so that count plus change stays within 0 to
				// 999. For example, a count of 980 with a change of +50 becomes +19, and 30 with
				// -50 becomes -30. Index [i%5][i/5] walks 5 rows by 2 columns.
				if(GameForm.FormTime == 1){
					apdat_.frmGame_.SoundPlay(1, 0);
					for(i=0;i<10;i++){
						if(GameForm.ZinkoHenka[i%5][i/5]+GameForm.GameZinko[i%5][i/5] > 999){
							GameForm.ZinkoHenka[i%5][i/5] = 999-GameForm.GameZinko[i%5][i/5];
						}
						if(GameForm.ZinkoHenka[i%5][i/5]+GameForm.GameZinko[i%5][i/5] < 0){
							GameForm.ZinkoHenka[i%5][i/5] = -GameForm.GameZinko[i%5][i/5];
						}
					}
				}
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				// Before FormUnload is set, the total is the old counts; after it is set, the
				// total includes the changes.
				sum = 0;
				for(i=0;i<10;i++){
					if(GameForm.FormUnload == 0 ){
						sum += GameForm.GameZinko[i%5][i/5];
					}else{
						sum += GameForm.GameZinko[i%5][i/5]+GameForm.ZinkoHenka[i%5][i/5];
					}
				}
					// The tab-joined company name and formatted total fill the two placeholders of
					// the heading.
					string go = GameForm.KaishaName+"\t"+UNI(string.Empty, sum);
					apdat_.frmGame_.DrawString(g, LT("<0>のファン 合計 <1>").Replace(   //◆翻訳
					go	), 120, 82, -1 //翻訳
					);
				DrawFan(g);
				if(Language.Japanese()){
					apdat_.frmGame_.DrawString(g, LT("昨年からの全体の伸び率"), 30, 210);
				}else{
					apdat_.frmGame_.DrawStringS(g, LT("昨年からの全体の伸び率"), 30, 210);
				}
				max = 0;
				// Growth is sum*100/GameKakoZinko-100, truncated. For example, 1200 against 1000
				// gives +20, and 950 gives -5. A GameKakoZinko of 0 leaves max at 0.
				if(GameForm.GameKakoZinko > 0){
					max = sum*100/GameForm.GameKakoZinko-100;
				}
				if(max > 0 && GameForm.GameKakoZinko>0){
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 255));
					if(Language.Japanese()){
						apdat_.frmGame_.DrawString(g, "+ "+(sum*100/GameForm.GameKakoZinko-100)+"%", 
						204, 210, 1);
					}else{
						apdat_.frmGame_.DrawStringS(g, "+ "+(sum*100/GameForm.GameKakoZinko-100)+"%", 
						204, 210, 1);
					}
				}else if(max < 0 && GameForm.GameKakoZinko > 0){
					g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
					if(Language.Japanese()){
						apdat_.frmGame_.DrawString(g, "- "+(-(sum*100/GameForm.GameKakoZinko-100))+"%", 
						204, 210, 1);
					}else{
						apdat_.frmGame_.DrawStringS(g, "- "+(-(sum*100/GameForm.GameKakoZinko-100))+"%", 
						204, 210, 1);
					}
				}else if(max == 0){
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					if(GameForm.GameKakoZinko == 0){
						temp = LT("<0>人").Replace(   //◆翻訳
							JString.ValueOf(sum) //翻訳
						);
						if(Language.Japanese()){
							apdat_.frmGame_.DrawString(g, "+ "+temp, 210, 210, 1);
						}else{
							apdat_.frmGame_.DrawStringS(g, "+ "+temp, 210, 210, 1);
						}
					}else{
						if(Language.Japanese()){
							apdat_.frmGame_.DrawString(g, LT("同じ"), 204, 210, 1);
						}else{
							apdat_.frmGame_.DrawStringS(g, LT("同じ"), 204, 210, 1);
						}
					}
				}
				// flag stays 0 only when every change is 0 and FormTime is still 43 or less; that
				// is the only case that shows the "no change" text.
				int flag = 0;
				for(i=0;i<5;i++){
					for(j=0;j<2;j++)
					{
						max = 0;
						g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
						if(GameForm.FormTime <= 43){
							if(GameForm.ZinkoHenka[i][j] != 0){
								flag = 1;
								// Deltas blink: they are visible on ticks 6 to 15 and 23 to 43,
								// and hidden on 16 to 22.
								if( (GameForm.FormTime >= 6 && GameForm.FormTime <= 15)
								 || (GameForm.FormTime >= 6 + 17 && GameForm.FormTime <= 43) ){
									if(GameForm.ZinkoHenka[i][j] > 0){
										g.SetColor(Graphics.GetColorOfRGB(30, 30, 255));
										apdat_.frmGame_.DrawString(g, "+"+GameForm.ZinkoHenka[i][j],
										32+ 6*(11+11*j), 106+  17    *  i     +6+7 , 1);
									}else if(GameForm.ZinkoHenka[i][j] < 0){
										g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
										apdat_.frmGame_.DrawString(g, GameForm.ZinkoHenka[i][j]+"",
										32+ 6*(11+11*j), 106+ 17    *  i     +6+7 , 1);
									}
								}
							}
						}else{
							// After tick 43, each new total rolls in 1 px per tick from 18 px away
							// inside a 16 px row clip. Gains come up from below and losses drop
							// from above, and an unchanged count sits still at 0.
							flag = 1;
							int sss = 0;
							g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
							if(GameForm.ZinkoHenka[i][j] > 0){
								g.SetColor(Graphics.GetColorOfRGB(30, 30, 255));
								sss = 18-(GameForm.FormTime-43);
								if(sss < 0) sss = 0;
							}else if(GameForm.ZinkoHenka[i][j] < 0){
								g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
								sss = -18+(GameForm.FormTime-43);
								if(sss > 0) sss = 0;
							}
							g.SetClip(0, 106+17*i + 6+7-12-2, 240, 16);
							apdat_.frmGame_.DrawString(g, (GameForm.GameZinko[i][j]+GameForm.ZinkoHenka[i][j])+"",
							32+ 6*(11+11*j), 106+  17    *  i     +6+7 + sss, 1);
							g.SetClip(0, 0, 240, 240);
						}
						if(GameForm.FormUnload == 0){
							sum = GameForm.GameZinko[i][j];
						}else{
							sum = GameForm.GameZinko[i][j]+GameForm.ZinkoHenka[i][j];
						}
						max = 0;
						// Bar length is piecewise. From 0 to 299 it grows 24 px per 300, from 300
						// to 499 it grows 6 px more, and from 500 up it grows 8 px more by 999.
						// For example, 150 gives 12, 400 gives 27 and 999 gives 38.
						if(sum < 300){
							max = 24*sum/300;
						}else if(sum < 500){
							max = 24+6*(sum-300)/200;
						}else{
							max = 30+8*(sum-500)/499;
						}
						// Any non-zero count gets at least 1 px of bar, so small fan groups stay
						// visible.
						if(max == 0 && sum>0){
							max = 1;
						}
						if(max>0){
							// Each bar is two sprite layers of the same width, plus a 1 px end cap
							// drawn at x + max.
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain,
							35+ 6*(11+11*j),         110+ 17    *  i      , 
							134,148, max, 8);
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain,
							35+ 6*(11+11*j), 110+ 17    *  i       , 
							134,156, max, 8);
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain,
							35+ 6*(11+11*j) + max, 110+ 17    *  i+0     , 
							185,148, 1, 8);
						}
					}
				}
				if(flag == 0){
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					apdat_.frmGame_.DrawString(g, LT("特に変化は"), 146, 143, -1);
					apdat_.frmGame_.DrawString(g, LT("ありませんでした"), 146, 160, -1);
				}
				// FormUnload is set once FormTime passes 61, which is when the roll-in offset
				// 18-(FormTime-43) goes negative.
				if(18-(GameForm.FormTime-43) < 0){
					GameForm.FormUnload = 1;
				}
				// After tick 66, a small continue marker flickers, its height switching between 0
				// and 3 every 8 ticks.
				if(18-(GameForm.FormTime-43) < -5){
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 212, 206, 
					60, 0, 6, 
					3*(GameForm.FormTime/8%2));
				}
				// The whole screen is one touch region.
				surface.GameView.AddTouch(g, 4,
				0, 0, 240, view_.GetGameHeight());
			}
			// Trophy screen: one page per award, with StatusX 0 to 4 selecting both the title and
			// the record set.
			if(GameForm.ModeForm == 50){
				DrawWindow(g, 218, 170, 11, LT("受賞トロフィー ")+(GameForm.StatusX+1)+"/5");
					surface.GameView.AddTouch(g, 23, 30-GameForm.KeyAnimeT/2%3, 50, 4, 8, 16, new TouchOption().Margin(35, 35, 30, 30));
					surface.GameView.AddTouch(g, 1, 206+GameForm.KeyAnimeT/2%3, 50, 4, 8, 18, new TouchOption().Margin(35, 35, 30, 30));
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				if(Language.Japanese()){
					apdat_.frmGame_.DrawString(g, LT("日本ゲーム発展大賞"), 38, 82);
				}else{
					apdat_.frmGame_.DrawString(g, LT("日本ゲーム発展大賞"), 22, 82);
				}
				// StatusX indexes this list directly, so it must stay within 0 to 4.
				string[] zyusyolist = new string[]{"ﾃﾞｻﾞｲﾝ賞","音楽賞","ｸｿｹﾞｰﾑ賞","準ｸﾞﾗﾝﾌﾟﾘ","ｸﾞﾗﾝﾌﾟﾘ"};
				apdat_.frmGame_.DrawString(g, LT(zyusyolist[GameForm.StatusX]), 152, 82);
				DrawBox(g, 18, 85, 220, 195);
				// Up to five past wins are listed, limited by TaisyoZyusyoMax for the award.
				// Awards 0, 1 and 3 share an icon, and awards 2 and 4 each have their own.
				for(i=0;i<5;i++){
					if(GameForm.TaisyoZyusyoMax[GameForm.StatusX] > i){
						if(GameForm.StatusX == 0 || GameForm.StatusX == 1 || GameForm.StatusX == 3){
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain2, 30, 112+18*i-12-4,
							16, 176, 16, 16+1);
						}else if(GameForm.StatusX == 2){
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain2, 30, 112+18*i-12-4,
							32, 176, 16, 16+1);
						}else if(GameForm.StatusX == 4){
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain2, 30, 112+18*i-12-4,
							0, 176, 16, 16+1);
						}
						g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
						apdat_.frmGame_.DrawString(g, LT("<0>年目").Replace(   //◆翻訳
														JString.ValueOf(GameForm.TaisyoZyusyoYear[GameForm.StatusX][i]) ), 90, 112+18*i, 1 //翻訳
						);
						g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
						// The clip at x 212 keeps long titles inside the box.
						g.SetClip(0, 0, 212, 240);
						apdat_.frmGame_.DrawString(g, GameForm.TaisyoZyusyoName[GameForm.StatusX][i], 96, 112+18*i);
						g.SetClip(0, 0, 240, 240);
					}
				}
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				// With no wins, the screen shows a two-line description of the award in place of
				// the list.
				if(GameForm.TaisyoZyusyoMax[GameForm.StatusX] == 0){
					apdat_.frmGame_.DrawString(g, LT("まだ受賞していません"), 120, 210, -1);
					g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
					if(GameForm.StatusX == 0){
						apdat_.frmGame_.DrawString(g, LT("すばらしい絵の"), 120, 138, -1);
						apdat_.frmGame_.DrawString(g, LT("ｹﾞｰﾑに贈られる賞"), 120, 154, -1);
					}else if(GameForm.StatusX == 1){
						apdat_.frmGame_.DrawString(g, LT("すばらしい音楽の"), 120, 138, -1);
						apdat_.frmGame_.DrawString(g, LT("ｹﾞｰﾑに贈られる賞"), 120, 154, -1);
					}else if(GameForm.StatusX == 2){
						apdat_.frmGame_.DrawString(g, LT("非常に面白くなかった"), 120, 138, -1);
						apdat_.frmGame_.DrawString(g, LT("ｹﾞｰﾑに授与される不名誉"), 120, 154, -1);
					}else if(GameForm.StatusX == 3){
						apdat_.frmGame_.DrawString(g, LT("年間で優秀なｹﾞｰﾑに"), 120, 138, -1);
						apdat_.frmGame_.DrawString(g, LT("授与される賞"), 120, 154, -1);
					}else if(GameForm.StatusX == 4){
						apdat_.frmGame_.DrawString(g, LT("年間で最も優れたｹﾞｰﾑ"), 120, 138, -1);
						apdat_.frmGame_.DrawString(g, LT("に授与される難しい賞"), 120, 154, -1);
					}
				}else{
					apdat_.frmGame_.DrawString(g, LT("過去 <0>回 受賞しました").Replace(   //◆翻訳
													JString.ValueOf(GameForm.TaisyoZyusyoMax[GameForm.StatusX]) ), 120, 210, -1 //翻訳
					);
				}
			}
			// Direction-point screen: eight sliders and the remaining-points counter, with the
			// chosen genre and content and their levels below.
			if(GameForm.ModeForm == 51){
				DrawWindow(g, 220, 214, 11, LT("今回のゲームの方向性"));
				DrawBox(g, 16, 64, 224, 198);
				g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
				// Sliders sit in two columns of four. i/4 picks the column 112 px apart, and i%4
				// picks the row 32 px apart. For example, i 5 gives x 136 and y 114.
				for(i=0;i<8;i++){
					apdat_.frmGame_.DrawString(g, GameForm.HoukouName[i], 24+112*(i/4), 82 + 32*(i%4));
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain2, 
						36+   112*(i/4),
						94+32*(i%4) -9,
						60, 11, 114,        234, 60, 15);
						// The fill width is 6 px per point, so 10 points cover the 60 px track.
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain2, 
						36+   112*(i/4),
						94+32*(i%4) -9,
						6*GameForm.HoukouPoint[i],    11, 114, 219, 6*GameForm.HoukouPoint[i], 15);
					// Each slider registers a horizontal drag region with id 0xe0000+i. When
					// CheckFirstTouch(31) is true, only the slider whose id it matches stays
					// registered.
					if(!view_.CheckFirstTouch(31)
						|| view_.CheckFirstTouch(31, 0xe0000+i)
					){
						surface.GameView.AddTouch(g, 31, 
						36+  112*(i/4), 94+32*(i%4) -9, 
						60, 11, 
							0xe0000+i, TouchOption.Drag(8,0)
						);
					}
				}
				// StatusY 0 to 7 puts the arrows on that slider. A higher value highlights the
				// decide button and places the cursor there.
				if(GameForm.StatusY <= 7){
					int[][] touch_rectX = null;
					// The margins depend on the column. The arrow on each column's outer edge gets
					// the value 30 in its margin array, and the others get smaller values.
					if(GameForm.StatusY/4 == 0){
						touch_rectX = new int[][]{
							new int[]{30,8,12,12},
							new int[]{10,16,12,12}
						};
					}else{
						touch_rectX = new int[][]{
							new int[]{12,10,12,12},
							new int[]{10,30,12,12}
						};
					}
					// Each arrow's option starts as Create(1). It is replaced by a default
					// Create() when CheckFirstTouch(31) is false, and then its margin array is
					// applied.
					TouchOption left_touch = TouchOption.Create(1);
						if(!apdat_.frmGame_.touchPanel_.CheckFirstTouch(31)){
							left_touch = TouchOption.Create();
						}
						left_touch.margin = new int[]{touch_rectX[0][0], touch_rectX[0][1], touch_rectX[0][2], touch_rectX[0][3]};
					TouchOption right_touch = TouchOption.Create(1);
						if(!apdat_.frmGame_.touchPanel_.CheckFirstTouch(31)){
							right_touch = TouchOption.Create();
						}
						right_touch.margin = new int[]{touch_rectX[1][0], touch_rectX[1][1], touch_rectX[1][2], touch_rectX[1][3]};
					// The arrows bracket the chosen slider at 9 px left of its track and 68 px
					// right of it, and bob by one px every 2 ticks.
					surface.GameView.AddTouch(g, 23,
						35+    112*(GameForm.StatusY/4)       - 9 - GameForm.KeyAnimeT/2%2, 86+32*(GameForm.StatusY%4), 10, 13, 
						16, left_touch);
					surface.GameView.AddTouch(g, 1,
						35+    112*(GameForm.StatusY/4)   + 68 + GameForm.KeyAnimeT/2%2, 86+32*(GameForm.StatusY%4), 10, 13, 
						18, right_touch);
				}else{
					g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
					apdat_.frmGame_.FillRect(g, 158, 214, 52, 14);
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 206+GameForm.KeyAnimeT/3%2, 217, 66, 0, 16, 10);
				}
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 22, 205, 70, 69, 14, 14);
				apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 22, 221, 84, 69, 14, 14);
				apdat_.frmGame_.DrawString(g, GameForm.ZyanruName[GameForm.KikakuZyanru],
													40, 217);
				apdat_.frmGame_.DrawString(g, GameForm.NaiyoName[GameForm.KikakuNaiyo],
													40, 233);
				// A level below 10 shows a red "first" mark. Otherwise a badge shows the digit
				// cell level/10 from a 10 px-per-digit sprite row. For example, level 37 uses the
				// cell at x 30.
				if(GameForm.ZyanruLevel[GameForm.KikakuZyanru] < 10){
					g.SetColor(Graphics.GetColorOfRGB(255, 55, 55));
					apdat_.frmGame_.DrawString(g, LT("初"), 122, 217);
				}else{
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 
						115,208, 73,84, 16,10);
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 
						115+18, 208-1,
						0+GameForm.ZyanruLevel[GameForm.KikakuZyanru]/10*10,   139, 10,11);
				}
				if(GameForm.NaiyoLevel[GameForm.KikakuNaiyo] < 10){
					g.SetColor(Graphics.GetColorOfRGB(255, 55, 55));
					apdat_.frmGame_.DrawString(g, LT("初"), 122, 233);
				}else{
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 
						115,208+16, 73,84, 16,10);
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 
						115+18, 208-1 +16,
						0+GameForm.NaiyoLevel[GameForm.KikakuNaiyo]/10*10,   139, 10,11);
				}
				g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
				if(Language.Japanese()){
					apdat_.frmGame_.DrawString(g, LT("残りの方向性ポイント"), 48, 58);
				}else{
					apdat_.frmGame_.DrawStringS(g, LT("残りの方向性ポイント"), 38, 58);
				}
				// The remaining points are shown as sprite digits. A value of 0 comes from row
				// 150, and any other value from row 139, with a tens digit added from 10 upward.
				// For example, 14 draws 4 and then 1.
				if(GameForm.HoukouPointNow == 0){
					if(Language.Japanese()){
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 
						156+21+3,47, 
						GameForm.HoukouPointNow%10*10,   150, 10,11);
					}else{
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 
						192,47, 
						GameForm.HoukouPointNow%10*10,   150, 10,11);
					}
				}else{
					if(Language.Japanese()){
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 
						156+21+3,47, 
						GameForm.HoukouPointNow%10*10,   139, 10,11);
					}else{
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 
						192,47, 
						GameForm.HoukouPointNow%10*10,   139, 10,11);
					}
					if(GameForm.HoukouPointNow >= 10){
						if(Language.Japanese()){
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 
							163,47, 
							GameForm.HoukouPointNow/10%10*10,   139, 10,11);
						}else{
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 
							192-9,47,  
							GameForm.HoukouPointNow/10%10*10,   139, 10,11);
						}
					}
				}
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				apdat_.frmGame_.DrawString(g, LT("決定"), 184, 227, -1);
				// The decide button (0xe0008) is registered only while CheckFirstTouch(31) is
				// false.
				if(!view_.CheckFirstTouch(31)){
					surface.GameView.AddTouch(g, 2,
					158, 214, 52, 14, 0xe0008);
				}
			}
			// Contract-delivery screen: the contract's name in the title, the reward, and a button
			// to accept it.
			if(GameForm.ModeForm == 52){
				DrawWindow(g, 218, 150, 11,
				LT("<0> 納品完了").Replace(  //◆翻訳
											GameForm.AnkenName[GameForm.ZyuchuAnken[GameForm.KikakuZyuchu]] //翻訳
				) );
				apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 20, 82, 0, 30, 201,79);
				apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 20, 82, 0, 0, 201,1);
				g.SetClip(20, 83, 199, 77);
				apdat_.frmGame_.DrawHuman(g, 58, 138, 10, 15, 4 +GameForm.KeyAnimeT/3%2);
				apdat_.frmGame_.DrawHuman(g, 82, 138, GameForm.SyainFaceG[0], GameForm.SyainBodyG[0], 5-GameForm.KeyAnimeT/3%2);
				apdat_.frmGame_.DrawHuman(g, 143, 138, 
				GameForm.AnkenFace[GameForm.ZyuchuAnken[GameForm.KikakuZyuchu]],
				GameForm.AnkenBody[GameForm.ZyuchuAnken[GameForm.KikakuZyuchu]], 8+GameForm.KeyAnimeT/3%2);
				g.SetClip(0, 0, 240, 240);
				g.SetColor(Graphics.GetColorOfRGB(0, 0, 128));
				// Here FormTime supplies the research-data amount shown, not a timer.
				apdat_.frmGame_.DrawString(g, 
				LT("研究データが <0>ふえました").Replace(  //◆翻訳
											GameForm.FormTime+"" //翻訳
				), 120, 178, -1);
				apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 40, 92, 0, 109, 165, 18);
				apdat_.frmGame_.DrawString(g, "+"+YEN("万円",GameForm.ZyuchuHousyu[GameForm.KikakuZyuchu]), 192, 107, 1);

				g.SetColor(Graphics.GetColorOfRGB(228, 237, 252));
				apdat_.frmGame_.DrawString(g, LT("報酬"), 69, 107, -1);

				g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
				apdat_.frmGame_.FillRect(g, 88, 186, 64, 14);
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				apdat_.frmGame_.DrawString(g, LT("受け取る"), 120, 199, -1);
				// This button registers its region with no id.
				surface.GameView.AddTouch(g, 2,
				88, 186, 64, 14);
			}
			// Fan generation-change screen: a two-column list scrolls into place, then the total
			// and the growth are shown.
			if(GameForm.ModeForm == 53){
				GameForm.FormTime++;
				DrawWindow(g, 218, 170, 11, LT("ファンの世代交代"));
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				sum = 0;
				// The total covers rows 0 to 4 of both columns ([i%5][i/5]), while the list below
				// draws six rows per column.
				for(i=0;i<10;i++){
					sum += GameForm.GameZinko[i%5][i/5];
				}
				DrawFan(g);
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				if(GameForm.FormTime < 32){
					apdat_.frmGame_.DrawString(g, LT("<0>のファン 流入中").Replace(GameForm.KaishaName), 120, 82, -1);
				}else{
					string hage = GameForm.KaishaName+"\t"+UNI(string.Empty, sum);
					apdat_.frmGame_.DrawString(g, LT("<0>のファン 合計 <1>").Replace(hage), 120, 82, -1);
				}
				g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
				// For ticks 0 to 31, the caption shows for 4 ticks and hides for 4. From 32,
				// FormUnload is set and the growth line replaces it.
				if(
				(0 <= GameForm.FormTime && GameForm.FormTime < 4)
				|| (8 <= GameForm.FormTime && GameForm.FormTime < (12+0))
				|| (16 <= GameForm.FormTime && GameForm.FormTime < (20+0))
				|| (24 <= GameForm.FormTime && GameForm.FormTime < (28+0))
				){
					apdat_.frmGame_.DrawString(g, LT("世代交代がおきています"), 120, 210, -1);
				}else if(GameForm.FormTime >= 32){
					GameForm.FormUnload = 1;
					if(Language.Japanese()){
						apdat_.frmGame_.DrawString(g, LT("昨年からの全体の伸び率"), 80-50, 210);
					}else{
						apdat_.frmGame_.DrawStringS(g, LT("昨年からの全体の伸び率"), 30, 210);
					}
					// The growth is worked out as in mode 49: sum*100/GameKakoZinko-100,
					// truncated, with a past total of 0 showing the plain count.
					max = 0;
					if(GameForm.GameKakoZinko > 0){
						max = sum*100/GameForm.GameKakoZinko-100;
					}
					if(max > 0 && GameForm.GameKakoZinko>0){
						g.SetColor(Graphics.GetColorOfRGB(30, 30, 255));
						if(Language.Japanese()){
							apdat_.frmGame_.DrawString(g, "+ "+(sum*100/GameForm.GameKakoZinko-100)+"%", 
							204, 210, 1);
						}else{
							apdat_.frmGame_.DrawStringS(g, "+ "+(sum*100/GameForm.GameKakoZinko-100)+"%", 
							204, 210, 1);
						}
					}else if(max < 0 && GameForm.GameKakoZinko > 0){
						g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
						if(Language.Japanese()){
							apdat_.frmGame_.DrawString(g, "- "+(-(sum*100/GameForm.GameKakoZinko-100))+"%", 
							204, 210, 1);
						}else{
							apdat_.frmGame_.DrawStringS(g, "- "+(-(sum*100/GameForm.GameKakoZinko-100))+"%", 
							204, 210, 1);
						}
					}else if(max == 0){
						g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
						if(GameForm.GameKakoZinko == 0){
							if(Language.Japanese()){
								apdat_.frmGame_.DrawString(g, "+ "+sum, 90+120, 210, 1);
							}else{
								apdat_.frmGame_.DrawStringS(g, "+ "+sum, 90+120, 210, 1);
							}
						}else{
							if(Language.Japanese()){
								apdat_.frmGame_.DrawString(g, LT("同じ"), 90+120, 210, 1);
							}else{
								apdat_.frmGame_.DrawStringS(g, LT("同じ"), 90+120, 210, 1);
							}
						}
					}
				}
				// The list starts 17 px (one row) higher and moves down 1 px per tick from tick
				// 10, settling at 0 on tick 27. The clip keeps it inside y 106 to 190.
				int que = 0;
				if(GameForm.FormTime < 10){
					que = -17;
				}else{
					que = -17+(GameForm.FormTime-10);
					if(que > 0) que = 0;
				}
				g.SetClip(0, 106+0, 240, 84);
				// There are 12 entries: i 0 to 5 fill the left column and i 6 to 11 the right,
				// using [i%6][i/6].
				for(i=0;i<12;i++){
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					apdat_.frmGame_.DrawString(g, GameForm.GameZinko[i%6][i/6]+"",
					32+ 6*(11+11*(i/6)), 106+  17    *  (i%6)     +6+7 +que, 1);
					// Uses the same piecewise bar length as mode 49, with at least 1 px for any
					// non-zero count.
					int min = 0;
					if(GameForm.GameZinko[i%6][i/6] < 300){
						min = 24*GameForm.GameZinko[i%6][i/6]/300;
					}else if(GameForm.GameZinko[i%6][i/6] < 500){
						min = 24+6*(GameForm.GameZinko[i%6][i/6]-300)/200;
					}else{
						min = 30+8*(GameForm.GameZinko[i%6][i/6]-500)/499;
					}
					if(min == 0 && GameForm.GameZinko[i%6][i/6]>0){
						min = 1;
					}
					if(min>0){
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain,
						35+ 6*(11+11*(i/6)),         110+ 17    *  (i%6)+que      , 
						134,148, min, 8);
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain,
						35+ 6*(11+11*(i/6)), 110+ 17    *  (i%6)      +que, 
						134,156, min, 8);
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain,
						35+ 6*(11+11*(i/6)) + min, 110+ 17    *  (i%6)+que, 
						185,148, 1, 8);
					}
				}
				g.SetClip(0, 0, 240, 240);
				surface.GameView.AddTouch(g, 4,
				0, 0, 240, view_.GetGameHeight());
			}
			// Own-hardware design screen: CPU, media and form-factor rows, the summed cost, and a
			// decide button.
			if(GameForm.ModeForm == 55){
				DrawWindow(g, 218, 170, 11, LT("自社ハード開発"));
				// KikakuHiyou is rebuilt on every draw as the sum of the three part costs, and the
				// value stays on GameForm after drawing.
				GameForm.KikakuHiyou = 0;
				GameForm.KikakuHiyou += GameForm.CPUHiyou[GameForm.KikakuCPU];
				GameForm.KikakuHiyou += GameForm.MediaHiyou[GameForm.KikakuMedia];
				GameForm.KikakuHiyou += GameForm.KeitaiHiyou[GameForm.KikakuKeitai];
				apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 19, 86, 0, 0, 201, 109);
				g.SetClip(20, 87, 199, 107);
				apdat_.frmGame_.DrawHuman(g, 34, 172, 10, 15, 4);
				apdat_.frmGame_.DrawHuman(g, 52, 172, GameForm.SyainFaceG[0], GameForm.SyainBodyG[0], 4);
				z = 0;
				for(i=1;i<GameForm.KaishaZisyaMax;i++){
					if(GameForm.ZisyaSyain[i] >= 0){
						apdat_.frmGame_.DrawHuman(g, 191-16*z, 172, GameForm.SyainFaceG[GameForm.ZisyaSyain[i]],
													GameForm.SyainBodyG[GameForm.ZisyaSyain[i]], 8);
						z++;
					}
				}
				g.SetClip(0, 0, 240, 240);
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				// As in mode 45, the cost is red unless funds strictly exceed it.
				if(GameForm.Shikin > GameForm.KikakuHiyou){
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				}else{
					g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
				}
				apdat_.frmGame_.DrawString(g, YEN("万",GameForm.KikakuHiyou), 214, 82, 1);
				apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 40, 94, 0, 109, 165, 18);
				apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 40, 117, 0, 109, 165, 18);
				apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 40, 140, 0, 109, 165, 18);
				g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
				int its = Language.Japanese() ? 0:-14;
				apdat_.frmGame_.DrawString(g, LT("開発費"), 108+its, 82);
				g.SetColor(Graphics.GetColorOfRGB(228, 237, 252));
				apdat_.frmGame_.DrawString(g, LT("CPU"), 56, 108);
				apdat_.frmGame_.DrawString(g, LT("ﾒﾃﾞｨｱ"), 56, 131);
				apdat_.frmGame_.DrawString(g, LT("形態"), 56, 154);
				// The rows are 0xe0000 to 0xe0002 in StatusY order, and decide is 0xe0003.
				surface.GameView.AddTouch(g, 3, 30, 88, 185, 28, 0xe0000);
				surface.GameView.AddTouch(g, 3, 30, 111, 185, 28, 0xe0001);
				surface.GameView.AddTouch(g, 3, 30, 134, 185, 28, 0xe0002);
				surface.GameView.AddTouch(g, 2, 88, 197, 64, 14, 0xe0003);
				g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
				// The highlight is sized to the selected name's font width plus 4 px, so it hugs
				// the text.
				if(GameForm.StatusY == 0){
					apdat_.frmGame_.FillRect(g, 112, 108+23*GameForm.StatusY-12, 
					GameForm.font.StringWidth(GameForm.CPUName[GameForm.KikakuCPU])+4, 14);
				}else if(GameForm.StatusY == 1){
					apdat_.frmGame_.FillRect(g, 112, 108+23*GameForm.StatusY-12, 
					GameForm.font.StringWidth(GameForm.MediaName[GameForm.KikakuMedia])+4, 14);
				}else if(GameForm.StatusY == 2){
					apdat_.frmGame_.FillRect(g, 112, 108+23*GameForm.StatusY-12, 
					GameForm.font.StringWidth(GameForm.KeitaiName[GameForm.KikakuKeitai])+4, 14);
				}else if(GameForm.StatusY == 3){
					apdat_.frmGame_.FillRect(g, 88, 197, 64, 14);
				}
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				apdat_.frmGame_.DrawString(g, GameForm.CPUName[GameForm.KikakuCPU], 114, 108);
				apdat_.frmGame_.DrawString(g, GameForm.MediaName[GameForm.KikakuMedia], 114, 131);
				apdat_.frmGame_.DrawString(g, GameForm.KeitaiName[GameForm.KikakuKeitai], 114, 154);
				// The cursor y is 108+23*row-10 for rows 0 to 2. Any other StatusY puts it at the
				// decide button.
				if(GameForm.StatusY == 0){
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 192 + GameForm.KeyAnimeT/3%2, 98, 66, 0, 16, 10);
				}else if(GameForm.StatusY == 1){
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 192 + GameForm.KeyAnimeT/3%2, 121, 66, 0, 16, 10);
				}else if(GameForm.StatusY == 2){
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 192 + GameForm.KeyAnimeT/3%2, 144, 66, 0, 16, 10);
				}else{
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 152 + GameForm.KeyAnimeT/3%2, 200, 66, 0, 16, 10);
				}
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				apdat_.frmGame_.DrawString(g, LT("決定"), 120, 210, -1);
			}
			// Ending screen: five fixed figures with alternating poses, one speech bubble and a
			// full-screen touch to confirm.
			if(GameForm.ModeForm == 56){
				DrawWindow(g, 220, 170, 11, LT("エンディング"));
				DrawBox(g, 17, 85, 222, 193);
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				apdat_.frmGame_.DrawString(g, LT("ゲーム発展国++"), 120, 82, -1);
				apdat_.frmGame_.DrawHuman(g, 47, 140, 40, 23, 4+GameForm.KeyAnimeT/3%2);
				apdat_.frmGame_.DrawHuman(g, 79, 140, 33, 24, 5-GameForm.KeyAnimeT/3%2);
				apdat_.frmGame_.DrawHuman(g, 111, 140, 32, 20, 4+GameForm.KeyAnimeT/3%2);
				apdat_.frmGame_.DrawHuman(g, 143, 140, 33, 24, 9-GameForm.KeyAnimeT/3%2);
				apdat_.frmGame_.DrawHuman(g, 175, 140, 40, 23, 8+GameForm.KeyAnimeT/3%2);
				// fk is fixed at 44, so the bubble is always drawn.
				int fk = 44;
				if(fk >= 0){
					fukiX = 120;
					fukiY = 130;
					GameForm.DrawFukidashi(g, fukiX-2, fukiY-1-21+16+0, fk, 0,0);
				}
				g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
				apdat_.frmGame_.FillRect(g, 94, 197, 52, 14);
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				apdat_.frmGame_.DrawString(g, LT("了解"), 120, 210, -1);
				surface.GameView.AddTouch(g, 2, 0, 0, 240, view_.GetGameHeight());
			}
			// Hardware-complete screen: the new machine's picture and parts, and two buttons,
			// rename and ship.
			if(GameForm.ModeForm == 57){
				DrawWindow(g, 220, 170, 11, LT("自社ハードが完成"));
				DrawBox(g, 17, 85, 223, 195);
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				apdat_.frmGame_.DrawString(g, GameForm.HardName[GameForm.HardIndex], 120, 82, -1);
				// The hardware image is set for its graphic index before it is drawn from imgHard.
				apdat_.frmGame_.SetImage_Hardware(GameForm.imgHard[GameForm.HardGraph[GameForm.HardIndex]], 
				GameForm.HardGraph[GameForm.HardIndex]);
				apdat_.frmGame_.DrawImage(g, GameForm.imgHard[GameForm.HardGraph[GameForm.HardIndex]], 
				32, 102, 0, 0, 
				80, 64);
				g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
				// Outside Japanese, the first button's highlight is wider (82 px, starting 16 px
				// further left), and gak moves the cursor 15 px to match.
				int gak = 0;
				if(Language.Japanese()){
					apdat_.frmGame_.FillRect(g, 
					60 + 72*GameForm.StatusX-2,
					197, 52, 14);
				} else if(GameForm.StatusX == 0){
					gak = 15;
					apdat_.frmGame_.FillRect(g, 60 + 72*GameForm.StatusX-2 -16,
					197, 82, 14);
				}else{
					apdat_.frmGame_.FillRect(g, 60 + 72*GameForm.StatusX-2, 197, 52, 14);
				}
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				apdat_.frmGame_.DrawString(g, LT("名前変更"), 84, 210, -1);
				apdat_.frmGame_.DrawString(g, LT("出荷する"), 156, 210, -1);
				// Rename is 0xd0000 and ship is 0xd0001. StatusX 0 or 1 moves the highlight 72 px
				// between them.
				surface.GameView.AddTouch(g, 2,
									58, 197, 52, 14, 0xd0000);
				surface.GameView.AddTouch(g, 2,
									130, 197, 52, 14, 0xd0001);
				g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
				apdat_.frmGame_.DrawString(g, LT("CPU"), 128, 106);
				apdat_.frmGame_.DrawString(g, LT("ﾒﾃﾞｨｱ"), 128, 138);
				apdat_.frmGame_.DrawString(g, LT("形態"), 128, 170);
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				apdat_.frmGame_.DrawString(g, GameForm.CPUName[GameForm.KikakuCPU], 174, 122, -1);
				apdat_.frmGame_.DrawString(g, GameForm.MediaName[GameForm.KikakuMedia], 174, 154, -1);
				apdat_.frmGame_.DrawString(g, GameForm.KeitaiName[GameForm.KikakuKeitai], 174, 186, -1);
				apdat_.frmGame_.DrawString(g, LT("<0>台目のｹﾞｰﾑ機").Replace(   //◆翻訳
															JString.ValueOf(GameForm.KaishaHardMax) //翻訳
															), 72, 186, -1);
				apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 
				108+72*GameForm.StatusX -(GameForm.KeyAnimeT/3%2) + gak , 200, 66, 0, 16, 10);
			}
			
			// High-score screen: two pages chosen by StatusX, best unit sales and best assets.
			if(GameForm.ModeForm == 100 && GameForm.NetPage == 0){
				DrawWindow(g, 180, 140, 0, LT("ハイスコア ")+(GameForm.StatusX+1)+"/2");
				surface.GameView.AddTouch(g, 23, 42-GameForm.KeyAnimeT/2%3, 
				55,  4, 8,  16, 
				new TouchOption().Margin(35, 35, 30, 30));
				surface.GameView.AddTouch(g, 1, 192+GameForm.KeyAnimeT/2%3, 
				55,  4, 8,  18, 
				new TouchOption().Margin(35, 35, 30, 30));
				apdat_.frmGame_.DrawHuman(g, 45, 72, 32, 20, 4);
				apdat_.frmGame_.DrawHuman(g, 179, 69, 33, 24, 8);
				DrawBox(g, 39, 93, 201, 182);
				apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 110, 102, 208, 148, 21, 15);
				g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
				// StatusX indexes these two headings, so it must be 0 or 1.
				string[] stat_name = new string[]{"最高売上本数","20年までの最高資産"};
				g.DrawString(LT(stat_name[GameForm.StatusX]),  120,  77, 2);
				g.SetColor(Graphics.GetColorOfRGB(0, 0, 60));
				// A score of 0 counts as no record, and a placeholder text replaces the name.
				if(GameForm.KirokuSuzi[GameForm.StatusX] == 0){
					if(Language.Japanese()){
						apdat_.frmGame_.DrawString(g,  LT("記録がありません"), 120, 138, -1);
					}else{
						apdat_.frmGame_.DrawString(g,  LT("記録がありません"), 120, 134, -1);
					}
				}else{
					if(Language.Japanese()){
						apdat_.frmGame_.DrawString(g,  LT(GameForm.KirokuName[GameForm.StatusX]),       120, 138, -1);
					}else{
						apdat_.frmGame_.DrawString(g,  LT(GameForm.KirokuName[GameForm.StatusX]),       120, 134, -1);
					}
				}
				g.SetColor(Graphics.GetColorOfRGB(200, 100, 60));
				// Page 0's score is formatted with JG_hon, and page 1's with YEN as money.
				// Non-Japanese text sits a few px lower.
				if(GameForm.StatusX == 0){
					if(Language.Japanese()){
						apdat_.frmGame_.DrawString(g,  GameForm.JG_hon(GameForm.KirokuSuzi[GameForm.StatusX]),       180, 164, 1);
					}else{
						apdat_.frmGame_.DrawString(g,  GameForm.JG_hon(GameForm.KirokuSuzi[GameForm.StatusX]),       180,170,1);
					}
				}else{
					if(Language.Japanese()){
						apdat_.frmGame_.DrawString(g,  YEN("万円",GameForm.KirokuSuzi[GameForm.StatusX]),       180, 164, 1);
					}else{
						apdat_.frmGame_.DrawString(g,  YEN("万円",GameForm.KirokuSuzi[GameForm.StatusX]),       180,170,1);
					}
				}
				g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
				if(Language.Japanese()){
					apdat_.frmGame_.DrawString(g,  LT("ﾊｲｽｺｱ"),                             60, 164);
				}else{
					apdat_.frmGame_.DrawString(g,  LT("ﾊｲｽｺｱ"), 60,152);
				}
			}
			// Save-slot screen: slot 0 is the resume data and slot 1 the saved game, each with
			// name, date and money.
			if(GameForm.ModeForm == 101){
				DrawWindow(g, 200, 145, 11, LT("セーブデータを選んで下さい"));
				apdat_.frmGame_.DrawHuman(g, 34, 83, 2, 0, 4);
				apdat_.frmGame_.DrawHuman(g, 190, 83, 10, 15, 8);
				DrawBox(g, 27, 102, 213, 146);
				DrawBox(g, 27, 152, 213, 196);
				g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
				string[] item = new string[]{"中断データから再開","セーブデータを読込"};
				apdat_.frmGame_.DrawString(g, LT(item[GameForm.StatusX]), 120, 99, -1);
				g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
				// The highlight sits at y 110 or 160 for StatusX 0 or 1, 50 px apart, with its
				// cursor at its right edge.
				apdat_.frmGame_.FillRect(g, 80, 100+50*GameForm.StatusX+10, 96, 14);
				apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 174 + GameForm.KeyAnimeT/3%2,
				100+50*GameForm.StatusX+12, 66, 0, 16, 10);
				apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 34, 107, 216, 0, 27, 22);
				apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 38, 154+5, 132, 129, 18, 18);
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				for(i=0;i<2;i++){
					z = 100+50*i+23;
					string name = i == 0 ? GameForm.KirokuLoadAutoName : GameForm.KirokuLoadGameName;
					long month = i == 0 ? GameForm.KirokuLoadAutoDay : GameForm.KirokuLoadGameDay;
					long money = i == 0 ? GameForm.KirokuLoadAutoMoney : GameForm.KirokuLoadGameMoney;
					// Each slot's row is touch id 0xd0000+i, with a wide margin that covers most
					// of the slot box.
					surface.GameView.AddTouch(g, 10,
					80, 100+50*i+10, 96, 14, 0xd0000+i,
					TouchOption.Create(16).Margin(240, 240, 10, 35));
					temp = name;
					apdat_.frmGame_.DrawString(g, temp, 128, z, -1);
					// The stored value counts weeks: 4 per month, 48 per year. The resume slot
					// adds 1 first.
					int months = (int)month;
					if(i == 0){
						months += 1;
					}
					// Year, month and week are tab-joined into the three placeholders. For
					// example, 53 gives year 53/48+1 = 2, month 13-12+1 = 2 and week 53%4+1 = 2.
					string cut = (months/48+1) 
								+ "\t" + (months/4-months/48*12+1)
								+ "\t" + (months%4+1);
					temp = LT("<0>年 <1>月 <2>週").Replace(   //◆翻訳
															cut   //翻訳
					);
					apdat_.frmGame_.DrawString(g, temp, 34, z+16+2, 0);
					temp = YEN("万円",money);
					apdat_.frmGame_.DrawString(g, temp, 206, z+16+2, 1);
				}
			}
			// Debug window. Page 0 is the toggles and pickers, page 1 the extra actions and bubble
			// preview, and page 99 the genre-by-content combination grid.
			if(GameForm.ModeForm == 99){
				// Moves the origin so that the 216 px panel is centred on the canvas.
				apdat_.frmGame_.SetOrigin(g, Canvas.GetInstance().GetWidth()/2-108,
				Canvas.GetInstance().GetHeight()/2-108);
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				apdat_.frmGame_.FillRect(g, 0, 0, 216, 216);
				g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
				apdat_.frmGame_.DrawString(g, "ﾃﾞﾊﾞｯｸﾞｳｨﾝﾄﾞｳ "+(GameForm.DebugFormY+1), 69, 24);
				// The row highlight is 15 px per DebugStatusY from y 35. Page 99 has no rows, so
				// it gets none.
				if(GameForm.DebugFormY != 99){
					g.SetColor(Graphics.GetColorOfRGB(65, 65, 145));
					apdat_.frmGame_.FillRect(g, 10, 35+15*GameForm.DebugStatusY, 196, 15);
				}
				if(GameForm.DebugFormY == 0){
					for(i=0;i<2;i++){
						g.SetColor(Graphics.GetColorOfRGB(145, 65, 65));
						// The red marker sits under ON (x 139) when DM_On[i] is 1 and under OFF (x
						// 175) when it is 0.
						apdat_.frmGame_.FillRect(g, 139+36*(1 - GameForm.DM_On[i]), 50+15*i, 24, 15);
						g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
						apdat_.frmGame_.DrawString(g, "ON    OFF", 142, 65+15*i);
					}
					// DM_On[3] and DM_On[4] of 0 mean off. Any other value shows that number minus
					// 1 as the track or effect number.
					if(GameForm.DM_On[3] == 0){
						apdat_.frmGame_.DrawString(g, "< 消す >", 70, 95);
					}else{
						apdat_.frmGame_.DrawString(g, "< bgm"+(GameForm.DM_On[3]-1)+" >", 70, 95);
					}
					g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
					if(GameForm.DM_On[4] == 0){
						apdat_.frmGame_.DrawString(g, "< 消す >", 70, 110);
					}else{
						apdat_.frmGame_.DrawString(g, "< se"+(GameForm.DM_On[4]-1)+" >", 70, 110);
					}
					g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
					apdat_.frmGame_.DrawString(g, "▼画像更新", 20, 50);
					apdat_.frmGame_.DrawString(g, "各種処理", 20, 65);
					apdat_.frmGame_.DrawString(g, "描画系測定", 20, 80);
					apdat_.frmGame_.DrawString(g, "BGM", 20, 95);
					apdat_.frmGame_.DrawString(g, "効果音", 20, 110);
					apdat_.frmGame_.DrawString(g, "組合わせ結果編集ﾓｰﾄﾞ", 20, 125);
					apdat_.frmGame_.DrawString(g, "ｷｬﾗの顔と体確認", 20, 140);
					apdat_.frmGame_.DrawString(g, "<<                      >>", 20, 155);
					// DebugZougakuX, DebugEventX and DebugHikkosiX each choose the label shown
					// between the chevrons. A value outside the listed cases shows only the
					// chevrons.
					if(GameForm.DebugZougakuX == 0){
						apdat_.frmGame_.DrawString(g, "資金増額", 38, 155);
					}else if(GameForm.DebugZougakuX == 1){
						apdat_.frmGame_.DrawString(g, "研究データ最大", 38, 155);
					}else if(GameForm.DebugZougakuX == 2){
						apdat_.frmGame_.DrawString(g, "アイテム全部所持", 38, 155);
					}else if(GameForm.DebugZougakuX == 3){
						apdat_.frmGame_.DrawString(g, "次のゲームを殿堂入り", 38, 155);
					}else if(GameForm.DebugZougakuX == 4){
						apdat_.frmGame_.DrawString(g, "資金マイナス", 38, 155);
					}else if(GameForm.DebugZougakuX == 5){
						apdat_.frmGame_.DrawString(g, "ｼﾞｬﾝﾙと内容を全表示", 38, 155);
					}else if(GameForm.DebugZougakuX == 6){
						apdat_.frmGame_.DrawString(g, "ハードを全部発売", 38, 155);
					}
					apdat_.frmGame_.DrawString(g, "募集で全員出現", 20, 170);
					apdat_.frmGame_.DrawString(g, "<<                      >>", 20, 185);
					if(GameForm.DebugEventX == 0){
						apdat_.frmGame_.DrawString(g, "喜びイベント表示", 38, 185);
					}else if(GameForm.DebugEventX == 1){
						apdat_.frmGame_.DrawString(g, "悲しみイベント表示", 38, 185);
					}else if(GameForm.DebugEventX == 2){
						apdat_.frmGame_.DrawString(g, "ハード発表会", 38, 185);
					}else if(GameForm.DebugEventX == 3){
						apdat_.frmGame_.DrawString(g, "おもしろアップ挑戦", 38, 185);
					}else if(GameForm.DebugEventX == 4){
						apdat_.frmGame_.DrawString(g, "移動用座標の表示", 38, 185);
					}else if(GameForm.DebugEventX == 5){
						apdat_.frmGame_.DrawString(g, "アイテム購入", 38, 185);
					}else if(GameForm.DebugEventX == 6){
						apdat_.frmGame_.DrawString(g, "ゲームデックス", 38, 185);
					}else if(GameForm.DebugEventX == 7){
						apdat_.frmGame_.DrawString(g, "引っ越しイベント", 38, 185);
					}else if(GameForm.DebugEventX == 8){
						apdat_.frmGame_.DrawString(g, "停電発生", 38, 185);
					}else if(GameForm.DebugEventX == 9){
						apdat_.frmGame_.DrawString(g, "バグ回収　小", 38, 185);
					}else if(GameForm.DebugEventX == 10){
						apdat_.frmGame_.DrawString(g, "バグ回収　大", 38, 185);
					}else if(GameForm.DebugEventX == 11){
						apdat_.frmGame_.DrawString(g, "雑誌紹介", 38, 185);
					}else if(GameForm.DebugEventX == 12){
						apdat_.frmGame_.DrawString(g, "日本ゲーム発展大賞", 38, 185);
					}else if(GameForm.DebugEventX == 13){
						apdat_.frmGame_.DrawString(g, "年俸が引かれる", 38, 185);
					}else if(GameForm.DebugEventX == 14){
						apdat_.frmGame_.DrawString(g, "ファンの世代交代", 38, 185);
					}else if(GameForm.DebugEventX == 15){
						apdat_.frmGame_.DrawString(g, "行列が発生する", 38, 185);
					}else if(GameForm.DebugEventX == 16){
						apdat_.frmGame_.DrawString(g, "エンディング突入", 38, 185);
					}
					apdat_.frmGame_.DrawString(g, "<<                      >>", 20, 200);
					if(GameForm.DebugHikkosiX == 0){
						apdat_.frmGame_.DrawString(g, "引っ越し 小オフィス", 38, 200);
					}else if(GameForm.DebugHikkosiX == 1){
						apdat_.frmGame_.DrawString(g, "引っ越し 中オフィス", 38, 200);
					}else if(GameForm.DebugHikkosiX == 2){
						apdat_.frmGame_.DrawString(g, "引っ越し 大オフィス", 38, 200);
					}
				}else if(GameForm.DebugFormY == 1){
					g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
					apdat_.frmGame_.DrawString(g, "嘘ゲーム商品情報追加？", 20, 50);
					apdat_.frmGame_.DrawString(g, "全社員を帰らせる？", 20, 65);
					apdat_.frmGame_.DrawString(g, "全社員をデスクに戻す？", 20, 80);
					apdat_.frmGame_.DrawString(g, "ゲーム商品をログ出力？", 20, 95);
					// The bubble id is shown one-based, and the bubble itself is drawn beside the
					// label for checking.
					apdat_.frmGame_.DrawString(g, "フキダシ確認"+(fukiDebugId+1)+"/45", 20, 110);
					GameForm.DrawFukidashi(g, 180, 113, fukiDebugId, 0,0);
				}else if(GameForm.DebugFormY == 99){
					// The grid uses a 240 px panel, so the origin is moved again to centre that
					// size.
					apdat_.frmGame_.SetOrigin(g, Canvas.GetInstance().GetWidth()/2-120,
					Canvas.GetInstance().GetHeight()/2-120);
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					apdat_.frmGame_.FillRect(g, 0, 0, 240, 240);
					// Each cell is 5 px: columns are genres, and 48 rows of content start at
					// DebugKumiFormY. Cells past NaiyoMax are skipped.
					for(j=0;j<48;j++){
						for(i=0;i<GameForm.ZyanruMax;i++){
							if(i < GameForm.ZyanruMax && j+GameForm.DebugKumiFormY < GameForm.NaiyoMax){
								// Values 0 to 5 each get a colour. Any other value keeps the
								// previous colour.
								if(GameForm.KumiZyanruNaiyo[i][j+GameForm.DebugKumiFormY] == 0){
									g.SetColor(Graphics.GetColorOfRGB(0, 0, 0));
								}else if(GameForm.KumiZyanruNaiyo[i][j+GameForm.DebugKumiFormY] == 1){
									g.SetColor(Graphics.GetColorOfRGB(30, 30, 160));
								}else if(GameForm.KumiZyanruNaiyo[i][j+GameForm.DebugKumiFormY] == 2){
									g.SetColor(Graphics.GetColorOfRGB(0, 0, 255));
								}else if(GameForm.KumiZyanruNaiyo[i][j+GameForm.DebugKumiFormY] == 3){
									g.SetColor(Graphics.GetColorOfRGB(160, 30, 30));
								}else if(GameForm.KumiZyanruNaiyo[i][j+GameForm.DebugKumiFormY] == 4){
									g.SetColor(Graphics.GetColorOfRGB(255, 0, 0));
								}else if(GameForm.KumiZyanruNaiyo[i][j+GameForm.DebugKumiFormY] == 5){
									g.SetColor(Graphics.GetColorOfRGB(0, 255, 0));
								}
								apdat_.frmGame_.FillRect(g, i*5, j*5, 5, 5);
							}
						}
					}
					g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
					// Outlines the cursor cell. DebugKumiY is relative to the scrolled view, so
					// DebugKumiFormY is added back when indexing below.
					g.DrawRect(GameForm.DebugKumiX*5, GameForm.DebugKumiY*5, 5, 5);
					apdat_.frmGame_.DrawString(g, ""+GameForm.DebugKumiX+" "+GameForm.ZyanruName[GameForm.ZyanruPointIndex[GameForm.DebugKumiX]], 120, 14);
					apdat_.frmGame_.DrawString(g, ""+(GameForm.DebugKumiY+GameForm.DebugKumiFormY)+" "+GameForm.NaiyoName[GameForm.NaiyoPointIndex[GameForm.DebugKumiY+GameForm.DebugKumiFormY]], 120, 29);
					// The cell value indexes this list of six verdict labels, so values outside 0
					// to 5 cannot be shown.
					string[] liststr = new string[]{"何もなし","まあ良い","傑作です","微妙だな","悪いです","独創的だ"};
					apdat_.frmGame_.DrawString(g, ""+GameForm.KumiZyanruNaiyo[GameForm.DebugKumiX][GameForm.DebugKumiY+GameForm.DebugKumiFormY]+" "+liststr[GameForm.KumiZyanruNaiyo[GameForm.DebugKumiX][GameForm.DebugKumiY+GameForm.DebugKumiFormY]], 120, 44);
				}
				// Sets the origin to centre a 240 px area whatever page drew, so the debug panel's
				// 216 px offset does not persist after this call.
				apdat_.frmGame_.SetOrigin(g, Canvas.GetInstance().GetWidth()/2-120,
				Canvas.GetInstance().GetHeight()/2-120);
			}
		}

		
	}
	
}
