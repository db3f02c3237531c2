/*
 * Scenario tests for the office screen, its windows, menus, staff management, settings and help.
 * They are driven only through GameDriver keys and taps and checked through GameForm's static
 * fields. ModeForm tells which window is open: 0 is the office and 14 a dialogue, as Read relies
 * on. Start reads the secretary's introduction so that each test begins in the office. Hire builds
 * on AwaitApplicants, which recruits through Menu and waits for the applicant window (ModeForm
 * 19). Every helper loop is capped, so a screen that never changes ends in a failed assert.
 */
using System.Collections.Generic;
using System.Linq;
using form;
using UnityEngine;
using Xunit;
using G = form.GameForm;

// 事務所と窓 (会話・イベント・確認)、メニュー、社員、設定と遊び方：キーとタッチで
[Collection("engine")]
public class OfficeMenuStaffTests {
	// 会社名を入れ、秘書の紹介を読み終えた事務所
	static GameDriver Start() {
		GameDriver game = GameDriver.NewCompany("テスト社");
		Read(game);
		return game;
	}

	// 開いている会話を決定キーで読み終える
	static void Read(GameDriver game) {
		// Return advances the dialogue while it is open, at most 60 presses.
		for (int i = 0; i < 60 && G.ModeForm == 14; i++) game.Key(KeyCode.Return);
	}

	// メニューの row 行目を開き、その中の sub 行目を決定
	static void Menu(GameDriver game, int row, int sub) {
		game.Key(KeyCode.F2);
		// Down moves the cursor until it reaches the wanted row, at most 6 presses; the sub-menu
		// rows work the same way.
		for (int i = 0; i < 6 && G.MenuSubY != row; i++) game.Key(KeyCode.DownArrow);
		game.Key(KeyCode.Return);
		for (int i = 0; i < 6 && G.StatusY != sub; i++) game.Key(KeyCode.DownArrow);
		game.Key(KeyCode.Return);
	}

	// 知人の紹介で募集し、1週間後に応募者の画面が開くまで進める
	static void AwaitApplicants(GameDriver game) {
		// Employees → hire; the following Return picks the first method.
		Menu(game, 1, 2);
		game.Key(KeyCode.Return);	// 知人の紹介
		Read(game);
		// Advances one frame at a time while the office is idle, for at most three days' worth of
		// ticks, until the applicant window opens.
		for (int i = 0; i < 3 * G.TimeDayWidth && G.ModeForm == 0; i++) game.Frames(1);
		Read(game);
	}

	// 知人の紹介で募集し、1週間後の応募者から count 人雇う。雇った社員の番号
	static List<int> Hire(GameDriver game, int count) {
		AwaitApplicants(game);
		List<int> hired = new List<int>();
		for (int n = 0; n < count && G.ModeForm == 19; n++) {
			// The applicant shown is recorded before Return hires them, and Read then clears the
			// greeting.
			hired.Add(G.KoyoList[G.StatusX]);
			game.Key(KeyCode.Return);
			Read(game);
		}
		// If the applicant window is still open after hiring, end hiring and confirm.
		if (G.ModeForm == 19) {
			game.Key(KeyCode.F2);		// 雇用を終了しますか：はい
			game.Key(KeyCode.Return);
		}
		return hired;
	}

	/// <summary>
	/// A single tick count: day 3, hour 5 with TimeDayWidth w gives 3w + 5, so it grows by one per
	/// tick across day boundaries.
	/// </summary>
	static int Clock() { return G.TimeDay * G.TimeDayWidth + G.TimeHour; }

	// J3
	[Fact]
	public void SecretaryGreetsTheNamedCompanyOnTheFirstTick() {
		GameDriver game = GameDriver.NewCompany("テスト社");
		// Right after naming, a dialogue is open and help talk 0 is marked.
		Assert.Equal(14, G.ModeForm);
		Assert.Equal(1, G.HelpTalk[0]);
		// The whole dialogue is its first KaiwaMax lines joined together.
		string text = string.Concat(G.KaiwaLine.Take(G.KaiwaMax));
		Assert.Contains("テスト社の秘書", text);
		Assert.EndsWith("4年の3月末まで遊べます。どうぞお楽しみください。", text);	// 体験版の断り
		Read(game);
		Assert.Equal(0, G.ModeForm);
		Assert.Same(G.frmGame_, game.Top);
	}

