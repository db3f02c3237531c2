/*
 * Plays a long office run with the game's random generator seeded. It hires through keys, takes
 * the first contract and lets time pass until the contract is delivered and again until day 12. It
 * then checks the year-end talk, the weekly autosave and the date drawn on screen. Last, it checks
 * that routes from the secretary's seat reach each listed goal within ten NextPoint steps. Answer
 * closes whatever opens along the way and can collect the first line of each dialogue.
 */
using System.Collections.Generic;
using System.IO;
using form;
using UnityEngine;
using Xunit;

// 事務所の画面：週が進み、社員が働き、毎週の中断データ
[Collection("engine")]
public class OfficeTests {
	// 会社名を入れ、秘書の紹介を読み終えた事務所
	static GameDriver Start() {
		GameDriver game = GameDriver.NewCompany("テスト社");
		Answer(game, null);
		return game;
	}

	// 開いている会話やウィンドウを決定キーで進める（閉じなければソフトキー2）。会話の1行目を talks に
	static void Answer(GameDriver game, List<string> talks) {
		// Up to 40 presses while a window or the menu is open. After 30 Return presses it switches
		// to F2 for windows that Return does not close.
		for (int i = 0; i < 40 && (GameForm.ModeForm != 0 || GameForm.ModeMenu != 0); i++) {
			if (talks != null && GameForm.ModeForm == 14) talks.Add(GameForm.KaiwaLine[0]);
			game.Key(i < 30 ? KeyCode.Return : KeyCode.F2);
		}
	}

	// 最初の募集で来た社員が数日で席に着き、最初に受けた仕事を納期までに納める。週が進み、毎週の中断データが書かれる
	[Fact]
	public void WeeksPassWhileTheFirstHiresDeliverTheFirstContract() {
		// Fixed seed for the game's shared random generator, so every run takes the same course.
		MyFormBase.Rnd = new java.util.Random(7);
		GameDriver game = Start();
		// 社員 → 雇用する → 知人の紹介、週の70%に来た人を雇う
		game.Key(KeyCode.F2); game.Key(KeyCode.DownArrow); game.Key(KeyCode.Return);
		game.Key(KeyCode.DownArrow); game.Key(KeyCode.DownArrow); game.Key(KeyCode.Return); game.Key(KeyCode.Return);
		// Advances until a second employee fills slot 1 or day 2 arrives, answering any window
		// after each frame.
		while (GameForm.ZisyaSyain[1] < 0 && GameForm.TimeDay < 2) {
			game.Frames(1);
			Answer(game, null);
		}
		// 開発 → 受注開発 → 一つ目を受ける
		game.Key(KeyCode.F2); game.Key(KeyCode.UpArrow); game.Key(KeyCode.Return);
		game.Key(KeyCode.DownArrow); game.Key(KeyCode.Return); game.Key(KeyCode.Return);
		Answer(game, null);
		int job = GameForm.KikakuZyuchu;
		// The expected money after delivery is the current funds plus this contract's reward.
		long money = GameForm.Shikin + GameForm.ZyuchuHousyu[job];
		Assert.Equal(5, GameForm.KikakuMode);
		List<string> talks = new List<string>();
		// Advances frame by frame until no contract work remains, collecting dialogue lines on the
		// way.
		while (GameForm.KikakuSigotoNow > 0) {
			game.Frames(1);
			Answer(game, talks);
		}
		Assert.Equal(money, GameForm.Shikin);		// 報酬が入った (納期を過ぎると取り消し)

		while (GameForm.TimeDay < 12) {
			game.Frames(1);
			Answer(game, talks);
		}
		Assert.Contains(talks, t => t.StartsWith("年度末"));						// 3月4週の年俸の話
		// The autosave is written into this test's own temporary DataPath.
		Assert.True(File.Exists(Path.Combine(StandIn.DataPath, "auto.sav")));
		Assert.Equal(1, GameForm.KirokuLoadAuto);
		// The autosave records the day before the current one.
		Assert.Equal(GameForm.TimeDay - 1, GameForm.KirokuLoadAutoDay);
		Assert.Contains(StandIn.FrameLog, d => d.Text == "1年 3月 4週" || d.Text == "1年 4月 1週");

		// 秘書の席 (0) からは、どの席へも、秘書の机へも、入口へも道がある
		foreach (int goal in new[] { 1, 2, 3, 4, 10, 100 }) {
			GameForm.HumanNowPoint[0] = 0;
			GameForm.HumanGoalPoint[0] = goal;
			// Each NextPoint moves one step, and ten steps are enough to reach any listed goal.
			for (int i = 0; i < 10 && GameForm.HumanNowPoint[0] != goal; i++) GameForm.frmGame_.NextPoint(0);
			Assert.Equal(goal, GameForm.HumanNowPoint[0]);
		}
	}
}
