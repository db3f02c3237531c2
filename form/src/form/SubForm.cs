/*
 * Implements a modal form pushed onto the form manager's stack, whose behaviour is chosen by
 * type_: a message dialog with tab-separated buttons, a frame-count wait, a full game-forms screen
 * that runs the main process, and a share prompt that pushes its own yes/no dialog. Factory
 * methods set the type and text, Init picks the soft labels, Update handles input and pops the
 * form, and Draw centres a 240x240 area before DrawContents paints it. Touch regions registered
 * while drawing carry codes whose upper 16 bits GetTouchValue and SetTouchValue map onto this
 * form's selection or shared GameForm statics.
 */
namespace form {
using System;

using java.lang;						// JSystem, StringEx
using java.util;						// Vector

using bririlin.common.cfg;

using bririlin.unity;

using bririlin.unity.form;

using bririlin.unity.ui;

using bririlin.unity.util;

using bririlin.unity.surface;


public partial class SubForm : MyFormBase {
	/// <summary>
	/// Type codes 0 to 4 index the rows of configData_ and choose the branches in Init, Update and
	/// DrawContents, so each new type needs a matching row.
	/// </summary>
	public const int TYPE_DIALOG = 0;
	public const int TYPE_WAIT = 1;
	public const int TYPE_NO_MYMENU = 2;
	public const int TYPE_FORMS = 3;
	public const int TYPE_TWITTED = 4;
	/// <summary>
	/// InitDialog splits on the tab, so this gives two buttons with index 0 and 1.
	/// </summary>
	public const string BUTTONSTR_HAI_IIE = "はい\tいいえ";

	/// <summary>
	/// Must be set before Init runs, because Init indexes configData_ with it and a value outside
	/// 0..4 throws there.
	/// </summary>
	public int type_;
	public string[] category = new string[]{"ﾌﾟﾛｸﾞﾗﾑ", "ｼﾅﾘｵ", "ｸﾞﾗﾌｨｯｸ", "ｻｳﾝﾄﾞ"};


	public int  dialogId_ = -1;
	/// <summary>
	/// Stays -1 until SELECT confirms a button in Update, which stores the button index here before
	/// popping; closing through soft label 3 leaves it unchanged.
	/// </summary>
	public int   result_ = -1;

	
	/// <summary>
	/// Per type, columns 0 and 1 are indexes into main.AppData.softLabels_ for the two soft labels
	/// that Init sets; TYPE_FORMS reads the row but then uses GameForm's labels instead.
	/// </summary>
	static readonly int[][] configData_ = new int[][]{
		
		new int[] {0, 3, 13}
		, // MSG_DIALOG
		
		new int[] {0, 0, 13}
		, // MSG_WAIT
		
		new int[] {0, 0, 13}
		, // MSG_NO_MYMENU
		
		new int[] {0, 3, 0}
		, // TYPE_FORMS
		
		new int[] {0, 3, 0}
	}
	; // TYPE_TWTT

	
	/// <summary>
	/// Leaves type_ at its default of 0, which is TYPE_DIALOG; MakeDialog still assigns the type
	/// explicitly.
	/// </summary>
	public SubForm():base(bririlin.unity.form.ClassType.FORM) {
		// While this is true DrawContents returns at once; the first Update clears it, so nothing
		// is painted before the form has run one update.
		untilActiveHide_ = true;
	}
	
	public SubForm(int type):base(bririlin.unity.form.ClassType.FORM) {
		type_ = type;
		select_ = 0;
		untilActiveHide_ = true;
	}
	public SubForm(int type, int x, int y):base(bririlin.unity.form.ClassType.FORM) {
		type_ = type;
		OriginX = x;
		OriginY = y;
		select_ = 0;
		untilActiveHide_ = true;
	}
	public static int fukiDebugId = 0;
	//	選択されているもの
	public int select_;
	/// <summary>
	/// Highlighted choice in the share yes/no overlay; SetTouchValue writes touch values 1 and 2
	/// here as 0 and 1.
	/// </summary>
	public int chaSelect_;

	public override System.String ToString() {
		return "SubForm:" + type_;
	}

	
	/// <summary>
	/// Index of the first visible row; ScrollUpdate keeps select_ or the given value inside the
	/// window of showMax rows starting here.
	/// </summary>
	int scrollMaximum_;


	int scrollValue_;

	
	public bool untilActiveHide_;
	
	
	/// <summary>
	/// Resets the origin and selection before storing the text. An empty button string is replaced
	/// by one default label before the split, so the dialog still has a button to confirm.
	/// </summary>
	public void  InitDialog(System.String text, System.String buttons) {
		OriginX = 0;
		OriginY = 0;
		select_ = 0;
		text_ = text;
		if (java.lang.StringEx.Length(buttons) == 0)buttons = "了解";
		selectButtons_ = bririlin.unity.util.StringUtil.Split(buttons, "\t");
	}
	
	/// <summary>
	/// Uses the parameterless constructor, so the new dialog stays hidden until its first Update.
	/// </summary>
	public static SubForm MakeDialog(System.String text, System.String buttons) {
		SubForm subForm=new SubForm();
		subForm.type_ = TYPE_DIALOG;
		subForm.InitDialog(text, buttons);
		return subForm;
	}
	
	public static SubForm MakeDialog(System.String text) {
		return MakeDialog(text, "");
	}
	
