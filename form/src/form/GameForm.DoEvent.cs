/*
 * Turns queued game events into dialogue and state changes, then runs a timed marker animation for
 * one form screen. The first part scans EventMode for a pending slot. It handles that single slot
 * only while ModeForm and MainMode are both 0. The slot's parameters come from EventTemp and
 * EventTemp2, and the code value picks a handler. Each handler builds text for AddKaiwa and sets
 * follow-up fields such as KaiwaNextAction, ModeForm or ZinkoHenka, which other code acts on after
 * the dialogue; the slot is then cleared and EventMax recounted. The second part runs whenever
 * ModeForm is 43, advancing counters on pages 3 and 4 that emit, move and land markers. Both parts
 * share state through the class's fields rather than return values.
 */
using System;
using java.lang;
namespace form
{
    public partial class GameForm : MyFormBase
    {
        /// <summary>
        /// Takes no arguments and returns nothing; every effect is a field write or a call such as
        /// AddKaiwa, so callers see the result only through the class's state afterwards.
        /// </summary>
        public void DoEvent()
        {
            // i, j and l are scratch variables reused by many branches with different meanings.
            // Depending on the branch, j holds a running maximum index, an award category, a
            // salary total or a milestone count, so a value left in j by one step must not be
            // relied on in another.
            int i, j, k, l;
            // Slots are scanned from index 0 upward, and handling ends with break. The
            // lowest-indexed pending slot is therefore served first, and at most one event is
            // processed per call.
            for (k = 0; k < EventMode.Length; k++)
            {
                // A pending slot is skipped, not discarded, while any form or main mode is active.
                // It stays set and is picked up by a later call once both fields return to 0.
                if (EventMode[k] > 0 && ModeForm == 0 && MainMode == 0)
                {
                    // The slot's parameters are copied into the shared fields EventSuzi and
                    // EventSuzi2 before dispatch. The handlers below and any follow-up code run
                    // after the dialogue read the same values; what they mean depends on the event
                    // code.
                    EventSuzi = EventTemp[k];
                    EventSuzi2 = EventTemp2[k];
                    // Event code 1 reports the end of the current development run, and KikakuMode
                    // picks the kind of work. Modes 5, 7 and 8 each give a fixed message plus a
                    // KaiwaNextAction; any other value finishes a game title.
                    if (EventMode[k] == 1)
                    {
                        // Every enabled human gets CallBallEnd with argument 2 before any message
                        // is queued, whichever branch below runs.
                        for (i = 0; i < HumanMax; i++)
                        {
                            if (HumanEnabled[i] > 0)
                            {
                                CallBallEnd(i, 2);
                            }
                        }
                        if (KikakuMode == 5)
                        {
                            // The project name is found in two hops, ZyuchuAnken[KikakuZyuchu] and
                            // then AnkenName. KaiwaNextAction 3 tells later code what to do once
                            // this dialogue closes.
                            string kaiwa = bririlin.unity.util.StringUtil.Replace(LT("受注開発していた、|<0>が完成しました。さっそく納品しましょう。"), AnkenName[ZyuchuAnken[KikakuZyuchu]]);
                            AddKaiwa(kaiwa, 0);
                            KaiwaNextAction = 3;
                        }
                        else if (KikakuMode == 7)
                        {
                            // Mode 7 announces the first half of hardware development with action
                            // 30; mode 8 below announces completion with action 27.
                            AddKaiwa(LT("自社ハード開発の前半工程が完了しました!!/これから後半工程に入ります。"), 0);
                            KaiwaNextAction = 30;
                        }
                        else if (KikakuMode == 8)
                        {
                            string kaiwa = LT("ついに自社ハードが完成しました!!あとは名前をつければ出荷が開始されます。/自社ハードは販売終了がありませんし、ゲームソフトを発売すればハードの出荷数も延びます。");
                            AddKaiwa(kaiwa, 0);
                            KaiwaNextAction = 27;
                        }
                        else
                        {
                            // GameIndex is the slot the finished title will occupy: the first
                            // index whose GameEnabled entry is 0. A value of -1 means every slot
                            // is in use.
                            GameIndex = -1;
                            for (i = 0; i < GameEnabled.Length; i++)
                            {
                                if (GameEnabled[i] == 0)
                                {
                                    GameIndex = i;
                                    break;
                                }
                            }
                            // With no free slot, the slot with the smallest GameDay is recycled.
                            // All indices go into List, an insertion sort orders them by ascending
                            // GameDay, and List[0] is taken. For GameDay {300, 120, 450}, List
                            // becomes {1, 0, 2} and slot 1 is reused. The sort swaps only on a
                            // strict less-than, so among equal days the lowest index wins.
                            if (GameIndex == -1)
                            {
                                ListMax = 0;
                                for (i = 0; i < GameEnabled.Length; i++)
                                {
                                    List[ListMax++] = i;
                                }
                                // Insertion sort: element i walks left past each neighbour with a
                                // larger GameDay and stops at the first neighbour that is not
                                // larger.
                                for (i = 0; i < ListMax; i++)
                                {
                                    for (j = i; j > 0; j--)
                                    {
                                        if (GameDay[List[j]] < GameDay[List[j - 1]])
                                        {
                                            l = List[j - 1];
                                            List[j - 1] = List[j];
                                            List[j] = l;
                                        }
                                        else
                                        {
                                            break;
                                        }
                                    }
                                }
                                GameIndex = List[0];
                                // The recycled slot is marked free before its title and other data
                                // are written.
                                GameEnabled[GameIndex] = 0;
                            }
                            // KikakuSeries -1 means a new title rather than a sequel. The default
                            // name is numbered from KikakuProject + 1, so project 0 yields number
                            // 1.
                            if (KikakuSeries == -1)
                            {
                                GameTitle[GameIndex] = bririlin.unity.util.StringUtil.Replace(LT("ゲーム 第<0>作"), JString.ValueOf(KikakuProject + 1));
                            }
                            else
                            {
                                // A sequel takes its base name from GameSeriesMoto and appends the
                                // number GameSeriesTime + 2, so a series whose count is 0 gets the
                                // suffix 2.
                                string title = GameSeriesMoto[KikakuSeries];
                                int seriesNo = GameSeriesTime[KikakuSeries] + 2;
                                // Without a base name, a placeholder name is used. Any null
                                // GameHardName or GameSeriesMoto entry for this series is filled
                                // with placeholder text, so later reads of those entries find a
                                // string.
                                if (title == null)
                                {
                                    title = LT("続編のｹﾞｰﾑ");
                                    if (GameHardName[KikakuSeries] == null)
                                    {
                                        GameHardName[KikakuSeries] = LT("ﾊｰﾄﾞ名");
                                    }
                                    if (GameSeriesMoto[KikakuSeries] == null)
                                    {
                                        GameSeriesMoto[KikakuSeries] = LT("ｼﾘｰｽﾞ元名");
                                    }
                                }
                                // The title is fitted to 84 pixels by dropping characters from the
                                // end. Attempt i keeps the substring from 0 to Length - i and
                                // appends the number; the first attempt whose font.StringWidth is
                                // at most 84 is used. For a ten-character name, i = 0 tries all
                                // ten characters, i = 1 tries nine, and so on. If even one
                                // character plus the number is too wide, the loop ends with title
                                // unchanged and no number appended.
                                for (i = 0; i < StringEx.Length(title); i++)
                                {
                                    if (font.StringWidth(StringEx.SubstringJ(title, 0, (StringEx.Length(title) - i)) + seriesNo) <= 84)
                                    {
                                        title = StringEx.SubstringJ(title, 0, (StringEx.Length(title) - i)) + seriesNo;
                                        break;
                                    }
                                }
                                GameTitle[GameIndex] = title;
                            }
                            // addType is the second AddKaiwa argument: 17, unless the bug phase
                            // starts below, where it becomes 0. StatusX is set to 1 for every
                            // title completion.
                            int addType = 17;
                            StatusX = 1;
                            // With KikakuPara[4] at 0, mode 0 is promoted to 1, so the finishing
                            // branch below runs straight away instead of the bug phase.
                            if (KikakuPara[4] == 0 && KikakuMode == 0)
                            {
                                KikakuMode = 1;
                            }
                            string kaiwa;
                            // KikakuMode 0 is the first completion of a title. It announces
                            // completion and, when KikakuPara[4] is positive, switches to mode 1
                            // instead of finishing.
                            if (KikakuMode == 0)
                            {
                                if (KikakuSeries == -1)
                                {
                                    kaiwa = LT("開発中のゲームが完成しました。");
                                }
                                else
                                {
                                    kaiwa = bririlin.unity.util.StringUtil.Replace(LT("『<0>』の続編の開発が完了しました。"), GameTitle[KikakuSeries]);
                                }
                                // Mode 1 is the bug phase named in the message text. The title is
                                // not finalised here; a later code-1 event with KikakuMode 1 goes
                                // through the finishing branch.
                                if (KikakuPara[4] >= 1)
                                {
                                    KikakuMode = 1;
                                    addType = 0;
                                    // HelpTalk entries act as one-shot flags. Index 5 selects the
                                    // long explanation the first time and the short reminder
                                    // afterwards.
                                    if (HelpTalk[5] == 0)
                                    {
                                        HelpTalk[5] = 1;
                                        kaiwa = kaiwa + LT("/これから開発中に発生していたバグ取り作業に入ります。/バグは消すたびに研究データが手に入り、社員のﾚﾍﾞﾙｱｯﾌﾟなどに使えます。/また開発中のゲーム情報の画面からバグが残っていても出荷することができます。");
                                    }
                                    else
                                    {
                                        kaiwa = kaiwa + LT("/これからバグ取り作業に入りますが、途中でも出荷できます。");
                                    }
                                }
                            }
                            else
                            {
                                // The finishing branch numbers the new title GameMax + 1, since
                                // GameMax counts earlier titles; a sequel names the game in slot
                                // KikakuSeries instead.
                                if (KikakuSeries == -1)
                                {
                                    if (GameMax == 0)
                                    {
                                        kaiwa = LT("記念すべき１作品目のゲームソフトがついに完成しました!!");
                                    }
                                    else
                                    {
                                        kaiwa = bririlin.unity.util.StringUtil.Replace(LT("<0>作品目のゲームソフトがついに完成しました!!"), JString.ValueOf(GameMax + 1));
                                    }
                                }
                                else
                                {
                                    kaiwa = bririlin.unity.util.StringUtil.Replace(LT("開発中だった|『<0>』の続編が|ついに完成しました!!"), GameTitle[KikakuSeries]);
                                }
                                // NewParaBest is rebuilt with seven zero entries each time.
                                // KaishaParaBest keeps the highest value seen per parameter. A new
                                // record is flagged only when GameMax is at least 1, so the first
                                // title sets records silently. KaishaParaBest must be no longer
                                // than KikakuPara or seven.
                                NewParaBest = new int[7];
                                for (i = 0; i < KaishaParaBest.Length; i++)
                                {
                                    if (KaishaParaBest[i] < KikakuPara[i])
                                    {
                                        KaishaParaBest[i] = KikakuPara[i];
                                        if (GameMax >= 1)
                                        {
                                            NewParaBest[i] = 1;
                                        }
                                    }
                                }
                                // Index 0 of ZisyaSyain is skipped and negative entries are
                                // ignored. Each other assigned staff member gets a HumanWait of 30
                                // through SyainHuman.
                                for (i = 1; i < KaishaZisyaMax; i++)
                                {
                                    if (ZisyaSyain[i] >= 0)
                                    {
                                        HumanWait[SyainHuman[ZisyaSyain[i]]] = 30;
                                    }
                                }
                                // j becomes the index of the largest of the first four parameters.
                                // The strict comparison keeps the earlier index on ties: for {40,
                                // 55, 55, 10}, j is 1.
                                j = 0;
                                for (i = 0; i < 4; i++)
                                {
                                    if (KikakuPara[i] > KikakuPara[j])
                                    {
                                        j = i;
                                    }
                                }
                                // The top parameter picks one of four appended remarks: up to 30,
                                // up to 60, up to 100, or above 100. A top value of 75 selects the
                                // third.
                                if (KikakuPara[j] <= 30)
                                {
                                    kaiwa = kaiwa + bririlin.unity.util.StringUtil.Replace(LT("/今回は<0>が高いものの、全体は低調です…"), ParaName[j]);
                                }
                                else if (KikakuPara[j] <= 60)
                                {
                                    kaiwa = kaiwa + bririlin.unity.util.StringUtil.Replace(LT("/今回は<0>が高くて良い傾向です。"), ParaName[j]);
                                }
                                else if (KikakuPara[j] <= 100)
                                {
                                    kaiwa = kaiwa + bririlin.unity.util.StringUtil.Replace(LT("/今回は<0>が高く期待が持てるんじゃないでしょうか。"), ParaName[j]);
                                }
                                else
                                {
                                    kaiwa = kaiwa + bririlin.unity.util.StringUtil.Replace(LT("/今回は<0>が高く殿堂入りが期待できます!!"), ParaName[j]);
                                }
                                // The combination type comes from the KumiZyanruNaiyo table,
                                // indexed through ZyanruPoint and NaiyoPoint. Types 1 and 3 add no
                                // remark, 2 adds a positive one, and 4 and 5 add cautionary ones.
                                int kumiawaseType = KumiZyanruNaiyo[ZyanruPoint[KikakuZyanru]][NaiyoPoint[KikakuNaiyo]];
                                if (kumiawaseType == 1)
                                {
                                }
                                else if (kumiawaseType == 2)
                                {
                                    kaiwa = kaiwa + LT("/組み合わせの良さは売上にも大きくプラスしそうですよ!!");
                                }
                                else if (kumiawaseType == 3)
                                {
                                }
                                else if (kumiawaseType == 4)
                                {
                                    kaiwa = kaiwa + LT("/組み合わせの悪さは売上げに影響が出てしまうかもしれません…");
                                }
                                else if (kumiawaseType == 5)
                                {
                                    kaiwa = kaiwa + LT("/組み合わせの奇抜さはどこまで受け入れられるか不安ですね…");
                                }
                                KikakuMode = 2;
                            }
                            // One AddKaiwa call serves both the mode-0 and finishing branches, so
                            // the headline and any appended remarks appear as one dialogue with
                            // the addType chosen above.
                            AddKaiwa(kaiwa, addType);
                        }
                    }
                    // Event code 2 opens a presentation sequence. FormTime and the HardHappyou and
                    // DexPanel fields are reset and the opening line is stored. EventSuzi2 then
                    // selects 0 for a hardware announcement or 1 for the award ceremony.
                    if (EventMode[k] == 2)
                    {
                        FormTime = 0;
                        HardHappyouMode = 0;
                        HardHappyouOpen = 0;
                        HardHappyouHand = 0;
                        DexPanelMode = 0;
                        DexPanelTime = 0;
                        HardHappyouMemo = LT("みなさん、こんにちは");
                        if (EventSuzi2 == 0)
                        {
                            // For an announcement, EventSuzi is the hardware slot. It is marked 2
                            // and stamped with the current TimeDay, and KaiwaNextAction 6 leads to
                            // the presentation after the dialogue.
                            DexIndex = 0;
                            HardIndex = EventSuzi;
                            HardEnabled[HardIndex] = 2;
                            HardDay[HardIndex] = TimeDay;
                            string kaiwa = bririlin.unity.util.StringUtil.Replace(LT("なんと、|<0>社が新しいハードを発表するという情報が入ってきました。/さっそく発表会場に足を運んでみましょう!!"), MakerName(HardMaker[HardIndex]));
                            AddKaiwa(kaiwa, 0);
                            KaiwaNextAction = 6;
                        }
                        else if (EventSuzi2 == 1)
                        {
                            // Each of the five award entries starts negative, as
                            // -(Rndm(TaisyoMotoCorpMax) + 1), so it cannot be mistaken for a game
                            // slot. Only entries later replaced by a value of 0 or more count as
                            // this company's wins.
                            DexIndex = 1;
                            for (i = 0; i < 5; i++)
                            {
                                DexZyusyoGame[i] = -(Rndm(TaisyoMotoCorpMax) + 1);
                            }
                            // Candidates are enabled games released in the current year, where the
                            // year is day / 48 + 1. With TimeDay 100 the year is 3, so GameDay 96
                            // qualifies and GameDay 95 (year 2) does not.
                            ListMax = 0;
                            for (i = 0; i < GameEnabled.Length; i++)
                            {
                                if (GameEnabled[i] >= 1 && TimeDay / 48 + 1 == GameDay[i] / 48 + 1)
                                {
                                    List[ListMax++] = i;
                                }
                            }
                            // tyousyugumi and tyousyuPoint are indexed by game slot and sized 32,
                            // so game slot numbers must stay below 32. tyousyugumi marks games
                            // that have already won a category.
                            int[] tyousyugumi = new int[32];
                            int[] tyousyuPoint = new int[32];
                            // The entry list is reset to the base count of corporations. Each
                            // candidate title is then added under KaishaName before any winner is
                            // picked.
                            TaisyoCorpMax = TaisyoMotoCorpMax;
                            if (cfg.MyConfig.PRINT)
                            {
                                Print("ゲームデックス候補--");
                            }
                            for (i = 0; i < ListMax; i++)
                            {
                                if (cfg.MyConfig.PRINT)
                                {
                                    Print(GameTitle[List[i]] + " " + GamePara[List[i]][0] + " " + GamePara[List[i]][1] + " " + GamePara[List[i]][2] + " " + GamePara[List[i]][3]);
                                }
                                AddTaisyoCorp(GameTitle[List[i]], KaishaName);
                            }
                            // Categories are decided from 4 down to 0. Higher categories choose
                            // first, and a game that has won, with tyousyugumi set, is excluded
                            // from every later category.
                            for (j = 4; j >= 0; j--)
                            {
                                int tyousyuMax = 0;
                                int[] tyousyu = new int[32];
                                tyousyuPoint = new int[32];
                                for (i = 0; i < ListMax; i++)
                                {
                                    if (tyousyugumi[List[i]] == 0)
                                    {
                                        int kumiawaseType = KumiZyanruNaiyo[ZyanruPoint[GameZyanru[List[i]]]][NaiyoPoint[GameNaiyo[List[i]]]];
                                        // Category 4 needs at least 160 in parameters 0 and 1, at
                                        // least 150 in parameters 2 and 3, and combination type 1,
                                        // 2 or 5. The ranking score is parameter 0 + parameter 1.
                                        if (j == 4 && GamePara[List[i]][0] >= 160 && GamePara[List[i]][1] >= 160 && GamePara[List[i]][2] >= 150 && GamePara[List[i]][3] >= 150)
                                        {
                                            if (kumiawaseType == 1 || kumiawaseType == 2 || kumiawaseType == 5)
                                            {
                                                tyousyuPoint[List[i]] = GamePara[List[i]][0] + GamePara[List[i]][1];
                                                tyousyu[tyousyuMax] = i;
                                                tyousyuMax++;
                                            }
                                        }
                                        // Category 3 needs parameter 0 at 100 or more and any of
                                        // parameters 1 to 3 at 90 or more. It is scored by
                                        // parameter 0 + parameter 1.
                                        if (j == 3 && GamePara[List[i]][0] >= 100)
                                        {
                                            if (GamePara[List[i]][1] >= 90 || GamePara[List[i]][2] >= 90 || GamePara[List[i]][3] >= 90)
                                            {
                                                tyousyuPoint[List[i]] = GamePara[List[i]][0] + GamePara[List[i]][1];
                                                tyousyu[tyousyuMax] = i;
                                                tyousyuMax++;
                                            }
                                        }
                                        // Category 2 is open only once EventCall[23] is positive,
                                        // which happens from the second ceremony on because the
                                        // counter is incremented below. It takes type-3
                                        // combinations with parameter 0 or 1 at 25 or less, or
                                        // type-4 combinations with either at 30 or less or a
                                        // Rndm(10) of 0. The score is the negated sum, so the
                                        // lowest sum ranks first.
                                        if (EventCall[23] > 0 && j == 2)
                                        {
                                            if ((kumiawaseType == 3 && (GamePara[List[i]][0] <= 25 || GamePara[List[i]][1] <= 25)) || (kumiawaseType == 4 && (GamePara[List[i]][0] <= 30 || GamePara[List[i]][1] <= 30 || Rndm(10) == 0)))
                                            {
                                                tyousyuPoint[List[i]] = -(GamePara[List[i]][0] + GamePara[List[i]][1]);
                                                tyousyu[tyousyuMax] = i;
                                                tyousyuMax++;
                                            }
                                        }
                                        // Category 1 needs parameter 1 at 30 or more and parameter
                                        // 3 at 50 or more, scored by their sum. Category 0 applies
                                        // the same rule to parameters 0 and 2.
                                        if (j == 1 && GamePara[List[i]][1] >= 30 && GamePara[List[i]][3] >= 50)
                                        {
                                            tyousyuPoint[List[i]] = GamePara[List[i]][1] + GamePara[List[i]][3];
                                            tyousyu[tyousyuMax] = i;
                                            tyousyuMax++;
                                        }
                                        if (j == 0 && GamePara[List[i]][0] >= 30 && GamePara[List[i]][2] >= 50)
                                        {
                                            tyousyuPoint[List[i]] = GamePara[List[i]][0] + GamePara[List[i]][2];
                                            tyousyu[tyousyuMax] = i;
                                            tyousyuMax++;
                                        }
                                    }
                                }
                                // tyousyu holds positions in List. An insertion sort orders them
                                // by descending score and keeps List order on ties. In category 2,
                                // sums 40 and 25 give scores -40 and -25, so the game with sum 25
                                // wins.
                                if (tyousyuMax > 0)
                                {
                                    for (i = 0; i < tyousyuMax; i++)
                                    {
                                        for (int n = i; n > 0; n--)
                                        {
                                            if (tyousyuPoint[List[tyousyu[n]]] > tyousyuPoint[List[tyousyu[(n - 1)]]])
                                            {
                                                l = tyousyu[n - 1];
                                                tyousyu[n - 1] = tyousyu[n];
                                                tyousyu[n] = l;
                                            }
                                            else
                                            {
                                                break;
                                            }
                                        }
                                    }
                                    // The winner is marked so that lower categories skip it, and
                                    // it is recorded as DexZyusyoGame[j]. A category with no
                                    // qualifier keeps its negative entry.
                                    tyousyugumi[List[tyousyu[0]]] = 1;
                                    DexZyusyoGame[j] = List[tyousyu[0]];
                                }
                            }
                            // For each category this company won, the prize TaisyoSyokin[i] is
                            // added to KaiwaNextShikin and the five-entry history is shifted
                            // right. j = 0..3 copies index 3 to 4, then 2 to 3, 1 to 2 and 0 to 1,
                            // working from the top so no entry is overwritten before it is copied.
                            // The oldest entry drops out, and the new year and title go into index
                            // 0.
                            for (i = 0; i < 5; i++)
                            {
                                if (DexZyusyoGame[i] >= 0)
                                {
                                    KaiwaNextShikin += TaisyoSyokin[i];
                                    KaiwaNextShikinMode = 0;
                                    for (j = 0; j < 4; j++)
                                    {
                                        TaisyoZyusyoYear[i][(5 - j - 1)] = TaisyoZyusyoYear[i][(5 - j - 2)];
                                        TaisyoZyusyoName[i][(5 - j - 1)] = TaisyoZyusyoName[i][(5 - j - 2)];
                                    }
                                    TaisyoZyusyoYear[i][0] = TimeDay / 48 + 1;
                                    TaisyoZyusyoName[i][0] = GameTitle[DexZyusyoGame[i]];
                                    TaisyoZyusyoMax[i]++;
                                }
                            }
                            // EventCall[23] counts the ceremonies held; a positive count is what
                            // unlocks category 2 in later years.
                            EventCall[23]++;
                            string kaiwa = LT("いよいよ日本ゲーム発展大賞の時期になりました。/今年発売されたゲームソフトに対して、いくつかの賞が設定されています。");
                            // With no entries, the dialogue ends without setting KaiwaNextAction.
                            // Otherwise KaishaName and the entry count fill the two placeholders
                            // through a tab-joined string, and action 6 leads to the venue.
                            if (ListMax == 0)
                            {
                                kaiwa = kaiwa + LT("/しかし今年は自社からのエントリーは無かったようです…来年に期待しましょう。");
                            }
                            else
                            {
                                string s = KaishaName + "\t" + ListMax;
                                kaiwa = kaiwa + bririlin.unity.util.StringUtil.Replace(LT("/<0>からは<1>作がエントリーされたようです。|受賞できるか楽しみですね!!/さあ会場に足を運んでみましょう。"), s);
                                KaiwaNextAction = 6;
                            }
                            AddKaiwa(kaiwa, 0);
                        }
                    }
                    // Event code 3 resolves a recruitment drive. BosyuKetteiIndex sets KoyoNum,
                    // the number of draw attempts, and pointmatch, the SyainBosyuPoint band aimed
                    // at. Index 0 gives 2 + Rndm(2) attempts at band 0; index 3 gives 5 + Rndm(2)
                    // attempts at band 2 + Rndm(2). An index above 5 leaves zero attempts.
                    if (EventMode[k] == 3)
                    {
                        int tyousyuMax;
                        int[] tyousyu = new int[SyainMax];
                        int[] tyousyugumi = new int[SyainMax];
                        int KoyoNum = 0;
                        int pointmatch = 0;
                        if (BosyuKetteiIndex == 0)
                        {
                            KoyoNum = 2 + Rndm(2);
                            pointmatch = 0;
                        }
                        else if (BosyuKetteiIndex == 1)
                        {
                            KoyoNum = 4 + Rndm(2);
                            pointmatch = 0;
                        }
                        else if (BosyuKetteiIndex == 2)
                        {
                            KoyoNum = 4 + Rndm(2);
                            pointmatch = 1;
                        }
                        else if (BosyuKetteiIndex == 3)
                        {
                            KoyoNum = 5 + Rndm(2);
                            pointmatch = 2 + Rndm(2);
                        }
                        else if (BosyuKetteiIndex == 4)
                        {
                            KoyoNum = 6 + Rndm(3);
                            pointmatch = 3 + Rndm(2);
                        }
                        else if (BosyuKetteiIndex == 5)
                        {
                            KoyoNum = 7 + Rndm(3);
                            pointmatch = 4 + Rndm(2);
                        }
                        KoyoListMax = 0;
                        // Each attempt builds a fresh list of eligible staff and picks one with
                        // Rndm. Eligible staff are not yet picked, have SyainEnabled 1 and
                        // SyainSyurui 0, and have a point of at most 5. The point must lie in
                        // pointmatch - 1..pointmatch, or equal pointmatch + 1 on a per-candidate
                        // Rndm(10) of 0. It must also be within the office cap: 1 for office 0, 3
                        // for office 1, 5 for office 2. With pointmatch 2 and office 1, points 1
                        // and 2 qualify, 3 only on the roll, 4 never.
                        for (j = 0; j < KoyoNum; j++)
                        {
                            tyousyuMax = 0;
                            for (i = 0; i < SyainMax; i++)
                            {
                                if (tyousyugumi[i] == 0 && SyainEnabled[i] == 1 && SyainSyurui[i] == 0)
                                {
                                    int flag = 0;
                                    if (SyainBosyuPoint[i] <= 5)
                                    {
                                        if ((SyainBosyuPoint[i] <= pointmatch && SyainBosyuPoint[i] >= pointmatch - 1) || (SyainBosyuPoint[i] == pointmatch + 1 && Rndm(10) == 0))
                                        {
                                            if ((KaishaOffice == 0 && SyainBosyuPoint[i] <= 1) || (KaishaOffice == 1 && SyainBosyuPoint[i] <= 3) || (KaishaOffice == 2 && SyainBosyuPoint[i] <= 5))
                                            {
                                                flag = 1;
                                            }
                                        }
                                    }
                                    if (flag == 1)
                                    {
                                        tyousyu[tyousyuMax++] = i;
                                    }
                                }
                            }
                            // An attempt with no eligible staff adds nobody, so KoyoListMax can
                            // end below KoyoNum, or at 0.
                            if (tyousyuMax > 0)
                            {
                                int syain = tyousyu[Rndm(tyousyuMax)];
                                KoyoList[KoyoListMax++] = syain;
                                tyousyugumi[syain] = 1;
                            }
                        }
                        // Up to five fixed staff, SyainPointIndex 90 to 94, are appended after the
                        // random picks. Each needs its EventCall flag at 2, a high enough drive
                        // index and SyainEnabled 1. They are not counted against KoyoNum, so
                        // KoyoList needs room for KoyoNum plus five.
                        if (EventCall[70] == 2 && BosyuKetteiIndex >= 3 && SyainEnabled[SyainPointIndex[90]] == 1)
                        {
                            KoyoList[KoyoListMax++] = SyainPointIndex[90];
                        }
                        if (EventCall[71] == 2 && BosyuKetteiIndex >= 4 && SyainEnabled[SyainPointIndex[91]] == 1)
                        {
                            KoyoList[KoyoListMax++] = SyainPointIndex[91];
                        }
                        if (EventCall[72] == 2 && BosyuKetteiIndex >= 5 && SyainEnabled[SyainPointIndex[92]] == 1)
                        {
                            KoyoList[KoyoListMax++] = SyainPointIndex[92];
                        }
                        if (EventCall[73] == 2 && BosyuKetteiIndex >= 5 && SyainEnabled[SyainPointIndex[93]] == 1)
                        {
                            KoyoList[KoyoListMax++] = SyainPointIndex[93];
                        }
                        if (EventCall[74] == 2 && BosyuKetteiIndex >= 5 && SyainEnabled[SyainPointIndex[94]] == 1)
                        {
                            KoyoList[KoyoListMax++] = SyainPointIndex[94];
                        }
                        // Applicants open the selection screen: the status and form positions are
                        // reset, page 2 is chosen, and AddKaiwa receives type 19. With no
                        // applicants, type 0 gives a plain message.
                        int addType = 0;
                        if (KoyoListMax > 0)
                        {
                            StatusX = 0;
                            StatusY = 0;
                            FormY = 0;
                            FormPageNow = 2;
                            addType = 19;
                        }
                        else
                        {
                            addType = 0;
                        }
                        string kaiwa;
                        // BosyuName[BosyuKetteiIndex] names the drive in the message, so the index
                        // must also be valid for that array.
                        kaiwa = bririlin.unity.util.StringUtil.Replace(LT("先日の『<0>』で募った入社希望者の結果が出ました…/"), BosyuName[BosyuKetteiIndex]);
                        if (KoyoListMax == 0)
                        {
                            kaiwa = kaiwa + LT("応募は0件でした…|次は他の方法で募集をかけてみましょう…");
                        }
                        else
                        {
                            kaiwa = kaiwa + bririlin.unity.util.StringUtil.Replace(LT("なんと、|<0>人の応募がありました!!|誰を採用しましょう。"), JString.ValueOf(KoyoListMax));
                            // HelpTalk[16] adds the scroll hint only on the first drive that
                            // produced applicants.
                            if (HelpTalk[16] == 0)
                            {
                                HelpTalk[16] = 1;
                                kaiwa = kaiwa + LT("/なお、スクロールバーを下に移動すれば過去の職歴も見れますよ。");
                            }
                        }
                        AddKaiwa(kaiwa, addType);
                    }
                    if (EventMode[k] == 4)
                    {
                        // Event code 4 is a delivery deadline. EventSuzi is the order index copied
                        // into ZyuchuIndex, its project name is read through ZyuchuAnken, and
                        // action 9 handles the deadline after the dialogue.
                        ZyuchuIndex = EventSuzi;
                        string kaiwa = bririlin.unity.util.StringUtil.Replace(LT("<0>の納期がきてしまいました。"), AnkenName[ZyuchuAnken[ZyuchuIndex]]);
                        AddKaiwa(kaiwa, 0);
                        KaiwaNextAction = 9;
                    }
                    if (EventMode[k] == 5)
                    {
                        // Event code 5 is a staff request. EventSuzi is a human index mapped to a
                        // staff index through HumanSyain, and ChosenBomb is reset before the
                        // request is prepared.
                        SyainIndex = HumanSyain[EventSuzi];
                        ChosenBomb = 0;
                        // ChosenMode is the parameter the request targets. For KikakuMode 5 it is
                        // drawn from the parameters where the order's ZyuchuPara still exceeds
                        // KikakuPara; if none do, ChosenMode keeps its previous value.
                        if (KikakuMode == 5)
                        {
                            int tyousyuMax = 0;
                            int[] tyousyu = new int[4];
                            for (i = 0; i < 4; i++)
                            {
                                if (ZyuchuPara[KikakuZyuchu][i] - KikakuPara[i] > 0)
                                {
                                    tyousyu[tyousyuMax++] = i;
                                }
                            }
                            if (tyousyuMax > 0)
                            {
                                ChosenMode = tyousyu[Rndm(tyousyuMax)];
                            }
                        }
                        else if (KikakuMode == 7 || KikakuMode == 8)
                        {
                            // For KikakuMode 7 and 8, the candidates are the parameters still
                            // below KikakuNewHardPara. Any other mode picks one of the four
                            // parameters directly with Rndm(4).
                            int tyousyuMax = 0;
                            int[] tyousyu = new int[4];
                            for (i = 0; i < 4; i++)
                            {
                                if (KikakuNewHardPara[i] - KikakuPara[i] > 0)
                                {
                                    tyousyu[tyousyuMax++] = i;
                                }
                            }
                            ChosenMode = tyousyu[Rndm(tyousyuMax)];
                        }
                        else
                        {
                            ChosenMode = Rndm(4);
                        }
                        ChosenData = 20;
                        // The fee is five percent of Shikin, rounded down to a multiple of 10 by
                        // dividing and multiplying, then clamped to 500..8000. Shikin 37456 gives
                        // 1872, then 187, then 1870. Shikin 5000 gives 250, which is raised to
                        // 500.
                        ChosenHiyou = Shikin / 20 / 10 * 10;
                        if (ChosenHiyou < 500)
                        {
                            ChosenHiyou = 500;
                        }
                        if (ChosenHiyou > 8000)
                        {
                            ChosenHiyou = 8000;
                        }
                        string kaiwa;
                        if (KikakuMode == 5)
                        {
                            // The order name and the parameter name are joined with a tab to fill
                            // <0> and <1> in the template.
                            string tourokuName = AnkenName[ZyuchuAnken[KikakuZyuchu]] + "\t" + ParaName[ChosenMode];
                            kaiwa = bririlin.unity.util.StringUtil.Replace(LT("社長。/<0>の|<1>アップに挑戦したいのですが。許可を頂けるでしょうか…"), tourokuName);
                        }
                        else if (KikakuMode == 7 || KikakuMode == 8)
                        {
                            kaiwa = bririlin.unity.util.StringUtil.Replace(LT("社長。/自社ハード開発の|<0>アップに挑戦したいのですが。許可を頂けるでしょうか…"), ParaName[ChosenMode]);
                        }
                        else
                        {
                            kaiwa = bririlin.unity.util.StringUtil.Replace(LT("社長。/開発中のゲームの|<0>アップに挑戦したいのですが。許可を頂けるでしょうか…"), ParaName[ChosenMode]);
                        }
                        // The extended AddKaiwa overload shows the request with the staff member's
                        // name and face and body graphics; action 11 handles the answer.
                        AddKaiwa(kaiwa, 0, 1, 14, 4, SyainName[SyainIndex], SyainFaceG[SyainIndex], SyainBodyG[SyainIndex]);
                        KaiwaNextAction = 11;
                    }
                    if (EventMode[k] == 7)
                    {
                        // Event code 7 opens the item shop with three purchases allowed. List gets
                        // every item whose ItemHeruka is 1, and items with ItemHeruka 0 only while
                        // their ItemHave is 0, so those vanish once owned.
                        ItemKounyuMax = 3;
                        ListMax = 0;
                        for (i = 0; i < ItemMax; i++)
                        {
                            if ((ItemHeruka[i] == 0 && ItemHave[i] == 0) || ItemHeruka[i] == 1)
                            {
                                List[ListMax++] = i;
                            }
                        }
                        KaiwaHumanSetIndex = 0;
                        string kaiwa;
                        // HelpTalk[1] selects the introduction the first time and a short greeting
                        // afterwards. The seller's graphics come from KaiwaHumanSet entry 0, and
                        // type 40 with FormPageNow 1 opens the shop page.
                        if (HelpTalk[1] == 0)
                        {
                            HelpTalk[1] = 1;
                            kaiwa = LT("はじめまして、私はアイテム販売をしている日本アイテム商事の者です。/ちょっと高額ですが、とっても役立つアイテムを取り扱っております。/各種テクノロジーは使うときに研究データが必要ですが何度でも使えますよ。");
                        }
                        else
                        {
                            kaiwa = LT("こんにちは、/アイテム販売の者ですが、|何か購入いたしますか？");
                        }
                        AddKaiwa(kaiwa, 40, 1, 14, 4, KaiwaHumanSetName[KaiwaHumanSetIndex], KaiwaHumanSetFaceG[KaiwaHumanSetIndex], KaiwaHumanSetBodyG[KaiwaHumanSetIndex]);
                        StatusX = 0;
                        FormPageNow = 1;
                    }
                    if (EventMode[k] == 8)
                    {
                        // Event code 8 invites the company to exhibit. GameDexHuman and StatusY
                        // are reset, and graphic slot 4 is set to 4. HelpTalk[2] chooses
                        // first-time or repeat text, and AddKaiwa type 44 carries the choice.
                        GameDexHuman = 0;
                        StatusY = 0;
                        EventGChange(4, 4);
                        string kaiwa;
                        if (HelpTalk[2] == 0)
                        {
                            HelpTalk[2] = 1;
                            kaiwa = LT("ゲームデックス事務局からブース出展の要請がきました!!/毎年ゲームデックスには日本中の会社が出展して、自社製品をアピールしています。/わが社もいよいよ初出展をして、売上を倍増させるチャンスですね!!");
                        }
                        else
                        {
                            kaiwa = LT("今年もゲームデックスの開催時期がやってまいりました。/会社を世の中にアピールする良い機会です。|出展いたしますか？");
                        }
                        AddKaiwa(kaiwa, 44);
                    }
                    if (EventMode[k] == 9)
                    {
                        // Event code 9 builds a queue of EventSuzi figures, each with a timer from
                        // Rndm(12) and an appearance. Positions 9 and 10 use staff entries 93 and
                        // 94; the others use entry 1 + Rndm(50). The HumanDex arrays must hold
                        // EventSuzi entries, because the cap below is applied only after this
                        // loop.
                        HumanDexMax = EventSuzi;
                        for (i = 0; i < HumanDexMax; i++)
                        {
                            HumanDexTime[i] = Rndm(12);
                            int syainPoint = 1 + Rndm(50);
                            if (i == 10)
                            {
                                HumanDexFaceG[i] = SyainFaceG[SyainPointIndex[94]];
                                HumanDexBodyG[i] = SyainBodyG[SyainPointIndex[94]];
                            }
                            else if (i == 9)
                            {
                                HumanDexFaceG[i] = SyainFaceG[SyainPointIndex[93]];
                                HumanDexBodyG[i] = SyainBodyG[SyainPointIndex[93]];
                            }
                            else
                            {
                                HumanDexFaceG[i] = SyainFaceG[SyainPointIndex[syainPoint]];
                                HumanDexBodyG[i] = SyainBodyG[SyainPointIndex[syainPoint]];
                            }
                        }
                        // A queue of 12 or more is redrawn entirely with entry 94 and cut to 11
                        // figures.
                        if (HumanDexMax >= 12)
                        {
                            for (i = 0; i < HumanDexMax; i++)
                            {
                                HumanDexFaceG[i] = SyainFaceG[SyainPointIndex[94]];
                                HumanDexBodyG[i] = SyainBodyG[SyainPointIndex[94]];
                            }
                            HumanDexMax = 11;
                        }
                        // ParaName[EventSuzi2] names the parameter the crowd is waiting for. The
                        // dialogue opens on page 1 under ModeForm 37, with graphic slot 4 set to
                        // 3.
                        AddKaiwa(bririlin.unity.util.StringUtil.Replace(LT("行列ができてます!!/開発中のゲームの<0>に|期待する人々がゲームショップに|列をなしているようです!!"), ParaName[EventSuzi2]), 0, 0, 15, 3);
                        SoundPlay(1, 1);
                        EventGChange(4, 3);
                        KaiwaPage = 1;
                        ModeForm = 37;
                    }
                    if (EventMode[k] == 10)
                    {
                        // Event code 10 only suggests moving office; action 17 offers the move
                        // once the dialogue closes.
                        AddKaiwa(LT("そろそろオフィスを移転して、会社の規模を大きくするのはどうでしょうか？"), 0);
                        KaiwaNextAction = 17;
                    }
                    if (EventMode[k] == 11)
                    {
                        // Event code 11 reports first-week sales. EventSuzi indexes the sales
                        // records, HanbaiGame maps them to a game slot, and entry 0 of
                        // HanbaiWeekly and HanbaiChart gives the units and the rank.
                        GameIndex = HanbaiGame[EventSuzi];
                        string kaiwa = GameTitle[GameIndex] + LT("の一週目の売上速報が届きました。販売数は、|") + UNI(string.Empty, HanbaiWeekly[EventSuzi][0]) + LT("本でした。|売上チャートは…/");
                        // The rank picks the remark. Ranks 1, 2 and 3 each have their own text;
                        // then come bands up to 10, 15, 20, 25 and 30, and anything higher counts
                        // as out of the chart. Rank 12 selects the up-to-15 remark with the rank
                        // inserted.
                        if (HanbaiChart[EventSuzi][0] == 1)
                        {
                            kaiwa = kaiwa + LT("1位でした!!/どのくらいまで売れるか楽しみです!!");
                        }
                        else if (HanbaiChart[EventSuzi][0] == 2)
                        {
                            kaiwa = kaiwa + LT("2位でした!!/惜しくもトップは逃しましたが、どこまで売れるか楽しみです!!");
                        }
                        else if (HanbaiChart[EventSuzi][0] == 3)
                        {
                            kaiwa = kaiwa + LT("3位でした!!/もうちょっとでトップでしたね!!このあともどれくらい売れるか楽しみです!!");
                        }
                        else if (HanbaiChart[EventSuzi][0] <= 10)
                        {
                            kaiwa = kaiwa + bririlin.unity.util.StringUtil.Replace(LT("<0>位でした!!/みごとトップ10に入れました!!注目度もアップして販売本数が期待できます。"), JString.ValueOf(HanbaiChart[EventSuzi][0]));
                        }
                        else if (HanbaiChart[EventSuzi][0] <= 15)
                        {
                            kaiwa = kaiwa + bririlin.unity.util.StringUtil.Replace(LT("<0>位でした。/惜しくもトップ10入りは逃しましたが、今後注文の伸びがあるかもしれません。"), JString.ValueOf(HanbaiChart[EventSuzi][0]));
                        }
                        else if (HanbaiChart[EventSuzi][0] <= 20)
                        {
                            kaiwa = kaiwa + bririlin.unity.util.StringUtil.Replace(LT("<0>位でした。/宣伝等を行って知名度をあげて、次回は更に上位を目指したいですね。"), JString.ValueOf(HanbaiChart[EventSuzi][0]));
                        }
                        else if (HanbaiChart[EventSuzi][0] <= 25)
                        {
                            kaiwa = kaiwa + bririlin.unity.util.StringUtil.Replace(LT("<0>位でした。/まあまあでしたが次回はもっと上を狙いたいですね。無事にチャートインしたことを喜びましょう。"), JString.ValueOf(HanbaiChart[EventSuzi][0]));
                        }
                        else if (HanbaiChart[EventSuzi][0] <= 30)
                        {
                            kaiwa = kaiwa + bririlin.unity.util.StringUtil.Replace(LT("<0>位でした。/なんとかチャートインすることができました。次回作は上位を狙っていきたいですね。"), JString.ValueOf(HanbaiChart[EventSuzi][0]));
                        }
                        else
                        {
                            kaiwa = kaiwa + LT("圏外だったようです…|めげずに頑張りましょう…");
                        }
                        AddKaiwa(kaiwa, 0);
                        KaiwaNextAction = 18;
                    }
                    if (EventMode[k] == 12)
                    {
                        // Event codes 12 and 13 mark the alpha and beta stages. InfoLock is set to
                        // 1, and a hint is added only before the first title (GameMax 0). Actions
                        // 21 and 22 then ask for the designer or the composer.
                        InfoLock = 1;
                        string kaiwa = LT("開発中のゲームのα版が完成しました。これから本格的に絵を入れていきましょう。/キャラクターデザインは誰に頼みましょうか。");
                        if (GameMax == 0)
                        {
                            kaiwa = kaiwa + LT("/社内のデザイナー経験者か外部の専門家が作れます。");
                        }
                        AddKaiwa(kaiwa, 0);
                        KaiwaNextAction = 21;
                    }
                    if (EventMode[k] == 13)
                    {
                        InfoLock = 1;
                        string kaiwa = LT("開発中のゲームのβ版が完成しました。最後に音楽を作りこみましょう。");
                        if (GameMax == 0)
                        {
                            kaiwa = kaiwa + LT("/社内のサウンドクリエイター経験者か外部の専門家が作れます。");
                        }
                        AddKaiwa(kaiwa, 0);
                        KaiwaNextAction = 22;
                    }
                    if (EventMode[k] == 14)
                    {
                        // Event code 14 shows tutorial messages selected by EventSuzi: 0, 4, 9,
                        // 11, 13 or 15. Any other value passes an empty string to AddKaiwa.
                        string kaiwa = string.Empty;
                        if (EventSuzi == 0)
                        {
                            // The opening message also applies carried-over records. Graphics for
                            // the office and floor are set. HoukouPointMax and each ZyanruLevel
                            // and NaiyoLevel are raised to the stored Kiroku value when that value
                            // is higher. Event code 30 writes these Kiroku values, and here they
                            // are brought back.
                            EventGChange(0, KaishaOffice);
                            EventGChange(1, DDFloor + 3);
                            if (HoukouPointMax < KirokuHoukouPoint)
                            {
                                HoukouPointMax = KirokuHoukouPoint;
                            }
                            for (i = 0; i < ZyanruMax; i++)
                            {
                                if (ZyanruLevel[i] < KirokuZyanruLevel[i])
                                {
                                    ZyanruLevel[i] = KirokuZyanruLevel[i];
                                }
                            }
                            for (i = 0; i < NaiyoMax; i++)
                            {
                                if (NaiyoLevel[i] < KirokuNaiyoLevel[i])
                                {
                                    NaiyoLevel[i] = KirokuNaiyoLevel[i];
                                }
                            }
                            kaiwa = bririlin.unity.util.StringUtil.Replace(LT("こんにちわ!!/これから<0>の秘書を務めさせてもらう、秘山ひしょ子と申します。/初めての方も、すでに私のことをどこかで知ってる方も、今後ともよろしくお願い致します。/今後は人気ゲームを出すためにサポートさせて頂きます。|日本ゲーム発展大賞を狙っていっしょに頑張りましょう!!/ゲームで困ったことがあれば、いつでもメニューから「ｼｽﾃﾑ」の「遊び方」を開いてくださいね。/まずは社員が少ないので、|メニューを開いて|「社員」-「雇用する」を行いましょう。"), KaishaName);
                            // The trial-version note is appended only when
                            // cfg.MyConfig.TRIAL_VERSION is set.
                            if (cfg.MyConfig.TRIAL_VERSION)
                            {
                                kaiwa = kaiwa + LT("/なお、この体験版では4年の3月末まで遊べます。どうぞお楽しみください。");
                            }
                        }
                        else if (EventSuzi == 4)
                        {
                            // EventSuzi 4 warns that details of older titles will be deleted from
                            // now on; GameMax fills in the count.
                            kaiwa = bririlin.unity.util.StringUtil.Replace(LT("発売したゲームが<0>作をこえました。/次にゲームを発売すると、過去に発売したゲームの詳細データが古い順に消されていきます。/殿堂入りしたゲームもここで消えてしまうと続編が作れなくなってしまうのでご注意下さい。/いままでの最高販売数や累計販売数などは残っているのでご安心下さい!!"), JString.ValueOf(GameMax));
                        }
                        else if (EventSuzi == 9)
                        {
                            kaiwa = LT("研究データがかなり蓄積されてきましたね。/左上のフロッピーの絵は現在の研究データ量を表しています。/研究データは社員のレベルアップに使ったり、開発中のゲームに使うことが出来ます。");
                        }
                        else if (EventSuzi == 11)
                        {
                            kaiwa = LT("ついにゲームの開発が開始されました。/パソコンから飛び出るのは開発してるゲームのポイントで、おもしろさや独創性やバグなどがあります。/メイン画面で上下キーを押すと情報バーがスクロールして、決定キーで詳細も見れます。");
                        }
                        else if (EventSuzi == 13)
                        {
                            kaiwa = LT("会社も順調に成長してきましたね。/そろそろ何かゲーム機の開発ライセンスを取得してみてはどうでしょうか。/費用はかかりますがパソコンで出すよりも多くの売上本数が望めますよ。");
                        }
                        else if (EventSuzi == 15)
                        {
                            kaiwa = LT("かなり資金が潤沢になって来ましたね!!/しかしここからのお金の使い方もよく考えないといけません。/宣伝等に投資してファン層を開拓しておくと、会社の将来も安定すると思われます。");
                        }
                        AddKaiwa(kaiwa, 0);
                    }
                    if (EventMode[k] == 15)
                    {
                        // Event code 15 announces fan growth. Each case writes the listed cells of
                        // ZinkoHenka, indexed by group 0..4 and column 0..1, and leaves the other
                        // cells as they are. The dialogue then runs under ModeForm 25 with graphic
                        // 0 and EventModoriForm 0.
                        SoundPlay(1, 1);
                        string kaiwa = string.Empty;
                        j = 0;
                        if (EventSuzi == 1)
                        {
                            kaiwa = LT("先日のラジオ広告が好評で、巷でファンが微増しているようです!!");
                            // Case 1 sets all ten cells to 5.
                            ZinkoHenka[0][0] = 5;
                            ZinkoHenka[0][1] = 5;
                            ZinkoHenka[1][0] = 5;
                            ZinkoHenka[1][1] = 5;
                            ZinkoHenka[2][0] = 5;
                            ZinkoHenka[2][1] = 5;
                            ZinkoHenka[3][0] = 5;
                            ZinkoHenka[3][1] = 5;
                            ZinkoHenka[4][0] = 5;
                            ZinkoHenka[4][1] = 5;
                        }
                        else if (EventSuzi == 15)
                        {
                            kaiwa = LT("全国の中高生を中心に|我が社のファンが|急増している模様です!!");
                            ZinkoHenka[0][0] = 10;
                            ZinkoHenka[0][1] = 9;
                            ZinkoHenka[1][0] = 25;
                            ZinkoHenka[1][1] = 23;
                            ZinkoHenka[2][0] = 8;
                            ZinkoHenka[2][1] = 6;
                        }
                        else if (EventSuzi == 16)
                        {
                            kaiwa = LT("全国の社会人を中心に|我が社のファンが|急増している模様です!!");
                            ZinkoHenka[2][0] = 8;
                            ZinkoHenka[2][1] = 7;
                            ZinkoHenka[3][0] = 27;
                            ZinkoHenka[3][1] = 21;
                            ZinkoHenka[4][0] = 10;
                            ZinkoHenka[4][1] = 8;
                        }
                        else if (EventSuzi == 30)
                        {
                            kaiwa = LT("いままで開発した|ﾏﾆｱｯｸな方向性のｹﾞｰﾑが好評で、/秋葉原を中心に我が社のファンが拡大している模様です。");
                            ZinkoHenka[2][0] = 8;
                            ZinkoHenka[2][1] = 7;
                            ZinkoHenka[3][0] = 27;
                            ZinkoHenka[3][1] = 21;
                            ZinkoHenka[4][0] = 10;
                            ZinkoHenka[4][1] = 8;
                        }
                        else if (EventSuzi == 31)
                        {
                            kaiwa = LT("いままで開発した|可愛さの方向性のｹﾞｰﾑが好評で、/女子高を中心に我が社のファンが拡大している模様です。");
                            ZinkoHenka[0][0] = 5;
                            ZinkoHenka[0][1] = 9;
                            ZinkoHenka[1][0] = 3;
                            ZinkoHenka[1][1] = 15;
                            ZinkoHenka[2][0] = 7;
                            ZinkoHenka[2][1] = 7;
                            ZinkoHenka[3][0] = 0;
                            ZinkoHenka[3][1] = 3;
                            ZinkoHenka[4][0] = 2;
                            ZinkoHenka[4][1] = 0;
                        }
                        else if (EventSuzi == 32)
                        {
                            kaiwa = LT("いままで開発した|手軽さの方向性のｹﾞｰﾑが好評で、/電車通勤する人を中心に我が社のファンが拡大している模様です。");
                            ZinkoHenka[0][0] = 2;
                            ZinkoHenka[0][1] = 1;
                            ZinkoHenka[1][0] = 6;
                            ZinkoHenka[1][1] = 4;
                            ZinkoHenka[2][0] = 8;
                            ZinkoHenka[2][1] = 8;
                            ZinkoHenka[3][0] = 8;
                            ZinkoHenka[3][1] = 13;
                            ZinkoHenka[4][0] = 3;
                            ZinkoHenka[4][1] = 2;
                        }
                        else if (EventSuzi == 33)
                        {
                            kaiwa = LT("いままで開発した|世界観の方向性のｹﾞｰﾑが好評で、/同人誌業界を中心に我が社のファンが拡大している模様です。");
                            ZinkoHenka[0][0] = 0;
                            ZinkoHenka[0][1] = 0;
                            ZinkoHenka[1][0] = 9;
                            ZinkoHenka[1][1] = 7;
                            ZinkoHenka[2][0] = 12;
                            ZinkoHenka[2][1] = 11;
                            ZinkoHenka[3][0] = 3;
                            ZinkoHenka[3][1] = 2;
                            ZinkoHenka[4][0] = 1;
                            ZinkoHenka[4][1] = 0;
                        }
                        else if (EventSuzi == 34)
                        {
                            kaiwa = LT("いままで開発した|作りこみの方向性のｹﾞｰﾑが好評で、/ゲーム業界関係者を中心に我が社のファンが拡大している模様です。");
                            ZinkoHenka[0][0] = 0;
                            ZinkoHenka[0][1] = 0;
                            ZinkoHenka[1][0] = 2;
                            ZinkoHenka[1][1] = 3;
                            ZinkoHenka[2][0] = 12;
                            ZinkoHenka[2][1] = 1;
                            ZinkoHenka[3][0] = 20;
                            ZinkoHenka[3][1] = 8;
                            ZinkoHenka[4][0] = 3;
                            ZinkoHenka[4][1] = 0;
                        }
                        AddKaiwa(kaiwa, 0, 0, 14, 3);
                        EventGraphic = 0;
                        EventGChange(4, EventGraphic);
                        EventModoriForm = 0;
                        ModeForm = 25;
                    }
                    if (EventMode[k] == 16)
                    {
                        SoundPlay(1, 2);
                        // Event code 16 is an outage. With EventSuzi 0 and development active
                        // (KikakuSigotoNow positive, mode 0 or 1), each of the first four
                        // parameters is scaled by (70 - Rndm(20)) / 100. A value of 200 with a
                        // roll of 5 becomes 200 * 65 / 100 = 130. Otherwise only the no-effect
                        // message is shown.
                        if (EventSuzi == 0)
                        {
                            if (KikakuSigotoNow > 0 && (KikakuMode == 0 || KikakuMode == 1))
                            {
                                for (i = 0; i < 4; i++)
                                {
                                    KikakuPara[i] = (KikakuPara[i] * (70 - Rndm(20)) / 100);
                                }
                                AddKaiwa(LT("た、大変です!!|停電が発生して開発中のゲームのポイントが減少しました…"), 0, 0, 14, 3);
                            }
                            else
                            {
                                AddKaiwa(LT("た、大変です!!|停電が発生しました…/しかし、|開発中のゲームもなく|特に影響はありませんでした…"), 0, 0, 14, 3);
                            }
                            // EventActionMode 6 is set only in the EventSuzi 0 case.
                            EventActionMode = 6;
                        }
                        // Graphic 1 and ModeForm 25 are set whatever EventSuzi is.
                        EventGraphic = 1;
                        EventGChange(4, EventGraphic);
                        EventModoriForm = 0;
                        ModeForm = 25;
                    }
                    if (EventMode[k] == 17)
                    {
                        SoundPlay(1, 1);
                        // Event code 17 is a sales milestone, with EventSuzi as the game slot.
                        // EventSuzi2 from 4 to 11 maps to 10, 25, 50, 100, 200, 500, 1000 or 2000,
                        // the count placed in the message; other values leave 0.
                        GameIndex = EventSuzi;
                        j = 0;
                        if (EventSuzi2 == 4)
                        {
                            j = 10;
                        }
                        else if (EventSuzi2 == 5)
                        {
                            j = 25;
                        }
                        else if (EventSuzi2 == 6)
                        {
                            j = 50;
                        }
                        else if (EventSuzi2 == 7)
                        {
                            j = 100;
                        }
                        else if (EventSuzi2 == 8)
                        {
                            j = 200;
                        }
                        else if (EventSuzi2 == 9)
                        {
                            j = 500;
                        }
                        else if (EventSuzi2 == 10)
                        {
                            j = 1000;
                        }
                        else if (EventSuzi2 == 11)
                        {
                            j = 2000;
                        }
                        // The title and the count are tab-joined to fill the two placeholders.
                        string s = GameTitle[GameIndex] + "\t" + j;
                        AddKaiwa(bririlin.unity.util.StringUtil.Replace(LT("<0>の売上が|<1>万本を達成しました!!|おめでとうございます。"), s), 0, 0, 14, 3);
                        EventGraphic = 0;
                        EventGChange(4, EventGraphic);
                        EventModoriForm = 0;
                        ModeForm = 25;
                    }
                    if (EventMode[k] == 18)
                    {
                        // Event code 18 is a bug in a released game whose slot is EventSuzi2.
                        // EventSuzi 0 is the minor case: KaishaNinki drops by 5 and every
                        // ZinkoHenka cell is set to -(12 + Rndm(3)).
                        GameIndex = EventSuzi2;
                        SoundPlay(1, 2);
                        if (EventSuzi == 0)
                        {
                            string kaiwa = bririlin.unity.util.StringUtil.Replace(LT("た、大変です!!|販売中の<0>にバグが発見されてしまいました。/大したことないバグでしたが|会社の人気が下がってしまいました…"), GameTitle[GameIndex]);
                            AddKaiwa(kaiwa, 0, 0, 14, 3);
                            KaishaNinki = KaishaNinki - 5;
                            // i % 5 walks the five groups and i / 5 the two columns, so i = 0..9
                            // visits all ten cells once; the same pattern recurs in the handlers
                            // below.
                            for (i = 0; i < 10; i++)
                            {
                                ZinkoHenka[(i % 5)][(i / 5)] = -(12 + Rndm(3));
                            }
                        }
                        else
                        {
                            // Any other EventSuzi is the major case. KaishaNinki drops by 8 and
                            // the game is marked 3 in GameEnabled. The recall cost of 1200 per
                            // shipped unit is divided by 10000: 50000 units shipped give
                            // -(60000000 / 10000) = -6000 in EventNextShikin.
                            string kaiwa = bririlin.unity.util.StringUtil.Replace(LT("た、大変です!!|販売中の<0>にバグが発見されてしまいました。/重大なバグで販売は中止され|一本あたり1200円で回収することになってしまいました…"), GameTitle[GameIndex]);
                            AddKaiwa(kaiwa, 0, 0, 14, 3);
                            KaishaNinki = KaishaNinki - 8;
                            AddMessage(bririlin.unity.util.StringUtil.Replace(LT("<0>の販売終了"), GameTitle[GameIndex]));
                            GameEnabled[GameIndex] = 3;
                            EventNextShikin = -((GameSyukka[GameIndex] * 1200) / 10000);
                            EventNextShikinMode = 0;
                            for (i = 0; i < 10; i++)
                            {
                                ZinkoHenka[(i % 5)][(i / 5)] = -(15 + Rndm(5));
                            }
                        }
                        EventGraphic = 1;
                        EventGChange(4, EventGraphic);
                        EventModoriForm = 0;
                        ModeForm = 25;
                    }
                    if (EventMode[k] == 19)
                    {
                        // Event code 19 is publicity for a released game in slot EventSuzi2. The
                        // tier in EventSuzi sets five values: zinkoMin, the base fan gain;
                        // ninkiMin, added to HanbaiNinkiLong; zinkoUp, the level below which cells
                        // may gain; ninkiAdd, the company boost; and kaishaAdd, the level below
                        // which that boost applies. AddHanbaiSendenNinki is called with 10 before
                        // any tier is read.
                        GameIndex = EventSuzi2;
                        int zinkoMin = 0;
                        int ninkiMin = 0;
                        int ninkiAdd = 0;
                        int kaishaAdd = 0;
                        string kaiwa = string.Empty;
                        EventGraphic = 0;
                        SoundPlay(1, 1);
                        AddHanbaiSendenNinki(GameHanbai[GameIndex], 10);
                        int zinkoUp = 0;
                        if (EventSuzi == 0)
                        {
                            kaiwa = bririlin.unity.util.StringUtil.Replace(LT("販売中の<0>が|三流雑誌で紹介されました!!|売上微増が期待できます。"), GameTitle[GameIndex]);
                            zinkoMin = 5;
                            ninkiMin = 3;
                            zinkoUp = 30;
                            ninkiAdd = 4;
                            kaishaAdd = 30;
                        }
                        else if (EventSuzi == 1)
                        {
                            kaiwa = bririlin.unity.util.StringUtil.Replace(LT("販売中の<0>が|二流雑誌で紹介されました!!|売上アップが期待できます。"), GameTitle[GameIndex]);
                            zinkoMin = 8;
                            ninkiMin = 6;
                            zinkoUp = 60;
                            ninkiAdd = 6;
                            kaishaAdd = 30;
                        }
                        else if (EventSuzi == 2)
                        {
                            kaiwa = bririlin.unity.util.StringUtil.Replace(LT("販売中の<0>が|ネット上で話題になってます!!|売上大幅アップが期待できます"), GameTitle[GameIndex]);
                            zinkoMin = 10;
                            ninkiMin = 9;
                            zinkoUp = 90;
                            ninkiAdd = 6;
                            kaishaAdd = 30;
                        }
                        else if (EventSuzi == 3)
                        {
                            kaiwa = bririlin.unity.util.StringUtil.Replace(LT("販売中の<0>が|大人気雑誌で紹介されました!!|売上大幅アップが期待できます"), GameTitle[GameIndex]);
                            zinkoMin = 15;
                            ninkiMin = 15;
                            zinkoUp = 140;
                            ninkiAdd = 6;
                            kaishaAdd = 50;
                        }
                        else if (EventSuzi == 4)
                        {
                            kaiwa = bririlin.unity.util.StringUtil.Replace(LT("販売中の<0>が|テレビ番組で紹介されました!!|売上大幅アップが期待できます"), GameTitle[GameIndex]);
                            zinkoMin = 17;
                            ninkiMin = 20;
                            zinkoUp = 200;
                            ninkiAdd = 6;
                            kaishaAdd = 60;
                        }
                        // A cell gains zinkoMin + Rndm(4) only while its GameZinko is below
                        // zinkoUp; cells at or above that level keep their current ZinkoHenka. In
                        // tier 2, a cell at 95 is skipped and a cell at 40 is set to 10 plus the
                        // roll.
                        for (i = 0; i < 10; i++)
                        {
                            if (zinkoUp > GameZinko[(i % 5)][(i / 5)])
                            {
                                ZinkoHenka[(i % 5)][(i / 5)] = zinkoMin + Rndm(4);
                            }
                        }
                        if (cfg.MyConfig.PRINT)
                        {
                            Print("HanbaiNinkiLong が " + HanbaiNinkiLong[GameHanbai[GameIndex]] + "から " + ninkiMin + "アップ");
                        }
                        // The long-term value is raised for the sales record
                        // GameHanbai[GameIndex], the same record passed to AddHanbaiSendenNinki.
                        HanbaiNinkiLong[GameHanbai[GameIndex]] += ninkiMin;
                        // KaishaNinki grows by ninkiAdd only while it is below kaishaAdd. A tier-0
                        // boost stops once the value reaches 30, although a single boost may carry
                        // it past that level: 28 becomes 32.
                        if (KaishaNinki < kaishaAdd)
                        {
                            KaishaNinki += ninkiAdd;
                        }
                        AddKaiwa(kaiwa, 0, 0, 14, 3);
                        EventGChange(4, EventGraphic);
                        EventModoriForm = 0;
                        ModeForm = 25;
                    }
                    if (EventMode[k] == 20)
                    {
                        // Event code 20 is the year end. j totals SyainKyuryo over assigned staff
                        // from index 1, skipping negative entries.
                        j = 0;
                        for (i = 1; i < KaishaZisyaMax; i++)
                        {
                            if (ZisyaSyain[i] >= 0)
                            {
                                j += SyainKyuryo[ZisyaSyain[i]];
                            }
                        }
                        string kaiwa = string.Empty;
                        // HelpTalk[7] drives three texts. A value of 0 shows the first-year
                        // explanation and becomes 1; 2 shows a reminder and becomes 3; any other
                        // value shows the total through YEN and sets action 24. Of these three
                        // texts, only the last sets a KaiwaNextAction.
                        if (HelpTalk[7] == 0)
                        {
                            HelpTalk[7] = 1;
                            kaiwa = LT("年度末になりました。来期分の社員の合計年俸が引かれます。/しかし今期はゲーム振興特例法により国が年俸を負担してくれました!!/来期からは年度末に社員全員分の年俸が引かれるので、資金難にご注意ください。");
                        }
                        else if (HelpTalk[7] == 2)
                        {
                            HelpTalk[7] = 3;
                            kaiwa = LT("そろそろ年度末が近づいてきました。/3月末には社員の年俸が引かれるので今のうちに資金繰りを考えておくと良いと思われます。");
                        }
                        else
                        {
                            kaiwa = bririlin.unity.util.StringUtil.Replace(LT("年度末になりました。|来期分の社員の合計年俸|<0>が引かれます。"), YEN("万円", j));
                            KaiwaNextAction = 24;
                        }
                        AddKaiwa(kaiwa, 0);
                    }
                    if (EventMode[k] == 21)
                    {
                        // Event code 21 shows a news page. CommonCode(2, 0, 0) runs first. Each
                        // EventSuzi case sets NewsTitle and the text and may write ZinkoHenka
                        // cells. yohakuPoint, when set, limits which groups may keep a gain in the
                        // shared pass below.
                        CommonCode(2, 0, 0);
                        string kaiwa = string.Empty;
                        int yohakuPoint = 0;
                        if (EventSuzi == 0)
                        {
                            NewsTitle = LT("ｹﾞｰﾑ戦国時代の幕開け");
                            kaiwa = LT("　先日雨天堂から発表されたﾌｧﾐｵﾝにより、現在市場に出回るゲーム機は4種類となりました。|　業界が行った調査では子供がいま最も欲しいものはゲーム機が選ばれ、新規参入を狙うゲームメーカーも増えてきています。|　まさにこれからはゲームの戦国時代に突入といった模様になってきました。");
                        }
                        else if (EventSuzi == 1)
                        {
                            ZinkoHenka[0][0] = 8;
                            ZinkoHenka[0][1] = 2;
                            ZinkoHenka[1][0] = 10;
                            ZinkoHenka[1][1] = 6;
                            ZinkoHenka[2][0] = 15;
                            ZinkoHenka[2][1] = 2;
                            NewsTitle = LT("カリスマ社員のいる会社");
                            // Here EventSuzi2 is a staff index; in cases 2, 3 and 4 below it
                            // indexes HardName or GameTitle instead.
                            string s = KaishaName + "\t" + SyainName[EventSuzi2];
                            kaiwa = bririlin.unity.util.StringUtil.Replace(LT("　世の中には常人の能力を超えた人がたまにいます。|　<0>では<1>さんがそれにあたり、次々と職業をマスターしていっているようです。|　ゲーム開発という仕事においては作る人の個性がにじみ出ることもあるので、今後の同社のリリースするゲームを楽しみに注目したいと思います。"), s);
                        }
                        else if (EventSuzi == 2)
                        {
                            NewsTitle = LT("ついに100万台突破");
                            kaiwa = bririlin.unity.util.StringUtil.Replace(LT("　先日発売されたゲーム機の<0>の人気が高く、あっという間に出荷台数が100万台に到達しました。|　ゲーム機も時間と共に売れていきます。|　人気ゲームソフトが出るとゲーム機と一緒に買っていく人も多いようです。|　一本のヒット作がゲーム機の勢力図を変える可能性もあるのです。"), HardName[EventSuzi2]);
                        }
                        else if (EventSuzi == 3)
                        {
                            ZinkoHenka[0][0] = 5;
                            ZinkoHenka[0][1] = 2;
                            ZinkoHenka[1][0] = 5;
                            ZinkoHenka[1][1] = 3;
                            ZinkoHenka[2][0] = 4;
                            ZinkoHenka[2][1] = 4;
                            NewsTitle = LT("ﾐﾘｵﾝﾋｯﾄの快進撃");
                            string s = GameTitle[EventSuzi2] + "\t" + ZyanruName[GameZyanru[EventSuzi2]];
                            kaiwa = bririlin.unity.util.StringUtil.Replace(LT("　最近人気の高まっていた、<0>がついに100万本の売上げを突破しました。|　<1>として久々の快挙で業界関係者の受けもよく、『仕入れる度に売切れになるんですよ。私も人気の秘訣を知るために最近ずっと遊んでます、おかげでお店が傾いてます。』(小売関係者)との声が出ている。どこまで本数が伸びるか楽しみだ。"), s);
                        }
                        else if (EventSuzi == 4)
                        {
                            ZinkoHenka[0][0] = 10;
                            ZinkoHenka[0][1] = 7;
                            ZinkoHenka[1][0] = 8;
                            ZinkoHenka[1][1] = 5;
                            ZinkoHenka[2][0] = 7;
                            ZinkoHenka[2][1] = 3;
                            NewsTitle = LT("200万本のお化けｹﾞｰﾑ");
                            string s = GameTitle[EventSuzi2] + "\t" + KaishaName + "\t" + ZyanruName[GameZyanru[EventSuzi2]];
                            kaiwa = bririlin.unity.util.StringUtil.Replace(LT("　爆発的人気を呼びつつある<0>が売上本数200万本を突破しました!!|　おなじみ<1>が総力を結集したゲームで<2>という内容が絶妙な雰囲気を出しています。|　繁華街にあるゲーム屋さんでは『子供に頼まれたのですが売ってないので、似てる違うゲームを買っていきます』という大人もいて、一部地域では品薄になりつつあるようです。"), s);
                        }
                        else if (EventSuzi == 5)
                        {
                            NewsTitle = LT("ゲーム業界の動向");
                            kaiwa = bririlin.unity.util.StringUtil.Replace(LT("　入学シーズンが終わり最近は電車の中でゲームをする学生の姿がちらほら見えます。|　このピコゲーマガジンはそんなゲームファンのための雑誌なのです。|　さて、間もなくゲーム業界は夏休み商戦に入ります。|　夏休みや冬休みの時期はゲームの売上げが伸びるため、ゲーム会社は競って新作を出してきますのでどんなゲームが出てくるか楽しみですね。|　また、最近は<0>という会社も新規参入をしたようで、今後も注目していきたいと思います。"), KaishaName);
                        }
                        else if (EventSuzi == 6)
                        {
                            ZinkoHenka[0][0] = 5;
                            ZinkoHenka[0][1] = 5;
                            ZinkoHenka[1][0] = 4;
                            ZinkoHenka[1][1] = 4;
                            ZinkoHenka[2][0] = 3;
                            ZinkoHenka[2][1] = 3;
                            ZinkoHenka[3][0] = 2;
                            ZinkoHenka[3][1] = 2;
                            ZinkoHenka[4][0] = 1;
                            ZinkoHenka[4][1] = 1;
                            NewsTitle = LT("中規模ｵﾌｨｽに引っ越し");
                            string s = KaishaName + "\t" + SyainName[EventSuzi2];
                            kaiwa = bririlin.unity.util.StringUtil.Replace(LT("　じわじわと人気を広げている<0>が中規模オフィスに引っ越しをしたことがわかりました。|　新しい事務所は敷地面積が二倍になり、机や椅子も新調されました。|　社員の<1>さんは、私たちの取材に対して「いやー、立派なオフィスですよ。毎日ゲームのアイデアがあふれてきそうです」と瞳に炎を燃やしていました。"), s);
                        }
                        else if (EventSuzi == 7)
                        {
                            ZinkoHenka[0][0] = 7;
                            ZinkoHenka[0][1] = 7;
                            ZinkoHenka[1][0] = 6;
                            ZinkoHenka[1][1] = 6;
                            ZinkoHenka[2][0] = 5;
                            ZinkoHenka[2][1] = 5;
                            ZinkoHenka[3][0] = 4;
                            ZinkoHenka[3][1] = 4;
                            ZinkoHenka[4][0] = 2;
                            ZinkoHenka[4][1] = 2;
                            NewsTitle = LT("大規模ｵﾌｨｽに引っ越し");
                            kaiwa = bririlin.unity.util.StringUtil.Replace(LT("　ゲームファンにはおなじみの<0>が先週大規模オフィスに引っ越しをしたことがわかりました。|　新しい事務所は都心の駅前一等地に居を構え、床は豪華なペルシャじゅうたんが敷き詰められています。|　社長は「創造的な空間を提供することが会社の役割だ」と語っており、今後は入社希望者も増えてくるかもしれません。"), KaishaName);
                        }
                        else if (EventSuzi == 8)
                        {
                            NewsTitle = LT("内容の発見方法");
                            kaiwa = LT("　わたしたち取材班は今回、有名なゲーム開発者とのコンタクトに成功しました。|　そこでのインタビューによると、作れるゲームの内容を増やすには社員教育を行うと良いようです。|　また職業の種類やレベルによって教育で発見される内容は違うそうです。|　シナリオライターは職業がら特に内容の発見が得意らしいので、いろいろな教育をしてみると良いでしょう。");
                        }
                        else if (EventSuzi == 9)
                        {
                            ZinkoHenka[0][0] = 8;
                            ZinkoHenka[0][1] = 7;
                            ZinkoHenka[1][0] = 8;
                            ZinkoHenka[1][1] = 7;
                            ZinkoHenka[2][0] = 8;
                            ZinkoHenka[2][1] = 7;
                            ZinkoHenka[3][0] = 8;
                            ZinkoHenka[3][1] = 7;
                            ZinkoHenka[4][0] = 8;
                            ZinkoHenka[4][1] = 7;
                            // With yohakuPoint 250, the pass below clears the gain set here for
                            // any cell whose GameZinko exceeds 250.
                            yohakuPoint = 250;
                            NewsTitle = LT("ゲーム発展大賞の結果");
                            // EventSuzi2 picks the prize name through sa[EventSuzi2 - 1], so it
                            // must be 1 to 5: 1 gives the first name, 5 the last.
                            string[] sa = new string[]{ "ﾃﾞｻﾞｲﾝ賞", "音楽賞", "ｸｿｹﾞｰﾑ賞", "準ｸﾞﾗﾝﾌﾟﾘ", "ｸﾞﾗﾝﾌﾟﾘ" };
                            string s = KaishaName + "\t" + LT(sa[EventSuzi2 - 1]);
                            kaiwa = bririlin.unity.util.StringUtil.Replace(LT("　わたしたちも何度か取り上げたことのある<0>が先日の日本ゲーム発展大賞でみごと<1>を受賞しました!!|　審査員も満場一致での推薦となり、ゲームのクオリティの高さをうかがい知れます。|　今後はファンも増加しゲームの売上げも大きく伸びることは間違いなさそうです。"), s);
                        }
                        else if (EventSuzi == 10)
                        {
                            ZinkoHenka[0][0] = 12;
                            ZinkoHenka[0][1] = 10;
                            ZinkoHenka[1][0] = 12;
                            ZinkoHenka[1][1] = 10;
                            ZinkoHenka[2][0] = 12;
                            ZinkoHenka[2][1] = 10;
                            ZinkoHenka[3][0] = 12;
                            ZinkoHenka[3][1] = 10;
                            ZinkoHenka[4][0] = 12;
                            ZinkoHenka[4][1] = 10;
                            // The grand prize uses a limit of 500 instead of 250, and larger
                            // gains.
                            yohakuPoint = 500;
                            NewsTitle = LT("ｹﾞｰﾑ発展大賞ｸﾞﾗﾌﾟﾘ");
                            kaiwa = bririlin.unity.util.StringUtil.Replace(LT("　日本最高峰のゲームの祭典である日本ゲーム発展大賞、今年は<0>がグランプリを受賞いたしました。|　当日会場には<0>のファンが大勢訪れ、発表の瞬間には大きな歓声があがりました。|　もはや日本中で最も有名なゲーム会社とも言える<0>の次の一手には業界全体が注目しています。"), KaishaName);
                        }
                        else if (EventSuzi == 11)
                        {
                            NewsTitle = LT("謎の覆面男");
                            kaiwa = LT("　最近我が出版社に送られる情報によると、謎の覆面をつけたあやしい男がゲーム会社に就職を希望しているもようです。|　調べよると中身は普通の人でまじめに働くタイプらしいので、見かけたら雇用してみるとよいでしょう。");
                        }
                        else if (EventSuzi == 12)
                        {
                            NewsTitle = LT("ｱﾌﾞﾌｧﾗ国王 失踪");
                            kaiwa = LT("　中東の石油王のアブファラ国王が、秋葉原へ買い物に出かけたすきに家来達の眼を盗み失踪したという情報が入ってきました。|　家臣の一人は「国王はジャパンのゲーム会社に就職を希望していたようだが、それでは我々の国が困ってしまう」と心配そうな顔をしながらゲームをしていました。");
                        }
                        else if (EventSuzi == 13)
                        {
                            NewsTitle = LT("巨大動物が脱走中");
                            kaiwa = LT("　特派員からの連絡によると自然豊かなカイロパークの森林地帯から凶暴な動物が脱出したそうです。|　ハッキリと目撃した人はいないのですが、遠目から見たところ鋭いツメで凶暴で獰猛だということです。みなさん注意してください。|　社員の募集をすると発見されるかもしれません。");
                        }
                        else if (EventSuzi == 14)
                        {
                            NewsTitle = LT("チンパンＧさん再就職");
                            kaiwa = LT("　ただ今入った情報によるとカイロパーク島内のチンパンＧさんが就職先を探しているようです。|　島内で経営していたバナナ農園が先日の日照りにより全滅したため、得意のゲーム開発の能力を発揮したいと語っています。|　募集をすると発見されるかもしれません。");
                        }
                        else if (EventSuzi == 15)
                        {
                            NewsTitle = LT("カイロくん現る");
                            kaiwa = LT("　ただ今入った情報によるとカイロパーク出身の量産型ロボット『カイロくん』がゲーム会社に潜入を試みているようです。|　私たちの取材に対しては「いろいろな経験をつんできましたが、ついにこの舞台に立てる日がきました。吾輩に搭載されているAI技術を使ってすばらしいSLGを作りたいです」と語っていました。");
                        }
                        else if (EventSuzi == 18)
                        {
                            NewsTitle = LT("ハード開発着手");
                            kaiwa = bririlin.unity.util.StringUtil.Replace(LT("　<0>がついに自社ハードの開発に着手したようです。|　業界では最近<0>がハードエンジニアを育成しているために噂になっていましたが、ついに現実になりました。|　この後無事に完成したとしても、売れるかどうかはファンの数や社員の能力まで会社全体が関係してくるのです。|　はたしてゲーム界の雄となれるのか、今後も注目していきたいと思います。"), KaishaName);
                        }
                        else if (EventSuzi == 19)
                        {
                            NewsTitle = LT("テクノロジーの秘密");
                            kaiwa = LT("　我が出版社のゲームチームが総力をあげて取材を行ったところテクノロジーの詳細が明らかになりました。|　アイテム屋で買えるテクノロジーは購入する順番によって値段が高くなるようです。|　そして使う際に必要な研究データは会社に蓄積されたデータ量によって高くなるそうです。|　売上が伸びている会社ほどテクノロジーの使い方が上手なので、あまり使ってない開発会社さんも検討をしてみるといいかもしれません。");
                        }
                        else if (EventSuzi == 40)
                        {
                            ZinkoHenka[1][0] = 10;
                            NewsTitle = LT("埼玉県 山田たけし(15)");
                            string s = KaishaName + "\t" + GameTitle[List[0]];
                            kaiwa = bririlin.unity.util.StringUtil.Replace(LT("　はじめまして、僕は県立高校に通う男子です。<0>のゲームが大好きで、この前の中間テストも赤点になってしまうほどでした!!|　これからも出すゲームに期待してますので頑張ってください。|　ちなみに僕が一番好きなゲームはこの前の…えーと、、<1>です。"), s);
                        }
                        else if (EventSuzi == 41)
                        {
                            ZinkoHenka[2][1] = 10;
                            ZinkoHenka[4][1] = 5;
                            NewsTitle = LT("東京都 高橋たか子(21)");
                            kaiwa = LT("　こんにちは、わたしはあまりゲームをしないのですが最近テレビで話題になっている御社の脳トレのゲームを買ってみました。|　おばあちゃんにも遊んでもらったところ、脳年齢が80歳から5歳に若返ったんですよ!!|　わたしもゲームで脳を鍛えたところ、来年からは国連に努めるまでの学力が身につきました。|　今後は外国から応援してます。");
                        }
                        else if (EventSuzi == 42)
                        {
                            ZinkoHenka[3][0] = 10;
                            ZinkoHenka[3][1] = 2;
                            NewsTitle = LT("岡山県 佐藤一輝(28)");
                            kaiwa = LT("　僕はプロのレーサーをやっているものです、初めてのファンレターで文章が読みづらいかもしれません…|　いつも初めてのサーキットは御社のゲームでおぼえてから戦いに行きます。|　おかげさまで先日のチンパン島レースでも16位に入ることができました。仲間のレーサーにもゲームを進めようと思っています。");
                        }
                        else if (EventSuzi == 43)
                        {
                            ZinkoHenka[4][0] = 10;
                            NewsTitle = LT("滋賀県 紅葉秀樹(56)");
                            kaiwa = LT("　私は昔ゲームの開発をやっていたものです。今でもゲームは遊ぶのですが、先日あなたの会社から出たシューティングゲームは絶品だと思いました。|　あそこまでの完成度が出せるのは日ごろの社員教育があるからでしょうか…|　私が現役だったら入社したい所ですが、いまは遊ぶことしかできないのが残念です。");
                        }
                        else if (EventSuzi == 44)
                        {
                            ZinkoHenka[3][0] = 10;
                            NewsTitle = LT("保谷市 ﾋﾊﾞﾘｰ･ｹﾝｲﾁ(25)");
                            kaiwa = bririlin.unity.util.StringUtil.Replace(LT("　いつも御社のゲームで遊ばせてもらっています。|　この前出ていた素材集のゲームも楽しませてもらいました。まさか<0>の内容とは、さすが絶妙な組み合わせですね。|　これからも応援してるので頑張ってください。"), NaiyoName[GameNaiyo[EventSuzi2]]);
                        }
                        else if (EventSuzi == 45)
                        {
                            // For case 45, zinkoUp accumulates the change for the sender's cell,
                            // flag asks for that change to spread to neighbouring cells, and
                            // pointA and pointB start at parameter 0.
                            int bosyuType = 0;
                            int zinkoUp = 0;
                            int typeRnd = 0;
                            int flag = 0;
                            int kumi = 0;
                            int pointA = 0;
                            int pointB = 0;
                            // Case 45 writes a fan letter about the most recent game,
                            // GameDayListGame[0]; kumi is that game's combination type.
                            kumi = KumiZyanruNaiyo[ZyanruPoint[GameZyanru[GameDayListGame[0]]]][NaiyoPoint[GameNaiyo[GameDayListGame[0]]]];
                            if (cfg.MyConfig.PRINT)
                            {
                                Print("最近出したゲーム " + GameTitle[GameDayListGame[0]]);
                            }
                            for (i = 0; i < 4; i++)
                            {
                                if (cfg.MyConfig.PRINT)
                                {
                                    Print(ParaName[i] + " " + GamePara[GameDayListGame[0]][i]);
                                }
                            }
                            // pointA ends as the highest parameter and pointB as the lowest, with
                            // later indices winning ties because of <= and >=. For {50, 80, 80,
                            // 20}, pointA is 2 and pointB is 3.
                            for (i = 0; i < 4; i++)
                            {
                                if (GamePara[GameDayListGame[0]][pointA] <= GamePara[GameDayListGame[0]][i])
                                {
                                    pointA = i;
                                }
                                if (GamePara[GameDayListGame[0]][pointB] >= GamePara[GameDayListGame[0]][i])
                                {
                                    pointB = i;
                                }
                            }
                            NewsTitle = string.Empty;
                            // The sender group typeRnd comes from one Rndm(100) roll: below 25
                            // gives 0, below 50 gives 1, below 70 gives 2, below 90 gives 3, and
                            // otherwise 4. typeRnd is the ZinkoHenka row that receives the change.
                            int number = Rndm(100);
                            if (number < 25)
                            {
                                NewsTitle = LT("小学生からの手紙");
                                typeRnd = 0;
                            }
                            else if (number < 50)
                            {
                                NewsTitle = LT("中高生からの手紙");
                                typeRnd = 1;
                            }
                            else if (number < 70)
                            {
                                NewsTitle = LT("大学生からの手紙");
                                typeRnd = 2;
                            }
                            else if (number < 90)
                            {
                                NewsTitle = LT("社会人からの手紙");
                                typeRnd = 3;
                            }
                            else
                            {
                                NewsTitle = LT("熟年層からの手紙");
                                typeRnd = 4;
                            }
                            // A Rndm(2) roll picks the greeting and bosyuType, the ZinkoHenka
                            // column. Column 0 uses a greeting that depends on the group; column 1
                            // uses one of two other greetings.
                            if (Rndm(2) == 0)
                            {
                                if (typeRnd <= 2)
                                {
                                    if (Rndm(2) == 0)
                                    {
                                        kaiwa = bririlin.unity.util.StringUtil.Replace(LT("　こんにちわ!!僕は<0>の大ファンです!!"), KaishaName);
                                    }
                                    else
                                    {
                                        kaiwa = bririlin.unity.util.StringUtil.Replace(LT("　はじめまして!!いつも<0>のゲームで遊んでいます!!"), KaishaName);
                                    }
                                }
                                else
                                {
                                    kaiwa = bririlin.unity.util.StringUtil.Replace(LT("　はじめまして、わたしは昔から<0>のゲームが大好きです。"), KaishaName);
                                }
                                bosyuType = 0;
                            }
                            else
                            {
                                if (Rndm(2) == 0)
                                {
                                    kaiwa = bririlin.unity.util.StringUtil.Replace(LT("　こんにちわ!!わたしは<0>の大ファンです!!"), KaishaName);
                                }
                                else
                                {
                                    kaiwa = bririlin.unity.util.StringUtil.Replace(LT("　突然のお手紙で失礼します。わたしは<0>のファンの者です。"), KaishaName);
                                }
                                bosyuType = 1;
                            }
                            // A second Rndm(100) roll picks how the sender got the game: below 43,
                            // below 86, or the rest.
                            number = Rndm(100);
                            if (number < 43)
                            {
                                kaiwa = kaiwa + bririlin.unity.util.StringUtil.Replace(LT("|　この前発売された<0>も発売日に並んで買いました!!"), GameTitle[GameDayListGame[0]]);
                            }
                            else if (number < 86)
                            {
                                kaiwa = kaiwa + bririlin.unity.util.StringUtil.Replace(LT("|　この前発売された<0>も雑誌で見てから発売が待ち遠しくてたまりませんでした。"), GameTitle[GameDayListGame[0]]);
                            }
                            else
                            {
                                kaiwa = kaiwa + bririlin.unity.util.StringUtil.Replace(LT("|　この前出た<0>は友達に借りて遊んでみました。"), GameTitle[GameDayListGame[0]]);
                            }
                            // yohakuPoint 600 is the default limit for this letter; the praising
                            // branch lowers it to 500 and may raise it to 999.
                            yohakuPoint = 600;
                            // A criticised combination leads to the combination remarks: type 3
                            // when Rndm(100) is below 25, type 4 when it is below 30. If a further
                            // Rndm(100) is below 20 and the game is not GameBestListGame[0], the
                            // sender defends the game and the gain is 15. Otherwise the complaint
                            // costs 15, 8 or sometimes 3.
                            if ((kumi == 3 && Rndm(100) < 25) || (kumi == 4 && Rndm(100) < 30))
                            {
                                if (Rndm(100) < 20 && GameDayListGame[0] != GameBestListGame[0])
                                {
                                    flag = 1;
                                    zinkoUp += 15;
                                    string s = ZyanruName[GameZyanru[GameDayListGame[0]]] + "\t" + NaiyoName[GameNaiyo[GameDayListGame[0]]];
                                    kaiwa = kaiwa + bririlin.unity.util.StringUtil.Replace(LT("|　<0>と<1>の組み合わせが世間では評判が悪いようですが、この手のゲームが大好きな人たちもいますので、今後も良い意味で期待を裏切るゲームに期待しています!!"), s);
                                }
                                else
                                {
                                    string s = ZyanruName[GameZyanru[GameDayListGame[0]]] + "\t" + NaiyoName[GameNaiyo[GameDayListGame[0]]];
                                    kaiwa = kaiwa + bririlin.unity.util.StringUtil.Replace(LT("|　<0>と<1>の組み合わせでは、さすがにちょっとまずいのではないでしょうか…"), s);
                                    // Within the complaint, type 4 with a further roll loses 15.
                                    // Failing that, parameter 0 at 50 or more loses 8; otherwise
                                    // Rndm(2) decides whether 3 is lost.
                                    if (kumi == 4 && Rndm(100) <= 30)
                                    {
                                        if (Rndm(100) <= 20)
                                        {
                                            kaiwa = kaiwa + LT("|　いままで楽しめるゲームを作ってきてたのにガッカリしてしまいました。もうファンもやめようと思います。さようなら。");
                                            zinkoUp -= 15;
                                        }
                                        else
                                        {
                                            kaiwa = kaiwa + LT("|　まわりの知り合いも「微妙だなぁ」と言ってましたので、次に作るゲームはおもしろい組み合わせをお願いします。応援してます!!");
                                            flag = 1;
                                            zinkoUp -= 15;
                                        }
                                    }
                                    else if (GamePara[GameDayListGame[0]][0] >= 50)
                                    {
                                        kaiwa = kaiwa + LT("|　ゲームは楽しめたのですが、今後はもっと良い組み合わせにすればもっと面白いものが作れると思います。");
                                        zinkoUp -= 8;
                                    }
                                    else
                                    {
                                        kaiwa = kaiwa + LT("|　ゲームのおもしろさも低かったですし、次は組み合わせを見直しておもしろいゲームを作って下さい。お願いします。");
                                        flag = 1;
                                        if (Rndm(2) == 0)
                                        {
                                            zinkoUp -= 3;
                                        }
                                    }
                                }
                            }
                            else if (Rndm(100) < 25 && kumi != 2 && GameDayListGame[0] != GameBestListGame[0])
                            {
                                // Without a combination remark, a disappointed letter is written
                                // when a Rndm(100) roll is below 25, the type is not 2 and the
                                // game is not the best seller. It names the weakest parameter
                                // pointB and the best seller, and costs 10.
                                kaiwa = kaiwa + bririlin.unity.util.StringUtil.Replace(LT("|　<0>ということ楽しみにしていたのですが、遊んでみたらあんまり面白くなかったです…"), NaiyoName[GameNaiyo[GameDayListGame[0]]]);
                                if (Rndm(3) == 0)
                                {
                                    kaiwa = kaiwa + LT("まわりの友達の評判もよくなかったです…");
                                    flag = 1;
                                }
                                kaiwa = kaiwa + bririlin.unity.util.StringUtil.Replace(LT("|　たぶん<0>が低かったのが原因ではないかと思いました。"), ParaName[pointB]);
                                kaiwa = kaiwa + bririlin.unity.util.StringUtil.Replace(LT("|　<0>みたいなゲームが好きだったのですが、次に発売するゲームには期待をしてるので頑張って下さい!!"), GameTitle[GameBestListGame[0]]);
                                zinkoUp -= 10;
                            }
                            else
                            {
                                // Otherwise the letter praises the game: the limit becomes 500 and
                                // the gain 10. A Rndm(3) of 0 adds 5, names pointA and lifts the
                                // limit to 999. A Rndm(3) of at most 1 sets flag so the gain
                                // spreads.
                                yohakuPoint = 500;
                                if (kumi == 5)
                                {
                                    string s = ZyanruName[GameZyanru[GameDayListGame[0]]] + "\t" + NaiyoName[GameNaiyo[GameDayListGame[0]]];
                                    kaiwa = kaiwa + bririlin.unity.util.StringUtil.Replace(LT("|　<0>と<1>の組み合わせということで心配していたのですが、すっかりハマってしまいました。"), s);
                                }
                                else
                                {
                                    string s = ZyanruName[GameZyanru[GameDayListGame[0]]] + "\t" + NaiyoName[GameNaiyo[GameDayListGame[0]]];
                                    kaiwa = kaiwa + bririlin.unity.util.StringUtil.Replace(LT("|　<0>のジャンルは好きなのですが内容も<1>ということで楽しめました。"), s);
                                }
                                zinkoUp += 10;
                                if (Rndm(3) == 0)
                                {
                                    yohakuPoint = 999;
                                    kaiwa = kaiwa + bririlin.unity.util.StringUtil.Replace(LT("<0>が高かったのが特によかったです!!"), ParaName[pointA]);
                                    zinkoUp += 5;
                                }
                                if (Rndm(3) <= 1)
                                {
                                    kaiwa = kaiwa + LT("|　まわりの友達にも勧めておいたので今後も開発を頑張って下さい。");
                                    flag = 1;
                                }
                                else
                                {
                                    kaiwa = kaiwa + LT("|　大変なお仕事だと思いますが、今後も頑張ってください。さようなら。");
                                }
                            }
                            // The sender's cell gets zinkoUp, replacing any value already there.
                            // With flag set, five neighbours get shares. The other column of the
                            // same group gets 50 percent. The previous group (0 wraps to 4) gets
                            // 60 percent in the same column and 30 in the other. The next group
                            // gets 30 in the same column and 25 in the other. For group 0, column
                            // 1 and 15: [0][1] 15, [0][0] 7, [4][1] 9, [4][0] 4, [1][1] 4, [1][0]
                            // 3.
                            ZinkoHenka[typeRnd][bosyuType] = zinkoUp;
                            if (flag == 1)
                            {
                                ZinkoHenka[typeRnd][(bosyuType + 1) % 2] = zinkoUp * 50 / 100;
                                ZinkoHenka[(typeRnd + 5 - 1) % 5][(bosyuType + 1) % 2] = zinkoUp * 30 / 100;
                                ZinkoHenka[(typeRnd + 5 + 1) % 5][(bosyuType + 1) % 2] = zinkoUp * 25 / 100;
                                ZinkoHenka[(typeRnd + 5 - 1) % 5][(bosyuType + 0) % 2] = zinkoUp * 60 / 100;
                                ZinkoHenka[(typeRnd + 5 + 1) % 5][(bosyuType + 0) % 2] = zinkoUp * 30 / 100;
                            }
                        }
                        else if (EventSuzi == 46)
                        {
                            // Case 46 lowers every cell by 30 percent of its GameZinko,
                            // subtracting from the value already there rather than replacing it; a
                            // group at 200 loses 60.
                            for (i = 0; i < 10; i++)
                            {
                                ZinkoHenka[(i % 5)][(i / 5)] -= (GameZinko[(i % 5)][(i / 5)] * 30 / 100);
                            }
                            NewsTitle = LT("匿名希望の男性");
                            kaiwa = bririlin.unity.util.StringUtil.Replace(LT("　はじめまして、わたしは<0>のファンでした。あの日までは…|　発売されるゲームを何日も前からテントで暮らしながら待っていたんですよ!!|　それが直前になって発売中止にするなんて…|　もうファンをやめます。さようなら。"), KaishaName);
                        }
                        else if (EventSuzi == 60)
                        {
                            ZinkoHenka[1][0] = 6;
                            ZinkoHenka[2][0] = 10;
                            ZinkoHenka[2][1] = 8;
                            ZinkoHenka[3][0] = 8;
                            NewsTitle = LT("へそ山たかし 高校生");
                            kaiwa = bririlin.unity.util.StringUtil.Replace(LT("　はじめまして。この前のゲームデックスで初めて<0>のことを知りました。|　あんなゲームを作ってる会社があるんだなと感心して、そのあと近所のゲームショップで御社のゲームをいっぱい買いました。|　今では町内でも一番の<0>ファンと自負しています。今後も良い意味で期待を裏切るゲームを出していってください。"), KaishaName);
                        }
                        else if (EventSuzi == 61)
                        {
                            ZinkoHenka[2][1] = 3;
                            ZinkoHenka[3][1] = 10;
                            NewsTitle = LT("百河めぐこ 社会人");
                            kaiwa = bririlin.unity.util.StringUtil.Replace(LT("　この前のゲームデックスはすごかったですね!!テレビでも大きく取り上げられていて、わたしのまわりでもファンが拡大しているんですよ。|　昔から<0>のファンでしたが、ついにここまで立派になったものかと涙が止まりませんでした。|　今後も枠にとらわれず斬新なゲームを出して言って下さい。"), KaishaName);
                        }
                        // The page is shown with AddKaiwa type 13. Cases from 30 up are letters:
                        // HenkaMode becomes 1 and the caption below switches from 8 to 61.
                        // ModeForm 15 opens the page with ModeFormBack set to 35.
                        AddKaiwa(kaiwa, 0, 0, 13, 6);
                        HenkaMode = 0;
                        if (EventSuzi >= 30)
                        {
                            HenkaMode = 1;
                        }
                        // Every positive cell, including values left by earlier events, is
                        // jittered by -2 + Rndm(4) and kept at 1 or more. It is then cleared when
                        // yohakuPoint is positive and the group's GameZinko exceeds it. A 10 with
                        // a -2 roll becomes 8; a 2 with the same roll becomes 0 and is raised to
                        // 1. Negative and zero cells are not changed.
                        for (i = 0; i < 10; i++)
                        {
                            if (ZinkoHenka[(i % 5)][(i / 5)] != 0)
                            {
                                if (ZinkoHenka[(i % 5)][(i / 5)] > 0)
                                {
                                    ZinkoHenka[(i % 5)][(i / 5)] += -2 + Rndm(4);
                                    if (ZinkoHenka[(i % 5)][(i / 5)] < 1)
                                    {
                                        ZinkoHenka[(i % 5)][(i / 5)] = 1;
                                    }
                                    if (yohakuPoint > 0 && yohakuPoint < GameZinko[(i % 5)][(i / 5)])
                                    {
                                        ZinkoHenka[(i % 5)][(i / 5)] = 0;
                                    }
                                }
                            }
                        }
                        ModeFormBack = 35;
                        ModeForm = 15;
                        if (EventSuzi < 30)
                        {
                            ModeCaption = 8;
                        }
                        else
                        {
                            ModeCaption = 61;
                        }
                    }
                    if (EventMode[k] == 22)
                    {
                        // Event code 22 shifts the fan table by one row. Row 4 is saved in tmp,
                        // then i = 0..4 copies row 4 to 5, 3 to 4, and so on down to 0 to 1,
                        // working from the top so no row is lost. GameZinko needs six rows.
                        int[] tmp = new int[2];
                        tmp[0] = GameZinko[4][0];
                        tmp[1] = GameZinko[4][1];
                        for (i = 0; i < 5; i++)
                        {
                            GameZinko[(6 - i - 1)][0] = GameZinko[(6 - i - 2)][0];
                            GameZinko[(6 - i - 1)][1] = GameZinko[(6 - i - 2)][1];
                        }
                        // The new row 0 is the average of the old row 4 and the old row 0 (now row
                        // 1), scaled by m percent; column 1 uses m - 5. m is 30, or 50 when
                        // Rndm(100) is 6 to 15, or 65 when it is 5 or less. Old values 200 and 100
                        // with m 30 give 300 / 2 * 30 / 100 = 45.
                        int m = 30;
                        j = Rndm(100);
                        if (j <= 5)
                        {
                            m = 65;
                        }
                        else if (j <= 15)
                        {
                            m = 50;
                        }
                        GameZinko[0][0] = (tmp[0] + GameZinko[1][0]) / 2 * m / 100;
                        GameZinko[0][1] = (tmp[1] + GameZinko[1][1]) / 2 * (m - 5) / 100;
                        // j, the total of the new row, picks the remark: below 50, below 200,
                        // below 350, below 500, or higher.
                        j = GameZinko[0][0];
                        j += GameZinko[0][1];
                        string kaiwa = LT("ファン層の世代交代が起きているようです。");
                        if (HelpTalk[8] == 0)
                        {
                            HelpTalk[8] = 1;
                            kaiwa = kaiwa + LT("/低年齢層のファン数は伸びが良いので、うまく波に乗れば全体のファン数を拡大するチャンスでもあります。");
                        }
                        kaiwa = kaiwa + LT("/今回新しく入ってきた小学生達には我が社");
                        if (j < 50)
                        {
                            kaiwa = kaiwa + LT("のゲームは人気は低いようです…これから開拓していきましょう!!");
                        }
                        else if (j < 200)
                        {
                            kaiwa = kaiwa + LT("のゲームの人気はまあまあ高いようです。良い傾向ですね。");
                        }
                        else if (j < 350)
                        {
                            kaiwa = kaiwa + LT("のゲームの人気は高く学校でもはやっているようです!!");
                        }
                        else if (j < 500)
                        {
                            kaiwa = kaiwa + LT("のゲームのファンがたくさんいます!!これからもっと伸ばしましょう!!");
                        }
                        else
                        {
                            kaiwa = kaiwa + LT("のゲームの人気は抜群です!!これからも勢いを維持したいものです。");
                        }
                        AddKaiwa(kaiwa, 0);
                        KaiwaNextAction = 26;
                    }
                    if (EventMode[k] == 23)
                    {
                        SoundPlay(1, 1);
                        string kaiwa;
                        if (EventSuzi == 0)
                        {
                            // Event code 23 is a level-up. EventSuzi 0 means a genre in slot
                            // EventSuzi2, and any other value a content entry. The level shown is
                            // the stored level divided by 10.
                            ZyanruIndex = EventSuzi2;
                            string s = ZyanruName[ZyanruIndex] + "\t" + ZyanruLevel[ZyanruIndex] / 10;
                            kaiwa = bririlin.unity.util.StringUtil.Replace(LT("ゲームの方向性とジャンルが|マッチして <0>が|Lv<1>に成長しました!!"), s);
                            // While HoukouPointMax is below 80, reaching displayed level 2 or 5
                            // adds 2 to it; ZyanruLevel 53 shows Lv5 and adds 2.
                            if (HoukouPointMax < 80)
                            {
                                if (ZyanruLevel[ZyanruIndex] / 10 == 2 || ZyanruLevel[ZyanruIndex] / 10 == 5)
                                {
                                    HoukouPointMax += 2;
                                    kaiwa = kaiwa + LT("/また新しい方向性も発見し|今後割り振れる方向性ﾎﾟｲﾝﾄが|2ﾎﾟｲﾝﾄ増加します!!");
                                }
                            }
                        }
                        else
                        {
                            NaiyoIndex = EventSuzi2;
                            string s = NaiyoName[NaiyoIndex] + "\t" + NaiyoLevel[NaiyoIndex] / 10;
                            kaiwa = bririlin.unity.util.StringUtil.Replace(LT("ゲームの方向性と内容が|マッチして <0>が|Lv<1>に成長しました!!"), s);
                        }
                        AddKaiwa(kaiwa, 0, 0, 14, 3);
                        EventGraphic = 0;
                        EventGChange(4, EventGraphic);
                        EventModoriForm = 0;
                        ModeForm = 25;
                    }
                    if (EventMode[k] == 24)
                    {
                        // Event code 24 reports fans leaving. EventSuzi 1 to 3 select the text
                        // sa[EventSuzi - 1] and a loss of 10, 5 or 5 percent of each group's
                        // GameZinko. EventSuzi 4 is the no-release case, at 6 percent. A group at
                        // 250 with 10 percent gets -25. Each cell is replaced, not added to.
                        SoundPlay(1, 2);
                        string kaiwa = string.Empty;
                        if (EventSuzi <= 3)
                        {
                            EventGraphic = 1;
                            SoundPlay(1, 2);
                            kaiwa = LT("リサーチ会社の調査によると、最近の我が社は同じゲームの");
                            string[] sa = new string[]{ "ジャンルと内容が連続してるため/ファン層がかなり縮小している模様です…", "ジャンルが連続してるため/ファン層がやや縮小している模様です…", "内容が連続してるため/ファン層がやや縮小している模様です…" };
                            kaiwa = kaiwa + LT(sa[EventSuzi - 1]);
                            if (EventSuzi == 1)
                            {
                                for (i = 0; i < 10; i++)
                                {
                                    ZinkoHenka[(i % 5)][(i / 5)] = -(GameZinko[(i % 5)][(i / 5)] * 10 / 100);
                                }
                            }
                            else if (EventSuzi == 2)
                            {
                                for (i = 0; i < 10; i++)
                                {
                                    ZinkoHenka[(i % 5)][(i / 5)] = -(GameZinko[(i % 5)][(i / 5)] * 5 / 100);
                                }
                            }
                            else if (EventSuzi == 3)
                            {
                                for (i = 0; i < 10; i++)
                                {
                                    ZinkoHenka[(i % 5)][(i / 5)] = -(GameZinko[(i % 5)][(i / 5)] * 5 / 100);
                                }
                            }
                        }
                        else if (EventSuzi == 4)
                        {
                            EventGraphic = 1;
                            SoundPlay(1, 2);
                            kaiwa = LT("リサーチ会社の調査によると、最近の我が社はしばらくゲームを出してないために|ファンが離れていっているようです…");
                            for (i = 0; i < 10; i++)
                            {
                                ZinkoHenka[(i % 5)][(i / 5)] = -(GameZinko[(i % 5)][(i / 5)] * 6 / 100);
                            }
                        }
                        AddKaiwa(kaiwa, 0, 0, 14, 3);
                        EventStringCenter = 1;
                        EventGChange(4, EventGraphic);
                        EventModoriForm = 0;
                        ModeForm = 25;
                    }
                    if (EventMode[k] == 25)
                    {
                        // Event code 25 stores EventSuzi, a parameter index, in KikakuEventTime[9]
                        // and names that parameter in the text; it uses graphic 2 with
                        // EventHyouzyou 1.
                        KikakuEventTime[9] = EventSuzi;
                        SoundPlay(1, 0);
                        string kaiwa = bririlin.unity.util.StringUtil.Replace(LT("開発中のゲームの|<0>がかなり高くなってきましたね!!/今後の開発は、|更に<0>を掘り下げていきたいと思います。"), ParaName[EventSuzi]);
                        AddKaiwa(kaiwa, 0, 0, 14, 3);
                        EventGraphic = 2;
                        EventHyouzyou = 1;
                        EventGChange(4, EventGraphic);
                        EventModoriForm = 0;
                        ModeForm = 25;
                    }
                    if (EventMode[k] == 26)
                    {
                        // Event code 26 warns that hardware EventSuzi will leave the market;
                        // HelpTalk[10] adds the consequence the first time only.
                        string kaiwa = bririlin.unity.util.StringUtil.Replace(LT("ただ今入った情報によると、|<0>の販売が３ヶ月後をめどに終了するようです。"), HardName[EventSuzi]);
                        if (HelpTalk[10] == 0)
                        {
                            HelpTalk[10] = 1;
                            kaiwa = kaiwa + LT("/販売が終了したハードはゲームの開発ができなくなりますのでご注意下さい。");
                        }
                        AddKaiwa(kaiwa, 0);
                    }
                    if (EventMode[k] == 27)
                    {
                        string kaiwa = string.Empty;
                        // Event code 27 queues 1500 in KaiwaNextShikin with mode 6, for other code
                        // to apply after the dialogue.
                        kaiwa = LT("ちょっと会社の資金が少なくなってしまいましたね…/しょうがないので隠し金庫にあった1500万円を出すことにしましょう。/開発中に資金がなくなると、最悪のケースで開発中止もありえます。/もう残り財産はありませんので今後は資金難になる前に「開発」-「受注開発」で仕事を受けるようにしましょう。");
                        KaiwaNextShikin = 1500;
                        KaiwaNextShikinMode = 6;
                        AddKaiwa(kaiwa, 0);
                    }
                    if (EventMode[k] == 28)
                    {
                        // Event code 28 marks the first release: every cell gets Rndm(5), then
                        // cells [0][0] and [1][0] get a further 1 + Rndm(5).
                        for (i = 0; i < 10; i++)
                        {
                            ZinkoHenka[(i % 5)][(i / 5)] = Rndm(5);
                        }
                        ZinkoHenka[0][0] += 1 + Rndm(5);
                        ZinkoHenka[1][0] += 1 + Rndm(5);
                        string kaiwa = LT("ついに自社ゲームの発売が開始されました!!/さっそく全国でファンがちらほらと微増しているようです。/今後は宣伝も行って更に会社の知名度があがるといいですね。");
                        KaiwaNextAction = 28;
                        AddKaiwa(kaiwa, 0);
                    }
                    if (EventMode[k] == 30)
                    {
                        // Event code 30 closes the scored period. BestListMax counts the leading
                        // KaishaBestProject entries up to the first -1, at most 10. kekka is
                        // insertion-sorted by KaishaBestHonsu, descending, so kekka[0] has the
                        // most; earlier entries win ties.
                        BestListMax = 0;
                        for (i = 0; i < 10; i++)
                        {
                            if (KaishaBestProject[i] == -1)
                            {
                                break;
                            }
                            BestListMax++;
                        }
                        int[] kekka = new int[10];
                        for (i = 0; i < BestListMax; i++)
                        {
                            kekka[i] = i;
                        }
                        for (i = 0; i < BestListMax; i++)
                        {
                            for (j = i; j > 0; j--)
                            {
                                if (KaishaBestHonsu[kekka[j]] > KaishaBestHonsu[kekka[(j - 1)]])
                                {
                                    l = kekka[j - 1];
                                    kekka[j - 1] = kekka[j];
                                    kekka[j] = l;
                                }
                                else
                                {
                                    break;
                                }
                            }
                        }
                        // The Kiroku records are raised to the current maxima before HiScoreSave
                        // and GameSave run, so the saved data includes them; event code 14 reads
                        // them back. The loops assume 24 genre entries and 96 content entries.
                        if (KirokuHoukouPoint < HoukouPointMax)
                        {
                            KirokuHoukouPoint = HoukouPointMax;
                        }
                        for (i = 0; i < 24; i++)
                        {
                            if (KirokuZyanruLevel[i] < ZyanruLevel[i])
                            {
                                KirokuZyanruLevel[i] = ZyanruLevel[i];
                            }
                        }
                        for (i = 0; i < 96; i++)
                        {
                            if (KirokuNaiyoLevel[i] < NaiyoLevel[i])
                            {
                                KirokuNaiyoLevel[i] = NaiyoLevel[i];
                            }
                        }
                        HiScoreSave();
                        GameSave(0);
                        // Six tab-joined fields fill placeholders <0> to <5>: end year, company,
                        // title count, total sales, best title and that title's sales.
                        string s = GameEndYear + "\t" + KaishaName + "\t" + GameMax + "\t" + UNI(string.Empty, KaishaUriage) + "\t" + KaishaBestName[kekka[0]] + "\t" + UNI(string.Empty, KaishaBestHonsu[kekka[0]]);
                        string kaiwa = bririlin.unity.util.StringUtil.Replace(LT("<0>年が終了しました。これにてゲームは一区切りとなります。/<1>は<2>作のゲームを発売し、累計で <3>本の売上げを記録しました。/最も売れたゲームソフトは|<4>で|<5>本を記録しました。/この後もまだまだゲームを遊べます。しかしスコアの総資産は更新されません。/次回ニューゲームではここまでのジャンルと内容のレベルが引き継がれてハイスコアの更新がしやすくなります。"), s);
                        AddKaiwa(kaiwa, 56);
                    }
                    if (EventMode[k] == 31)
                    {
                        string kaiwa = string.Empty;
                        // Event code 31 reports a development incident: EventSuzi 7 is bad news
                        // with graphic 1, 8 is good news with graphic 0, and EventSuzi2 picks the
                        // text. For other EventSuzi values, EventGraphic keeps its previous value
                        // and the text is empty. The sound follows the graphic.
                        if (EventSuzi == 7)
                        {
                            EventGraphic = 1;
                            if (EventSuzi2 == 1)
                            {
                                kaiwa = LT("た、大変です!!|現在開発中のゲームに|よく似たものが発売されました/売上に悪影響がでそうです…");
                            }
                            else if (EventSuzi2 == 2)
                            {
                                kaiwa = LT("た、大変です!!|ゲームの開発機材が故障してしまいました…/すぐに復旧したものの開発した|ポイントの一部が消えてしまいました…");
                            }
                        }
                        else if (EventSuzi == 8)
                        {
                            EventGraphic = 0;
                            if (EventSuzi2 == 1)
                            {
                                kaiwa = LT("現在開発中のゲームが|ﾊｰﾄﾞｰﾒｰｶｰの主力ﾀｲﾄﾙとして|援護されることになりました!!/発売後の売上大幅アップが|期待できます。");
                            }
                            else if (EventSuzi2 == 2)
                            {
                                kaiwa = LT("現在開発中のゲームが|今週発売のゲーム雑誌で大きく特集されました!!/発売後の売上大幅アップが|期待できます。");
                            }
                            else if (EventSuzi2 == 3)
                            {
                                kaiwa = LT("開発中のゲームのアイデアが|急にあふれでてきました!!/ゲームのポイントが|全体的に大幅上昇しました!!");
                            }
                        }
                        AddKaiwa(kaiwa, 0, 0, 14, 3);
                        if (EventGraphic == 0)
                        {
                            SoundPlay(1, 1);
                        }
                        else if (EventGraphic == 1)
                        {
                            SoundPlay(1, 2);
                        }
                        EventGChange(4, EventGraphic);
                        EventModoriForm = 0;
                        ModeForm = 25;
                    }
                    // The trial check is separate from the dispatch above. It runs whenever
                    // EventMode[k] equals CrossDendo, in addition to any handler with the same
                    // code.
                    if (cfg.MyConfig.TRIAL_VERSION && EventMode[k] == CrossDendo)
                    {
                        AddKaiwa(LT("おつかれさまでした。ここで体験版は終了となります。/なお製品版では年数制限なく心ゆくまでゲームを遊べます。/このあと正式版のサイトにアクセスすることが出来ます。/それではまた会いましょう。"), 0);
                        KaiwaNextAction = 31;
                    }
                    // The handled slot is cleared and EventMax is recounted from scratch as the
                    // number of nonzero slots; break then ends the scan.
                    EventMode[k] = 0;
                    EventMax = 0;
                    for (i = 0; i < EventMode.Length; i++)
                    {
                        if (EventMode[i] > 0)
                        {
                            EventMax++;
                        }
                    }
                    break;
                }
            }
            // The ModeForm 43 part runs on every call, independent of the event scan. Page 3 plays
            // a session that adds comments and markers; page 4 only lets markers fall.
            if (ModeForm == 43)
            {
                if (FormPageNow == 3)
                {
                    // FormTime 0 means the page has just opened. Per-session counters are reset
                    // and KikakuUpPower is computed once from the staff member's ParaData,
                    // weighted by FormX. FormX 0 uses 30 percent of value 0 plus 70 of value 1;
                    // FormX 1 uses 80 of value 2 plus 20 of value 1; FormX 2 uses 80 of value 3
                    // plus 20 of value 0. FormX 1 with values 100 and 50 gives 80 + 10 = 90.
                    if (FormTime == 0)
                    {
                        FormTime = 1;
                        ChosenBomb = 0;
                        KikakuUpKaisu = 0;
                        KikakuUpEnd = 0;
                        GaichuUpEnd = 0;
                        if (FormX == 0)
                        {
                            KikakuUpPower = (ParaData(SyainIndex, 0) * 30 / 100) + (ParaData(SyainIndex, 1) * 70 / 100);
                        }
                        else if (FormX == 1)
                        {
                            KikakuUpPower = (ParaData(SyainIndex, 2) * 80 / 100) + (ParaData(SyainIndex, 1) * 20 / 100);
                        }
                        else if (FormX == 2)
                        {
                            KikakuUpPower = (ParaData(SyainIndex, 3) * 80 / 100) + (ParaData(SyainIndex, 0) * 20 / 100);
                        }
                        // KikakuRenzokuSyain adjusts the power. Each setting has a factor for
                        // Rndm(2) of 0, a second factor for Rndm(6) of 0 tried only when the first
                        // roll fails, and a fallback. The factors are 120, 50 and 80 percent for
                        // setting 1; 70, 100 and 50 for 2; and 120, 150 and 130 for 3. A power of
                        // 90 at setting 3 becomes 108, 135 or 117.
                        if (KikakuRenzokuSyain == 1)
                        {
                            if (Rndm(2) == 0)
                            {
                                KikakuUpPower = KikakuUpPower * 120 / 100;
                            }
                            else if (Rndm(6) == 0)
                            {
                                KikakuUpPower = KikakuUpPower * 50 / 100;
                            }
                            else
                            {
                                KikakuUpPower = KikakuUpPower * 80 / 100;
                            }
                        }
                        else if (KikakuRenzokuSyain == 2)
                        {
                            if (Rndm(2) == 0)
                            {
                                KikakuUpPower = KikakuUpPower * 70 / 100;
                            }
                            else if (Rndm(6) == 0)
                            {
                                KikakuUpPower = KikakuUpPower * 100 / 100;
                            }
                            else
                            {
                                KikakuUpPower = KikakuUpPower * 50 / 100;
                            }
                        }
                        else if (KikakuRenzokuSyain == 3)
                        {
                            if (Rndm(2) == 0)
                            {
                                KikakuUpPower = KikakuUpPower * 120 / 100;
                            }
                            else if (Rndm(6) == 0)
                            {
                                KikakuUpPower = KikakuUpPower * 150 / 100;
                            }
                            else
                            {
                                KikakuUpPower = KikakuUpPower * 130 / 100;
                            }
                        }
                        // All marker slots are cleared and music 6 is started. GaichuUpY.Length is
                        // the slot count used for the marker arrays throughout.
                        for (i = 0; i < GaichuUpY.Length; i++)
                        {
                            GaichuUpTime[i] = 0;
                            GaichuUpMode[i] = 0;
                        }
                        SoundBGM = 6;
                        SoundPlay(0, SoundBGM);
                    }
                    // Ten calls before the next step, the speech line is cleared, so each step's
                    // comment stays on screen until then.
                    if (KikakuUpNext == 10 && GaichuUpEnd == 0)
                    {
                        GaichuComment = string.Empty;
                    }
                    // When the countdown reaches 0 and the session has not ended, a step runs.
                    // KikakuUpKaisu counts steps, a comment and KikakuUpMode are chosen, and
                    // setting GaichuUpEnd to 1 stops any further steps. From step 2 on, a sound
                    // plays.
                    if (KikakuUpNext == 0)
                    {
                        if (GaichuUpEnd != 1)
                        {
                            int kumiawaseType = KumiZyanruNaiyo[ZyanruPoint[KikakuZyanru]][NaiyoPoint[KikakuNaiyo]];
                            KikakuUpKaisu++;
                            if (KikakuUpKaisu >= 2)
                            {
                                SoundPlay(1, 0);
                            }
                            // Step 1 always names the genre and uses mode 1.
                            if (KikakuUpKaisu == 1)
                            {
                                GaichuComment = bririlin.unity.util.StringUtil.Replace(LT("ジャンルは<0>か…"), ZyanruName[KikakuZyanru]);
                                KikakuUpMode = 1;
                            }
                            if (KikakuUpKaisu == 2)
                            {
                                // Step 2 ends the session in mode 1 or 2 when power is at most 16
                                // and Rndm(2) is 0. Otherwise a Rndm(2) roll gives a neutral
                                // remark, or else the combination type decides. Types 1 and 2 give
                                // praise in mode 3; types 3 and 4 give regret in mode 2 and end
                                // the session; any other type gives mode 2.
                                if (KikakuUpPower <= 16 && Rndm(2) <= 0)
                                {
                                    if (Rndm(2) == 0)
                                    {
                                        GaichuComment = LT("まあ、こんなもんかな。");
                                        KikakuUpMode = 1;
                                    }
                                    else
                                    {
                                        GaichuComment = LT("じゃあこうしてみよう!!");
                                        KikakuUpMode = 2;
                                    }
                                    GaichuUpEnd = 1;
                                }
                                else if (Rndm(2) == 0)
                                {
                                    GaichuComment = bririlin.unity.util.StringUtil.Replace(LT("内容は<0>だな"), NaiyoName[KikakuNaiyo]);
                                    KikakuUpMode = 1;
                                }
                                else if (kumiawaseType == 1 || kumiawaseType == 2)
                                {
                                    GaichuComment = bririlin.unity.util.StringUtil.Replace(LT("内容が<0>とは!!"), NaiyoName[KikakuNaiyo]);
                                    KikakuUpMode = 3;
                                }
                                else if (kumiawaseType == 3 || kumiawaseType == 4)
                                {
                                    GaichuComment = bririlin.unity.util.StringUtil.Replace(LT("内容が<0>とは…"), NaiyoName[KikakuNaiyo]);
                                    KikakuUpMode = 2;
                                    GaichuUpEnd = 1;
                                }
                                else
                                {
                                    GaichuComment = bririlin.unity.util.StringUtil.Replace(LT("内容が<0>とは!!"), NaiyoName[KikakuNaiyo]);
                                    KikakuUpMode = 2;
                                }
                            }
                            if (KikakuUpKaisu >= 3)
                            {
                                // Step 3 ends the session when power is at most 50 and Rndm(3) is
                                // at most 1, or when Rndm(9) is 0; otherwise it continues in mode
                                // 2 or 3. Step 4 ends it when power is at most 120 or Rndm(12) is
                                // 0. Step 5 always ends it, so a session has at most five steps.
                                if (KikakuUpKaisu == 3)
                                {
                                    if ((KikakuUpPower <= 50 && Rndm(3) <= 1) || Rndm(9) == 0)
                                    {
                                        if (Rndm(2) == 0)
                                        {
                                            GaichuComment = LT("まあ、こんなもんかな。");
                                            GaichuUpEnd = 1;
                                            KikakuUpMode = 1;
                                        }
                                        else
                                        {
                                            GaichuComment = LT("って事は、これをこうして…");
                                            GaichuUpEnd = 1;
                                            KikakuUpMode = 2;
                                        }
                                    }
                                    else if (Rndm(2) == 0)
                                    {
                                        GaichuComment = LT("よし、いい案が浮かんできた");
                                        KikakuUpMode = 2;
                                    }
                                    else
                                    {
                                        GaichuComment = LT("あ、ここをこうすれば!!");
                                        KikakuUpMode = 3;
                                    }
                                }
                                else if (KikakuUpKaisu == 4)
                                {
                                    if (KikakuUpPower <= 120 || Rndm(12) == 0)
                                    {
                                        GaichuComment = LT("よし、あとこれを追加だ。");
                                        GaichuUpEnd = 1;
                                        KikakuUpMode = 2;
                                    }
                                    else if (Rndm(2) == 0)
                                    {
                                        GaichuComment = LT("もうちょい追加っ!!");
                                        KikakuUpMode = 2;
                                    }
                                    else
                                    {
                                        GaichuComment = LT("うーむ!!妙案が浮かんだぞ!!");
                                        KikakuUpMode = 3;
                                    }
                                }
                                else if (KikakuUpKaisu == 5)
                                {
                                    if (Rndm(2) == 0)
                                    {
                                        GaichuComment = LT("こりゃおもしろくなるぞ!!");
                                        KikakuUpMode = 2;
                                        GaichuUpEnd = 1;
                                    }
                                    else
                                    {
                                        GaichuComment = LT("おりゃあたたたたたた!!");
                                        KikakuUpMode = 3;
                                        GaichuUpEnd = 1;
                                    }
                                }
                            }
                            // The mode sets the emission rhythm KikakuUpRizumu and the marker
                            // count KikakuUpTime. Mode 1 uses rhythm 6 with 3 + Rndm(2) markers,
                            // or rhythm 5 with 4 + Rndm(2). Mode 2 uses rhythm 4, or rhythm 3 with
                            // 8 + Rndm(8) markers at mid power. Mode 3 always uses rhythm 3.
                            // KikakuUpPara is reset to 0 in every mode.
                            if (KikakuUpMode == 1)
                            {
                                if (KikakuUpPower <= 30 || Rndm(3) <= 1)
                                {
                                    KikakuUpRizumu = 6;
                                    KikakuUpTime = 3 + Rndm(2);
                                }
                                else
                                {
                                    KikakuUpRizumu = 5;
                                    KikakuUpTime = 4 + Rndm(2);
                                }
                                KikakuUpPara = 0;
                            }
                            if (KikakuUpMode == 2)
                            {
                                if (KikakuUpPower <= 60 || Rndm(3) <= 1)
                                {
                                    KikakuUpRizumu = 4;
                                    KikakuUpTime = 5 + Rndm(3);
                                }
                                else if (KikakuUpPower > 100)
                                {
                                    KikakuUpRizumu = 4;
                                    KikakuUpTime = 6 + Rndm(4);
                                }
                                else
                                {
                                    KikakuUpRizumu = 3;
                                    KikakuUpTime = 8 + Rndm(8);
                                }
                                KikakuUpPara = 0;
                            }
                            // Mode 3 scales with power from 100 up. Below 230 it adds power / 25;
                            // from 230 it starts at 22 and adds (power - 230) * 25 / 600. Power
                            // 180 gives 10 + Rndm(6) + 7; power 470 gives 22 + Rndm(6) + 10.
                            if (KikakuUpMode == 3)
                            {
                                if (KikakuUpPower < 100)
                                {
                                    KikakuUpRizumu = 3;
                                    KikakuUpTime = 9 + Rndm(6);
                                }
                                else
                                {
                                    KikakuUpRizumu = 3;
                                    if (KikakuUpPower < 230)
                                    {
                                        KikakuUpTime = 10 + Rndm(6) + (KikakuUpPower / 25);
                                    }
                                    else
                                    {
                                        KikakuUpTime = 22 + Rndm(6) + ((KikakuUpPower - 230) * 25 / 600);
                                    }
                                }
                                KikakuUpPara = 0;
                            }
                            // The next step waits time * rhythm + 20 + step * 5 calls: time 5,
                            // rhythm 4 and step 2 give 20 + 20 + 10 = 50.
                            KikakuUpNext = KikakuUpTime * KikakuUpRizumu + 20 + KikakuUpKaisu * 5;
                        }
                    }
                    else
                    {
                        // Between steps the countdown falls by one per call. Once a session has
                        // ended, it rests at 0, because the step block no longer runs.
                        KikakuUpNext--;
                    }
                    // j becomes the first idle marker slot, or -1 when all slots are busy. In that
                    // case a marker due this call is lost while KikakuUpTime still counts down.
                    j = -1;
                    for (i = 0; i < GaichuUpY.Length; i++)
                    {
                        if (GaichuUpMode[i] == 0)
                        {
                            j = i;
                            break;
                        }
                    }
                    int addflag = 0;
                    int akaPara = 0;
                    // Markers are emitted while KikakuUpTime is positive: one when KikakuUpWait is
                    // 0. The wait is then set to the rhythm and counted down, so emissions are
                    // rhythm + 1 calls apart; rhythm 3 gives calls 0, 4 and 8. After the last
                    // marker the wait stays at 0.
                    if (KikakuUpTime > 0)
                    {
                        if (KikakuUpWait == 0)
                        {
                            addflag = 1;
                            // The marker's parameter follows FormX. Rndm(8) values 0 to 5 give the
                            // main parameter (0, 2 or 3), and values 6 and 7 give parameters 0 and
                            // 1. FormX 0 sends both 6 and 7 to parameter 1.
                            int number = Rndm(8);
                            if (FormX == 0)
                            {
                                if (number <= 5)
                                {
                                    akaPara = 0;
                                }
                                else
                                {
                                    akaPara = 1;
                                }
                            }
                            else if (FormX == 1)
                            {
                                if (number <= 5)
                                {
                                    akaPara = 2;
                                }
                                else if (number == 6)
                                {
                                    akaPara = 0;
                                }
                                else if (number == 7)
                                {
                                    akaPara = 1;
                                }
                            }
                            else if (FormX == 2)
                            {
                                if (number <= 5)
                                {
                                    akaPara = 3;
                                }
                                else if (number == 6)
                                {
                                    akaPara = 0;
                                }
                                else if (number == 7)
                                {
                                    akaPara = 1;
                                }
                            }
                            KikakuUpTime--;
                            if (KikakuUpTime > 0)
                            {
                                KikakuUpWait = KikakuUpRizumu;
                            }
                        }
                        else
                        {
                            KikakuUpWait--;
                        }
                    }
                    // A new marker starts rising from time 0 in mode 1.
                    if (j >= 0 && addflag == 1)
                    {
                        GaichuUpTime[j] = 0;
                        GaichuUpMode[j] = 1;
                        GaichuUpPara[j] = akaPara;
                    }
                    // A mode-1 marker rises one time unit per call, with Y = -time * 3. At time
                    // 17, Y is -51 and the marker turns to mode 2, falling back until time -1
                    // gives Y 3, where it lands. On landing, if that parameter's GaichuParaTime is
                    // between 1 and 3, GaichuParaPlus gains 1; GaichuParaTime is then set to 1 in
                    // either case.
                    for (i = 0; i < GaichuUpY.Length; i++)
                    {
                        if (GaichuUpMode[i] != 0)
                        {
                            if (GaichuUpMode[i] == 1)
                            {
                                GaichuUpTime[i] += 1;
                            }
                            else
                            {
                                GaichuUpTime[i] -= 1;
                            }
                            GaichuUpY[i] = -GaichuUpTime[i] * 3;
                            if (GaichuUpMode[i] == 1 && GaichuUpY[i] < -50)
                            {
                                GaichuUpMode[i] = 2;
                            }
                            if (GaichuUpMode[i] == 2 && GaichuUpY[i] > 0)
                            {
                                GaichuUpMode[i] = 0;
                                if (GaichuParaTime[GaichuUpPara[i]] >= 1 && GaichuParaTime[GaichuUpPara[i]] <= 3)
                                {
                                    GaichuParaPlus[GaichuUpPara[i]] += 1;
                                }
                                GaichuParaTime[GaichuUpPara[i]] = 1;
                            }
                        }
                    }
                    // Once the session has ended, the loop waits until no slot is moving and every
                    // counted GaichuParaTime entry is 0. Then, guarded by FormUnload so it happens
                    // only once, the music stops and a closing comment is chosen by step count: up
                    // to 2, exactly 3, or 4 and more.
                    if (GaichuUpEnd == 1)
                    {
                        j = 0;
                        for (i = 0; i < GaichuUpY.Length; i++)
                        {
                            if (GaichuUpMode[i] != 0 || GaichuParaTime[i] > 0)
                            {
                                j++;
                            }
                        }
                        if (j == 0 && FormUnload == 0)
                        {
                            SoundPlay(0, -1);
                            FormUnload = 1;
                            if (KikakuUpKaisu <= 2)
                            {
                                if (Rndm(2) == 0)
                                {
                                    GaichuComment = LT("ふー、完成が楽しみです");
                                }
                                else
                                {
                                    GaichuComment = LT("今回はこのくらいですな…");
                                }
                            }
                            else if (KikakuUpKaisu == 3)
                            {
                                if (Rndm(2) == 0)
                                {
                                    GaichuComment = LT("ふー、我ながら良いできばえです");
                                }
                                else
                                {
                                    GaichuComment = LT("こんなもんで どうでしょう");
                                }
                            }
                            else if (KikakuUpKaisu >= 4)
                            {
                                GaichuComment = LT("ふー、かなり気合いを入れました!!");
                            }
                        }
                    }
                }
                if (FormPageNow == 4)
                {
                    // Page 4 opens with GaichuUpEnd already at 1, so no steps run. It only emits
                    // markers from the KikakuUpTime, KikakuUpRizumu and KikakuUpPara values
                    // already set.
                    if (FormTime == 0)
                    {
                        ChosenBomb = 0;
                        FormTime = 1;
                        KikakuUpKaisu = 0;
                        KikakuUpEnd = 0;
                        GaichuUpEnd = 1;
                        for (i = 0; i < GaichuUpY.Length; i++)
                        {
                            GaichuUpTime[i] = 0;
                            GaichuUpMode[i] = 0;
                        }
                        SoundBGM = 6;
                        SoundPlay(0, SoundBGM);
                    }
                    j = -1;
                    for (i = 0; i < GaichuUpY.Length; i++)
                    {
                        if (GaichuUpMode[i] == 0)
                        {
                            j = i;
                            break;
                        }
                    }
                    int addflag = 0;
                    if (KikakuUpTime > 0)
                    {
                        if (KikakuUpWait == 0)
                        {
                            addflag = 1;
                            KikakuUpTime--;
                            if (KikakuUpTime > 0)
                            {
                                KikakuUpWait = KikakuUpRizumu;
                            }
                        }
                        else
                        {
                            KikakuUpWait--;
                        }
                    }
                    if (j >= 0 && addflag == 1)
                    {
                        // These markers start at the top of the arc, at time 15 in mode 2, so Y is
                        // -42 after the first move. They land 16 calls later, when time reaches
                        // -1.
                        GaichuUpTime[j] = 15;
                        GaichuUpMode[j] = 2;
                        GaichuUpPara[j] = KikakuUpPara;
                    }
                    for (i = 0; i < GaichuUpY.Length; i++)
                    {
                        if (GaichuUpMode[i] != 0)
                        {
                            if (GaichuUpMode[i] == 1)
                            {
                                GaichuUpTime[i] += 1;
                            }
                            else
                            {
                                GaichuUpTime[i] -= 1;
                            }
                            GaichuUpY[i] = -GaichuUpTime[i] * 3;
                            if (GaichuUpMode[i] == 1 && GaichuUpY[i] < -50)
                            {
                                GaichuUpMode[i] = 2;
                            }
                            if (GaichuUpMode[i] == 2 && GaichuUpY[i] > 0)
                            {
                                GaichuUpMode[i] = 0;
                                if (GaichuParaTime[GaichuUpPara[i]] >= 1 && GaichuParaTime[GaichuUpPara[i]] <= 3)
                                {
                                    GaichuParaPlus[GaichuUpPara[i]] += 1;
                                }
                                GaichuParaTime[GaichuUpPara[i]] = 1;
                            }
                        }
                    }
                    if (GaichuUpEnd == 1)
                    {
                        j = 0;
                        for (i = 0; i < GaichuUpY.Length; i++)
                        {
                            if (GaichuUpMode[i] != 0 || GaichuParaTime[i] > 0)
                            {
                                j++;
                            }
                        }
                        // As on page 3, the music stops only once, when nothing is moving and the
                        // counted GaichuParaTime entries are 0; page 4 picks no closing comment.
                        if (j == 0 && FormUnload == 0)
                        {
                            SoundPlay(0, -1);
                            FormUnload = 1;
                        }
                    }
                }
                // After the opening call, FormTime counts calls while ModeForm is 43, on either
                // page.
                if (FormTime > 0)
                {
                    FormTime++;
                }
            }
        }
    }
}
