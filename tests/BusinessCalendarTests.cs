/*
 * These tests drive the game by keys, taps and frames through GameDriver, then check the results
 * in the static GameForm fields. Start gives a fresh company sitting idle in its office. Play
 * advances time and presses Return through any open form, menu or stage. At jumps the calendar
 * straight to a chosen point, so the event scheduled there fires within the next frames. Release,
 * Hire and Office build on each other to reach later situations. Every test shares GameForm's
 * static state, and the "engine" collection keeps xUnit from running these tests in parallel.
 */
using System;
using System.Linq;
using form;
using UnityEngine;
using Xunit;

// 宣伝とファン、受注開発、アイテム、自社ハード、暦の行事 (発表会、大賞、ゲームデックス、引っ越し、記事、年度末)、記録の画面
[Collection("engine")]
public class BusinessCalendarTests {
	// 会社名を入れ、秘書の紹介を読み終えた事務所
	static GameDriver Start() {
		GameDriver game = GameDriver.NewCompany("テスト社");
		Play(game, () => GameForm.ModeForm == 0, 40);
		return game;
	}

	// 時間を進め、開いた会話・ウィンドウ・発表会の舞台は決定キーで進める。until が成り立つまで (max は 1週 100コマとしたフレーム数)
	static void Play(GameDriver game, Func<bool> until, int max) {
		// The bound converts max from hundredths of a week into frames, multiplying before
		// dividing. With TimeDayWidth 240 and max 40, the loop runs at most 96 times. until is
		// checked before every step, and reaching the bound ends the loop without failing, so the
		// callers assert on the state afterwards.
		for (int f = 0; f < max * GameForm.TimeDayWidth / 100 && !until(); f++) {
			// Anything open, including the stage (MainMode 3), is pushed on with Return rather
			// than a bare frame, so dialogues never hold the clock still.
			if (GameForm.ModeForm != 0 || GameForm.ModeMenu != 0 || GameForm.MainMode == 3) game.Key(KeyCode.Return);
			else game.Frames(1);
		}
	}

	// メニューの行 row を開き、その項目 item を選ぶ
	static void Menu(GameDriver game, int row, int item) {
		game.Key(KeyCode.F2);
		while (GameForm.MenuSubY != row) game.Key(KeyCode.DownArrow);
		game.Key(KeyCode.Return);
		// item counts DownArrow presses from the first entry of the opened submenu.
		for (int i = 0; i < item; i++) game.Key(KeyCode.DownArrow);
		game.Key(KeyCode.Return);
	}

	// 週 day の hour/100 の終わりから (暦の点に行く)
	static void At(int day, int hour) {
		GameForm.TimeDay = day;
		// This sets the hour to the last tick of the hour/100 fraction of the week. With
		// TimeDayWidth 200 and hour 99, the result is 199, the last tick, so the next tick rolls
		// over to week day+1. With hour 98 it is 197, which leaves a few ticks before the
		// rollover.
		GameForm.TimeHour = (hour + 1) * GameForm.TimeDayWidth / 100 - 1;
	}

	// 新規企画を決めて開発を始め、仕上がったところ (完成した企画) から出荷して、発売の直前まで
	static void Release(GameDriver game) {
		Menu(game, 0, 0);
		Play(game, () => GameForm.ModeForm == 13, 50);
		game.Key(KeyCode.UpArrow); game.Key(KeyCode.Return);		// 決定 → 方向性
		game.Key(KeyCode.UpArrow); game.Key(KeyCode.Return);		// 決定 → 企画担当
		Play(game, () => GameForm.ModeForm == 0, 200);
		// Filling the work counter to its maximum skips development, so the project reaches
		// completion on the next frames.
		GameForm.KikakuSigotoNow = GameForm.KikakuSigotoMax;
		// The Return presses in Play carry the finished game through the completion screens until
		// it is registered in GameMax and the office is idle again.
		Play(game, () => GameForm.GameMax > 0 && GameForm.ModeForm == 0, 2000);
	}