	// J5
	[Fact]
	public void OfficeTimeRunsUntilTheOfficeIsTouchedForTheMenu() {
		GameDriver game = Start();
		int t = Clock();
		game.Frames(20);
		// 20 frames must move the clock by at least 18 ticks.
		Assert.True(Clock() >= t + 18);
		game.Tap(120, 110);			// 事務所を触るとメニュー
		Assert.Equal(1, G.ModeMenu);
		t = Clock();
		game.Frames(20);
		// The clock stays frozen while the menu is open.
		Assert.Equal(t, Clock());
		game.Key(KeyCode.F2);
		game.Frames(5);
		Assert.True(Clock() > t);
	}

	// J6
	[Fact]
	public void InfoBarBrowsesTheCompanyAndTheProjectAndOpensTheirDetails() {
		GameDriver game = Start();
		Menu(game, 0, 1);			// 開発 → 受注開発 → 一つ目を受ける
		game.Key(KeyCode.Return);
		game.Key(KeyCode.Return);
		Read(game);
		// With a contract taken, the info bar holds two entries: the company and the project.
		Assert.Equal(2, G.InfoMax);
		game.Tap(230, 229);			// 下の矢印
		Assert.Equal(1, G.InfoIndex);
		game.Tap(100, 220);			// バーを触る：開発中の仕事
		Assert.Equal(17, G.ModeForm);
		game.Key(KeyCode.F2);
		Assert.Equal(0, G.ModeForm);
		game.Key(KeyCode.UpArrow);
		Assert.Equal(0, G.InfoIndex);
		game.Key(KeyCode.Return);	// 会社：市場リサーチ
		Assert.Equal(32, G.ModeForm);
		game.Key(KeyCode.F2);
		Assert.Same(G.frmGame_, game.Top);
	}

	// J7
	[Fact]
	public void DialogueFirstCompletesThePageThenTurnsItByKeyOrTouch() {
		GameDriver game = GameDriver.NewCompany("テスト社");
		// full is the character count of the first page's four lines. Fewer than that have been
		// shown so far.
		int full = G.KaiwaLine.Take(4).Sum(l => l.Length);
		Assert.True(G.KaiwaTime < full);
		game.Key(KeyCode.Return);
		Assert.Equal(0, G.KaiwaPage);
		// The first Return only finishes showing the page; it does not turn it.
		Assert.Equal(full, G.KaiwaTime);
		game.Key(KeyCode.Return);
		Assert.Equal(1, G.KaiwaPage);
		game.Tap(120, 120);
		game.Tap(120, 120);
		// Each tap pair repeats that pattern: the first tap finishes the page and the second turns
		// it.
		Assert.Equal(2, G.KaiwaPage);
		Read(game);
		Assert.Equal(0, G.ModeForm);	// 戻り先
	}

	// J8
	[Fact]
	public void EventWindowClosesOnlyAfterItsTextHasShown() {
		GameDriver game = Start();
		Menu(game, 0, 0);			// 開発 → 新規企画 (初回は説明)
		Read(game);
		game.Key(KeyCode.UpArrow);	// 決定
		game.Key(KeyCode.Return);
		game.Key(KeyCode.UpArrow);	// 方向性を振らずに決定
		game.Key(KeyCode.Return);
		Read(game);
		game.Key(KeyCode.Return);	// 企画を頼む人
		Read(game);
		// Return is pressed through window 43 until it gives way to the evaluation window.
		for (int i = 0; i < 200 && G.ModeForm == 43; i++) game.Key(KeyCode.Return);
		Assert.Equal(25, G.ModeForm);	// 組み合わせの評価
		game.Key(KeyCode.Return);	// 文が出きるまでは閉じない
		Assert.Equal(25, G.ModeForm);
		// 20 frames let the text finish, and only then does the tap close the window.
		game.Frames(20);
		game.Tap(120, 100);
		Assert.Equal(0, G.ModeForm);
	}

