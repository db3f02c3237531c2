/*
 * Runs the game under the StandIn engine for scenario tests. The constructor resets StandIn, sets
 * a 240×240 screen and a fresh data folder, and locates the resources folder. It then empties the
 * form stack and calls the game's Start. After that, Frames advances the game, while Key, Tap and
 * Type hand input to StandIn and then advance frames so the game reads it. Top exposes the current
 * form for assertions.
 */
using System;
using System.IO;
using System.Reflection;
using bririlin.unity.form;
using UnityEngine;

// 遊ぶ側の状態 (エンジンの代役、フォームスタック) は1つしかないので、テストは順に走らせる
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// 遊ぶ側 (stubs/Player と同じ): 開始クラスを作って Start を呼び、フレームごとに StandIn.BeginFrame → Update → OnGUI。
// 画面 240×240 (ゲーム画素 = 画面画素)、保存先は毎回新しい一時フォルダ。
public class GameDriver {
	/// <summary>
	/// Created by the field initializer, which runs before the constructor body, so the game object
	/// exists before StandIn is reset. Only Start runs after the setup.
	/// </summary>
	readonly object game_ = new main.GameMain();

	public GameDriver() {
		StandIn.Reset();
		StandIn.ScreenWidth = 240;
		StandIn.ScreenHeight = 240;
		StandIn.DataPath = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
		// Walks up from this source file's folder to the first one holding form/Resources. If none
		// has it, ResourcesPath keeps its current value.
		for (string dir = SourceFolder(); dir != null; dir = Path.GetDirectoryName(dir)) {
			if (Directory.Exists(Path.Combine(dir, "form", "Resources"))) {
				StandIn.ResourcesPath = Path.Combine(dir, "form", "Resources");
				break;
			}
		}
		// シーンは空のフォームスタックから始まる (前のテストのフォームを除く)
		FormManager formMan = FormManager.GetInstance();
		while (formMan.GetFormsNum() > 0) formMan.Pop();
		// Start comes last, once the reset, the paths and the empty stack are in place.
		Call("Start");
	}

	// このファイルのフォルダ (ビルドの出力先がどこでも、リソースはここから探す)
	static string SourceFolder([System.Runtime.CompilerServices.CallerFilePath] string file = "") {
		return Path.GetDirectoryName(file);
	}

	// 新しいゲームを始めて会社名を入れる (秘書の紹介が始まるところ)
	public static GameDriver NewCompany(string name) {
		GameDriver game = new GameDriver();
		// Two frames before typing: the name keyboard is open by then, as the new-game test
		// checks.
		game.Frames(2);
		game.Type(name);
		game.Frames(2);
		return game;
	}

	void Call(string name) {
		// Looks up a parameterless instance method, public or not, by name and invokes it with no
		// arguments.
		game_.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(game_, null);
	}

	public void Frames(int n) {
		for (int i = 0; i < n; i++) {
			StandIn.BeginFrame();
			Call("Update");
			Call("OnGUI");
		}
	}

	// 1フレーム押して次のフレームで離す
	public void Key(KeyCode key) {
		StandIn.PressKey(key);
		Frames(2);
	}

	public void Tap(int x, int y) {
		StandIn.Tap(x, y);
		Frames(2);
	}

	public void Type(string text) {
		// StandIn.Type returns false when no keyboard is open. One frame then lets the game take
		// the text.
		if (!StandIn.Type(text)) throw new InvalidOperationException("no keyboard is open");
		Frames(1);
	}

	public FormBase Top { get { return FormManager.GetInstance().GetTopForm(); } }
}
