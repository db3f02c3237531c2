/*
 * Drives the game with key presses, taps and frames through GameDriver, then checks what the
 * StandIn layer recorded: drawn text, screenshots, opened URLs, quit requests and files under
 * DataPath. Start and Answer bring each test to the office with no conversation or menu open.
 * Serve runs a loopback HTTP server as the proxy for NetSystem, so its requests are recorded and
 * answered in order. Tests read and write GameForm statics directly, so setup such as TimeDay must
 * happen before the frames that use it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using bririlin.unity.form;
using form;
using main;
using UnityEngine;
using Xunit;
using Graphics = bririlin.unity.ui.Graphics;

// 撮影とシェア、サイトとストア、終了、体験版の終わり、RankForm、NetSystem、WebBox、Tapjoy
[Collection("engine")]
public class RemainingJobsTests {
	// 会社名を入れ、秘書の紹介を読み終えた事務所
	static GameDriver Start() {
		GameDriver game = GameDriver.NewCompany("テスト社");
		// 40 presses is only a bound; the loop ends as soon as nothing is open.
		Answer(game, 40);
		return game;
	}

	// 開いている会話やウィンドウを決定キーで進める
	static void Answer(GameDriver game, int max) {
		// Stops when both ModeForm and ModeMenu are 0 or the program has asked to quit, so
		// pressing never goes on past the end of the program.
		for (int i = 0; i < max && (GameForm.ModeForm != 0 || GameForm.ModeMenu != 0) && !StandIn.QuitRequested; i++) {
			game.Key(KeyCode.Return);
		}
	}

	static void Keys(GameDriver game, params KeyCode[] keys) {
		foreach (KeyCode k in keys) game.Key(k);
	}

	[Fact]
	public void TheShareConfirmationSavesAndTakesTheScreenshot() {
		GameDriver game = Start();
		game.Key(KeyCode.F2);
		game.Frames(3);
		game.Tap(40, 160);				// メニューの「撮影」
		game.Frames(2);
		// FrameLog holds each draw call; StartsWith is used because the question text goes on
		// after this prefix.
		Assert.Contains(StandIn.FrameLog, d => d.Text != null && d.Text.StartsWith("この画面を撮影"));
		Keys(game, KeyCode.LeftArrow, KeyCode.Return);	// はい
		Assert.Single(StandIn.Screenshots);
		Assert.True(File.Exists(StandIn.Screenshots[0]));
		// The share saves first, into auto.sav, before the picture is taken.
		Assert.True(File.Exists(Path.Combine(StandIn.DataPath, "auto.sav")));
		Assert.Same(GameForm.frmGame_, game.Top);
	}

	[Fact]
	public void TheCameraButtonAsksFirstAndNoClosesWithoutAPicture() {
		GameDriver game = Start();
		// This key path ends on the screen asserted as ModeForm 32.
		Keys(game, KeyCode.F2, KeyCode.UpArrow, KeyCode.UpArrow, KeyCode.Return, KeyCode.DownArrow, KeyCode.DownArrow, KeyCode.Return);
		Assert.Equal(32, GameForm.ModeForm);	// 市場リサーチ
		game.Tap(120, 10);				// カメラ
		Assert.Contains(StandIn.FrameLog, d => d.Text == "いいえ");
		// The question is drawn over the current screen without changing ModeForm, so a yes
		// captures that screen.
		Assert.Equal(32, GameForm.ModeForm);	// 撮るのはこの画面
		game.Tap(150, 170);				// いいえ
		Assert.Empty(StandIn.Screenshots);
		// After a no, twitted stays 0 and no file is written.
		Assert.Equal(0, MyFormBase.twitted);
		game.Tap(120, 10);
		game.Tap(90, 170);				// はい
		Assert.Single(StandIn.Screenshots);
	}

	[Fact]
	public void TheMenusSiteKeyOpensTheSite() {
		GameDriver game = Start();
		game.Key(KeyCode.F2);
		// Under the menu, soft label 0 reads サイト, so F1 (soft key 1) is that key.
		Assert.Equal("サイト", bririlin.unity.ui.Canvas.GetInstance().GetSoftLabel(0));
		game.Key(KeyCode.F1);
		Assert.Equal(new[] { bririlin.common.cfg.Config.URL_SITE }, StandIn.OpenedUrls);
	}

	[Fact]
	public void QuittingFromTheSystemMenuEndsTheProgram() {
		GameDriver game = Start();
		Keys(game, KeyCode.F2, KeyCode.UpArrow, KeyCode.Return, KeyCode.UpArrow, KeyCode.Return);
		// The path ends on the confirmation, asserted as ModeCaption 150.
		Assert.Equal(150, GameForm.ModeCaption);
		game.Key(KeyCode.Return);		// いいえ (初めの選択)
		Assert.False(StandIn.QuitRequested);
		// The second attempt relies on the menu still being on the ｼｽﾃﾑ row; LeftArrow moves the
		// choice to はい.
		Keys(game, KeyCode.F2, KeyCode.Return, KeyCode.UpArrow, KeyCode.Return, KeyCode.LeftArrow, KeyCode.Return);	// 「ｼｽﾃﾑ」のまま
		Assert.True(StandIn.QuitRequested);
	}

	// 体験版は4年4月1週で終わってストアを開く。20年の終わりの週からでも、エンディング (ModeForm 56) より先にこれが来る
	[Fact]
	public void TheTrialEndsInAprilOfYear4AtTheStore() {
		foreach (bool year20 in new[] { false, true }) {
			GameDriver game = Start();
			// Weeks count 48 a year and 4 a month from 0: 3*48 + 2*4 + 3 = 155 is year 4, month 3,
			// week 4, and GameEndYear*48 - 1 is the last week of the final year.
			int week = year20 ? GameForm.GameEndYear * 48 - 1 : 3 * 48 + 2 * 4 + 3;	// 20年3月4週 / 4年3月4週
			GameForm.TimeDay = week;
			// Setting the last hour of the week makes the next frame roll into the April week.
			GameForm.TimeHour = GameForm.TimeDayWidth - 1;
			string last = null;
			for (int i = 0; i < 3000 && !StandIn.QuitRequested; i++) {
				game.Frames(1);
				Assert.NotEqual(56, GameForm.ModeForm);
				// ModeForm 14 is the conversation window; its first line is kept, so after the
				// loop `last` holds the final message shown.
				if (GameForm.ModeForm == 14) last = GameForm.KaiwaLine[0];
				Answer(game, 1);
			}
			Assert.True(StandIn.QuitRequested);
			Assert.StartsWith("おつかれさまでした", last);
			// The week advanced exactly once before the quit.
			Assert.Equal(week + 1, GameForm.TimeDay);
			Assert.Equal(new[] { "market://details?id=main" }, StandIn.OpenedUrls);
		}
	}

	[Fact]
	public void RankFormShowsBothPagesAndCloses() {
		GameDriver game = Start();
		// sysSave_.strs gives one line per page, and KirokuSuzi[0] is drawn with thousands
		// separators, as in 1,234P.
		AppData.GetInstance().sysSave_.strs = new[] { "1位 テスト社", "3位 テスト社" };
		GameForm.KirokuSuzi[0] = 1234;
		FormManager.GetInstance().Push(new RankForm());
		game.Frames(1);
		Assert.Contains(StandIn.FrameLog, d => d.Text == "ハイスコア 1/2");
		Assert.Contains(StandIn.FrameLog, d => d.Text == "1位 テスト社");
		Assert.Contains(StandIn.FrameLog, d => d.Text == "1,234P");
		game.Key(KeyCode.RightArrow);
		Assert.Contains(StandIn.FrameLog, d => d.Text == "15年までの最高資金");
		Assert.Contains(StandIn.FrameLog, d => d.Text == "3位 テスト社");
		game.Key(KeyCode.LeftArrow);
		Assert.Contains(StandIn.FrameLog, d => d.Text == "ハイスコア 1/2");
		game.Key(KeyCode.F2);			// 戻る
		Assert.Same(GameForm.frmGame_, game.Top);
	}

	// 127.0.0.1 の HTTP サーバーを NetSystem の URL のプロキシにし、要求行を記録して replies を順に返す
	// (replies を返し終えたら止まる。null は 404)。HttpClient は最初の通信でプロキシを決めるので、同じ WebProxy の宛先を変える
	static readonly WebProxy proxy_ = new WebProxy();

	/// <summary>
	/// Accepts one connection per reply, in order, and returns the request lines. The list is only
	/// read after the server task has finished, so every Add has happened.
	/// </summary>
	static List<string> Serve(string[] replies, Action calls) {
		TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		List<string> requests = new List<string>();
		Task server = Task.Run(() => {
			foreach (string reply in replies) {
				using (TcpClient client = listener.AcceptTcpClient()) {
					// With a 5 s receive timeout, a client that stops sending makes ReadLine throw
					// instead of blocking the task.
					client.ReceiveTimeout = 5000;
					StreamReader reader = new StreamReader(client.GetStream(), Encoding.ASCII);
					requests.Add(reader.ReadLine());
					// Skips the headers up to the blank line; no request body is read.
					while (reader.ReadLine().Length > 0) { }
					byte[] body = Encoding.UTF8.GetBytes(reply ?? "");
					// Content-Length plus Connection: close make the client read exactly the body
					// and open a new connection for the next request, which the next Accept takes.
					string head = (reply == null ? "HTTP/1.1 404 Not Found" : "HTTP/1.1 200 OK") + "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n";
					client.GetStream().Write(Encoding.ASCII.GetBytes(head));
					client.GetStream().Write(body);
				}
			}
		});
		// Port 0 lets the system choose a free port, which is read back from LocalEndpoint after
		// Start.
		proxy_.Address = new Uri("http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
		HttpClient.DefaultProxy = proxy_;
		try {
			calls();
			// The wait passes only if all replies were taken; with fewer requests, the task stays
			// blocked in Accept.
			Assert.True(server.Wait(5000));
		} finally {
			// Stopping in finally frees the port even when calls or the assert throw.
			listener.Stop();
		}
		return requests;
	}

	[Fact]
	public void NetSystemFetchesItsServerUrlsAndReadsTheReplies() {
		// The 5 and 3 passed here come back as cGlk=5 and ver=3 in every query string below.
		NetSystem.SetUp(null, 5, 3);
		Assert.Equal("http://download.example/appli/gamedev3/bin/../../2Eo9mAkM/ranking.php?uid=1&sid=PL91&cGlk=5&ver=3&m=0&p=10",
			NetSystem.CgiRankingURL("0", null, "10"));
		int score = 0;
		byte[] regist = null;
		int noScore = -1;
		// Three replies for three calls. The score is taken from the last value on the second
		// line, so 10,20,30 gives 30, and the reply with no second line gives 0.
		List<string> requests = Serve(new[] { "OK\n10,20,30\n", "0\nabc\n", "OK" }, () => {
			score = NetSystem.UpdateScoreFromNetwork();
			regist = NetSystem.CgiRegist("7", "abc");
			noScore = NetSystem.UpdateScoreFromNetwork();	// 2行目のない応答
		});
		Assert.Equal(30, score);
		Assert.Equal(0, noScore);
		// CgiRegist returns the reply body as raw bytes.
		Assert.Equal("0\nabc\n", Encoding.UTF8.GetString(regist));
		Assert.Equal("GET http://download.example/appli/2Eo9mAkM/get_score.php?uid=1&sid=PL91&cGlk=5&ver=3&m=0 HTTP/1.1", requests[0]);
		Assert.Equal("GET http://download.example/appli/2Eo9mAkM/regist.php?uid=1&sid=PL91&cGlk=5&ver=3&cm=7&r=abc HTTP/1.1", requests[1]);
		Assert.Equal("通信を許可し電波状況\nを確認して下さい", NetSystem.GetHttpErrorText());
	}

	[Fact]
	public void AFailedRequestLeavesItsErrorText() {
		NetSystem.SetUp(null, 5, 3);
		// A null reply makes the server answer 404, so CgiGetScore throws IOException and leaves
		// the status as its error text.
		Serve(new string[] { null }, () => Assert.Throws<IOException>(() => NetSystem.CgiGetScore("0")));
		Assert.Equal("HTTP 404 Not Found", NetSystem.GetHttpErrorText());
		// Split trims its pieces, so the " " between the commas becomes an empty string.
		Assert.Equal(new[] { "a", "", "b" }, NetSystem.Split("a, ,b", ","));
		// Digits are grouped by three, and the minus sign stays in front.
		Assert.Equal("-1,234,567", NetSystem.CommaSeparate(-1234567));
	}

	[Fact]
	public void WebBoxCallsReachThePlugInInOrderWithTheScaledRectangle() {
		StandIn.ScreenWidth = 360;
		StandIn.ScreenHeight = 480;
		new surface.GameView();			// 150%
		new GameApplication();
		WebBox box = WebBox.Create();
		Assert.True(plugin.WebBox.Created);
		Graphics g = new Graphics(0, 0, 1.5f);
		g.SetOrigin(5, 7);
		box.SetViewRect(g, 10, 20, 100, 50);
		// Origin and scale apply before the plugin call: (10+5)*1.5 = 22.5 → 22, (20+7)*1.5 = 40.5
		// → 40, 100*1.5 = 150, 50*1.5 = 75.
		Assert.Equal(new[] { 22, 40, 150, 75 }, new[] { plugin.WebBox.X, plugin.WebBox.Y, plugin.WebBox.Width, plugin.WebBox.Height });
		box.LoadUrl("http://portal.example/");
		Assert.Equal("http://portal.example/", plugin.WebBox.Url);
		// A new box stays hidden until SetVisible; Dispose both hides it and clears the plugin's
		// Created flag.
		Assert.False(box.Visible());
		box.SetVisible(true);
		Assert.True(box.Visible());
		box.Dispose();
		Assert.False(box.Visible());
		Assert.False(plugin.WebBox.Created);
	}

	// Tapjoy は抽象クラスで、ゲームには作るところが無い
	class TestTapjoy : system.tapjoy.ui.Tapjoy {
		/// <summary>
		/// Init runs in the constructor, so every new instance reads the stored balance.
		/// </summary>
		public TestTapjoy() : base("key", "offerwall", false) { Init(); }
	}

	[Fact]
	public void TapjoyBalanceSurvivesANewInstanceAndNeverGoesBelowZero() {
		// A fresh temp folder makes PlayerPrefs.txt start empty, so no balance carries over from
		// earlier runs.
		StandIn.DataPath = Path.Combine(Path.GetTempPath(), "tapjoy-test-" + Guid.NewGuid().ToString("N"));
		TestTapjoy tapjoy = new TestTapjoy();
		tapjoy.AddBalance(30);
		// 30 - 50 is clamped to 0, and the later +6 gives 6.
		tapjoy.SubBalance(50);
		Assert.Equal(0, tapjoy.GetBalance());
		tapjoy.AddBalance(6);
		// A second instance reads 6 back from the _Tapjoy entry in PlayerPrefs.txt.
		Assert.Equal(6, new TestTapjoy().GetBalance());
		Assert.Contains("_Tapjoy=6", File.ReadAllLines(Path.Combine(StandIn.DataPath, "PlayerPrefs.txt")));
		Assert.False(tapjoy.ShowOffers());
		Assert.Equal(system.tapjoy.ui.Tapjoy.OfferState.Failed, tapjoy.GetOfferState());
	}
}
