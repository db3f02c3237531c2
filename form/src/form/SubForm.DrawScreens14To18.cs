/*
 * Draws one frame of whichever of form modes 14 to 18 `GameForm.ModeForm` selects. These are a
 * dialogue window that reveals its text a few characters per frame, a notice or yes/no box chosen
 * by `ModeCaption`, a six-row paged list whose columns depend on `FormPageNow`, a development
 * status panel chosen by `KikakuMode`, and a four-entry menu. Each block reads its data from
 * static `GameForm` fields and registers its tap regions through `GameView.AddTouch` as it draws.
 * Only mode 14 writes state: it advances `GameForm.KaiwaTime` on every call. The mode tests are
 * separate ifs, but `ModeForm` holds one value, so at most one block runs per call.
 */
using java.lang;
using bririlin.unity.surface;
using bririlin.unity.ui;
using bririlin.unity.util;
using GameView = surface.GameView;

namespace form
{
    public partial class SubForm : MyFormBase
    {
        /// <summary>
        /// Must be called once per frame with the frame's graphics. Within each block the window is
        /// drawn first, then the inner box, then the content, so later draws cover earlier ones.
        /// The typing effect in mode 14 and every blinking or bobbing sprite are paced by
        /// `KeyAnimeT` and by this call repeating.
        /// </summary>
        public void DrawScreens14To18(Graphics graphics) {
            // A dialogue page p uses the four strings `KaiwaLine[4p]` to `KaiwaLine[4p+3]`.
            // `KaiwaTime` counts how many characters of those four strings, joined end to end, are
            // shown so far. For lengths 10, 8, 0 and 0 the total is 18, so `KaiwaTime` runs 0, 3,
            // 6 … 18 over six frames.
            if (14 == GameForm.ModeForm) {
                if (GameForm.KaiwaTime < StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4] + GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 1] + GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 2] + GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 3])) {
                    GameForm.KaiwaTime += 3;
                }
                // The step of 3 can pass the total. With a total of 17, the value 15 becomes 18,
                // and this resets it to 17. The prompt test below and the last-line split then see
                // exactly the full length.
                if (GameForm.KaiwaTime > StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4] + GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 1] + GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 2] + GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 3])) {
                    GameForm.KaiwaTime = StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4] + GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 1] + GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 2] + GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 3]);
                }
                this.DrawWindow(graphics, 204, 132, 0, MyFormBase.LT("会話ウィンドウ"));
                this.DrawBox(graphics, 25, 81, 214, 158);
                // One tap region spans the full 240-pixel width, from 30 pixels above the top down
                // to the game height. This window therefore takes its tap from almost anywhere on
                // screen.
                GameView.AddTouch(graphics, 2, 0, -30, 240, view_.GetGameHeight());
                // A portrait is drawn whenever either the face or the body index is non-negative.
                // Its last argument alternates between 8 and 9 every 6 ticks of `KeyAnimeT`. A
                // face index of -2 with a negative body draws a fixed 27×21 piece of `imgMain`
                // instead. Any other negative pair draws no picture.
                if (GameForm.KaiwaFaceG >= 0 || GameForm.KaiwaBodyG >= 0) {
                    apdat_.frmGame_.DrawHuman(graphics, 182, 150, GameForm.KaiwaFaceG, GameForm.KaiwaBodyG, 8 + GameForm.KeyAnimeT / 6 % 2);
                }
                else if (GameForm.KaiwaFaceG == -2) {
                    apdat_.frmGame_.DrawImage(graphics, GameForm.imgMain, 182, 161, 189, 0, 27, 21);
                }
                // This 7×6 piece is drawn on every dialogue frame, whatever the portrait state.
                apdat_.frmGame_.DrawImage(graphics, GameForm.imgMain, 170, 155, 115, 0, 7, 6);
                // `shownChars[i]` is how many leading characters of line i to draw. The array
                // starts as zeros, so lines not yet reached stay empty.
                int[] shownChars = new int[4];
                // `KaiwaTime` is spread over the lines in order; each earlier line is filled
                // before the next one gets characters. For lengths 10, 8, 12 and 5 with
                // `KaiwaTime` 21: 21 is above 10 and above 18 but not above 30, so the result is
                // 10, 8, 3 and 0.
                if (GameForm.KaiwaTime <= StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4])) {
                    shownChars[0] = GameForm.KaiwaTime;
                }
                else if (GameForm.KaiwaTime <= StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4]) + StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 1])) {
                    shownChars[0] = StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4]);
                    shownChars[1] = GameForm.KaiwaTime - StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4]);
                }
                else if (GameForm.KaiwaTime <= StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4]) + StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 1]) + StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 2])) {
                    shownChars[0] = StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4]);
                    shownChars[1] = StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 1]);
                    shownChars[2] = GameForm.KaiwaTime - StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4]) - StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 1]);
                }
                else {
                    shownChars[0] = StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4]);
                    shownChars[1] = StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 1]);
                    shownChars[2] = StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 2]);
                    shownChars[3] = GameForm.KaiwaTime - StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4]) - StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 1]) - StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 2]);
                }
                graphics.SetColor(Graphics.GetColorOfRGB(30, 70, 170));
                // Japanese text uses `DrawString` and other languages `DrawStringS`. The four rows
                // start at y 102 and are 16 pixels apart.
                if (Language.Japanese()) {
                    for (int i = 0; i <= 3; ++i) {
                        // Each row takes the prefix of its line from index 0, with the revealed
                        // count. A count of 0 yields an empty prefix, so nothing shows on that
                        // row.
                        apdat_.frmGame_.DrawString(graphics, StringEx.SubstringJ(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + i], 0, shownChars[i]), 36, 102 + 16 * i);
                    }
                }
                else {
                    for (int j = 0; j <= 3; ++j) {
                        apdat_.frmGame_.DrawStringS(graphics, StringEx.SubstringJ(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + j], 0, shownChars[j]), 36, 102 + 16 * j);
                    }
                }
                // The prompt sprite appears only once every character of the page is out. Its
                // height is 3 × (`KeyAnimeT`/8 % 2), so it switches between 3 and 0 pixels every 8
                // ticks, which makes it blink.
                if (StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4] + GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 1] + GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 2] + GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 3]) <= GameForm.KaiwaTime) {
                    apdat_.frmGame_.DrawImage(graphics, GameForm.imgMain, 197, 149, 60, 0, 6, 3 * (GameForm.KeyAnimeT / 8 % 2));
                }
                graphics.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                // The speaker name goes under the portrait. Across this file, -1 is passed with
                // mid-window x values such as 104 and 120, and 1 with right-hand x values such as
                // 208 and 210.
                apdat_.frmGame_.DrawString(graphics, GameForm.KaiwaName, 104, 178, -1);
            }
            // In message mode `ModeCaption` picks the text and the buttons. Codes below 150 get a
            // single acknowledge button. Codes 150 and above get a yes/no pair. A code that
            // matches no test below shows only the window, the box and the buttons for its range;
            // 5 is one such code.
            if (15 == GameForm.ModeForm) {
                this.DrawWindow(graphics, 200, 110, 0, MyFormBase.LT("メッセージ"));
                this.DrawBox(graphics, 26, 90, 213, 148);
                graphics.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                // Codes 1 to 8 use two rows, at y 117 and 133.
                if (1 == GameForm.ModeCaption) {
                    apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("このデータは既に"), 120, 117, -1);
                    apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("登録されています"), 120, 133, -1);
                }
                if (2 == GameForm.ModeCaption) {
                    apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("ランキングに登録を"), 120, 117, -1);
                    apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("先に行って下さい"), 120, 133, -1);
                }
                if (3 == GameForm.ModeCaption) {
                    apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("通信を許可し電波状況"), 120, 117, -1);
                    apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("を確認して下さい"), 120, 133, -1);
                }
                if (4 == GameForm.ModeCaption) {
                    apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("ロードできるデータ"), 120, 117, -1);
                    apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("がありません"), 120, 133, -1);
                }
                if (6 == GameForm.ModeCaption) {
                    apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("ファンレター"), 120, 117, -1);
                    apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("が届きました"), 120, 133, -1);
                }
                if (7 == GameForm.ModeCaption) {
                    apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("最後の一人は"), 120, 117, -1);
                    apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("解雇できません"), 120, 133, -1);
                }
                if (8 == GameForm.ModeCaption) {
                    apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("ピコゲーマガジン最新号"), 120, 117, -1);
                    apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("が発行されました"), 120, 133, -1);
                }
                // Codes 50 to 61 are single-row notices at y 125, halfway between the two-row
                // positions.
                if (50 == GameForm.ModeCaption) {
                    apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("ゲームセーブ中"), 120, 125, -1);
                }
                if (51 == GameForm.ModeCaption) {
                    apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("ゲームセーブ完了"), 120, 125, -1);
                }
                if (52 == GameForm.ModeCaption) {
                    apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("資金が足りません"), 120, 125, -1);
                }
                if (53 == GameForm.ModeCaption) {
                    apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("雇用できる人がいません"), 120, 125, -1);
                }
                if (54 == GameForm.ModeCaption) {
                    apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("これ以上雇えません"), 120, 125, -1);
                }
                if (55 == GameForm.ModeCaption) {
                    apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("開発が開始されました"), 120, 125, -1);
                }
                if (56 == GameForm.ModeCaption) {
                    apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("完成しました"), 120, 125, -1);
                }
                if (57 == GameForm.ModeCaption) {
                    apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("バグはありません"), 120, 125, -1);
                }
                if (58 == GameForm.ModeCaption) {
                    apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("0本は登録できません"), 120, 125, -1);
                }
                if (59 == GameForm.ModeCaption) {
                    apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("0万円は登録できません"), 120, 125, -1);
                }
                if (60 == GameForm.ModeCaption) {
                    apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("自社ハードを開発中です"), 120, 125, -1);
                }
                if (61 == GameForm.ModeCaption) {
                    apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("ファンレターが届きました"), 120, 125, -1);
                }
                // Codes from 150 on are questions. Their two-row form uses y 117 and 135, slightly
                // wider apart than the notices. Codes 150 and 152 use one row at y 126.
                if (150 == GameForm.ModeCaption) {
                    apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("ゲームを終了します"), 120, 126, -1);
                }
                if (151 == GameForm.ModeCaption) {
                    apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("ゲームを終了して"), 120, 117, -1);
                    apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("カイロパークへ接続します"), 120, 135, -1);
                }
                if (152 == GameForm.ModeCaption) {
                    apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("雇用を終了します"), 120, 126, -1);
                }
                if (153 == GameForm.ModeCaption) {
                    apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("本当にこのゲームの"), 120, 117, -1);
                    apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("開発を中止しますか"), 120, 135, -1);
                }
                if (154 == GameForm.ModeCaption) {
                    apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("まだバグがありますが"), 120, 117, -1);
                    apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("出荷しますか？"), 120, 135, -1);
                }
                if (155 == GameForm.ModeCaption) {
                    apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("新ハードの開発を"), 120, 117, -1);
                    apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("開始しますか？"), 120, 135, -1);
                }
                if (156 == GameForm.ModeCaption) {
                    apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("ゲームを終了して"), 120, 117, -1);
                    apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("アプリ紹介画面へ接続します"), 120, 135, -1);
                }
                // The `<0>` placeholder is filled by `StringUtil.Replace`: with the employee name
                // at `SyainIndex` for code 200, and with the hardware name at `HardIndex` for code
                // 201. Both indexes must be valid for their arrays when these codes are shown.
                if (200 == GameForm.ModeCaption) {
                    apdat_.frmGame_.DrawString(graphics, StringUtil.Replace(MyFormBase.LT("<0>さんを"), GameForm.SyainName[GameForm.SyainIndex]), 120, 117, -1);
                    apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("解雇しますか"), 120, 135, -1);
                }
                if (201 == GameForm.ModeCaption) {
                    apdat_.frmGame_.DrawString(graphics, StringUtil.Replace(MyFormBase.LT("<0>の"), GameForm.HardName[GameForm.HardIndex]), 120, 117, -1);
                    apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("ライセンス交渉に向かいます"), 120, 133, -1);
                }
                // Code 200 and code 201 are both above 150, so they get the yes/no pair even
                // though 201's text reads as a notice.
                if (GameForm.ModeCaption < 150) {
                    graphics.SetColor(Graphics.GetColorOfRGB(175, 175, 255));
                    apdat_.frmGame_.FillRect(graphics, 101, 155, 38, 14);
                    graphics.SetColor(Graphics.GetColorOfRGB(0, 0, 0));
                    apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("了解"), 120, 168, -1);
                    // The acknowledge button has no rectangle of its own. The tap region covers
                    // the whole width from y 0 down, so any tap dismisses the notice.
                    GameView.AddTouch(graphics, 2, 0, 0, 240, view_.GetGameHeight());
                }
                else {
                    graphics.SetColor(Graphics.GetColorOfRGB(175, 175, 255));
                    // The highlight is 50 wide and centred on the chosen label: x = 88 +
                    // 64·`YesNoX` − 25. `YesNoX` 0 gives 63 to 113 around the label at 88.
                    // `YesNoX` 1 gives 127 to 177 around the label at 152. `YesNoX` is expected to
                    // be 0 or 1.
                    apdat_.frmGame_.FillRect(graphics, 88 + GameForm.YesNoX * 64 - 25, 155, 50, 14);
                    graphics.SetColor(Graphics.GetColorOfRGB(0, 0, 0));
                    apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("はい"), 88, 168, -1);
                    apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("いいえ"), 152, 168, -1);
                    // The two 64×32 regions sit side by side, at x 56 and x 120. Their ids end in
                    // 0 and 1, the same values `YesNoX` uses for the highlight.
                    GameView.AddTouch(graphics, 3, 56, 147, 64, 32, 0xc0000);
                    GameView.AddTouch(graphics, 3, 120, 147, 64, 32, 0xc0001);
                }
            }
            // In list mode, entries come from `GameForm.List` and the first `ListMax` entries are
            // valid. `FormX` is the page index and `StatusY` the highlighted row, 0 to 5, so the
            // selected entry is `List[FormX*6 + StatusY]`. `FormPageNow` picks which name and cost
            // arrays the entries index into.
            if (16 == GameForm.ModeForm) {
                if (0 == GameForm.FormPageNow) {
                    this.DrawWindow(graphics, 218, 170, 11, MyFormBase.LT("商品選択"));
                }
                else if (1 == GameForm.FormPageNow) {
                    this.DrawWindow(graphics, 218, 170, 11, MyFormBase.LT("対象ﾊｰﾄﾞ"));
                }
                else if (2 == GameForm.FormPageNow) {
                    // Page count is (`ListMax` − 1)/6 + 1. For 13 entries that is 12/6 + 1 = 3.
                    // For 12 entries it is 2. For 0 entries, C# truncation gives −1/6 = 0, so it
                    // still shows 1.
                    this.DrawWindow(graphics, 218, 170, 11, MyFormBase.LT("ジャンル選択 ") + (GameForm.FormX + 1) + "/" + ((GameForm.ListMax - 1) / 6 + 1));
                }
                else if (3 == GameForm.FormPageNow) {
                    this.DrawWindow(graphics, 218, 170, 11, MyFormBase.LT("ゲーム内容選択 ") + (GameForm.FormX + 1) + "/" + ((GameForm.ListMax - 1) / 6 + 1));
                }
                else if (4 == GameForm.FormPageNow) {
                    this.DrawWindow(graphics, 218, 170, 11, MyFormBase.LT("企画一覧 ") + (GameForm.FormX + 1) + "/" + ((GameForm.ListMax - 1) / 6 + 1));
                }
                else if (5 == GameForm.FormPageNow) {
                    this.DrawWindow(graphics, 218, 170, 11, MyFormBase.LT("過去製品 ") + (GameForm.FormX + 1) + "/" + ((GameForm.ListMax - 1) / 6 + 1));
                }
                else if (6 == GameForm.FormPageNow) {
                    this.DrawWindow(graphics, 218, 170, 11, MyFormBase.LT("何で探しますか"));
                }
                else if (7 == GameForm.FormPageNow) {
                    this.DrawWindow(graphics, 218, 170, 11, MyFormBase.LT("宣伝方法 ") + (GameForm.FormX + 1) + "/" + ((GameForm.ListMax - 1) / 6 + 1));
                }
                else if (8 == GameForm.FormPageNow) {
                    this.DrawWindow(graphics, 218, 170, 11, MyFormBase.LT("自社ハードのCPU"));
                }
                else if (9 == GameForm.FormPageNow) {
                    this.DrawWindow(graphics, 218, 170, 11, MyFormBase.LT("自社ハードのメディア"));
                }
                else if (10 == GameForm.FormPageNow) {
                    this.DrawWindow(graphics, 218, 170, 11, MyFormBase.LT("自社ハードの形態"));
                }
                this.DrawBox(graphics, 18, 85, 220, 195);
                graphics.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                // Page 2 lists genres. The pairing line at the bottom rates each genre against the
                // content already chosen in `KikakuNaiyo`.
                if (2 == GameForm.FormPageNow) {
                    apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("ﾉｳﾊｳ"), 106, 82);
                    if (Language.Japanese()) {
                        apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("人気"), 142, 82);
                    }
                    else {
                        apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("人気"), 139, 82);
                    }
                    apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("費用"), 178, 82);
                    // Two tap regions sit at the left and right edges. Their x moves by
                    // `KeyAnimeT`/2 % 3 (0, 1, 2) in opposite directions. The margin option
                    // enlarges each hit area beyond its 8×16 size.
                    GameView.AddTouch(graphics, 23, 30 - GameForm.KeyAnimeT / 2 % 3, 50, 4, 8, 16, new TouchOption().Margin(35, 35, 30, 30));
                    GameView.AddTouch(graphics, 1, 206 + GameForm.KeyAnimeT / 2 % 3, 50, 4, 8, 18, new TouchOption().Margin(35, 35, 30, 30));
                    // The six labels are indexed by a `KumiZyanruNaiyo` pairing value, so that
                    // value must lie from 0 to 5.
                    string[] comboLabels = { "何もなし", "まあ良い", "傑作です", "微妙だな", "悪いです", "独創的だ" };
                    // With `DebugMode[0]` at 1 or more, the raw pairing label is drawn at the top
                    // left on a white strip. It is drawn even when the pair has never been tried.
                    if (GameForm.DebugMode[0] >= 1) {
                        graphics.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
                        apdat_.frmGame_.FillRect(graphics, 8, 0, 60, 14);
                        graphics.SetColor(Graphics.GetColorOfRGB(255, 0, 0));
                        // The absolute index `FormX*6 + StatusY` is range-checked before `List` is
                        // read. On a short last page the highlighted row can be past the entries.
                        // For example, `FormX` 2 with `StatusY` 4 is index 16, which is not read
                        // when `ListMax` is 14.
                        if (GameForm.FormX * 6 + GameForm.StatusY >= 0 && GameForm.FormX * 6 + GameForm.StatusY < GameForm.ListMax) {
                            apdat_.frmGame_.DrawString(graphics, MyFormBase.LT(comboLabels[GameForm.KumiZyanruNaiyo[GameForm.ZyanruPoint[GameForm.List[GameForm.FormX * 6 + GameForm.StatusY]]][GameForm.NaiyoPoint[GameForm.KikakuNaiyo]]]), 8, 14);
                        }
                    }
                    // Both indices go through the mapping arrays. The genre goes through
                    // `ZyanruPoint` and the content through `NaiyoPoint`, then into the
                    // two-dimensional pairing tables.
                    if (GameForm.FormX * 6 + GameForm.StatusY >= 0 && GameForm.FormX * 6 + GameForm.StatusY < GameForm.ListMax) {
                        graphics.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                        apdat_.frmGame_.DrawString(graphics, StringUtil.Replace(MyFormBase.LT("<0>と組合せ ="), GameForm.NaiyoName[GameForm.KikakuNaiyo]), 24, 210);
                        graphics.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                        // A zero in `KumiKakoZyanruNaiyo` marks a pair not made before, and a
                        // fixed first-attempt label replaces the rating. Any other value shows the
                        // rating from `KumiZyanruNaiyo`.
                        if (GameForm.KumiKakoZyanruNaiyo[GameForm.ZyanruPoint[GameForm.List[GameForm.FormX * 6 + GameForm.StatusY]]][GameForm.NaiyoPoint[GameForm.KikakuNaiyo]] == 0) {
                            apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("初挑戦"), 210, 210, 1);
                        }
                        else {
                            apdat_.frmGame_.DrawString(graphics, MyFormBase.LT(comboLabels[GameForm.KumiZyanruNaiyo[GameForm.ZyanruPoint[GameForm.List[GameForm.FormX * 6 + GameForm.StatusY]]][GameForm.NaiyoPoint[GameForm.KikakuNaiyo]]]), 210, 210, 1);
                        }
                    }
                }
                else if (3 == GameForm.FormPageNow) {
                    // Page 3 mirrors page 2 with the roles swapped: the highlighted content is
                    // rated against the chosen genre `KikakuZyanru`. The right arrow sits at 210
                    // here rather than 206.
                    apdat_.frmGame_.DrawImage(graphics, GameForm.imgMain, 29, 70, 84, 69, 14, 14);
                    apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("ﾉｳﾊｳ"), 106, 82);
                    if (Language.Japanese()) {
                        apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("人気"), 142, 82);
                    }
                    else {
                        apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("人気"), 139, 82);
                    }
                    apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("費用"), 178, 82);
                    GameView.AddTouch(graphics, 23, 30 - GameForm.KeyAnimeT / 2 % 3, 50, 4, 8, 16, new TouchOption().Margin(35, 35, 30, 30));
                    GameView.AddTouch(graphics, 1, 210 + GameForm.KeyAnimeT / 2 % 3, 50, 4, 8, 18, new TouchOption().Margin(35, 35, 30, 30));
                    string[] comboLabels = { "何もなし", "まあ良い", "傑作です", "微妙だな", "悪いです", "独創的だ" };
                    if (GameForm.FormX * 6 + GameForm.StatusY >= 0 && GameForm.FormX * 6 + GameForm.StatusY < GameForm.ListMax) {
                        graphics.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                        apdat_.frmGame_.DrawString(graphics, StringUtil.Replace(MyFormBase.LT("<0>と組合せ ="), GameForm.ZyanruName[GameForm.KikakuZyanru]), 24, 210);
                        graphics.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                        if (GameForm.KumiKakoZyanruNaiyo[GameForm.ZyanruPoint[GameForm.KikakuZyanru]][GameForm.NaiyoPoint[GameForm.List[GameForm.FormX * 6 + GameForm.StatusY]]] == 0) {
                            apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("初挑戦"), 210, 210, 1);
                        }
                        else {
                            apdat_.frmGame_.DrawString(graphics, MyFormBase.LT(comboLabels[GameForm.KumiZyanruNaiyo[GameForm.ZyanruPoint[GameForm.KikakuZyanru]][GameForm.NaiyoPoint[GameForm.List[GameForm.FormX * 6 + GameForm.StatusY]]]]), 210, 210, 1);
                        }
                    }
                }
                else if (GameForm.FormPageNow == 4) {
                    // Page 4 only adds a column header. Its row figure is computed in the row loop
                    // below.
                    apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("完成度"), 164, 82);
                }
                else if (GameForm.FormPageNow == 5) {
                    // Page 5 lists past products. Its footer states how many titles are kept,
                    // taken from `GameEnabled.Length`.
                    GameView.AddTouch(graphics, 23, 30 - GameForm.KeyAnimeT / 2 % 3, 50, 4, 8, 16, new TouchOption().Margin(35, 35, 30, 30));
                    GameView.AddTouch(graphics, 1, 206 + GameForm.KeyAnimeT / 2 % 3, 50, 4, 8, 18, new TouchOption().Margin(35, 35, 30, 30));
                    apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("タイトル"), 32, 82);
                    apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("出荷本数"), 208, 82, 1);
                    apdat_.frmGame_.DrawString(graphics, StringUtil.Replace(MyFormBase.LT("過去 <0>作品まで記録されます"), JString.ValueOf(GameForm.GameEnabled.Length)), 120, 210, -1);
                }
                else if (GameForm.FormPageNow == 6) {
                    // The icon switches between two 17-pixel-wide frames of `imgMain2` every 8
                    // ticks.
                    apdat_.frmGame_.DrawImage(graphics, GameForm.imgMain2, 27, 65, 196 + 17 * (GameForm.KeyAnimeT / 8 % 2), 0, 17, 19);
                    apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("募集方法"), 56, 82);
                    apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("費用"), 184, 82);
                    // Only the upper bound is checked here. The description of the highlighted
                    // entry is drawn only when that row holds an entry.
                    if (GameForm.ListMax > GameForm.FormX * 6 + GameForm.StatusY) {
                        apdat_.frmGame_.DrawString(graphics, GameForm.BosyuMemo[GameForm.List[GameForm.FormX * 6 + GameForm.StatusY]], 120, 210, -1);
                    }
                }
                else if (GameForm.FormPageNow == 7) {
                    GameView.AddTouch(graphics, 23, 30 - GameForm.KeyAnimeT / 2 % 3, 50, 4, 8, 16, new TouchOption().Margin(35, 35, 30, 30));
                    GameView.AddTouch(graphics, 1, 206 + GameForm.KeyAnimeT / 2 % 3, 50, 4, 8, 18, new TouchOption().Margin(35, 35, 30, 30));
                    // The same 30×14 image is placed 16 pixels further right in non-Japanese
                    // builds.
                    if (Language.Japanese()) {
                        apdat_.frmGame_.DrawImage(graphics, GameForm.imgMain, 85, 68, 0, 84, 30, 14);
                    }
                    else {
                        apdat_.frmGame_.DrawImage(graphics, GameForm.imgMain, 101, 68, 0, 84, 30, 14);
                    }
                    apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("宣伝方法"), 32, 82);
                    apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("費用"), 184, 82);
                    graphics.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                    apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("知名度と自社ファンが変化します"), 120, 210, -1);
                }
                else if (GameForm.FormPageNow == 8 || GameForm.FormPageNow == 9 || GameForm.FormPageNow == 10) {
                    apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("費用"), 184, 82);
                    graphics.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                    apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("自社ハードの設計"), 120, 210, -1);
                }
                graphics.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
                // The highlight starts 13 pixels above the row's text y and is 14 tall. For
                // `StatusY` 0 that is y 93 to 107 around text drawn at 106.
                apdat_.frmGame_.FillRect(graphics, 27, 106 + 16 * GameForm.StatusY - 13, 186, 14);
                // `shift` is used only by page 7's cost column. That column lands at x 203 in
                // Japanese and 209 otherwise.
                int shift;
                if (Language.Japanese()) {
                    shift = 0;
                }
                else {
                    shift = 6;
                }
                graphics.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                // Every page draws exactly six rows. Each row always gets a tap region with id
                // `0xe0000 | i`. Only rows that hold an entry get the `TouchOption.Create(16)`
                // option; empty rows pass null.
                for (int i = 0; i < 6; ++i) {
                    GameView.AddTouch(graphics, 10, 27, 106 + 16 * i - 13, 184, 14, 0xe0000 | i, (GameForm.FormX * 6 + i < GameForm.ListMax) ? TouchOption.Create(16) : null);
                    // Rows at or beyond `ListMax` skip all drawing and leave `item` at 0.
                    int item = 0;
                    if (GameForm.FormX * 6 + i < GameForm.ListMax) {
                        item = GameForm.List[GameForm.FormX * 6 + i];
                        graphics.SetColor(Graphics.GetColorOfRGB(70, 50, 90));
                        if (GameForm.FormPageNow == 2) {
                            // Levels below 10 show a red first-attempt mark. Otherwise an icon is
                            // drawn, followed by a 10×11 glyph taken at x = (level/10)·10 and y =
                            // 139 − (level/10/5)·11. Level 37 gives x 30, y 139. Level 57 gives x
                            // 50, y 128. Level 100 gives x 100, y 117.
                            if (GameForm.ZyanruLevel[item] < 10) {
                                graphics.SetColor(Graphics.GetColorOfRGB(255, 55, 55));
                                if (Language.Japanese()) {
                                    apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("初"), 112, 106 + 16 * i);
                                }
                                else {
                                    apdat_.frmGame_.DrawStringS(graphics, MyFormBase.LT("初"), 119, 106 + 16 * i, -1);
                                }
                            }
                            else {
                                apdat_.frmGame_.DrawImage(graphics, GameForm.imgMain, 104, 106 + 16 * i - 12 + 2, 73, 84, 16, 10);
                                apdat_.frmGame_.DrawImage(graphics, GameForm.imgMain, 122, 106 + 16 * i - 12 + 1, 0 + GameForm.ZyanruLevel[item] / 10 * 10, 139 - GameForm.ZyanruLevel[item] / 10 / 5 * 11, 10, 11);
                            }
                            graphics.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                            apdat_.frmGame_.DrawString(graphics, GameForm.ZyanruName[item], 31, 106 + 16 * i);
                            // Popularity falls into three bands: 20 or less, 21 to 35, and above
                            // 35. Each band gets its own label, drawn 5 pixels further left
                            // outside Japanese.
                            if (GameForm.ZyanruNinkiNow[item] <= 20) {
                                if (Language.Japanese()) {
                                    apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("低"), 154, 106 + 16 * i, -1);
                                }
                                else {
                                    apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("低"), 149, 106 + 16 * i, -1);
                                }
                            }
                            else if (GameForm.ZyanruNinkiNow[item] <= 35) {
                                if (Language.Japanese()) {
                                    apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("中"), 154, 106 + 16 * i, -1);
                                }
                                else {
                                    apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("中"), 149, 106 + 16 * i, -1);
                                }
                            }
                            else if (Language.Japanese()) {
                                apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("高"), 154, 106 + 16 * i, -1);
                            }
                            else {
                                apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("高"), 149, 106 + 16 * i, -1);
                            }
                            if (Language.Japanese()) {
                                // The genre cost is scaled by the chosen hardware's factor as a
                                // percentage. A base of 200 with `HardHiyouKeisu` 150 gives 200 ×
                                // 150 / 100 = 300. Both language branches compute and draw the
                                // same thing.
                                apdat_.frmGame_.DrawString(graphics, MyFormBase.YEN("万", (long)(GameForm.ZyanruHiyou[item] * GameForm.HardHiyouKeisu[GameForm.KikakuHard] / 100)), 210, 106 + 16 * i, 1);
                            }
                            else {
                                apdat_.frmGame_.DrawString(graphics, MyFormBase.YEN("万", (long)(GameForm.ZyanruHiyou[item] * GameForm.HardHiyouKeisu[GameForm.KikakuHard] / 100)), 210, 106 + 16 * i, 1);
                            }
                        }
                        else if (GameForm.FormPageNow == 3) {
                            // Content cost adds five per point of current popularity before
                            // scaling. A base of 100 with popularity 30 gives 250, and factor 120
                            // then gives 300.
                            apdat_.frmGame_.DrawString(graphics, GameForm.NaiyoName[item], 31, 106 + 16 * i);
                            if (GameForm.NaiyoLevel[item] < 10) {
                                graphics.SetColor(Graphics.GetColorOfRGB(255, 55, 55));
                                if (Language.Japanese()) {
                                    apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("初"), 112, 106 + 16 * i);
                                }
                                else {
                                    apdat_.frmGame_.DrawStringS(graphics, MyFormBase.LT("初"), 119, 106 + 16 * i, -1);
                                }
                            }
                            else {
                                apdat_.frmGame_.DrawImage(graphics, GameForm.imgMain, 104, 106 + 16 * i - 12 + 2, 73, 84, 16, 10);
                                apdat_.frmGame_.DrawImage(graphics, GameForm.imgMain, 122, 106 + 16 * i - 12 + 1, 0 + GameForm.NaiyoLevel[item] / 10 * 10, 139 - GameForm.NaiyoLevel[item] / 10 / 5 * 11, 10, 11);
                            }
                            graphics.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                            if (GameForm.NaiyoNinkiNow[item] <= 20) {
                                if (Language.Japanese()) {
                                    apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("低"), 154, 106 + 16 * i, -1);
                                }
                                else {
                                    apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("低"), 149, 106 + 16 * i, -1);
                                }
                            }
                            else if (GameForm.NaiyoNinkiNow[item] <= 35) {
                                if (Language.Japanese()) {
                                    apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("中"), 154, 106 + 16 * i, -1);
                                }
                                else {
                                    apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("中"), 149, 106 + 16 * i, -1);
                                }
                            }
                            else if (Language.Japanese()) {
                                apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("高"), 154, 106 + 16 * i, -1);
                            }
                            else {
                                apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("高"), 149, 106 + 16 * i, -1);
                            }
                            if (Language.Japanese()) {
                                apdat_.frmGame_.DrawString(graphics, MyFormBase.YEN("万", (long)((GameForm.NaiyoHiyou[item] + GameForm.NaiyoNinkiNow[item] * 5) * GameForm.HardHiyouKeisu[GameForm.KikakuHard] / 100)), 210, 106 + 16 * i, 1);
                            }
                            else {
                                apdat_.frmGame_.DrawString(graphics, MyFormBase.YEN("万", (long)((GameForm.NaiyoHiyou[item] + GameForm.NaiyoNinkiNow[item] * 5) * GameForm.HardHiyouKeisu[GameForm.KikakuHard] / 100)), 210, 106 + 16 * i, 1);
                            }
                        }
                        else if (GameForm.FormPageNow == 4) {
                            // The percentage is `KikakuSigotoNow` × 100 / `KikakuSigotoMax`, so 45
                            // of 60 shows 75%. The figure does not depend on `item`.
                            apdat_.frmGame_.DrawString(graphics, GameForm.KikakuSigotoNow * 100 / GameForm.KikakuSigotoMax + "%", 210, 106 + 16 * i, 1);
                        }
                        else if (GameForm.FormPageNow == 5) {
                            // Clipping at x 132 keeps long titles out of the shipped-count column.
                            // The full 240-pixel clip is restored before the count is drawn.
                            // Japanese rows use font size 10 and sit one pixel lower; size 12 is
                            // pushed after the row.
                            graphics.SetClip(0.0f, 0.0f, 132.0f, 240.0f);
                            if (Language.Japanese()) {
                                graphics.PushFont(10);
                            }
                            if (Language.Japanese()) {
                                apdat_.frmGame_.DrawString(graphics, GameForm.GameTitle[item], 32, 106 + 16 * i + 1);
                            }
                            else {
                                apdat_.frmGame_.DrawString(graphics, GameForm.GameTitle[item], 32, 106 + 16 * i);
                            }
                            graphics.SetClip(0.0f, 0.0f, 240.0f, 240.0f);
                            if (Language.Japanese()) {
                                apdat_.frmGame_.DrawString_(graphics, GameForm.JG_hon(GameForm.GameSyukka[item]), 208, 106 + 16 * i + 1, 5);
                            }
                            else {
                                apdat_.frmGame_.DrawString(graphics, GameForm.JG_hon(GameForm.GameSyukka[item]), 208, 106 + 16 * i, 1);
                            }
                            if (Language.Japanese()) {
                                graphics.PushFont(12);
                            }
                        }
                        else if (GameForm.FormPageNow == 6) {
                            apdat_.frmGame_.DrawString(graphics, GameForm.BosyuName[item], 32, 106 + 16 * i);
                            apdat_.frmGame_.DrawString(graphics, MyFormBase.YEN("万", GameForm.BosyuHiyou[item]), 208, 106 + 16 * i, 1);
                        }
                        else if (GameForm.FormPageNow == 7) {
                            apdat_.frmGame_.DrawString(graphics, GameForm.SendenName[item], 32, 106 + 16 * i);
                            // This is the only cost column that uses `shift`, so the other pages
                            // keep 208 in every language.
                            apdat_.frmGame_.DrawString(graphics, MyFormBase.YEN("万", GameForm.SendenHiyou[item]), 208 + shift - 5, 106 + 16 * i, 1);
                        }
                        else if (GameForm.FormPageNow == 8) {
                            apdat_.frmGame_.DrawString(graphics, GameForm.CPUName[item], 32, 106 + 16 * i);
                            apdat_.frmGame_.DrawString(graphics, MyFormBase.YEN("万", GameForm.CPUHiyou[item]), 208, 106 + 16 * i, 1);
                        }
                        else if (GameForm.FormPageNow == 9) {
                            apdat_.frmGame_.DrawString(graphics, GameForm.MediaName[item], 32, 106 + 16 * i);
                            apdat_.frmGame_.DrawString(graphics, MyFormBase.YEN("万", GameForm.MediaHiyou[item]), 208, 106 + 16 * i, 1);
                        }
                        else {
                            // The `continue` stops unknown page numbers from drawing anything in
                            // the row. The loop then moves on to the next row.
                            if (GameForm.FormPageNow != 10) {
                                continue;
                            }
                            apdat_.frmGame_.DrawString(graphics, GameForm.KeitaiName[item], 32, 106 + 16 * i);
                            apdat_.frmGame_.DrawString(graphics, MyFormBase.YEN("万", GameForm.KeitaiHiyou[item]), 208, 106 + 16 * i, 1);
                        }
                    }
                }
            }
            // `KikakuMode` 2 is the finished-game view with rename/ship buttons, 5 is contract
            // work, and values below 2 get cancel/ship buttons. Only 2 and values below 2 draw the
            // hardware picture and buttons. Every value except 5 draws the five-parameter panel.
            if (17 == GameForm.ModeForm) {
                if (2 == GameForm.KikakuMode) {
                    // A `KikakuSeries` of -1 means no predecessor. Any other value indexes
                    // `GameTitle` for the title the sequel follows.
                    if (GameForm.KikakuSeries == -1) {
                        this.DrawWindow(graphics, 220, 170, 11, MyFormBase.LT("ゲームソフトが完成"));
                    }
                    else {
                        this.DrawWindow(graphics, 220, 170, 11, StringUtil.Replace(MyFormBase.LT("<0>の続編が完成"), GameForm.GameTitle[GameForm.KikakuSeries]));
                    }
                }
                else if (5 == GameForm.KikakuMode) {
                    this.DrawWindow(graphics, 220, 170, 11, MyFormBase.LT("受注開発中"));
                }
                else {
                    this.DrawWindow(graphics, 220, 170, 11, MyFormBase.LT("開発中のｹﾞｰﾑ情報"));
                }
                this.DrawBox(graphics, 17, 85, 223, 195);
                graphics.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                if (GameForm.KikakuMode == 2) {
                    // The hardware image is set up with `SetImage_Hardware` before it is drawn. It
                    // is then drawn at its own full width and height, read from the image.
                    apdat_.frmGame_.SetImage_Hardware(GameForm.imgHard[GameForm.HardGraph[GameForm.KikakuHard]], GameForm.HardGraph[GameForm.KikakuHard]);
                    apdat_.frmGame_.DrawImage(graphics, GameForm.imgHard[GameForm.HardGraph[GameForm.KikakuHard]], 26, 92, 0, 0, GameForm.imgHard[GameForm.HardGraph[GameForm.KikakuHard]].GetWidth(), GameForm.imgHard[GameForm.HardGraph[GameForm.KikakuHard]].GetHeight());
                    graphics.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
                    // Outside Japanese, the first button's highlight is 10 wider (74 against 64)
                    // and starts 6 further left. `cursorShift` then moves the arrow 5 right to
                    // match. The base x is 60 + 72·`StatusX` − 8, giving 52 or 124, the same x as
                    // the two tap regions.
                    int cursorShift = 0;
                    if (Language.Japanese()) {
                        apdat_.frmGame_.FillRect(graphics, 60 + 72 * GameForm.StatusX - 2 - 6, 197, 64, 14);
                    }
                    else if (GameForm.StatusX == 0) {
                        cursorShift = 5;
                        apdat_.frmGame_.FillRect(graphics, 60 + 72 * GameForm.StatusX - 2 - 6 - 6, 197, 74, 14);
                    }
                    else {
                        apdat_.frmGame_.FillRect(graphics, 60 + 72 * GameForm.StatusX - 2 - 6, 197, 64, 14);
                    }
                    graphics.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                    apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("ﾀｲﾄﾙ変更"), 84, 210, -1);
                    apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("出荷する"), 156, 210, -1);
                    // The button ids end in 0 and 1, the two values `StatusX` takes for the
                    // highlight and arrow.
                    GameView.AddTouch(graphics, 3, 52, 191, 64, 26, 0xd0000);
                    GameView.AddTouch(graphics, 3, 124, 191, 64, 26, 0xd0001);
                    graphics.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                    // The finished title comes from `GameIndex`, not from `KikakuSeries`.
                    apdat_.frmGame_.DrawString(graphics, GameForm.HardName[GameForm.KikakuHard] + " " + GameForm.GameTitle[GameForm.GameIndex], 120, 82, -1);
                    // The arrow bobs one pixel every 3 ticks. For `StatusX` 0 in Japanese it sits
                    // at x 114 or 113.
                    apdat_.frmGame_.DrawImage(graphics, GameForm.imgMain, 120 + 72 * GameForm.StatusX - 6 - GameForm.KeyAnimeT / 3 % 2 + cursorShift, 200, 66, 0, 16, 10);
                }
                else if (GameForm.KikakuMode < 2) {
                    apdat_.frmGame_.SetImage_Hardware(GameForm.imgHard[GameForm.HardGraph[GameForm.KikakuHard]], GameForm.HardGraph[GameForm.KikakuHard]);
                    apdat_.frmGame_.DrawImage(graphics, GameForm.imgHard[GameForm.HardGraph[GameForm.KikakuHard]], 26, 92, 0, 0, GameForm.imgHard[GameForm.HardGraph[GameForm.KikakuHard]].GetWidth(), GameForm.imgHard[GameForm.HardGraph[GameForm.KikakuHard]].GetHeight());
                    graphics.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
                    apdat_.frmGame_.FillRect(graphics, 60 + 72 * GameForm.StatusX - 2 - 6, 197, 64, 14);
                    graphics.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
                    apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("開発中止"), 84, 210, -1);
                    graphics.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                    apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("出荷する"), 156, 210, -1);
                    GameView.AddTouch(graphics, 3, 52, 191, 64, 26, 0xd0000);
                    GameView.AddTouch(graphics, 3, 124, 191, 64, 26, 0xd0001);
                    graphics.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                    if (GameForm.KikakuSeries == -1) {
                        apdat_.frmGame_.DrawString(graphics, GameForm.HardName[GameForm.KikakuHard] + MyFormBase.LT(" 新作ｹﾞｰﾑ"), 120, 82, -1);
                    }
                    else {
                        apdat_.frmGame_.DrawString(graphics, GameForm.HardName[GameForm.KikakuHard] + StringUtil.Replace(MyFormBase.LT(" <0>の続編"), GameForm.GameTitle[GameForm.KikakuSeries]), 120, 82, -1);
                    }
                    // Here the arrow base is 108 + 72·`StatusX`, with no language shift, because
                    // the highlight never widens in this mode.
                    apdat_.frmGame_.DrawImage(graphics, GameForm.imgMain, 108 + 72 * GameForm.StatusX - GameForm.KeyAnimeT / 3 % 2, 200, 66, 0, 16, 10);
                }
                // Contract work shows its deadline in weeks. It then draws one 34-pixel-high row
                // per required parameter, skipping those whose requirement is 0. `row` counts only
                // the drawn rows, so the rows pack upward with no gaps.
                if (GameForm.KikakuMode == 5) {
                    graphics.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                    apdat_.frmGame_.DrawString(graphics, GameForm.AnkenName[GameForm.ZyuchuAnken[GameForm.KikakuZyuchu]], 120, 82, -1);
                    graphics.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                    apdat_.frmGame_.DrawString(graphics, StringUtil.Replace(MyFormBase.LT("残り納期 <0>週"), JString.ValueOf(GameForm.ZyuchuSimekiri[GameForm.KikakuZyuchu])), 120, 188, -1);
                    int x = 108;
                    int y = 100;
                    int row = 0;
                    for (int i = 0; i < 4; ++i) {
                        if (GameForm.ZyuchuPara[GameForm.KikakuZyuchu][i] > 0) {
                            apdat_.frmGame_.DrawImage(graphics, GameForm.imgMain, x, y + 2 + 34 * row + 17, 109, 116, 11, 11);
                            graphics.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                            apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("残り工程"), 98, y + 2 + 34 * row + 12 - 1);
                            // Digits are 10×11 glyphs from the strip at y 139, taken at x =
                            // digit·10. Each higher digit is drawn 9 pixels further left. With
                            // `KikakuPara` 257, the 7 lands at x 98, the 5 at 89 and the 2 at 80.
                            // Up to four digits are drawn.
                            apdat_.frmGame_.DrawImage(graphics, GameForm.imgMain, x - 10, y + 2 + 34 * row + 17, GameForm.KikakuPara[i] % 10 * 10, 139, 10, 11);
                            if (GameForm.KikakuPara[i] >= 10) {
                                apdat_.frmGame_.DrawImage(graphics, GameForm.imgMain, x - 10 - 9, y + 2 + 34 * row + 17, GameForm.KikakuPara[i] / 10 % 10 * 10, 139, 10, 11);
                            }
                            if (GameForm.KikakuPara[i] >= 100) {
                                apdat_.frmGame_.DrawImage(graphics, GameForm.imgMain, x - 10 - 18, y + 2 + 34 * row + 17, GameForm.KikakuPara[i] / 100 % 10 * 10, 139, 10, 11);
                            }
                            if (GameForm.KikakuPara[i] >= 1000) {
                                apdat_.frmGame_.DrawImage(graphics, GameForm.imgMain, x - 10 - 27, y + 2 + 34 * row + 17, GameForm.KikakuPara[i] / 1000 % 10 * 10, 139, 10, 11);
                            }
                            // The required value is placed by its digit count so its ones digit
                            // ends at x + 2 + 9·length. For 150 that is a length of 3, putting the
                            // digits at 137, 128 and 119. At most three digits are drawn.
                            int length = StringEx.Length(GameForm.ZyuchuPara[GameForm.KikakuZyuchu][i] + "");
                            apdat_.frmGame_.DrawImage(graphics, GameForm.imgMain, x + 29 - 27 + 9 * length, y + 2 + 34 * row + 17, GameForm.ZyuchuPara[GameForm.KikakuZyuchu][i] % 10 * 10, 139, 10, 11);
                            if (GameForm.ZyuchuPara[GameForm.KikakuZyuchu][i] >= 10) {
                                apdat_.frmGame_.DrawImage(graphics, GameForm.imgMain, x + 29 - 27 + 9 * length - 9, y + 2 + 34 * row + 17, GameForm.ZyuchuPara[GameForm.KikakuZyuchu][i] / 10 % 10 * 10, 139, 10, 11);
                            }
                            if (GameForm.ZyuchuPara[GameForm.KikakuZyuchu][i] >= 100) {
                                apdat_.frmGame_.DrawImage(graphics, GameForm.imgMain, x + 29 - 27 + 9 * length - 18, y + 2 + 34 * row + 17, GameForm.ZyuchuPara[GameForm.KikakuZyuchu][i] / 100 % 10 * 10, 139, 10, 11);
                            }
                            apdat_.frmGame_.DrawImage(graphics, GameForm.imgMain, 26, y - 3 + 34 * row, 132 + 18 * i, 111, 18, 18);
                            apdat_.frmGame_.DrawImage(graphics, GameForm.imgMain, 48, y - 3 + 34 * row + 5, 120, 50 + 11 * i, 48, 11);
                            // The division is reached only for requirements above 0, because of
                            // the test above. For 30 of 120 done, `percent` is 25 and the bar is
                            // 50 × 25 / 100 = 12 pixels inside its 52-pixel frame.
                            int percent = GameForm.KikakuPara[i] * 100 / GameForm.ZyuchuPara[GameForm.KikakuZyuchu][i];
                            apdat_.frmGame_.DrawImage(graphics, GameForm.imgMain, x + 50, y + 34 * row + 3 + 17, 134, 148, 52, 8);
                            apdat_.frmGame_.DrawImage(graphics, GameForm.imgMain, x + 50 + 1, y + 34 * row + 3 + 17, 135, 156, 50 * percent / 100, 8);
                            ++row;
                        }
                    }
                    graphics.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                    apdat_.frmGame_.DrawString(graphics, MyFormBase.LT("受注開発は中止できません"), 120, 210, -1);
                }
                else {
                    // The five parameters are drawn one per row, 19 pixels apart. Each row has an
                    // icon, a label from `dev_category`, and a right-aligned number ending at x
                    // 204.
                    int x = 120;
                    for (int i = 0; i < 5; ++i) {
                        graphics.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                        apdat_.frmGame_.DrawImage(graphics, GameForm.imgMain, x, 95 + 19 * i, 132 + 18 * i, 111, 18, 18);
                        // The label uses a 10-point font. The previous size is saved and restored
                        // afterwards so the digits and later text keep the normal size.
                        Font font = new Font();
                        int size = font.GetSize();
                        font.SetSize(10, true);
                        graphics.SetFont(font);
                        graphics.SetColor(60, 100, 200);
                        graphics.DrawString(MyFormBase.LT(dev_category[i]), x + 22, 99 + 19 * i + 1);
                        font.SetSize(size, true);
                        graphics.SetFont(font);
                        int digitRow;
                        // Parameter 4 is drawn from the glyph row 11 pixels lower (y 150) and in
                        // red. The other four use the row at y 139.
                        if (i == 4) {
                            graphics.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
                            digitRow = 1;
                        }
                        else {
                            graphics.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                            digitRow = 0;
                        }
                        apdat_.frmGame_.DrawImage(graphics, GameForm.imgMain, x - 24 + 108, 100 + 19 * i, GameForm.KikakuPara[i] % 10 * 10, 139 + digitRow * 11, 10, 11);
                        if (GameForm.KikakuPara[i] >= 10) {
                            apdat_.frmGame_.DrawImage(graphics, GameForm.imgMain, x - 24 + 108 - 9, 100 + 19 * i, GameForm.KikakuPara[i] / 10 % 10 * 10, 139 + digitRow * 11, 10, 11);
                        }
                        if (GameForm.KikakuPara[i] >= 100) {
                            apdat_.frmGame_.DrawImage(graphics, GameForm.imgMain, x - 24 + 108 - 18, 100 + 19 * i, GameForm.KikakuPara[i] / 100 % 10 * 10, 139 + digitRow * 11, 10, 11);
                        }
                        if (GameForm.KikakuPara[i] >= 1000) {
                            apdat_.frmGame_.DrawImage(graphics, GameForm.imgMain, x - 24 + 108 - 27, 100 + 19 * i, GameForm.KikakuPara[i] / 1000 % 10 * 10, 139 + digitRow * 11, 10, 11);
                        }
                        // For a finished game, each parameter flagged in `NewParaBest` gets a
                        // 49×12 overlay on its label. The overlay shows while `KeyAnimeT`/10 % 2
                        // is 0, so it blinks 10 ticks on and 10 ticks off.
                        if (GameForm.KikakuMode == 2 && GameForm.NewParaBest[i] == 1 && GameForm.KeyAnimeT / 10 % 2 == 0) {
                            apdat_.frmGame_.DrawImage(graphics, GameForm.imgMain, x + 22, 99 + 19 * i, 0, 125, 49, 12);
                        }
                    }
                    // Below the panel, the chosen genre and content are shown with their icons, at
                    // y 171 and 187.
                    apdat_.frmGame_.DrawImage(graphics, GameForm.imgMain, 26, 158, 70, 69, 14, 14);
                    apdat_.frmGame_.DrawImage(graphics, GameForm.imgMain, 26, 174, 84, 69, 14, 14);
                    graphics.SetColor(Graphics.GetColorOfRGB(114, 51, 15));
                    apdat_.frmGame_.DrawString(graphics, GameForm.ZyanruName[GameForm.KikakuZyanru], 44, 171);
                    apdat_.frmGame_.DrawString(graphics, GameForm.NaiyoName[GameForm.KikakuNaiyo], 44, 187);
                }
            }
            // The submenu has four fixed entries. Its vertical position moves by 25 pixels per
            // step of `MenuSubY`. `StatusY` and 75 are passed through to `DrawMenu`.
            if (18 == GameForm.ModeForm) {
                string[] menu = { MyFormBase.LT("過去製品"), MyFormBase.LT("社員一覧"), MyFormBase.LT("市場ﾘｻｰﾁ"), MyFormBase.LT("受賞ﾄﾛﾌｨｰ") };
                this.DrawMenu(graphics, menu, 84, 25 + GameForm.MenuSubY * 25, GameForm.StatusY, 75);
            }
        }
    }
}
