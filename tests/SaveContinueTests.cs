/*
 * Plays to a save point (manual save, weekly auto save, share, settings, high score), then
 * relaunches with Restart on the same DataPath and checks the continue screen and the restored
 * GameForm statics. Restart keeps DataPath, empties the FormManager stack, and invokes
 * GameDriver's non-public Call with "Start", so the new run reads the files the earlier one wrote.
 * The last test saves a slot, loads it in a new run and saves again, comparing bytes.
 */
using System.Linq;
using System.Reflection;
using bririlin.unity.form;
using form;
using UnityEngine;
using Xunit;

// セーブ（手動・毎週の中断）、続きからの画面、設定とハイスコアのシステムデータ、体験版の終わり
[Collection("engine")]
public class SaveContinueTests {
	// 会社名を入れ、秘書の紹介を読み終えた事務所
	static GameDriver Start() {
		GameDriver game = GameDriver.NewCompany("テスト社");
		Answer(game);
		return game;
	}

	// 開いている会話やウィンドウを決定キーで進める（閉じなければソフトキー2）
	static void Answer(GameDriver game) {
		for (int i = 0; i < 40 && (GameForm.ModeForm != 0 || GameForm.ModeMenu != 0); i++) {
			// After 30 Returns it switches to F2, for windows that Return does not close.
			game.Key(i < 30 ? KeyCode.Return : KeyCode.F2);
		}
	}

