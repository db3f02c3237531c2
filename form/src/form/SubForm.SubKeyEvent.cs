/*
 * Turns one key code, GameForm.KeyFlag, into a state change for the screen that GameForm.ModeForm
 * currently selects; all state lives in shared static GameForm fields. A global rule runs first
 * and sends most positive modes back to 0 on key 6. After that, each region tests one mode value,
 * or a pair of them, and most regions end with return. Screens pass work to each other only
 * through fields: a region fills List, KoyoList or HardList, sets the cursor fields (StatusX,
 * StatusY, FormX, FormY, FormPageNow), and records ModeFormBack, ZinkoBackForm, KaiwaNextAction or
 * EventActionMode before switching ModeForm. Questions go through mode 15, dialogue through mode
 * 14 (whose last page runs the queued KaiwaNextAction), and banners through mode 25 (whose last
 * page runs EventActionMode).
 */
using System;

using java.lang;

using bririlin.common;
using bririlin.common.cfg;
using bririlin.common.data;
using bririlin.common.game;
using bririlin.unity;
using bririlin.unity.ui;
using bririlin.unity.ui.parts;
using bririlin.unity.util;
using surface;

namespace form {
	public partial class SubForm : MyFormBase {


		/// <summary>
		/// 更新／各キーイベント
		/// </summary>
		public void SubKeyEvent(){
			// i, j and k are scratch variables reused by many regions as loop counters and
			// temporaries, and buf holds message text. No region relies on a value another region
			// left in them.
			int i, j, k;
			string buf;
			
			//////////////////////////////////////////////////
			#region 巻き戻し＆終了
			//////////////////////////////////////////////////

			if((GameForm.KeyFlag == 6)&&
			   ((GameForm.ModeForm == 0 && GameForm.ModeMenu == 1)|| GameForm.ModeForm > 0)&&
			   !(GameForm.ModeForm == 0 ||GameForm.ModeForm == 2
			                             || GameForm.ModeForm == 4 ||GameForm.ModeForm == 5
			                             || GameForm.ModeForm == 6 ||GameForm.ModeForm == 256
			                             || GameForm.ModeForm == 8 ||GameForm.ModeForm == 14
			                             || GameForm.ModeForm == 15 ||GameForm.ModeForm == 16
			                             || GameForm.ModeForm == 17 ||GameForm.ModeForm == 18
			                             || GameForm.ModeForm == 19 ||GameForm.ModeForm == 20
			                             || GameForm.ModeForm == 21 ||GameForm.ModeForm == 22
			                             || GameForm.ModeForm == 23 ||GameForm.ModeForm == 24
			                             || GameForm.ModeForm == 25 ||GameForm.ModeForm == 26
			                             || GameForm.ModeForm == 27 ||GameForm.ModeForm == 29
			                             || GameForm.ModeForm == 31 ||GameForm.ModeForm == 33
			                             || GameForm.ModeForm == 34 ||GameForm.ModeForm == 35
			                             || GameForm.ModeForm == 37 ||GameForm.ModeForm == 39
			                             || GameForm.ModeForm == 40 ||GameForm.ModeForm == 41
			                             || GameForm.ModeForm == 42 ||GameForm.ModeForm == 43
			                             || GameForm.ModeForm == 44 ||GameForm.ModeForm == 47
			                             || GameForm.ModeForm == 49 ||GameForm.ModeForm == 51
			                             || GameForm.ModeForm == 52 ||GameForm.ModeForm == 53
			                             || GameForm.ModeForm == 56||GameForm.ModeForm == 57
			                             ||GameForm.ModeForm == 99||GameForm.ModeForm == 100)){
				// Reached only on key 6. ModeForm 0 is also in the exclusion list, so the clause
				// for the open menu can never pass; only a positive ModeForm outside the list is
				// reset here, for example 7, 9, 11, 13, 32 or 50. The listed modes either handle
				// key 6 in their own regions below or ignore it.
				GameForm.ModeForm = 0;
				GameForm.ModeMenu = 0;
				GameForm.KeyTime = -999;
				return;
			}

			#endregion

			//////////////////////////////////////////////////
			#region メインメニュー画面
			//////////////////////////////////////////////////

			if(GameForm.ModeMenu == 1 && GameForm.ModeForm == 0) {
				// MenuSubY is stepped here but only wrapped into 0..4 after the confirm check
				// below. Confirm therefore acts on the value that the previous call left in range.
				if(GameForm.KeyFlag == 1){GameForm.MenuSubY--;}
				if(GameForm.KeyFlag == 3){GameForm.MenuSubY++;}
				if(GameForm.KeyFlag == 4 || GameForm.KeyFlag == 6){
					GameForm.ModeMenu = 0;
					GameForm.KeyPress = 0;
				}
				// Keys 7 and 2 both confirm. MenuSubTime and StatusY are cleared first, so the
				// chosen screen opens with its cursor on row 0.
				if(GameForm.KeyFlag == 7 || GameForm.KeyFlag == 2){
					GameForm.MenuSubTime = 0;
					GameForm.StatusY = 0;
					if(GameForm.MenuSubY == 0){GameForm.ModeForm = 8;}
					if(GameForm.MenuSubY == 1){GameForm.ModeForm = 5;}
					if(GameForm.MenuSubY == 2){GameForm.ModeForm = 29;}
					if(GameForm.MenuSubY == 3){GameForm.ModeForm = 18;}
					if(GameForm.MenuSubY == 4){GameForm.ModeForm = 6;}
					if(GameForm.MenuSubY == 5){
						GameForm.ModeMenu = 0;
						MyFormBase.frmGame_.twitted_ = 1;
					}
				}
				if(GameForm.MenuSubY < 0){GameForm.MenuSubY = 4;}
				if(GameForm.MenuSubY > 4){GameForm.MenuSubY = 0;}
				
				// Key 5 opens Config.URL_SITE in a browser and stays on the menu.
				if(GameForm.KeyFlag == 5){
					Canvas.OpenBrowser(Config.URL_SITE);
				}
				return;
			}

			#endregion

			//////////////////////////////////////////////////
			#region 会社のデータを見る
			//////////////////////////////////////////////////

			if(GameForm.ModeForm == 5) {
				// Rows 0..3 wrap in both directions; for example, key 1 on row 0 moves to row 3.
				if(GameForm.KeyFlag == 1){
					GameForm.StatusY --;
					if(GameForm.StatusY < 0){GameForm.StatusY = 3;}
				}
				if(GameForm.KeyFlag == 3){
					GameForm.StatusY ++;
					if(GameForm.StatusY > 3){GameForm.StatusY = 0;}
				}
				if(GameForm.KeyFlag == 6 || GameForm.KeyFlag == 4) {
					GameForm.ModeForm = 0;
					GameForm.KeyTime = -999;
				}
				// Confirm clears ModeMenu and opens form 19 or 16 on the page given by
				// FormPageNow. Each branch fills the list that page reads before it switches the
				// mode.
				if(GameForm.KeyFlag == 7 || GameForm.KeyFlag == 2) {
					GameForm.ModeMenu = 0;
					if(GameForm.StatusY == 0) {
						// Row 0 fills KoyoList with the ZisyaSyain values themselves, not slot
						// numbers, for page 4 of form 19. Slot 0 is skipped because the loop
						// starts at 1, so KoyoListMax ends as the number of occupied slots among
						// 1..KaishaZisyaMax-1.
						GameForm.KoyoListMax = 0;
						for(i=1; i<GameForm.KaishaZisyaMax; i++) {
							if(GameForm.ZisyaSyain[i] >= 0) {
								GameForm.KoyoList[GameForm.KoyoListMax++] = GameForm.ZisyaSyain[i];
							}
						}
						GameForm.FormX = 0;
						GameForm.FormY = 0;
						GameForm.StatusX = 0;
						GameForm.StatusY = 0;
						GameForm.FormPageNow = 4;
						GameForm.ModeForm = 19;
					}
					else if(GameForm.StatusY == 1) {
						// Unlike row 0, row 1 stores slot numbers i in List. Page 0 of form 19
						// cycles through them with StatusX.
						GameForm.ListMax = 0;
						for(i=1; i<GameForm.KaishaZisyaMax; i++) {
							if(GameForm.ZisyaSyain[i] >= 0) {
								GameForm.List[GameForm.ListMax++] = i;
							}
						}
						GameForm.StatusX = 0;
						GameForm.StatusY = 0;
						GameForm.FormY = 0;
						GameForm.FormPageNow = 0;
						GameForm.ModeForm = 19;
					}
					else if(GameForm.StatusY == 2) {
						// A recruitment that is already decided (BosyuKetteiDay above 0) blocks a
						// new one. Form 16 page 6 sets BosyuKetteiDay when a recruitment is paid
						// for.
						if(GameForm.BosyuKetteiDay > 0) {
							GameForm.frmGame_.AddKaiwa(LT("現在、募集期間中です。|結果が出るまで少々お待ち下さい。"), 0);
						}else{
							GameForm.FormX = 0;
							GameForm.FormY = 0;
							GameForm.StatusX = 0;
							GameForm.StatusY = 0;
							GameForm.ListMax = 0;
							// Only entries with BosyuEnabled exactly 1 are offered, and List keeps
							// their indexes in ascending order.
							for(i=0;i<GameForm.BosyuMax;i++){
								if(GameForm.BosyuEnabled[i] == 1){
									GameForm.List[GameForm.ListMax++] = i;
								}
							}
							GameForm.FormPageNow = 6;
							GameForm.ModeForm = 16;
						}
					}
					else if(GameForm.StatusY == 3) {
						GameForm.FormX = 0;
						GameForm.FormY = 0;
						GameForm.StatusX = 0;
						GameForm.StatusY = 0;
						GameForm.FormPageNow = 1;
						// Row 3 opens form 19 page 1 with KaikoMode 0, so the back key there
						// closes the form instead of returning to the hiring page.
						GameForm.KaikoMode = 0;
						GameForm.ListMax = 0;
						for(i=1;i<GameForm.KaishaZisyaMax;i++){
							if(GameForm.ZisyaSyain[i] >= 0){
								GameForm.List[GameForm.ListMax++] = i;
							}
						}
						GameForm.ModeForm = 19;
					}
				}
				return;
			}

			#endregion

			//////////////////////////////////////////////////
			#region 情報ファイル
			//////////////////////////////////////////////////

			if(GameForm.ModeForm == 6) {
				if(GameForm.KeyFlag == 1){
					GameForm.StatusY --;
					if(GameForm.StatusY < 0){GameForm.StatusY = 4;}
				}
				if(GameForm.KeyFlag == 3){
					GameForm.StatusY ++;
					if(GameForm.StatusY > 4){GameForm.StatusY = 0;}
				}
				// Key 5 sets ModeMenu back to 1 as well as opening the site in a browser.
				if(GameForm.KeyFlag == 5){
					GameForm.ModeMenu = 1;
					Canvas.OpenBrowser(Config.URL_SITE);
				}
				if(GameForm.KeyFlag == 6 || GameForm.KeyFlag == 4) {
					GameForm.ModeForm = 0;
					GameForm.KeyTime = -999;
				}
				if(GameForm.KeyFlag == 7 || GameForm.KeyFlag == 2) {
					if(GameForm.StatusY == 0){
						// Row 0 copies the company name, money and day into the Kiroku fields. It
						// then calls HiScoreSave before GameSave(0) and GameSave(1), and stays on
						// this form.
						GameForm.KirokuLoadGame = 1;
						GameForm.KirokuLoadGameName = GameForm.KaishaName;
						GameForm.KirokuLoadGameMoney = GameForm.Shikin;
						GameForm.KirokuLoadGameDay = GameForm.TimeDay;
						GameForm.frmGame_.HiScoreSave();
						GameForm.frmGame_.GameSave(0);
						GameForm.frmGame_.GameSave(1);
					}
					else if(GameForm.StatusY == 1){
						GameForm.StatusY = 0;
						GameForm.ModeForm = 9;
					}
					else if(GameForm.StatusY == 2){
						GameForm.HelpX = 0;
						GameForm.ModeForm = 7;
					}
					else if(GameForm.StatusY == 3){
						// The high-score screen is refused in the trial build. Otherwise
						// HiScoreSave runs and form 100 opens with both cursors at 0.
						if(Config.TRIAL_VERSION){
							GameForm.frmGame_.AddKaiwa(LT("ハイスコア機能は正式版でご利用いただけます!!"), 0);
						}else{
							GameForm.frmGame_.HiScoreSave();
							GameForm.ModeForm = 100;
							GameForm.StatusX = 0;
							GameForm.StatusY = 0;
						}
					}
					else if(GameForm.StatusY == 4){
						// Row 4 asks the quit question (caption 150) with YesNoX preset to 1. Form
						// 15 terminates the application for caption 150 only when YesNoX is 0, so
						// an immediate confirm cancels, and the cancel lands on ModeFormBack 0.
						GameForm.YesNoX = 1;
						GameForm.ModeFormBack = 0;
						GameForm.ModeForm = 15;
						GameForm.ModeCaption = 150;
					}
					// ModeMenu is cleared for every row, including rows that stay on this form.
					GameForm.ModeMenu = 0;
				}
				return;
			}

			#endregion

			//////////////////////////////////////////////////
			#region ヘルプファイル
			//////////////////////////////////////////////////
			
			if(GameForm.ModeForm == 7) {
				// HelpX pages through help pages 0..28 with wrap: keys 2 and 7 go forward and key
				// 4 goes back. Key 6 is not handled here; mode 7 is outside the exclusion list at
				// the top, so the global rule closes it.
				if(GameForm.KeyFlag == 2 || GameForm.KeyFlag == 7){GameForm.HelpX++;}
				if(GameForm.KeyFlag == 4){GameForm.HelpX--;}
				if(GameForm.HelpX > 28){GameForm.HelpX = 0;}
				if(GameForm.HelpX < 0){GameForm.HelpX = 28;}
				return;
			}

			#endregion

			//////////////////////////////////////////////////
			#region 企画書を作る
			//////////////////////////////////////////////////

			if(GameForm.ModeForm == 8) {
				// The row count grows with progress: 2 rows by default, 3 once KaishaDendou is
				// above 0, and 4 when KaishaOffice is 2 or more, even if KaishaDendou is still 0.
				// With max 3, StatusY wraps over 0..2.
				int max = 2;
				if(GameForm.KaishaDendou > 0){max = 3;}
				if(GameForm.KaishaOffice >= 2){max = 4;}
				if(GameForm.KeyFlag == 1){
					GameForm.StatusY --;
					if(GameForm.StatusY < 0){GameForm.StatusY = max - 1;}
				}
				if(GameForm.KeyFlag == 3){
					GameForm.StatusY ++;
					if(GameForm.StatusY > max - 1){GameForm.StatusY = 0;}
				}
				if(GameForm.KeyFlag == 6 || GameForm.KeyFlag == 4) {
					GameForm.ModeForm = 0;
					GameForm.KeyTime = -999;
				}
				if(GameForm.KeyFlag == 7 || GameForm.KeyFlag == 2) {
					GameForm.ModeMenu = 0;
					if(GameForm.StatusY == 0) {
						// Row 0 starts a new plan, which a running project (KikakuSigotoNow above
						// 0) blocks.
						if(GameForm.KikakuSigotoNow > 0) {
							GameForm.frmGame_.AddKaiwa(LT("現在他のプロジェクトが進行しています。"), 0);
						}else{
							// If the remembered genre has ZyanruEnabled 1 or less, the first index
							// with ZyanruEnabled 2 or more replaces it; if there is none,
							// KikakuZyanru stays unchanged. The content choice is replaced only
							// when its NaiyoEnabled is 0 or less. The hardware falls back to index
							// 0 unless its HardEnabled is exactly 2.
							if(GameForm.ZyanruEnabled[GameForm.KikakuZyanru] <= 1){
								for(i=0;i<GameForm.ZyanruMax;i++){
									if(GameForm.ZyanruEnabled[i] >= 2){
										GameForm.KikakuZyanru = i;
										break;
									}
								}
							}
							if(GameForm.NaiyoEnabled[GameForm.KikakuNaiyo] <= 0){
								for(i=0;i<GameForm.NaiyoMax;i++){
									if(GameForm.NaiyoEnabled[i] >= 2){
										GameForm.KikakuNaiyo = i;
										break;
									}
								}
							}
							if(GameForm.HardEnabled[GameForm.KikakuHard] != 2){GameForm.KikakuHard = 0;}
							GameForm.frmGame_.EventGChange(4,7);
							// KikakuSeries -1 marks a plan that is not a sequel. Form 13's start
							// row and the back key of form 19 page 5 both read it.
							GameForm.KikakuSeries = -1;
							GameForm.StatusY = 0;
							// HelpTalk[12] makes the explanation appear only once. AddKaiwa is
							// given 13, the same mode the else branch enters directly.
							if(GameForm.HelpTalk[12] == 0){
								GameForm.HelpTalk[12] = 1;
								GameForm.frmGame_.AddKaiwa(LT("新規に開発するゲームの企画書をまとめます。ジャンルと内容は決定キーを押すと変更できます。"),13);
							}else{
								GameForm.ModeForm = 13;
							}
						}
					}
					else if(GameForm.StatusY == 1) {
						// Row 1 lists orders whose ZyuchuEnabled is exactly 1; form 42 later sets
						// the picked order to 2. When there is no entry, a message is shown and
						// the form stays.
						GameForm.ListMax = 0;
						for(i=0;i<GameForm.ZyuchuEnabled.Length;i++){
							if(GameForm.ZyuchuEnabled[i] == 1){
								GameForm.List[GameForm.ListMax ++] = i;
							}
						}
						if(GameForm.ListMax == 0){
							GameForm.frmGame_.AddKaiwa(LT("ただいま受注できる仕事の候補が無いようです…"),0);
						}else{
							GameForm.FormY = 0;
							GameForm.StatusY = 0;
							GameForm.ModeForm = 28;
						}
					}
					else if(GameForm.StatusY == 2) {
						// Row 2 runs the same preparation as row 0 but opens the sequel form 45
						// and has no one-time explanation.
						if(GameForm.KikakuSigotoNow > 0) {
							GameForm.frmGame_.AddKaiwa(LT("現在他のプロジェクトが進行しています。"), 0);
						}else{
							if(GameForm.ZyanruEnabled[GameForm.KikakuZyanru] <= 1){
								for(i=0;i<GameForm.ZyanruMax;i++){
									if(GameForm.ZyanruEnabled[i] >= 2){
										GameForm.KikakuZyanru = i;
										break;
									}
								}
							}
							if(GameForm.NaiyoEnabled[GameForm.KikakuNaiyo] <= 0){
								for(i=0;i<GameForm.NaiyoMax;i++){
									if(GameForm.NaiyoEnabled[i] >= 2){
										GameForm.KikakuNaiyo = i;
										break;
									}
								}
							}
							if(GameForm.HardEnabled[GameForm.KikakuHard] != 2){GameForm.KikakuHard = 0;}
							GameForm.frmGame_.EventGChange(4,7);
							GameForm.KikakuSeries = -1;
							GameForm.StatusY = 0;
							GameForm.ModeForm = 45;
						}
					}
					else if(GameForm.StatusY == 3) {
						// flager becomes 1 when any hired employee from slot 1 up has SyainJobType
						// 6. The running-project check comes first, so its message wins when both
						// conditions apply.
						int flager = 0;
						for(i=1; i<GameForm.KaishaZisyaMax; i++) {
							if(GameForm.ZisyaSyain[i] >= 0 && GameForm.SyainJobType[GameForm.ZisyaSyain[i]] == 6) {
								flager = 1;
							}
						}
						if(GameForm.KikakuSigotoNow > 0) {
							GameForm.frmGame_.AddKaiwa(LT("現在他のプロジェクトが進行しています。"), 0);
						}else if(flager == 0){
							GameForm.frmGame_.AddKaiwa(LT("自社ハードを開発するには、|現役ハードエンジニアが最低一人必要です。"), 0);
						}else{
							GameForm.frmGame_.EventGChange(4,7);
							GameForm.StatusY = 0;
							GameForm.ModeForm = 55;
						}
					}
				}
				return;
			}

			#endregion

			//////////////////////////////////////////////////
			#region 設定ファイル
			//////////////////////////////////////////////////
			
			if(GameForm.ModeForm == 9) {
				// Settings rows are 0 for GameSpeed, 1 and 2 for SoundVolume[0] and [1], and 3 for
				// the linear filter flag. This region has no return; control runs past the
				// remaining regions, none of which matches mode 9, to the end of the method.
				if(GameForm.KeyFlag == 1){
					GameForm.StatusY --;
					if(GameForm.StatusY < 0){GameForm.StatusY = 3;}
				}
				if(GameForm.KeyFlag == 3){
					GameForm.StatusY ++;
					if(GameForm.StatusY > 3){GameForm.StatusY = 0;}
				}
				if(GameForm.StatusY <= 0){
					if(GameForm.KeyFlag == 2 || GameForm.KeyFlag == 4){
						// GameSpeed alternates between 0 and 1 by incrementing and taking modulo
						// 2; keys 2 and 4 act the same.
						GameForm.GameSpeed ++;
						GameForm.GameSpeed %= 2;
					}
				}
				if(GameForm.StatusY == 1 || GameForm.StatusY == 2) {
					if(GameForm.KeyFlag == 2){
						// Volume steps through 0..5 with wrap. BGM is restarted whenever channel 0
						// leaves 0: key 2 taking it from 0 to 1, or key 4 taking it from 0 to -1,
						// which wraps to 5.
						GameForm.SoundVolume[GameForm.StatusY-1] ++;
						if(GameForm.SoundVolume[GameForm.StatusY-1] > 5){GameForm.SoundVolume[GameForm.StatusY-1] = 0;}
						if(GameForm.StatusY-1 == 0 && GameForm.SoundVolume[GameForm.StatusY-1] == 1){
							GameForm.frmGame_.SoundPlay(0,GameForm.SoundBGM);
						}
					}
					if(GameForm.KeyFlag == 4){
						GameForm.SoundVolume[GameForm.StatusY-1] --;
						if(GameForm.SoundVolume[GameForm.StatusY-1] < 0){GameForm.SoundVolume[GameForm.StatusY-1] = 5;}
						if(GameForm.StatusY-1 == 0 && GameForm.SoundVolume[GameForm.StatusY-1] == 5){
							GameForm.frmGame_.SoundPlay(0,GameForm.SoundBGM);
						}
					}
					// The volume is passed to SoundPlayer multiplied by 51, so 0..5 becomes 0..255
					// (5 * 51 = 255), and level 0 also mutes the channel. On row 2, effect 3 is
					// played on channel 1 after the change as a sample of the new level.
					if(GameForm.KeyFlag == 2 || GameForm.KeyFlag == 4){
						if(GameForm.StatusY-1 == 0){
							bririlin.unity.ui.SoundPlayer.GetInstance().SetVolume(0, GameForm.SoundVolume[GameForm.StatusY-1]*51);
							bririlin.unity.ui.SoundPlayer.GetInstance().SetMute(0, GameForm.SoundVolume[GameForm.StatusY-1] == 0);
						}else if(GameForm.StatusY-1 == 1){
							bririlin.unity.ui.SoundPlayer.GetInstance().SetVolume(1, GameForm.SoundVolume[GameForm.StatusY-1]*51);
							bririlin.unity.ui.SoundPlayer.GetInstance().SetMute(1, GameForm.SoundVolume[GameForm.StatusY-1] == 0);
						}
						if(GameForm.StatusY == 2){
							GameForm.frmGame_.SoundPlay(1,3);
						}
					}
				}
				if(GameForm.StatusY == 3) {
					if(GameForm.KeyFlag == 2 || GameForm.KeyFlag == 4){
						// sysSave_.ints[14] toggles between 0 and 1, and the canvas linear filter
						// is enabled exactly when it is 1.
						apdat_.sysSave_.ints[14] = (apdat_.sysSave_.ints[14] + 1) % 2;
						canvas_.SetLinearFilterEnable( apdat_.sysSave_.ints[14] == 1 );
					}
				}
				if(GameForm.KeyFlag == 5){
					// Key 5 changes the GamePad mode: 0 becomes 1 and any other value becomes 0.
					// It then saves the system data and refreshes the soft keys and their labels
					// to match.
					int mode = surface.GamePad.GetInstance().GetMode();
					
					if(mode == 0){
						surface.GamePad.GetInstance().SetMode(1);
					}else{
						surface.GamePad.GetInstance().SetMode(0);
					}
					GameForm.frmGame_.SaveSystemData();
					//ソフトキーの変更
					GameForm.frmGame_.SoftKeyChange();
					//ラベルの変更
					canvas_.UpdateSoftLabel();
				}
			}
			//////////////////////////////////////////////////
			#endregion

			//////////////////////////////////////////////////
			#region 操作方法の変更
			//////////////////////////////////////////////////
			
			if(GameForm.ModeForm == 11) {
				// Keys 2 and 4 flip FormX between 0 and 1.
				if(GameForm.KeyFlag == 2 || GameForm.KeyFlag == 4){
					GameForm.FormX ++;
					GameForm.FormX %= 2;
				}
				// A six-row window (StatusY 0..5) scrolls over List, with FormY as the offset and
				// ListMax-6 as the last offset. Moving up from row 0 at offset 0 wraps to row 5 at
				// the last offset, clamped to 0 for short lists. For example, ListMax 10 gives
				// offsets 0..4, so the rows reach indexes 0..9.
				if(GameForm.KeyFlag == 1) {
					GameForm.StatusY --;
					if(GameForm.StatusY < 0){
						GameForm.StatusY = 0;
						GameForm.FormY --;
						if(GameForm.FormY < 0){
							GameForm.StatusY = 5;
							GameForm.FormY = GameForm.ListMax - 5 - 1;
							if(GameForm.FormY < 0){
								GameForm.FormY = 0;
							}
						}
					}
				}
				// Moving down past row 5 scrolls by one entry, and scrolling past ListMax-6 wraps
				// to the top. With ListMax 4 the first scroll already wraps, and rows 4 and 5
				// point past the list.
				if(GameForm.KeyFlag == 3) {
					GameForm.StatusY ++;
					if(GameForm.StatusY > 5){
						GameForm.StatusY = 5;
						GameForm.FormY ++;
						if(GameForm.FormY > GameForm.ListMax - 5 - 1){
							GameForm.StatusY = 0;
							GameForm.FormY = 0;
						}
					}
				}
				// The bound check stops a confirm on a row beyond the list. The window position is
				// saved in FormStatusY[11] and FormPageY[11]. StatusX carries the picked List
				// position to page 0 of form 19.
				if(GameForm.KeyFlag == 7 && GameForm.FormY+GameForm.StatusY<GameForm.ListMax) {
					GameForm.FormStatusY[11] = GameForm.StatusY;
					GameForm.FormPageY[11] = GameForm.FormY;
					GameForm.StatusX = GameForm.FormY+GameForm.StatusY;
					GameForm.StatusY = 0;
					GameForm.FormY = 0;
					GameForm.FormPageNow = 0;
					GameForm.ModeForm = 19;
				}
				return;
			}

			#endregion

			//////////////////////////////////////////////////
			#region ボツ企画書／ボツ続編企画書
			//////////////////////////////////////////////////
			
			if(GameForm.ModeForm == 13 || GameForm.ModeForm == 45) {
				// Form 13 has rows 0..4 and form 45 has rows 0..3. The sequel form has no genre or
				// content rows because form 23 copies both from the chosen title.
				if(GameForm.KeyFlag == 1){
					GameForm.StatusY --;
					if(GameForm.ModeForm == 13){
						if(GameForm.StatusY < 0){GameForm.StatusY = 4;}
					}else{
						if(GameForm.StatusY < 0){GameForm.StatusY = 3;}
					}
				}
				if(GameForm.KeyFlag == 3){
					GameForm.StatusY ++;
					if(GameForm.ModeForm == 13){
						if(GameForm.StatusY > 4){GameForm.StatusY = 0;}
					}else{
						if(GameForm.StatusY > 3){GameForm.StatusY = 0;}
					}
				}
				if(GameForm.KeyFlag == 6){
					GameForm.ModeForm = 0;
				}
				if(GameForm.KeyFlag == 7) {
					if(GameForm.StatusY == 0) {
						// Row 0 fills HardList with hardware whose HardEnabled is 2 and puts
						// StatusX on the current KikakuHard. FormPageNow 0 or 2 tells form 21
						// which form to return to, 13 or 45.
						GameForm.HardListMax = 0;
						for(i=0; i<GameForm.HardMax; i++) {
							if(GameForm.HardEnabled[i] == 2) {
								if(GameForm.KikakuHard == i) {
									GameForm.StatusX = GameForm.HardListMax;
								}
								GameForm.HardList[GameForm.HardListMax++] = i;
							}
						}
						if(GameForm.ModeForm == 13){
							GameForm.FormPageNow = 0;
						}else{
							GameForm.FormPageNow = 2;
						}
						GameForm.ModeForm = 21;
					}
					else if(GameForm.ModeForm == 13 && GameForm.StatusY == 1) {
						// Rows 1 and 2 fill List with genres or contents whose enabled flag is 2
						// or more, and place the grid cursor on the current pick. The grid has six
						// rows per column, so list position p gives FormX p/6 and StatusY p%6. For
						// example, p 8 gives column 1, row 2, which form 16 reads back as
						// List[1*6+2].
						GameForm.FormX = 0;
						GameForm.FormY = 0;
						GameForm.StatusX = 0;
						GameForm.StatusY = 0;
						GameForm.ListMax = 0;
						for(i=0; i<GameForm.ZyanruMax; i++) {
							if(GameForm.ZyanruEnabled[i] >= 2) {
								if(GameForm.KikakuZyanru == i) {
									GameForm.FormX = GameForm.ListMax/6;
									GameForm.StatusY = GameForm.ListMax%6;
								}
								GameForm.List[GameForm.ListMax++] = i;
							}
						}
						// FormPageNow 2 or 3 makes form 16 a genre or content picker. Form 16's
						// back key sets StatusY to FormPageNow-1, which lands on row 1 or 2 here.
						GameForm.ModeForm = 16;
						GameForm.FormPageNow = 2;
					}
					else if(GameForm.ModeForm == 13 && GameForm.StatusY == 2) {
						GameForm.FormX = 0;
						GameForm.FormY = 0;
						GameForm.StatusX = 0;
						GameForm.StatusY = 0;
						GameForm.ListMax = 0;
						for(i=0; i<GameForm.NaiyoMax; i++) {
							if(GameForm.NaiyoEnabled[i] >= 2) {
								if(GameForm.KikakuNaiyo == i) {
									GameForm.FormX = GameForm.ListMax/6;
									GameForm.StatusY = GameForm.ListMax%6;
								}
								GameForm.List[GameForm.ListMax++] = i;
							}
						}
						GameForm.ModeForm = 16;
						GameForm.FormPageNow = 3;
					}
					else if(GameForm.ModeForm == 45 && GameForm.StatusY == 1) {
						// Row 1 of form 45 lists titles that can get a sequel: GameEnabled 1 or
						// more, GameCrossTen at least 32, and GameSeriesEnd 0.
						GameForm.ListMax = 0;
						for(i=0; i<GameForm.GameEnabled.Length; i++) {
							if(GameForm.GameEnabled[i] >= 1 && GameForm.GameCrossTen[i] >= 32 && GameForm.GameSeriesEnd[i] == 0) {
								GameForm.List[GameForm.ListMax++] = i;
							}
						}
						if(GameForm.ListMax == 0){
							GameForm.frmGame_.AddKaiwa(LT("続編が作れる殿堂入りしたゲームがありません…"),45);
						}else{
							// This insertion sort orders entries by ascending GameDay: each new
							// entry moves left past later days and stops at the first entry that
							// is not later. For example, days 5, 3, 8 become 3, 5, 8. StatusX is
							// then placed on the last entry, the one with the largest GameDay.
							for(i=0; i<GameForm.ListMax; i++) {
								for(j=i;j>0;j--){
									if(GameForm.GameDay[GameForm.List[j]] < GameForm.GameDay[GameForm.List[j-1]]){
										int buf2 = GameForm.List[j-1];
										GameForm.List[j-1] = GameForm.List[j];
										GameForm.List[j] = buf2;
									}else{
										break;
									}
								}
							}
							GameForm.StatusX = GameForm.ListMax-1;
							GameForm.StatusY = 0;
							GameForm.FormX = 0;
							GameForm.FormY = 0;
							GameForm.FormPageNow = 1;
							GameForm.ModeFormBack = 0;
							GameForm.ModeForm = 23;
						}
					}
					else if((GameForm.ModeForm == 13 && GameForm.StatusY == 3)||
					        (GameForm.ModeForm == 45 && GameForm.StatusY == 2)){
						GameForm.FormX = 0;
						GameForm.FormY = 0;
						GameForm.StatusX = 0;
						GameForm.StatusY = 0;
						GameForm.ListMax = 0;
						// Every policy index 0..HousinMax-1 is listed without filtering, and the
						// cursor is placed on KikakuHousin using the same six-row layout.
						// ModeFormBack keeps 13 or 45 so form 41 returns to the right form and
						// row.
						for(i=0; i<GameForm.HousinMax; i++) {
							if(GameForm.KikakuHousin == i) {
								GameForm.FormX = GameForm.ListMax/6;
								GameForm.StatusY = GameForm.ListMax%6;
							}
							GameForm.List[GameForm.ListMax++] = i;
						}
						GameForm.ModeFormBack = GameForm.ModeForm;
						GameForm.ModeForm = 41;
					}
					else if((GameForm.ModeForm == 13 && GameForm.StatusY == 4)||
					        (GameForm.ModeForm == 45 && GameForm.StatusY == 3)){
						// Start cost u is the hardware cost, plus the genre cost and the content
						// cost (with content popularity times 5 added), each scaled by
						// HardHiyouKeisu percent. The sum is then scaled by 100+HousinHiyou
						// percent, and every division truncates. Example: 100 + 200*150/100 +
						// (100+10*5)*150/100 = 625, and HousinHiyou 20 gives 625*120/100 = 750.
						int u = 0;
						u += GameForm.HardKaihatuhi[GameForm.KikakuHard];
						u += GameForm.ZyanruHiyou[GameForm.KikakuZyanru]*GameForm.HardHiyouKeisu[GameForm.KikakuHard]/100;
						u += (GameForm.NaiyoHiyou[GameForm.KikakuNaiyo]+GameForm.NaiyoNinkiNow[GameForm.KikakuNaiyo]*5)*GameForm.HardHiyouKeisu[GameForm.KikakuHard]/100;
						u = u * (100+GameForm.HousinHiyou[GameForm.KikakuHousin])/100;
						// A sequel without a chosen title is refused first. Next, a shortfall
						// opens notice caption 52 with ModeFormBack set, so closing the notice
						// returns here.
						if(GameForm.ModeForm == 45 && GameForm.KikakuSeries == -1){
							GameForm.frmGame_.AddKaiwa(LT("何の続編を作るか決めて下さい。"),GameForm.ModeForm);
						}else if(GameForm.Shikin < u) {
							GameForm.ModeFormBack = GameForm.ModeForm;
							GameForm.ModeForm = 15;
							GameForm.ModeCaption = 52;
						}else {
							// The cost is taken straight from Shikin and remembered in
							// KikakuHiyou; the back keys of form 51 and of form 19 page 5 add it
							// back. HoukouPointNow starts as HoukouPointMax minus the points
							// already in HoukouPoint, and form 51 then distributes it.
							GameForm.KikakuHiyou = u;
							GameForm.Shikin -= u;
							GameForm.HoukouPointNow = GameForm.HoukouPointMax;
							for(i=0;i<GameForm.HoukouPoint.Length;i++){
								GameForm.HoukouPointNow -= GameForm.HoukouPoint[i];
							}
							GameForm.StatusY = 0;
							GameForm.ModeForm = 51;
						}
					}
				}
				return;
			}

			#endregion

			//////////////////////////////////////////////////
			#region 会話文
			//////////////////////////////////////////////////
			
			if(GameForm.ModeForm == 14) {
				// Each dialogue page shows the four KaiwaLine entries starting at KaiwaPage*4, and
				// KaiwaTime counts revealed characters. A confirm while the page is still
				// revealing jumps KaiwaTime to the page's total length. The first press therefore
				// completes the text, and the next press turns the page.
				if(GameForm.KeyFlag == 7) {
					if(StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage*4]) + StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage*4+1]) + 
					   StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage*4+2]) + StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage*4+3]) > GameForm.KaiwaTime) {
						GameForm.KaiwaTime = StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage*4]) + StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage*4+1]) + 
							StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage*4+2]) + StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage*4+3]);
					}else {
						// The last page index is (KaiwaMax-1)/4; for example, KaiwaMax 9 gives
						// pages 0..2. On the last page the dialogue ends: the page resets,
						// ModeForm becomes KaiwaMoforiForm, and any pending money goes to Calcu
						// before the queued action runs.
						GameForm.KaiwaTime = 0;
						if(GameForm.KaiwaPage < (GameForm.KaiwaMax-1)/4) {
							GameForm.KaiwaPage ++;
						}else {
							GameForm.KaiwaPage = 0;
							GameForm.ModeForm = GameForm.KaiwaMoforiForm;
							if(GameForm.KaiwaNextShikin != 0){
								GameForm.frmGame_.Calcu(GameForm.KaiwaNextShikin,GameForm.KaiwaNextShikinMode);
							}
							GameForm.KaiwaNextShikin = 0;

							//会話後のアクション開始
							if(GameForm.KaiwaNextAction > 0) {
								// The action is copied and cleared before dispatch so that an
								// action can queue the next one; action 9 does this by setting 10.
								// Branches that set ModeForm do so after the KaiwaMoforiForm
								// assignment above, so their value wins.
								int gaiwaAction = GameForm.KaiwaNextAction;
								GameForm.KaiwaNextAction = 0;
								//ハードライセンス購入完了
								if(gaiwaAction == 1) {
									// Action 1 follows a successful license talk. It records the
									// license, charges HardLicenseNedan through Calcu, and shows a
									// banner in form 25; EventActionMode 5 makes that form return
									// to form 21 afterwards.
									GameForm.HardLicenseHave[GameForm.HardIndex] = 1;
									GameForm.frmGame_.Calcu(-GameForm.HardLicenseNedan[GameForm.HardIndex],2);
									GameForm.frmGame_.SoundPlay(1,1);
									GameForm.frmGame_.AddKaiwa(StringUtil.Replace(LT("おめでとうございます!!|<0>でゲーム開発ができるようになりました!!"),GameForm.HardName[GameForm.HardIndex]),0,0,14,3);
									GameForm.EventGraphic = 0;
									GameForm.frmGame_.EventGChange(4,GameForm.EventGraphic);
									GameForm.EventModoriForm = 21;
									GameForm.EventActionMode = 5;
									GameForm.ModeForm = 25;
								}
								if(gaiwaAction == 2) {
									// Action 2 is queued by form 51's start message; everything
									// else it does is inside CommonCode(6).
									GameForm.frmGame_.CommonCode(6);
								}
								//受注開発完成完了
								if(gaiwaAction == 3) {
									// Action 3 follows a finished order, and Rndm(3) picks one of
									// three client replies. FormTime is set to the order's
									// AnkenGetData plus Rndm(5). Form 52, named in the AddKaiwa
									// call, adds FormTime to KaishaData when confirmed.
									j = GameForm.frmGame_.Rndm(3);
									GameForm.FormTime = 0;
									string bufx = java.lang.JString.EMPTY;
									if(j == 0){
										bufx = LT("ごくろうであった。|次からも頑張ってくれ。");
									}else if(j == 1){
										bufx = LT("ありがとうございました。|またよろしくお願いします!!");
									}else if(j == 2){
										bufx = StringUtil.Replace(LT("おお、さすが<0>ですね。出来栄えに満足しています。今後もよろしく。"),GameForm.KaishaName);
									}
									GameForm.FormTime = GameForm.AnkenGetData[GameForm.ZyuchuAnken[GameForm.KikakuZyuchu]] + GameForm.frmGame_.Rndm(5);
									GameForm.frmGame_.EventGChange(4,7);
									GameForm.frmGame_.AddKaiwa(bufx,52,1,14,4,LT("クライアント"),GameForm.AnkenFace[GameForm.ZyuchuAnken[GameForm.KikakuZyuchu]],GameForm.AnkenBody[GameForm.ZyuchuAnken[GameForm.KikakuZyuchu]]);
								}
								//ハードライセンス購入事故失敗
								if(gaiwaAction == 4) {
									// Action 4 is the failed license talk: failure sound, sad
									// banner (EventGraphic 1), and, as in action 1, a return to
									// form 21 through EventActionMode 5.
									GameForm.frmGame_.SoundPlay(1,2);
									GameForm.frmGame_.AddKaiwa(LT("ライセンス交渉に失敗しました…実績を積んで将来また交渉に行きましょう。"),0,0,14,3);
									GameForm.EventGraphic = 1;
									GameForm.frmGame_.EventGChange(4,GameForm.EventGraphic);
									GameForm.EventModoriForm = 21;
									GameForm.EventActionMode = 5;
									GameForm.ModeForm = 25;
								}
								//お払い箱
								if(gaiwaAction == 5) {
									// Action 5 follows a dismissal made to free a place (caption
									// 200 with KaikoMode 1). It pays SyainKeiyaku for the waiting
									// candidate KoyoSyainIndex and calls CommonCode(1, ...), the
									// same pair form 19 page 2 uses for a direct hire.
									GameForm.frmGame_.Calcu(-GameForm.SyainKeiyaku[GameForm.KoyoSyainIndex],5);
									GameForm.frmGame_.CommonCode(1, GameForm.KoyoSyainIndex,0);
								}
								//ゲーム大賞でファンファーレ
								if(gaiwaAction == 6) {
									// Actions 6 and 7 open and close the award sequence: 6 plays
									// track 4 and sets MainMode 3, and 7 plays track -1 and sets
									// MainMode 0.
									GameForm.frmGame_.SoundPlay(0,4);
									GameForm.frmGame_.EventGChange(4,5);
									GameForm.MainMode = 3;
								}
								//ゲーム大賞終了
								if(gaiwaAction == 7) {
									GameForm.frmGame_.SoundPlay(0,-1);
									GameForm.MainMode = 0;
								}
								//受注開発完成未完成失敗
								if(gaiwaAction == 9) {
									// Action 9 handles an order not finished in time. KaishaNinki
									// drops by 12, floored at 0 (8 becomes 0), the client speaks,
									// and action 10 is queued to show the failure banner after
									// that line. Every enabled human gets CallBallEnd(i,2), the
									// order slot is freed, and the project state is cleared.
									string bufx = LT("間に合ってないじゃないか!!|もうお宅の会社には頼まないからね!!");
									GameForm.KaishaNinki -= 12;
									if(GameForm.KaishaNinki < 0){GameForm.KaishaNinki = 0;}
									GameForm.frmGame_.AddKaiwa(bufx,0,1,14,4,LT("クライアント"),GameForm.AnkenFace[GameForm.ZyuchuAnken[GameForm.KikakuZyuchu]],GameForm.AnkenBody[GameForm.ZyuchuAnken[GameForm.KikakuZyuchu]]);
									GameForm.KaiwaNextAction = 10;
									for(i=0; i<GameForm.HumanMax; i++) {
										if(GameForm.HumanEnabled[i] > 0) {
											GameForm.frmGame_.CallBallEnd(i,2);
										}
									}
									GameForm.ZyuchuEnabled[GameForm.KikakuZyuchu] = 0;
									GameForm.KikakuSigotoNow = 0;
									GameForm.KikakuMode = 0;
									// InfoIndex falls back to 0 when the info mode it points at is
									// 0; every project end in this method repeats this reset.
									if(GameForm.InfoMode[GameForm.InfoIndex] == 0){GameForm.InfoIndex = 0;}
								}
								//受注開発完成未完成失敗
								if(gaiwaAction == 10) {
									// Action 10 shows the order-failure banner and then returns to
									// mode 0.
									GameForm.frmGame_.SoundPlay(1,2);
									GameForm.frmGame_.AddKaiwa(LT("受注開発に失敗しました…|会社の信用が下がりました…"),0,0,14,3);
									GameForm.EventGraphic = 1;
									GameForm.frmGame_.EventGChange(4,GameForm.EventGraphic);
									GameForm.EventModoriForm = 0;
									GameForm.ModeForm = 25;
								}
								//外注の契約
								if(gaiwaAction == 11){
									// Action 11 opens form 43 page 0 with GaichuSyurui 0, which
									// page 4 of that form treats as the planner path. InfoLock
									// stays 1 until form 43 or form 25 clears it.
									GameForm.InfoLock = 1;
									GameForm.StatusX = 0;
									GameForm.frmGame_.EventGChange(4,6);
									GameForm.FormTime = 0;
									GameForm.FormPageNow = 0;
									GameForm.GaichuSyurui = 0;
									GameForm.ModeForm = 43;
								}
								if(gaiwaAction == 13) {
									// Action 13 runs after each purchase. It rebuilds List with
									// items whose ItemHeruka is 1, plus items with ItemHeruka 0
									// that are not owned yet, so an owned item of the second kind
									// drops off. ItemKounyuMax counts purchases left: at 0 the
									// seller leaves through CommonCode(3); otherwise form 40's
									// shop page (FormPageNow 1) reopens after the question.
									GameForm.ListMax = 0;
									for(i=0;i<GameForm.ItemMax;i++){
										if((GameForm.ItemHeruka[i] == 0 && GameForm.ItemHave[i] == 0) ||
										   GameForm.ItemHeruka[i] == 1){
											GameForm.List[GameForm.ListMax++] = i;
										}
									}
									if(GameForm.ItemKounyuMax == 0){
										GameForm.frmGame_.AddKaiwa(LT("おっと、次の営業に行く時間になってしまいました。/またのご利用を|お待ちしております。"),0,1,14,4,GameForm.KaiwaHumanSetName[GameForm.KaiwaHumanSetIndex],GameForm.KaiwaHumanSetFaceG[GameForm.KaiwaHumanSetIndex],GameForm.KaiwaHumanSetBodyG[GameForm.KaiwaHumanSetIndex]);
										GameForm.frmGame_.CommonCode(3);
									}else{
										GameForm.StatusX = 0;
										GameForm.FormPageNow = 1;
										GameForm.frmGame_.AddKaiwa(LT("他にも何か購入しますか？"),40,1,14,4,GameForm.KaiwaHumanSetName[GameForm.KaiwaHumanSetIndex],GameForm.KaiwaHumanSetFaceG[GameForm.KaiwaHumanSetIndex],GameForm.KaiwaHumanSetBodyG[GameForm.KaiwaHumanSetIndex]);
									}
								}
								if(gaiwaAction == 14) {
									// Action 14 follows the stamina item in form 40. EventCall[25]
									// is raised by 5 and capped at 5, so any start value of 0 or
									// more ends at 5.
									GameForm.frmGame_.SoundPlay(1,1);
									GameForm.EventCall[25] += 5;
									if(GameForm.EventCall[25] >= 5){GameForm.EventCall[25] = 5;}
									GameForm.frmGame_.AddKaiwa(LT("全社員の体力が回復しました|更にしばらく研究データが|多く入るようになります!!"),0,0,14,3);
									GameForm.EventGraphic = 0;
									GameForm.frmGame_.EventGChange(4,GameForm.EventGraphic);
									GameForm.EventModoriForm = 0;
									GameForm.ModeForm = 25;
								}
								if(gaiwaAction == 15) {
									// Action 15 prepares the fair run after form 44. BestListMax
									// counts the leading KaishaBestProject entries before the
									// first -1, up to 10.
									GameForm.BestListMax = 0;
									for(i=0;i<10;i++){
										if(GameForm.KaishaBestProject[i] == -1){break;}
										GameForm.BestListMax ++;
									}
									// sort holds positions 0..BestListMax-1 and is
									// insertion-sorted so that KaishaBestHonsu descends, leaving
									// the best seller in sort[0]. With no entries, sort[0] keeps
									// the 0 of the new array, so the bracket below reads
									// KaishaBestHonsu[0].
									int[] sort = new int[10];
									for(i=0;i<GameForm.BestListMax;i++){
										sort[i] = i;
									}
									for(i=0;i<GameForm.BestListMax;i++){
										for(j=i;j>0;j--){
											if(GameForm.KaishaBestHonsu[sort[j]] > GameForm.KaishaBestHonsu[sort[j-1]]){
												k = sort[j-1];
												sort[j-1] = sort[j];
												sort[j] = k;
											}else{
												break;
											}
										}
									}
									// Visitor X is 10 times (-50, or 290 when Rndm(2) gives 1,
									// plus Rndm(40)), which splits visitors into two groups; Y is
									// 10 times (176 plus Rndm(23)). Each visitor borrows the looks
									// of the employee at SyainPointIndex[1+Rndm(50)], and
									// HumanDexSpot starts at -1.
									for(i=0;i<GameForm.HumanDexX.Length;i++){
										GameForm.HumanDexX[i] = (-50+GameForm.frmGame_.Rndm(2)*340+GameForm.frmGame_.Rndm(40))*10;
										GameForm.HumanDexY[i] = (176+GameForm.frmGame_.Rndm(23))*10;
										GameForm.HumanDexSpot[i] = -1;
										k = 1+GameForm.frmGame_.Rndm(50);
										GameForm.HumanDexFaceG[i] = GameForm.SyainFaceG[GameForm.SyainPointIndex[k]];
										GameForm.HumanDexBodyG[i] = GameForm.SyainBodyG[GameForm.SyainPointIndex[k]];
									}
									GameForm.MainMode = 4;
									// GameDexNinki adds KaishaNinki*2 and DexIndex*10, plus
									// KaishaDendou in full below 20 or divided by 5 from 20 up. It
									// also adds a bracket bonus from the best seller's
									// KaishaBestHonsu, and 25 per hardware up to 3 hardware,
									// otherwise 100. Example: Ninki 50, DexIndex 2, Dendou 25,
									// best seller 2,000,000 and 2 hardware give 100+20+5+40+50 =
									// 215.
									GameForm.GameDexNinki = GameForm.KaishaNinki*2 + GameForm.DexIndex*10;
									if(GameForm.KaishaDendou < 20){
										GameForm.GameDexNinki += GameForm.KaishaDendou;
									}else{
										GameForm.GameDexNinki += GameForm.KaishaDendou/5;
									}
									if(GameForm.KaishaBestHonsu[sort[0]] <= 500000){
									}else if(GameForm.KaishaBestHonsu[sort[0]] <= 1000000){
										GameForm.GameDexNinki += 30;
									}else if(GameForm.KaishaBestHonsu[sort[0]] <= 3000000){
										GameForm.GameDexNinki += 40;
									}else if(GameForm.KaishaBestHonsu[sort[0]] <= 8000000){
										GameForm.GameDexNinki += 100;
									}else if(GameForm.KaishaBestHonsu[sort[0]] <= 15000000){
										GameForm.GameDexNinki += 150;
									}else{
										GameForm.GameDexNinki += 200;
									}
									if(GameForm.KaishaHardMax <= 3){
										GameForm.GameDexNinki += GameForm.KaishaHardMax*25;
									}else{
										GameForm.GameDexNinki += 100;
									}
									// k maps KaishaFanMax piecewise linearly: 0..299 to 10..29,
									// 300..999 to 30..49, 1000..1999 to 50..69, 2000..2999 to
									// 70..99, 3000..4999 to 100..129, and from 5000 it is 130 plus
									// 10 per 1000. For example, 650 fans give 30 + 350*20/700 =
									// 40. The starting value 20 is always overwritten.
									k = 20;
									if(GameForm.KaishaFanMax < 300){
										k = 10+GameForm.KaishaFanMax*20/300;
									}else if(GameForm.KaishaFanMax < 1000){
										k = 30+(GameForm.KaishaFanMax-300)*20/700;
									}else if(GameForm.KaishaFanMax < 2000){
										k = 50+(GameForm.KaishaFanMax-1000)*20/1000;
									}else if(GameForm.KaishaFanMax < 3000){
										k = 70+(GameForm.KaishaFanMax-2000)*30/1000;
									}else if(GameForm.KaishaFanMax < 5000){
										k = 100+(GameForm.KaishaFanMax-3000)*30/2000;
									}else{
										k = 130+(GameForm.KaishaFanMax-5000)*50/5000;
									}
									// GameDexTimeido adds DexIndex*10 plus counts from
									// TaisyoZyusyoMax entries [0], [1], [3] and [4]. Entries [0]
									// and [1] give 10 per count up to 5, otherwise 60. Entry [3]
									// gives 15 per count up to 5, otherwise 80, and entry [4]
									// gives 15 per count up to 3, otherwise 80. Entry [2] is not
									// used.
									GameForm.GameDexTimeido = k + GameForm.DexIndex*10;
									if(GameForm.TaisyoZyusyoMax[0] <= 5){
										GameForm.GameDexTimeido += GameForm.TaisyoZyusyoMax[0]*10;
									}else{
										GameForm.GameDexTimeido += 60;
									}
									if(GameForm.TaisyoZyusyoMax[1] <= 5){
										GameForm.GameDexTimeido += GameForm.TaisyoZyusyoMax[1]*10;
									}else{
										GameForm.GameDexTimeido += 60;
									}
									if(GameForm.TaisyoZyusyoMax[3] <= 5){
										GameForm.GameDexTimeido += GameForm.TaisyoZyusyoMax[3]*15;
									}else{
										GameForm.GameDexTimeido += 80;
									}
									if(GameForm.TaisyoZyusyoMax[4] <= 3){
										GameForm.GameDexTimeido += GameForm.TaisyoZyusyoMax[4]*15;
									}else{
										GameForm.GameDexTimeido += 80;
									}
									if( Config.PRINT ){
										GameForm.frmGame_.Print("ゲームデックス GameDexNinki:" + GameForm.GameDexNinki + " GameDexTimeido:" + GameForm.GameDexTimeido);
									}
									// The fair then runs on its own counters: GameDexEndTime is
									// 300, the four GameDexSpot entries are cleared, BGM 5 starts,
									// and ModeForm becomes 0 while MainMode stays at the 4 set
									// above.
									GameForm.GameDexEndTime = 300;
									for(i=0;i<4;i++){
										GameForm.GameDexSpot[i] = 0;
									}
									GameForm.SoundBGM = 5;
									GameForm.frmGame_.SoundPlay(0,GameForm.SoundBGM);
									GameForm.DexSaikoTime = 0;
									GameForm.GameDexTime = 0;
									GameForm.ModeForm = 0;
								}
								//ｹﾞｰﾑﾃﾞｯｸｽ終了
								if(gaiwaAction == 16) {
									GameForm.frmGame_.SoundPlay(0,-1);
									GameForm.MainMode = 0;
									GameForm.ModeForm = 0;
								}
								//ｵﾌｨｽを移転する質問
								if(gaiwaAction == 17) {
									// Action 17 asks whether to move office for
									// OfficeHikkosiHiyou[KaishaOffice]. EventYesNo 0 enables the
									// yes/no choice in form 25, and EventActionMode 2 makes that
									// form charge the cost and move on yes.
									GameForm.frmGame_.AddKaiwa(StringUtil.Replace(LT("<0>かけて|オフィスを移転しますか？"),YEN("万円",GameForm.OfficeHikkosiHiyou[GameForm.KaishaOffice])),0,0,14,3);
									GameForm.EventYesNo = 0;
									GameForm.EventGraphic = 2;
									GameForm.EventActionMode = 2;
									GameForm.frmGame_.EventGChange(4,GameForm.EventGraphic);
									GameForm.ModeForm = 25;
								}
								//イベントフラグ１を設定する
								if(gaiwaAction == 18) {
									GameForm.EventCall[0] = 1;
								}
								//宣伝を行った後の人数のチェック
								if(gaiwaAction == 19) {
									// Action 19 runs after an advert. The fan grid is 5 rows by 2
									// columns, walked as cell (i%5, i/5) for i 0..9. Each pending
									// change is cut so that GameZinko plus the change stays at
									// most 999 (990 with +20 becomes +9), and j sums what remains.
									j = 0;
									for(i=0;i<10;i++){
										if(GameForm.GameZinko[i%5][i/5] + GameForm.ZinkoHenka[i%5][i/5] > 999){
											GameForm.ZinkoHenka[i%5][i/5] = 999 - GameForm.GameZinko[i%5][i/5];
										}
										j += GameForm.ZinkoHenka[i%5][i/5];
									}
									// FormPageX[16] saves the advert grid column for form 49 to
									// restore. With a net change of 0 the form goes back to 16,
									// after a one-time explanation; otherwise form 49 applies the
									// changes and returns to form 16 on page 7.
									GameForm.FormPageX[16] = GameForm.FormX;
									if(j == 0){
										if(GameForm.HelpTalk[14] == 0){
											GameForm.HelpTalk[14] = 1;
											GameForm.frmGame_.AddKaiwa(LT("しかしファンの数は変化ありませんでした…この宣伝方法ではこれ以上自社ファンが増えないようです。/他の方法で自社ファン拡大を目指しましょう!!"),16);
										}else{
											GameForm.ModeForm = 16;
										}
									}else{
										GameForm.FormTime = 0;
										GameForm.FormX = 0;
										GameForm.ZinkoBackForm = 16;
										GameForm.ModeForm = 49;
									}
								}
								if(gaiwaAction == 21) {
									GameForm.frmGame_.CommonCode(7);
								}
								if(gaiwaAction == 22) {
									GameForm.frmGame_.CommonCode(8);
								}
								//ｽﾄｯﾌのやる気が下がる
								if(gaiwaAction == 23) {
									// Action 23 is queued by caption 153 after a cancelled
									// development and shows the morale banner. NewsTalk[46] is set
									// when KikakuEventTime[0] is above 0.
									GameForm.frmGame_.SoundPlay(1,2);
									if(GameForm.KikakuEventTime[0] > 0){
										GameForm.NewsTalk[46] = 1;
									}
									GameForm.frmGame_.AddKaiwa(LT("『やる気がさがるなぁ…』|社員全員の気力が急激にダウンしました…"),0,0,14,3);
									GameForm.EventGraphic = 1;
									GameForm.frmGame_.EventGChange(4,GameForm.EventGraphic);
									GameForm.EventModoriForm = 0;
									GameForm.ModeForm = 25;
								}
								//社員の年俸を引く
								if(gaiwaAction == 24) {
									// Action 24 charges each hired employee's SyainKyuryo through
									// Calcu, with one call per occupied slot from 1 up.
									for(i=1; i<GameForm.KaishaZisyaMax; i++) {
										if(GameForm.ZisyaSyain[i] >= 0) {
											GameForm.frmGame_.Calcu(-GameForm.SyainKyuryo[GameForm.ZisyaSyain[i]],5);
										}
									}
									GameForm.frmGame_.AddMessage(LT("社員の年俸が引かれました"));
									GameForm.ModeForm = 0;
								}
								if(gaiwaAction == 25) {
									GameForm.frmGame_.SoundPlay(1,1);
									GameForm.frmGame_.AddKaiwa(LT("会社の規模が拡大し|雇える社員も増えました!!"),0,0,14,3);
									GameForm.EventGraphic = 0;
									GameForm.frmGame_.EventGChange(4,GameForm.EventGraphic);
									GameForm.EventModoriForm = 0;
									GameForm.ModeForm = 25;
								}
								if(gaiwaAction == 26) {
									GameForm.FormTime = 0;
									// Action 26 opens form 53 and stores the current ModeForm,
									// already set from KaiwaMoforiForm above, in ZinkoBackForm.
									GameForm.ZinkoBackForm = GameForm.ModeForm;
									GameForm.ModeForm = 53;
								}
								//自社ハードの初期化
								if(gaiwaAction == 27) {
									// Action 27 launches the company's own hardware. Sales slots
									// holding 999 belong to the previous own hardware and are
									// first freed to -1, so afterwards only the new slot holds
									// 999. The first -1 slot is then taken, and its weekly, chart
									// and event arrays are zeroed.
									for(i=0;i<GameForm.HanbaiGame.Length;i++){
										if(GameForm.HanbaiGame[i] == 999){
											GameForm.HanbaiGame[i] = -1;
										}
									}
									int space = -1;
									for(i=0;i<GameForm.HanbaiGame.Length;i++){
										if(GameForm.HanbaiGame[i] == -1){
											space = i;
											break;
										}
									}
									GameForm.MyHardHanbai = space;
									GameForm.HanbaiGame[space] = 999;
									GameForm.HanbaiTime[space] = 0;
									for(i=0;i<GameForm.HanbaiWeekly[space].Length;i++){
										GameForm.HanbaiWeekly[space][i] = 0;
										GameForm.HanbaiChart[space][i] = 0;
									}
									for(i=0;i<GameForm.HanbaiEvent[space].Length;i++){
										GameForm.HanbaiEvent[space][i] = 0;
									}
									// The shipment cap jumax starts at 2,000,000. It adds a CPU
									// term (0, 1.5M, 4M or 5M), a media term (0, 1M, 2M, 4M or
									// 5M), 700 per fan, and the three level terms below.
									int para = 0;
									long jumax = 0;
									jumax = 200*10000;
									if( Config.PRINT ){
										GameForm.frmGame_.Print("基礎 " + jumax);
									}
									//CPU差分
									if(GameForm.KikakuCPU == 0){para = 0;}
									else if(GameForm.KikakuCPU == 1){para = 150*10000;}
									else if(GameForm.KikakuCPU == 2){para = 400*10000;}
									else if(GameForm.KikakuCPU == 3){para = 500*10000;}
									jumax += para;
									if( Config.PRINT ){
										GameForm.frmGame_.Print("CPU分 " + para);
									}
									//MEDIA差分
									if(GameForm.KikakuMedia == 0){para = 0;}
									else if(GameForm.KikakuMedia == 1){para = 100*10000;}
									else if(GameForm.KikakuMedia == 2){para = 200*10000;}
									else if(GameForm.KikakuMedia == 3){para = 400*10000;}
									else if(GameForm.KikakuMedia == 4){para = 500*10000;}
									jumax += para;
									if( Config.PRINT ){
										GameForm.frmGame_.Print("メディア分 " + para);
									}
									//自社ファン分
									para = GameForm.KaishaFanMax*700;
									jumax += para;
									if( Config.PRINT ){
										GameForm.frmGame_.Print("自社ファン分 " + para);
									}
									//ｼﾞｬﾝﾙﾚﾍﾞﾙ差分
									k = 0;
									for(i=0; i<GameForm.ZyanruMax; i++) {
										if(GameForm.ZyanruEnabled[i] >= 2) {
											k += GameForm.ZyanruLevel[i];
										}
									}
									para = k*30000/(GameForm.ZyanruMax*50);
									para = para*100;
									jumax += para;
									if( Config.PRINT ){
										GameForm.frmGame_.Print("ジャンルレベル " + para);
									}
									//内容ﾚﾍﾞﾙ差分
									k = 0;
									for(i=0; i<GameForm.NaiyoMax; i++) {
										if(GameForm.NaiyoEnabled[i] >= 2) {
											k += GameForm.NaiyoLevel[i];
										}
									}
									para = k*30000/(GameForm.NaiyoMax*50);
									para = para*100;
									jumax += para;
									if( Config.PRINT ){
										GameForm.frmGame_.Print("内容レベル " + para);
									}
									//社員ﾚﾍﾞﾙ差分
									k = 0;
									for(i=1;i<9;i++){
										if(GameForm.ZisyaSyain[i] >= 0){
											for(j=0;j<8;j++){
												k += GameForm.SyainJobLevel[GameForm.ZisyaSyain[i]][j];
											}
										}
									}
									para = k*30000/320;
									para = para*100;
									jumax += para;
									if( Config.PRINT ){
										GameForm.frmGame_.Print("社員レベル " + para);
									}
									//企画書の形態による比重
									if(GameForm.KikakuKeitai == 0){
										jumax = jumax * 100/100;
									}else if(GameForm.KikakuKeitai == 1){
										if(GameForm.KaishaHardMax <= 2){
											jumax = jumax * 60/100;
										}else{
											j = GameForm.KaishaHardMax;
											if(j > 6){
												if(GameForm.TimeDay / 4
												   - GameForm.TimeDay / 48 * 12 + 1  == 12){
													jumax = jumax * (80 + j*4) / 100;
												}else {
													jumax = jumax * (80 + j*2) / 100;
												}
											}
										}
									}
									//最大出荷
									GameForm.MyHardMaxSyukka = (int)jumax;
									if( Config.PRINT ){
										GameForm.frmGame_.Print("最大出荷数 " + GameForm.MyHardMaxSyukka/10000 + "万台");
									}
									//自社ﾊｰﾄﾞの各内容をセット
									GameForm.MyHardEnabled = 1;
									GameForm.MyHardNinkiLong = 100;
									GameForm.MyHardBonus = GameForm.MyHardMaxSyukka/15000;
									GameForm.MyHardNinki = 200+GameForm.MyHardMaxSyukka/15000;	//発売直後の人機
									GameForm.MyHardLong = 200+GameForm.MyHardMaxSyukka/15000;	//発売日から何週間は本体が売れるか
									GameForm.MyHardKingaku = 0;
									// KaishaHardMax is raised before the name is built, so the
									// first own hardware is named with count 1.
									GameForm.KaishaHardMax ++;
									GameForm.HardIndex = GameForm.HardPointIndex[GameForm.MyHardPoint];
									GameForm.HardEnabled[GameForm.HardIndex] = 2;
									GameForm.HardName[GameForm.HardIndex] = LT("自社ハード")+GameForm.KaishaHardMax;
									// The graphic is 25 plus KikakuKeitai, except that CPU 3
									// combined with media 4 uses 28 for form 0 and 27 for form 1.
									GameForm.HardGraph[GameForm.HardIndex] = 25+GameForm.KikakuKeitai;
									if(GameForm.KikakuCPU == 3 && GameForm.KikakuMedia == 4 && GameForm.KikakuKeitai == 0){GameForm.HardGraph[GameForm.HardIndex] = 28;}
									if(GameForm.KikakuCPU == 3 && GameForm.KikakuMedia == 4 && GameForm.KikakuKeitai == 1){GameForm.HardGraph[GameForm.HardIndex] = 27;}
									GameForm.HardLicenseHave[GameForm.HardIndex] = 1;
									GameForm.HardDay[GameForm.HardIndex] = GameForm.TimeDay;
									GameForm.HardSyukka[GameForm.HardIndex] = 0;
									GameForm.KikakuSigotoNow = 0;
									GameForm.KikakuMode = 0;
									if(GameForm.InfoMode[GameForm.InfoIndex] == 0){GameForm.InfoIndex = 0;}
									// The new hardware is licensed and enabled immediately and the
									// project is closed. Form 57 opens with StatusX 1, so a
									// confirm there ships the hardware.
									GameForm.StatusX = 1;
									GameForm.ModeForm = 57;
								}
								// Action 28 shows form 49's fan change and then returns to mode 0.
								if(gaiwaAction == 28) {
									GameForm.FormTime = 0;
									GameForm.FormX = 0;
									GameForm.ZinkoBackForm = 0;
									GameForm.ModeForm = 49;
								}
								if(gaiwaAction == 29) {
									// Action 29 follows form 55's warning that only one own
									// hardware can be on sale. It asks caption 155 with YesNoX 0,
									// and a yes runs CommonCode(13), the same call form 55 makes
									// when no own hardware exists.
									GameForm.YesNoX = 0;
									GameForm.ModeFormBack = GameForm.ModeForm;
									GameForm.ModeForm = 15;
									GameForm.ModeCaption = 155;
								}
								if(gaiwaAction == 30) {
									GameForm.frmGame_.CommonCode(14);
								}
								if(gaiwaAction == 31) {
									// Action 31 calls Isyoku_Go_Store, waits 1000 ms, and
									// terminates the application.
									GameForm.Isyoku_Go_Store();
									JThread.Sleep(1000);
									bririlin.unity.ui.IApplication.GetCurrentApp().Terminate();
								}
							}
							// These two resets run on every last page, whether or not an action
							// ran.
							GameForm.KaiwaNextNews = -1;
							GameForm.KeyTime = -999;
						}
					}
				}
				return;
			}

			#endregion

			//////////////////////////////////////////////////
			#region 質問
			//////////////////////////////////////////////////
			
			if(GameForm.ModeForm == 15) {
				// Keys 2 and 4 both flip YesNoX between 0 and 1.
				if(GameForm.KeyFlag == 2 || GameForm.KeyFlag == 4) {
					GameForm.YesNoX ++;
					if(GameForm.YesNoX > 1) {GameForm.YesNoX = 0;}
				}
				// Captions below 150 are notices, which key 6 or key 7 closes. From 150 up they
				// are questions: key 6 is ignored, and key 7 acts only with YesNoX 0, while YesNoX
				// 1 falls to the else branch and returns to ModeFormBack. Outside this branch the
				// region does not return, and no later region matches mode 15.
				if((GameForm.KeyFlag == 6 && GameForm.ModeCaption < 150) ||
					GameForm.KeyFlag == 7) {
					if(GameForm.ModeCaption >= 150 && GameForm.KeyFlag == 7 && GameForm.YesNoX == 0) {
						//終了
						if(GameForm.ModeCaption == 150) {
							// Caption 150 ends the application; form 6's quit row asks it.
							bririlin.unity.ui.IApplication.GetCurrentApp().Terminate();
						}
						//ブラウザ起動
						else if(GameForm.ModeCaption == 151) {
							// If opening the browser throws, the exception is swallowed and the
							// form stays on the question; on success it returns to ModeFormBack.
							try{
								Canvas.OpenBrowser(Config.URL_SITE);
								GameForm.ModeForm = GameForm.ModeFormBack;
								GameForm.KeyTime = -999;
							}catch(System.Exception) {}
						}
						//戻る
						else if(GameForm.ModeCaption == 152) {
							GameForm.ModeForm = 0;
						}
						//開発キャンセル
						else if(GameForm.ModeCaption == 153) {
							// Caption 153 cancels the project. It calls CallBallEnd for every
							// enabled human, sets HumanTairyoku to 0 for each hired employee,
							// clears the project state, and queues action 23 to show the morale
							// banner after the message.
							for(i=0; i<GameForm.HumanMax; i++) {
								if(GameForm.HumanEnabled[i] > 0) {
									GameForm.frmGame_.CallBallEnd(i,2);
								}
							}
							for(i=1; i<GameForm.KaishaZisyaMax; i++) {
								if(GameForm.ZisyaSyain[i] >= 0) {
									GameForm.HumanTairyoku[GameForm.SyainHuman[GameForm.ZisyaSyain[i]]] = 0;
								}
							}
							GameForm.KikakuSigotoNow = 0;
							GameForm.KikakuMode = 0;
							if(GameForm.InfoMode[GameForm.InfoIndex] == 0){GameForm.InfoIndex = 0;}
	
							GameForm.frmGame_.AddKaiwa(LT("現在開発中のゲームを中止しました…"),0);
							GameForm.KaiwaNextAction = 23;
						}
						//出荷
						else if(GameForm.ModeCaption == 154) {
							// Caption 154 returns to mode 0 and calls AddEvent(1,0,0).
							GameForm.ModeForm = 0;
							GameForm.frmGame_.AddEvent(1,0,0);
						}
						else if(GameForm.ModeCaption == 155) {
							GameForm.frmGame_.CommonCode(13);
						}
						//ストアへ行く
						else if(GameForm.ModeCaption == 156) {
							// Caption 156 does anything only in the trial build.
							if(Config.TRIAL_VERSION){
								GameForm.Isyoku_Go_Store();
							}
						}
						//社員削除
						else if(GameForm.ModeCaption == 200) {
							// Caption 200 dismisses SyainIndex through CallSyain(1, ...), and
							// Rndm(5) picks one of five farewell texts. With KaikoMode 1 the
							// dismissal freed a place, so action 5 then hires KoyoSyainIndex after
							// the farewell.
							GameForm.frmGame_.CallSyain(1,GameForm.SyainIndex,0);
							string[] farewell = {
								"…そうですか…残念ですが、明日から職探しをします。/さようなら。",
								"いままで一生懸命働いてきたのに…/次の会社ではヒット作を作って見せます!!",
								"ちょうどやめようと思ってたんですよ。さようなら。",
								"今までありがとうございました。とても楽しい職場でしたので、他の方々にもよろしくお伝えください。",
								"大変お世話になりました…/残念ではありますが、私の役割が終わったのだと思います。/今後は１ファンとして発売されるゲームを遊んでいきたいと思います。"
							};
							GameForm.frmGame_.AddKaiwa(LT(farewell[GameForm.frmGame_.Rndm(5)]),0,1,14,4,GameForm.SyainName[GameForm.SyainIndex],GameForm.SyainFaceG[GameForm.SyainIndex],GameForm.SyainBodyG[GameForm.SyainIndex]);
							if(GameForm.KaikoMode == 1){
								GameForm.KaiwaNextAction = 5;
							}
						}
						//ライセンス購入
						else if(GameForm.ModeCaption == 201) {
							GameForm.HelpTalk[13] = 1;
							int nai1;
							nai1 = 0;
							// Caption 201 is the license talk. Its gate is HardLiceShikin compared
							// with Shikin, separate from the HardLicenseNedan price that form 21
							// checked; nai1 1 means refused. The text is built in parts, action 1
							// or 4 is queued, and the dialogue returns to form 21.
							buf = StringUtil.Replace(LT("こんにちは、|この度は『<0>』のライセンス申請ありがとうございます。"),GameForm.HardName[GameForm.HardIndex]);
							if(GameForm.HardLiceShikin[GameForm.HardIndex] > GameForm.Shikin) {
								buf += LT("/せっかくお越し頂いたのですが、当社では資本に余裕のあるゲーム会社だけ集める戦略ですので、もう少し成長させてから改めてお越しください。");
								nai1 = 1;
							}else {
								buf += LT("/ふむふむ。資本力についても問題ないようですね。");
							}
							if(nai1 == 0) {
								buf += LT("/さっそくライセンスの許可と開発機材をお渡ししますので、/当社ハードの普及に貢献できるようなゲームソフトの開発をよろしくお願いします。|頑張ってくださいね!!");
								GameForm.KaiwaNextAction = 1;
							}else {
								buf += LT("/また次の機会が宜しくお願いします。/それではさようなら。");
								GameForm.KaiwaNextAction = 4;
							}
							GameForm.frmGame_.AddKaiwa(buf,21,1,14,4,LT("ライセンス担当者"),0,0);
						}
					}
					else {
						GameForm.ModeForm = GameForm.ModeFormBack;
						GameForm.KeyTime = -999;
					}
					// KeyNext107 is set on every close, whichever branch ran.
					GameForm.KeyNext107 = 1;
					return;
				}
			}

			#endregion

			//////////////////////////////////////////////////
			#region 過去作品データ／ライセンス購入／企画書関連
			//////////////////////////////////////////////////
			
			if(GameForm.ModeForm == 16) {
				// The grid has six rows per column: StatusY wraps over 0..5, and FormX steps
				// through columns 0..(ListMax-1)/6. For example, ListMax 14 gives columns 0..2,
				// and the last column holds indexes 12 and 13.
				if(GameForm.KeyFlag == 1) {
					GameForm.StatusY --;
					if(GameForm.StatusY < 0){GameForm.StatusY = 5;}
				}
				if(GameForm.KeyFlag == 3) {
					GameForm.StatusY ++;
					if(GameForm.StatusY > 5){GameForm.StatusY = 0;}
				}
				if(GameForm.KeyFlag == 2) {
					GameForm.FormX++;
					if(GameForm.FormX > (GameForm.ListMax-1)/6){GameForm.FormX = 0;}
				}
				if(GameForm.KeyFlag == 4) {
					GameForm.FormX--;
					if(GameForm.FormX < 0){GameForm.FormX = (GameForm.ListMax-1)/6;}
				}
				if(GameForm.KeyFlag == 6) {
					// Back from planning pages 0..3 returns to form 13 on row FormPageNow-1, the
					// row that opened the page. Pages 8..10 return to form 55 on rows 0..2, and
					// every other page goes to mode 0.
					if(GameForm.FormPageNow >= 0 && GameForm.FormPageNow <= 3) {
						GameForm.StatusY = GameForm.FormPageNow-1;
						GameForm.ModeForm = 13;
					}
					else if(GameForm.FormPageNow == 8){
						GameForm.ModeForm = 55;
						GameForm.StatusY = 0;
					}
					else if(GameForm.FormPageNow == 9){
						GameForm.ModeForm = 55;
						GameForm.StatusY = 1;
					}
					else if(GameForm.FormPageNow == 10){
						GameForm.ModeForm = 55;
						GameForm.StatusY = 2;
					}
					else {
						GameForm.ModeForm = 0;
					}
				}
				// The bound check refuses a cell past the end of the list; for example, column 2
				// row 3 with ListMax 14 points at index 15.
				if(GameForm.KeyFlag == 7 && (GameForm.FormX*6+GameForm.StatusY<GameForm.ListMax)) {
					if(GameForm.FormPageNow <= 3) {
						if(GameForm.FormPageNow == 0) {
						}
						else if(GameForm.FormPageNow == 1) {	//ハード
							GameForm.KikakuHard = GameForm.List[GameForm.FormX*6+GameForm.StatusY];
						}
						else if(GameForm.FormPageNow == 2) {	//ジャンル
							GameForm.KikakuZyanru = GameForm.List[GameForm.FormX*6+GameForm.StatusY];
						}
						else if(GameForm.FormPageNow == 3) {	//内容
							GameForm.KikakuNaiyo = GameForm.List[GameForm.FormX*6+GameForm.StatusY];
						}
						GameForm.StatusY = GameForm.FormPageNow-1;
						GameForm.ModeForm = 13;
					}
					else if(GameForm.FormPageNow == 5) {	//企画書
						// Page 5 opens form 23 page 0 on the picked position. ModeFormBack 16 lets
						// form 23 reopen this form on page 5.
						GameForm.FormY = 0;
						GameForm.StatusX = GameForm.FormX*6+GameForm.StatusY;
						GameForm.FormPageNow = 0;
						GameForm.ModeFormBack = 16;
						GameForm.ModeForm = 23;
					}
					else if(GameForm.FormPageNow == 6) {	//募集
						// Page 6 pays for recruitment method BosyuIndex through Calcu, and
						// BosyuKetteiDay then blocks another recruitment in form 5. The reply is
						// picked from six texts by BosyuKetteiIndex.
						GameForm.BosyuIndex = GameForm.List[GameForm.FormX*6+GameForm.StatusY];
						if(GameForm.Shikin < GameForm.BosyuHiyou[GameForm.BosyuIndex]) {
							GameForm.ModeFormBack = 16;
							GameForm.ModeForm = 15;
							GameForm.ModeCaption = 52;
						}else {
							GameForm.frmGame_.Calcu(-GameForm.BosyuHiyou[GameForm.BosyuIndex],5);
							GameForm.BosyuKetteiIndex = GameForm.BosyuIndex;
							GameForm.BosyuKetteiDay = GameForm.BosyuDay[GameForm.BosyuKetteiIndex];
							string buf2 = "";
							buf = LT("さっそく私や社員の知り合いを当たってみます!!/良い人が見つかったらお知らせしますので、少々お待ち下さい。");
							buf2 = LT("本日からゲーム雑誌へ求人広告を掲載いたしました。/しばらくすると多数の応募があると思うので、楽しみにお待ち下さい。");
							string[] bufx = {buf,buf2,
								LT("本日から求人サイトに広告を掲載いたいます。/少しすると結果が出てくると思いますので、期待してお待ち下さい。"),
								LT("各地の専門学校で求人募集をしてきました。/生徒からの応募をまとめてから結果をお知らせできると思います。"),
								LT("帝都ホテル鳳凰の間を会場にして、大々的に会社社説明会を行います。/いままでの作品なども入念に説明して、会社の魅力を説明してきます。/厳選された人材を紹介できると思いますので、期待してお待ちください。"),
								LT("これから飛行機に乗ってハリウッド中の協力を仰いで優秀な人材を探してきます!!/結果をまとめたら連絡しますので、それまでお待ち下さい。")
							};
							GameForm.frmGame_.AddKaiwa(bufx[GameForm.BosyuKetteiIndex],0);
						}
					}
					else if(GameForm.FormPageNow == 7) {	//宣伝
						// Page 7 runs an advert. With no released games it only shows a message,
						// and a shortfall opens caption 52.
						GameForm.SendenIndex = GameForm.List[GameForm.FormX*6+GameForm.StatusY];
						if(GameForm.GameMax == 0) {
							buf = LT("まだゲームを出してないのに宣伝をしても効果がありません。ゲームの開発をしましょう!!");
							GameForm.frmGame_.AddKaiwa(buf,0);
						}
						else if(GameForm.Shikin < GameForm.SendenHiyou[GameForm.SendenIndex]) {
							GameForm.ModeFormBack = GameForm.ModeForm;
							GameForm.ModeForm = 15;
							GameForm.ModeCaption = 52;
						}else {
							GameForm.frmGame_.Calcu(-GameForm.SendenHiyou[GameForm.SendenIndex],4);
							// EventCall[1] is set the first time an advert with SendenPoint 2
							// runs.
							if(GameForm.SendenPoint[GameForm.SendenIndex] == 2 && GameForm.EventCall[1] == 0){
								GameForm.EventCall[1] = 1;
							}
							// KikakuPara[6] rises by SendenKikakuTimeiUp only while it is below
							// SendenKikakuTimeiMax, so it can pass that maximum by one step, but
							// it is capped at 100. KikakuPara[5] rises by a tenth of the current
							// genre popularity plus content popularity. It does so only in
							// KikakuMode 0 or 1, only while the result stays under half the
							// maximum, and it is also capped at 100.
							k = GameForm.SendenKikakuTimeiUp[GameForm.SendenIndex];
							if(GameForm.KikakuPara[6] < GameForm.SendenKikakuTimeiMax[GameForm.SendenIndex]) {
								GameForm.KikakuPara[6] += k;
							}
							if(GameForm.KikakuPara[6] > 100) {
								GameForm.KikakuPara[6] = 100;
							}
							if(GameForm.KikakuMode <= 1) {
								k = (GameForm.ZyanruNinkiNow[GameForm.KikakuZyanru]+GameForm.NaiyoNinkiNow[GameForm.KikakuNaiyo])/10;
								if(GameForm.KikakuPara[5]+k < GameForm.SendenKikakuTimeiMax[GameForm.SendenIndex]/2) {
									GameForm.KikakuPara[5] += k;
								}
							}
							if(GameForm.KikakuPara[5] > 100) {
								GameForm.KikakuPara[5] = 100;
							}
							// Every sales slot with HanbaiGame 0 or more gets the advert's
							// SendenBonusUpPer through AddHanbaiSendenNinki.
							for(i=0;i<GameForm.HanbaiWeekly.Length;i++){
								if(GameForm.HanbaiGame[i] >= 0){
									GameForm.frmGame_.AddHanbaiSendenNinki(i,GameForm.SendenBonusUpPer[GameForm.SendenIndex]);
								}
							}
							// Each fan-grid cell changes according to how full it is,
							// GameZinko*100/SendenZinkoMax. Under 70% it gets the full plus (minus
							// 1, plus Rndm(plus/5), when plus is 5 or more); under 95% roughly
							// half the plus; under 105% a coin flip for Rndm(plus); from 105%
							// nothing is written. A plus of 0 or less is copied unchanged.
							// Example: 60 of 100 with plus 8 gives 7 + Rndm(1).
							for(i=0;i<5;i++){
								for(j=0;j<2;j++){
									if(GameForm.SendenZinkoPlus[GameForm.SendenIndex][i][j] > 0){
										if(GameForm.GameZinko[i][j]*100/GameForm.SendenZinkoMax[GameForm.SendenIndex][i][j] < 70){
											if(GameForm.SendenZinkoPlus[GameForm.SendenIndex][i][j] < 5){
												GameForm.ZinkoHenka[i][j] = GameForm.SendenZinkoPlus[GameForm.SendenIndex][i][j]+GameForm.frmGame_.Rndm(2);
											}else{
												GameForm.ZinkoHenka[i][j] = GameForm.SendenZinkoPlus[GameForm.SendenIndex][i][j]-1+GameForm.frmGame_.Rndm(GameForm.SendenZinkoPlus[GameForm.SendenIndex][i][j]/5);
											}
										}else if(GameForm.GameZinko[i][j]*100/GameForm.SendenZinkoMax[GameForm.SendenIndex][i][j] < 95){
											if(GameForm.SendenZinkoPlus[GameForm.SendenIndex][i][j] < 5){
												GameForm.ZinkoHenka[i][j] = GameForm.SendenZinkoPlus[GameForm.SendenIndex][i][j]/2+GameForm.frmGame_.Rndm(2);
											}else{
												GameForm.ZinkoHenka[i][j] = GameForm.SendenZinkoPlus[GameForm.SendenIndex][i][j]/2-1+GameForm.frmGame_.Rndm(3);
											}
										}else if(GameForm.GameZinko[i][j]*100/GameForm.SendenZinkoMax[GameForm.SendenIndex][i][j] < 105){
											if(GameForm.frmGame_.Rndm(2) == 0){
												GameForm.ZinkoHenka[i][j] = GameForm.frmGame_.Rndm(GameForm.SendenZinkoPlus[GameForm.SendenIndex][i][j]);
											}
										}
									}else{
										GameForm.ZinkoHenka[i][j] = GameForm.SendenZinkoPlus[GameForm.SendenIndex][i][j];
									}
								}
							}
							// The message mentions the project as well when one runs in KikakuMode
							// 2 or below. Action 19 then clamps and shows the fan change.
							buf = StringUtil.Replace(LT("<0>を行いました。/"),GameForm.SendenName[GameForm.SendenIndex]);
							if(GameForm.KikakuSigotoNow > 0 && GameForm.KikakuMode <= 2) {
								buf += StringUtil.Replace(LT("<0>の知名度と開発中のゲームの知名度があがりました。"),GameForm.KaishaName);
							}else {
								buf += StringUtil.Replace(LT("<0>の知名度があがりました。"),GameForm.KaishaName);
							}
							GameForm.frmGame_.AddKaiwa(buf,19);
							GameForm.KaiwaNextAction = 19;
						}
					}
					else if(GameForm.FormPageNow <= 10) {
						// Pages 8..10 index List by StatusY alone, because form 55 placed the
						// cursor there. The picked CPU, media or form is stored, and form 55
						// reopens on the matching row 0..2.
						if(GameForm.FormPageNow == 8) {			//CPU
							GameForm.KikakuCPU = GameForm.List[GameForm.StatusY];
						}
						else if(GameForm.FormPageNow == 9) {	//メディア
							GameForm.KikakuMedia = GameForm.List[GameForm.StatusY];
						}
						else if(GameForm.FormPageNow == 10) {	//形態
							GameForm.KikakuKeitai = GameForm.List[GameForm.StatusY];
						}
						GameForm.StatusY = GameForm.FormPageNow-8;
						GameForm.ModeForm = 55;
					}
				}
				return;
			}

			#endregion

			//////////////////////////////////////////////////
			#region 企画開発メニュー
			//////////////////////////////////////////////////
			
			if(GameForm.ModeForm == 17) {
				// Keys 2 and 4 flip StatusX between the two buttons.
				if(GameForm.KeyFlag == 2 || GameForm.KeyFlag == 4){
					GameForm.StatusX ++;
					GameForm.StatusX %= 2;
				}
				// In KikakuMode 2, key 107 on button 0 shows panel 2, and a confirm on button 1
				// finishes through CommonCode(9) and form 22. KikakuMode 5 only allows leaving.
				// Other modes ask caption 153 (cancel, YesNoX preset to 1) or caption 154 (ship,
				// YesNoX 0), and shipping is refused while KikakuMode is 0.
				if(GameForm.KikakuMode == 2) {
					if(GameForm.KeyFlag == 107 && GameForm.StatusX == 0){
						GameForm.PanelMode = 2;
						GameForm.frmGame_.SetPanel();
					}
					if(GameForm.KeyFlag == 7 && GameForm.StatusX == 1){
						GameForm.frmGame_.CommonCode(9);
						GameForm.FormTime = 0;
						GameForm.FormTime2 = 0;
						GameForm.frmGame_.EventGChange(4,8);
						GameForm.ModeForm = 22;
					}
				}else if(GameForm.KikakuMode == 5) {
					if(GameForm.KeyFlag == 6){
						GameForm.ModeForm = 0;
					}
				}else {
					if(GameForm.KeyFlag == 6){
						GameForm.ModeForm = 0;
					}
					if(GameForm.KeyFlag == 7){
						if(GameForm.StatusX == 0){
							GameForm.YesNoX = 1;
							GameForm.ModeFormBack = GameForm.ModeForm;
							GameForm.ModeForm = 15;
							GameForm.ModeCaption = 153;
						}
						else if(GameForm.StatusX == 1){
							if(GameForm.KikakuMode == 0){
								GameForm.frmGame_.AddKaiwa(LT("まだ完成してないので出荷できません。"),GameForm.ModeForm);
							}else {
								GameForm.YesNoX = 0;
								GameForm.ModeFormBack = GameForm.ModeForm;
								GameForm.ModeForm = 15;
								GameForm.ModeCaption = 154;
							}
						}
					}
				}
				return;
			}

			#endregion

			//////////////////////////////////////////////////
			#region 経営状態メニュー
			//////////////////////////////////////////////////
			
			if(GameForm.ModeForm == 18) {
				if(GameForm.KeyFlag == 1){
					GameForm.StatusY --;
					if(GameForm.StatusY < 0){GameForm.StatusY = 3;}
				}
				if(GameForm.KeyFlag == 3){
					GameForm.StatusY ++;
					if(GameForm.StatusY > 3){GameForm.StatusY = 0;}
				}
				if(GameForm.KeyFlag == 6 || GameForm.KeyFlag == 4) {
					GameForm.ModeForm = 0;
					GameForm.KeyTime = -999;
				}
				if(GameForm.KeyFlag == 7 || GameForm.KeyFlag == 2) {
					GameForm.ModeMenu = 0;
					// Row 0 relies on CommonCode(2,0,0) to fill List and ListMax. An empty list
					// shows a message instead of opening form 16 page 5.
					if(GameForm.StatusY == 0) {
						GameForm.frmGame_.CommonCode(2,0,0);
						if(GameForm.ListMax == 0) {
							GameForm.frmGame_.AddKaiwa(LT("まだ発売した製品がありません。"),0);
						}else {
							GameForm.StatusX = 0;
							GameForm.StatusY = 0;
							GameForm.FormX = 0;
							GameForm.FormY = 0;
							GameForm.FormPageNow = 5;
							GameForm.ModeForm = 16;
						}
					}
					else if(GameForm.StatusY == 1) {
						// Row 1 lists occupied slots for form 11, row 2 hands over to
						// CommonCode(4), and row 3 opens form 50.
						GameForm.ListMax = 0;
						for(i=1; i<GameForm.KaishaZisyaMax; i++) {
							if(GameForm.ZisyaSyain[i] >= 0) {
								GameForm.List[GameForm.ListMax++] = i;
							}
						}
						GameForm.FormX = 0;
						GameForm.FormY = 0;
						GameForm.StatusX = 0;
						GameForm.StatusY = 0;
						GameForm.ModeForm = 11;
					}
					else if(GameForm.StatusY == 2){
						GameForm.frmGame_.CommonCode(4);
					}
					else if(GameForm.StatusY == 3){
						GameForm.StatusX = 0;
						GameForm.ModeForm = 50;
					}
				}
				return;
			}

			#endregion

			//////////////////////////////////////////////////
			#region 社員管理メニュー
			//////////////////////////////////////////////////
			
			if(GameForm.ModeForm == 19) {
				// Form 19 is one mode split into pages by FormPageNow. Page 0 raises a job level,
				// 1 dismisses, 2 pays for a candidate, 3 targets an item, 4 picks a training
				// target, 5 to 7 assign project staff, and 8 views current staff.
				if(GameForm.FormPageNow == 0) {
					// With DebugMode[0] at 1, key 5 sets all eight job levels of SyainIndex to 5
					// and its job type to 6.
					if(GameForm.DebugMode[0] == 1 && GameForm.KeyFlag == 5) {
						for(i=0; i<8; i++) {
							GameForm.SyainJobLevel[GameForm.SyainIndex][i] = 5;
						}
						GameForm.SyainJobType[GameForm.SyainIndex] = 6;
					}
					if(GameForm.KeyFlag == 2) {
						GameForm.StatusX ++;
						if(GameForm.StatusX > GameForm.ListMax-1){GameForm.StatusX = 0;}
					}
					if(GameForm.KeyFlag == 4) {
						GameForm.StatusX --;
						if(GameForm.StatusX < 0){GameForm.StatusX = GameForm.ListMax-1;}
					}
					// FormY selects a section while StatusY stays at 0: key 3 moves from section 0
					// to 1, and key 1 moves back, with FormY 2 also stepping back to 1. Only
					// section 0 reacts to confirm.
					if(GameForm.KeyFlag == 1) {
						GameForm.StatusY --;
						if(GameForm.FormY == 0) {
							if(GameForm.StatusY < 0) {GameForm.StatusY = 0;}
						}
						else if(GameForm.FormY == 1) {
							if(GameForm.StatusY < 0) {
								GameForm.StatusY = 0;
								GameForm.FormY = 0;
							}
						}
						else if(GameForm.FormY == 2) {
							if(GameForm.StatusY < 0) {
								GameForm.StatusY = 0;
								GameForm.FormY = 1;
							}
						}
					}
					if(GameForm.KeyFlag == 3) {
						GameForm.StatusY ++;
						if(GameForm.FormY == 0) {
							if(GameForm.StatusY > 0) {
								GameForm.StatusY = 0;
								GameForm.FormY ++;
							}
						}
						else if(GameForm.FormY == 1) {
							if(GameForm.StatusY > 0) {
								GameForm.StatusY = 0;
							}
						}
					}
					if(GameForm.KeyFlag == 6) {
						GameForm.ModeForm = 0;
					}
					if(GameForm.KeyFlag == 7 && GameForm.FormY == 0 && GameForm.StatusY == 0) {
						// A job is at its cap when its level reaches the last index of
						// JobTypeLevel[type]. Otherwise the next level costs
						// JobTypeLevel[type][level] from KaishaData. For example, with a table of
						// length 4, level 1 costs entry 1 and level 3 is the cap.
						if(GameForm.JobTypeLevel[GameForm.SyainJobType[GameForm.SyainIndex]].Length-1
						   <= GameForm.SyainJobLevel[GameForm.SyainIndex][GameForm.SyainJobType[GameForm.SyainIndex]]) {
							GameForm.frmGame_.AddKaiwa(StringUtil.Replace(LT("<0>の上限レベルに達しています。"),GameForm.JobTypeName[GameForm.SyainJobType[GameForm.SyainIndex]]),GameForm.ModeForm);
						}
						else if(GameForm.KaishaData < GameForm.JobTypeLevel[GameForm.SyainJobType[GameForm.SyainIndex]][GameForm.SyainJobLevel[GameForm.SyainIndex][GameForm.SyainJobType[GameForm.SyainIndex]]]) {
							GameForm.frmGame_.AddKaiwa(LT("研究データが足りません。"),GameForm.ModeForm);
						}
						else {
							// The cost is paid now, but the stat gains are only staged:
							// LevelUpData takes four values from JobLevelPoint for the job's group
							// at the current level minus one. Form 27 applies them on confirm, and
							// FormStatusX[19] keeps the list position for the return.
							GameForm.KaishaData -= GameForm.JobTypeLevel[GameForm.SyainJobType[GameForm.SyainIndex]]
								[GameForm.SyainJobLevel[GameForm.SyainIndex][GameForm.SyainJobType[GameForm.SyainIndex]]];
							GameForm.LevelSuperUp = 0;
							for(i=0; i<4; i++) {
								GameForm.LevelUpData[i] = GameForm.JobLevelPoint[GameForm.JobTypePoint[GameForm.SyainJobType[GameForm.SyainIndex]]]
									[GameForm.SyainJobLevel[GameForm.SyainIndex][GameForm.SyainJobType[GameForm.SyainIndex]]-1][i];
							}
							GameForm.ModeFormZenkai = -1;
							GameForm.FormStatusX[19] = GameForm.StatusX;
							GameForm.FormTime = 1;
							GameForm.FormTime2 = 0;
							GameForm.FormUnload = 0;
							GameForm.StatusX = 0;
							GameForm.ModeForm = 27;
						}
					}
				}
				else if(GameForm.FormPageNow == 1) {
					if(GameForm.KeyFlag == 2) {
						GameForm.StatusX ++;
						if(GameForm.StatusX > GameForm.ListMax-1){GameForm.StatusX = 0;}
					}
					if(GameForm.KeyFlag == 4) {
						GameForm.StatusX --;
						if(GameForm.StatusX < 0){GameForm.StatusX = GameForm.ListMax-1;}
					}
					if(GameForm.KeyFlag == 1) {
						GameForm.StatusY --;
						if(GameForm.FormY == 0) {
							if(GameForm.StatusY < 0) {GameForm.StatusY = 0;}
						}
						else if(GameForm.FormY == 1) {
							if(GameForm.StatusY < 0) {
								GameForm.StatusY = 0;
								GameForm.FormY = 0;
							}
						}
					}
					if(GameForm.KeyFlag == 3) {
						GameForm.StatusY ++;
						if(GameForm.FormY == 0) {
							if(GameForm.StatusY > 0) {
								GameForm.StatusY = 0;
								GameForm.FormY ++;
							}
						}
						else if(GameForm.FormY == 1) {
							if(GameForm.StatusY > 0) {
								GameForm.StatusY = 0;
							}
						}
					}
					if(GameForm.KeyFlag == 6) {
						// Back from the dismissal page: with KaikoMode 1 the dismissal was started
						// to free a place, so the hiring page reopens with StatusX on
						// KoyoSyainIndex's position in KoyoList. Otherwise the form closes.
						if(GameForm.KaikoMode == 1) {
							for(i=0;i<GameForm.KoyoListMax;i++){
								if(GameForm.KoyoList[i] == GameForm.KoyoSyainIndex){
									GameForm.StatusX = i;
								}
							}
							GameForm.StatusY = 0;
							GameForm.FormY = 0;
							GameForm.FormPageNow = 2;
							GameForm.frmGame_.AddKaiwa(LT("他にも誰か雇いますか？"),19);
						}else {
							GameForm.ModeForm = 0;
						}
					}
					if(GameForm.KeyFlag == 7) {
						if(GameForm.FormY == 0 || GameForm.FormY == 1) {
							// This count starts at slot 0, unlike the list, so it counts every
							// occupied slot. With 2 or fewer, notice caption 7 is shown instead of
							// the dismissal question, caption 200, whose YesNoX is preset to 1.
							j = 0;
							for(i=0;i<GameForm.KaishaZisyaMax;i++){
								if(GameForm.ZisyaSyain[i] >= 0){
									j ++;
								}
							}
							if(j <= 2){
								GameForm.ModeFormBack = GameForm.ModeForm;
								GameForm.ModeForm = 15;
								GameForm.ModeCaption = 7;
							}else{
								GameForm.YesNoX = 1;
								GameForm.ModeFormBack = GameForm.ModeForm;
								GameForm.ModeForm = 15;
								GameForm.ModeCaption = 200;
							}
						}
					}
				}
				else if(GameForm.FormPageNow == 2) {
					if(GameForm.KeyFlag == 2) {
						GameForm.StatusX ++;
						if(GameForm.StatusX > GameForm.KoyoListMax-1){GameForm.StatusX = 0;}
					}
					if(GameForm.KeyFlag == 4) {
						GameForm.StatusX --;
						if(GameForm.StatusX < 0){GameForm.StatusX = GameForm.KoyoListMax-1;}
					}
					if(GameForm.KeyFlag == 1) {
						GameForm.StatusY --;
						if(GameForm.FormY == 0) {
							if(GameForm.StatusY < 0) {GameForm.StatusY = 0;}
						}
						else if(GameForm.FormY == 1) {
							if(GameForm.StatusY < 0) {
								GameForm.StatusY = 0;
								GameForm.FormY = 0;
							}
						}
					}
					if(GameForm.KeyFlag == 3) {
						GameForm.StatusY ++;
						if(GameForm.FormY == 0) {
							if(GameForm.StatusY > 0) {
								GameForm.StatusY = 0;
								GameForm.FormY ++;
							}
						}
						else if(GameForm.FormY == 1) {
							GameForm.StatusY = 0;
						}
					}
					// Key 5 switches to page 8, which lists current employees using this page's
					// layout; its back key returns here.
					if(GameForm.KeyFlag == 5) {
						GameForm.FormX = 0;
						GameForm.FormY = 0;
						GameForm.StatusX = 0;
						GameForm.StatusY = 0;
						GameForm.FormPageNow = 8;
						GameForm.ListMax = 0;
						for(i=1; i<GameForm.KaishaZisyaMax; i++) {
							if(GameForm.ZisyaSyain[i] >= 0) {
								GameForm.List[GameForm.ListMax++] = i;
							}
						}
						GameForm.frmGame_.AddKaiwa(LT("現在の自社で雇用している社員を表示します。"),GameForm.ModeForm);
					}
					// Back from hiring asks caption 152 with YesNoX 0, and a yes goes to mode 0.
					if(GameForm.KeyFlag == 6) {
						GameForm.YesNoX = 0;
						GameForm.ModeFormBack = 19;
						GameForm.ModeForm = 15;
						GameForm.ModeCaption = 152;
					}
					if(GameForm.KeyFlag == 7) {
						// KoyoSyainIndex keeps the candidate. When all KaishaZisyaMax slots,
						// counted from 0, are occupied, page 1 opens in KaikoMode 1 so the player
						// dismisses someone, and caption 200 with action 5 then completes the
						// hire. Otherwise a shortfall against SyainKeiyaku opens caption 52; if
						// not, the fee goes to Calcu and CommonCode(1) runs.
						GameForm.KoyoSyainIndex = GameForm.SyainIndex;
						int flagOk = 0;
						for(i=0; i<GameForm.KaishaZisyaMax; i++) {
							if(GameForm.ZisyaSyain[i] >= 0) {
								flagOk ++;
							}
						}
						if(GameForm.KaishaZisyaMax <= flagOk) {
							GameForm.FormX = 0;
							GameForm.FormY = 0;
							GameForm.StatusX = 0;
							GameForm.StatusY = 0;
							GameForm.FormPageNow = 1;
							GameForm.KaikoMode = 1;
							GameForm.ListMax = 0;
							for(i=1; i<GameForm.KaishaZisyaMax; i++) {
								if(GameForm.ZisyaSyain[i] >= 0) {
									GameForm.List[GameForm.ListMax++] = i;
								}
							}
							GameForm.frmGame_.AddKaiwa(StringUtil.Replace(LT("人数がいっぱいです。|<0>さんを雇うには、今いる誰かを解雇しないといけません…/誰を解雇しましょう。"),GameForm.SyainName[GameForm.KoyoSyainIndex]),19);
						}
						else if(GameForm.Shikin < GameForm.SyainKeiyaku[GameForm.KoyoSyainIndex]) {
							GameForm.ModeFormBack = GameForm.ModeForm;
							GameForm.ModeForm = 15;
							GameForm.ModeCaption = 52;
						}else {
							GameForm.frmGame_.Calcu(-GameForm.SyainKeiyaku[GameForm.KoyoSyainIndex],5);
							GameForm.frmGame_.CommonCode(1, GameForm.KoyoSyainIndex,0);
						}
					}
				}
				else if(GameForm.FormPageNow == 3) {
					if(GameForm.KeyFlag == 2) {
						GameForm.StatusX ++;
						if(GameForm.StatusX > GameForm.KoyoListMax-1){GameForm.StatusX = 0;}
					}
					if(GameForm.KeyFlag == 4) {
						GameForm.StatusX --;
						if(GameForm.StatusX < 0){GameForm.StatusX = GameForm.KoyoListMax-1;}
					}
					if(GameForm.KeyFlag == 1) {
						GameForm.StatusY --;
						if(GameForm.FormY == 0) {
							if(GameForm.StatusY < 0) {GameForm.StatusY = 0;}
						}
						else if(GameForm.FormY == 1) {
							if(GameForm.StatusY < 0) {
								GameForm.StatusY = 0;
								GameForm.FormY = 0;
							}
						}
					}
					if(GameForm.KeyFlag == 3) {
						GameForm.StatusY ++;
						if(GameForm.FormY == 0) {
							if(GameForm.StatusY > 0) {
								GameForm.StatusY = 0;
								GameForm.FormY ++;
							}
						}
						else if(GameForm.FormY == 1) {
							if(GameForm.StatusY > 0) {
								GameForm.StatusY = 0;
							}
						}
					}
					if(GameForm.KeyFlag == 6) {
						// Back returns to form 40 with the item cursor saved in FormStatusX[40]
						// and FormPageY[40].
						GameForm.StatusX = GameForm.FormStatusX[40];
						GameForm.FormY = GameForm.FormPageY[40];
						GameForm.FormPageNow = 0;
						GameForm.ModeForm = 40;
					}
					if(GameForm.KeyFlag == 7) {
						GameForm.SyainIndex = GameForm.KoyoList[GameForm.StatusX];
						// An item with ItemPoint 7 changes the job. The list gets every other job
						// whose group JobTypePoint is 3 or less, or whose prerequisites are at
						// level 5: group 4 needs job levels 0 and 1, group 5 needs 2 and 3, group
						// 6 needs 4 and 5, and group 7 needs 4, 5 and 6.
						if(GameForm.ItemPoint[GameForm.ItemIndex] == 7) {
							GameForm.JobListMax = 0;
							for(i=0;i<GameForm.JobTypeMax;i++){
								if(GameForm.SyainJobType[GameForm.SyainIndex] != i) {
									if(GameForm.JobTypePoint[i] <= 3
										|| (GameForm.JobTypePoint[i] == 4 && GameForm.SyainJobLevel[GameForm.SyainIndex][0] == 5 && GameForm.SyainJobLevel[GameForm.SyainIndex][1] == 5)
										|| (GameForm.JobTypePoint[i] == 5 && GameForm.SyainJobLevel[GameForm.SyainIndex][2] == 5 && GameForm.SyainJobLevel[GameForm.SyainIndex][3] == 5)
										|| (GameForm.JobTypePoint[i] == 6 && GameForm.SyainJobLevel[GameForm.SyainIndex][4] == 5 && GameForm.SyainJobLevel[GameForm.SyainIndex][5] == 5)
										|| (GameForm.JobTypePoint[i] == 7 && GameForm.SyainJobLevel[GameForm.SyainIndex][4] == 5 && GameForm.SyainJobLevel[GameForm.SyainIndex][5] == 5 &&GameForm.SyainJobLevel[GameForm.SyainIndex][6] == 5)
									) {
										GameForm.JobList[GameForm.JobListMax++] = i;
									}
								}
							}
							GameForm.FormY = 0;
							GameForm.StatusY = 0;
							GameForm.ModeForm = 26;
						}else {
							// Other items cost KaishaData through CallItemData and are shown in
							// form 43 page 2. ChosenMode takes the ItemPoint, and KikakuItemTimeP
							// counts uses of each point within this project.
							GameForm.KaishaData -= GameForm.frmGame_.CallItemData(GameForm.ItemIndex);
							GameForm.FormPageNow = 2;
							GameForm.FormTime = 1;
							GameForm.ModeForm = 43;
							GameForm.ChosenMode = GameForm.ItemPoint[GameForm.ItemIndex];
							GameForm.GaichuSyurui = 1;
							GameForm.KikakuItemTimeP[GameForm.ItemPoint[GameForm.ItemIndex]] ++;
							for(i=0;i<5;i++){
								GameForm.GaichuParaPlus[i] = 0;
							}
							// For points 0..3 the gain falls with each use: 12+Rndm(4) on the
							// first use, 6+Rndm(3) on the second, 3+Rndm(3) on the third, then
							// Rndm(3). A matching job group raises it to 150%, and a second listed
							// group raises it to 180%; for example, 14 becomes 25 at 180%.
							if(GameForm.ItemPoint[GameForm.ItemIndex] <= 3){
								if(GameForm.KikakuItemTimeP[GameForm.ItemPoint[GameForm.ItemIndex]] == 1){
									GameForm.ChosenPoint = 12+GameForm.frmGame_.Rndm(4);
								}else if(GameForm.KikakuItemTimeP[GameForm.ItemPoint[GameForm.ItemIndex]] == 2){
									GameForm.ChosenPoint = 6+GameForm.frmGame_.Rndm(3);
								}else if(GameForm.KikakuItemTimeP[GameForm.ItemPoint[GameForm.ItemIndex]] == 3){
									GameForm.ChosenPoint = 3+GameForm.frmGame_.Rndm(3);
								}else{
									GameForm.ChosenPoint = GameForm.frmGame_.Rndm(3);
								}
								if(GameForm.ItemPoint[GameForm.ItemIndex] == 0){
									if(GameForm.JobTypePoint[GameForm.SyainJobType[GameForm.SyainIndex]] == 0){
										GameForm.ChosenPoint = GameForm.ChosenPoint*150/100;
									}
									if(GameForm.JobTypePoint[GameForm.SyainJobType[GameForm.SyainIndex]] == 4){
										GameForm.ChosenPoint = GameForm.ChosenPoint*180/100;
									}
								}else if(GameForm.ItemPoint[GameForm.ItemIndex] == 1){
									if(GameForm.JobTypePoint[GameForm.SyainJobType[GameForm.SyainIndex]] == 1){
										GameForm.ChosenPoint = GameForm.ChosenPoint*150/100;
									}
									if(GameForm.JobTypePoint[GameForm.SyainJobType[GameForm.SyainIndex]] == 5){
										GameForm.ChosenPoint = GameForm.ChosenPoint*180/100;
									}
								}else if(GameForm.ItemPoint[GameForm.ItemIndex] == 2){
									if(GameForm.JobTypePoint[GameForm.SyainJobType[GameForm.SyainIndex]] == 2){
										GameForm.ChosenPoint = GameForm.ChosenPoint*150/100;
									}
									if(GameForm.JobTypePoint[GameForm.SyainJobType[GameForm.SyainIndex]] == 7){
										GameForm.ChosenPoint = GameForm.ChosenPoint*180/100;
									}
								}else if(GameForm.ItemPoint[GameForm.ItemIndex] == 3){
									if(GameForm.JobTypePoint[GameForm.SyainJobType[GameForm.SyainIndex]] == 3){
										GameForm.ChosenPoint = GameForm.ChosenPoint*150/100;
									}
									if(GameForm.JobTypePoint[GameForm.SyainJobType[GameForm.SyainIndex]] == 7){
										GameForm.ChosenPoint = GameForm.ChosenPoint*180/100;
									}
								}
								// The gain is cut so the parameter reaches at most the order
								// target (KikakuMode 5), the hardware target (modes 7 and 8), or
								// 999.
								if(GameForm.KikakuMode == 5) {
									if(GameForm.KikakuPara[GameForm.ChosenMode] + GameForm.ChosenPoint >
										GameForm.ZyuchuPara[GameForm.KikakuZyuchu][GameForm.ChosenMode]) {
										GameForm.ChosenPoint = GameForm.ZyuchuPara[GameForm.KikakuZyuchu][GameForm.ChosenMode] - GameForm.KikakuPara[GameForm.ChosenMode];
									}
								}else if(GameForm.KikakuMode == 7 || GameForm.KikakuMode == 8) {
									if(GameForm.KikakuPara[GameForm.ChosenMode] + GameForm.ChosenPoint > 
										GameForm.KikakuNewHardPara[GameForm.ChosenMode]) {
										GameForm.ChosenPoint = GameForm.KikakuNewHardPara[GameForm.ChosenMode] - GameForm.KikakuPara[GameForm.ChosenMode];
									}
								}else {
									if(GameForm.KikakuPara[GameForm.ChosenMode] + GameForm.ChosenPoint > 999) {
										GameForm.ChosenPoint = 999 - GameForm.KikakuPara[GameForm.ChosenMode];
									}
								}
							}
							else if(GameForm.ItemPoint[GameForm.ItemIndex] == 4){
								if( Config.PRINT ){
									GameForm.frmGame_.Print(GameForm.ItemName[GameForm.ItemIndex] + " " + GameForm.KikakuItemTimeP[GameForm.ItemPoint[GameForm.ItemIndex]] + "回目");
								}
								// Point 4 lowers KikakuPara[4]. The amount is half of
								// KikakuPara[4] plus Rndm(5) on the first use, a quarter plus
								// Rndm(3) on the second, 2+Rndm(3) on the third, and 0 afterwards,
								// never more than KikakuPara[4]. Form 25 subtracts it through
								// EventActionMode 8.
								j = 0;
								if(GameForm.KikakuItemTimeP[GameForm.ItemPoint[GameForm.ItemIndex]] == 1){
									j = GameForm.KikakuPara[4]/2+GameForm.frmGame_.Rndm(5);
								}else if(GameForm.KikakuItemTimeP[GameForm.ItemPoint[GameForm.ItemIndex]] == 2){
									j = GameForm.KikakuPara[4]/4+GameForm.frmGame_.Rndm(3);
								}else if(GameForm.KikakuItemTimeP[GameForm.ItemPoint[GameForm.ItemIndex]] == 3){
									j = 2+GameForm.frmGame_.Rndm(3);
								}
								if(GameForm.KikakuPara[4] < j){j = GameForm.KikakuPara[4];}
								GameForm.ChosenPoint = j;
							}
							else if(GameForm.ItemPoint[GameForm.ItemIndex] == 5){
								// Point 5 makes 2, 1+Rndm(2) or Rndm(2) attempts, depending on the
								// use count. Each attempt marks one random slot with ZisyaSyain
								// above 0 that is not yet marked by setting its ZisyaYoyakuHonou
								// to 1. ChosenPoint counts the marks actually made.
								j = 0;
								if(GameForm.KikakuItemTimeP[GameForm.ItemPoint[GameForm.ItemIndex]] == 1){
									j = 2;
								}else if(GameForm.KikakuItemTimeP[GameForm.ItemPoint[GameForm.ItemIndex]] == 2){
									j = 1+GameForm.frmGame_.Rndm(2);
								}else {
									j = GameForm.frmGame_.Rndm(2);
								}
								GameForm.ChosenPoint = 0;
								for(int loop=0;loop<j;loop++){
									GameForm.ListMax = 0;
									for(i=1;i<GameForm.KaishaZisyaMax;i++){
										if(GameForm.ZisyaSyain[i] > 0 && GameForm.ZisyaYoyakuHonou[i] == 0){
											GameForm.List[GameForm.ListMax ++] = i;
										}
									}
									if(GameForm.ListMax > 0){
										GameForm.ZisyaYoyakuHonou[GameForm.List[GameForm.frmGame_.Rndm(GameForm.ListMax)]] = 1;
										GameForm.ChosenPoint ++;
									}
								}
							}
						}
					}
				}
				else if(GameForm.FormPageNow == 4) {
					// With DebugMode[0] at 1, key 5 sets the four SyainPara values of SyainIndex
					// to 400.
					if(GameForm.DebugMode[0] == 1 && GameForm.KeyFlag == 5) {
						for(i=0; i<4; i++) {
							GameForm.SyainPara[GameForm.SyainIndex][i] = 400;
						}
					}
					if(GameForm.KeyFlag == 2) {
						GameForm.StatusX ++;
						if(GameForm.StatusX > GameForm.KoyoListMax-1){GameForm.StatusX = 0;}
					}
					if(GameForm.KeyFlag == 4) {
						GameForm.StatusX --;
						if(GameForm.StatusX < 0){GameForm.StatusX = GameForm.KoyoListMax-1;}
					}
					if(GameForm.KeyFlag == 1) {
						GameForm.StatusY --;
						if(GameForm.FormY == 0) {
							if(GameForm.StatusY < 0) {GameForm.StatusY = 0;}
						}
						else if(GameForm.FormY == 1) {
							if(GameForm.StatusY < 0) {
								GameForm.StatusY = 0;
								GameForm.FormY = 0;
							}
						}
					}
					if(GameForm.KeyFlag == 3) {
						GameForm.StatusY ++;
						if(GameForm.FormY == 0) {
							if(GameForm.StatusY > 0) {
								GameForm.StatusY = 0;
								GameForm.FormY ++;
							}
						}
						else if(GameForm.FormY == 1) {
							if(GameForm.StatusY > 0) {
								GameForm.StatusY = 0;
							}
						}
					}
					if(GameForm.KeyFlag == 6) {
						GameForm.ModeForm = 0;
					}
					if(GameForm.KeyFlag == 7) {
						// The cursor is saved in the slot-19 arrays so form 47's back key can
						// restore it. List gets training courses whose EduOffice is at most
						// KaishaOffice.
						GameForm.SyainIndex = GameForm.KoyoList[GameForm.StatusX];
						GameForm.FormStatusX[19] = GameForm.StatusX;
						GameForm.FormStatusY[19] = GameForm.StatusY;
						GameForm.FormPageY[19] = GameForm.FormY;
						GameForm.ListMax = 0;
						for(i=0;i<GameForm.EduMax;i++){
							if(GameForm.EduOffice[i] <= GameForm.KaishaOffice){
								GameForm.List[GameForm.ListMax ++] = i;
							}
						}
						GameForm.FormX = 0;
						GameForm.FormPageNow = 0;
						GameForm.StatusX = 0;
						GameForm.StatusY = 0;
						GameForm.ModeForm = 47;
					}
				}
				else if(GameForm.FormPageNow == 5 || GameForm.FormPageNow == 6 || GameForm.FormPageNow == 7) {
					if(GameForm.KeyFlag == 2) {
						GameForm.StatusX ++;
						if(GameForm.StatusX > GameForm.KoyoListMax-1){GameForm.StatusX = 0;}
					}
					if(GameForm.KeyFlag == 4) {
						GameForm.StatusX --;
						if(GameForm.StatusX < 0){GameForm.StatusX = GameForm.KoyoListMax-1;}
					}
					if(GameForm.KeyFlag == 1) {
						GameForm.StatusY --;
						if(GameForm.FormY == 0) {
							if(GameForm.StatusY < 0) {GameForm.StatusY = 0;}
						}
						else if(GameForm.FormY == 1) {
							if(GameForm.StatusY < 0) {
								GameForm.StatusY = 0;
								GameForm.FormY = 0;
							}
						}
					}
					if(GameForm.KeyFlag == 3) {
						GameForm.StatusY ++;
						if(GameForm.FormY == 0) {
							if(GameForm.StatusY > 0) {
								GameForm.StatusY = 0;
								GameForm.FormY ++;
							}
						}
						else if(GameForm.FormY == 1) {
							if(GameForm.StatusY > 0) {
								GameForm.StatusY = 0;
							}
						}
					}
					if(GameForm.KeyFlag == 6) {
						// Back on the planner page returns the KikakuHiyou taken in form 13 or 45,
						// clears the project flag, and goes back to 13 or 45 according to
						// KikakuSeries. On the graphics and music pages, back asks cancel caption
						// 153 instead.
						if(GameForm.FormPageNow == 5) {
							GameForm.Shikin += GameForm.KikakuHiyou;
							GameForm.KikakuSigotoNow = 0;
							GameForm.InfoIndex = 0;
							if(GameForm.KikakuSeries == -1){
								GameForm.ModeForm = 13;
							}else{
								GameForm.ModeForm = 45;
							}
						}else {
							GameForm.YesNoX = 1;
							GameForm.ModeFormBack = GameForm.ModeForm;
							GameForm.ModeForm = 15;
							GameForm.ModeCaption = 153;
						}
					}
					if(GameForm.KeyFlag == 7) {
						GameForm.SyainIndex = GameForm.KoyoList[GameForm.StatusX];
						// A staff member with SyainHiyou above 0 needs at least that much Shikin;
						// a fee of 0 always passes.
						if(GameForm.SyainHiyou[GameForm.SyainIndex] > 0 && GameForm.Shikin < GameForm.SyainHiyou[GameForm.SyainIndex]) {
							GameForm.ModeFormBack = GameForm.ModeForm;
							GameForm.ModeForm = 15;
							GameForm.ModeCaption = 52;
						}else {
							// a collects up to 32 human indexes that are enabled, have
							// HumanFukiTime 0, HumanSyurui 0 and HumanStop 1, stand on point 0..8,
							// and belong to an employee with SyainPoint above 0. j ends as their
							// count, and on the planner page one of them gets a speech bubble.
							int[] a = new int[32];
							for(i=0,j=0; i<GameForm.HumanMax; i++) {
								if(GameForm.HumanEnabled[i] > 0) {
									if(GameForm.HumanFukiTime[i] == 0 && GameForm.HumanSyurui[i] == 0 && GameForm.HumanStop[i] == 1) {
										if(GameForm.HumanNowPoint[i] >= 0 && GameForm.HumanNowPoint[i] <= 8) {
											if(GameForm.SyainPoint[GameForm.ZisyaSyain[GameForm.HumanZisya[i]]] > 0) {
												a[j++] = i;
											}
										}
									}
								}
							}
							for(i=0;i<5;i++){
								GameForm.GaichuParaPlus[i] = 0;
							}
							// KikakuDevSyain[0] holds this project's staff by role FormPageNow-5
							// (0, 1 or 2), and rows 1 and 2 hold the previous two projects,
							// shifted by form 51. Matching both rows gives 2, only row 1 gives 1,
							// and only row 2 gives 3; texts for 2 and 3 differ from the rest.
							GameForm.KikakuDevSyain[0][GameForm.FormPageNow-5] = GameForm.SyainIndex;
							GameForm.KikakuRenzokuSyain = 0;
							if(GameForm.SyainIndex == GameForm.KikakuDevSyain[1][GameForm.FormPageNow-5] &&
									GameForm.SyainIndex == GameForm.KikakuDevSyain[2][GameForm.FormPageNow-5]) {
								GameForm.KikakuRenzokuSyain = 2;
							}
							else if(GameForm.SyainIndex == GameForm.KikakuDevSyain[1][GameForm.FormPageNow-5]) {
								GameForm.KikakuRenzokuSyain = 1;
							}
							else if(GameForm.SyainIndex == GameForm.KikakuDevSyain[2][GameForm.FormPageNow-5]) {
								GameForm.KikakuRenzokuSyain = 3;
							}
							if(GameForm.FormPageNow == 5) {	//企画
								//歴史の記録
								GameForm.KumiKakoZyanruNaiyo[GameForm.ZyanruPoint[GameForm.KikakuZyanru]][GameForm.NaiyoPoint[GameForm.KikakuNaiyo]] ++;
								GameForm.KumiKakoZyanruNaiyo[GameForm.ZyanruPoint[GameForm.KikakuZyanru]][GameForm.NaiyoPoint[GameForm.KikakuNaiyo]] %= 99;
								if(j > 0) {
									int x = a[GameForm.frmGame_.Rndm(j)];
									GameForm.frmGame_.CallFuki(x,16,40,0,1);
								}
								GameForm.KaishaProjectMax ++;
								// Shikin first gets back the direct deduction made in form 13 or
								// 45; then KikakuHiyou and the planner's SyainHiyou are passed to
								// Calcu as negative amounts.
								GameForm.Shikin += GameForm.KikakuHiyou;
								GameForm.frmGame_.Calcu(-GameForm.KikakuHiyou,0);
								GameForm.frmGame_.Calcu(-GameForm.SyainHiyou[GameForm.SyainIndex],0);
								buf = "";
								// CommonCode(2) refills List. Once GameMax is 2 or more, the
								// repeat flags compare the new genre and content with the games at
								// List[0] and List[1], using the same 2/1/3 coding as
								// KikakuRenzokuSyain.
								GameForm.frmGame_.CommonCode(2);
								for(i=0; i<GameForm.ListMax; i++) {
									if( Config.PRINT ){
										GameForm.frmGame_.Print(GameForm.GameTitle[GameForm.List[i]] + " " + GameForm.ZyanruName[GameForm.GameZyanru[GameForm.List[i]]]
										          + " " + GameForm.NaiyoName[GameForm.GameNaiyo[GameForm.List[i]]]);
									}
								}
								GameForm.KikakuRenzokuZyanru = 0;
								GameForm.KikakuRenzokuNaiyo = 0;
								if(GameForm.GameMax >= 2){
									if(GameForm.KikakuZyanru == GameForm.GameZyanru[GameForm.List[0]] && GameForm.KikakuZyanru == GameForm.GameZyanru[GameForm.List[1]]){
										GameForm.KikakuRenzokuZyanru = 2;
									}else if(GameForm.KikakuZyanru == GameForm.GameZyanru[GameForm.List[0]]){
										GameForm.KikakuRenzokuZyanru = 1;
									}else if(GameForm.KikakuZyanru == GameForm.GameZyanru[GameForm.List[1]]){
										GameForm.KikakuRenzokuZyanru = 3;
									}
									if(GameForm.KikakuNaiyo == GameForm.GameNaiyo[GameForm.List[0]] && GameForm.KikakuNaiyo == GameForm.GameNaiyo[GameForm.List[1]]){
										GameForm.KikakuRenzokuNaiyo = 2;
									}else if(GameForm.KikakuNaiyo == GameForm.GameNaiyo[GameForm.List[0]]){
										GameForm.KikakuRenzokuNaiyo = 1;
									}else if(GameForm.KikakuNaiyo == GameForm.GameNaiyo[GameForm.List[1]]){
										GameForm.KikakuRenzokuNaiyo = 3;
									}
								}
								if(GameForm.KikakuRenzokuSyain == 2){
									buf = LT("おっと、また私の企画ですか…ちょっと連続すぎて、力が発揮できるか心配です…");
								}else if(GameForm.KikakuRenzokuSyain == 3){
									buf = StringUtil.Replace(LT("ちょうど<0>のための良い案が浮かんでいたんですよ!!思う存分能力を発揮できそうです。"),GameForm.NaiyoName[GameForm.KikakuNaiyo]);
								}else{
									k = GameForm.frmGame_.Rndm(4);
									if(k == 0){
										buf = StringUtil.Replace(LT("かしこまりました。|わたしが温めていたすばらしい<0>向けのゲームを作ります!!"),GameForm.ZyanruName[GameForm.KikakuZyanru]);
									}else if(k == 1){
										buf = StringUtil.Replace(LT("<0>のゲームですね。今までにない新しいものになるよう頑張ります!!"),GameForm.NaiyoName[GameForm.KikakuNaiyo]);
									}else if(k == 2){
										buf = StringUtil.Replace(LT("了解しました。|<0>といえば私の得意ｼﾞｬﾝﾙですので、お任せ下さい。"),GameForm.ZyanruName[GameForm.KikakuZyanru]);
									}else if(k == 3){
										buf = StringUtil.Replace(LT("なるほど、|<0>のゲームですね…。|はい、きっと面白いものを考えてみせます!!"),GameForm.ZyanruName[GameForm.KikakuZyanru]);
									}
								}
								// All three pages continue to form 43 page 3 through the dialogue.
								// FormX 0, 1 or 2 tells that page the role, and only FormX 0
								// continues with CommonCode(12).
								GameForm.FormPageNow = 3;
								GameForm.FormTime = 0;
								GameForm.FormX = 0;
								GameForm.frmGame_.AddKaiwa(buf,43,1,14,4,GameForm.SyainName[GameForm.SyainIndex],GameForm.SyainFaceG[GameForm.SyainIndex],GameForm.SyainBodyG[GameForm.SyainIndex]);
							}
							else if(GameForm.FormPageNow == 6) {	//ｸﾞﾗﾌｨｯｸ
								// Graphics and music fees go to Calcu and are also added to
								// KikakuHiyou; the planner fee is not added.
								GameForm.frmGame_.Calcu(-GameForm.SyainHiyou[GameForm.SyainIndex],0);
								GameForm.KikakuHiyou += GameForm.SyainHiyou[GameForm.SyainIndex];
								buf = "";
								if(GameForm.KikakuRenzokuSyain == 2){
									buf = LT("おっと、また私の絵ですか…ちょっと連続すぎて、力が発揮できるか心配です…");
								}else if(GameForm.KikakuRenzokuSyain == 3){
									buf = StringUtil.Replace(LT("ちょうど<0>のための良い絵が浮かんでいたんですよ!!思う存分能力を発揮できそうです。"),GameForm.NaiyoName[GameForm.KikakuNaiyo]);
								}else if(GameForm.SyainSyurui[GameForm.SyainIndex] == 0) {
									k = GameForm.frmGame_.Rndm(3);
									if(k == 0){
										string bufx = GameForm.KaishaName+"\t"+GameForm.NaiyoName[GameForm.KikakuNaiyo];
										buf = StringUtil.Replace(LT("あら、ついにこの日が来ましたか!!<0>発展のために『<1>』の絵を頑張ります。"),bufx);
									}else if(k == 1){
										buf = StringUtil.Replace(LT("『<0>』のゲームですね、これは面白そうだ!!/気合いを入れて描きますのでお楽しみに。"),GameForm.NaiyoName[GameForm.KikakuNaiyo]);
									}else if(k == 2){
										buf = StringUtil.Replace(LT("ゲーム内容は『<0>』ですか…売れるかわかりませんけど、仕事なので描きます。"),GameForm.NaiyoName[GameForm.KikakuNaiyo]);
									}
								}else {
									buf = StringUtil.Replace(LT("わたしに注文して頂けるとは光栄です。『<0>』にぴったりなデザインをしたいと思います。"),GameForm.NaiyoName[GameForm.KikakuNaiyo]);
								}
								GameForm.FormPageNow = 3;
								GameForm.FormTime = 0;
								GameForm.FormX = 1;
								GameForm.frmGame_.AddKaiwa(buf,43,1,14,4,GameForm.SyainName[GameForm.SyainIndex],GameForm.SyainFaceG[GameForm.SyainIndex],GameForm.SyainBodyG[GameForm.SyainIndex]);
							}
							else if(GameForm.FormPageNow == 7) {	//音楽
								GameForm.frmGame_.Calcu(-GameForm.SyainHiyou[GameForm.SyainIndex],0);
								GameForm.KikakuHiyou += GameForm.SyainHiyou[GameForm.SyainIndex];
								buf = "";
								if(GameForm.KikakuRenzokuSyain == 2){
									buf = LT("おっと、また私の音楽ですか…ちょっと連続すぎて、力が発揮できるか心配です…");
								}else if(GameForm.KikakuRenzokuSyain == 3){
									buf = StringUtil.Replace(LT("ちょうど<0>のための良い曲が浮かんでいたんですよ!!思う存分能力を発揮できそうです。"),GameForm.NaiyoName[GameForm.KikakuNaiyo]);
								}else if(GameForm.SyainSyurui[GameForm.SyainIndex] == 0) {
									buf = StringUtil.Replace(LT("ついに私の出番ですね!!|『<0>』のゲーム性をいかす音楽を頑張ります。"),GameForm.NaiyoName[GameForm.KikakuNaiyo]);
								}else {
									buf = StringUtil.Replace(LT("わかりました。『<0>』のイメージに合った音楽になるよう頑張ります。"),GameForm.NaiyoName[GameForm.KikakuNaiyo]);
								}
								GameForm.FormPageNow = 3;
								GameForm.FormTime = 0;
								GameForm.FormX = 2;
								GameForm.frmGame_.AddKaiwa(buf,43,1,14,4,GameForm.SyainName[GameForm.SyainIndex],GameForm.SyainFaceG[GameForm.SyainIndex],GameForm.SyainBodyG[GameForm.SyainIndex]);
							}
						}
					}
				}
				else if(GameForm.FormPageNow == 8) {
					if(GameForm.KeyFlag == 2) {
						GameForm.StatusX ++;
						if(GameForm.StatusX > GameForm.ListMax-1){GameForm.StatusX = 0;}
					}
					if(GameForm.KeyFlag == 4) {
						GameForm.StatusX --;
						if(GameForm.StatusX < 0){GameForm.StatusX = GameForm.ListMax-1;}
					}
					if(GameForm.KeyFlag == 1) {
						GameForm.StatusY --;
						if(GameForm.FormY == 0) {
							if(GameForm.StatusY < 0) {GameForm.StatusY = 0;}
						}
						else if(GameForm.FormY == 1) {
							if(GameForm.StatusY < 0) {
								GameForm.StatusY = 0;
								GameForm.FormY = 0;
							}
						}
					}
					if(GameForm.KeyFlag == 3) {
						GameForm.StatusY ++;
						if(GameForm.FormY == 0) {
							if(GameForm.StatusY > 0) {
								GameForm.StatusY = 0;
								GameForm.FormY ++;
							}
						}
						else if(GameForm.FormY == 1) {
							if(GameForm.StatusY > 0) {
								GameForm.StatusY = 0;
							}
						}
					}
					if(GameForm.KeyFlag == 6) {
						GameForm.StatusX = 0;
						GameForm.StatusY = 0;
						GameForm.FormY = 0;
						GameForm.FormPageNow = 2;
						GameForm.frmGame_.AddKaiwa(LT("他にも誰か雇いますか？"),19);
					}
				}
				// SoftKeyChange runs after every page of form 19.
				GameForm.frmGame_.SoftKeyChange();
				return;
			}

			#endregion

			//////////////////////////////////////////////////
			#region 社内データ管理画面
			//////////////////////////////////////////////////
			
			if(GameForm.ModeForm == 20) {
				// In category 1, keys 2 and 4 cycle FormY over 0..2. Back returns to form 32 with
				// StatusY set to the category, so that form's cursor is restored.
				if(GameForm.StatusX == 1) {
					if(GameForm.KeyFlag == 2) {
						GameForm.FormY ++;
						if(GameForm.FormY > 2){GameForm.FormY = 0;}
					}
					if(GameForm.KeyFlag == 4) {
						GameForm.FormY --;
						if(GameForm.FormY < 0){GameForm.FormY = 2;}
					}
				}
				if(GameForm.KeyFlag == 6){
					GameForm.ModeForm = 32;
					GameForm.StatusY = GameForm.StatusX;
				}
				return;
			}

			#endregion

			//////////////////////////////////////////////////
			#region ハード関連データ
			//////////////////////////////////////////////////
			
			if(GameForm.ModeForm == 21) {
				// StatusX cycles through HardList. FormPageNow identifies the caller: 0 for form
				// 13, 1 for form 32, 2 for form 45, and 3 for mode 0.
				if(GameForm.KeyFlag == 2) {
					GameForm.StatusX ++;
					if(GameForm.StatusX > GameForm.HardListMax-1){GameForm.StatusX = 0;}
				}
				if(GameForm.KeyFlag == 4) {
					GameForm.StatusX --;
					if(GameForm.StatusX < 0){GameForm.StatusX = GameForm.HardListMax-1;}
				}
				if(GameForm.FormPageNow == 0) {
					if(GameForm.KeyFlag == 6) {
						GameForm.ModeForm = 13;
						GameForm.StatusY = 0;
					}
					if(GameForm.KeyFlag == 7) {
						GameForm.HardIndex = GameForm.HardList[GameForm.StatusX];
						// Without a license: if no game is released yet a message is shown, if
						// HardLicenseNedan exceeds Shikin caption 52 opens, and otherwise the
						// license question, caption 201, opens. With a license, the hardware
						// becomes KikakuHard.
						if(GameForm.HardLicenseHave[GameForm.HardIndex] == 0) {
							if(GameForm.GameMax == 0) {
								GameForm.frmGame_.AddKaiwa(LT("まだゲームを発売したことがないのに、ライセンス交渉は無謀です。/まずはパソコンゲームの開発を行ってみましょう。"),GameForm.ModeForm);
							}else if(GameForm.HardLicenseNedan[GameForm.HardIndex] > GameForm.Shikin) {
								GameForm.ModeFormBack = GameForm.ModeForm;
								GameForm.ModeForm = 15;
								GameForm.ModeCaption = 52;
							}else {
								GameForm.YesNoX = 0;
								GameForm.ModeFormBack = GameForm.ModeForm;
								GameForm.ModeForm = 15;
								GameForm.ModeCaption = 201;
							}
						}else {
							GameForm.KikakuHard = GameForm.HardList[GameForm.StatusX];
							GameForm.StatusY = 0;
							GameForm.ModeForm = 13;
						}
					}
				}
				else if(GameForm.FormPageNow == 1) {
					if(GameForm.KeyFlag == 6) {
						GameForm.ModeForm = 32;
					}
				}
				else if(GameForm.FormPageNow == 2) {	//ボツ企画とか
					if(GameForm.KeyFlag == 6) {
						GameForm.ModeForm = 45;
						GameForm.StatusY = 0;
					}
					if(GameForm.KeyFlag == 7) {
						GameForm.HardIndex = GameForm.HardList[GameForm.StatusX];
						// From form 45 the license question opens without the game-count and price
						// checks that page 0 makes.
						if(GameForm.HardLicenseHave[GameForm.HardIndex] == 0) {
							GameForm.YesNoX = 0;
							GameForm.ModeFormBack = GameForm.ModeForm;
							GameForm.ModeForm = 15;
							GameForm.ModeCaption = 201;
						}else {
							GameForm.KikakuHard = GameForm.HardList[GameForm.StatusX];
							GameForm.StatusY = 0;
							GameForm.ModeForm = 45;
						}
					}
				}
				else if(GameForm.FormPageNow == 3) {
					if(GameForm.KeyFlag == 6) {
						GameForm.ModeForm = 0;
					}
				}
				return;
			}

			#endregion

			//////////////////////////////////////////////////
			#region 受注開発の完成の成否
			//////////////////////////////////////////////////
			
			if(GameForm.ModeForm == 22) {
				// This runs once per result, because it requires FormUnload 1 and resets it.
				// GameMax counts the release, and HelpTalk[4] is set when GameMax equals
				// GameEnabled.Length. The project's HoukouPoint values are added to
				// KaishaHoukouData.
				if(GameForm.KeyFlag == 7 && GameForm.FormUnload == 1) {
					GameForm.FormUnload = 0;
					GameForm.GameMax ++;
					if(GameForm.GameEnabled.Length == GameForm.GameMax && GameForm.HelpTalk[4] == 0){
						GameForm.HelpTalk[4] = 1;
					}
					GameForm.EventCall[19] = GameForm.TimeDay;
					GameForm.EventCall[20] = 0;
					for(i=0; i<8; i++) {
						GameForm.KaishaHoukouData[i] += GameForm.HoukouPoint[i];
					}
					// A GameCrossTen of 32 or more shows the hall banner and raises KaishaDendou;
					// EventActionMode 3 makes form 25 add the follow-up message. Otherwise the
					// text follows score bands up to 10, 16, 20, 24, 28 and 30, and the band from
					// 31 to 32 is reached only by 31. A sequel that misses gets one fixed text.
					if(GameForm.GameCrossTen[GameForm.GameIndex] >= 32) {
						GameForm.frmGame_.SoundPlay(1,1);
						GameForm.KaishaDendou ++;
						GameForm.frmGame_.AddKaiwa(LT("殿堂入りを果たしました!!|大きな売上の伸びが|期待できますね!!"),0,0,14,3);
						GameForm.EventGraphic = 0;
						GameForm.frmGame_.EventGChange(4,GameForm.EventGraphic);
						GameForm.EventModoriForm = 0;
						GameForm.EventActionMode = 3;
						GameForm.ModeForm = 25;
					}
					else {
						buf = "";
						if(GameForm.KikakuSeries == -1){
							if(GameForm.GameCrossTen[GameForm.GameIndex] <= 10) {
								buf += LT("低い点数でした…|次こそはもっと点数が高いゲームになるように頑張りましょう。");
							}
							else if(GameForm.GameCrossTen[GameForm.GameIndex] <= 16) {
								buf += LT("ちょっと低い点数ですが…|もしかしたらユーザーは買ってくれるかもしれません。/売れることを願いましょう!!");
							}
							else if(GameForm.GameCrossTen[GameForm.GameIndex] <= 20) {
								buf += LT("低い点数ですが…|まあ雑誌の評価ですから、あまり気にせず販売を待ちましょう!!");
							}
							else if(GameForm.GameCrossTen[GameForm.GameIndex] <= 24) {
								buf += LT("もう一歩でしたね、|宣伝の具合によっては良く売れるかもしれません!!");
							}
							else if(GameForm.GameCrossTen[GameForm.GameIndex] <= 28) {
								buf += LT("なかなかな点数ですね!!|はたしてどのくらい売れるか楽しみです。");
							}
							else if(GameForm.GameCrossTen[GameForm.GameIndex] <= 30) {
								buf += LT("かなり高得点でしたね!!|次の作品こそは殿堂入りを狙いましょう。");
							}
							else if(GameForm.GameCrossTen[GameForm.GameIndex] <= 32) {
								buf += LT("あと一歩で殿堂入りでしたね!!|これだけの点数だと売上にも期待が持てそうです。");
							}
						}else{
							//続編
							buf += LT("殿堂入りできませんでした…|これでこのシリーズは今回で終了となってしまいます……");
						}
						GameForm.frmGame_.AddKaiwa(buf,0);
					}
				}
				return;
			}

			#endregion

			//////////////////////////////////////////////////
			#region 過去の制作リスト
			//////////////////////////////////////////////////
			
			if(GameForm.ModeForm == 23) {
				if(GameForm.KeyFlag == 2) {
					GameForm.StatusX ++;
					if(GameForm.StatusX > GameForm.ListMax-1){GameForm.StatusX = 0;}
				}
				if(GameForm.KeyFlag == 4) {
					GameForm.StatusX --;
					if(GameForm.StatusX < 0){GameForm.StatusX = GameForm.ListMax-1;}
				}
				// Page 0 returns to ModeFormBack on back or confirm, and reopens page 5 when that
				// form is 16. Page 1 copies the title's genre and content into the plan and
				// returns to form 45 row 1.
				if(GameForm.FormPageNow == 0) {
					if(GameForm.KeyFlag == 6 || GameForm.KeyFlag == 7){
						GameForm.ModeForm = GameForm.ModeFormBack;
						if(GameForm.ModeForm == 16){
							GameForm.FormPageNow = 5;
						}
					}
				}
				else if(GameForm.FormPageNow == 1) {
					if(GameForm.KeyFlag == 6) {
						GameForm.StatusY = 1;
						GameForm.ModeForm = 45;
					}
					if(GameForm.KeyFlag == 7) {
						GameForm.KikakuSeries = GameForm.List[GameForm.StatusX];
						GameForm.KikakuZyanru = GameForm.GameZyanru[GameForm.KikakuSeries];
						GameForm.KikakuNaiyo = GameForm.GameNaiyo[GameForm.KikakuSeries];
						GameForm.StatusY = 1;
						GameForm.ModeForm = 45;
					}
				}
				return;
			}

			#endregion

			//////////////////////////////////////////////////
			#region 重要帯イベント
			//////////////////////////////////////////////////
			
			if(GameForm.ModeForm == 25) {
				// The yes/no choice toggles only on the last page and only while EventYesNo is 0
				// or more; the -1 set at the end below disables it.
				if(GameForm.KeyFlag == 2 || GameForm.KeyFlag == 4) {
					if(GameForm.KaiwaPage >= (GameForm.KaiwaMax-1)/3 && GameForm.EventYesNo >= 0) {
						GameForm.EventYesNo ++;
						GameForm.EventYesNo %= 2;
					}
				}
				// Confirm is accepted only once EventTextTime reaches 17. Pages hold three lines,
				// so the last page is (KaiwaMax-1)/3; for example, KaiwaMax 7 gives pages 0..2.
				// When KaiwaPage reaches EventNextLoad, the picture switches to EventNextGraph.
				if(GameForm.KeyFlag == 7 && GameForm.EventTextTime >= 17) {
					if(GameForm.KaiwaPage < (GameForm.KaiwaMax-1)/3) {
						GameForm.EventTextTime = 0;
						GameForm.KaiwaPage ++;
						if(GameForm.EventNextLoad == GameForm.KaiwaPage) {
							GameForm.EventGraphic = GameForm.EventNextGraph;
							GameForm.frmGame_.EventGChange(4,GameForm.EventGraphic);
						}
					}else {
						GameForm.EventStringCenter = 0;
						GameForm.EventNextLoad = 0;
						GameForm.KaiwaPage = 0;
						// Pending money goes to Calcu before the step for the current
						// EventActionMode.
						if(GameForm.EventNextShikin != 0) {
							GameForm.frmGame_.Calcu(GameForm.EventNextShikin,GameForm.EventNextShikinMode);
						}
						GameForm.EventNextShikin = 0;
						// EventActionMode picks the follow-up. Mode 0 returns to EventModoriForm
						// and starts SoundNextBGM if one is set. Mode 1 on yes sends the
						// employee's human to goal 10 with HumanMode 8 and resets its visitor, and
						// on no shows bubble 23. Mode 2 handles the office move, 3 adds the hall
						// message, 5 returns to form 21, 6 clears EventCall[3], and 7 and 8
						// subtract ChosenPoint from KikakuPara[ChosenMode] or KikakuPara[4].
						if(GameForm.EventActionMode == 0) {
							GameForm.ModeForm = GameForm.EventModoriForm;
							if(GameForm.SoundNextBGM > 0) {
								GameForm.SoundBGM = GameForm.SoundNextBGM;
								GameForm.SoundNextBGM = 0;
								GameForm.frmGame_.SoundPlay(0,GameForm.SoundBGM);
							}
							GameForm.EventActionMode = 0;
						}
						else if(GameForm.EventActionMode == 1) {
							if(GameForm.EventYesNo == 0) {
								GameForm.HumanGoalPoint[GameForm.SyainHuman[GameForm.SyainIndex]] = 10;
								GameForm.HumanMode[GameForm.SyainHuman[GameForm.SyainIndex]] = 8;
								GameForm.VisitorMode[GameForm.HumanVisitor[GameForm.SyainHuman[GameForm.SyainIndex]]] = 0;
								GameForm.VisitorTime[GameForm.HumanVisitor[GameForm.SyainHuman[GameForm.SyainIndex]]] = 0;
								GameForm.ModeForm = 0;
							}else {
								GameForm.frmGame_.CallFuki(GameForm.SyainHuman[GameForm.SyainIndex],23,40,0,1);
								GameForm.ModeForm = 0;
							}
						}
						else if(GameForm.EventActionMode == 2) {
							if(GameForm.EventYesNo == 0) {
								// On yes, OfficeHikkosiHiyou of the current office is charged and
								// the office index advances with wrap, (KaishaOffice+1)%3. Action
								// 25 then shows the expansion banner.
								GameForm.frmGame_.Calcu(-GameForm.OfficeHikkosiHiyou[GameForm.KaishaOffice],6);
								GameForm.KaishaOffice ++;
								GameForm.KaishaOffice %= 3;
								GameForm.frmGame_.EventGChange(0,GameForm.KaishaOffice);
								GameForm.frmGame_.CallHikkosi(GameForm.KaishaOffice,1);
								buf = LT("新しい事務所に引っ越しました。");
								GameForm.frmGame_.AddKaiwa(buf,0);
								GameForm.KaiwaNextAction = 25;
							}else {
								GameForm.ModeForm = 0;
							}
						}
						else if(GameForm.EventActionMode == 3) {
							GameForm.frmGame_.AddKaiwa(LT("殿堂入りおめでとうございます。発売が楽しみですね。|これでこのゲームの続編も開発可能になりました。"),0);
						}
						else if(GameForm.EventActionMode == 5) {	//ハードライセンス完成
							GameForm.frmGame_.EventGChange(4,7);
							GameForm.ModeForm = 21;
						}
						else if(GameForm.EventActionMode == 6) {
							GameForm.EventCall[3] = 0;
							GameForm.ModeForm = 0;
						}
						else if(GameForm.EventActionMode == 7) {
							GameForm.KikakuPara[GameForm.ChosenMode] -= GameForm.ChosenPoint;
							GameForm.InfoLock = 0;
						}
						else if(GameForm.EventActionMode == 8) {
							GameForm.KikakuPara[4] -= GameForm.ChosenPoint;
						}
						// After any mode, a nonzero ZinkoHenka cell sends the flow to form 49,
						// which returns to whatever ModeForm was just set.
						GameForm.EventActionMode = 0;
						GameForm.EventYesNo = -1;
						GameForm.EventHyouzyou = 0;
						j = 0;
						for(i=0;i<10;i++){
							if(GameForm.ZinkoHenka[i%5][i/5] != 0){
								j = 1;
							}
						}
						if(j == 1){
							GameForm.FormTime = 0;
							GameForm.ZinkoBackForm = GameForm.ModeForm;
							GameForm.FormX = 0;
							GameForm.ModeForm = 49;
						}
					}
					GameForm.KeyTime = -999;
				}
				return;
			}

			#endregion

			//////////////////////////////////////////////////
			#region 研修に行かせる
			//////////////////////////////////////////////////
			
			if(GameForm.ModeForm == 26) {
				// This is the same six-row scrolling window as form 11, run over JobList and
				// JobListMax.
				if(GameForm.KeyFlag == 1) {
					GameForm.StatusY --;
					if(GameForm.StatusY < 0) {
						GameForm.StatusY = 0;
						GameForm.FormY --;
						if(GameForm.FormY < 0) {
							GameForm.StatusY = 5;
							GameForm.FormY = GameForm.JobListMax-5-1;
							if(GameForm.FormY < 0) {
								GameForm.FormY = 0;
							}
						}
					}
				}
				if(GameForm.KeyFlag == 3) {
					GameForm.StatusY ++;
					if(GameForm.StatusY > 5) {
						GameForm.StatusY = 5;
						GameForm.FormY ++;
						if(GameForm.FormY > GameForm.JobListMax-5-1) {
							GameForm.StatusY = 0;
							GameForm.FormY = 0;
						}
					}
				}
				if(GameForm.KeyFlag == 6) {
					GameForm.FormPageNow = 3;
					GameForm.ModeForm = 19;
					GameForm.FormY = 0;
					GameForm.StatusY = 0;
				}
				if(GameForm.KeyFlag == 7 && (GameForm.FormY+GameForm.StatusY<GameForm.JobListMax)) {
					if(GameForm.SyainJobType[GameForm.SyainIndex] == GameForm.JobList[GameForm.FormY+GameForm.StatusY]) {
						GameForm.frmGame_.AddKaiwa(StringUtil.Replace(LT("現在の職業は<0>です。"),GameForm.JobTypeName[GameForm.SyainJobType[GameForm.SyainIndex]]),GameForm.ModeForm);
					}
					else {
						// When ItemHeruka is 1, one ItemHave is taken. The new job starts at level
						// 1 if its level was 0; an existing level is kept.
						if(GameForm.ItemHeruka[GameForm.ItemIndex] == 1){
							GameForm.ItemHave[GameForm.ItemIndex] -= 1;
						}
						GameForm.SyainJobType[GameForm.SyainIndex] = GameForm.JobList[GameForm.FormY+GameForm.StatusY];
						if(GameForm.SyainJobLevel[GameForm.SyainIndex][GameForm.SyainJobType[GameForm.SyainIndex]] == 0) {
							GameForm.SyainJobLevel[GameForm.SyainIndex][GameForm.SyainJobType[GameForm.SyainIndex]] = 1;
						}
						GameForm.frmGame_.AddKaiwa(StringUtil.Replace(LT("ありがとうございました!!|今後は<0>として頑張っていきます!!"),GameForm.JobTypeName[GameForm.SyainJobType[GameForm.SyainIndex]]),0,1,14,4,GameForm.SyainName[GameForm.SyainIndex],GameForm.SyainFaceG[GameForm.SyainIndex],GameForm.SyainBodyG[GameForm.SyainIndex]);
					}
				}
				return;
			}

			#endregion

			//////////////////////////////////////////////////
			#region レベルアップの実行の許可
			//////////////////////////////////////////////////
			
			if(GameForm.ModeForm == 27) {
				if(GameForm.KeyFlag == 7) {
					// A confirm is ignored while FormTime is 0, and the staged gains apply only
					// once FormUnload is 1. LevelUpData is added to SyainPara, the job level rises
					// by one, and SyainKyuryo rises by 20% with integer math (500 becomes 600).
					// Page 0 then reopens on the saved employee.
					if(GameForm.FormTime == 0) {
					}else {
						if(GameForm.FormUnload == 1) {
							for(i=0; i<4; i++) {
								GameForm.SyainPara[GameForm.SyainIndex][i] += GameForm.LevelUpData[i];
							}
							GameForm.SyainJobLevel[GameForm.SyainIndex][GameForm.SyainJobType[GameForm.SyainIndex]] ++;
							GameForm.SyainKyuryo[GameForm.SyainIndex] = GameForm.SyainKyuryo[GameForm.SyainIndex]*120/100;

							GameForm.FormUnload = 0;
							GameForm.FormPageNow = 0;
							GameForm.StatusX = GameForm.FormStatusX[19];
							GameForm.ModeForm = 19;
							if(GameForm.HelpTalk[6] == 0) {
								GameForm.HelpTalk[6] = 1;
								GameForm.frmGame_.AddKaiwa(LT("社員のレベルアップを行いました。/レベルアップにより能力があがり、新しいゲームのジャンルを発見する場合があります。/しかし年俸もアップしてしまうので、成長を急いで経営難にならぬよう注意して下さい。"),GameForm.ModeForm);
							}
						}
					}
				}
				return;
			}

			#endregion

			//////////////////////////////////////////////////
			#region 受注開発一覧表
			//////////////////////////////////////////////////
			
			if(GameForm.ModeForm == 28) {
				// This is a five-row window (StatusY 0..4) over List, with offset FormY up to
				// ListMax-5; otherwise it works like form 11.
				if(GameForm.KeyFlag == 1) {
					GameForm.StatusY --;
					if(GameForm.StatusY < 0) {
						GameForm.StatusY = 0;
						GameForm.FormY --;
						if(GameForm.FormY < 0) {
							GameForm.StatusY = 4;
							GameForm.FormY = GameForm.ListMax-4-1;
							if(GameForm.FormY < 0) {
								GameForm.FormY = 0;
							}
						}
					}
				}
				if(GameForm.KeyFlag == 3) {
					GameForm.StatusY ++;
					if(GameForm.StatusY > 4) {
						GameForm.StatusY = 4;
						GameForm.FormY ++;
						if(GameForm.FormY > GameForm.ListMax-4-1) {
							GameForm.StatusY = 0;
							GameForm.FormY = 0;
						}
					}
				}
				// StatusX carries the picked list position into form 42.
				if(GameForm.KeyFlag == 7 && GameForm.FormY+GameForm.StatusY < GameForm.ListMax){
					GameForm.StatusX = GameForm.FormY+GameForm.StatusY;
					GameForm.ModeForm = 42;
				}
				return;
			}

			#endregion

			//////////////////////////////////////////////////
			#region ステータスメニュー
			//////////////////////////////////////////////////
			
			if(GameForm.ModeForm == 29) {
				if(GameForm.KeyFlag == 1){
					GameForm.StatusY --;
					if(GameForm.StatusY < 0){GameForm.StatusY = 2;}
				}
				if(GameForm.KeyFlag == 3){
					GameForm.StatusY ++;
					if(GameForm.StatusY > 2){GameForm.StatusY = 0;}
				}
				if(GameForm.KeyFlag == 6 || GameForm.KeyFlag == 4) {
					GameForm.ModeForm = 0;
					GameForm.KeyTime = -999;
				}
				if(GameForm.KeyFlag == 7 || GameForm.KeyFlag == 2) {
					GameForm.ModeMenu = 0;
					if(GameForm.StatusY == 0) {
						GameForm.FormX = 0;
						GameForm.FormY = 0;
						GameForm.StatusX = 0;
						GameForm.StatusY = 0;
						GameForm.ListMax = 0;
						// Row 0 lists adverts whose SendenOffice is at most KaishaOffice, for form
						// 16 page 7.
						for(i=0; i<GameForm.SendenMax; i++) {
							if(GameForm.SendenOffice[i] <= GameForm.KaishaOffice) {
								GameForm.List[GameForm.ListMax++] = i;
							}
						}
						GameForm.ModeForm = 16;
						GameForm.FormPageNow = 7;
					}
					else if(GameForm.StatusY == 1) {
						GameForm.ListMax = 0;
						for(i=0;i<GameForm.ItemMax;i++){
							if(GameForm.ItemHave[i] > 0){
								GameForm.List[GameForm.ListMax++] = i;
							}
						}
						if(GameForm.ListMax == 0) {
							GameForm.frmGame_.AddKaiwa(LT("アイテムをひとつも持っていません。"),0);
						}else {
							GameForm.StatusX = 0;
							GameForm.FormPageNow = 0;
							GameForm.ModeForm = 40;
						}
					}
					else if(GameForm.StatusY == 2) {
						// Row 2 sets SyainGoalHome to 1 for employees whose human is heading to
						// their own desk. It then lists every slot from 1 up, occupied or not, for
						// form 33.
						for(i=0;i<GameForm.KaishaZisyaMax;i++){
							if(GameForm.ZisyaSyain[i] >= 0){
								GameForm.SyainGoalHome[GameForm.ZisyaSyain[i]] = 0;
								if(GameForm.HumanGoalPoint[GameForm.SyainHuman[GameForm.ZisyaSyain[i]]] == GameForm.SyainMyDesk[GameForm.ZisyaSyain[i]]){
									GameForm.SyainGoalHome[GameForm.ZisyaSyain[i]] = 1;
								}
							}
						}
						GameForm.ListMax = 0;
						for(i=1; i<GameForm.KaishaZisyaMax; i++) {
							GameForm.List[GameForm.ListMax++] = i;
						}
						GameForm.FormY = 0;
						GameForm.StatusX = 0;
						GameForm.StatusY = 0;
						GameForm.FormTime = 0;
						GameForm.FormTime2 = 0;
						GameForm.ModeForm = 33;
					}
				}
				return;
			}

			#endregion

			//////////////////////////////////////////////////
			#region デバッグ画面
			//////////////////////////////////////////////////
			
			if(GameForm.ModeForm == 30) {
				// Debug preview rows pick a face 0..47, a body 0..24, a direction 0..3, and three
				// 0/1 toggles. In DebugHumanMode 1 the cursors move with no bounds, and key 5
				// switches between the two modes.
				if(GameForm.DebugHumanMode == 0) {
					if(GameForm.KeyFlag == 1){
						GameForm.DebugStatusY --;
						if(GameForm.DebugStatusY < 0){GameForm.DebugStatusY = 5;}
					}
					if(GameForm.KeyFlag == 3){
						GameForm.DebugStatusY ++;
						if(GameForm.DebugStatusY > 5){GameForm.DebugStatusY = 0;}
					}
					if(GameForm.DebugStatusY == 0) {
						if(GameForm.KeyFlag == 2){
							GameForm.DebugFaceIndex ++;
							if(GameForm.DebugFaceIndex >= 48){GameForm.DebugFaceIndex = 0;}
						}
						if(GameForm.KeyFlag == 4){
							GameForm.DebugFaceIndex --;
							if(GameForm.DebugFaceIndex < 0){GameForm.DebugFaceIndex = 47;}
						}
					}
					if(GameForm.DebugStatusY == 1) {
						if(GameForm.KeyFlag == 2){
							GameForm.DebugBodyIndex ++;
							if(GameForm.DebugBodyIndex >= 25){GameForm.DebugBodyIndex = 0;}
						}
						if(GameForm.KeyFlag == 4){
							GameForm.DebugBodyIndex --;
							if(GameForm.DebugBodyIndex < 0){GameForm.DebugBodyIndex = 24;}
						}
					}
					if(GameForm.DebugStatusY == 2) {
						if(GameForm.KeyFlag == 2){
							GameForm.DebugHumanDirec ++;
							if(GameForm.DebugHumanDirec >= 4){GameForm.DebugHumanDirec = 0;}
						}
						if(GameForm.KeyFlag == 4){
							GameForm.DebugHumanDirec --;
							if(GameForm.DebugHumanDirec < 0){GameForm.DebugHumanDirec = 3;}
						}
					}
					if(GameForm.DebugStatusY == 3) {
						if(GameForm.KeyFlag == 2 || GameForm.KeyFlag == 4){
							GameForm.DebugVisKage ++;
							if(GameForm.DebugVisKage >= 2){GameForm.DebugVisKage = 0;}
						}
					}
					if(GameForm.DebugStatusY == 4) {
						if(GameForm.KeyFlag == 2 || GameForm.KeyFlag == 4){
							GameForm.DebugVisNumber ++;
							if(GameForm.DebugVisNumber >= 2){GameForm.DebugVisNumber = 0;}
						}
					}
					if(GameForm.DebugStatusY == 5) {
						if(GameForm.KeyFlag == 2 || GameForm.KeyFlag == 4){
							GameForm.DebugVisSyurui ++;
							if(GameForm.DebugVisSyurui >= 2){GameForm.DebugVisSyurui = 0;}
						}
					}
				}
				else if(GameForm.DebugHumanMode == 1) {
					if(GameForm.KeyFlag == 2){
						GameForm.StatusX ++;
					}
					if(GameForm.KeyFlag == 4){
						GameForm.StatusX --;
					}
					if(GameForm.KeyFlag == 1){
						GameForm.StatusY --;
					}
					if(GameForm.KeyFlag == 3){
						GameForm.StatusY ++;
					}
				}
				if(GameForm.KeyFlag == 5) {
					GameForm.DebugHumanMode ++;
					GameForm.DebugHumanMode %= 2;
					GameForm.DebugStatusY = 0;
				}
				return;
			}

			#endregion

			//////////////////////////////////////////////////
			#region 社内行動選択
			//////////////////////////////////////////////////
			
			if(GameForm.ModeForm == 32) {
				// There are three columns by FormX 0..2, and changing column resets StatusY.
				// Column 0 has two rows that open form 20 with StatusX as the category, column 2
				// scrolls HardList six rows at a time and opens form 21 page 1, and column 1 takes
				// no key here.
				if(GameForm.KeyFlag == 2){
					GameForm.FormX ++;
					GameForm.StatusY = 0;
					if(GameForm.FormX > 2){GameForm.FormX = 0;}
				}
				if(GameForm.KeyFlag == 4){
					GameForm.FormX --;
					GameForm.StatusY = 0;
					if(GameForm.FormX < 0){GameForm.FormX = 2;}
				}
				if(GameForm.FormX == 0) {
					if(GameForm.KeyFlag == 1){
						GameForm.StatusY --;
						if(GameForm.StatusY < 0){GameForm.StatusY = 1;}
					}
					if(GameForm.KeyFlag == 3){
						GameForm.StatusY ++;
						if(GameForm.StatusY > 1){GameForm.StatusY = 0;}
					}
					if(GameForm.KeyFlag == 7) {
						GameForm.FormY = 0;
						GameForm.StatusX = 0;
						GameForm.StatusX = GameForm.StatusY;
						GameForm.ModeForm = 20;
					}
				}
				if(GameForm.FormX == 2) {
					if(GameForm.KeyFlag == 1) {
						GameForm.StatusY --;
						if(GameForm.StatusY < 0) {
							GameForm.StatusY = 0;
							GameForm.FormY --;
							if(GameForm.FormY < 0) {
								GameForm.StatusY = 5;
								GameForm.FormY = GameForm.HardListMax-5-1;
								if(GameForm.FormY < 0) {
									GameForm.FormY = 0;
								}
							}
						}
					}
					if(GameForm.KeyFlag == 3) {
						GameForm.StatusY ++;
						if(GameForm.StatusY > 5) {
							GameForm.StatusY = 5;
							GameForm.FormY ++;
							if(GameForm.FormY > GameForm.HardListMax-5-1) {
								GameForm.StatusY = 0;
								GameForm.FormY = 0;
							}
						}
					}
					if(GameForm.KeyFlag == 7 && (GameForm.FormY+GameForm.StatusY<GameForm.HardListMax)) {
						GameForm.StatusX = GameForm.FormY+GameForm.StatusY;
						GameForm.FormPageNow = 1;
						GameForm.ModeForm = 21;
					}
				}
				return;
			}

			#endregion

			//////////////////////////////////////////////////
			#region 社内机リスト
			//////////////////////////////////////////////////
			
			if(GameForm.ModeForm == 33) {
				// Desks are laid out in pairs: StatusX 0/1 picks the side (keys 2 and 4 both flip
				// it), and StatusY picks the pair among (KaishaZisyaMax-1)/2 rows. The List
				// position is 1-StatusX+StatusY*2; for example, StatusY 2 gives 5 with StatusX 0
				// and 4 with StatusX 1.
				if(GameForm.KeyFlag == 2) {
					GameForm.StatusX ++;
					GameForm.StatusX %= 2;
				}
				if(GameForm.KeyFlag == 4){
					GameForm.StatusX ++;
					GameForm.StatusX %= 2;
				}
				if(GameForm.KeyFlag == 1) {
					GameForm.StatusY --;
					if(GameForm.StatusY < 0) {
						GameForm.StatusY = (GameForm.KaishaZisyaMax-1)/2-1;
					}
				}
				if(GameForm.KeyFlag == 3) {
					GameForm.StatusY ++;
					if(GameForm.StatusY > (GameForm.KaishaZisyaMax-1)/2-1) {
						GameForm.StatusY = 0;
					}
				}
				// The first back cancels a half-made swap (FormTime 1), and a second back leaves
				// the form.
				if(GameForm.KeyFlag == 6) {
					if(GameForm.FormTime == 0) {
						GameForm.ModeForm = 0;
					}else {
						GameForm.FormTime = 0;
					}
				}
				if(GameForm.KeyFlag == 7 && (1-GameForm.StatusX+GameForm.StatusY*2 < GameForm.ListMax)) {
					// The first confirm stores the source and the second the target. The two
					// DeskSyain entries are then swapped, and SyainMyDesk is updated for each
					// occupant that is 0 or more, so a negative, empty desk can take part.
					// FormTime2 becomes 0 after the first pick and 10 after the second.
					if(GameForm.FormTime == 0) {
						GameForm.DeskMoto = 1-GameForm.StatusX+GameForm.StatusY*2;
						GameForm.FormTime = 1;
						GameForm.FormTime2 = 0;
					}else if(GameForm.FormTime == 1) {
						GameForm.DeskSaki = 1-GameForm.StatusX+GameForm.StatusY*2;
						if(GameForm.DeskMoto != GameForm.DeskSaki) {
							int sb = GameForm.DeskSyain[GameForm.List[GameForm.DeskMoto]];
							GameForm.DeskSyain[GameForm.List[GameForm.DeskMoto]] = GameForm.DeskSyain[GameForm.List[GameForm.DeskSaki]];
							GameForm.DeskSyain[GameForm.List[GameForm.DeskSaki]] = sb;
							if(GameForm.DeskSyain[GameForm.List[GameForm.DeskMoto]] >= 0) {
								GameForm.SyainMyDesk[GameForm.DeskSyain[GameForm.List[GameForm.DeskMoto]]] = GameForm.List[GameForm.DeskMoto];
							}
							if(GameForm.DeskSyain[GameForm.List[GameForm.DeskSaki]] >= 0) {
								GameForm.SyainMyDesk[GameForm.DeskSyain[GameForm.List[GameForm.DeskSaki]]] = GameForm.List[GameForm.DeskSaki];
							}
						}
						GameForm.FormTime = 0;
						GameForm.FormTime2 = 10;
					}
				}
				return;
			}

			#endregion

			//////////////////////////////////////////////////
			#region 新聞記事の閲覧
			//////////////////////////////////////////////////
			
			if(GameForm.ModeForm == 35) {
				// News pages hold six lines each, so the last page is (KaiwaMax-1)/6. A confirm
				// past the last page turns the key into 6, so the close branch below runs in the
				// same call; key 2 instead wraps to page 0.
				if(GameForm.KeyFlag == 2 || GameForm.KeyFlag == 7) {
					GameForm.KaiwaPage ++;
					if(GameForm.KaiwaPage > (GameForm.KaiwaMax-1)/6) {
						GameForm.KaiwaPage = 0;
						if(GameForm.KeyFlag == 7) {
							GameForm.KeyFlag = 6;
						}
					}
				}
				if(GameForm.KeyFlag == 4) {
					GameForm.KaiwaPage --;
					if(GameForm.KaiwaPage < 0) {GameForm.KaiwaPage = (GameForm.KaiwaMax-1)/6;}
				}
				if(GameForm.KeyFlag == 6) {
					// With NewsNextMode above 0 the mode is kept; the news state resets either
					// way.
					if(GameForm.NewsNextMode > 0) {
						// 読み進む先がある
					}else {
						GameForm.ModeForm = 0;
					}
					GameForm.NewsMode = 0;
					GameForm.NewsNextMode = 0;
					GameForm.KaiwaPage = 0;
					GameForm.KeyTime = -999;

					//宣伝が終わったあと自動で処理する
					j = 0;
					k = 0;
					for(i=0;i<10;i++){
						if(GameForm.ZinkoHenka[i%5][i/5] != 0){
							k += GameForm.ZinkoHenka[i%5][i/5];
							j = 1;
						}
					}
					if(j == 1){
						if(GameForm.HenkaMode == 0){
							if(k < 0){
								GameForm.frmGame_.SoundPlay(1,2);
								GameForm.EventGraphic = 1;
								GameForm.frmGame_.AddKaiwa(StringUtil.Replace(LT("記事の影響により全国で|<0>のファンが|減少傾向にあります…"),GameForm.KaishaName),0,0,14,3);
							}else{
								GameForm.frmGame_.SoundPlay(1,1);
								GameForm.EventGraphic = 0;
								GameForm.frmGame_.AddKaiwa(StringUtil.Replace(LT("記事の影響により全国で|<0>のファンが|増えているようです!!"),GameForm.KaishaName),0,0,14,3);
							}
						}else if(GameForm.HenkaMode == 1){
							if(k < 0){
								GameForm.frmGame_.SoundPlay(1,2);
								GameForm.EventGraphic = 1;
								GameForm.frmGame_.AddKaiwa(StringUtil.Replace(LT("全国で<0>のファンが|減少傾向にあります…"),GameForm.KaishaName),0,0,14,3);
							}else{
								GameForm.frmGame_.SoundPlay(1,1);
								GameForm.EventGraphic = 0;
								GameForm.frmGame_.AddKaiwa(StringUtil.Replace(LT("全国で<0>のファンが|増えているようです!!"),GameForm.KaishaName),0,0,14,3);
							}
						}
						GameForm.HenkaMode = 0;
						GameForm.frmGame_.EventGChange(4,GameForm.EventGraphic);
						GameForm.EventModoriForm = 0;
						GameForm.ModeForm = 25;
					}
				}
				return;
			}

			#endregion

			//////////////////////////////////////////////////
			#region 競合タイトルの情報
			//////////////////////////////////////////////////
			
			if(GameForm.ModeForm == 37) {
				// The form closes once FormUnload is 1, and the flag is reset for the next visit.
				if(GameForm.KeyFlag == 7 && GameForm.FormUnload == 1) {
					GameForm.FormUnload = 0;
					GameForm.ModeForm = 0;
				}
				return;
			}

			#endregion

			//////////////////////////////////////////////////
			#region アイテム購入
			//////////////////////////////////////////////////
			
			if(GameForm.ModeForm == 40) {
				// StatusX cycles through List. FormPageNow 0 uses owned items, and FormPageNow 1
				// buys from the seller described by the KaiwaHumanSet fields.
				if(GameForm.KeyFlag == 2) {
					GameForm.StatusX ++;
					if(GameForm.StatusX > GameForm.ListMax-1){GameForm.StatusX = 0;}
				}
				if(GameForm.KeyFlag == 4) {
					GameForm.StatusX --;
					if(GameForm.StatusX < 0){GameForm.StatusX = GameForm.ListMax-1;}
				}
				if(GameForm.KeyFlag == 6) {
					if(GameForm.FormPageNow == 0) {
						GameForm.ModeForm = 0;
					}else {
						GameForm.frmGame_.AddKaiwa(LT("毎度ありがとうございました。"),0,1,14,4,GameForm.KaiwaHumanSetName[GameForm.KaiwaHumanSetIndex],GameForm.KaiwaHumanSetFaceG[GameForm.KaiwaHumanSetIndex],GameForm.KaiwaHumanSetBodyG[GameForm.KaiwaHumanSetIndex]);
						GameForm.frmGame_.CommonCode(3);
					}
				}
				if(GameForm.KeyFlag == 7) {
					GameForm.ItemIndex = GameForm.List[GameForm.StatusX];
					if(GameForm.FormPageNow == 0) {
						// Items with ItemDevMode 1 need a running project.
						int flag = 0;
						if(GameForm.KikakuSigotoNow > 0){flag ++;}
						if(GameForm.ItemDevMode[GameForm.ItemIndex] == 1 && flag == 0) {
							GameForm.frmGame_.AddKaiwa(LT("開発中のゲームがありません。"),40);
						}else {
							// Items of points 0..5 and 7 need an employee chosen in form 19 page
							// 3. flagban 1 means KaishaData is below CallItemData. flagban 2,
							// checked later and so taking precedence, means no effect: in
							// KikakuMode 5, 7 or 8, a point 0..3 parameter already at its target,
							// or any point 4 item.
							if(GameForm.ItemPoint[GameForm.ItemIndex] >= 0 && GameForm.ItemPoint[GameForm.ItemIndex] <= 5 || GameForm.ItemPoint[GameForm.ItemIndex] == 7) {
								int flagban = 0;
								if(GameForm.ItemPoint[GameForm.ItemIndex] <= 5 && GameForm.KaishaData < GameForm.frmGame_.CallItemData(GameForm.ItemIndex)) {
									flagban = 1;
								}
								if(GameForm.KikakuMode == 5) {
									if(GameForm.ItemPoint[GameForm.ItemIndex] <= 3 && GameForm.KikakuPara[GameForm.ItemPoint[GameForm.ItemIndex]]
										>= GameForm.ZyuchuPara[GameForm.KikakuZyuchu][GameForm.ItemPoint[GameForm.ItemIndex]]) {
										flagban = 2;
									}
									if(GameForm.ItemPoint[GameForm.ItemIndex] == 4) {
										flagban = 2;
									}
								}else if(GameForm.KikakuMode == 7 || GameForm.KikakuMode == 8) {
									if(GameForm.ItemPoint[GameForm.ItemIndex] <= 3 && GameForm.KikakuPara[GameForm.ItemPoint[GameForm.ItemIndex]]
										>= GameForm.KikakuNewHardPara[GameForm.ItemPoint[GameForm.ItemIndex]]) {
										flagban = 2;
									}
									if(GameForm.ItemPoint[GameForm.ItemIndex] == 4) {
										flagban = 2;
									}
								}
								if(flagban == 1) {
									GameForm.frmGame_.AddKaiwa(LT("研究データが足りません…"),GameForm.ModeForm);
								}else if(flagban == 2) {
									GameForm.frmGame_.AddKaiwa(LT("現在使用しても効果はありません。"),GameForm.ModeForm);
								}else {
									// KoyoList gets the occupied employees from slot 1 up, and the
									// item cursor is saved in FormStatusX[40] and FormPageY[40]
									// for the back key of that page.
									GameForm.KoyoListMax = 0;
									for(i=1; i<GameForm.KaishaZisyaMax; i++) {
										if(GameForm.ZisyaSyain[i] >= 0) {
											GameForm.KoyoList[GameForm.KoyoListMax++] = GameForm.ZisyaSyain[i];
										}
									}
									GameForm.FormStatusX[40] = GameForm.StatusX;
									GameForm.FormPageY[40] = GameForm.FormY;
									GameForm.FormX = 0;
									GameForm.FormY = 0;
									GameForm.StatusX = 0;
									GameForm.StatusY = 0;
									GameForm.FormPageNow = 3;
									GameForm.ModeForm = 19;
								}
							}else {
								// Other points act at once: the use is counted, and one ItemHave
								// is taken when ItemHeruka is 1. Point 6 sets each hired
								// employee's HumanTairyoku to their SyainTaikyu and queues action
								// 14.
								GameForm.KikakuItemTimeP[GameForm.ItemPoint[GameForm.ItemIndex]] ++;
								if(GameForm.ItemHeruka[GameForm.ItemIndex] == 1){
									GameForm.ItemHave[GameForm.ItemIndex] -= 1;
								}
								buf = StringUtil.Replace(LT("<0>を使いました。"),GameForm.ItemName[GameForm.ItemIndex]);
								if(GameForm.ItemPoint[GameForm.ItemIndex] == 6) {
									for(j=0;j<GameForm.KaishaZisyaMax;j++){
										if(GameForm.ZisyaSyain[j] >= 0){
											GameForm.HumanTairyoku[GameForm.SyainHuman[GameForm.ZisyaSyain[j]]] = GameForm.SyainTaikyu[GameForm.ZisyaSyain[j]];
										}
									}
									GameForm.KaiwaNextAction = 14;
								}
								GameForm.frmGame_.AddKaiwa(buf,0);
							}
						}
					}else if(GameForm.FormPageNow == 1) {
						// A shortfall opens caption 52, and owning 99 of the item refuses the
						// purchase. Otherwise the price goes to Calcu, ItemKounyuMax falls by one,
						// and action 13 rebuilds the list and asks about more.
						if(GameForm.Shikin < GameForm.frmGame_.CallItemHiyou(GameForm.ItemIndex)) {
							GameForm.ModeFormBack = GameForm.ModeForm;
							GameForm.ModeForm = 15;
							GameForm.ModeCaption = 52;
						}
						else if(GameForm.ItemHave[GameForm.ItemIndex] >= 99) {
							GameForm.frmGame_.AddKaiwa(StringUtil.Replace(LT("おっと、|<0>はこれ以上所有できないようです。|ごめんなさい。"),GameForm.ItemName[GameForm.ItemIndex]),GameForm.ModeForm,1,14,4,GameForm.KaiwaHumanSetName[GameForm.KaiwaHumanSetIndex],GameForm.KaiwaHumanSetFaceG[GameForm.KaiwaHumanSetIndex],GameForm.KaiwaHumanSetBodyG[GameForm.KaiwaHumanSetIndex]);
						}
						else {
							GameForm.frmGame_.Calcu(-GameForm.frmGame_.CallItemHiyou(GameForm.ItemIndex),3);
							GameForm.ItemKounyuMax --;
							GameForm.ItemHave[GameForm.ItemIndex] ++;

							GameForm.frmGame_.AddKaiwa(StringUtil.Replace(LT("はい、|<0>ですね。|ありがとうございました。"),GameForm.ItemName[GameForm.ItemIndex]),0,1,14,4,GameForm.KaiwaHumanSetName[GameForm.KaiwaHumanSetIndex],GameForm.KaiwaHumanSetFaceG[GameForm.KaiwaHumanSetIndex],GameForm.KaiwaHumanSetBodyG[GameForm.KaiwaHumanSetIndex]);
							GameForm.KaiwaNextAction = 13;
						}
					}
				}
				return;
			}

			#endregion

			//////////////////////////////////////////////////
			#region 募集項目の入力
			//////////////////////////////////////////////////
			
			if(GameForm.ModeForm == 41) {
				if(GameForm.KeyFlag == 1) {
					GameForm.StatusY --;
					if(GameForm.StatusY < 0) {GameForm.StatusY = 4;}
				}
				if(GameForm.KeyFlag == 3) {
					GameForm.StatusY ++;
					if(GameForm.StatusY > 4) {GameForm.StatusY = 0;}
				}
				// The policy grid has six entries per column, as in form 16. Back and confirm both
				// return to form 13 row 3 or form 45 row 2, as ModeFormBack says, and only confirm
				// stores KikakuHousin.
				if(GameForm.KeyFlag == 2) {
					GameForm.FormX ++;
					if(GameForm.FormX > (GameForm.ListMax-1)/6){GameForm.FormX = 0;}
				}
				if(GameForm.KeyFlag == 4) {
					GameForm.FormX --;
					if(GameForm.FormX < 0){GameForm.FormX = (GameForm.ListMax-1)/6;}
				}
				if(GameForm.KeyFlag == 6) {
					if(GameForm.ModeFormBack == 13){
						GameForm.StatusY = 3;
						GameForm.ModeForm = 13;
					}else{
						GameForm.StatusY = 2;
						GameForm.ModeForm = 45;
					}
				}
				if(GameForm.KeyFlag == 7 && (GameForm.FormX*6+GameForm.StatusY<GameForm.ListMax)) {
					GameForm.KikakuHousin = GameForm.List[GameForm.FormX*6+GameForm.StatusY];
					if(GameForm.ModeFormBack == 13){
						GameForm.StatusY = 3;
						GameForm.ModeForm = 13;
					}else{
						GameForm.StatusY = 2;
						GameForm.ModeForm = 45;
					}
				}
				return;
			}

			#endregion

			//////////////////////////////////////////////////
			#region 受注開発の発注
			//////////////////////////////////////////////////
			
			if(GameForm.ModeForm == 42) {
				if(GameForm.KeyFlag == 2) {
					GameForm.StatusX ++;
					if(GameForm.StatusX > GameForm.ListMax-1){GameForm.StatusX = 0;}
				}
				if(GameForm.KeyFlag == 4) {
					GameForm.StatusX --;
					if(GameForm.StatusX < 0){GameForm.StatusX = GameForm.ListMax-1;}
				}
				if(GameForm.KeyFlag == 6) {
					GameForm.ModeForm = 28;
				}
				// Taking an order starts a project in KikakuMode 5. ZyuchuEnabled 2 marks the
				// order as taken, the parameters and item use counts are cleared, KikakuSigotoMax
				// is fixed at 5000, and the start day and project number are recorded. The message
				// gets its two values joined with a tab, as every two-slot template in this method
				// does.
				if(GameForm.KeyFlag == 7) {
					if(GameForm.KikakuSigotoNow > 0) {
						GameForm.frmGame_.AddKaiwa(LT("現在他のプロジェクトが進行しています。"),0);
					}else {
						GameForm.ZyuchuIndex = GameForm.List[GameForm.StatusX];
						GameForm.ZyuchuEnabled[GameForm.ZyuchuIndex] = 2;
						GameForm.KikakuSigotoNow = 1;	GameForm.KikakuSeries = -1;
						GameForm.KikakuMode = 5;
						GameForm.KikakuStopTime = 0;
						GameForm.KikakuZyuchu = GameForm.ZyuchuIndex;
						for(i=0; i<GameForm.KikakuPara.Length; i++) {
							GameForm.KikakuPara[i] = 0;
						}
						GameForm.KikakuSigotoMax = 5000;
						for(i=0; i<GameForm.KikakuItemTimeP.Length; i++) {
							GameForm.KikakuItemTimeP[i] = 0;
						}
						GameForm.KikakuStartDay = GameForm.TimeDay;
						GameForm.KikakuProject = GameForm.KaishaProjectMax;
						GameForm.InfoIndex = 1;
						buf = StringUtil.Replace(LT("<0>を受注しました。納期は<1>週後です。"),
						                         GameForm.AnkenName[GameForm.ZyuchuAnken[GameForm.ZyuchuIndex]]+"\t"+GameForm.ZyuchuSimekiri[GameForm.ZyuchuIndex]);
						GameForm.frmGame_.AddKaiwa(buf,0);
					}
				}
				return;
			}

			#endregion

			//////////////////////////////////////////////////
			#region 企画説明会の項目
			//////////////////////////////////////////////////
			
			if(GameForm.ModeForm == 43) {
				// Form 43 serves several flows. Pages 0 and 1 spend research data on a roll
				// (reached through action 11), page 2 reports an item from form 19 page 3, page 3
				// follows a staff assignment, and page 4 finishes the display of a parameter
				// change.
				if(GameForm.FormPageNow == 0) {
					if(GameForm.KeyFlag == 2 || GameForm.KeyFlag == 4) {
						GameForm.StatusX ++;
						GameForm.StatusX %= 2;
					}
					if(GameForm.KeyFlag == 7) {
						if(GameForm.StatusX == 0) {
							// The roll needs KaishaData above 0 and Shikin of at least
							// ChosenHiyou. ChosenData starts at 20, or at all the remaining data
							// if that is less, and CommonCode(11) is called after every change to
							// ChosenData.
							if(GameForm.KaishaData == 0) {
								GameForm.frmGame_.AddKaiwa(LT("研究データがありません…"),43);
							}
							else if(GameForm.Shikin < GameForm.ChosenHiyou) {
								GameForm.frmGame_.AddKaiwa(LT("資金が足りません…"),43);
							}
							else {
								GameForm.ChosenData = 20;
								if(GameForm.ChosenData > GameForm.KaishaData) {
									GameForm.ChosenData = GameForm.KaishaData;
								}
								GameForm.frmGame_.CommonCode(11);
								GameForm.StatusX = 1;
								GameForm.FormPageNow = 1;
							}
						}else {
							// Declining shows bubble 23, returns to mode 0, and clears InfoLock.
							GameForm.frmGame_.CallFuki(GameForm.SyainHuman[GameForm.SyainIndex],23,40,0,1);
							GameForm.ModeForm = 0;
							GameForm.InfoLock = 0;
						}
					}
				}
				else if(GameForm.FormPageNow == 1) {
					// Keys 1 and 2 raise ChosenData up to KaishaData, and keys 3 and 4 lower it
					// down to 1.
					if(GameForm.KeyFlag == 1 || GameForm.KeyFlag == 2) {
						GameForm.ChosenData ++;
						if(GameForm.ChosenData > GameForm.KaishaData)
							GameForm.ChosenData = GameForm.KaishaData;
						GameForm.frmGame_.CommonCode(11);
					}
					else if(GameForm.KeyFlag == 3 || GameForm.KeyFlag == 4) {
						GameForm.ChosenData --;
						if(GameForm.ChosenData < 1)
							GameForm.ChosenData = 1;
						GameForm.frmGame_.CommonCode(11);
					}
					else if(GameForm.KeyFlag == 6) {
						GameForm.StatusX = 0;
						GameForm.FormPageNow = 0;
					}
					if(GameForm.KeyFlag == 7) {
						if(GameForm.FormTime == 0) {
							// The first confirm (FormTime 0) pays ChosenHiyou, spends the data,
							// and rolls. ChosenSuccessPer shifts by -5+Rndm(11) and keeps the
							// shift for later rolls; the roll succeeds when Rndm(100) is below it.
							GameForm.frmGame_.Calcu(-GameForm.ChosenHiyou,0);
							GameForm.KaishaData -= GameForm.ChosenData;
							for(i=0;i<5;i++){
								GameForm.GaichuParaPlus[i] = 0;
							}
							GameForm.ChosenSuccessPer += -5+GameForm.frmGame_.Rndm(11);
							if(GameForm.frmGame_.Rndm(100) < GameForm.ChosenSuccessPer) {
								GameForm.ChosenSuccessOK = 1;
							}
							else {
								GameForm.ChosenSuccessOK = 0;
							}
							// x weighs two ParaData values of the employee by ChosenMode: stats 0
							// and 1 at 66/33 for mode 0 and 33/66 for mode 1, stat 2 with 0 at
							// 80/20 for mode 2, and stat 3 with 1 at 80/20 for mode 3.
							int x = 0;
							if(GameForm.ChosenMode == 0) {
								x = GameForm.frmGame_.ParaData(GameForm.SyainIndex,0)*66/100 + GameForm.frmGame_.ParaData(GameForm.SyainIndex,1)*33/100;
							}
							else if(GameForm.ChosenMode == 1) {
								x = GameForm.frmGame_.ParaData(GameForm.SyainIndex,0)*33/100 + GameForm.frmGame_.ParaData(GameForm.SyainIndex,1)*66/100;
							}
							else if(GameForm.ChosenMode == 2) {
								x = GameForm.frmGame_.ParaData(GameForm.SyainIndex,2)*80/100 + GameForm.frmGame_.ParaData(GameForm.SyainIndex,0)*20/100;
							}
							else if(GameForm.ChosenMode == 3) {
								x = GameForm.frmGame_.ParaData(GameForm.SyainIndex,3)*80/100 + GameForm.frmGame_.ParaData(GameForm.SyainIndex,1)*20/100;
							}
							// ChosenPoint is min(20, x/5) + KikakuPara[mode]/10 + min(20, data/2)
							// - 5 + Rndm(11), multiplied by 1.3 one time in five. For example, x
							// 80, para 120 and data 30 give 16+12+15 = 43 before the jitter. Below
							// 12 it becomes 11+Rndm(6), and a failed roll with 18 or more becomes
							// 18+Rndm(5).
							GameForm.ChosenPoint = 0;
							if(x >= 100) {
								GameForm.ChosenPoint += 20;
							}
							else {
								GameForm.ChosenPoint += (x/5);
							}
							GameForm.ChosenPoint += (GameForm.KikakuPara[GameForm.ChosenMode]/10);
							if(GameForm.ChosenData >= 40) {
								GameForm.ChosenPoint += 20;
							}
							else {
								GameForm.ChosenPoint += GameForm.ChosenData/2;
							}
							GameForm.ChosenPoint += -5+GameForm.frmGame_.Rndm(11);
							if(GameForm.frmGame_.Rndm(5) == 0) {
								GameForm.ChosenPoint = GameForm.ChosenPoint*130/100;
							}
							if(GameForm.ChosenPoint < 12) {
								GameForm.ChosenPoint = 11+GameForm.frmGame_.Rndm(6);
							}
							if(GameForm.ChosenSuccessOK == 0 && GameForm.ChosenPoint >= 18) {
								GameForm.ChosenPoint = 18+GameForm.frmGame_.Rndm(5);
							}
							// On success the gain is cut to the order target, the hardware target,
							// or 999. On failure in modes 5, 7 and 8 it is cut so the parameter
							// cannot drop below 0, because form 25 subtracts it.
							if(GameForm.KikakuMode == 5) {
								if(GameForm.ChosenSuccessOK == 1) {
									if(GameForm.KikakuPara[GameForm.ChosenMode] + GameForm.ChosenPoint >
										GameForm.ZyuchuPara[GameForm.KikakuZyuchu][GameForm.ChosenMode]) {
										GameForm.ChosenPoint = GameForm.ZyuchuPara[GameForm.KikakuZyuchu][GameForm.ChosenMode] - GameForm.KikakuPara[GameForm.ChosenMode];
									}
								}
								else {
									if(GameForm.KikakuPara[GameForm.ChosenMode] - GameForm.ChosenPoint < 0) {
										GameForm.ChosenPoint = GameForm.KikakuPara[GameForm.ChosenMode];
									}
								}
							}
							else if(GameForm.KikakuMode == 7 || GameForm.KikakuMode == 8) {
								if(GameForm.ChosenSuccessOK == 1) {
									if(GameForm.KikakuPara[GameForm.ChosenMode] + GameForm.ChosenPoint > 
										GameForm.KikakuNewHardPara[GameForm.ChosenMode]) {
										GameForm.ChosenPoint = GameForm.KikakuNewHardPara[GameForm.ChosenMode] - GameForm.KikakuPara[GameForm.ChosenMode];
									}
								}
								else {
									if(GameForm.KikakuPara[GameForm.ChosenMode] - GameForm.ChosenPoint < 0) {
										GameForm.ChosenPoint = GameForm.KikakuPara[GameForm.ChosenMode];
									}
								}
							}
							else {
								if(GameForm.KikakuPara[GameForm.ChosenMode] + GameForm.ChosenPoint > 999) {
									GameForm.ChosenPoint = 999 - GameForm.KikakuPara[GameForm.ChosenMode];
								}
							}
							GameForm.FormTime = 1;
							GameForm.ModeFormZenkai = -1;
						}else if(GameForm.FormUnload == 1) {
							// The second confirm, once FormUnload is 1, moves to page 4 to show
							// the change: KikakuUpPara is the parameter (4 on failure) and
							// KikakuUpTime is the amount. A failure in modes 5, 7 and 8 goes to
							// the form 25 banner with EventActionMode 7, which subtracts
							// ChosenPoint. In other modes the red comment reports more bugs, and
							// page 4 adds ChosenPoint to KikakuPara[4].
							GameForm.FormUnload = 0;
							GameForm.FormTime = 0;
							GameForm.FormPageNow = 4;
							GameForm.KikakuUpPara = GameForm.ChosenMode;
							if(GameForm.ChosenSuccessOK == 0) {
								GameForm.KikakuUpPara = 4;
							}
							else {
								GameForm.frmGame_.CallFuki(GameForm.SyainHuman[GameForm.SyainIndex],21,40,0,1);
							}
							GameForm.KikakuUpTime = GameForm.ChosenPoint;
							GameForm.KikakuUpRizumu = 4;
							if(GameForm.ChosenSuccessOK == 1) {
								GameForm.GaichuColorRed = 0;
								GameForm.GaichuFuki = 40;
								buf = (GameForm.ParaName[GameForm.ChosenMode]+"\t"+GameForm.ChosenPoint);
								GameForm.GaichuComment = StringUtil.Replace(LT("<0>が <1>ｱｯﾌﾟしました!!"),buf);
							}else{
								if(GameForm.KikakuMode == 5) {
									buf = StringUtil.Replace(LT("<0>アップの挑戦は|失敗に終わりました。|"),GameForm.ParaName[GameForm.ChosenMode]);
									if(GameForm.ChosenPoint > 0) {
										string bufx = GameForm.ParaName[GameForm.ChosenMode]+"\t"+GameForm.ChosenPoint;
										GameForm.GaichuComment = StringUtil.Replace(LT("<0>が <1>減りました…"),bufx);
									}
									GameForm.frmGame_.AddKaiwa(buf,0,0,16,3);
									GameForm.EventGraphic = 1-GameForm.ChosenSuccessOK;
									GameForm.frmGame_.EventGChange(4,GameForm.EventGraphic);
									GameForm.EventModoriForm = 0;
									GameForm.ModeForm = 25;
									GameForm.EventActionMode = 7;
								}
								else if(GameForm.KikakuMode == 7 || GameForm.KikakuMode == 8) {
									buf = StringUtil.Replace(LT("<0>アップの挑戦は|失敗に終わりました。|"),GameForm.ParaName[GameForm.ChosenMode]);
									if(GameForm.ChosenPoint > 0) {
										string bufx = GameForm.ParaName[GameForm.ChosenMode]+"\t"+GameForm.ChosenPoint;
										GameForm.GaichuComment = StringUtil.Replace(LT("<0>が <1>減りました…"),bufx);
									}
									GameForm.frmGame_.AddKaiwa(buf,0,0,16,3);
									GameForm.EventGraphic = 1-GameForm.ChosenSuccessOK;
									GameForm.frmGame_.EventGChange(4,GameForm.EventGraphic);
									GameForm.EventModoriForm = 0;
									GameForm.ModeForm = 25;
									GameForm.EventActionMode = 7;
								}
								else {
									GameForm.GaichuColorRed = 1;
									GameForm.GaichuFuki = 43;
									GameForm.GaichuComment = StringUtil.Replace(LT("バグが <0>増えました…"),java.lang.JString.ValueOf(GameForm.ChosenPoint));
								}
							}
						}
					}
				}
				else if(GameForm.FormPageNow == 2) {
					if(GameForm.KeyFlag == 7 && GameForm.FormUnload == 1) {
						GameForm.FormUnload = 0;
						// For points 0..3 buf stays null, so no banner appears and page 4 shows
						// the rise. Point 4 builds a banner; in its else branch buf is still null,
						// and C# concatenation treats null as an empty string. EventActionMode 8
						// lets form 25 subtract the reduction.
						buf = null;
						if(GameForm.ItemPoint[GameForm.ItemIndex] <= 4) {
							if(GameForm.ItemPoint[GameForm.ItemIndex] <= 3) {
								buf = null;
								GameForm.FormTime = 0;
								GameForm.FormPageNow = 4;
								GameForm.KikakuUpPara = GameForm.ChosenMode;
								GameForm.KikakuUpTime = GameForm.ChosenPoint;
								GameForm.KikakuUpRizumu = 4;
								GameForm.GaichuColorRed = 0;
								if(GameForm.KikakuUpTime == 0) {
									GameForm.GaichuFuki = 43;
									GameForm.GaichuComment = StringUtil.Replace(LT("<0>は変化しませんでした…"),GameForm.ParaName[GameForm.ChosenMode]);
								}
								else {
									GameForm.GaichuFuki = 40;
									string bufx = GameForm.ParaName[GameForm.ChosenMode]+"\t"+GameForm.ChosenPoint;
									GameForm.GaichuComment = StringUtil.Replace(LT("<0>が <1>ｱｯﾌﾟしました!!"),bufx);
								}
							}
							else {
								if(GameForm.ChosenPoint == 0) {
									GameForm.frmGame_.SoundPlay(1,2);
									GameForm.EventGraphic = 1;
									buf = LT("開発中のゲームのバグ数は|変化しませんでした…");
								}
								else {
									GameForm.frmGame_.SoundPlay(1,1);
									GameForm.EventGraphic = 0;
									buf += StringUtil.Replace(LT("開発中のゲームのバグ数が|<0>減少しました!!"),java.lang.JString.ValueOf(GameForm.ChosenPoint));
									GameForm.EventActionMode = 8;
								}
							}
						}
						else {
							// Point 5 and above report the number of marks made in form 19 page 3.
							buf = "";
							if(GameForm.ChosenPoint == 0) {
								GameForm.frmGame_.SoundPlay(1,2);
								GameForm.EventGraphic = 1;
								buf += LT("残念ながら|効果がありませんでした…");
							}else {
								GameForm.frmGame_.SoundPlay(1,1);
								GameForm.EventGraphic = 2;
								GameForm.EventHyouzyou = 1;
								buf += StringUtil.Replace(LT("次の開発ﾎﾟｲﾝﾄが出るときに|社員の<0>人が炎を出します!!"),java.lang.JString.ValueOf(GameForm.ChosenPoint));
							}
						}
						if(buf != null) {
							GameForm.frmGame_.AddKaiwa(buf,0,0,15,3);
							GameForm.frmGame_.EventGChange(4,GameForm.EventGraphic);
							GameForm.EventModoriForm = 0;
							GameForm.ModeForm = 25;
						}
					}
				}
				else if(GameForm.FormPageNow == 3) {
					if(GameForm.KeyFlag == 7 && GameForm.FormUnload == 1) {
						GameForm.FormUnload = 0;
						GameForm.GaichuUpEnd = 0;
						// When SyainSyurui is not 0, KikakuPara[5] and [6] gain GaichuKitai and
						// GaichuTimeido indexed by that staff member's SyainKyuryo, each capped at
						// 100. GaichuParaPlus is then added to parameters 0..4 on every path.
						if(GameForm.SyainSyurui[GameForm.SyainIndex] != 0) {
							GameForm.KikakuPara[5] += GameForm.GaichuKitai[GameForm.SyainKyuryo[GameForm.SyainIndex]];
							GameForm.KikakuPara[6] += GameForm.GaichuTimeido[GameForm.SyainKyuryo[GameForm.SyainIndex]];
							if(GameForm.KikakuPara[5] > 100) {
								GameForm.KikakuPara[5] = 100;
							}
							if(GameForm.KikakuPara[6] > 100) {
								GameForm.KikakuPara[6] = 100;
							}
						}
						if(GameForm.FormX == 0) {
							GameForm.frmGame_.CommonCode(12);
						}else {
							GameForm.ModeForm = 0;
						}
						for(i=0;i<5;i++){
							GameForm.KikakuPara[i] += GameForm.GaichuParaPlus[i];
						}
						GameForm.InfoLock = 0;
					}
				}
				else if(GameForm.FormPageNow == 4 && GameForm.KeyFlag == 7 && GameForm.FormUnload == 1) {
					GameForm.FormUnload = 0;
					GameForm.GaichuUpEnd = 0;
					// With GaichuSyurui 0 (the action 11 path), success adds ChosenPoint to
					// parameter 0..3 and, outside modes 5, 7 and 8, adds 20 to KikakuPara[5]
					// capped at 100. Failure adds ChosenPoint to KikakuPara[4], and in KikakuMode
					// 0 also takes 15 from KikakuPara[5], floored at 0.
					if(GameForm.GaichuSyurui == 0) {	//企画から飛ばす
						if(GameForm.ChosenSuccessOK == 1) {
							if(GameForm.ChosenMode >= 0 && GameForm.ChosenMode <= 3) {
								GameForm.KikakuPara[GameForm.ChosenMode] += GameForm.ChosenPoint;
							}
							buf = LT("チャンスを頂き|ありがとうございました。");
							if(GameForm.KikakuMode == 5 || GameForm.KikakuMode == 7 || GameForm.KikakuMode == 8) {
								buf += LT("|この仕事の完成も早くなりそうですね!!");
							}else {
								GameForm.KikakuPara[5] += 20;
								if(GameForm.KikakuPara[5] > 100) {
									GameForm.KikakuPara[5] = 100;
								}
								buf += LT("|ゲームの完成が楽しみですね!!");
							}
						}
						else {
							if(GameForm.ChosenMode >= 0 && GameForm.ChosenMode <= 3) {
								GameForm.KikakuPara[4] += GameForm.ChosenPoint;
								if(GameForm.KikakuMode == 0) {
									GameForm.KikakuPara[5] -= 15;
									if(GameForm.KikakuPara[5] < 0) {
										GameForm.KikakuPara[5] = 0;
									}
								}
							}
							string[] buff = {
								"わたしは悪くありません。|わたしの腕が悪いんです…||ごめんなさい。",
								"もうちょっとだったのですが…|力不足だったようです。ご迷惑をおかけしてごめんなさい…",
								"す、すみませんでした!!|この後頑張って挽回したいと思います。"};
							buf = LT(buff[GameForm.frmGame_.Rndm(3)]);
						}
						GameForm.frmGame_.AddKaiwa(buf,0,1,14,4,GameForm.SyainName[GameForm.SyainIndex],GameForm.SyainFaceG[GameForm.SyainIndex],GameForm.SyainBodyG[GameForm.SyainIndex]);
					}else {	//企画以外からの飛ばし
						// With GaichuSyurui 1, the item path, ChosenPoint is simply added to the
						// chosen parameter and the form closes.
						GameForm.KikakuPara[GameForm.ChosenMode] += GameForm.ChosenPoint;
						GameForm.ModeForm = 0;
					}
					GameForm.InfoLock = 0;
				}
				return;
			}

			#endregion

			//////////////////////////////////////////////////
			#region ゲームデックス出展/デックス出展選択
			//////////////////////////////////////////////////
			if(GameForm.ModeForm == 44) {
				if(GameForm.KeyFlag == 1) {
					GameForm.StatusY --;
					if(GameForm.StatusY < 0) {GameForm.StatusY = 4;}
				}
				if(GameForm.KeyFlag == 3) {
					GameForm.StatusY ++;
					if(GameForm.StatusY > 4) {GameForm.StatusY = 0;}
				}
				if(GameForm.KeyFlag == 7) {
					// Row 0 declines the fair. Rows 1..4 cost DexHiyou[row] and set DexIndex,
					// which both fair scores in action 15 use. NewsTalk[60] is set for levels
					// below 4, and NewsTalk[61] for level 4 once NewsTalk[60] has reached 2.
					if(GameForm.StatusY > 0 && GameForm.Shikin < GameForm.DexHiyou[GameForm.StatusY]) {
						GameForm.ModeFormBack = GameForm.ModeForm;
						GameForm.ModeForm = 15;
						GameForm.ModeCaption = 52;
					}else if(GameForm.StatusY == 0) {
						GameForm.frmGame_.AddKaiwa(LT("そうですか…せっかくの知名度を上げるチャンスだったのに…/来年こそは盛大に出展したいですね!!"),0);
					}else{
						GameForm.DexIndex = GameForm.StatusY;
						if(GameForm.DexIndex < 4) {
							if(GameForm.NewsTalk[60] == 0) {
								GameForm.NewsTalk[60] = 1;
							}
						}else if(GameForm.NewsTalk[61] == 0 && GameForm.NewsTalk[60] == 2) {
							GameForm.NewsTalk[61] = 1;
						}
						GameForm.frmGame_.Calcu(-GameForm.DexHiyou[GameForm.DexIndex],4);
						buf = LT("かしこまりました。|さっそく出展ブースの準備を開始します。");
						if(GameForm.DexIndex == 1){
							buf += LT("たくさんの人が来てくれるといいですね!!");
						}
						else if(GameForm.DexIndex == 2){
							buf += LT("/大手ぬいぐるみメーカーに発注しておきましたので、今回は親子連れにもアピールできそうですね!!");
						}
						else if(GameForm.DexIndex == 3) {
							buf += LT("/人材派遣会社に優秀なコンパニオンを呼んでもらいました。|マスコミも多くやってきそうですね!!");
						}
						else if(GameForm.DexIndex == 4) {
							GameForm.DexGuest = 0;
							if(GameForm.DexGuest == 0){
								buf += StringUtil.Replace(LT("ゲーム好きな有名芸能人が来てくれることになりました!!/話題性十分で日本中に<0>をアピールできそうですね!!"),GameForm.KaishaName);
							}
							else if(GameForm.DexGuest == 1) {
								buf += StringUtil.Replace(LT("日本に滞在中でゲーム好きのアブファラ国王が来てくれることになりました!!/話題性十分で世界中に<0>をアピールできそうですね!!"),GameForm.KaishaName);
							}
							else if(GameForm.DexGuest == 2) {
								buf += StringUtil.Replace(LT("量産型ロボットのカイロくんが来てくれることになりました!!/話題性十分で宇宙中に<0>をアピールできそうですね!!"),GameForm.KaishaName);
							}
							else {
								buf += StringUtil.Replace(LT("<0>をアピールできそうですね!!"),GameForm.KaishaName);
							}
						}
						GameForm.frmGame_.AddKaiwa(buf,0);
						GameForm.KaiwaNextAction = 15;
					}
				}
				return;
			}

			#endregion

			//////////////////////////////////////////////////
			#region 授業の項目
			//////////////////////////////////////////////////
			
			if(GameForm.ModeForm == 47) {
				if(GameForm.FormPageNow == 0) {
					if(GameForm.KeyFlag == 1) {
						GameForm.StatusY --;
						if(GameForm.StatusY < 0) {GameForm.StatusY = 5;}
					}
					if(GameForm.KeyFlag == 3) {
						GameForm.StatusY ++;
						if(GameForm.StatusY > 5) {GameForm.StatusY = 0;}
					}
					if(GameForm.KeyFlag == 2) {
						GameForm.FormX ++;
						if(GameForm.FormX > (GameForm.ListMax-1)/6){GameForm.FormX = 0;}
					}
					if(GameForm.KeyFlag == 4) {
						GameForm.FormX --;
						if(GameForm.FormX < 0){GameForm.FormX = (GameForm.ListMax-1)/6;}
					}
					if(GameForm.KeyFlag == 6) {
						GameForm.StatusX = GameForm.FormStatusX[19];
						GameForm.StatusY = GameForm.FormStatusY[19];
						GameForm.FormY = GameForm.FormPageY[19];
						GameForm.FormPageNow = 4;
						GameForm.ModeForm = 19;
					}
					if(GameForm.KeyFlag == 7 && (GameForm.FormX*6+GameForm.StatusY<GameForm.ListMax)) {
						GameForm.EduIndex = GameForm.List[GameForm.FormX*6+GameForm.StatusY];
						// Training needs Shikin of at least EduHiyou and HumanTairyoku above 20.
						if(GameForm.Shikin < GameForm.EduHiyou[GameForm.EduIndex]) {
							GameForm.ModeFormBack = GameForm.ModeForm;
							GameForm.ModeForm = 15;
							GameForm.ModeCaption = 52;
						}
						else if(GameForm.HumanTairyoku[GameForm.SyainHuman[GameForm.SyainIndex]] <= 20) {
							GameForm.frmGame_.AddKaiwa(LT("すみません…ちょっと体力の限界が近いので休ませて下さい…"),GameForm.ModeForm,1,14,4,GameForm.SyainName[GameForm.SyainIndex],GameForm.SyainFaceG[GameForm.SyainIndex],GameForm.SyainBodyG[GameForm.SyainIndex]);
						}else {
							// A content becomes available (NaiyoEnabled 1) when all of these hold:
							// NaiyoEnabled is 0, NaiyoPara[i][0] is non-negative and equals the
							// course's EduPoint, NaiyoPara[i][1] is the employee's job, and
							// NaiyoPara[i][2] is at most that job's level. EduNewNaiyo is set to
							// JString.EMPTY before CheckNaiyoDiscovery, and the super roll below
							// requires it to still equal JString.EMPTY afterwards.
							GameForm.EduNewNaiyo = java.lang.JString.EMPTY;
							for(i=0; i<GameForm.NaiyoMax; i++) {
								if(GameForm.NaiyoEnabled[i] == 0 && GameForm.NaiyoPara[i][0] >= 0 && GameForm.EduPoint[GameForm.EduIndex] == GameForm.NaiyoPara[i][0] &&
									GameForm.NaiyoPara[i][1] == GameForm.SyainJobType[GameForm.SyainIndex] && GameForm.NaiyoPara[i][2] <= GameForm.SyainJobLevel[GameForm.SyainIndex][GameForm.SyainJobType[GameForm.SyainIndex]]) {
									GameForm.NaiyoEnabled[i] = 1;
								}
							}
							GameForm.frmGame_.CheckNaiyoDiscovery();
							GameForm.LevelSuperUp = 0;
							GameForm.frmGame_.Calcu(-GameForm.EduHiyou[GameForm.EduIndex],6);
							GameForm.ModeFormZenkai = -1;
							// z decides the loss chance for EduPoint 8 courses. EventCall[18]
							// counts courses taken, and the third one forces the super roll to
							// pass. A pass takes effect only while SyainSuperMax is above 0, and
							// it uses one up.
							int z = GameForm.frmGame_.Rndm(100);
							GameForm.EventCall[18] ++;
							if(GameForm.EduNewNaiyo.Equals(java.lang.JString.EMPTY) && GameForm.EduPoint[GameForm.EduIndex] != 8) {
								if(GameForm.frmGame_.Rndm(GameForm.EduSuperRnd[GameForm.EduIndex]) == 0 || GameForm.EventCall[18] == 3) {
									if(GameForm.SyainSuperMax[GameForm.SyainIndex] > 0) {
										GameForm.SyainSuperMax[GameForm.SyainIndex] --;
										if( Config.PRINT ){
											GameForm.frmGame_.Print("残りスーパー " + GameForm.SyainSuperMax[GameForm.SyainIndex]);
										}
										GameForm.LevelSuperUp = 1;
									}
								}
							}
							// Gain per stat: an EduPoint 8 course loses three times EduPlus when z
							// is 30 or less, otherwise 0. A normal course gains EduPlus while
							// below EduPMax, and a super gain is three times EduPlus. The total is
							// capped at 999 (990 with +15 becomes +9), and LevelUpData stores the
							// resulting ParaData difference.
							for(i=0; i<4; i++) {
								j = 0;
								if(GameForm.EduPoint[GameForm.EduIndex] == 8) {
									if(z <= 30) {
										j = -GameForm.EduPlus[GameForm.EduIndex][i]*3;
									}
								}
								else if(GameForm.LevelSuperUp == 0) {
									if(GameForm.SyainEduPara[GameForm.SyainIndex][i] < GameForm.EduPMax[GameForm.EduIndex][i]) {
										j = GameForm.EduPlus[GameForm.EduIndex][i];
									}
								}
								else {
									j = GameForm.EduPlus[GameForm.EduIndex][i]*3;
								}
								if(j+GameForm.SyainEduPara[GameForm.SyainIndex][i] > 999) {
									j = 999-GameForm.SyainEduPara[GameForm.SyainIndex][i];
								}
								GameForm.LevelUpData[i] = GameForm.frmGame_.ParaData(GameForm.SyainIndex,i,GameForm.SyainJobType[GameForm.SyainIndex],j) - GameForm.frmGame_.ParaData(GameForm.SyainIndex,i,GameForm.SyainJobType[GameForm.SyainIndex]);
							}
							GameForm.FormPageNow = 1;
							GameForm.FormTime = 0;
							GameForm.FormTime2 = 0;
						}
					}
				}
				else if(GameForm.FormPageNow == 1 && GameForm.KeyFlag == 7 && GameForm.FormUnload == 1) {
					GameForm.FormUnload = 0;
					GameForm.FormPageNow = 0;
					// On the result page, once FormUnload is 1, the staged gains are added to
					// SyainEduPara. HumanTairyoku then drops by EduPlus[course][4], floored at 0.
					for(i=0; i<4; i++) {
						GameForm.SyainEduPara[GameForm.SyainIndex][i] += GameForm.LevelUpData[i];
					}
					GameForm.HumanTairyoku[GameForm.SyainHuman[GameForm.SyainIndex]] -= GameForm.EduPlus[GameForm.EduIndex][4];
					if(GameForm.HumanTairyoku[GameForm.SyainHuman[GameForm.SyainIndex]] <= 0) {
						GameForm.HumanTairyoku[GameForm.SyainHuman[GameForm.SyainIndex]] = 0;
					}
				}
				return;
			}

			#endregion

			//////////////////////////////////////////////////
			#region 広告費を増やす
			//////////////////////////////////////////////////

			if(GameForm.ModeForm == 49) {
				if(GameForm.KeyFlag == 7 && GameForm.FormUnload == 1) {
					GameForm.FormUnload = 0;
					// All ten pending cell changes are added to GameZinko and cleared, and the
					// form returns to ZinkoBackForm, reopening form 16 on page 7. FormX is
					// restored from FormPageX[16] whatever the return form is.
					for(i=0;i<10;i++){
						GameForm.GameZinko[i%5][i/5] += GameForm.ZinkoHenka[i%5][i/5];
						GameForm.ZinkoHenka[i%5][i/5] = 0;
					}
					if(GameForm.ZinkoBackForm == 16){
						GameForm.FormPageNow = 7;
					}
					GameForm.FormX = GameForm.FormPageX[16];
					GameForm.ModeForm = GameForm.ZinkoBackForm;
				}
				return;
			}

			#endregion

			//////////////////////////////////////////////////
			#region 情報リスト
			//////////////////////////////////////////////////
			
			if(GameForm.ModeForm == 50) {
				// Five tabs: StatusX 0..4 with wrap. Key 6 is handled by the rule at the top,
				// since 50 is not in its exclusion list.
				if(GameForm.KeyFlag == 2) {
					GameForm.StatusX ++;
					if(GameForm.StatusX > 4){GameForm.StatusX = 0;}
				}
				if(GameForm.KeyFlag == 4) {
					GameForm.StatusX --;
					if(GameForm.StatusX < 0){GameForm.StatusX = 4;}
				}
				return;
			}

			#endregion

			//////////////////////////////////////////////////
			#region 開発の方針
			//////////////////////////////////////////////////
			
			if(GameForm.ModeForm == 51) {
				// Nine rows: rows 0..7 hold direction points, and row 8 starts development.
				if(GameForm.KeyFlag == 1) {
					GameForm.StatusY --;
					if(GameForm.StatusY < 0) {GameForm.StatusY = 8;}
				}
				if(GameForm.KeyFlag == 3) {
					GameForm.StatusY ++;
					if(GameForm.StatusY > 8) {GameForm.StatusY = 0;}
				}
				if(GameForm.KeyFlag == 5) {
					GameForm.frmGame_.AddKaiwa(LT("この画面では開発するゲームの方向性を決めます。/割り振る方向性によってジャンルや内容がレベルアップすることがあります。/またこの方向性は会社に蓄積されて、ファン層の開拓にもつながる重要な場面です。"),GameForm.ModeForm);
				}
				if(GameForm.KeyFlag == 6) {
					GameForm.Shikin += GameForm.KikakuHiyou;
					if(GameForm.KikakuSeries == -1){
						GameForm.StatusY = 4;
						GameForm.ModeForm = 13;
					}else{
						GameForm.StatusY = 3;
						GameForm.ModeForm = 45;
					}
				}
				// Keys 2 and 4 move one point between the pool HoukouPointNow and the row, with at
				// most 10 per row and none below 0.
				if(GameForm.StatusY <= 7) {
					if(GameForm.KeyFlag == 2 && GameForm.HoukouPoint[GameForm.StatusY] < 10 && GameForm.HoukouPointNow > 0) {
						GameForm.HoukouPointNow --;
						GameForm.HoukouPoint[GameForm.StatusY] ++;
					}
					if(GameForm.KeyFlag == 4 && GameForm.HoukouPoint[GameForm.StatusY] > 0) {
						GameForm.HoukouPoint[GameForm.StatusY] --;
						GameForm.HoukouPointNow ++;
					}
				}
				// A confirm on rows 0..7 only moves the cursor to the start row.
				if(GameForm.KeyFlag == 7) {
					if(GameForm.StatusY == 8) {
						GameForm.KikakuSigotoNow = 1;		GameForm.KikakuMode = 0;
						GameForm.KikakuZyuchu = 0;
						GameForm.KikakuStopTime = 0;
						for(i=0; i<GameForm.KikakuPara.Length; i++) {
							GameForm.KikakuPara[i] = 0;
						}
						// The KikakuDevSyain history shifts one row down, working from the end
						// backwards so no row is overwritten before it is copied; with three rows,
						// row 2 gets row 1 and row 1 gets row 0. Row 0 is then cleared for this
						// project, KikakuEventTime is cleared, and its index 9 is set to -1.
						for(i=0; i<GameForm.KikakuDevSyain.Length-1; i++) {
							GameForm.KikakuDevSyain[GameForm.KikakuDevSyain.Length-i-1][0] = GameForm.KikakuDevSyain[GameForm.KikakuDevSyain.Length-i-2][0];
							GameForm.KikakuDevSyain[GameForm.KikakuDevSyain.Length-i-1][1] = GameForm.KikakuDevSyain[GameForm.KikakuDevSyain.Length-i-2][1];
							GameForm.KikakuDevSyain[GameForm.KikakuDevSyain.Length-i-1][2] = GameForm.KikakuDevSyain[GameForm.KikakuDevSyain.Length-i-2][2];
						}
						GameForm.KikakuDevSyain[0][0] = 0;
						GameForm.KikakuDevSyain[0][1] = 0;
						GameForm.KikakuDevSyain[0][2] = 0;
						for(int aii=0; aii<GameForm.KikakuEventTime.Length; aii++) {
							GameForm.KikakuEventTime[aii] = 0;
						}
						GameForm.KikakuEventTime[9] = -1;
						// The work amount is (HardSigoto + ZyanruSigoto + NaiyoSigoto) * 100, then
						// 75% for policy 1 or 115% for policy 2. For example, 30+20+10 gives 6000,
						// 4500 or 6900. Policy 4 marks up to KaishaZisyaMax/2 random employees
						// with ZisyaYoyakuHonou 1, as the point 5 item does.
						GameForm.KikakuSigotoMax = 0;
						GameForm.KikakuSigotoMax += GameForm.HardSigoto[GameForm.KikakuHard];
						GameForm.KikakuSigotoMax += GameForm.ZyanruSigoto[GameForm.KikakuZyanru];
						GameForm.KikakuSigotoMax += GameForm.NaiyoSigoto[GameForm.KikakuNaiyo];
						GameForm.KikakuSigotoMax *= 100;
						if(GameForm.KikakuHousin == 1) {
							GameForm.KikakuSigotoMax = GameForm.KikakuSigotoMax*75/100;
						}
						if(GameForm.KikakuHousin == 2) {
							GameForm.KikakuSigotoMax = GameForm.KikakuSigotoMax*115/100;
						}
						if(GameForm.KikakuHousin == 4) {
							for(int a=0; a<GameForm.KaishaZisyaMax/2; a++) {
								GameForm.ListMax = 0;
								for(i=1;i<GameForm.KaishaZisyaMax;i++){
									if(GameForm.ZisyaSyain[i] > 0 && GameForm.ZisyaYoyakuHonou[i] == 0){
										GameForm.List[GameForm.ListMax ++] = i;
									}
								}
								if(GameForm.ListMax > 0){
									GameForm.ZisyaYoyakuHonou[GameForm.List[GameForm.frmGame_.Rndm(GameForm.ListMax)]] = 1;
								}
							}
						}
						GameForm.KikakuStartDay = GameForm.TimeDay;
						GameForm.KikakuProject = GameForm.KaishaProjectMax;
						GameForm.HardDevelop[GameForm.KikakuHard] ++;
						// A genre below level 10 is raised to 10. While level/10 is at most 4,
						// each of its three needed directions that is 0 or more adds its
						// HoukouPoint to ZyanruHaveHoukou, capped at ZyanruHoukouLevel[level/10].
						// Contents follow the same rule.
						if(GameForm.ZyanruLevel[GameForm.KikakuZyanru] < 10) {
							GameForm.ZyanruLevel[GameForm.KikakuZyanru] = 10;
						}else {
							for(i=0; i<3; i++) {
								if(GameForm.ZyanruNeedHoukou[GameForm.KikakuZyanru][i] >= 0 && GameForm.ZyanruLevel[GameForm.KikakuZyanru]/10 <= 4) {
									GameForm.ZyanruHaveHoukou[GameForm.KikakuZyanru] += GameForm.HoukouPoint[GameForm.ZyanruNeedHoukou[GameForm.KikakuZyanru][i]];
									if(GameForm.ZyanruHaveHoukou[GameForm.KikakuZyanru] > GameForm.ZyanruHoukouLevel[GameForm.ZyanruLevel[GameForm.KikakuZyanru]/10]) {
										GameForm.ZyanruHaveHoukou[GameForm.KikakuZyanru] = GameForm.ZyanruHoukouLevel[GameForm.ZyanruLevel[GameForm.KikakuZyanru]/10];
									}
								}
							}
						}
						if(GameForm.NaiyoLevel[GameForm.KikakuNaiyo] < 10) {
							GameForm.NaiyoLevel[GameForm.KikakuNaiyo] = 10;
						}else {
							for(i=0; i<3; i++) {
								if(GameForm.NaiyoNeedHoukou[GameForm.KikakuNaiyo][i] >= 0 && GameForm.NaiyoLevel[GameForm.KikakuNaiyo]/10 <= 4) {
									GameForm.NaiyoHaveHoukou[GameForm.KikakuNaiyo] += GameForm.HoukouPoint[GameForm.NaiyoNeedHoukou[GameForm.KikakuNaiyo][i]];
									if(GameForm.NaiyoHaveHoukou[GameForm.KikakuNaiyo] > GameForm.NaiyoHoukouLevel[GameForm.NaiyoLevel[GameForm.KikakuNaiyo]/10]) {
										GameForm.NaiyoHaveHoukou[GameForm.KikakuNaiyo] = GameForm.NaiyoHoukouLevel[GameForm.NaiyoLevel[GameForm.KikakuNaiyo]/10];
									}
								}
							}
						}
						for(i=0; i<GameForm.KikakuItemTimeP.Length; i++) {
							GameForm.KikakuItemTimeP[i] = 0;
						}
						GameForm.InfoIndex = 1;
						if(GameForm.KikakuSeries == -1) {
							if(GameForm.GameMax == 0) {
								buf = LT("記念すべき一作目の開発ですね。企画は誰にやってもらいましょう。/企画は社内のシナリオライター経験者か外部の専門家が作ることができます。");
							}else {
								string bufx = (GameForm.GameMax+1)+"\t"+GameForm.NaiyoName[GameForm.KikakuNaiyo]+"\t"+GameForm.ZyanruName[GameForm.KikakuZyanru];
								buf = StringUtil.Replace(LT("<0>作目は『<1>』で『<2>』の開発ですね。企画は誰にやってもらいましょう。"),bufx);
							}
						}else{
							string bufx = GameForm.GameTitle[GameForm.KikakuSeries]+"\t"+
										GameForm.NaiyoName[GameForm.KikakuNaiyo]+"\t"+GameForm.ZyanruName[GameForm.KikakuZyanru];
							buf = StringUtil.Replace(LT("ついに<0>の続編として、『<1>』で『<2>』の開発ですね!!/今回の続編で殿堂入りしない場合は、このシリーズが作れなくなってしまうので、慎重に開発しましょう。/企画は誰にやってもらいましょうか。"),bufx);
						}
						// Action 2 runs CommonCode(6) once this start message ends.
						GameForm.frmGame_.AddKaiwa(buf,0);
						GameForm.KaiwaNextAction = 2;
					}else {
						GameForm.StatusY = 8;
					}
				}
				return;
			}

			#endregion

			//////////////////////////////////////////////////
			#region 受注ゲーム開発のクライアントへの返事を報告する画面
			//////////////////////////////////////////////////
			
			if(GameForm.ModeForm == 52) {
				if(GameForm.KeyFlag == 7){
					GameForm.ZyanruNaiyoNextCheck = 1;	//それぞれの仕事をしていた人が開放されたかの確認
					// The FormTime set by action 3 becomes research data, capped at 999. The order
					// reward goes to Calcu, and the order slot and the project are closed.
					GameForm.KaishaData += GameForm.FormTime;
					if(GameForm.KaishaData > 999){
						GameForm.KaishaData = 999;
					}
					GameForm.frmGame_.Calcu(GameForm.ZyuchuHousyu[GameForm.KikakuZyuchu],1);
					GameForm.ZyuchuEnabled[GameForm.KikakuZyuchu] = 0;
					GameForm.KikakuSigotoNow = 0;
					GameForm.KikakuMode = 0;
					if(GameForm.InfoMode[GameForm.InfoIndex] == 0){GameForm.InfoIndex = 0;}
					GameForm.ModeForm = 0;
				}
				return;
			}

			#endregion

			//////////////////////////////////////////////////
			#region 情報画面
			//////////////////////////////////////////////////
			
			if(GameForm.ModeForm == 53) {
				if(GameForm.KeyFlag == 7 && GameForm.FormUnload == 1) {
					GameForm.FormUnload = 0;
					GameForm.ModeForm = 0;
				}
				return;
			}

			#endregion

			//////////////////////////////////////////////////
			#region CPU・MEDIA・形態を決める
			//////////////////////////////////////////////////
			
			if(GameForm.ModeForm == 55) {
				// The four rows wrap after the keys have moved StatusY.
				if(GameForm.KeyFlag == 1){GameForm.StatusY --;}
				if(GameForm.KeyFlag == 3){GameForm.StatusY ++;}
				if(GameForm.StatusY < 0){GameForm.StatusY = 3;}
				if(GameForm.StatusY > 3){GameForm.StatusY = 0;}
				if(GameForm.KeyFlag == 7) {
					if(GameForm.StatusY <= 2) {	//企画書
						// flager counts hired employees with SyainJobType 6: CPU 3 needs 4 of them
						// and media 4 needs 6. FormPageNow 8..10 names the list in form 16, and
						// StatusY is set to the current choice's position because form 16 reads
						// List[StatusY] on those pages.
						int flager = 0;
						for(i=1; i<GameForm.KaishaZisyaMax; i++) {
							if(GameForm.ZisyaSyain[i] >= 0 && GameForm.SyainJobType[GameForm.ZisyaSyain[i]] == 6) {
								flager ++;
							}
						}
						GameForm.FormPageNow = 8 + GameForm.StatusY;
						GameForm.ListMax = 0;
						if(GameForm.StatusY == 0) {	//CPU
							GameForm.StatusY = 0;
							for(i=0;i<GameForm.CPUMax;i++){
								if(i <= 2 || (i == 3 && flager >= 4)) {
									if(GameForm.KikakuCPU == i) {
										GameForm.StatusY = GameForm.ListMax;
									}
									GameForm.List[GameForm.ListMax ++] = i;
								}
							}
						}
						else if(GameForm.StatusY == 1) {	//メディア
							GameForm.StatusY = 0;
							for(i=0;i<GameForm.MediaMax;i++){
								if(i <= 3 || (i == 4 && flager >= 6)) {
									if(GameForm.KikakuMedia == i) {
										GameForm.StatusY = GameForm.ListMax;
									}
									GameForm.List[GameForm.ListMax ++] = i;
								}
							}
						}
						else if(GameForm.StatusY == 2) {	//形態
							GameForm.StatusY = 0;
							for(i=0;i<GameForm.KeitaiMax;i++){
								if(GameForm.KikakuKeitai == i) {
									GameForm.StatusY = GameForm.ListMax;
								}
								GameForm.List[GameForm.ListMax ++] = i;
							}
						}
						GameForm.FormX = 0;
						GameForm.FormY = 0;
						GameForm.StatusX = 0;
						GameForm.ModeForm = 16;
					}
					else if(GameForm.Shikin < GameForm.KikakuHiyou) {
						GameForm.ModeFormBack = GameForm.ModeForm;
						GameForm.ModeForm = 15;
						GameForm.ModeCaption = 52;
					}
					else if(GameForm.MyHardEnabled >= 1) {
						GameForm.frmGame_.AddKaiwa(StringUtil.Replace(LT("自社ハードは同時にひとつしか発売できません。/新しいハードを発売すると、自動的に<0>の販売は終了いたします。"),GameForm.HardName[GameForm.HardPointIndex[GameForm.MyHardPoint]]),0);
						GameForm.KaiwaNextAction = 29;
					}
					else {
						GameForm.frmGame_.CommonCode(13);
					}
				}
				return;
			}

			#endregion

			//////////////////////////////////////////////////
			#region 新記録樹立のお知らせ
			//////////////////////////////////////////////////

			if(GameForm.ModeForm == 56) {
				// A confirm only adds a dialogue line and leaves the mode unchanged here.
				if(GameForm.KeyFlag == 7){
					buf = LT("では引き続き最高販売記録の更新を狙ってゲームを進めていきましょう!!");
					GameForm.frmGame_.AddKaiwa(buf,0);
				}
				return;
			}

			#endregion

			//////////////////////////////////////////////////
			#region 自社ハードを売ってみよう
			//////////////////////////////////////////////////
			
			if(GameForm.ModeForm == 57) {
				// StatusX flips between the two buttons, and key 107 on button 0 shows panel 3. A
				// confirm on button 1 announces the shipment with the hardware count and name,
				// opens the form 25 banner, and sets InfoIndex to 1.
				if(GameForm.KeyFlag == 2 || GameForm.KeyFlag == 4) {
					GameForm.StatusX ++;
					GameForm.StatusX %= 2;
				}
				if(GameForm.KeyFlag == 107 && GameForm.StatusX == 0){
					GameForm.PanelMode = 3;
					GameForm.frmGame_.SetPanel();
				}
				if(GameForm.KeyFlag == 7 && GameForm.StatusX == 1) {
					GameForm.frmGame_.SoundPlay(1,1);
					buf = (GameForm.KaishaHardMax+"\t"+GameForm.HardName[GameForm.HardIndex]);
					GameForm.frmGame_.AddKaiwa(StringUtil.Replace(LT("第 <0>台目の自社ゲーム機|<1>を出荷します!!"),buf),0,0,14,3);
					GameForm.EventGraphic = 2;
					GameForm.EventHyouzyou = 1;
					GameForm.frmGame_.EventGChange(4,GameForm.EventGraphic);
					GameForm.EventModoriForm = 0;
					GameForm.ModeForm = 25;
					GameForm.InfoIndex = 1;
				}
				return;
			}

			#endregion

			//////////////////////////////////////////////////
			#region ハイスコア画面関連
			//////////////////////////////////////////////////
			if(GameForm.ModeForm == 100 && GameForm.NetTime == 0) {
				// Keys are handled only while NetTime is 0, and every Rank(0) call here sets
				// NetTime to 1 first. NetPage 0 flips StatusY and StatusX between 0 and 1, and
				// back leaves for mode 0 with StatusY 2.
				try{
					if(GameForm.NetPage == 0) {
						if(GameForm.KeyFlag == 1 || GameForm.KeyFlag == 3) {
							GameForm.StatusY ++;
							GameForm.StatusY %= 2;
						}
						if(GameForm.KeyFlag == 2 || GameForm.KeyFlag == 4) {
							GameForm.StatusX ++;
							GameForm.StatusX %= 2;
						}
						if(GameForm.KeyFlag == 6) {
							GameForm.ModeForm = 0;
							GameForm.StatusY = 2;
						}
					}
					if(GameForm.NetPage == 1) {
						if(GameForm.KeyFlag == 1) {
							GameForm.StatusY --;
							if(GameForm.StatusY < 0) {GameForm.StatusY = 3;}
						}
						if(GameForm.KeyFlag == 3) {
							GameForm.StatusY ++;
							if(GameForm.StatusY > 3) {GameForm.StatusY = 0;}
						}
						if(GameForm.KeyFlag == 6) {
							GameForm.NetPage = 0;
							GameForm.StatusY = 1;
							return;
						}
						// NetPage 1 chooses NetMode from four rows and requests the first page
						// with NetPageNow -1.
						if(GameForm.KeyFlag == 7) {
							GameForm.NetMode = GameForm.StatusY;
							GameForm.NetTime = 1;
							GameForm.NetPageZibun = 0;
							GameForm.StatusY = 0;
							GameForm.NetPageNow = -1;
							GameForm.frmGame_.Rank(0);
							return;
						}
					}
					if(GameForm.NetPage == 2) {
						// NetPage 2 copies the current paging values into the Back fields before a
						// key can change them. Key 1 goes to the previous page when NetPageNow is
						// above 0, key 3 goes to NetPageNext when it is above 0, and key 5 asks
						// for the page holding the player's own entry.
						GameForm.NetPageBackNow = GameForm.NetPageNow;
						GameForm.NetPageBackNext = GameForm.NetPageNext;
						GameForm.NetPageBackZibun = GameForm.NetPageOnZibun;
						if(GameForm.KeyFlag == 1 && GameForm.NetPageNow > 0) {
							GameForm.NetPageNow --;
							GameForm.NetTime = 1;
							GameForm.frmGame_.Rank(0);
						}
						if(GameForm.KeyFlag == 3 && GameForm.NetPageNext > 0) {
							GameForm.NetPageNow = GameForm.NetPageNext;
							GameForm.NetTime = 1;
							GameForm.frmGame_.Rank(0);
						}
						if(GameForm.KeyFlag == 5) {
							GameForm.NetPageOnZibun = 1;
							GameForm.NetTime = 1;
							GameForm.frmGame_.Rank(0);
						}
						if(GameForm.KeyFlag == 6) {
							GameForm.ModeFormZenkai = -1;
							GameForm.NetPage = 1;
							GameForm.StatusY = GameForm.NetMode;
							return;
						}
					}
					if(GameForm.NetPage == 3) {
						if(GameForm.KeyFlag == 6) {
							GameForm.NetPage = 0;
							return;
						}
					}
					return;
				} catch(System.Exception) {
					GameForm.ModeFormBack = GameForm.ModeForm;
					GameForm.ModeForm = 15;
					GameForm.ModeCaption = 3;
					GameForm.NetTime = 0;
					GameForm.KeyPress = 0;
				}
			}

			#endregion

			//////////////////////////////////////////////////
			#region 続きから始める
			//////////////////////////////////////////////////
			if(GameForm.ModeForm == 101) {
				if(GameForm.KeyFlag == 1){
					GameForm.StatusX --;
					if(GameForm.StatusX < 0){GameForm.StatusX = 1;}
				}
				if(GameForm.KeyFlag == 3){
					GameForm.StatusX ++;
					if(GameForm.StatusX > 1){GameForm.StatusX = 0;}
				}
				// The second GameLoad argument is 1+(StatusX+1)%2, so StatusX 0 loads with 2 and
				// StatusX 1 with 1. KeyPress is cleared on every call.
				if(GameForm.KeyFlag == 7){
					GameForm.ModeForm = 0;
					GameForm.frmGame_.GameLoad(1,1+(GameForm.StatusX+1)%2);
				}
				GameForm.KeyPress = 0;
				return;
			}
			#endregion

			//////////////////////////////////////////////////
			#region デバッグ
			//////////////////////////////////////////////////
			if(GameForm.ModeForm == 99) {
				// DebugFormY 99 is a table view. DebugKumiY moves over rows 0..47 and scrolls
				// DebugKumiFormY past the last row, and DebugKumiX moves over 0..ZyanruMax-1. Key
				// 5 prints KumiZyanruNaiyo with content as the outer loop and genre as the inner
				// loop, when Config.PRINT is on.
				if(GameForm.DebugFormY == 99) {
					if(GameForm.KeyFlag == 1) {
						if(GameForm.DebugKumiFormY > 0) {
							GameForm.DebugKumiFormY --;
						}else {
							GameForm.DebugKumiY --;
							if(GameForm.DebugKumiY < 0) {GameForm.DebugKumiY = 0;}
						}
					}
					if(GameForm.KeyFlag == 3) {
						GameForm.DebugKumiY ++;
						if(GameForm.DebugKumiY > 47) {
							GameForm.DebugKumiY = 47;
							GameForm.DebugKumiFormY ++;
						}
					}
					if(GameForm.KeyFlag == 2) {
						GameForm.DebugKumiX ++;
						if(GameForm.DebugKumiX > GameForm.ZyanruMax-1) {GameForm.DebugKumiX = GameForm.ZyanruMax-1;}
					}
					if(GameForm.KeyFlag == 4) {
						GameForm.DebugKumiX --;
						if(GameForm.DebugKumiX < 0) {GameForm.DebugKumiX = 0;}
					}
					if(GameForm.KeyFlag == 6) {
						GameForm.DebugFormY = 0;
					}
					if(GameForm.KeyFlag == 5) {
						if( Config.PRINT ){
							GameForm.frmGame_.Print("-Start");
						}
						buf = java.lang.JString.EMPTY;
						for(j=0;j<GameForm.NaiyoMax;j++){
							for(i=0;i<GameForm.ZyanruMax;i++){
								buf += GameForm.KumiZyanruNaiyo[i][j];
							}
						}
						if( Config.PRINT ){
							GameForm.frmGame_.Print("\""+GameForm.ZyanruMax+"_"+GameForm.NaiyoMax+"_"+buf+"\"");
						}
						if( Config.PRINT ){
							GameForm.frmGame_.Print("-End");
						}
					}
				}else {
					// The debug menu uses DebugStatusY 0..10 on page DebugFormY 0 or 1. Running
					// off the top or bottom changes the page, clamped to 0..1.
					if(GameForm.KeyFlag == 1){
						GameForm.DebugStatusY --;
						if(GameForm.DebugStatusY < 0){GameForm.DebugStatusY = 10;
							GameForm.DebugFormY --;
							if(GameForm.DebugFormY < 0){
								GameForm.DebugStatusY = 10;
								GameForm.DebugFormY = 0;
							}
						}
					}
					if(GameForm.KeyFlag == 3){
						GameForm.DebugStatusY ++;
						if(GameForm.DebugStatusY > 10){GameForm.DebugStatusY = 0;
							GameForm.DebugFormY ++;
							if(GameForm.DebugFormY > 1){
								GameForm.DebugFormY = 1;
							}
						}
					}
					if(GameForm.DebugFormY == 0) {
						// Rows 1 and 2 toggle DM_On between 0 and 1. Rows 3 and 4 pick a BGM
						// number 0..DDBGM or an effect number 0..DDSE, row 7 picks one of 7
						// cheats, row 9 one of 17 events, and row 10 an office 0..2.
						if(GameForm.DebugStatusY >= 1 && GameForm.DebugStatusY <= 2) {
							if(GameForm.KeyFlag == 2 || GameForm.KeyFlag == 4){
								GameForm.DM_On[GameForm.DebugStatusY-1] ++;
								if(GameForm.DM_On[GameForm.DebugStatusY-1] > 1){GameForm.DM_On[GameForm.DebugStatusY-1] = 0;}
							}
						}
						if(GameForm.DebugStatusY == 3) {
							if(GameForm.KeyFlag == 2){
								GameForm.DM_On[GameForm.DebugStatusY] ++;
								if(GameForm.DM_On[GameForm.DebugStatusY] > GameForm.DDBGM){GameForm.DM_On[GameForm.DebugStatusY] = 0;}
							}
							if(GameForm.KeyFlag == 4){
								GameForm.DM_On[GameForm.DebugStatusY] --;
								if(GameForm.DM_On[GameForm.DebugStatusY] < 0){GameForm.DM_On[GameForm.DebugStatusY] = GameForm.DDBGM;}
							}
						}
						if(GameForm.DebugStatusY == 4) {
							if(GameForm.KeyFlag == 2){
								GameForm.DM_On[GameForm.DebugStatusY] ++;
								if(GameForm.DM_On[GameForm.DebugStatusY] > GameForm.DDSE){GameForm.DM_On[GameForm.DebugStatusY] = 0;}
							}
							if(GameForm.KeyFlag == 4){
								GameForm.DM_On[GameForm.DebugStatusY] --;
								if(GameForm.DM_On[GameForm.DebugStatusY] < 0){GameForm.DM_On[GameForm.DebugStatusY] = GameForm.DDSE;}
							}
						}
						if(GameForm.DebugStatusY == 7) {
							int szukuME = 7;
							if(GameForm.KeyFlag == 2) {
								GameForm.DebugZougakuX ++;
								if(GameForm.DebugZougakuX > szukuME-1) {GameForm.DebugZougakuX = 0;}
							}
							if(GameForm.KeyFlag == 4) {
								GameForm.DebugZougakuX --;
								if(GameForm.DebugZougakuX < 0) {GameForm.DebugZougakuX = szukuME-1;}
							}
						}
						if(GameForm.DebugStatusY == 9) {
							int szukuME = 17;
							if(GameForm.KeyFlag == 2) {
								GameForm.DebugEventX ++;
								if(GameForm.DebugEventX > szukuME-1) {GameForm.DebugEventX = 0;}
							}
							if(GameForm.KeyFlag == 4) {
								GameForm.DebugEventX --;
								if(GameForm.DebugEventX < 0) {GameForm.DebugEventX = szukuME-1;}
							}
						}
						if(GameForm.DebugStatusY == 10) {
							if(GameForm.KeyFlag == 2) {
								GameForm.DebugHikkosiX ++;
								if(GameForm.DebugHikkosiX > 2) {GameForm.DebugHikkosiX = 0;}
							}
							if(GameForm.KeyFlag == 4) {
								GameForm.DebugHikkosiX --;
								if(GameForm.DebugHikkosiX < 0) {GameForm.DebugHikkosiX = 2;}
							}
						}
						if(GameForm.KeyFlag == 7){
							// Confirm runs the selected row. Rows 3 and 4 play the picked number
							// minus 1, first raising a muted channel to volume 3 or 4, or muting
							// the channel when the pick is 0.
							if(GameForm.DebugStatusY == 0) {
								GameForm.ResourceVersion = 0;
								GameForm.frmGame_.GameSave(0);
								GameForm.GameInstall = 0;
								GameForm.GameDownload = 1;
							}
							if(GameForm.DebugStatusY == 3) {
								if(GameForm.SoundVolume[0] == 0) {GameForm.SoundVolume[0] = 3;}
								if(GameForm.DM_On[GameForm.DebugStatusY] == 0) {
									GameForm.SoundVolume[0] = 0;
								}
								bririlin.unity.ui.SoundPlayer.GetInstance().SetVolume(0, GameForm.SoundVolume[0]*51);
								bririlin.unity.ui.SoundPlayer.GetInstance().SetMute(0, GameForm.SoundVolume[0] == 0);
								GameForm.SoundBGM = GameForm.DM_On[GameForm.DebugStatusY]-1;
								GameForm.frmGame_.SoundPlay(0,GameForm.DM_On[GameForm.DebugStatusY]-1);
							}
							if(GameForm.DebugStatusY == 4) {
								if(GameForm.SoundVolume[1] == 0) {GameForm.SoundVolume[1] = 4;}
								if(GameForm.DM_On[4] == 0) {
									GameForm.SoundVolume[1] = 0;
								}
								bririlin.unity.ui.SoundPlayer.GetInstance().SetVolume(1, GameForm.SoundVolume[1]*51);
								bririlin.unity.ui.SoundPlayer.GetInstance().SetMute(1, GameForm.SoundVolume[1] == 0);
								GameForm.frmGame_.SoundPlay(1,GameForm.DM_On[4]-1);
							}
							if(GameForm.DebugStatusY == 5) {
								GameForm.DebugFormY = 99;
							}
							if(GameForm.DebugStatusY == 6) {
								GameForm.ModeForm = 30;
							}
							if(GameForm.DebugStatusY == 7) {
								// Row 7 cheats: 0 adds 100000 to Shikin, 1 sets KaishaData to 999,
								// 2 sets every ItemHave to 99, 3 sets DebugNextDendo, 4 takes
								// 10000, 5 enables all genres and contents, and 6 sets HardEnabled
								// to 2 for entries at 1 or 3 except HardPoint 15.
								if(GameForm.DebugZougakuX == 0) {
									GameForm.Shikin += 100000;
								}else if(GameForm.DebugZougakuX == 1) {
									GameForm.KaishaData = 999;
								}else if(GameForm.DebugZougakuX == 2) {
									for(i=0; i<GameForm.ItemMax; i++) {
										GameForm.ItemHave[i] = 99;
									}
								}else if(GameForm.DebugZougakuX == 3) {
									GameForm.DebugNextDendo = 1;
								}else if(GameForm.DebugZougakuX == 4) {
									GameForm.Shikin -= 10000;
								}else if(GameForm.DebugZougakuX == 5) {
									for(i=0; i<GameForm.ZyanruMax; i++) {
										GameForm.ZyanruEnabled[i] = 2;
									}
									for(i=0; i<GameForm.NaiyoMax; i++) {
										GameForm.NaiyoEnabled[i] = 2;
									}
								}else if(GameForm.DebugZougakuX == 6) {
									for(i=0; i<GameForm.HardMax; i++) {
										if(GameForm.HardEnabled[i] == 1 || GameForm.HardEnabled[i] == 3) {
											if(GameForm.HardPoint[i] != 15) {
												GameForm.HardEnabled[i] = 2;
											}
										}
									}
								}
							}
							if(GameForm.DebugStatusY == 8) {
								// Row 8 opens the hiring page with every entry that has
								// SyainEnabled 1 and SyainSyurui 0 as a candidate.
								GameForm.KoyoListMax = 0;
								for(i=0; i<GameForm.SyainMax; i++) {
									if(GameForm.SyainEnabled[i] == 1 && GameForm.SyainSyurui[i] == 0) {
										GameForm.KoyoList[GameForm.KoyoListMax++] = i;
									}
								}
								GameForm.StatusX = 0;
								GameForm.StatusY = 0;
								GameForm.FormPageNow = 2;
								GameForm.ModeForm = 19;
							}
							if(GameForm.DebugStatusY == 9) {
								// Row 9 fires event DebugEventX. nbr is the first game with
								// GameEnabled 2, or 0 if there is none, and some AddEvent calls
								// receive it.
								int nbr = 0;
								for(i=0; i<GameForm.GameEnabled.Length; i++) {
									if(GameForm.GameEnabled[i] == 2) {
										nbr = i;
										break;
									}
								}
								if(GameForm.DebugEventX == 0) {
									GameForm.frmGame_.SoundPlay(1,1);
									GameForm.frmGame_.AddKaiwa("喜びイベントの表示テストです!!/２ページ目",0,0,14,3);
									GameForm.EventGraphic = 0;
									GameForm.frmGame_.EventGChange(4,GameForm.EventGraphic);
									GameForm.EventModoriForm = 0;
									GameForm.ModeForm = 25;
								}else if(GameForm.DebugEventX == 1) {
									GameForm.frmGame_.SoundPlay(1,2);
									GameForm.frmGame_.AddKaiwa("悲しみイベントの表示テストです…/２ページ目",0,0,14,3);
									GameForm.EventGraphic = 1;
									GameForm.frmGame_.EventGChange(4,GameForm.EventGraphic);
									GameForm.EventModoriForm = 0;
									GameForm.ModeForm = 25;
								}else if(GameForm.DebugEventX == 2) {
									GameForm.frmGame_.AddEvent(2,3,0);
									GameForm.ModeForm = GameForm.DebugBackForm;
								}else if(GameForm.DebugEventX == 3) {
									int tt = -1;
									for(i=1;i<GameForm.KaishaZisyaMax;i++){
										if(GameForm.ZisyaSyain[i] > 0){
											tt = GameForm.SyainHuman[GameForm.ZisyaSyain[i]];
											break;
										}
									}
									if(tt >= 0) {
										GameForm.frmGame_.AddEvent(5,tt,0);
									}
									GameForm.ModeForm = 0;
								}else if(GameForm.DebugEventX == 4) {
									GameForm.DebugTargetPaint ++;
									GameForm.DebugTargetPaint %= 2;
									GameForm.ModeForm = 0;
								}else if(GameForm.DebugEventX == 5) {
									GameForm.frmGame_.AddEvent(7,0,0);
									GameForm.ModeForm = 0;
								}else if(GameForm.DebugEventX == 6) {
									GameForm.frmGame_.AddEvent(8,0,0);
									GameForm.ModeForm = 0;
								}else if(GameForm.DebugEventX == 7) {
									GameForm.frmGame_.AddEvent(10,0,0);
									GameForm.ModeForm = 0;
								}else if(GameForm.DebugEventX == 8) {
									GameForm.EventCall[3] = 1;
									GameForm.ModeForm = 0;
								}else if(GameForm.DebugEventX == 9 || GameForm.DebugEventX == 10) {
									GameForm.frmGame_.AddEvent(18,GameForm.DebugEventX-9,nbr);
									GameForm.ModeForm = 0;
								}else if(GameForm.DebugEventX == 11) {
									GameForm.frmGame_.AddEvent(19,3,nbr);
									GameForm.ModeForm = 0;
								}else if(GameForm.DebugEventX == 12) {
									GameForm.frmGame_.AddEvent(2,0,1);
									GameForm.ModeForm = 0;
								}else if(GameForm.DebugEventX == 13) {
									GameForm.frmGame_.AddEvent(20,0,0);
									GameForm.ModeForm = 0;
								}else if(GameForm.DebugEventX == 14) {
									GameForm.frmGame_.AddEvent(22,0,0);
									GameForm.ModeForm = 0;
								}else if(GameForm.DebugEventX == 15) {
									GameForm.frmGame_.AddEvent(9,10,0);
									GameForm.ModeForm = 0;
								}else if(GameForm.DebugEventX == 16) {
									GameForm.frmGame_.AddEvent(30,0,0);
									GameForm.ModeForm = 0;
								}
							}
							if(GameForm.DebugStatusY == 10) {
								// Row 10 moves straight to office DebugHikkosiX without charging,
								// then queues action 25 as a real move does.
								GameForm.KaishaOffice = GameForm.DebugHikkosiX;
								GameForm.frmGame_.EventGChange(0,GameForm.KaishaOffice);
								GameForm.frmGame_.CallHikkosi(GameForm.KaishaOffice,1);
								buf = LT("新しい事務所に引っ越しました。");
								GameForm.frmGame_.AddKaiwa(buf,0);
								GameForm.KaiwaNextAction = 25;
							}
							// Rows other than 3, 4, 5, 6, 8, 9 and 10 return to DebugBackForm
							// after they run.
							if(GameForm.DebugStatusY != 3 && GameForm.DebugStatusY != 4 && GameForm.DebugStatusY != 5
								&& GameForm.DebugStatusY != 6 && GameForm.DebugStatusY != 8 && GameForm.DebugStatusY != 9
								&& GameForm.DebugStatusY != 10 && GameForm.DebugStatusY != 99) {
									GameForm.ModeForm = GameForm.DebugBackForm;
									GameForm.KeyTime = -999;
							}
						}
					}else if(GameForm.DebugFormY == 1) {	//デバッグ2ページ目
						if(GameForm.KeyFlag == 7) {
							if(GameForm.DebugStatusY == 0){
								// Test game: the first free slot among the 32 game slots is
								// reused, or else the oldest by GameDay after an insertion sort.
								// It gets fixed genre 3, content 5 and four parameters of 610 or
								// 611 plus Rndm(50) plus GameMax, then CommonCode(9) runs and
								// GameMax rises.
								GameForm.GameIndex = -1;
								for(i=0; i<32; i++) {
									if(GameForm.GameEnabled[i] == 0) {
										GameForm.GameIndex = i;
										break;
									}
								}
								if(GameForm.GameIndex == -1) {
									GameForm.ListMax = 0;
									for(i=0; i<32; i++) {
										GameForm.List[GameForm.ListMax++] = i;
									}
									for(i=0; i<GameForm.ListMax; i++) {
										for(j=i;j>0;j--){
											if(GameForm.GameDay[GameForm.List[j]] < GameForm.GameDay[GameForm.List[j-1]]){
												int buf2 = GameForm.List[j-1];
												GameForm.List[j-1] = GameForm.List[j];
												GameForm.List[j] = buf2;
											}else{
												break;
											}
										}
									}
									GameForm.GameIndex = GameForm.List[0];
									GameForm.GameEnabled[GameForm.GameIndex] = 0;
								}
								GameForm.KikakuZyanru = 3;
								GameForm.KikakuNaiyo = 5;
								GameForm.KikakuHard = GameForm.HardPointIndex[GameForm.MyHardPoint];
								GameForm.KikakuProject = GameForm.GameMax;
								GameForm.KikakuPara[0] = 610+GameForm.frmGame_.Rndm(50)+GameForm.GameMax;
								GameForm.KikakuPara[1] = 611+GameForm.frmGame_.Rndm(50)+GameForm.GameMax;
								GameForm.KikakuPara[2] = 610+GameForm.frmGame_.Rndm(50)+GameForm.GameMax;
								GameForm.KikakuPara[3] = 611+GameForm.frmGame_.Rndm(50)+GameForm.GameMax;
								GameForm.GameTitle[GameForm.GameIndex] = "てすとう"+(GameForm.GameMax+1);
								GameForm.GameSeriesMoto[GameForm.GameIndex] = "tt";
								GameForm.frmGame_.CommonCode(9);
								GameForm.GameMax ++;
								if(GameForm.GameMax == 32 && GameForm.HelpTalk[4] == 0){
									GameForm.HelpTalk[4] = 1;
								}
							}
							if(GameForm.DebugStatusY == 1){
								// Rows 1 and 2 send every hired employee's human to goal 100 with
								// meet mode 2, or back to its own desk with meet mode 1.
								for(i=0;i<GameForm.KaishaZisyaMax;i++){
									if(GameForm.ZisyaSyain[i] >= 0){
										GameForm.HumanStop[GameForm.SyainHuman[GameForm.ZisyaSyain[i]]] = 0;
										GameForm.HumanGoalPoint[GameForm.SyainHuman[GameForm.ZisyaSyain[i]]] = 100;
										GameForm.HumanMeetMode[GameForm.SyainHuman[GameForm.ZisyaSyain[i]]] = 2;
										GameForm.HumanWalkLong[GameForm.SyainHuman[GameForm.ZisyaSyain[i]]] = 0;
										GameForm.HumanTime[GameForm.SyainHuman[GameForm.ZisyaSyain[i]]] = 0;
									}
								}
							}
							if(GameForm.DebugStatusY == 2){
								for(i=0;i<GameForm.KaishaZisyaMax;i++){
									if(GameForm.ZisyaSyain[i] >= 0){
										GameForm.HumanStop[GameForm.SyainHuman[GameForm.ZisyaSyain[i]]] = 0;
										GameForm.HumanGoalPoint[GameForm.SyainHuman[GameForm.ZisyaSyain[i]]] = GameForm.SyainMyDesk[GameForm.ZisyaSyain[i]];
										GameForm.HumanMeetMode[GameForm.SyainHuman[GameForm.ZisyaSyain[i]]] = 1;
										GameForm.HumanWalkLong[GameForm.SyainHuman[GameForm.ZisyaSyain[i]]] = 0;
										GameForm.HumanTime[GameForm.SyainHuman[GameForm.ZisyaSyain[i]]] = 0;
									}
								}
							}
							GameForm.ModeForm = GameForm.DebugBackForm;
							GameForm.KeyTime = -999;
						}
					}
					// On row 4 of either page, fukiDebugId cycles over 0..44, in addition to row
					// 4's own handling on page 0.
					if(GameForm.DebugStatusY == 4) {	//吹き出し番号
						if(GameForm.KeyFlag == 2) {
							fukiDebugId ++;
							if(fukiDebugId > 44) {
								fukiDebugId = 0;
							}
						}
						if(GameForm.KeyFlag == 4) {
							fukiDebugId --;
							if(fukiDebugId < 0) {
								fukiDebugId = 44;
							}
						}
					}
					// Key 6 leaves the debug menu for mode 0 from any page except the table view.
					if(GameForm.KeyFlag == 6) {
						GameForm.ModeForm = 0;
						GameForm.KeyTime = -999;
					}
				}
			}

			#endregion
		}
	}
}