	/// <summary>
	/// defaultSelect is not range-checked; DrawContents highlights a button only when the value
	/// equals one of the button indexes.
	/// </summary>
	public static SubForm MakeDialog(System.String text, System.String buttons, int defaultSelect) {
		SubForm subForm = MakeDialog(text, buttons);
		subForm.select_ = defaultSelect;
		return subForm;
	}
	/// <summary>
	/// A two-button dialog retyped so that, in Update, confirming button 0 also opens a browser
	/// page after the pop.
	/// </summary>
	public static SubForm MakeNoMymenu(System.String text) {
		SubForm subForm = MakeDialog(text, BUTTONSTR_HAI_IIE);
		subForm.type_ = SubForm.TYPE_NO_MYMENU;
		return subForm;
	}

	/// <summary>
	/// Update returns early while wait_ counts down. After that, the TYPE_WAIT branch decrements
	/// value1_, which starts at 0, so the form pops on the same frame. With wait 3, frames one and
	/// two leave wait_ at 2 and 1, and on frame three wait_ reaches 0, value1_ becomes -1 and Pop
	/// runs.
	/// </summary>
	public static SubForm MakeWait(int wait) {
		SubForm subForm = new SubForm(SubForm.TYPE_WAIT);
		subForm.wait_ = wait;
		return subForm;
	}

	public static SubForm MakeShareWindow(int type)
	{
		// The value stored in value1_ is passed to CaptureMode only if the user answers the pushed
		// dialog with its first button.
		SubForm subForm = new SubForm(SubForm.TYPE_TWITTED);
		subForm.value1_ = type;
		return subForm;
	}

	
	private int[] selectPosition_;
	
	/// <summary>
	/// Its meaning depends on the type: TYPE_WAIT counts it down, and TYPE_TWITTED keeps the
	/// capture mode argument in it.
	/// </summary>
	public int value1_;
	
	/// <summary>
	/// TYPE_TWITTED sets this to 1 after a capture starts, and the next Update clears it.
	/// </summary>
	public int value2_;
	
	public int value3_;
	int OriginX;
	int OriginY;
	/// <summary>
	/// Advanced once per Update modulo Int32.MaxValue, so it wraps back to 0 instead of
	/// overflowing; it paces KeyAnimeT and is passed to apdat_.DrawCommand.
	/// </summary>
	int loopCounter_;
	int frame_;
	int frame2_;
	int _patCheckCounter = -1;
	
	System.String name_;
	private TextLayout textLay_;
	System.String text_;

	System.String[] textAry_;
	int textIdx_;
	int pagesNum_;


	public int page_;

	public int humanCharaIndex_;
	
	
	int[][] menus_;
	
	System.String[] selectButtons_;



	/// <summary>
	/// Child dialog that Init pushes for TYPE_TWITTED; Update reads its result_ once and then drops
	/// the reference.
	/// </summary>
	SubForm dialog_;

	System.String talkArg_;
	int nextIndex_;
	
	public int[] list1_;
	public int[] list2_;
	public int[] list3_;
	public int[][] qlist1_;
	public Vector PrimaryVector;
	public Vector SecondaryVector;
	
	
	public bool[] selectList_;
	
	public int arg1_;
	public int arg2_;
	public int wait_;
	/// <summary>
	/// Runs base.Init first and clears the pending jingle. It then sets the soft labels from this
	/// type's configData_ row; in the trial build the first label becomes entry 9 while a menu is
	/// open. For TYPE_TWITTED it also pushes the yes/no dialog that Update later reads.
	/// </summary>
	public override bool Init() {
		base.Init();
		jingle_ = -1;
		
		frame_ = 0;
		Vector softVec = new Vector();
		
		
		
		// The row is read before the TYPE_FORMS check, so an invalid type_ throws here even for
		// the forms type.
		int texLab1 = SubForm.configData_[type_][0];
		int texLab2 = SubForm.configData_[type_][1];
		if (bririlin.common.cfg.Config.TRIAL_VERSION)
		{
			if (IsMenu()) texLab1 = 9;
		}
		if (type_ != SubForm.TYPE_FORMS) {
			base.SetSoftLabel(main.AppData.softLabels_[texLab1], main.AppData.softLabels_[texLab2], null, null);
		} else {
			base.SetSoftLabel(GameForm.SoftLabel1, GameForm.SoftLabel2, null, null);
		}
		if (type_ == SubForm.TYPE_FORMS) {

		} else if (type_ == TYPE_TWITTED) {
			// Default selection 1 highlights the second button when the dialog first appears.
			dialog_ = SubForm.MakeDialog(apdat_.capText, BUTTONSTR_HAI_IIE, 1);
			Push(dialog_);
		}
		
		return true;
	}
	
	int saveState_;
	int jingle_;
	
	public long touchInvalidTime_;
	
	public int oldKey_;

	public bool skipUpdateKey_;
	public static bool touchFlag = true;
	
