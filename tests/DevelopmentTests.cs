/*
 * These tests run the development flow from plan to sale by driving GameDriver and reading
 * GameForm's static fields. The random generator is reseeded, so applicants, reviews and events
 * repeat from run to run. Play has no time budget; it fails after 30000 steps, and it can record
 * the conversation lines seen along the way. The helpers build on each other: Start, then NewPlan,
 * StartPlan, FinishFirstGame and ReleaseFirstGame, each starting from the state the previous one
 * leaves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using form;
using UnityEngine;
using Xunit;

// ゲーム開発: 企画書と方向性、ライセンス、企画・絵・音楽の依頼、中止、挑戦、バグ取りと早期出荷、命名、発売とレビュー、
// 販売、殿堂入りと続編、開発中の出来事。週はコマで進める (窓が開いていない間 1コマ 1刻み)
[Collection("engine")]
public class DevelopmentTests {
	// 会社名を入れて秘書の紹介を読んだ事務所。hire なら知人の紹介で来た人を全員雇う (乱数は固定)
	static GameDriver Start(bool hire) {
		GameDriver game = new GameDriver();
		// The generator is seeded before any frame runs, so every random draw from the start on is
		// replayed.
		MyFormBase.Rnd = new java.util.Random(7);
		game.Frames(2);
		game.Type("テスト社");
		Play(game, () => GameForm.ModeForm == 0);
		if (hire) {
			Menu(game, 1);			// 社員 → 雇用する → 知人の紹介
			Keys(game, KeyCode.DownArrow, KeyCode.DownArrow, KeyCode.Return, KeyCode.Return);
			// The wait lasts until BosyuKetteiDay is back to 0 and the office is idle.
			Play(game, () => GameForm.BosyuKetteiDay == 0 && GameForm.ModeForm == 0);
		}
		return game;
	}

	static void Keys(GameDriver game, params KeyCode[] keys) {
		foreach (KeyCode k in keys) game.Key(k);
	}

	// メニューを開いて行 (開発 0, 社員 1, ...) をタップ
	static void Menu(GameDriver game, int row) {
		game.Key(KeyCode.F2);
		game.Frames(3);
		// Menu rows are 25 units apart from y 33. Row 1 is tapped at y 58.
		game.Tap(40, 33 + 25 * row);
	}

	// 時間を進め、開いた窓は決定キーで進める (会話とイベントの文の始めを talks に)。until が成り立つまで
	static void Play(GameDriver game, Func<bool> until, List<string> talks = null) {
		for (int n = 0; !until(); n++) {
			// This guard replaces a time budget: a condition that is never met fails with a
			// message instead of hanging.
			Assert.True(n < 30000, "not reached");
			if (GameForm.ModeForm != 0 || GameForm.ModeMenu != 0 || GameForm.MainMode == 3) {
				// The first four lines are joined before Return advances them, so the text is
				// captured while it is still shown.
				if (talks != null && (GameForm.ModeForm == 14 || GameForm.ModeForm == 25)) talks.Add(string.Concat(GameForm.KaiwaLine.Take(4)));
				game.Key(KeyCode.Return);
			} else {
				game.Frames(1);
			}
		}
	}

	// 開発 → 新規企画 (初回の説明を読んで企画書 13 へ)
	static void NewPlan(GameDriver game) {
		Menu(game, 0);
		game.Key(KeyCode.Return);
		Play(game, () => GameForm.ModeForm == 13);
	}

	// 企画書の「決定」、方向性の「決定」
	static void StartPlan(GameDriver game) {
		game.Tap(120, 200);
		Assert.Equal(51, GameForm.ModeForm);
		game.Tap(184, 220);
	}

	// 1作目を完成させる (企画・絵・音楽は一覧の先頭、バグ取りも終えて「ゲームソフトが完成」の画面 17)
	static GameDriver FinishFirstGame() {
		GameDriver game = Start(true);
		NewPlan(game);
		StartPlan(game);
		Play(game, () => GameForm.ModeForm == 17 && GameForm.KikakuMode == 2);
		return game;
	}

	// 1作目を出荷してレビューを読み、事務所に戻る
	static GameDriver ReleaseFirstGame() {
		GameDriver game = FinishFirstGame();
		game.Key(KeyCode.Return);		// 「出荷する」
		Play(game, () => GameForm.ModeForm == 0);
		return game;
	}

	// ジャンル (行 4)、内容 (行 5)、方針 (炎の開発) を一覧のタップ (選んで決定) で選び、企画書に出る開発費を返す
	static int ChooseExpensivePlan(GameDriver game) {
		// Each pair is the y of a row on the plan sheet and the y of the item in the list it
		// opens. The first tap on an item selects it, the second confirms it, and the plan sheet
		// (13) must be back each time.
		foreach (int[] rowAndItem in new[] { new[] { 112, 164 }, new[] { 131, 180 }, new[] { 150, 164 } }) {
			game.Tap(126, rowAndItem[0]);
			game.Tap(100, rowAndItem[1]);
			game.Tap(100, rowAndItem[1]);
			Assert.Equal(13, GameForm.ModeForm);
		}
		Assert.Equal(new[] { 4, 9, 4 }, new[] { GameForm.KikakuZyanru, GameForm.KikakuNaiyo, GameForm.KikakuHousin });
		// The cost is the text ending in 万 that is drawn at y 70. First throws if no such text was
		// drawn.
		string cost = StandIn.FrameLog.First(d => d.Text != null && d.Text.EndsWith("万") && (int)d.Position.y == 70).Text;
		return int.Parse(cost.TrimEnd('万'));
	}

	[Fact]
	public void APlanIsPaidForAndStartedWithItsDirectionPoints() {
		GameDriver game = Start(false);
		NewPlan(game);
		Keys(game, KeyCode.Return, KeyCode.Return);		// ハード: パソコンのまま
		int cost = ChooseExpensivePlan(game);
		game.Tap(120, 200);
		Assert.Equal(51, GameForm.ModeForm);
		Assert.Equal(cost, GameForm.KikakuHiyou);
		// The cost is charged when the plan is decided, from starting funds of 1000.
		Assert.Equal(1000 - cost, GameForm.Shikin);

		// Three rights on the first direction row and one on the second give {3, 1, 0, …}.
		Keys(game, KeyCode.RightArrow, KeyCode.RightArrow, KeyCode.RightArrow, KeyCode.DownArrow, KeyCode.RightArrow);
		Assert.Equal(new[] { 3, 1, 0, 0, 0, 0, 0, 0 }, GameForm.HoukouPoint);
		Assert.Equal(6, GameForm.HoukouPointNow);
		game.Key(KeyCode.F2);			// 戻ると開発費は返る
		Assert.Equal(13, GameForm.ModeForm);
		Assert.Equal(1000, GameForm.Shikin);
		StartPlan(game);
		Assert.Equal(1, GameForm.KikakuSigotoNow);
		// The work target is the sum of the console, genre and content work values, times 100.
		Assert.Equal((GameForm.HardSigoto[0] + GameForm.ZyanruSigoto[4] + GameForm.NaiyoSigoto[9]) * 100, GameForm.KikakuSigotoMax);
		Assert.Equal(new[] { 10, 10, 1 }, new[] { GameForm.ZyanruLevel[4], GameForm.NaiyoLevel[9], GameForm.HardDevelop[0] });
		Assert.Equal(3, GameForm.HoukouPoint[0]);
		Play(game, () => GameForm.ModeForm == 19);
		Assert.Equal(5, GameForm.FormPageNow);		// 次は企画を頼む人
	}

	[Fact]
	public void APlanCostingMoreThanTheMoneyIsRefused() {
		GameDriver game = Start(false);
		Menu(game, 1);			// 社員 → 雇用する → 専門学校 (500万)
		// This is the school hire from the other test class, which leaves 500.
		Keys(game, KeyCode.DownArrow, KeyCode.DownArrow, KeyCode.Return, KeyCode.DownArrow, KeyCode.DownArrow, KeyCode.DownArrow, KeyCode.Return);
		Play(game, () => GameForm.ModeForm == 0);
		Assert.Equal(500, GameForm.Shikin);
		NewPlan(game);
		Assert.True(ChooseExpensivePlan(game) > 500);
		game.Tap(120, 200);
		// The too-costly plan opens message form 15 and charges nothing. Return goes back to the
		// plan sheet.
		Assert.Equal(15, GameForm.ModeForm);
		Assert.Equal(52, GameForm.ModeCaption);		// 資金が足りません
		Assert.Equal(500, GameForm.Shikin);
		game.Key(KeyCode.Return);
		Assert.Equal(13, GameForm.ModeForm);
	}

	[Fact]
	public void ALicenceIsBoughtForAnotherConsoleAfterTheFirstRelease() {
		GameDriver game = ReleaseFirstGame();
		int money = GameForm.Shikin;
		NewPlan(game);
		Keys(game, KeyCode.Return, KeyCode.RightArrow);		// ハード一覧の2台目
		Assert.Equal(21, GameForm.ModeForm);
		Assert.Contains(StandIn.FrameLog, d => d.Text == GameForm.HardName[1]);
		game.Tap(120, 204);			// 「ライセンス交渉」
		// Caption 201 is the licence question answered by the next Return.
		Assert.Equal(201, GameForm.ModeCaption);
		game.Key(KeyCode.Return);	// はい
		Play(game, () => GameForm.ModeForm == 21);
		Assert.Equal(1, GameForm.HardLicenseHave[1]);
		// The licence price is charged, and the console then counts as licensed.
		Assert.Equal(money - GameForm.HardLicenseNedan[1], GameForm.Shikin);
		game.Key(KeyCode.Return);
		Assert.Equal(13, GameForm.ModeForm);
		Assert.Equal(1, GameForm.KikakuHard);
	}

	[Fact]
	public void PlannerArtistAndComposerAreCommissionedAndPaid() {
		GameDriver game = Start(true);
		NewPlan(game);
		StartPlan(game);
		int[] chosen = new int[3];
		for (int page = 5; page <= 7; page++) {
			// Pages 5, 6 and 7 follow one after another as each commission finishes.
			Play(game, () => GameForm.ModeForm == 19 && GameForm.FormPageNow == page);
			int syain = GameForm.KoyoList[GameForm.StatusX], money = GameForm.Shikin, hiyou = GameForm.KikakuHiyou;
			game.Tap(160, 180);		// 「決定」
			chosen[page - 5] = syain;
			Assert.Equal(money - GameForm.SyainHiyou[syain], GameForm.Shikin);
			// The first commission is charged to the funds only, while the later ones also add
			// their fee to KikakuHiyou.
			if (page > 5) Assert.Equal(hiyou + GameForm.SyainHiyou[syain], GameForm.KikakuHiyou);
			Play(game, () => GameForm.ModeForm == 43);
			// Waiting for form 43 and then for its end makes sure the points have been added
			// before the next page.
			Play(game, () => GameForm.ModeForm != 43);	// 仕事の場面が終わると点が入る
		}
		// The chosen employees are stored in page order.
		Assert.Equal(chosen, GameForm.KikakuDevSyain[0]);
		Assert.Equal(1, GameForm.KaishaProjectMax);
		Assert.True(GameForm.KikakuPara[2] > 0 && GameForm.KikakuPara[3] > 0);
	}

	[Fact]
	public void TheProjectIsWatchedAndCancelledFromTheInfoBar() {
		GameDriver game = Start(true);
		NewPlan(game);
		StartPlan(game);
		Play(game, () => GameForm.ModeForm == 0);
		game.Tap(100, 210);			// 情報欄: 開発中のゲーム
		Assert.Equal(17, GameForm.ModeForm);
		game.Tap(84, 204);			// 「開発中止」
		Assert.Equal(153, GameForm.ModeCaption);
		game.Tap(88, 163);			// はい
		Assert.Equal(0, GameForm.KikakuSigotoNow);
		// Seat 0 is skipped, and a negative seat is empty. Every other seat's person must have no
		// stamina left.
		for (int i = 1; i < GameForm.KaishaZisyaMax; i++) {		// 社員は疲れ切る
			if (GameForm.ZisyaSyain[i] >= 0) Assert.Equal(0, GameForm.HumanTairyoku[GameForm.SyainHuman[GameForm.ZisyaSyain[i]]]);
		}
		List<string> talks = new List<string>();
		Play(game, () => GameForm.ModeForm == 0, talks);
		Assert.Contains(talks, t => t.Contains("やる気がさがる"));
	}

	[Fact]
	public void AStaffChallengeSpendsMoneyAndResearchDataOnAParameter() {
		GameDriver game = ReleaseFirstGame();
		NewPlan(game);
		StartPlan(game);
		Play(game, () => GameForm.ModeForm == 43 && GameForm.FormPageNow == 0);	// 社員が社長に挑戦を申し出た
		int money = GameForm.Shikin, data = GameForm.KaishaData;
		// The parameters are cloned so the test can compare them after the scene.
		int[] para = (int[])GameForm.KikakuPara.Clone();
		game.Key(KeyCode.Return);		// はい
		Assert.Equal(1, GameForm.FormPageNow);
		game.Key(KeyCode.Return);		// 研究データを使って挑戦
		Assert.Equal(money - GameForm.ChosenHiyou, GameForm.Shikin);
		Assert.Equal(data - GameForm.ChosenData, GameForm.KaishaData);
		Play(game, () => GameForm.ModeForm == 0);
		// On a failure, the points go to index 4, which the other tests treat as the bug count.
		int target = GameForm.ChosenSuccessOK == 1 ? GameForm.ChosenMode : 4;		// 失敗ならバグが増える
		Assert.Equal(para[target] + GameForm.ChosenPoint, GameForm.KikakuPara[target]);
	}

	[Fact]
	public void AFinishedGameWithBugsLeftCanBeShippedEarly() {
		GameDriver game = Start(true);
		NewPlan(game);
		StartPlan(game);
		// KikakuMode 1 is the bug-fixing stage of a finished game.
		Play(game, () => GameForm.KikakuMode == 1);		// 完成、バグ取りに入る
		Play(game, () => GameForm.ModeForm == 0);
		Assert.True(GameForm.KikakuPara[4] > 0);
		game.Tap(100, 210);
		game.Tap(150, 204);			// 「出荷する」
		// Caption 154 asks whether to ship now.
		Assert.Equal(154, GameForm.ModeCaption);
		game.Tap(88, 163);			// はい
		Play(game, () => GameForm.ModeForm == 17);
		Assert.Equal(2, GameForm.KikakuMode);
		// Shipping early reaches KikakuMode 2 with the bugs still counted.
		Assert.True(GameForm.KikakuPara[4] > 0);		// バグを残したまま
	}

	[Fact]
	public void TheFinishedGameIsNamedOnTheKeyboard() {
		GameDriver game = FinishFirstGame();
		Assert.Equal(0, GameForm.KikakuPara[4]);		// バグは取り終えた
		Assert.Equal("ゲーム 第1作", GameForm.GameTitle[GameForm.GameIndex]);
		Keys(game, KeyCode.LeftArrow, KeyCode.Return);	// 「ﾀｲﾄﾙ変更」: 決定キーを離すと入力が開く
		Assert.True(StandIn.KeyboardOpen);
		game.Type("忍者ファイター");
		Assert.Equal("忍者ファイター", GameForm.GameTitle[GameForm.GameIndex]);
		// Typing closes the input panel and sets the title at once.
		Assert.Equal(0, GameForm.PanelMode);
		game.Frames(1);
		// After one frame, the title is drawn after the console's name.
		Assert.Contains(StandIn.FrameLog, d => d.Text == "パソコン 忍者ファイター");
	}

	[Fact]
	public void TheReleasedGameIsReviewedAndScheduledForSale() {
		GameDriver game = FinishFirstGame();
		game.Tap(150, 204);			// 「出荷する」
		Assert.Equal(22, GameForm.ModeForm);
		int index = GameForm.GameIndex;
		Assert.Equal(1, GameForm.GameEnabled[index]);
		// A shipped game is scheduled (1) for the following week.
		Assert.Equal(GameForm.TimeDay + 1, GameForm.GameDay[index]);
		Assert.Equal(0, GameForm.KikakuSigotoNow);
		Play(game, () => GameForm.ModeForm == 0);
		Assert.Equal(1, GameForm.GameMax);
		// A score below 32 keeps the company out of the hall of fame.
		Assert.True(GameForm.GameCrossTen[index] < 32);
		Assert.Equal(0, GameForm.KaishaDendou);
	}

	[Fact]
	public void TheGameSellsEveryWeekUntilItLeavesTheShops() {
		GameDriver game = ReleaseFirstGame();
		int money = GameForm.Shikin;
		List<string> talks = new List<string>();
		Play(game, () => GameForm.GameEnabled[0] == 4, talks);
		Assert.Contains(talks, t => t.Contains("ついに自社ゲームの発売が開始されました"));
		Assert.Contains(talks, t => t.Contains("一週目の売上速報"));
		Assert.True(GameForm.GameSyukka[0] > 0 && GameForm.GameUriage[0] > 0);
		Assert.True(GameForm.SyusiList[0][0][0] >= GameForm.GameUriage[0]);	// ゲームソフトの今年の収入
		// No entry of HanbaiGame still holds a game once it has left the shops.
		Assert.All(GameForm.HanbaiGame, g => Assert.Equal(-1, g));
	}

	[Fact]
	public void AReviewOf32PointsEntersTheHallOfFameAndOpensASequel() {
		GameDriver game = FinishFirstGame();
		game.Key(KeyCode.Return);		// 出荷、レビューの合計を殿堂入りの境目にする
		// The score is set after shipping but before the reviews are read. 32 is the hall-of-fame
		// threshold this test relies on.
		GameForm.GameCrossTen[GameForm.GameIndex] = 32;
		List<string> talks = new List<string>();
		Play(game, () => GameForm.ModeForm == 0, talks);
		Assert.Equal(1, GameForm.KaishaDendou);
		Assert.Contains(talks, t => t.Contains("続編も開発可能"));

		Menu(game, 0);				// 開発 → 続編開発 → 前作 → 決定
		Keys(game, KeyCode.DownArrow, KeyCode.DownArrow, KeyCode.Return, KeyCode.DownArrow, KeyCode.Return);
		Assert.Equal(23, GameForm.ModeForm);
		game.Key(KeyCode.Return);
		Assert.Equal(45, GameForm.ModeForm);
		Assert.Equal(0, GameForm.KikakuSeries);
		Keys(game, KeyCode.DownArrow, KeyCode.DownArrow, KeyCode.Return);
		game.Tap(184, 220);
		Play(game, () => GameForm.ModeForm == 0);
		for (int i = 0; i < 4; i++) {		// 前作の点の2割から始まる
			// The check uses integer division: a previous value of 49 requires at least 9.
			Assert.True(GameForm.KikakuPara[i] >= GameForm.GamePara[0][i] / 5);
		}
	}

	[Fact]
	public void DirectionPointsOnARepeatedGenreRaiseItsLevelDuringDevelopment() {
		GameDriver game = Start(true);
		NewPlan(game);
		game.Tap(120, 200);
		Keys(game, KeyCode.DownArrow);
		// Ten rights on the second direction row give the first game its points there.
		for (int i = 0; i < 10; i++) game.Key(KeyCode.RightArrow);	// 爽快さ 10 (アクションと忍者が求める方向性)
		game.Tap(184, 220);
		Play(game, () => GameForm.ModeForm == 17 && GameForm.KikakuMode == 2);
		game.Key(KeyCode.Return);
		Play(game, () => GameForm.ModeForm == 0);
		NewPlan(game);
		StartPlan(game);
		// The test waits for the second game's event conversation that mentions Lv2.
		Play(game, () => GameForm.ModeForm == 25 && string.Concat(GameForm.KaiwaLine.Take(3)).Contains("Lv2"));	// 2作目の 2割の所で
		// The genre level and the direction maximum have both risen by the time of that event.
		Assert.Equal(20, GameForm.ZyanruLevel[0]);
		Assert.Equal(12, GameForm.HoukouPointMax);		// 新しい方向性も見つかる
	}
}
