/*
 * Helper methods on the game form that act on shared static GameForm state. They cover: a loading
 * mode and counter; an integer angle and distance between two points; queuing into fixed-size slot
 * arrays for events and messages, where a zero entry marks a free slot; raising sales popularity
 * counters together with their bonus; wrapping dialogue text into paged lines in KaiwaLine; and
 * the daily refresh of the order list (the Zyuchu arrays), which is drawn from the Anken pool.
 */
using bririlin.unity.ui;
using bririlin.unity.util;
using java.lang;


namespace form
{
    public partial class GameForm : MyFormBase
    {
        public void NowLoadBar(int T_Mode)
        {
            // The static counter is shared by every form instance, while the mode is stored per
            // instance.
            GameForm.DDCount++;
            this.load_TMode = T_Mode;

        }
        /// <summary>
        /// Returns the direction from point 1 to point 2 in whole degrees, with the y difference
        /// negated so that screen-up counts as positive. If the two points are the same, it returns
        /// 0.
        /// </summary>
        public int Atan2(int tx1, int ty1, int tx2, int ty2)
        {
            int x = -tx1 + tx2;
            int y = -(-ty1 + ty2);
            int ret = 0;
            try
            {
                if (x == 0 && y == 0)
                {
                }
                else
                {

                    int px2 = x;
                    int py2 = y;
                    if (px2 < 0)
                    {
                        px2 = -px2;
                    }
                    if (py2 < 0)
                    {
                        py2 = -py2;
                    }
                    // The vector is scaled so that its larger component becomes ±15, keeping both
                    // table indices within 0..15. For example, dx=10, dy=-5 becomes x=15, y=-7
                    // (integer division truncates toward zero).
                    if (px2 >= py2)
                    {
                        x = x * 15 / px2;
                        y = y * 15 / px2;
                    }
                    else
                    {
                        x = x * 15 / py2;
                        y = y * 15 / py2;
                    }

                    // Each table entry is converted by 360/4096 and then mirrored into its
                    // quadrant: a in the first quadrant, 180-a in the second, 180+a in the third
                    // and 360-a in the fourth.
                    if (x >= 0 && y >= 0) { ret = atantbl[y, x] * 360 / 4096; }
                    else if (x < 0 && y >= 0) { ret = -atantbl[y, -x] * 360 / 4096 + 180; }
                    else if (x < 0 && y < 0) { ret = atantbl[-y, -x] * 360 / 4096 + 180; }
                    else if (x >= 0 && y < 0) { ret = -atantbl[-y, x] * 360 / 4096 + 360; }
                }
            }
            catch (System.Exception e)
            {
                // On failure, the scaled x and y are logged and the method returns 0.
                Log.Info(e);
                Log.Info("x=" + x + "y=" + y);
            }
            return ret;
        }
        /// <summary>
        /// Returns the Manhattan distance |dx|+|dy|, not the straight-line distance. For example,
        /// (0,0) to (3,-4) gives 7.
        /// </summary>
        public int Distan(int tx1, int ty1, int tx2, int ty2)
        {
            int ret = 0;
            int x = -tx1 + tx2;
            int y = -(-ty1 + ty2);
            if (x == 0 && y == 0)
            {
            }
            else
            {

                int px2 = x;
                int py2 = y;
                if (px2 < 0)
                {
                    px2 = -px2;
                }
                if (py2 < 0)
                {
                    py2 = -py2;
                }
                ret = px2 + py2;
            }
            return ret;
        }
        /// <summary>
        /// Fills the first slot whose EventMode is 0. When every slot is taken, the event is
        /// dropped without notice. A T_Mode of 0 leaves the slot still counting as free, so the
        /// next call overwrites it.
        /// </summary>
        public void AddEvent(int T_Mode, int T_Temp, int T_Temp2)
        {
            for (int i = 0; i < GameForm.EventMode.Length; i++)
            {
                if (GameForm.EventMode[i] == 0)
                {
                    GameForm.EventMode[i] = T_Mode;
                    GameForm.EventTemp[i] = T_Temp;
                    GameForm.EventTemp2[i] = T_Temp2;
                    break;
                }
            }
        }