	/// <summary>
	/// Draws the base form, then sets the origin so DrawContents works in a 240x240 area centred in
	/// the game view. With sharing enabled, it sets captchaSheen from capCount and the current
	/// ModeForm and page, and registers a capture touch button while nothing else blocks it. The
	/// finally block always resets the origin to 0,0.
	/// </summary>
	public override void  Draw(bririlin.unity.ui.Graphics g) {
		
		base.Draw(g);
		int sub_y = OriginY;
		if (sub_y == 0) {
			sub_y = view_.GetGameHeight()/2 - 120;
		}
		g.SetOrigin((view_.GetGameWidth()-240)/2, (view_.GetGameHeight()-240)/2);
		try
		{
			DrawContents(g);
			if (cfg.MyConfig.SHARE)
			{
				if (apdat_.capCount == 0 &&
					(
						(GameForm.ModeForm == 50) || (GameForm.ModeForm == 32) || (GameForm.ModeForm == 16 && GameForm.FormPageNow == 5)
						|| (GameForm.ModeForm == 20) || (GameForm.ModeForm == 23) || (GameForm.ModeForm == 21 && GameForm.FormPageNow == 1)
					)
				) apdat_.captchaSheen = true;
				else apdat_.captchaSheen = false;
				if (apdat_.captchaSheen == true && twitted == 0 && apdat_.captchaFlag == false && GameForm.ModeForm != 101 && apdat_.captchaFlag2 == false)
				{
					// The capture button is placed in screen coordinates, so the origin is reset
					// here and restored right after.
					g.SetOrigin(0, 0);
					if (GameForm.MainMode == 4 || GameForm.MainMode == 3)
					{
						// In MainMode 3 or 4 the button sits 100 pixels further right and 5 pixels
						// lower than in other modes.
						surface.GameView.AddTouch(g, 4, view_.GetGameWidth() / 2 - 16 + 100, 5, 32, 32, 0x1b0001);
					}
					else
					{
						surface.GameView.AddTouch(g, 4, view_.GetGameWidth() / 2 - 16, 0, 32, 30, 0x1b0001);
					}
					g.SetOrigin((view_.GetGameWidth() - 240) / 2, (view_.GetGameHeight() - 240) / 2);
				}
				// capCount is reset once it reaches 30, so captchaSheen can become true again on a
				// later frame.
				if (apdat_.capCount >= 30) apdat_.capCount = 0;
			}
		}
		catch (System.Exception e)
		{
			throw e;
		}
		finally
		{
			g.SetOrigin(0, 0);
			// Within 500 ms of a nonzero touchInvalidTime_, the touch regions registered during
			// this frame are cleared, so taps are ignored for that short window.
			if (touchInvalidTime_ != 0) {
				if (JSystem.CurrentTimeMillis() - touchInvalidTime_ < 500) {
					surface.GameView.GetInstance().ClearTouchComponent();
				}
			}
		}
	}
	
	public static System.String[] dev_category = new System.String[]{"おもしろさ", "独創性", "ｸﾞﾗﾌｨｯｸ", "ｻｳﾝﾄﾞ", "ﾊﾞｸﾞ"};




	
	/// <summary>
	/// Draws the body for the current type, then the share overlay when twitted is 1, then acts on
	/// SELECT for the overlay's answer. Nothing is drawn while the form is hidden or waiting.
	/// </summary>
	void  DrawContents(bririlin.unity.ui.Graphics g) {
		if (untilActiveHide_)return;
		if (wait_ > 0)return;
		
		

		// A non-menu form that is not on top draws only if the top form is a SubForm that is a
		// menu or has the same type, and every form between the top and this one is a menu
		// SubForm. The walk starts at count-2, just below the top; with two forms it checks only
		// index 0.
		if (!IsMenu() && !apdat_.IsTopForm(this)) {
			FormBase base_ = formMan_.GetTopForm();
			if (base_.GetId() != bririlin.unity.form.ClassType.FORM)return ;
			SubForm form = (SubForm) base_;
			if (!form.IsMenu() && form.type_ != type_)return ;
			int i = formMan_.GetFormsNum() - 2;
			for (; i >= 0; i--) {
				base_ = formMan_.GetForm(i);
				if (base_ == this)break;
				if (base_.GetId() != bririlin.unity.form.ClassType.FORM || !((SubForm) base_).IsMenu())return ;
			}
		}
		// A menu form draws only while it is active.
		if (IsMenu() && !Active())return ;
		bririlin.unity.ui.Font font = g.GetFont(null);


		if (type_ == TYPE_DIALOG || type_ == TYPE_NO_MYMENU) {
			int i = 0;
			// C# string == compares contents, so this taller layout is used whenever the dialog
			// shows the capture prompt text; it adds an animated sprite and moves the buttons down
			// by i = 8.
			if(text_ == apdat_.capText) {
				DrawWindow(g, 200, 125, 0, ("メッセージ"));
				DrawBox(g, 26, 83, 213, 83+73);
				if(Language.Japanese()){
					TextLayout.Draw(g, text_, 26, 83+7, 187, 58, bririlin.unity.ui.Graphics.GetColorOfRGB(37, 35, 54), 6, 34);
				}else{
					TextLayout.Draw(g, text_, 20, 83+7, 187, 58, bririlin.unity.ui.Graphics.GetColorOfRGB(37, 35, 54), 6, 34);
				}
				if (FormManager.GetInstance().loopCounter_ % 5 == 0) {
					apdat_.resGame_.seb[0].Frame();
				}
				apdat_.resGame_.DrawSeb(g, 180, 123, 0);
				i = 8;
			} else {
				DrawWindow(g, 210, 110, 0, ("メッセージ"));
				DrawBox(g, 26, 83+7, 213, 83+65);
				TextLayout.Draw(g, text_, 26, 83+7+15, 187, 32, bririlin.unity.ui.Graphics.GetColorOfRGB(37, 35, 54), 6, 34);
			}
			// All buttons share one highlight width, taken from the widest label plus 2 pixels.
			float width=0;
			for (int j = 0; j < selectButtons_.Length; j++) {
				float width_ = font.StringWidthF(selectButtons_[j]);
				if (width < width_) {
					width = width_;
				}
			}
			width += 2;
			
			for (int j = 0; j < selectButtons_.Length; j++) {
				// Buttons are centred on x = 120 and spaced 65 apart. With two buttons, (2-1)*65/2
				// = 32, so x = 88 and 153; with one button, x = 120.
				int x = 120 - (selectButtons_.Length - 1)*65/2 + j*65;
				if (j == select_) {
					g.SetColor(159, 189, 255);
					g.FillRect(x - width/2 - 5-4, 145+8+i, width + 10+8, 16);
				}
				g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(37, 35, 54));
				g.DrawString(selectButtons_[j], x, 147+8+i, 2);
				if(selectButtons_.Length == 1) {
					// A single button registers a touch with no rectangle. Multiple buttons
					// register codes 0x20000|j, which SetTouchValue masks back to 0x20000 and
					// stores as select_.
					surface.GameView.AddTouch(2);
				} else {
					surface.GameView.AddTouch(g, 2, (int)(x-width/2-5), 154, (int)(width+10), 14, 0x20000 | j);
				}
			}
		}else if (type_ == TYPE_WAIT) {
			
		} else if (type_ == TYPE_FORMS) {
			
			DrawFormScreens(g);
		}

