/*
 * Draws framed dialog windows and animated event scenes onto a 240x240 canvas, and turns polled
 * key state into press and release events. The two drawing methods take a Graphics and draw parts
 * of GameForm's images through apdat_.frmGame_.DrawImage. DrawEvent advances animation counters
 * kept in shared GameForm fields (EventJumpY, EventJumpPower, EventGraphAnime) on every call, so
 * the motion moves forward one step per frame. UpdateKey compares the current 32-bit key mask with
 * oldKey_ and calls ProcessEvent once for each changed bit; ProcessEvent turns these into
 * GameForm's KeyFlag, KeyPress and KeyDown values and, on certain releases, calls SubKeyEvent.
 */
using bririlin.unity.ui;
using surface;
using System;

namespace form {
    public partial class SubForm : MyFormBase {

        // 機能:
        // - 枠を表示する
        public void DrawWindow(Graphics g, int GWidth, int GHeight, int GTop, string T_S) {
            // The window is centred on a 240x240 canvas and then moved down by GTop; for GWidth
            // 200, GHeight 100 and GTop 0 the body starts at (20, 70).
            int cGWidth  = 240;
            int cGHeight = 240;

            // Three fills are drawn from largest to smallest, so each later one covers the middle
            // of the one before it and leaves one-pixel dark and light-blue rings around the
            // off-white body.
            g.SetColor(70, 84, 79);
            g.FillRect(cGWidth / 2 - GWidth / 2 - 2, cGHeight / 2 - GHeight / 2 - 2 + GTop, GWidth + 5, GHeight + 5 - 1);

            g.SetColor(160, 177, 240);
            g.FillRect(cGWidth / 2 - GWidth / 2 - 1, cGHeight / 2 - GHeight / 2 - 1 + GTop, GWidth + 2, GHeight + 2 - 1);

            g.SetColor(240, 242, 250);
            g.FillRect(cGWidth / 2 - GWidth / 2, cGHeight / 2 - GHeight / 2 + GTop, GWidth, GHeight - 1);
            // One-pixel divider 16 px below the top edge, under the title strip drawn next.
            g.SetColor(146, 173, 213);
            g.FillRect(cGWidth / 2 - GWidth / 2, cGHeight / 2 - GHeight / 2 + GTop + 16, GWidth + 1, 1);
            // Title strip taken from imgMain at source (0,52), 16 px high and GWidth-2 wide.
            apdat_.frmGame_.DrawImage(g, GameForm.imgMain, cGWidth / 2 - GWidth / 2, cGHeight / 2 - GHeight / 2 + GTop, 0, 52, GWidth - 2, 16);
            // 枠モード
            if (GWidth - 1 >= 8 * 15) {
                // For windows at least 121 px wide, the same strip is drawn again from 120 px in,
                // covering the rest of the title bar; with GWidth 200 this second piece is 80 px
                // wide.
                apdat_.frmGame_.DrawImage(g, GameForm.imgMain, cGWidth / 2 - GWidth / 2 + 8 * 15, cGHeight / 2 - GHeight / 2 + GTop, 0, 52, GWidth - 8 * 15, 16);
            }
            g.SetColor(0, 0, 100);
            // Text is placed at the canvas centre x (120), with y 4 px below the window's top
            // edge.
            g.DrawString(T_S, cGWidth / 2, cGHeight / 2 - GHeight / 2 - 1 + GTop + 15 - 10, 0x02);
            // Leaves the colour black for whatever is drawn after the window.
            g.SetColor(0, 0, 0);
        }

