using System;
using System.Collections.Generic;
using bririlin.unity.form;
using bririlin.unity.surface;
using bririlin.unity.ui;
using form;
using surface;
using UnityEngine;
using Xunit;
using Graphics = bririlin.unity.ui.Graphics;

// 開始からニューゲーム、キーとタッチの入力、タッチ領域の振り分け
[Collection("engine")]
public class GameStartTests {
	// 描くときに領域を登録し、SetTouchValue を記録するフォーム (GetTouchValue は最後に設定された値)
	class AreaForm : FormBase {
		public readonly List<string> log = new List<string>();
		readonly Action<Graphics> areas_;
		int value_ = -1;
		public AreaForm(Action<Graphics> areas) : base(ClassType.FORM) { areas_ = areas; }
		public override void Draw(Graphics g) { GameView.GetInstance().SetDrawForm(this); areas_(g); }
		public override int GetTouchValue(int type, int index) { return value_; }
		public override void SetTouchValue(int type, int value) { log.Add((type >> 16) + ":" + value); value_ = value; }
	}

	static void Stack(params FormBase[] forms) {
		StandIn.Reset();
		StandIn.ScreenWidth = 240;
		StandIn.ScreenHeight = 240;
		new GameView();
		FormManager formMan = FormManager.GetInstance();
		while (formMan.GetFormsNum() > 0) formMan.Pop();
		foreach (FormBase f in forms) formMan.Push(f);
	}

	// 描いてから (x, y) をタップしたフレームの、押されているキーのマスク
	static int TapAfterDraw(int x, int y) {
		GameView view = GameView.GetInstance();
		view.BeginDraw();
		FormManager.GetInstance().Draw(new Graphics(0, 0, 1f));
		StandIn.Tap(x, y);
		StandIn.BeginFrame();
		Canvas.GetInstance().UpdateKeyState();
		view.ProcessTouch();
		int mask = 0;
		for (int n = 0; n < 32; n++) if (Canvas.GetInstance().CheckKeyState(1 << n)) mask |= 1 << n;
		StandIn.BeginFrame();	// 指を離す
		Canvas.GetInstance().UpdateKeyState();
		view.ProcessTouch();
		return mask;
	}

	[Fact]
	public void NewGameTakesTheTypedCompanyName() {
		GameDriver game = new GameDriver();
		game.Frames(2);
		Assert.True(StandIn.KeyboardOpen);
		game.Type("ブリリン社");
		game.Frames(2);
		Assert.Equal("ブリリン社", GameForm.KaishaName);
		Assert.Same(MyFormBase.frmGame_, main.AppData.GetInstance().frmGame_);
	}

	// 事務所は毎フレーム、設定のゲームスピードをフレームレートとしてエンジンに渡し、画面を点けたままにする
	[Fact]
	public void TheOfficeRunsAtTheChosenSpeedWithTheScreenKeptOn() {
		GameDriver game = GameDriver.NewCompany("ブリリン社");
		for (int i = 0; i < 40 && game.Top is SubForm; i++) game.Key(KeyCode.Return);
		Assert.Equal(20, Application.targetFrameRate);
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
		game.Key(KeyCode.F2);
		game.Frames(3);
		game.Tap(40, 138);			// ｼｽﾃﾑ → 設定変更 → ゲームスピード 高速
		game.Key(KeyCode.DownArrow); game.Key(KeyCode.Return); game.Key(KeyCode.RightArrow);
		Assert.Equal(20, Application.targetFrameRate);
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
		Assert.Equal(bgm + 1, GameForm.SoundVolume[0]);
		for (int i = 0; i < 5 && game.Top is SubForm; i++) game.Key(KeyCode.F2);
		Assert.Same(MyFormBase.frmGame_, game.Top);
	}

	[Fact]
	public void OverlappingAreasApplyEveryValueInOrderAndPressTheTopmostKey() {
		// 画面全体 = ソフトキー2, その上に行 (キーなし), ドラッグのスライダー, 音量ボタン (margin で広げる)
		AreaForm form = new AreaForm(g => {
			g.SetOrigin(0, 20);
			GameView.AddTouch(g, 6, 0, -20, 240, 240, 22);
			GameView.AddTouch(g, 5, 0, 80, 240, 32, (14 << 16) + 1, TouchOption.Create(5));
			GameView.AddTouch(g, 19, 120, 90, 60, 17, 21 << 16, TouchOption.Drag(120, 20, 60, 0, 6, 0).Flag(4));
			GameView.AddTouch(g, 20, 180, 94, 16, 16, (21 << 16) | 4, new TouchOption().Margin(6, 50, 9, 7));
		});
		Stack(form);
		Assert.Equal(Key.SELECT, TapAfterDraw(230, 110));
		Assert.Equal(new[] { "14:1", "21:4" }, form.log);
		form.log.Clear();
		Assert.Equal(0, TapAfterDraw(150, 110));	// 行の上: 行を選ぶだけ (スライダーはタップに応じない)
		Assert.Equal(new[] { "14:1" }, form.log);
		form.log.Clear();
		Assert.Equal(Key.SOFT2, TapAfterDraw(10, 10));
		Assert.Empty(form.log);
	}

	[Fact]
	public void ListRowsConfirmOnTheSecondTapAndOnlyTheTopFormsAreasCount() {
		AreaForm below = new AreaForm(g => GameView.AddTouch(g, 6, 0, 0, 240, 240, 22));
		AreaForm top = new AreaForm(g => {
			GameView.AddTouch(g, 10, 20, 100, 200, 14, (14 << 16) | 2, TouchOption.Create(16));
			GameView.AddTouch(g, 23, 10, 10, 4, 8, 16, TouchOption.Create(1).Margin(10, 10, 10, 10));
		});
		Stack(below, top);
		Assert.Equal(0, TapAfterDraw(100, 105));
		Assert.Equal(Key.SELECT, TapAfterDraw(100, 105));
		Assert.Equal(new[] { "14:2", "14:2" }, top.log);
		Assert.Equal(0, TapAfterDraw(5, 5));		// フラグ 1 の矢印はキーを押さない
		Assert.Equal(0, TapAfterDraw(100, 200));	// 下のフォームの領域は使わない
		Assert.Empty(below.log);
	}
}