        /// <summary>
        /// Raises the popularity counter at HanbaiEvent[t][2], capped at 20. The bonus then grows
        /// by as many percent as the counter actually rose after the cap. For example, old 18 plus
        /// 5 is capped at 20, so the bonus is multiplied by 102/100 (500 becomes 510). A negative
        /// TPlus lowers both values.
        /// </summary>
        public void AddHanbaiSendenNinki(int t, int TPlus)
        {
            if (cfg.MyConfig.PRINT)
            {
                Print("元 " + HanbaiBonus[t]);
            }
            int old = HanbaiEvent[t][2];
            HanbaiEvent[t][2] = HanbaiEvent[t][2] + TPlus;
            if (HanbaiEvent[t][2] >= 20)
            {
                HanbaiEvent[t][2] = 20;
            }
            int nw = HanbaiEvent[t][2];
            HanbaiBonus[t] = HanbaiBonus[t] * (100 + (nw - old)) / 100;
            if (cfg.MyConfig.PRINT)
            {
                Print("後 " + HanbaiBonus[t]);
            }
        }
        /// <summary>
        /// Same scheme as the method above, but on HanbaiEvent[t][3] with a cap of 30.
        /// </summary>
        public void AddHanbaiSyokaiNinki(int t, int TPlus)
        {
            if (cfg.MyConfig.PRINT)
            {
                Print("元 " + HanbaiBonus[t]);
            }
            int old = HanbaiEvent[t][3];
            HanbaiEvent[t][3] = HanbaiEvent[t][3] + TPlus;
            if (HanbaiEvent[t][3] >= 30)
            {
                HanbaiEvent[t][3] = 30;
            }
            int nw = HanbaiEvent[t][3];
            HanbaiBonus[t] = HanbaiBonus[t] * (100 + (nw - old)) / 100;
            if (cfg.MyConfig.PRINT)
            {
                Print("後 " + HanbaiBonus[t]);
            }
        }

        public void AddMessage(string TText)
        {
            this.AddMessage(TText, -1);
        }
        /// <summary>
        /// Uses the first slot whose MessageTime is 0, giving it 96 ticks of life and recording
        /// that value as its maximum. If all slots are busy, the message is lost. The one-argument
        /// overload passes -1 as the graphic.
        /// </summary>
        public void AddMessage(string TText, int TGraph)
        {
            for (int i = 0; i < GameForm.MessageTime.Length; i++)
            {
                if (GameForm.MessageTime[i] == 0)
                {
                    GameForm.MessageText[i] = TText;
                    GameForm.MessageTime[i] = 96;
                    GameForm.MessageMaxTime[i] = GameForm.MessageTime[i];
                    GameForm.MessageGraph[i] = TGraph;
                    break;
                }
            }
        }
        /// <summary>
        /// The name "-2" is a marker that the main overload replaces with a localized default name.
        /// Face and body are passed as -2 here, while the five-argument overload passes an empty
        /// name and -1 for both.
        /// </summary>
        public void AddKaiwa(string TK, int TModori)
        {
            this.AddKaiwa(TK, TModori, 1, 14, 4, "-2", -2, -2);
        }
        public void AddKaiwa(string TK, int TModori, int TWindow, int TWidth, int THeight)
        {
            AddKaiwa(TK, TModori, TWindow, TWidth, THeight, string.Empty, -1, -1);
        }

