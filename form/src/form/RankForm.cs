/*
 * Shows a two-page high-score screen: Left/Right cycle between a clear-point page and a money
 * page, and soft label 3 pops the form off the form stack. Init loads the "rank" images and enters
 * the top state, which sets the soft labels from softLabels_. Update handles input and Draw
 * renders the page chosen by page_. Finish releases the images.
 */
using System;
using bririlin;
using bririlin.unity;
using bririlin.unity.ui;

namespace form
{
    public class RankForm : MyFormBase
    {

        /** 上段状態. */
        private const int STATE_TOP = 0;


        private const int RESEVENT_SEB_BG = 0;   // 背景

        private const int RESEVENT_SEB_CHARA = 1;   // キャラ


        private const int RESEVENT_SEB_BOX = 1;   // 箱

        private const int RESEVENT_SEB_MINIHAPPY = 2;   // 小幸せ

        #region フィールド


        private int		frame_;
        private int		frame2_;
        /// <summary>
        /// Always 0 or 1; picks the score pair, the title, the sysSave_.strs entry and the score
        /// format used in DrawHighScores.
        /// </summary>
        private int		page_;

        /// <summary>
        /// Used as a row index into softLabels_, which holds one row, so only STATE_TOP (0) is
        /// valid here.
        /// </summary>
        private int state_;
        private ResourceManager resEvent_;


        /** ソフトラベル. */
        private static readonly int[][] softLabels_ = new int[][]{
                new []{0, 3}
        };
        #endregion -----------------------------------------------

        #region コンストラクタ


        public RankForm ():base(3)
        {
        }
        #endregion -----------------------------------


        #region トスリング


        public override String ToString()
        {
            return "RankForm:" + state_;
        }
        #endregion ------------------------------------------


        #region フォーム


        /** 初期化 */
        public override Boolean Init()
        {
            base.Init();
            // 背景 (RESEVENT_SEB_BG) は窓の中 182x84
            resEvent_ = new ResourceManager("rank", new int[]{0, 0, 182, 84, 1});
            ChangeState(STATE_TOP);
            return true;
        }


        /** 更新 */
        public override Boolean Update()
        {
            // The modulo wraps the counter before it can overflow: at int.MaxValue - 1 the next
            // value is int.MaxValue % int.MaxValue = 0.
            frame_ = (frame_ + 1) % int.MaxValue;
            if (state_ == STATE_TOP) {
                if (canvas_.CheckKeyRepeat(Key.LEFT)) {
                    // Adding 2 keeps the left operand non-negative, because C# % keeps the sign of
                    // the dividend: page 0 gives (0 - 1 + 2) % 2 = 1.
                    page_ = (page_ - 1 + 2) % 2;
                }else if (canvas_.CheckKeyRepeat(Key.RIGHT)) {
                    page_ = (page_ + 1) % 2;
                } else if (apdat_.IsPushSoftLabel(3)) {
                    // Returns the result of Pop, so this form's update ends here.
                    return formMan_.Pop();
                }
            }
            return true;
        }


        /** 描画 */
        public override void Draw(Graphics g)
        {
            int x = 0;
            int y = 13;
            // Centres a 240x240 drawing area and moves it 13 pixels down: a game width of 320
            // gives x = 40.
            x += (view_.GetGameWidth() - 240) / 2;
            y += (view_.GetGameHeight() - 240) / 2;
            g.SetOrigin(x, y);
            // The finally block restores the origin even if drawing throws, so later drawing is
            // not shifted.
            try {
                DrawHighScores(g);
            } finally {
                g.SetOrigin(0, 0);
            }
        }

        private void DrawHighScores (Graphics g)
        {

            Font mFont = g.GetFont(null);
            long netHighScore = apdat_.GetNetHighScore();
            long highScore = apdat_.GetHighScore();
            if (page_ == 1) {
                netHighScore = apdat_.GetMoneyNetHighScore();
                highScore = apdat_.GetMoneyHighScore();
            }
            if (state_ == STATE_TOP) {
                // The header shows the page as, for example, "1/2" for page_ 0.
                apdat_.DrawWindow(g, 200, 170, 0, LT("ハイスコア") + " " + (page_ + 1) + "/" + 2);

                string title = "最高クリアポイント";
                if (page_ ==1) title = "15年までの最高資金";

                int ofsY= -9;

                g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                // Centred on x = 120, the middle of the 240-wide area; with ofsY = -9 it is drawn
                // at y = 59.
                g.DrawString(title, 120 - mFont.StringWidthF(title) / 2.0f, 68 + ofsY);
                ofsY= 76;
                // Drawn at (29, 78); with the 182-pixel width given in Init, it spans x = 29 to
                // 211.
                resEvent_.DrawSeb(g, 29, ofsY+2, RESEVENT_SEB_BG);
                string netHighScoreStr = apdat_.sysSave_.strs[0 + page_];
                ofsY= 72;
                g.SetColor(Graphics.GetColorOfRGB(0, 0, 60));
                g.DrawString(netHighScoreStr, 120 - mFont.StringWidthF(netHighScoreStr) / 2.0f, 94 + ofsY);

                ofsY = 68;
                g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                g.DrawString("ﾊｲｽｺｱ", 58, 118 +ofsY);
                String highScoreStr = String.Empty;
                if (page_ == 0) {
                    highScoreStr = UNI("P", highScore);
                } else if(page_==1) {
                    highScoreStr = YEN("万円", highScore);
                }

                g.SetColor(Graphics.GetColorOfRGB(200, 100, 60));
                // Right-aligned, so the text ends at x = 186.
                g.DrawString(highScoreStr, 186 - mFont.StringWidth(highScoreStr), 118 + ofsY);

            }
        }

        /** リジューム */
        public override bool Resume()
        {
            return true;
        }

        /** 終了 */
        public override bool Finish()
        {
            // Because of the null check and the reset below, a second call to Finish does nothing.
            if (resEvent_ != null) {
                resEvent_.Dispose();
            }
            resEvent_ = null;
            return true;
        }
        #endregion -----------------------------------------------

        #region 状態

        private void ChangeState (int state)
        {
            state_ = state;
            SetSoftLabel();
        }


        /**
         * ソフトラベル設定.
         */
        private void SetSoftLabel()
        {
            int[] labels = softLabels_[state_];
            if (labels == null) {
                return;
            }
            int label1 = labels[0];
            int label2 = labels[1];
            // Maps the two label indices through main.AppData.softLabels_; for STATE_TOP these are
            // entries 0 and 3. The last two slots are passed as null.
            SetSoftLabel(main.AppData.softLabels_[label1], main.AppData.softLabels_[label2], null, null);
        }
        #endregion ---------------------------------------------

        #region キー入力


        /** タッチ値の取得。@return index=-1 の場合は operarion 系のキーを対象とする */
        public override int GetTouchValue(int type, int index)
        {
            // Returns 0 for every type and index.
            return 0;
        }

        /** タッチ値の設定 */
        public override void SetTouchValue(int type, int value)
        {
        }
        #endregion ---------------------------------------------


        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