	// 開発 → 受注開発 → 詳細で右へめくって、見ている仕事を受ける
	[Fact]
	public void ContractTakenIsTheOneShownAndItsDeliveryPays() {
		GameDriver game = Start();
		Menu(game, 0, 1);
		Assert.Equal(28, GameForm.ModeForm);
		game.Tap(120, 100);
		Assert.Equal(42, GameForm.ModeForm);
		// After one RightArrow, StatusX is 1. shown is read from that same index, so the test
		// proves that the accepted job is the one on screen and not simply the first one.
		game.Key(KeyCode.RightArrow);
		int shown = GameForm.List[GameForm.StatusX];
		Assert.Equal(1, GameForm.StatusX);
		game.Tap(120, 202);			// 受注決定
		Assert.Equal(shown, GameForm.KikakuZyuchu);
		// A taken offer moves from 1 (offered) to 2.
		Assert.Equal(2, GameForm.ZyuchuEnabled[shown]);
		Assert.Equal(5, GameForm.KikakuMode);

		// 情報バーから仕事の様子 (17): 残りの納期
		Play(game, () => GameForm.ModeForm == 0, 20);
		game.Key(KeyCode.Return);
		Assert.Equal(17, GameForm.ModeForm);
		// The drawn text must match exactly, including the remaining weeks read from
		// ZyuchuSimekiri.
		Assert.Contains(StandIn.FrameLog, d => d.Text == "残り納期 " + GameForm.ZyuchuSimekiri[shown] + "週");
		game.Key(KeyCode.F2);

		// 求められた点に届いたところから: 完成の会話、クライアント、報告 (52) で報酬と研究データ
		Array.Copy(GameForm.ZyuchuPara[shown], GameForm.KikakuPara, 4);
		long money = GameForm.Shikin;
		int data = GameForm.KaishaData;
		Play(game, () => GameForm.ModeForm == 52, 300);
		// FormTime on the report screen is read as the research-data bonus. The test then expects
		// KaishaData to grow by exactly that amount when the screen closes.
		int bonus = GameForm.FormTime;
		game.Key(KeyCode.Return);
		Assert.Equal(money + GameForm.ZyuchuHousyu[shown], GameForm.Shikin);
		Assert.Equal(data + bonus, GameForm.KaishaData);
		// Delivery clears both the work counter and the job's slot.
		Assert.Equal(0, GameForm.KikakuSigotoNow);
		Assert.Equal(0, GameForm.ZyuchuEnabled[shown]);
	}

	// 納期までに仕上がらない仕事は取り消され、会社の人気が下がる
	[Fact]
	public void AContractPastItsDeadlineIsDroppedAndCostsPopularity() {
		GameDriver game = Start();
		Menu(game, 0, 1);
		// The first Return opens the first offer's details, and the second accepts it.
		game.Key(KeyCode.Return);
		game.Key(KeyCode.Return);
		int job = GameForm.KikakuZyuchu;
		int weeks = GameForm.ZyuchuSimekiri[job];
		int ninki = GameForm.KaishaNinki;
		// Allowing 120 hundredths per week gives a margin beyond the 100 that each week takes.
		Play(game, () => GameForm.ZyuchuSimekiri[job] == 0, 120 * weeks);
		// The deadline reaches zero exactly at week `weeks`, which shows it counts down once per
		// week from day 0.
		Assert.Equal(weeks, GameForm.TimeDay);
		Play(game, () => GameForm.ModeForm == 0, 20);
		// The penalty is 12, floored at 0. With popularity 5, the result is 0, not -7.
		Assert.Equal(Math.Max(0, ninki - 12), GameForm.KaishaNinki);
		Assert.Equal(0, GameForm.ZyuchuEnabled[job]);
		Assert.Equal(0, GameForm.KikakuSigotoNow);
	}

	// 受注の申し出は残りの週がある間は残り、週ごとに1つ減る
	[Fact]
	public void ContractOffersStayUntilTheirWeeksRunOut() {
		GameDriver game = Start();
		// Only offers still open (1) with at least one week left are tracked. Their remaining
		// weeks are snapshotted so that the change after one week can be compared.
		int[] offered = Enumerable.Range(0, GameForm.ZyuchuEnabled.Length)
			.Where(i => GameForm.ZyuchuEnabled[i] == 1 && GameForm.ZyuchuNokoriDay[i] > 0).ToArray();
		int[] left = offered.Select(i => GameForm.ZyuchuNokoriDay[i]).ToArray();
		Assert.NotEmpty(offered);
		// A limit of 110 is just over one week, which is enough to cross into day 1.
		Play(game, () => GameForm.TimeDay == 1, 110);
		Assert.All(offered, i => Assert.Equal(1, GameForm.ZyuchuEnabled[i]));
		// Every tracked offer stays open and loses exactly one week. The order is kept because
		// both sequences follow offered.
		Assert.Equal(left.Select(n => n - 1), offered.Select(i => GameForm.ZyuchuNokoriDay[i]));
	}

