/*
 * Drives the game from Unity's callbacks: Start builds the app, the view and the game form and
 * pushes that form, each Update reads input before the top form updates, and each repaint redraws
 * every form, registering the touch areas the next Update tests.
 */
namespace main {
using bririlin.unity.form;
using bririlin.unity.ui;
using form;

	/**
	 * シーンに置く開始クラス。アプリを組み立ててゲーム画面を積み、毎フレーム
	 * 入力 → 最上位のフォームの更新 → 全フォームの描画 (下から) を行う。
	 */
	public class GameMain : UnityEngine.MonoBehaviour {
		private GameApplication app_;

		void Start() {
			app_ = new GameApplication();
			NetSystem.SetUp(this, bririlin.common.cfg.Config.PID, cfg.MyConfig.APP_VER);
			Canvas.GetInstance();
			surface.GameView view = new surface.GameView();
			FormManager formMan = FormManager.GetInstance();
			AppData apdat = new AppData();
			MyFormBase.frmGame_ = new GameForm();
			apdat.frmGame_ = MyFormBase.frmGame_;
			formMan.Push(MyFormBase.frmGame_);
		}

		void Update() {
			app_.ProcessUiQueue();
			// The pad sets its held direction keys before Canvas reads the key state.
			surface.GamePad.GetInstance().Update();
			Canvas.GetInstance().UpdateKeyState();
			surface.GameView.GetInstance().ProcessTouch();
			FormManager.GetInstance().Update();
			UnityEngine.Application.targetFrameRate = GameForm.sleepWait_;	//ゲーム速度 (普通 20 / 高速 30 フレーム毎秒)
		}

		/** エンジンは1フレームに何度も呼ぶ (レイアウト、入力のたび): 描くのは再描画のときだけ、毎回新しい描画状態で */
		void OnGUI() {
			if (UnityEngine.Event.current.type != UnityEngine.EventType.Repaint) return;
			surface.GameView view = surface.GameView.GetInstance();
			view.BeginDraw();
			// The ratio is a percent: 200 scales by 2.0.
			Graphics g = new Graphics(view.GetX(), view.GetY(), view.GetScaleRatio() / 100f);
			FormManager.GetInstance().Draw(g);
			view.DrawSoftKeys(g);
		}
	}
}
