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
		private Graphics g_;		//描画に使う1つの Graphics

		void Start() {
			app_ = new GameApplication();
			NetSystem.SetUp(this, bririlin.common.cfg.Config.PID, cfg.MyConfig.APP_VER);
			Canvas.GetInstance();
			surface.GameView view = new surface.GameView();
			FormManager formMan = FormManager.GetInstance();
			AppData apdat = new AppData();
			g_ = new Graphics(view.GetX(), view.GetY(), view.GetScaleRatio() / 100f);
			MyFormBase.frmGame_ = new GameForm();
			apdat.frmGame_ = MyFormBase.frmGame_;
			formMan.Push(MyFormBase.frmGame_);
		}

		void Update() {
			app_.ProcessUiQueue();
			Canvas.GetInstance().UpdateKeyState();
			surface.GameView.GetInstance().ProcessTouch();
			FormManager.GetInstance().Update();
		}

		void OnGUI() {
			surface.GameView.GetInstance().BeginDraw();
			FormManager.GetInstance().Draw(g_);
		}
	}
}