	// J9
	[Fact]
	public void YesNoBoxIgnoresSoftKey2AndAnswersByTouch() {
		GameDriver game = Start();
		AwaitApplicants(game);
		game.Key(KeyCode.F2);		// 応募者の画面から：雇用を終了します
		Assert.Equal(15, G.ModeForm);
		Assert.Equal(152, G.ModeCaption);
		Assert.Equal(0, G.YesNoX);
		// Soft key 2 changes nothing while the yes/no box is open.
		game.Key(KeyCode.F2);
		Assert.Equal(15, G.ModeForm);
		// The two buttons share y 163: no sits at x 152 and yes at x 88.
		game.Tap(152, 163);			// いいえ
		Assert.Equal(19, G.ModeForm);
		game.Key(KeyCode.F2);
		game.Tap(88, 163);			// はい
		Assert.Equal(0, G.ModeForm);
	}

	// J10
	[Fact]
	public void MenuOpensEachSubMenuByKeysAndTouch() {
		GameDriver game = Start();
		game.Key(KeyCode.F2);
		Assert.Equal(1, G.ModeMenu);
		// The window each menu row opens, for rows 0 to 4 in order.
		int[] forms = { 8, 5, 29, 18, 6 };
		for (int row = 0; row < 5; row++) {
			// Even rows open with Return and odd rows with Right, so both keys are covered. Left
			// closes back to the menu.
			game.Key(row % 2 == 0 ? KeyCode.Return : KeyCode.RightArrow);
			Assert.Equal(forms[row], G.ModeForm);
			game.Key(KeyCode.LeftArrow);
			Assert.Equal(0, G.ModeForm);
			game.Key(KeyCode.DownArrow);
		}
		// Five Downs over five rows wrap the cursor back to row 0.
		Assert.Equal(0, G.MenuSubY);		// 一周
		game.Tap(40, 110);			// 「情報」の行
		Assert.Equal(18, G.ModeForm);
		game.Tap(200, 60);			// 外を触ると戻る
		Assert.Equal(0, G.ModeForm);
		Assert.Equal(1, G.ModeMenu);
		game.Tap(40, 110);
		game.Frames(3);				// 小メニューが開き切る
		game.Tap(120, 135);			// 「社員一覧」：選んで
		Assert.Equal(1, G.StatusY);
		game.Tap(120, 135);			// もう一度で開く
		Assert.Equal(11, G.ModeForm);
		Assert.Equal(0, G.ModeMenu);
	}

	// J23
	[Fact]
	public void RecruitingPaysForTheMethodAndIsRefusedWhileItRuns() {
		GameDriver game = Start();
		Menu(game, 1, 2);			// 社員 → 雇用する
		Assert.Equal(16, G.ModeForm);
		Assert.Equal(6, G.FormPageNow);
		game.Tap(100, 130);			// 求人サイト：1回目は選ぶだけ
		// The first tap on row 2 only moves StatusY; the second tap on it pays.
		Assert.Equal(2, G.StatusY);
		game.Tap(100, 130);
		// Money starts at 1000, so it drops by exactly the chosen method's cost, and the result
		// day is set from BosyuDay[2].
		Assert.Equal(1000 - G.BosyuHiyou[2], G.Shikin);
		Assert.Equal(G.BosyuDay[2], G.BosyuKetteiDay);
		Read(game);
		Menu(game, 1, 2);
		// A second recruit during the period only opens a dialogue and charges nothing.
		Assert.Equal(14, G.ModeForm);	// 募集期間中です
		Read(game);
		Assert.Equal(1000 - G.BosyuHiyou[2], G.Shikin);
	}

	// J24
	[Fact]
	public void ApplicantsComeAfterTheWeekAndTheOneShownIsHired() {
		GameDriver game = Start();
		AwaitApplicants(game);
		Assert.Equal(19, G.ModeForm);
		Assert.Equal(2, G.FormPageNow);
		game.Key(KeyCode.RightArrow);
		// Right moves to the next applicant, and the one now shown is read.
		int syain = G.KoyoList[G.StatusX];
		int money = G.Shikin;
		game.Tap(160, 180);			// 雇用する
		// Hiring charges that employee's contract fee.
		Assert.Equal(money - G.SyainKeiyaku[syain], G.Shikin);
		Assert.Contains(syain, G.ZisyaSyain);
		Assert.Equal(14, G.ModeForm);	// あいさつ
	}

