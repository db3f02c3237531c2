/*
 * Keeps one shared stack of forms, with index 0 at the bottom. Push appends a form and calls its
 * Init. Pop removes the top form, calls its Finish, then calls Resume on the form that becomes the
 * top. Each frame, Update advances the frame counter and updates only the top form, while Draw
 * walks the list from bottom to top so that upper forms paint over lower ones.
 */
namespace bririlin.unity.form {
using System.Collections.Generic;
using bririlin.unity.ui;

	/// <summary>
	/// フォームのスタック
	/// <remarks>毎フレーム最上位のフォームだけ更新し、すべてのフォームを下から一度ずつ描く</remarks>
	/// </summary>
	public class FormManager {
		private static FormManager instance_;
		private List< FormBase > forms_ = new List< FormBase >();	//0 = 最下位
		public int loopCounter_;	//フレーム数

		private FormManager() {
		}

		public static FormManager GetInstance() {
			if ( instance_ == null ) {
				instance_ = new FormManager();
			}
			return instance_;
		}

		/// <summary>
		/// フォームを積み、初期化する
		/// </summary>
		/// <returns>Init の結果</returns>
		public bool Push( FormBase form ) {
			// The form is added before Init runs, so inside Init it is already the top form.
			this.forms_.Add( form );
			return form.Init();
		}

		/// <summary>
		/// 最上位のフォームを取り除いて終了させ、新しい最上位を再開させる
		/// </summary>
		/// <returns>取り除いたら true</returns>
		public bool Pop() {
			if ( this.forms_.Count == 0 ) {
				return false;
			}
			FormBase form = this.forms_[ this.forms_.Count - 1 ];
			// The form leaves the list before Finish runs, so during Finish GetTopForm already
			// returns the form beneath it.
			this.forms_.RemoveAt( this.forms_.Count - 1 );
			form.Finish();
			if ( this.forms_.Count > 0 ) {
				GetTopForm().Resume();
			}
			return true;
		}

		public FormBase GetTopForm() {
			return this.forms_.Count == 0 ? null : this.forms_[ this.forms_.Count - 1 ];
		}

		/// <summary>
		/// フォームを取得する
		/// </summary>
		/// <param name="i">0 = 最下位、GetFormsNum()-1 = 最上位</param>
		public FormBase GetForm( int i ) {
			return this.forms_[ i ];
		}

		public int GetFormsNum() {
			return this.forms_.Count;
		}

		/// <summary>
		/// すべてのフォームの描画を求める
		/// <remarks>Draw が毎フレーム一度すべてのフォームを描くので、二度目の描画はしない</remarks>
		/// </summary>
		public void DrawAllForms() {
		}

		/// <summary>
		/// 1フレーム進め、最上位のフォームを更新する
		/// </summary>
		public void Update() {
			// The counter wraps before it can overflow: from int.MaxValue - 1 the sum is
			// int.MaxValue, and the remainder turns it into 0.
			this.loopCounter_ = ( this.loopCounter_ + 1 ) % int.MaxValue;
			FormBase top = GetTopForm();
			if ( top != null ) {
				top.Update();
			}
		}

		/// <summary>
		/// すべてのフォームを下から描く
		/// </summary>
		public void Draw( Graphics g ) {
			for ( int i = 0; i < this.forms_.Count; i++ ) {
				this.forms_[ i ].Draw( g );
			}
		}
	}
}