	// 行動 → 宣伝広告: 行を2度タッチして宣伝し、費用を払ってファンの変化 (49) を見て一覧に戻る
	[Fact]
	public void AnAdvertIsPaidForAndWinsFans() {
		GameDriver game = Start();
		Release(game);
		// Waiting for game 0 to be on sale (2), the office to be idle and TimeHour to pass 20
		// keeps the advert away from the very start of the week.
		Play(game, () => GameForm.GameEnabled[0] == 2 && GameForm.ModeForm == 0 && GameForm.TimeHour > 20, 300);
		Menu(game, 2, 0);
		Assert.Equal(16, GameForm.ModeForm);
		Assert.Equal(7, GameForm.FormPageNow);
		// List[1] is the advert type of the second row, which is the row that the taps at y 116
		// hit.
		int ad = GameForm.List[1];
		long money = GameForm.Shikin;
		// Fans are totalled over every inner array of GameZinko.
		int fans = GameForm.GameZinko.Sum(z => z.Sum());
		game.Tap(120, 116);
		game.Tap(120, 116);
		Assert.Equal(money - GameForm.SendenHiyou[ad], GameForm.Shikin);
		Play(game, () => GameForm.ModeForm == 16, 100);
		Assert.Equal(7, GameForm.FormPageNow);
		Assert.True(GameForm.GameZinko.Sum(z => z.Sum()) > fans);
	}

	// 発売の週のはじめ: 初めてのファンの変化 (49) は読み終えたときに加わる
	[Fact]
	public void TheFansChangeIsAddedWhenItsScreenIsRead() {
		GameDriver game = Start();
		Release(game);
		Play(game, () => GameForm.ModeForm == 49, 300);
		// The pending change is snapshotted before the screen is read, while GameZinko still holds
		// nothing.
		int[] henka = GameForm.ZinkoHenka.Select(z => z.Sum()).ToArray();
		game.Key(KeyCode.Return);
		Assert.Equal(49, GameForm.ModeForm);		// 数え終わるまでは閉じない
		// FormUnload becoming 1 marks the point where the screen may be closed.
		Play(game, () => GameForm.FormUnload == 1, 200);
		// Until the screen is closed, no fans have been added.
		Assert.Equal(0, GameForm.GameZinko.Sum(z => z.Sum()));
		game.Tap(120, 120);
		Assert.Equal(0, GameForm.ModeForm);
		// The arrays must be the same length, so ZinkoHenka has five rows, and each row's total
		// lands in the matching one of GameZinko's first five rows.
		Assert.Equal(henka, GameForm.GameZinko.Take(5).Select(z => z.Sum()).ToArray());
	}

	// 2年5月1週から待って、来客が物売りになって受付に来たところ (40 の購入)
	static void Salesman(GameDriver game) {
		At(64, 25);
		Play(game, () => GameForm.ModeForm == 40, 2000);
		Assert.Equal(1, GameForm.FormPageNow);
	}

	// 店の一覧を item の品までめくる (右の矢印をタッチ)
	static void ShowItem(GameDriver game, string item) {
		// If the name is missing, IndexOf returns -1, and the loop then simply taps ten times.
		int index = Array.IndexOf(GameForm.ItemName, item);
		// The ten-tap cap keeps a missing or unreachable item from looping forever.
		for (int i = 0; i < 10 && GameForm.List[GameForm.StatusX] != index; i++) game.Tap(214, 70);
	}

	[Fact]
	public void TheSalesmanSellsUntilThePlayerIsDone() {
		GameDriver game = Start();
		Salesman(game);
		ShowItem(game, "栄養ドリンク");
		int drink = GameForm.List[GameForm.StatusX];
		long money = GameForm.Shikin;
		game.Tap(120, 188);			// 購入
		// The purchase is charged at once and adds one to the item count.
		Assert.Equal(money - GameForm.ItemHiyou[drink], GameForm.Shikin);
		Assert.Equal(1, GameForm.ItemHave[drink]);
		Assert.Equal(2, GameForm.ItemKounyuMax);
		// After a purchase the form reopens with a question, and F2 declines it. The unchanged
		// count afterwards shows that nothing more was bought.
		Play(game, () => GameForm.ModeForm == 40, 20);		// 「他にも何か購入しますか？」
		game.Key(KeyCode.F2);
		Play(game, () => GameForm.ModeForm == 0, 20);
		Assert.Equal(1, GameForm.ItemHave[drink]);
	}