	// J25
	[Fact]
	public void FiringAsksFirstButNeverTheLastEmployee() {
		GameDriver game = Start();
		List<int> hired = Hire(game, 2);
		Menu(game, 1, 3);			// 社員 → 解雇する
		Assert.Equal(19, G.ModeForm);
		game.Tap(120, 203);			// 解雇する
		// Caption 200 is the firing confirmation, and Left moves the choice to yes.
		Assert.Equal(200, G.ModeCaption);
		game.Key(KeyCode.LeftArrow);	// はい
		game.Key(KeyCode.Return);
		// The first hire was the one shown, so that is the one fired.
		Assert.DoesNotContain(hired[0], G.ZisyaSyain);
		Read(game);
		Menu(game, 1, 3);
		game.Key(KeyCode.Return);
		Assert.Equal(15, G.ModeForm);
		Assert.Equal(7, G.ModeCaption);	// 最後の一人は解雇できません
		game.Key(KeyCode.Return);
		// Return only closes the notice, and the remaining employee stays.
		Assert.Contains(hired[1], G.ZisyaSyain);
	}

	// J26
	[Fact]
	public void LevelUpSpendsResearchDataAndRaisesSkillAndSalary() {
		GameDriver game = Start();
		int s = Hire(game, 1)[0];
		int type = G.SyainJobType[s];
		int pay = G.SyainKyuryo[s];
		int[] para = (int[])G.SyainPara[s].Clone();
		Menu(game, 1, 1);			// 社員 → ﾚﾍﾞﾙｱｯﾌﾟ
		game.Key(KeyCode.Return);
		Assert.Equal(27, G.ModeForm);
		// The expected value assumes 10 units of data before the spend, less the level cost for
		// the employee's job type.
		Assert.Equal(10 - G.JobTypeLevel[type][1], G.KaishaData);
		// Waits until FormUnload is set, at most 300 frames, before Return closes the window.
		for (int i = 0; i < 300 && G.FormUnload == 0; i++) game.Frames(1);
		game.Key(KeyCode.Return);
		Assert.Equal(2, G.SyainJobLevel[s][type]);
		// Salary rises by 20% in integer arithmetic; for example, 17 becomes 17·120/100 = 20.
		Assert.Equal(pay * 120 / 100, G.SyainKyuryo[s]);
		// Only parameter 0 is checked: it gains LevelUpData[0].
		Assert.Equal(para[0] + G.LevelUpData[0], G.SyainPara[s][0]);
		Read(game);
		Assert.Equal(19, G.ModeForm);
	}

	// J27
	[Fact]
	public void TrainingPaysAndRaisesTheTaughtSkillAtTheCostOfStamina() {
		GameDriver game = Start();
		int s = Hire(game, 1)[0];
		int money = G.Shikin;
		// Stamina is read through the employee's human index, HumanTairyoku[SyainHuman[s]].
		int stamina = G.HumanTairyoku[G.SyainHuman[s]];
		Menu(game, 1, 0);			// 社員 → 教育する
		game.Tap(120, 203);			// 教育する
		Assert.Equal(47, G.ModeForm);
		game.Key(KeyCode.Return);	// プログラム講座
		// The first course is charged as soon as it is chosen.
		Assert.Equal(money - G.EduHiyou[0], G.Shikin);
		for (int i = 0; i < 300 && G.FormUnload == 0; i++) game.Frames(1);
		game.Key(KeyCode.Return);
		Assert.Equal(G.LevelUpData[0], G.SyainEduPara[s][0]);
		Assert.True(G.SyainEduPara[s][0] > 0);
		// Stamina falls by column 4 of the course's EduPlus row.
		Assert.Equal(stamina - G.EduPlus[0][4], G.HumanTairyoku[G.SyainHuman[s]]);
		// 小さい字の見出しの後も、次のフレームの事務所は普通の大きさの字で描かれる
		for (int i = 0; i < 10 && G.ModeForm != 0; i++) game.Key(KeyCode.F2);
		game.Frames(1);
		// Height 12 is the normal text size here, because one game pixel is one screen pixel.
		Assert.Contains(StandIn.FrameLog, d => d.Text != null && d.Text.EndsWith("万円") && d.Position.height == 12);
	}