		// Share overlay drawn over the other contents. captchaFlag stays true while it shows,
		// which makes the TYPE_FORMS branch of Update skip processing. Soft label 3 clears
		// twitted.
		if(twitted == 1)
		{
			if (apdat_.IsPushSoftLabel(3)) {
				twitted = 0;
			}
			touchFlag = true;

			apdat_.captchaFlag = true;
			DrawWindow(g, 200, 125, 0, ("メッセージ"));
			DrawBox(g, 26, 83, 213, 83 + 73);
			if (Language.Japanese()) {
				TextLayout.Draw(g, apdat_.capText, 26, 83 + 7, 187, 58, bririlin.unity.ui.Graphics.GetColorOfRGB(37, 35, 54), 6, 34);
			} else {
				TextLayout.Draw(g, apdat_.capText, 20, 83 + 7, 187, 58, bririlin.unity.ui.Graphics.GetColorOfRGB(37, 35, 54), 6, 34);
			}
			System.String[] capStr = new string[] {"はい", "いいえ"};
			float width = 0;
			for (int j = 0; j < capStr.Length; j++) {
				float width_ = font.StringWidthF(capStr[j]);
				if (width < width_) {
					width = width_;
				}
			}
			width += 2;
			for (int j = 0; j < capStr.Length; j++) {
				int x = 120 - (capStr.Length - 1) * 65 / 2 + j * 65;
				if (j == chaSelect_) {
					g.SetColor(159, 189, 255);
					g.FillRect(x - width / 2 - 5-4, 153+8, width + 10+8, 16);
				}
				g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(37, 35, 54));
				g.DrawString(LT(capStr[j]), x, 163, 2);
				if(capStr.Length == 1) {
					surface.GameView.AddTouch(2);
				}
			}
			if (FormManager.GetInstance().loopCounter_ % 5 == 0) {
				apdat_.resGame_.seb[0].Frame();
			}
			apdat_.resGame_.DrawSeb(g, 180, 123, 0);
			// Codes 0x1C0001 and 0x1C0002 mask to 0x1c0000 in SetTouchValue, which stores 1 or 2
			// in YesNoX_ and 0 or 1 in chaSelect_.
			surface.GameView.AddTouch(g, 3, 120 - 64, 146+8, 64, 32, 0x1C0001);  //はい
			surface.GameView.AddTouch(g, 3, 120,      146+8, 64, 32, 0x1C0002);  //いいえ
			touchFlag = false;
		}else{
 			apdat_.captchaFlag = false;
		}