        public void AddKaiwa(string TK, int TModori, int TWindow, int TWidth, int THeight, string TName, int TFaceG, int TBodyG)
        {
            // The lock keeps two calls from interleaving while they rebuild the shared static
            // dialogue fields.
            lock (this.AddKaiwa_lock)
            {
                GameForm.KaiwaMax = 0;
                GameForm.KeyPress = 0;
                GameForm.KaiwaNextNews = -1;
                GameForm.KaiwaName = TName;
                if (GameForm.KaiwaName.Equals("-2"))
                {
                    GameForm.KaiwaName = LT("秘山ひしょ子");
                }
                GameForm.KaiwaFaceG = TFaceG;
                GameForm.KaiwaBodyG = TBodyG;

                GameForm.KaiwaLine = new string[80];
                int i = 0;
                int j = 0;
                int TA = 0;
                int K = 0;
                int KK = 0;
                int UseSpuce = 0;

                // Outside Japanese mode, text that contains a space is wrapped at word boundaries,
                // and the line width is widened by 2 units.
                if (!Jp())
                {
                    if (TK.IndexOf(" ") >= 0)
                    {
                        UseSpuce = 1;
                    }
                }

                if (!Jp())
                {
                    TWidth += 2;
                }
                // Walks through the text one character at a time. j marks the start of the line
                // being built, and TA marks the last space seen in it.
                while (K == 0)
                {
                    if (i >= StringEx.Length(TK))
                    {
                        GameForm.KaiwaLine[GameForm.KaiwaMax++] = StringEx.SubstringJ(TK, j, i);
                        K = 1;
                    }
                    else
                    {
                        if (UseSpuce == 1)
                        {
                            if (StringEx.SubstringJ(TK, i, i + 1).Equals(" "))
                            {
                                TA = i;
                            }
                        }
                        // A "|" in the text forces a line break, and the character itself is not
                        // copied.
                        if (StringEx.SubstringJ(TK, i, i + 1).Equals("|"))
                        {
                            GameForm.KaiwaLine[GameForm.KaiwaMax++] = StringEx.SubstringJ(TK, j, i);
                            j = i + 1;
                            TA = 0;
                        }
                        else if (StringEx.SubstringJ(TK, i, i + 1).Equals("/"))
                        {
                            GameForm.KaiwaLine[GameForm.KaiwaMax++] = StringEx.SubstringJ(TK, j, i);
                            if (GameForm.KaiwaMax % THeight != 0)
                            {
                                KK = THeight - GameForm.KaiwaMax % THeight;
                                for (int k = 0; k < KK; k++)
                                {
                                    GameForm.KaiwaLine[GameForm.KaiwaMax++] = string.Empty;
                                }
                            }
                            j = i + 1;
                            TA = 0;
                        }
                        else if (GameForm.font.StringWidth(StringEx.SubstringJ(TK, j, i)) >= TWidth * 12)
                        {
                            // When the text overshoots, the break falls at the last space if word
                            // wrapping is on. Otherwise the line is cut one character early and
                            // that character starts the next line. The check j != 0 means the
                            // first line never breaks at a space.
                            if (GameForm.font.StringWidth(StringEx.SubstringJ(TK, j, i)) > TWidth * 12)
                            {
                                if (UseSpuce == 1 && TA > 0 && j != 0)
                                {
                                    GameForm.KaiwaLine[GameForm.KaiwaMax++] = StringEx.SubstringJ(TK, j, TA);
                                    j = TA + 1;
                                    TA = 0;
                                }
                                else
                                {
                                    GameForm.KaiwaLine[GameForm.KaiwaMax++] = StringEx.SubstringJ(TK, j, i - 1);
                                    j = i - 1;
                                    TA = 0;
                                }
                            }
                            else if (UseSpuce == 1 && TA > 0 && j != 0)
                            {
                                GameForm.KaiwaLine[GameForm.KaiwaMax++] = StringEx.SubstringJ(TK, j, TA);
                                j = TA + 1;
                                TA = 0;
                            }
                            else
                            {
                                GameForm.KaiwaLine[GameForm.KaiwaMax++] = StringEx.SubstringJ(TK, j, i);
                                j = i;
                                TA = 0;
                            }
                        }
                    }
                    i++;
                }
                // THeight blank lines are written after the last line without advancing KaiwaMax.
                // All lines, padding and these trailing blanks must fit within the 80 entries.
                for (int k = 0; k < THeight; k++)
                {
                    GameForm.KaiwaLine[GameForm.KaiwaMax + k] = string.Empty;
                }
                GameForm.KaiwaPage = 0;
                GameForm.KaiwaMoforiForm = TModori;
                // Only a TWindow of 1 switches the form into mode 14. Any other value leaves
                // ModeForm unchanged.
                if (TWindow == 1)
                {
                    GameForm.ModeForm = 14;
                }
            }
        }
        /// <summary>
        /// Performs a daily refresh: existing orders count down their remaining days, and then new
        /// ones are drawn from unused Anken entries.
        /// </summary>
        public void CallZyuchuList()
        {
            GameForm.ZyuchuMax = 0;
            for (int i = 0; i < GameForm.ZyuchuEnabled.Length; i++)
            {
                // An order that already has 0 days left is disabled on this call rather than
                // counting down below 0.
                if (GameForm.ZyuchuEnabled[i] == 1)
                {
                    if (GameForm.ZyuchuNokoriDay[i] > 0)
                    {
                        GameForm.ZyuchuNokoriDay[i]--;
                    }
                    else
                    {
                        GameForm.ZyuchuEnabled[i] = 0;
                    }
                }
            }
            GameForm.ZyuchuMax = 0;
            for (int i = 0; i < GameForm.ZyuchuEnabled.Length; i++)
            {
                if (GameForm.ZyuchuEnabled[i] == 0)
                {
                    continue;
                }
                GameForm.ZyuchuMax++;
            }
            // The fewer orders are open, the more are added: 3 when fewer than 2 are open,
            // 1+Rndm(2) for 2–3, Rndm(2) for 4–5, and none for 6 or more.
            int L = 0;
            if (GameForm.ZyuchuMax < 2)
            {
                L = 3;
            }
            else if (GameForm.ZyuchuMax < 4)
            {
                L = 1 + Rndm(2);
            }
            else if (GameForm.ZyuchuMax < 6)
            {
                L = Rndm(2);
            }
            // Anken entries are marked as unavailable if an enabled order already uses them, or if
            // their office level is above KaishaOffice.
            int[] usedAnken = new int[GameForm.AnkenMax];
            for (int i = 0; i < GameForm.ZyuchuEnabled.Length; i++)
            {
                if (GameForm.ZyuchuEnabled[i] > 0)
                {
                    usedAnken[GameForm.ZyuchuAnken[i]]++;
                }
            }
            for (int i = 0; i < GameForm.AnkenMax; i++)
            {
                if (GameForm.AnkenOffice[i] <= GameForm.KaishaOffice)
                {
                    continue;
                }
                usedAnken[i]++;
            }
            for (int m = 0; m < L; m++)
            {
                int n = -1;
                // Takes the first free order slot. If there is none, this round adds nothing.
                for (int i = 0; i < GameForm.ZyuchuEnabled.Length; i++)
                {
                    if (GameForm.ZyuchuEnabled[i] == 0)
                    {
                        n = i;
                        break;
                    }
                }
                int jj = 0;
                int[] ee = new int[GameForm.AnkenMax];
                for (int i = 0; i < GameForm.AnkenMax; i++)
                {
                    if (usedAnken[i] == 0)
                    {
                        ee[jj++] = i;
                    }
                }
                int p = -1;
                if (jj > 0)
                {
                    // Picks one unmarked Anken entry at random. Marking it right away keeps it
                    // from being picked twice in the same call.
                    p = ee[Rndm(jj)];
                }
                if (n >= 0)
                {
                    if (p >= 0)
                    {
                        usedAnken[p]++;

                        GameForm.ZyuchuEnabled[n] = 1;
                        GameForm.ZyuchuAnken[n] = p;
                        // The reward is the base plus Rndm(3)*100, unless one of the successive
                        // rolls replaces it with 200%, 160% or 130% of the base. The first roll
                        // that hits wins, and the random extra is then dropped.
                        GameForm.ZyuchuHousyu[n] = GameForm.AnkenHousyu[GameForm.ZyuchuAnken[n]] + Rndm(3) * 100;
                        if (Rndm(10) == 0)
                        {
                            GameForm.ZyuchuHousyu[n] = GameForm.AnkenHousyu[GameForm.ZyuchuAnken[n]] * 200 / 100;
                        }
                        else if (Rndm(5) == 0)
                        {
                            GameForm.ZyuchuHousyu[n] = GameForm.AnkenHousyu[GameForm.ZyuchuAnken[n]] * 160 / 100;
                        }
                        else if (Rndm(5) == 0)
                        {
                            GameForm.ZyuchuHousyu[n] = GameForm.AnkenHousyu[GameForm.ZyuchuAnken[n]] * 130 / 100;
                        }
                        // Deadline, remaining days and the four parameters are copied from the
                        // chosen Anken entry.
                        GameForm.ZyuchuSimekiri[n] = GameForm.AnkenSimekiri[GameForm.ZyuchuAnken[n]];
                        GameForm.ZyuchuNokoriDay[n] = GameForm.AnkenNokoriDay[GameForm.ZyuchuAnken[n]];
                        GameForm.ZyuchuPara[n][0] = GameForm.AnkenPara[GameForm.ZyuchuAnken[n]][0];
                        GameForm.ZyuchuPara[n][1] = GameForm.AnkenPara[GameForm.ZyuchuAnken[n]][1];
                        GameForm.ZyuchuPara[n][2] = GameForm.AnkenPara[GameForm.ZyuchuAnken[n]][2];
                        GameForm.ZyuchuPara[n][3] = GameForm.AnkenPara[GameForm.ZyuchuAnken[n]][3];
                    }
                }
            }
        }

        public void CommonCode(int TIndex)
        {
            // Delegates to the three-argument overload with both extra values set to 0.
            this.CommonCode(TIndex, 0, 0);
        }
    }
}