	// 行動 → ｱｲﾃﾑ使用: 技術を社員に使わせて、研究データと引き換えに開発中の点を上げる
	[Fact]
	public void AnItemUsedOnTheProjectSpendsResearchDataForPoints() {
		GameDriver game = Start();
		Salesman(game);
		ShowItem(game, "企画の極意");
		int tech = GameForm.List[GameForm.StatusX];
		// Return buys the item shown.
		game.Key(KeyCode.Return);
		Play(game, () => GameForm.ModeForm == 40, 20);
		game.Key(KeyCode.F2);
		Play(game, () => GameForm.ModeForm == 0, 20);
		// Hiring someone and taking a contract gives a running project with an employee, which
		// item use needs as a target.
		Hire(game);
		Menu(game, 0, 1);			// 受注開発を受ける
		game.Key(KeyCode.Return);
		game.Key(KeyCode.Return);
		Play(game, () => GameForm.ModeForm == 0, 20);

		Menu(game, 2, 1);
		Assert.Equal(40, GameForm.ModeForm);
		Assert.Equal(0, GameForm.FormPageNow);
		int data = GameForm.KaishaData;
		int point = GameForm.KikakuPara[0];
		game.Key(KeyCode.Return);
		Assert.Equal(19, GameForm.ModeForm);		// 使う社員
		game.Key(KeyCode.Return);
		Assert.Equal(43, GameForm.ModeForm);
		// The research data is charged when the employee is chosen, before the work scene plays.
		Assert.Equal(data - GameForm.ItemData[tech], GameForm.KaishaData);
		int chosen = GameForm.ChosenPoint;
		Play(game, () => GameForm.ModeForm == 0, 200);
		// The work scene adds ChosenPoint to the first parameter. The test checks that it is
		// positive, so the raise is real.
		Assert.Equal(point + chosen, GameForm.KikakuPara[0]);
		Assert.True(chosen > 0);
		Assert.Equal(1, GameForm.ItemHave[tech]);		// 技術は何度でも使える
	}

	// 事務所 office に移ったところ (引っ越しと同じく部屋の絵と家具と座席を替える)
	static void Office(int office) {
		GameForm.KaishaOffice = office;
		// The room graphics are swapped before CallHikkosi, and KaishaOffice is already set when
		// each of these calls runs.
		GameForm.frmGame_.EventGChange(0, office);
		GameForm.frmGame_.CallHikkosi(office, 1);
	}

	// 社員を一人雇う (知人の紹介、最初の応募者。残りの応募者は断る)
	static void Hire(GameDriver game) {
		Menu(game, 1, 2);
		game.Key(KeyCode.Return);
		// Seat 1 counts as filled once it holds a non-negative employee index.
		Play(game, () => GameForm.ZisyaSyain[1] >= 0, 500);
		// The remaining applicants open form 19, which F2 declines. Every other screen is advanced
		// with Return, for at most 20 presses.
		for (int i = 0; i < 20 && GameForm.ModeForm != 0; i++) game.Key(GameForm.ModeForm == 19 ? KeyCode.F2 : KeyCode.Return);
	}

	// 発表会の舞台 (MainMode 3) をタッチで進め、描かれた文字を集める
	static System.Collections.Generic.HashSet<string> Stage(GameDriver game) {
		var shown = new System.Collections.Generic.HashSet<string>();
		// The stage runs while MainMode is 3. A tap advances it when no form is open, and Return
		// advances it otherwise. The loop is capped at 400 steps.
		for (int i = 0; i < 400 && GameForm.MainMode == 3; i++) {
			if (GameForm.ModeForm == 0) game.Tap(120, 120); else game.Key(KeyCode.Return);
			// The text of every step is merged into one set, so a line counts if it appeared at
			// any point of the show.
			shown.UnionWith(StandIn.FrameLog.Select(d => d.Text));
		}
		return shown;
	}

