/*
 * Ends the app by asking the Unity engine to quit.
 */
namespace main {
	/**
	 * このゲームのアプリケーション。
	 */
	public class GameApplication : bririlin.unity.ui.IApplication {
		/** アプリを終える */
		public override void Terminate() {
			UnityEngine.Application.Quit();
		}
	}
}
