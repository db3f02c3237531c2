/*
 * Checks the office BGM volume, changes the music and sound effect levels through the settings
 * screen, then uses an item so its jingle mutes the music until the jingle's time has passed.
 * Volumes are level*51/255, so level 3 is 0.6.
 */
using System;
using UnityEngine;
using Xunit;
using G = form.GameForm;

// 音: 事務所の BGM、設定の音量、ジングルの間の消音
[Collection("engine")]
public class SoundTests {
	[Fact]
	public void OfficeMusicTakesTheBgmVolumeAndIsMutedForAJingle() {
		GameDriver game = GameDriver.NewCompany("テスト社");
		for (int i = 0; i < 60 && G.ModeForm != 0; i++) game.Key(KeyCode.Return);
		AudioSource bgm = StandIn.AudioSources.Find(s => s.isPlaying && s.loop);
		Assert.Equal(G.KaishaOffice.ToString(), bgm.clip.name);
		Assert.Equal(3 * 51 / 255f, bgm.volume);

		Menu(game, 4, 1);			// ｼｽﾃﾑ → 設定変更
		game.Tap(110, 102);			// BGM の「-」
		Assert.Equal(2 * 51 / 255f, bgm.volume);
		game.Key(KeyCode.UpArrow);	// ｹﾞｰﾑｽﾋﾟｰﾄﾞの行を選んだまま、目盛りを引いた値
		// The high 16 bits choose the control and the low bits the level; 22 sets the non-looping
		// source to level 1, and 21 sets the music to 4.
		game.Top.SetTouchValue((22 << 16) | 1, 1);
		Assert.Equal(1 * 51 / 255f, StandIn.AudioSources.Find(s => !s.loop).volume);
		game.Top.SetTouchValue((21 << 16) | 4, 4);
		Assert.Equal(4 * 51 / 255f, bgm.volume);
		game.Key(KeyCode.F2);

		G.ItemHave[Array.IndexOf(G.ItemName, "栄養ドリンク")] = 1;
		Menu(game, 2, 1);			// 行動 → ｱｲﾃﾑ使用
		// Using the drink plays clip 8 once and mutes the looping music.
		for (int i = 0; i < 10 && !bgm.mute; i++) game.Key(KeyCode.Return);
		Assert.True(bgm.mute);
		Assert.Equal("8", StandIn.AudioSources.Find(s => s.isPlaying && !s.loop).clip.name);
		G.se_happy_time -= 9000;	// 喜びのジングル (8.56 秒) が終わった
		// With se_happy_time moved back, the next key press finds the jingle over and unmutes at
		// the level 4 set earlier.
		for (int i = 0; i < 10 && bgm.mute; i++) game.Key(KeyCode.Return);
		Assert.False(bgm.mute);
		Assert.Equal(4 * 51 / 255f, bgm.volume);
	}

	static void Menu(GameDriver game, int row, int sub) {
		game.Key(KeyCode.F2);
		// Moves down until MenuSubY reaches the wanted row, at most 6 presses, then takes `sub`
		// more presses inside it.
		for (int i = 0; i < 6 && G.MenuSubY != row; i++) game.Key(KeyCode.DownArrow);
		game.Key(KeyCode.Return);
		for (int i = 0; i < sub; i++) game.Key(KeyCode.DownArrow);
		game.Key(KeyCode.Return);
	}
}