	// 1年4月1週が明けると (5月) ネオボックスの発表会: 舞台で発表を聞き、ハードが発売される
	[Fact]
	public void ANewConsoleIsAnnouncedOnStageAndGoesOnSale() {
		GameDriver game = Start();
		int neo = Array.IndexOf(GameForm.HardName, "ネオボックス");
		Assert.Equal(1, GameForm.HardEnabled[neo]);
		// This is the end of week 15, so the next tick starts week 16, the day the console is
		// announced.
		At(15, 99);
		Play(game, () => GameForm.MainMode == 3, 50);
		// The announcement moves the console from 1 to 2 and sets its day to the current week, 16.
		Assert.Equal(2, GameForm.HardEnabled[neo]);
		Assert.Equal(16, GameForm.HardDay[neo]);
		Assert.Contains("ネオボックスの発表です！！", Stage(game));
		Assert.Equal(6, GameForm.HardHappyouMode);
		Assert.Equal(0, GameForm.MainMode);
		Assert.Equal(0, GameForm.ModeForm);
	}

	// 12月3週 (中規模の事務所から): 今年の自社ゲームがエントリーされ、20の段取りで5つの賞が発表される
	[Fact]
	public void TheAwardsCeremonyAnnouncesFivePrizes() {
		GameDriver game = Start();
		Release(game);
		// The ceremony requires at least the mid-sized office, so the office is set directly
		// instead of moving there.
		Office(1);
		At(45, 99);
		long money = GameForm.Shikin;
		Play(game, () => GameForm.MainMode == 3, 100);
		Assert.Equal(1, GameForm.DexIndex);
		Assert.Equal(1, GameForm.EventCall[23]);
		int grand = GameForm.DexZyusyoGame[4];
		// A non-negative grand-prize entry is an index into the company's own games. A rival is
		// stored as -(i+1), so -1 reads TaisyoCorpName[0].
		string winner = grand >= 0 ? GameForm.GameTitle[grand] : GameForm.TaisyoCorpName[-grand - 1];
		var shown = Stage(game);
		Assert.Contains(winner + "が受賞しました!!", shown);
		Assert.Contains("それではさようなら", shown);		// 20の段取りの最後
		Assert.Equal(0, GameForm.MainMode);
		// Only the prizes won by the company's own games (index >= 0) are paid, and they are
		// summed as long.
		long prize = Enumerable.Range(0, 5).Where(a => GameForm.DexZyusyoGame[a] >= 0).Sum(a => (long)GameForm.TaisyoSyokin[a]);
		Assert.Equal(money + prize, GameForm.Shikin);
	}

	// 7月1週 (中規模の事務所から): ブースを選んで出展。高すぎるブースは断られる
	[Fact]
	public void GameDexBoothIsPaidForAndDrawsVisitors() {
		GameDriver game = Start();
		Office(1);
		At(23, 99);
		Play(game, () => GameForm.ModeForm == 44, 100);
		long money = GameForm.Shikin;
		game.Key(KeyCode.UpArrow);				// 5000万のブース: 資金が足りない
		game.Key(KeyCode.Return);
		// The refusal opens message form 15 with caption 52. Closing it returns to the booth list
		// with the funds untouched.
		Assert.Equal(15, GameForm.ModeForm);
		Assert.Equal(52, GameForm.ModeCaption);
		game.Key(KeyCode.Return);
		Assert.Equal(44, GameForm.ModeForm);
		Assert.Equal(money, GameForm.Shikin);
		game.Key(KeyCode.DownArrow);
		game.Key(KeyCode.DownArrow);			// 300万のブース
		game.Key(KeyCode.Return);
		// The booth that is finally taken is charged at DexHiyou[1].
		Assert.Equal(money - GameForm.DexHiyou[1], GameForm.Shikin);
		Assert.Equal(1, GameForm.DexIndex);
		// The show runs in MainMode 4. Waiting for it to start and then to end covers the whole
		// exhibition.
		Play(game, () => GameForm.MainMode == 4, 20);
		Play(game, () => GameForm.MainMode == 0, 3000);
		Assert.True(GameForm.GameDexHuman > 0);
		// The visitor count equals GameDexSaiko when checked right after the show.
		Assert.Equal(GameForm.GameDexHuman, GameForm.GameDexSaiko);
	}