	// J28
	[Fact]
	public void JobBookChangesTheChosenEmployeesJob() {
		GameDriver game = Start();
		int s = Hire(game, 1)[0];
		G.TimeDay = 63;				// 2年4月4週：次の週から物売りが来る
		G.TimeHour = 0;
		for (int i = 0; i < 3000 && G.ModeForm != 40; i++) {
			// Any window, or main mode 3, is answered with Return. Otherwise time advances until
			// window 40, the seller, opens.
			if (G.ModeForm != 0 || G.MainMode == 3) game.Key(KeyCode.Return);
			else game.Frames(1);
		}
		Assert.Equal(1, G.FormPageNow);	// アイテムを買う
		// The book is the item whose ItemPoint is 7. Right moves through the shop list until it is
		// selected.
		int book = System.Array.IndexOf(G.ItemPoint, 7);
		for (int i = 0; i < 8 && G.List[G.StatusX] != book; i++) game.Key(KeyCode.RightArrow);
		game.Key(KeyCode.Return);	// 転職の本
		Assert.Equal(1, G.ItemHave[book]);
		Read(game);
		game.Key(KeyCode.F2);		// もう買わない
		Read(game);
		Menu(game, 2, 1);			// 行動 → ｱｲﾃﾑ使用
		game.Key(KeyCode.Return);
		Assert.Equal(19, G.ModeForm);
		Assert.Equal(3, G.FormPageNow);
		game.Key(KeyCode.Return);	// 転職する人
		Assert.Equal(26, G.ModeForm);
		int job = G.JobList[0];
		game.Key(KeyCode.Return);
		Assert.Equal(job, G.SyainJobType[s]);
		// Using the book consumes it.
		Assert.Equal(0, G.ItemHave[book]);
	}

	// J29
	[Fact]
	public void SeatChangeSwapsTheTwoChosenDesks() {
		GameDriver game = Start();
		int s = Hire(game, 1)[0];
		int desk = G.SyainMyDesk[s];
		Menu(game, 2, 2);			// 行動 → 席替え
		Assert.Equal(33, G.ModeForm);
		game.Tap(150, 80);			// 机1
		// FormTime 1 marks that a first desk has been picked.
		Assert.Equal(1, G.FormTime);
		game.Tap(70, 100);			// 机2
		// Desks here are 1 and 2, so 3 − desk is the other one; the old desk is left empty (−1).
		Assert.Equal(s, G.DeskSyain[3 - desk]);
		Assert.Equal(3 - desk, G.SyainMyDesk[s]);
		Assert.Equal(-1, G.DeskSyain[desk]);
		game.Key(KeyCode.Return);	// キーで戻す
		game.Key(KeyCode.RightArrow);
		game.Key(KeyCode.Return);
		// The same swap done with keys puts the employee back.
		Assert.Equal(desk, G.SyainMyDesk[s]);
	}

	// J30
	[Fact]
	public void StaffListTurnsPagesAndOpensTheChosenEmployee() {
		GameDriver game = Start();
		List<int> hired = Hire(game, 2);
		Menu(game, 3, 1);			// 情報 → 社員一覧
		Assert.Equal(11, G.ModeForm);
		// Two hires give two rows in the list.
		Assert.Equal(2, G.ListMax);
		game.Key(KeyCode.RightArrow);
		Assert.Equal(1, G.FormX);
		game.Tap(120, 109);			// 2行目：選ぶ、もう一度で開く
		game.Tap(120, 109);
		Assert.Equal(19, G.ModeForm);
		Assert.Equal(0, G.FormPageNow);
		// The opened employee is the one at list row 1.
		Assert.Equal(G.ZisyaSyain[G.List[1]], G.SyainIndex);
		Assert.Contains(G.SyainIndex, hired);
	}