        // 機能:
        // - イベントグラフィックを描画する
        public void DrawEvent(Graphics g, int x, int y, int TGraph) {
            // Draws the 200x80 backdrop, then clips to that box so the moving pieces below cannot
            // draw outside it.
            apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, x, y, 0, 0, 8 * 25, 10 * 8);
            g.SetClip(x, y, 8 * 25, 10 * 8);
            int j;
            // GraphType=0:へし折られる 1:ドナドナ
            // 2:ワイプ
            if (TGraph == 0) {
                // Simple bounce: power is added to the height and grows by 3 each frame, so the
                // piece rises and falls back. Starting from power -40 the height goes -40, -77,
                // -111 and so on; when it comes back to 0 or below, power is reset to -40. The
                // height is divided by 10 when drawn.
                GameForm.EventJumpY += GameForm.EventJumpPower;
                GameForm.EventJumpPower += 3;
                if (GameForm.EventJumpY >= 0) {
                    GameForm.EventJumpPower = -40;
                    GameForm.EventJumpY = 0;
                }
                // (153,126)-(197,161) 砕ける幹
                apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, x + 60, y - 62 + 142 - 35 + GameForm.EventJumpY / 10, 153 + 0, 126, 44, 35);
                // The trunk is drawn as four columns, each with its own counter. The counter times
                // 30/100 indexes the TEv[0] offset table; past the end it uses the last entry, and
                // while negative it uses the first. For example, counter 10 gives index 3.
                for (j = 0; j < 4; j++) {
                    int cycleEvent = 0; // 砕かれるグラフィックの各Yオフセット
                    if (GameForm.EventGraphAnime[j] >= 0) {
                        if (apdat_.frmGame_.TEv[0].Length > GameForm.EventGraphAnime[j] * 30 / 100) {
                            cycleEvent = apdat_.frmGame_.TEv[0][GameForm.EventGraphAnime[j] * 30 / 100];
                        } else {
                            cycleEvent = apdat_.frmGame_.TEv[0][apdat_.frmGame_.TEv[0].Length - 1];
                        }
                    } else {
                        cycleEvent = apdat_.frmGame_.TEv[0][0];
                    }
                    // (0,80)-(35,125) 砕かれる幹
                    if (j == 0) {
                        // Moving a piece down by cycleEvent and cutting its height by the same
                        // amount keeps its bottom fixed at y+80 while it sinks.
                        apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, x, y - 62 + 142 - 45 + cycleEvent, 0, 80, 35, 45 - cycleEvent);
                    }
                    if (j == 1) {
                        apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, x + 35, y - 62 + 142 - 45 + cycleEvent, 35, 80, 62, 45 - cycleEvent);
                    }
                    if (j == 2) {
                        apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, x + 35 + 62, y - 62 + 142 - 45 + cycleEvent, 97, 80, 64, 45 - cycleEvent);
                    }
                    if (j == 3) {
                        apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, x + 35 + 62 + 64, y - 62 + 142 - 45 + cycleEvent, 161, 80, 39, 45 - cycleEvent);
                    }
                    // The counter goes up on every call, so a negative starting value holds that
                    // column still for a few frames.
                    GameForm.EventGraphAnime[j]++;
                }
            } else if (TGraph == 1) {
                // Same sinking scheme as mode 0, with column widths 47, 50, 53 and 47 and a base 4
                // px lower.
                for (j = 0; j < 4; j++) {
                    int cycleEvent = 0;
                    if (GameForm.EventGraphAnime[j] >= 0) {
                        if (apdat_.frmGame_.TEv[0].Length > GameForm.EventGraphAnime[j] * 30 / 100) {
                            cycleEvent = apdat_.frmGame_.TEv[0][GameForm.EventGraphAnime[j] * 30 / 100];
                        } else {
                            cycleEvent = apdat_.frmGame_.TEv[0][apdat_.frmGame_.TEv[0].Length - 1];
                        }
                    } else {
                        cycleEvent = apdat_.frmGame_.TEv[0][0];
                    }
                    if (j == 0) {
                        apdat_.frmGame_.DrawImage(
                            g,
                            GameForm.imgEvent,
                            x,
                            134 + y - 62 + 12 - 45 + cycleEvent,
                            0,
                            80,
                            47,
                            45 - cycleEvent);
                        // Four 3x5 sprites under the first column drop through a 30-px cycle
                        // driven by EventJumpY modulo 30; the phase shifts 0, 15, 7 and 22 spread
                        // them apart.
                        apdat_.frmGame_.DrawImage(
                            g,
                            GameForm.imgEvent,
                            x + 22,
                            134 + y - 62 + 12 - 45 + cycleEvent + 27 + GameForm.EventJumpY % 30,
                            197,
                            80,
                            3,
                            5);
                        apdat_.frmGame_.DrawImage(
                            g,
                            GameForm.imgEvent,
                            x + 22,
                            134 + y - 62 + 12 - 45 + cycleEvent + 27 + (GameForm.EventJumpY + 15) % 30,
                            197,
                            80,
                            3,
                            5);
                        apdat_.frmGame_.DrawImage(
                            g,
                            GameForm.imgEvent,
                            x + 16,
                            134 + y - 62 + 12 - 45 + cycleEvent + 29 + (GameForm.EventJumpY + 7) % 30,
                            197,
                            80,
                            3,
                            5);
                        apdat_.frmGame_.DrawImage(
                            g,
                            GameForm.imgEvent,
                            x + 16,
                            134 + y - 62 + 12 - 45 + cycleEvent + 29 + (GameForm.EventJumpY + 22) % 30,
                            197,
                            80,
                            3,
                            5);
                    }
                    if (j == 1) {
                        apdat_.frmGame_.DrawImage(
                            g,
                            GameForm.imgEvent,
                            x + 47,
                            134 + y - 62 + 12 - 45 + cycleEvent,
                            47,
                            80,
                            50,
                            45 - cycleEvent);
                    }
                    if (j == 2) {
                        apdat_.frmGame_.DrawImage(
                            g,
                            GameForm.imgEvent,
                            x + 47 + 50,
                            134 + y - 62 + 12 - 45 + cycleEvent,
                            97,
                            80,
                            53,
                            45 - cycleEvent);
                    }
                    if (j == 3) {
                        apdat_.frmGame_.DrawImage(
                            g,
                            GameForm.imgEvent,
                            x + 47 + 50 + 53,
                            134 + y - 62 + 12 - 45 + cycleEvent,
                            150,
                            80,
                            47,
                            45 - cycleEvent);
                    }
                    GameForm.EventGraphAnime[j]++;
                }
                // In this mode EventJumpY is only a frame counter for the sprite cycle, not the
                // bounce height used in mode 0.
                GameForm.EventJumpY++;
            } else if (TGraph == 2) {
                // Mode 2 draws at fixed canvas coordinates and ignores x and y; EventHyouzyou
                // chooses between two strips, and any other value leaves only the backdrop.
                if (GameForm.EventHyouzyou == 1) {
                    apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 48, 113 + 2 * 1, 0, 80, 8 * 25, 16);
                } else if (GameForm.EventHyouzyou == 2) {
                    apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 48, 113, 0, 80 + 2 * 8, 8 * 25, 9 * 2);
                }
            }
            // Restores the clip to the whole canvas for later drawing.
            g.SetClip(0, 0, 240, 240);
        }

        // 機能:
        // - キー状態の変化からキーイベントを発生させる
        public void UpdateKey() {
            // キー状態によるイベント処理なし
            if (skipUpdateKey_) {
                // The skip lasts for a single call. Zeroing oldKey_ makes the next call treat
                // every key still held as newly pressed.
                skipUpdateKey_ = false;
                oldKey_ = 0;
                return;
            }
            Canvas cu = Canvas.GetInstance();
            int cc = 0;
            // Builds a mask in which bit ca is set when key 1<<ca is down; with ca below 32, ca &
            // 0x1f is just ca.
            for (int ca = 0; ca < 32; ca++) {
                // 仮想キー状態取得
                bool cb = cu.CheckKeyState(1 << ca);
                if (cb) {
                    cc = cc | (1 << (ca & 0x1f));
                }
            }
            // Edge detection runs in ascending bit order: a bit that becomes set sends type 3
            // (press), and one that becomes clear sends type 2 (release). With old 0b0100 and new
            // 0b0010, bit 1 sends a press and then bit 2 sends a release.
            for (int i = 0; i < 32; i++) {
                int type = -1;
                int param = -1;
                if ((cc & (1 << i)) != (oldKey_ & (1 << i))) {
                    if ((cc & (1 << i)) != 0) {
                        type = 3;
                        param = 1 << i;
                    } else {
                        type = 2;
                        param = 1 << i;
                    }
                }
                if (type != -1) {
                    ProcessEvent(type, param);
                }
            }
            // Stored so the next call can find edges.
            oldKey_ = cc;
        }

        // 機能:
        // - キー
        public void ProcessEvent(int type, int param) {
            // Every event clears the markers, whatever its type.
            GameView.ClearMarker();
            // Type 1 only resets KeyPress; UpdateKey never sends it.
            if (type == 1) {
                GameForm.KeyPress = 0;
            }
            if (type == 2) {
                // On release, the held flags for bits 1, 3 and 4 (params 2, 8 and 16) and for bit
                // 9 are cleared.
                GameForm.KeyPress = 0;
                if (param == 2) {
                    GameForm.KeyDown[1] = 0;
                }
                if (param == 8) {
                    GameForm.KeyDown[3] = 0;
                }
                if (param == 16) {
                    GameForm.KeyDown[4] = 0;
                }
                if (param == 1 << 9) {
                    GameForm.ScratchpadKeyDown = 0;
                }
                if (param == 1 << 20 || param == 1 << 5)
                {
                    // Releasing bit 20 or bit 5 runs SubKeyEvent with KeyFlag 107, but only when
                    // KeyNext107 and PanelMode are both 0. Exceptions are logged and not rethrown.
                    // KeyNext107 is cleared in every case, so setting it blocks exactly one such
                    // release.
                    if (GameForm.KeyNext107 == 0 && GameForm.PanelMode == 0) {
                        GameForm.KeyFlag = 107;
                        try {
                            SubKeyEvent();
                        } catch (System.Exception e) {
                            bririlin.unity.util.Log.Info(e);
                        }
                    }
                    GameForm.KeyNext107 = 0;
                }
            }
            if (type == 3) {
                // A press resets the key timing state, and then at most one of the checks below
                // matches, because param has a single bit set.
                GameForm.KeyFlag = 0;
                GameForm.KeyTime = 0;
                GameForm.KeyPress = 1;
                GameForm.KeyRunOK = 0;
                if (param == (1 << 17)) {
                    GameForm.KeyFlag = 1;
                }
                if (param == (1 << 18)) {
                    GameForm.KeyFlag = 2;
                }
                if (param == (1 << 19)) {
                    GameForm.KeyFlag = 3;
                }
                if (param == (1 << 16)) {
                    GameForm.KeyFlag = 4;
                }
                // With DebugMode[0] at 0, bits 2, 6, 8 and 4 work as second bindings for flags 1
                // to 4, and bit 5 works like bit 20 (flag 7).
                if (GameForm.DebugMode[0] == 0) {
                    if (param == (1 << 2)) {
                        GameForm.KeyFlag = 1;
                    }
                    if (param == (1 << 6)) {
                        GameForm.KeyFlag = 2;
                    }
                    if (param == (1 << 8)) {
                        GameForm.KeyFlag = 3;
                    }
                    if (param == (1 << 4)) {
                        GameForm.KeyFlag = 4;
                    }
                    if (param == (1 << 5)) {
                        GameForm.KeyFlag = 7;
                    }
                }
                if (param == (1 << 21)) {
                    GameForm.KeyFlag = 5;
                }
                if (param == (1 << 22)) {
                    GameForm.KeyFlag = 6;
                }
                if (param == (1 << 20)) {
                    GameForm.KeyFlag = 7;
                }
                if (param == (1 << 1))
                {
                    // Bits 1 and 3 are also tracked as held keys and stay set until their release
                    // clears them.
                    GameForm.KeyDown[1] = 1;
                }
                if (param == (1 << 3))
                {
                    GameForm.KeyDown[3] = 1;
                }
            }
        }
    }
}