	// 4年1月3週 (ゲームを出し、資金に余裕があれば): 引っ越しの誘いに「はい」で中規模の事務所へ
	[Fact]
	public void TheOfficeMovesToTheNextOneWhenThePlayerAgrees() {
		GameDriver game = Start();
		Release(game);
		// The move is offered only when there is money to spare, so the test waits until funds
		// reach 120% of the move's cost. With a cost of 3000, that means 3600.
		Play(game, () => GameForm.Shikin >= GameForm.OfficeHikkosiHiyou[0] * 120 / 100 && GameForm.ModeForm == 0, 3000);
		At(146, 39);
		// The offer appears as form 25 with EventActionMode 2.
		Play(game, () => GameForm.ModeForm == 25 && GameForm.EventActionMode == 2, 100);
		long money = GameForm.Shikin;
		game.Tap(120, 120);
		Play(game, () => GameForm.ModeForm == 0, 100);
		Assert.Equal(1, GameForm.KaishaOffice);
		Assert.Equal(7, GameForm.KaishaZisyaMax);
		// Only the move's cost is deducted between the offer and the return to the office.
		Assert.Equal(money - GameForm.OfficeHikkosiHiyou[0], GameForm.Shikin);

		// 社員のいない会社も週を越し、大きい事務所ほど、よそのハードの週の出荷が多い
		long week1 = WeeklyConsoleSales(game);
		// The same week is measured again after jumping to the largest office.
		Office(2);
		Assert.True(WeeklyConsoleSales(game) > week1);
	}

	// 次の週の始まりまで進めて、その間に増えたハードの出荷の合計
	static long WeeklyConsoleSales(GameDriver game) {
		int day = GameForm.TimeDay;
		// The shipments are cloned so the snapshot does not follow later changes.
		int[] before = (int[])GameForm.HardSyukka.Clone();
		Play(game, () => GameForm.TimeDay > day, 200);
		// Each console's growth is summed as long, so large shipment totals do not overflow int.
		return Enumerable.Range(0, before.Length).Sum(i => (long)GameForm.HardSyukka[i] - before[i]);
	}

	// 週の60%に記事: メッセージ、記事 (35)、ファンの変化 (25, 49) の順に読む
	[Fact]
	public void ANewsArticleIsReadAndItsFansArrive() {
		GameDriver game = Start();
		Hire(game);
		Office(1);
		Play(game, () => GameForm.ModeForm == 35, 200);
		Assert.Equal("中規模ｵﾌｨｽに引っ越し", GameForm.NewsTitle);
		// The total fans counts those already held plus the pending change, so after reading,
		// GameZinko must equal this total exactly.
		int fans = GameForm.GameZinko.Sum(z => z.Sum()) + GameForm.ZinkoHenka.Sum(z => z.Sum());
		Assert.True(fans > 0);
		Play(game, () => GameForm.ModeForm == 49, 50);
		Play(game, () => GameForm.ModeForm == 0, 200);
		Assert.Equal(fans, GameForm.GameZinko.Sum(z => z.Sum()));
	}

	// 年度末 (3月4週の終わり): 1年目は国の負担、1月2週の予告のあと、2年目から社員の年俸が引かれる
	[Fact]
	public void YearEndSalariesArePaidFromTheSecondYear() {
		GameDriver game = Start();
		Hire(game);
		long money = GameForm.Shikin;
		At(11, 98);
		Play(game, () => GameForm.TimeDay == 12 && GameForm.ModeForm == 0, 100);
		// In the first year, the year-end leaves the funds unchanged.
		Assert.Equal(money, GameForm.Shikin);
		At(48, 99);
		Play(game, () => GameForm.TimeDay == 49 && GameForm.ModeForm == 0, 100);
		// The week 48 to 49 turn sets HelpTalk[7] to 3.
		Assert.Equal(3, GameForm.HelpTalk[7]);
		At(59, 98);
		money = GameForm.Shikin;
		Play(game, () => GameForm.TimeDay == 60 && GameForm.ModeForm == 0, 100);
		// The second year's end deducts exactly the salary of the employee in seat 1.
		Assert.Equal(money - GameForm.SyainKyuryo[GameForm.ZisyaSyain[1]], GameForm.Shikin);
	}

