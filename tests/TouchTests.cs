/*
 * Touch-only input: the on-screen soft key 1 saves from the office, and the on-screen pad, once
 * switched on with SetMode(1), moves the menu while it is held.
 */
using System.IO;
using form;
using UnityEngine;
using Xunit;

// タッチだけの操作：画面のソフトキーのボタンと、画面のパッド
[Collection("engine")]
public class TouchTests {
	// 会社名を入れ、秘書の紹介を読み終えた事務所
	static GameDriver Start() {
		GameDriver game = GameDriver.NewCompany("テスト社");
		for (int i = 0; i < 40 && GameForm.ModeForm != 0; i++) game.Key(KeyCode.Return);
		return game;
	}

	[Fact]
	public void TheSoftKeyOneButtonSavesFromTheOffice() {
		GameDriver game = Start();
		// game.sav is absent before the tap, so the tap alone must write it.
		string save = Path.Combine(StandIn.DataPath, "game.sav");
		Assert.Contains(StandIn.FrameLog, d => d.Text == "セーブ");
		Assert.False(File.Exists(save));
		game.Tap(28, 233);		// 左下のソフトキー1
		Assert.True(File.Exists(save));
	}

	[Fact]
	public void ThePadHoldsADirectionWhileItIsTouched() {
		GameDriver game = Start();
		surface.GamePad pad = surface.GamePad.GetInstance();
		game.Tap(120, 120);		// 事務所を触るとメニュー
		Assert.DoesNotContain(StandIn.FrameLog, d => d.Text == "↓");		// モード 0 はパッドを出さない
		pad.SetMode(1);
		game.Frames(1);
		Assert.Contains(StandIn.FrameLog, d => d.Text == "↓");
		StandIn.Touch(120, 228, 21);		// パッドの下を押したまま
		game.Frames(3);
		// Pad index 9 reads as held while the touch lasts, and the menu has moved one row down.
		Assert.True(pad.CheckTouch(9));
		Assert.Equal(1, GameForm.MenuSubY);
		game.Frames(19);		// 押し続けるとリピートする (パッドでは1フレームおき)
		Assert.Equal(1, GameForm.ModeMenu);
		Assert.True(GameForm.MenuSubY > 1);
		// After 3 + 19 = 22 frames, past the 21 passed to Touch, the pad no longer reports index 9
		// as held.
		Assert.False(pad.CheckTouch(9));
	}
}
