namespace bririlin.unity.ui {
using System.Collections.Generic;
using System.Threading;

	/// <summary>
	/// アプリケーション
	/// <remarks>生成したスレッドを UI スレッドとし、他のスレッドからの処理は UI スレッドで実行する</remarks>
	/// </summary>
	public abstract class IApplication {
		/// <summary>
		/// UI スレッドで実行を待つ処理
		/// </summary>
		private class Job {
			public System.Func< object > func;
			public object result;
			public System.Exception error;
			public bool done;
		}

		private static IApplication currentApp_;		//実行中のアプリケーション
		private Thread uiThread_;						//UI スレッド
		private Queue< Job > jobs_ = new Queue< Job >();	//UI スレッドで実行する処理

		/// <summary>
		/// コンストラクタ（実行中のアプリケーションとして登録する）
		/// </summary>
		protected IApplication() {
			// The last application constructed becomes current, and the constructing thread is
			// taken as the UI thread.
			currentApp_ = this;
			this.uiThread_ = Thread.CurrentThread;
		}

		public static IApplication GetCurrentApp() {
			return currentApp_;
		}

		/// <summary>
		/// UI スレッドで実行する
		/// </summary>
		/// <param name="action">処理</param>
		/// <param name="wait">終わるまで待つなら true</param>
		public void RunOnUiThread( ThreadStart action, bool wait ) {
			RunOnUiThread( delegate() {
				action();
				return null;
			}, wait );
		}

		/// <summary>
		/// UI スレッドで実行し、結果を返す
		/// <remarks>UI スレッドからの呼び出しはその場で実行する</remarks>
		/// </summary>
		/// <param name="func">処理</param>
		/// <param name="wait">終わるまで待つなら true（false なら null を返す）</param>
		public object RunOnUiThread( System.Func< object > func, bool wait ) {
			// On the UI thread the call runs at once and returns the result, even when wait is
			// false.
			if ( Thread.CurrentThread == this.uiThread_ ) {
				return func();
			}
			// A waiting caller blocks until the UI thread calls ProcessUiQueue, so the UI thread
			// must not itself be waiting on that caller.
			Job job = new Job();
			job.func = func;
			lock ( this.jobs_ ) {
				this.jobs_.Enqueue( job );
			}
			// Without waiting, the result and any exception stay in the job and never reach the
			// caller.
			if ( !wait ) {
				return null;
			}
			// done is checked under the job lock, so a PulseAll cannot slip in between the check
			// and Wait.
			lock ( job ) {
				while ( !job.done ) {
					Monitor.Wait( job );
				}
			}
			if ( job.error != null ) {
				throw job.error;
			}
			return job.result;
		}

		/// <summary>
		/// 他のスレッドから頼まれた処理を実行する（UI スレッドで毎フレーム呼ぶ）
		/// </summary>
		public void ProcessUiQueue() {
			while ( true ) {
				Job job;
				lock ( this.jobs_ ) {
					if ( this.jobs_.Count == 0 ) {
						return;
					}
					// The queue lock is released before the job runs, so a job may enqueue more;
					// those run in this same call.
					job = this.jobs_.Dequeue();
				}
				lock ( job ) {
					try {
						job.result = job.func();
					} catch ( System.Exception e ) {
						job.error = e;
					}
					job.done = true;
					Monitor.PulseAll( job );
				}
			}
		}

		/// <summary>
		/// アプリケーションを終了する
		/// </summary>
		public abstract void Terminate();
	}
}