	// 同じ保存先でプログラムを起動し直す
	static GameDriver Restart() {
		string data = StandIn.DataPath;
		GameDriver game = new GameDriver();
		// Put back after constructing the driver, so the relaunch reads the same save files.
		StandIn.DataPath = data;
		FormManager formMan = FormManager.GetInstance();
		while (formMan.GetFormsNum() > 0) formMan.Pop();
		typeof(GameDriver).GetMethod("Call", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(game, new object[] { "Start" });
		game.Frames(2);
		return game;
	}

	// メニュー →「ｼｽﾃﾑ」の row 行目を選ぶ
	static void SystemMenu(GameDriver game, int row) {
		game.Key(KeyCode.F2);
		game.Frames(3);
		// The tap opens ｼｽﾃﾑ; callers use row 0 for save, 1 for settings and 3 for high score.
		game.Tap(40, 138);
		for (int i = 0; i < row; i++) game.Key(KeyCode.DownArrow);
		game.Key(KeyCode.Return);
	}

	static bool Drawn(string text) {
		return StandIn.FrameLog.Any(d => d.Text == text);
	}

	[Fact]
	public void AManualSaveIsContinuedAfterARestart() {
		GameDriver game = Start();
		// 社員 → 求人募集 → 知人の紹介、週の終わりに見つかった人を雇う
		game.Key(KeyCode.F2); game.Key(KeyCode.DownArrow); game.Key(KeyCode.Return);
		game.Key(KeyCode.DownArrow); game.Key(KeyCode.DownArrow); game.Key(KeyCode.Return); game.Key(KeyCode.Return);
		// Runs until the week rolls over to 1, answering the hiring result on the way.
		while (GameForm.TimeDay < 1) {	// 募集の結果（採用）
			game.Frames(1);
			Answer(game);
		}
		SystemMenu(game, 0);		// ｼｽﾃﾑ → セーブ
		Answer(game);
		int money = GameForm.Shikin, week = GameForm.TimeDay;
		// Cloned so the later Equal compares the loaded array with the saved values and not with
		// itself.
		int[] staff = (int[])GameForm.ZisyaSyain.Clone();
		Assert.True(staff[1] >= 0 && week == 1);
		// Running on after the save means the later asserts check restored values, not just
		// unchanged ones.
		game.Frames(250);

		game = Restart();
		Assert.Equal(101, GameForm.ModeForm);
		// The week is shown from 1, so a saved TimeDay of 1 reads 2週; money is drawn with
		// separators and 万円.
		Assert.True(Drawn("テスト社") && Drawn("1年 1月 " + (week + 1) + "週") && Drawn(money.ToString("N0") + "万円"));
		game.Key(KeyCode.DownArrow);	// 「セーブデータを読込」
		game.Key(KeyCode.Return);
		Assert.Equal(0, GameForm.ModeForm);
		Assert.Equal("テスト社", GameForm.KaishaName);
		Assert.Equal(money, GameForm.Shikin);
		Assert.Equal(week, GameForm.TimeDay);
		Assert.Equal(staff, GameForm.ZisyaSyain);
		Assert.Equal(0, GameForm.GameMax);
		// Running one week plus 10 frames advances TimeDay once, so time keeps going after the
		// load.
		game.Frames(GameForm.TimeDayWidth + 10);
		Assert.Equal(week + 1, GameForm.TimeDay);
	}

	[Fact]
	public void TheWeeklyAutoSaveIsContinued() {
		GameDriver game = Start();
		while (GameForm.TimeDay < 1) game.Frames(1);
		// The auto row holds week 0 while the continue screen shows 2週. Resuming puts TimeDay 0 at
		// its last hour, so two frames roll it to 1.
		Assert.Equal(0, GameForm.KirokuLoadAutoDay);
		long money = GameForm.KirokuLoadAutoMoney;

		game = Restart();
		Assert.True(Drawn("中断データから再開") && Drawn("1年 1月 2週"));
		// The continue screen takes the held key on the next frame.
		StandIn.PressKey(KeyCode.Return);
		game.Frames(1);
		Assert.Equal<long>(money, GameForm.Shikin);
		Assert.Equal(0, GameForm.TimeDay);
		Assert.Equal(GameForm.TimeDayWidth - 1, GameForm.TimeHour);
		Assert.Equal("テスト社", GameForm.KaishaName);
		game.Frames(2);
		Assert.Equal(1, GameForm.TimeDay);
	}

	// シェアの前のセーブは今のゲームを中断データの欄に書く (毎週のオートセーブと同じ)
	[Fact]
	public void AShareSavesTheGameAsItIsIntoTheAutoRow() {
		GameDriver game = Start();
		game.Key(KeyCode.F2);
		game.Frames(3);
		game.Tap(40, 160);				// メニューの「撮影」→ はい
		game.Key(KeyCode.LeftArrow); game.Key(KeyCode.Return);
		Assert.Single(StandIn.Screenshots);
		int money = GameForm.Shikin, hour = GameForm.TimeHour;

		game = Restart();
		// A share at the start has TimeDay 0, so the row reads 1週, and the hour and money are kept
		// as they were.
		Assert.True(Drawn("中断データから再開") && Drawn("1年 1月 1週") && Drawn(money.ToString("N0") + "万円"));
		StandIn.PressKey(KeyCode.Return);
		game.Frames(1);
		Assert.Equal(money, GameForm.Shikin);
		Assert.Equal(hour, GameForm.TimeHour);
		Assert.Equal("テスト社", GameForm.KaishaName);
	}

	[Fact]
	public void SettingsAreKeptAcrossARestart() {
		GameDriver game = Start();
		SystemMenu(game, 1);		// ｼｽﾃﾑ → 設定変更
		game.Key(KeyCode.RightArrow);									// ゲームスピード 高速
		game.Key(KeyCode.DownArrow); game.Key(KeyCode.RightArrow);		// BGM 3 → 4
		game.Key(KeyCode.DownArrow); game.Key(KeyCode.DownArrow); game.Key(KeyCode.RightArrow);	// 画面 描画優先
		game.Key(KeyCode.F1);											// パッドの切り替え（システムデータを書く）
		game.Key(KeyCode.F2);

		Restart();
		// Each value is set by one right-arrow press on the settings screen above; F1 wrote them
		// out before the restart.
		Assert.Equal(1, GameForm.GameSpeed);
		Assert.Equal(new[] { 4, 3 }, GameForm.SoundVolume);
		Assert.Equal(1, main.AppData.GetInstance().sysSave_.ints[14]);
		Assert.Equal(1, surface.GamePad.GetInstance().GetMode());
	}

	[Fact]
	public void AManualSaveRecordsTheHighScore() {
		GameDriver game = Start();
		game.Key(KeyCode.F1);		// 事務所でソフトキー1：セーブ
		Restart();
		// The manual save in the office filled high score row 1 with this company.
		Assert.Equal(1000, GameForm.KirokuSuzi[1]);
		Assert.Equal("テスト社", GameForm.KirokuName[1]);
	}

	[Fact]
	public void TheHighScoreMenuAnswersWithTheTrialMessage() {
		GameDriver game = Start();
		SystemMenu(game, 3);		// ｼｽﾃﾑ → ハイスコア
		Assert.Equal(14, GameForm.ModeForm);
		Assert.StartsWith("ハイスコア機能は正式版で", GameForm.KaiwaLine[0]);
		Answer(game);
		// Closing the trial message does not move on to ModeForm 100.
		Assert.NotEqual(100, GameForm.ModeForm);
	}

	// 開発中のプロジェクト、発売中のゲーム、自社ハードのある会社を書き、新しいプログラムで読み戻して同じに書ける
	[Fact]
	public void ASlotWithAProjectGamesOnSaleAndOwnHardwareIsReadBackFieldForField() {
		GameDriver game = Start();
		// 開発 → 受注開発 → 一つ目を受ける
		game.Key(KeyCode.F2); game.Key(KeyCode.Return);
		game.Key(KeyCode.DownArrow); game.Key(KeyCode.Return); game.Key(KeyCode.Return);
		Answer(game);
		// Accepting the first contract sets KikakuMode to 5, so a project in progress is saved.
		Assert.Equal(5, GameForm.KikakuMode);
		game.Frames(60);
		// 発売中のゲームと自社ハード
		GameForm.GameMax = 1;
		GameForm.GameEnabled[0] = 1;
		GameForm.GameTitle[0] = "試作ゲーム";
		GameForm.GameSyukka[0] = 12345;
		GameForm.GamePara[0] = new[] { 1, 2, 3, 4, 5, 6 };
		GameForm.HanbaiGame[0] = 0;
		GameForm.HanbaiTime[0] = 3;
		GameForm.HanbaiWeekly[0][1] = 700;
		GameForm.HanbaiChart[0][1] = 2;
		GameForm.HanbaiEvent[0][4] = 9;
		// The own console's index comes through HardPointIndex[MyHardPoint], and the same index is
		// checked after the load.
		int own = GameForm.HardPointIndex[GameForm.MyHardPoint];
		GameForm.MyHardEnabled = 1;
		GameForm.MyHardHanbai = 4;
		GameForm.HardEnabled[own] = 1;
		GameForm.HardName[own] = "自社機";
		GameForm.HardGraph[own] = 7;
		GameForm.frmGame_.SaveGameData(1);
		// Slot 1 is stored in bins[0].
		byte[] saved = main.AppData.GetInstance().save_.bins[0];

		Restart();
		Assert.Equal(0, GameForm.KikakuMode);		// 新しいゲーム
		GameForm.frmGame_.GameLoad(GameForm.LOAD_MODE_GAME, 1);
		Assert.Equal("試作ゲーム", GameForm.GameTitle[0]);
		Assert.Equal(9, GameForm.HanbaiEvent[0][4]);
		Assert.Equal("自社機", GameForm.HardName[own]);
		Assert.Equal(5, GameForm.KikakuMode);
		GameForm.frmGame_.SaveGameData(1);
		// Saving the loaded slot again gives identical bytes, so each field survives the round
		// trip.
		Assert.Equal(saved, main.AppData.GetInstance().save_.bins[0]);
	}
}