		// The overlay's answer is applied here in the draw path. Answer 1 autosaves, sets value2_
		// and starts a capture; answer 2 only dismisses. Both reset YesNoX_ to 0, so the answer
		// acts once.
		if (canvas_.CheckKeyState(Key.SELECT)) {
			if(GameForm.YesNoX_==1){
				apdat_.frmGame_.AutoSave();
				value2_ = 1;
				twitted = 0;
				GameForm.YesNoX_=0;
				apdat_.Capture();
			}else if(GameForm.YesNoX_ == 2) {
				twitted = 0;
				GameForm.YesNoX_=0;
			}
		}
	}

	public override bool Finish() {
		
		base.Finish();
		return true;
	}

	public override bool Resume() {
		base.Resume();
		return true;
	}

	/// <summary>
	/// Runs one frame: counts down any wait, filters the keys, plays a queued jingle, advances the
	/// shared key animation timer, and then handles input for the current type. It returns the
	/// result of Pop when the form closes that way, and true otherwise.
	/// </summary>
	public override bool Update() {
		
		base.Update();
		FormManager formMan = FormManager.GetInstance();
		untilActiveHide_ = false;


		// While waiting, all forms are redrawn and the method returns until the counter reaches 0;
		// the frame on which it hits 0 continues into the type handling.
		if (wait_ > 0) {
			formMan_.DrawAllForms();
			wait_--;
			if (wait_ > 0)return true;
			
		}
		
		int copyKeyCounter = 0;
		if (canvas_.CheckKeyState(Key.UP)) copyKeyCounter++;
		if (canvas_.CheckKeyState(Key.DOWN)) copyKeyCounter++;
		if (canvas_.CheckKeyState(Key.LEFT)) copyKeyCounter++;
		if (canvas_.CheckKeyState(Key.RIGHT)) copyKeyCounter++;
		// With more than one arrow held, the key buffer is cleared, so no direction is processed
		// this frame.
		if (copyKeyCounter > 1) {
			canvas_.ClearKeyBuffer();
		}
		
		// KeyAnimeT is kept below 100000 in every branch. It advances every frame in menus, in the
		// listed modes and when ModeForm is 0, and on every second frame for other positive
		// ModeForm values.
		loopCounter_ = (loopCounter_ + 1) % System.Int32.MaxValue;
		if (jingle_ != -1) {
			apdat_.PlayJingle(jingle_);
		}
		jingle_ = -1;
		

		int keyAnimeTCheck = 0;
		if (GameForm.ModeMenu == 1) {
			 GameForm.KeyAnimeT++;
				GameForm.KeyAnimeT %= 100000;
		} else if (GameForm.ModeForm == 14 || GameForm.ModeForm == 25 || GameForm.ModeForm == 27 ||
				GameForm.ModeForm == 43 || (GameForm.ModeForm == 47 && GameForm.FormPageNow == 1) || GameForm.ModeForm == 49
		) {
			 GameForm.KeyAnimeT++;
				GameForm.KeyAnimeT %= 100000;
		} else if (GameForm.ModeForm > 0) {
			if (loopCounter_ % 2 == 0) {
				GameForm.KeyAnimeT++;
				GameForm.KeyAnimeT %= 100000;
			}
		} else {
			GameForm.KeyAnimeT++;
			GameForm.KeyAnimeT %= 100000;
		}
		
		if (type_ == TYPE_DIALOG || type_ == TYPE_NO_MYMENU) {
			// Selection wraps in both directions. LEFT adds the length before the modulo so the
			// result is never negative: with two buttons, 0 becomes -1 + 2 = 1.
			if (canvas_.CheckKeyRepeat(Key.RIGHT)) {
				select_++;
				select_ %= selectButtons_.Length;
			} else if (canvas_.CheckKeyRepeat(Key.LEFT)) {
				select_--;
				select_ += selectButtons_.Length;
				select_ %= selectButtons_.Length;
			} else if (canvas_.CheckKeyPulse(Key.SELECT) || (bririlin.common.cfg.Config.DEBUG_CMD && canvas_.CheckKeyState(0x40))) {
				// The result is stored before Pop so that the parent reading dialog_.result_ sees
				// the chosen index.
				result_ = select_;
				formMan.Pop();
				if (type_ == TYPE_NO_MYMENU) {
					if (result_ == 0) {
						if (MyFormBase.Jp()) {
							Canvas.OpenBrowser("http://gamefaq.example/android/faq.html#licence");
						} else {
							Canvas.OpenBrowser("http://gamefaq.example/android/en/faq.html#licence");
						}
					}
				}
			} else if (apdat_.IsPushSoftLabel(3)) {
				formMan.Pop();
			}
		} else if (type_ == TYPE_WAIT) {
			value1_--;
			if (value1_ <= 0) {
				return Pop();
			}
		} else if (type_ == TYPE_FORMS) {
			// While the share overlay is shown, the forms screen processes nothing. The debug key
			// runs MainProcess 8 times per frame, and the form pops once both ModeForm and
			// ModeMenu are 0.
			if (apdat_.captchaFlag) return true;
			UpdateKey();
			int eventc = 1;
			if (bririlin.common.cfg.Config.DEBUG && canvas_.CheckKeyState(0x10)) {
				eventc = 8;
			}
			for (int i = 0; i < eventc; i++) {
				MainProcess();
			}
			apdat_.frmGame_.SoftKeyChange();
			formMan_.DrawAllForms();
			if (GameForm.ModeForm == 0 && GameForm.ModeMenu == 0) {
				return Pop();
			}
		} else if (type_ == TYPE_TWITTED) {
			// Reads the child dialog's answer once. Result 0 closes all sub-forms, autosaves and
			// starts capture mode with value1_; any other value, including -1 from a soft-label
			// close, pops this form.
			if (dialog_ != null) {
				System.Int32 result = dialog_.result_;
				dialog_ = null;
				if (result == 0) {
					apdat_.PopAllSubForms();
					apdat_.frmGame_.AutoSave();
					apdat_.frmGame_.CaptureMode(value1_);
					value2_ = 1;
					return true;
				} else {
					Pop();
				}
			}
			if (value2_ > 0) {
				value2_ = 0;
				return true;
			}
		}
		
		return true;
	}

	/// <summary>
	/// Wraps UP and DOWN the same way Update wraps LEFT and RIGHT, then scrolls the window to keep
	/// the selection visible; does nothing for an empty list.
	/// </summary>
	void ScrollControl(int num, int showMax) {
		if (num <= 0)return ;
		
		if (canvas_.CheckKeyRepeat(Key.UP)) {
			select_--;
			select_ += num;
			select_ %= num;
		} else if(canvas_.CheckKeyRepeat(Key.DOWN)) {
			select_++;
			select_ %= num;
		}
		ScrollUpdate(num, showMax);
	}
	
	
	public void  ScrollUpdate(int num, int showMax) {
		ScrollUpdate(num, showMax, select_);
	}

	
	/// <summary>
	/// Moves the window just enough to contain value, then pulls it back so it does not run past
	/// the end. With num 10, showMax 4, window 0 and value 5, 5 &gt;= 4 sets the window to 2,
	/// showing rows 2..5. With num 5, window 3 and value 4, the loop lowers the window to 1,
	/// showing rows 1..4.
	/// </summary>
	public void  ScrollUpdate(int num, int showMax, int value) {
		if (num <= 0)return ;
		
		if (value >= scrollValue_ + showMax) scrollValue_ = value - (showMax - 1) ;
		if (value < scrollValue_) scrollValue_ = value;

		while (scrollValue_ > 0 && num < scrollValue_ + showMax) {
			scrollValue_--;
		}
	}

	/// <summary>
	/// Registers a touch strip 3 pixels wide just right of the window box, extended down by expand;
	/// its option carries num, showMax and selectValueType.
	/// </summary>
	void  DrawScroll(bririlin.unity.ui.Graphics g, int[] wnd, int num, int showMax, int expand, int selectValueType) {
		surface.GameView.AddTouch(g, 12,  wnd[MyFormBase.WNDRET_BOX_RIGHT] + 2, wnd[MyFormBase.WNDRET_BOX_TOP] + 1, 3, wnd[MyFormBase.WNDRET_BOX_BOTTOM] - wnd[MyFormBase.WNDRET_BOX_TOP] - 2 + expand, 0x40000, TouchOption.Create(
				new int[]{num, showMax, selectValueType}));
	}

	/// <summary>
	/// Any nonzero ModeMenu counts as a menu.
	/// </summary>
	public bool IsMenu() {
		return !(GameForm.ModeMenu == 0);
	}

	/// <summary>
	/// The overloads fill in anchor 0 and margin 1, and all of them forward this form and
	/// loopCounter_ to apdat_.DrawCommand.
	/// </summary>
	public int[] DrawCommand(bririlin.unity.ui.Graphics g, System.String str, int x, int y, bool active, bool cursor) {
		return DrawCommand(g, str, x, y, 0, active, 1, cursor);
	}
	
	
	
	public int[] DrawCommand(bririlin.unity.ui.Graphics g, System.String str, int x, int y, int anchor, bool active, bool cursor) {
		return DrawCommand(g, str, x, y, anchor, active, 1, cursor);
		}
	
	
	public int[] DrawCommand(bririlin.unity.ui.Graphics g, System.String str, int x, int y, int anchor, bool active, int margin, bool cursor) {
		return apdat_.DrawCommand(g, str, x, y, anchor, active, margin, cursor, this, loopCounter_);
		}
	
	
	void  DrawMeter(bririlin.unity.ui.Graphics g, int x, int y, int value, int max) {
		DrawMeter(g, x, y, value, max, 40, false);
		}
	
	void  DrawMeter(bririlin.unity.ui.Graphics g, int x, int y, int value, int max, int scaleNum) {
		DrawMeter(g, x, y, value, max, scaleNum, false);
	}
	
	/// <summary>
	/// Clamps value to 0..max, then draws a black frame and a grey track with scaleNum ticks 2
	/// pixels apart. Each tick is filled up to 4 pixels from what remains of value, and rev runs
	/// the ticks right to left. With max 40, scaleNum 4 and value 25, scale is 10 and the ticks get
	/// heights 4, 4, 2 and -2, so the last tick stays unfilled.
	/// </summary>
	void  DrawMeter(bririlin.unity.ui.Graphics g, int x, int y, int value, int max, int scaleNum, bool rev) {
		value = main.AppData.Clamp(value, 0, max);
		x -= 28;
		y -= 2;
		
		g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(0, 0, 0));
		g.FillRect(x + 28, y + 2, scaleNum * 2 + 3, 8);
		g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(64, 64, 64));
		g.FillRect(x + 29, y + 3, scaleNum * 2 + 1, 6);
		
		int scale = max / scaleNum;
		int scaleIdx = value;
		int x__ = x + 30;
		if (rev) {
			x__ += (scaleNum - 1) * 2;
		}
		
		for (int i = 0; i < scaleNum; i++) {
			g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(32, 32, 32));
			g.FillRect(x__, y + 4, 1, 4);
			int height = main.AppData.ClampMax(scaleIdx*4 / scale, 4);
			if (height > 0) {
				g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(64, 255, 128));
				g.FillRect(x__, y+4+4 - height, 1, height);
			}
			scaleIdx -= scale;
			if (rev) {
				x__ -= 2;
			} else {
				x__ += 2;
			}
		}
	}

	public override int GetTouchValue(int type, int index) {
		// Clearing the low 16 bits lets per-item codes such as 0x20000|j share one case; unmatched
		// codes go to the base form.
		type = (int) (type & 0xffff0000);

		switch (type) {
			case 0x190000:
				return GameForm.MenuSubY;
				
			case 0x20000:
				return select_;
				
			case 0xc0000:
				return GameForm.YesNoX;
			case 0x1c0000:
				return GameForm.YesNoX_;

			case 0xe0000:
				return GameForm.StatusY;
				
			case 0xd0000:
				return GameForm.StatusX;
				
			case 0xf0000:
				return index == 0 ? GameForm.StatusX : GameForm.StatusY;
				
			case 0x100000:
				return GameForm.FormY;
				
			case 0x110000:
				return GameForm.EventYesNo;
				
			case 0x120000:
				return GameForm.ModeForm;
				
			case 0x130000:
				return GameForm.MenuSubY;
				
			case 0x140000:
				return (apdat_.frmGame_.bottomBarScrollMode_ ? 1 : 0);
				
			case 0x70000:
				return GameForm.GameSpeed;
				
			case 0x150000:
				return GameForm.SoundVolume[0];
				
			case 0x160000:
				return GameForm.SoundVolume[1];
				
			case 0x170000:
				return apdat_.sysSave_.ints[14];
		}
		
		return base.GetTouchValue(type, index);
	}
	
	
	public override void  SetTouchValue(int type, int value) {
		type = (int) (type & 0xffff0000);

		switch (type) {
			case 0x190000:
				GameForm.MenuSubY = value;
				GameForm.MenuSubTime = 0;
				break;

			case 0x20000:
				select_ = value;
				break;

			case 0xc0000:
				GameForm.YesNoX = value;
				break;

			case 0x1c0000:
				GameForm.YesNoX_ = value;
				chaSelect_ = value - 1;
				break;

			case 0xe0000:
				GameForm.StatusY = value;
				break;
				
			case 0xd0000:
				GameForm.StatusX = value;
				break;
				
			case 0xf0000:
				// The packed value holds X in bits 8 to 15 and Y in bits 0 to 7, so 0x0203 gives X
				// 2 and Y 3.
				GameForm.StatusX = (value & 0xff00) >> 8;
				GameForm.StatusY = value & 0xff;
				break;
				
			case 0x100000:
				GameForm.FormY = value;
				break;
				
			case 0x110000:
				GameForm.EventYesNo = value;
				break;
				
			case 0x120000:
				GameForm.ModeForm = value;
				break;
				
			case 0x130000:
				GameForm.MenuSubY = value;
				break;
			case 0x140000:
				apdat_.frmGame_.bottomBarScrollMode_ = value == 1;
				break;
				
			case 0x70000:
				GameForm.GameSpeed = value;
				break;
				
			case 0x150000:
				// Applies the change only when the level differs. The volume is the level times
				// 51, so level 2 gives 102, and level 0 also sets mute.
				if (GameForm.SoundVolume[0] != value) {
					GameForm.SoundVolume[0] = value;
					SoundPlayer.GetInstance().SetVolume(0, GameForm.SoundVolume[0] * 51);
					SoundPlayer.GetInstance().SetMute(0, GameForm.SoundVolume[0] == 0);
					SoundPlayer.GetInstance().ReflectVolumeAndMute();
				}
				break;
				
			case 0x160000:
				if (GameForm.SoundVolume[1] != value) {
					GameForm.SoundVolume[1] = value;
					SoundPlayer.GetInstance().SetVolume(1, GameForm.SoundVolume[1] * 51);
					SoundPlayer.GetInstance().SetMute(1, GameForm.SoundVolume[1] == 0);
					SoundPlayer.GetInstance().ReflectVolumeAndMute();
					// After a change to channel 1, SoundPlay(1, 3) is also called.
					apdat_.frmGame_.SoundPlay(1, 3);
				}
				break;
				
			case 0x170000:
				apdat_.sysSave_.ints[14] = value;
				// The stored setting turns linear filtering on only when it equals 1.
				canvas_.SetLinearFilterEnable(apdat_.sysSave_.ints[14] == 1);
				break;
				
			default:
				base.SetTouchValue(type, value);
				break;
		}
	}

	/// <summary>
	/// Returns true for every event without using the component; touches take effect through
	/// GetTouchValue and SetTouchValue.
	/// </summary>
	public override bool OnTouchEvent(TouchEvent e) {
		
		TouchComponent component = e.component;
		
		return true;
	}

	/// <summary>
	/// Uses strict comparisons, so a point on any edge of the rectangle does not hit.
	/// </summary>
	public bool CheckHitPointRect(int x, int y, int rcx, int rcy, int rcw, int rch) {
		return x > rcx && x < (rcx+rcw) && y > rcy && y < (rcy+rch);
	}

	/// <summary>
	/// In the listed ModeForm values, a repeated LEFT while the last touch lies in one of five rows
	/// skips drawing for this frame. MenuSubTime grows to 3 over three calls and scales the height
	/// by MenuSubTime/3, while MenuTime[0]/3 scales the width. Rows are 25 pixels apart, so four
	/// items give a height of 3 + 100 = 103.
	/// </summary>
	public void DrawMenu(bririlin.unity.ui.Graphics g, System.String[] T_Menu, int tx, int ty, int TStatusY, int width) {
		int hitX = 5;
		int hitY = 25;
		if (GameForm.ModeForm == 5 || GameForm.ModeForm == 18 || GameForm.ModeForm == 6 || GameForm.ModeForm == 8 || GameForm.ModeForm == 29) {
			for (int i = 0; i < 5; i++) {
				bool check = CheckHitPointRect(view_.lastTouchX, view_.lastTouchY, hitX + 1, hitY + 1 + 25 * i, (75 + 1) * GameForm.MenuTime[0] / 3, 26 * GameForm.MenuTime[0] / 3);
				if (check) {
					if (canvas_.CheckKeyRepeat(Key.LEFT)) {
						return;
					}
					break;
				}
			}
		}

		{
			GameForm.MenuSubTime++;
			if (GameForm.MenuSubTime > 3) GameForm.MenuSubTime = 3;

			int width1 = 3 + T_Menu.Length * 25;
			g.ClearClip();
			g.SetColor(72, 76, 79);
			g.DrawRect(tx, ty, width * GameForm.MenuTime[0] / 3 - 1, width1 * GameForm.MenuSubTime / 3 - 1);
			g.SetColor(135, 147, 156);
			g.DrawRect(tx + 1, ty + 1, (width - 2) * GameForm.MenuTime[0] / 3 - 1, (width1 - 2) * GameForm.MenuSubTime / 3 - 1);

			for (int i = 0; i < T_Menu.Length; i++) {
				
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, tx + 1, ty + 1 + 25 * i, (width -2) * GameForm.MenuSubTime / 3, 26 * GameForm.MenuSubTime / 3, 58, 10, 73 * GameForm.MenuSubTime / 3, 20 * GameForm.MenuSubTime / 3);
					g.ClearClip();
					// Each row registers code 0xe0000|i, which SetTouchValue handles in its
					// StatusY case.
					surface.GameView.AddTouch(g, 9, tx + 1, ty + 1 + 25 * i, (width - 2) * GameForm.MenuSubTime / 3, 26 * GameForm.MenuSubTime / 3, 0xe0000 | i, 
						bririlin.unity.surface.TouchOption.Create(8));
			}
			g.SetColor(159, 189, 255);
			apdat_.frmGame_.DrawImage(g, GameForm.imgMain, tx + 1, ty + 1 + 25 * TStatusY, width - 2, 26, 58, 30, 73, 20);
			//選択時の色

			g.SetColor(23, 40, 91);
			//選択時の文字色 

			for (int i = 0; i < T_Menu.Length; i++) {
				if (Language.Japanese()) {
					apdat_.frmGame_.DrawString(g, T_Menu[i], tx + 10, ty + 20 - 19 + 3 + 25 * i + 12 + 4);
				} else if (
					T_Menu[i] == LT("宣伝広告") || T_Menu[i] == LT("ｱｲﾃﾑ使用") || T_Menu[i] == LT("席替え")
				) {
					apdat_.frmGame_.DrawStringS(g, T_Menu[i], tx + 39-2, ty + 20 - 19 + 3 + 25 * i + 12 + 4, -1);
				} else {
					apdat_.frmGame_.DrawString(g, T_Menu[i], tx + 39 - 2, ty + 20 - 19 + 3 + 25 * i + 12 + 4, -1);
				}
			}
			//選択肢の描画

			apdat_.frmGame_.DrawImage(g, GameForm.imgMain, tx - 52 + 120 + (GameForm.KeyAnimeT / 9) % 2 + (width - 75), ty + 1 + TStatusY * 25 + 4, 66, 0, 16, 10);
				//カーソルの描画

		}
	}

	/// <summary>
	/// Draws a box with two character sprites clipped to a 17-pixel strip at y 88, then two column
	/// headings and five row labels spaced 17 pixels apart. The clip is restored to the full
	/// 240x240 area after the sprites.
	/// </summary>
	public void DrawFan(bririlin.unity.ui.Graphics g) {
		//表

		int tx = 0;
		DrawBox(g, 18, 85, 220, 195);
		g.SetClip(0, 88, 240, 17);

		apdat_.frmGame_.DrawHuman(g, 82, 88, 23, 8, 4);apdat_.frmGame_.DrawHuman(g, 148, 88, 10, 2, 4);
		g.SetClip(0, 0, 240, 240);
		g.SetColor(60, 100, 200);
		apdat_.frmGame_.DrawString(g, LT("男"), 109, 103);
		apdat_.frmGame_.DrawString(g, LT("女"), 175, 103);
		g.SetColor(60, 100, 200);
		apdat_.frmGame_.DrawString(g, LT("小学生"), tx + 32, 119);
		apdat_.frmGame_.DrawString(g, LT("中高生"), tx + 32, 136);
		apdat_.frmGame_.DrawString(g, LT("大学生"), tx + 32, 153);
		apdat_.frmGame_.DrawString(g, LT("社会人"), tx + 32, 170);
		apdat_.frmGame_.DrawString(g, LT("熟年層"), tx + 32, 187);
	}

	//角取る感じ（x1からx2まで、y1からy2まで)
	public void DrawBox(bririlin.unity.ui.Graphics g, int BoxX1, int BoxY1, int BoxX2, int BoxY2) {
		
		// Takes corner coordinates, not a size. It fills the box, draws an inner outline, paints
		// the four 4x4 corners and then overlays 4x4 corner pieces from imgMain, taken from source
		// x 8 and 12 and y 0 and 4.
		g.SetColor(255, 255, 255); 

		//枠
		g.FillRect(BoxX1, BoxY1, BoxX2 - BoxX1, BoxY2 - BoxY1);
		g.SetColor(202, 212, 244); 

		g.DrawRect(BoxX1+1, BoxY1+1, BoxX2 - BoxX1-3, BoxY2 - BoxY1-3);
		g.SetColor(240, 242, 250);

		//四隅の4pix以下を白くして
		g.FillRect( BoxX1, BoxY1, 4, 4);
		//左上が(x1,y1)で
		g.FillRect(BoxX2 - 4, BoxY1, 4, 4);
		//右上(x2-4、y1)のスタイル
		g.FillRect(BoxX2 - 4, BoxY2 - 4, 4, 4);
		//右下(x2-4、y2-4)のスタイル
		g.FillRect(BoxX1, BoxY2 - 4, 4, 4);
		//左下(x1、y2-4)のスタイル

		apdat_.frmGame_.DrawImage(g, GameForm.imgMain, BoxX1, BoxY1, 8, 0, 4, 4);
		apdat_.frmGame_.DrawImage(g, GameForm.imgMain, BoxX2 - 4, BoxY1, 8 + 4, 0, 4, 4);
		apdat_.frmGame_.DrawImage(g, GameForm.imgMain, BoxX2 - 4, BoxY2 - 4, 8 + 4, 4, 4, 4);
		apdat_.frmGame_.DrawImage(g, GameForm.imgMain, BoxX1, BoxY2 - 4, 8, 4, 4, 4);

	}

}
}