	// J47
	[Fact]
	public void SettingsTakeTouchesForSpeedEffectVolumeAndFilter() {
		GameDriver game = Start();
		Menu(game, 4, 1);			// ｼｽﾃﾑ → 設定変更
		Assert.Equal(9, G.ModeForm);
		game.Tap(200, 70);			// 「高速」
		Assert.Equal(1, G.GameSpeed);
		game.Tap(150, 100);			// BGM の目盛り (ドラッグだけに応じる)：タップは行を選ぶだけ
		// The tap only selects row 1, and the BGM volume stays at 3.
		Assert.Equal((1, 3), (G.StatusY, G.SoundVolume[0]));
		game.Tap(110, 135);			// 効果音の「-」：行が先に選ばれる
		Assert.Equal(2, G.StatusY);
		// The same tap selects the row and lowers the volume by one.
		Assert.Equal(2, G.SoundVolume[1]);
		game.Tap(100, 165);			// 画面「描画優先」
		// Setting 14 of the system save records the filter choice: 1 goes with bilinear, and Right
		// switches it to point.
		Assert.Equal(1, main.AppData.GetInstance().sysSave_.ints[14]);
		Assert.Equal(bririlin.unity.ui.Image.Filter.Bilinear, bririlin.unity.ui.Image.DEFAULT_FILTER);
		game.Key(KeyCode.RightArrow);	// キーで「速度優先」
		Assert.Equal(bririlin.unity.ui.Image.Filter.Point, bririlin.unity.ui.Image.DEFAULT_FILTER);
		game.Key(KeyCode.F2);
		Assert.Equal(0, G.ModeForm);
	}

	// J48
	[Fact]
	public void HelpTurnsItsTwentyNinePagesRoundByKeysAndArrows() {
		GameDriver game = Start();
		Menu(game, 4, 2);			// ｼｽﾃﾑ → 遊び方
		Assert.Equal(7, G.ModeForm);
		game.Key(KeyCode.LeftArrow);
		// Left from page 0 wraps to the last page, 28, and the right arrow wraps back to 0.
		Assert.Equal(28, G.HelpX);
		game.Tap(215, 40);			// 右の矢印
		Assert.Equal(0, G.HelpX);
		game.Key(KeyCode.Return);
		// Return turns forward one page; the title counts pages from 1.
		Assert.Contains(StandIn.FrameLog, d => d.Text == "遊び方 2/29");
		game.Key(KeyCode.F2);
		Assert.Equal(0, G.ModeForm);
		// Closing help also closes the menu.
		Assert.Equal(0, G.ModeMenu);
	}

	// 規則：お金が足りなければ払わずに「資金が足りません」
	[Fact]
	public void CostsAreRefusedWhenMoneyIsShort() {
		GameDriver game = Start();
		Menu(game, 1, 2);
		// Five Downs select the sixth method, which costs more than the 1000 on hand.
		for (int i = 0; i < 5; i++) game.Key(KeyCode.DownArrow);
		game.Key(KeyCode.Return);	// ハリウッド 5,000万
		Assert.Equal(15, G.ModeForm);
		Assert.Equal(52, G.ModeCaption);
		Assert.Equal(1000, G.Shikin);
		// Nothing is paid and no result day is set.
		Assert.Equal(0, G.BosyuKetteiDay);
		game.Key(KeyCode.F2);		// お知らせはソフトキー2でも閉じる
		Assert.Equal(16, G.ModeForm);
	}

	// 規則：押し続けたキーは最初の1回の後、10コマ目から毎コマ効く。決定キーは繰り返さない
	[Fact]
	public void HeldKeysRepeatFromTheTenthTickButSelectDoesNot() {
		GameDriver game = Start();
		Menu(game, 4, 2);
		StandIn.KeyDown(KeyCode.RightArrow);
		game.Frames(15);
		StandIn.KeyUp(KeyCode.RightArrow);
		game.Frames(1);
		Assert.Equal(1 + 7, G.HelpX);	// 1コマ目、10～15コマ目と離したコマ
		StandIn.KeyDown(KeyCode.Return);
		game.Frames(15);
		StandIn.KeyUp(KeyCode.Return);
		game.Frames(1);
		// HelpX is the 8 from the held Right plus one for Return: 15 held frames and the release
		// count as a single press.
		Assert.Equal(9, G.HelpX);
	}
}
