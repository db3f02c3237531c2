/*
 * Checks the start of a game through GameDriver: entering the company name, the frame rate and
 * screen-sleep settings the office applies, and that only the repaint pass of OnGUI draws. It also
 * walks key and tap input through the menu's form stack.
 */
using bririlin.unity.ui;
using form;
using UnityEngine;
using Xunit;

// 開始からニューゲーム、フレームの進め方、キーとタッチの入力
[Collection("engine")]
public class GameStartTests {
	[Fact]
	public void NewGameTakesTheTypedCompanyName() {
		GameDriver game = new GameDriver();
		game.Frames(2);
		Assert.True(StandIn.KeyboardOpen);
		game.Type("ブリリン社");
		game.Frames(2);
		Assert.Equal("ブリリン社", GameForm.KaishaName);
		// The form base class and AppData refer to the same game form instance.
		Assert.Same(MyFormBase.frmGame_, main.AppData.GetInstance().frmGame_);
	}

	// 事務所は毎フレーム、設定のゲームスピードをフレームレートとしてエンジンに渡し、画面を点けたままにする
	[Fact]
	public void TheOfficeRunsAtTheChosenSpeedWithTheScreenKeptOn() {
		GameDriver game = GameDriver.NewCompany("ブリリン社");
		for (int i = 0; i < 40 && game.Top is SubForm; i++) game.Key(KeyCode.Return);
		// 20 is the normal-speed frame rate. Choosing high speed raises it to 30 only after every
		// menu form is closed.
		Assert.Equal(20, Application.targetFrameRate);
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
		game.Key(KeyCode.F2);
		game.Frames(3);
		game.Tap(40, 138);			// ｼｽﾃﾑ → 設定変更 → ゲームスピード 高速
		game.Key(KeyCode.DownArrow); game.Key(KeyCode.Return); game.Key(KeyCode.RightArrow);
		Assert.Equal(20, Application.targetFrameRate);
		// F2 closes one form per press, for up to 5 presses, until the top form is no longer a
		// SubForm.
		for (int i = 0; i < 5 && game.Top is SubForm; i++) game.Key(KeyCode.F2);
		Assert.Equal(30, Application.targetFrameRate);
		game.Key(KeyCode.F2);		// メニューを開いている間は普通
		Assert.Equal(20, Application.targetFrameRate);
	}

	// エンジンが1フレームに何度も呼ぶ OnGUI のうち、描くのは再描画のときだけ
	[Fact]
	public void OnlyTheRepaintEventDraws() {
		GameDriver game = GameDriver.NewCompany("ブリリン社");
		Event.current.type = EventType.Layout;
		game.Frames(1);
		Event.current.type = EventType.Repaint;
		// The Layout frame logged nothing. This is checked before the Repaint frame adds its
		// draws.
		Assert.Empty(StandIn.FrameLog);
		game.Frames(1);
		Assert.NotEmpty(StandIn.FrameLog);
	}

	[Fact]
	public void KeysAndTapsReachTheGameThroughItsFormStack() {
		GameDriver game = new GameDriver();
		game.Frames(2);
		game.Type("ブリリン社");
		game.Frames(5);
		for (int i = 0; i < 40 && game.Top is SubForm; i++) game.Key(KeyCode.Return);	// 秘書の挨拶を読み進める
		Assert.Same(MyFormBase.frmGame_, game.Top);
		// Once the greeting is read, soft key 1 carries the menu label.
		Assert.Equal("メニュー", Canvas.GetInstance().GetSoftLabel(1));
		game.Key(KeyCode.F2);
		Assert.Equal(1, GameForm.ModeMenu);
		Assert.IsType<SubForm>(game.Top);
		game.Frames(3);
		game.Tap(40, 138);			// メニューの「ｼｽﾃﾑ」: 値を渡して決定
		Assert.Equal(6, GameForm.ModeForm);
		game.Frames(3);
		game.Tap(120, 145);			// 「設定変更」の行: 1回目は選ぶだけ
		Assert.Equal(6, GameForm.ModeForm);
		game.Tap(120, 145);
		Assert.Equal(9, GameForm.ModeForm);
		int bgm = GameForm.SoundVolume[0];
		game.Tap(200, 100);			// BGM の「+」: 重なった行 (StatusY) が先に設定される
		Assert.Equal(1, GameForm.StatusY);
		// One tap both selected the BGM row and raised its volume by one.
		Assert.Equal(bgm + 1, GameForm.SoundVolume[0]);
		for (int i = 0; i < 5 && game.Top is SubForm; i++) game.Key(KeyCode.F2);
		Assert.Same(MyFormBase.frmGame_, game.Top);
	}
}