	// 資金が500万以下になると一度だけ隠し金庫の1500万
	[Fact]
	public void RescueMoneyComesOnceWhenFundsRunLow() {
		GameDriver game = Start();
		Menu(game, 1, 2);
		game.Key(KeyCode.DownArrow); game.Key(KeyCode.DownArrow); game.Key(KeyCode.DownArrow);
		game.Key(KeyCode.Return);			// 専門学校 500万
		Play(game, () => GameForm.ModeForm == 0, 20);
		// Funds start at 1000, and this hiring costs 500.
		Assert.Equal(500, GameForm.Shikin);
		Play(game, () => GameForm.EventCall[17] == 1 && GameForm.ModeForm == 0, 200);
		// When EventCall[17] becomes 1, the rescue adds 1500: 500 becomes 2000.
		Assert.Equal(2000, GameForm.Shikin);
	}

	// 販売終了の3か月前に知らせがあり、その日にハードの販売が終わる
	[Fact]
	public void AConsoleEndIsAnnouncedThreeMonthsAhead() {
		GameDriver game = Start();
		int gv = Array.IndexOf(GameForm.HardName, "ゲームビジョン");
		// Twelve weeks before the end day is three months of four weeks.
		At(GameForm.HardEndDay[gv] - 12, 49);
		Play(game, () => GameForm.ModeForm == 14, 10);
		Assert.StartsWith("ただ今入った情報によると、", GameForm.KaiwaLine[0] + GameForm.KaiwaLine[1]);
		Play(game, () => GameForm.ModeForm == 0, 50);
		Assert.Equal(2, GameForm.HardEnabled[gv]);
		At(GameForm.HardEndDay[gv], 49);
		// Two frames at the end day are enough to move the console from on sale (2) to ended (3).
		game.Frames(2);
		Assert.Equal(3, GameForm.HardEnabled[gv]);
	}

	// 開発 → ﾊｰﾄﾞ開発 (大規模の事務所、ハード技師がいて): 部品を選び、二つの工程を仕上げ、名前を付けて出荷すると毎週売れる
	[Fact]
	public void OwnHardwareIsDesignedNamedAndSold() {
		GameDriver game = Start();
		Release(game);
		Hire(game);
		Office(2);
		// Forcing the job type makes the hired employee qualify as a hardware engineer.
		GameForm.SyainJobType[GameForm.ZisyaSyain[1]] = 6;	// ハード技師 (大規模の事務所の頃の社員として)
		Menu(game, 0, 3);
		Assert.Equal(55, GameForm.ModeForm);
		game.Key(KeyCode.Return);				// CPU の一覧 (16 の8頁)
		Assert.Equal(8, GameForm.FormPageNow);
		game.Key(KeyCode.Return);
		game.Key(KeyCode.UpArrow);
		long money = GameForm.Shikin;
		game.Key(KeyCode.Return);				// 決定
		// The chosen parts are charged 1500 in total, and development enters KikakuMode 7.
		Assert.Equal(money - 1500, GameForm.Shikin);		// 8ビットCPU、ROMカセット、据え置き型
		Assert.Equal(7, GameForm.KikakuMode);
		Play(game, () => GameForm.ModeForm == 0, 20);
		// Copying the hardware target into the parameters finishes the current stage. It is done
		// once for the first stage and once more after KikakuMode turns 8.
		Array.Copy(GameForm.KikakuNewHardPara, GameForm.KikakuPara, 4);	// 前半工程が仕上がったところ
		Play(game, () => GameForm.KikakuMode == 8 && GameForm.ModeForm == 0, 300);
		Array.Copy(GameForm.KikakuNewHardPara, GameForm.KikakuPara, 4);	// 後半工程も
		Play(game, () => GameForm.ModeForm == 57, 300);
		int hard = GameForm.HardIndex;
		// On the naming screen (57), MyHardEnabled is 1. It becomes 2 once the hardware ships and
		// sells.
		Assert.Equal(1, GameForm.MyHardEnabled);
		game.Tap(84, 204);					// 名前変更 (離したときに入力パネル)
		game.Type("ブリリンBOX");
		Assert.Equal("ブリリンBOX", GameForm.HardName[hard]);
		game.Tap(156, 204);					// 出荷する
		Play(game, () => GameForm.ModeForm == 0, 50);
		// The test waits for the first weekly shipment of the new console.
		Play(game, () => GameForm.HardSyukka[hard] > 0, 300);
		Assert.Equal(2, GameForm.MyHardEnabled);
		Assert.Equal(2, GameForm.HardEnabled[hard]);
	}

	/// <summary>
	/// Returns true when any text in the frame log matches exactly.
	/// </summary>
	static bool Shows(string text) { return StandIn.FrameLog.Any(d => d.Text == text); }

	// 情報 → 過去製品 (16 の5頁) から製品詳細 (23)
	[Fact]
	public void PastProductsOpenTheProductsDetails() {
		GameDriver game = Start();
		Release(game);
		Play(game, () => GameForm.GameEnabled[0] == 2 && GameForm.ModeForm == 0, 300);
		Menu(game, 3, 0);
		Assert.Equal(16, GameForm.ModeForm);
		Assert.Equal(5, GameForm.FormPageNow);
		Assert.True(Shows(GameForm.GameTitle[0]));
		game.Tap(120, 100);
		Assert.Equal(23, GameForm.ModeForm);
		// The review score and the genre name are drawn on the detail screen.
		Assert.True(Shows(GameForm.GameCrossTen[0] + "点"));
		Assert.True(Shows(GameForm.ZyanruName[GameForm.GameZyanru[0]]));
		game.Key(KeyCode.F2);
		Assert.Equal(16, GameForm.ModeForm);
		game.Key(KeyCode.F2);
		Assert.Equal(0, GameForm.ModeForm);
	}

	// 情報 → 市場ﾘｻｰﾁ (32): 会社、ファン、ゲーム機の3頁。会社の頁から売上ﾄｯﾌﾟ10 と収支一覧 (20)、ゲーム機からハード情報 (21)
	[Fact]
	public void MarketResearchShowsTopTenAccountsAndConsoles() {
		GameDriver game = Start();
		Release(game);
		Play(game, () => GameForm.TimeDay == 2 && GameForm.ModeForm == 0, 300);
		Menu(game, 3, 2);
		Assert.Equal(32, GameForm.ModeForm);
		game.Key(KeyCode.Return);
		Assert.Equal(20, GameForm.ModeForm);
		Assert.True(Shows(GameForm.GameTitle[0]));
		// The shipment figure is drawn in the format that JG_hon gives.
		Assert.True(Shows(GameForm.JG_hon(GameForm.GameSyukka[0])));
		game.Key(KeyCode.F2);
		game.Key(KeyCode.DownArrow);
		game.Key(KeyCode.Return);			// 収支一覧: 週、月、年
		Assert.True(Shows("収支一覧表 1/3"));
		game.Key(KeyCode.RightArrow);
		Assert.True(Shows("収支一覧表 2/3"));
		// SyusiList[0][0][1] is shown with the 万 suffix on page 2 of 3.
		Assert.True(Shows(GameForm.SyusiList[0][0][1] + "万"));	// 今月のゲームソフトの収入
		game.Key(KeyCode.F2);
		game.Tap(214, 54);				// 右の矢印: ファンの頁
		// The fan page shows the total of every GameZinko row after the company's name.
		Assert.True(Shows("テスト社のファン 合計 " + GameForm.GameZinko.Sum(z => z.Sum())));
		game.Key(KeyCode.RightArrow);
		game.Key(KeyCode.UpArrow);		// 一覧は収支一覧でめくった FormY の分ずれている
		game.Key(KeyCode.Return);
		Assert.Equal(21, GameForm.ModeForm);
		Assert.Equal(1, GameForm.FormPageNow);
		// The detail screen shows the console at HardList[StatusX].
		Assert.True(Shows(GameForm.HardName[GameForm.HardList[GameForm.StatusX]]));
		game.Key(KeyCode.F2);
		Assert.Equal(32, GameForm.ModeForm);
	}

	// 情報 → 受賞ﾄﾛﾌｨｰ (50): 5つの賞を左右でめぐる
	[Fact]
	public void TheTrophyCabinetCyclesThroughTheFivePrizes() {
		GameDriver game = Start();
		Menu(game, 3, 3);
		Assert.Equal(50, GameForm.ModeForm);
		Assert.True(Shows("ﾃﾞｻﾞｲﾝ賞"));
		game.Key(KeyCode.LeftArrow);
		// Left from the first prize wraps around to index 4, the fifth.
		Assert.Equal(4, GameForm.StatusX);
		Assert.True(Shows("受賞トロフィー 5/5"));
		game.Tap(214, 54);
		// Tapping the right arrow from the last prize wraps back to index 0.
		Assert.Equal(0, GameForm.StatusX);
		Assert.True(Shows("まだ受賞していません"));
	}
}
