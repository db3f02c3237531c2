/*
 * Runs one of several routines over the partial class's shared arrays, chosen by TIndex, with
 * results written to fields rather than returned; TIndex values with no branch (3, 5, above 14) do
 * nothing. Branches 2, 4 and 6–8 build index lists (KoyoList, List, HardList) for list forms, 1
 * seats a hired entry and queues a dialogue, 11 derives ChosenSuccessPer, and 12–14 prepare Kikaku
 * state before work starts. Branch 9 finalises the current Kikaku into slot GameIndex: it scores
 * GameNinki, calls CommonCode(10) to fill CrossTen and GameCrossTen, then claims a HanbaiGame slot
 * and sizes it from that score. Branch 9 therefore relies on KikakuPara, KikakuHard, KikakuZyanru,
 * KikakuNaiyo and GameIndex being set beforehand.
 */
namespace form
{
    using cfg;
    using bririlin.unity.util;

    public partial class GameForm : MyFormBase
    {
        /// <summary>
        /// Only branch 1 reads TPara0, as a Syain index; each branch ends with a return, so at most
        /// one branch runs per call.
        /// </summary>
        public void CommonCode(int TIndex, int TPara0, int TPara1)
        {
            int i;
            int j;
            int tmp;
            if (TIndex == 1)
            {
                string kaiwaText;
                int syain = TPara0;
                // Everything below runs only when CallSyain returns zero or more; a negative
                // result leaves all state unchanged.
                if (this.CallSyain(0, syain, 0) >= 0)
                {
                    // Takes the first DeskSyain slot holding -1 as the free desk; desk starts at
                    // 0, and that is what is used when the scan finds no -1 in
                    // 0..KaishaZisyaMax-1.
                    int desk = 0;
                    for (i = 0; i < KaishaZisyaMax; i++)
                    {
                        if (DeskSyain[i] == -1)
                        {
                            desk = i;
                            break;
                        }
                    }
                    DeskSyain[desk] = syain;
                    SyainMyDesk[syain] = desk;
                    // HumanIndex is not set here, so the goal and meet mode go to whichever entry
                    // HumanIndex already selects.
                    HumanGoalPoint[HumanIndex] = SyainMyDesk[syain];
                    HumanMeetMode[HumanIndex] = 1;
                    j = this.Rndm(5);
                    string[] greetings = new string[] { "よろしくお願いします。がんばって働きます!!", "わぁ、夢にまでみた<0>で働けるとは!!/頑張りますので、よろしくお願いします。", "やったぁ!!ふつつかものですが、よろしくお願いします。", "ありがとうございます。私が来たからには大船に乗ったつもりでいてください。", "<0>に骨をうずめる覚悟ですので、よろしくお願いします。" };
                    // Only texts 1 and 4 contain the <0> marker, so only they go through
                    // StringUtil.Replace with KaishaName.
                    if ((j == 1) || (j == 4))
                    {
                        kaiwaText = StringUtil.Replace(MyFormBase.LT(greetings[j]), KaishaName);
                    }
                    else
                    {
                        kaiwaText = MyFormBase.LT(greetings[j]);
                    }
                    // Rebuilds KoyoList without syain, keeping the order of the rest: for KoyoList
                    // [4, 9, 2] with syain 9 the result is [4, 2] and KoyoListMax 2. Every copy of
                    // syain is dropped, not just the first.
                    int oldKoyoMax = KoyoListMax;
                    int[] oldKoyoList = new int[KoyoList.Length];
                    for (i = 0; i < oldKoyoMax; i++)
                    {
                        oldKoyoList[i] = KoyoList[i];
                    }
                    KoyoListMax = 0;
                    for (i = 0; i < oldKoyoMax; i++)
                    {
                        if (oldKoyoList[i] != syain)
                        {
                            KoyoList[KoyoListMax++] = oldKoyoList[i];
                        }
                    }
                    // With entries left, the list cursor and page are reset to page 2 and nextForm
                    // 19 is handed to AddKaiwa as its second argument; with an empty list 0 is
                    // passed instead.
                    int nextForm = 0;
                    if (KoyoListMax > 0)
                    {
                        StatusX = 0;
                        StatusY = 0;
                        FormY = 0;
                        FormPageNow = 2;
                        nextForm = 19;
                    }
                    else
                    {
                        nextForm = 0;
                    }
                    this.AddKaiwa(kaiwaText, nextForm, 1, 14, 4, SyainName[syain], SyainFaceG[syain], SyainBodyG[syain]);
                    return;
                }
                return;
            }
            if (TIndex == 2)
            {
                // Collects the index of every entry with GameEnabled of 1 or more, then sorts List
                // by GameDay, largest first.
                ListMax = 0;
                for (i = 0; i < GameEnabled.Length; i++)
                {
                    if (GameEnabled[i] >= 1)
                    {
                        List[ListMax++] = i;
                    }
                }
                // Insertion sort: each new element moves left while its GameDay is strictly
                // greater than its neighbour's and stops at the first that is not, so equal days
                // keep ascending index order. Example: enabled 0, 3, 5 with days 10, 30, 20 give
                // List [3, 5, 0].
                for (i = 0; i < ListMax; i++)
                {
                    for (j = i; j > 0; j--)
                    {
                        if (GameDay[List[j]] > GameDay[List[j - 1]])
                        {
                            tmp = List[j - 1];
                            List[j - 1] = List[j];
                            List[j] = tmp;
                        }
                        else
                        {
                            break;
                        }
                    }
                }
                return;
            }
            if (TIndex == 4)
            {
                // Cursor fields are zeroed before the list is rebuilt so the form opened by
                // ModeForm 32 starts at its top.
                StatusX = 0;
                StatusY = 0;
                FormX = 0;
                FormY = 0;
                HardListMax = 0;
                // Only HardEnabled value 2 qualifies; HardList is then sorted the same way as List
                // above, by HardSyukka, largest first.
                for (i = 0; i < HardMax; i++)
                {
                    if (HardEnabled[i] == 2)
                    {
                        HardList[HardListMax++] = i;
                    }
                }
                for (i = 0; i < HardListMax; i++)
                {
                    for (j = i; j > 0; j--)
                    {
                        if (HardSyukka[HardList[j]] > HardSyukka[HardList[j - 1]])
                        {
                            tmp = HardList[j - 1];
                            HardList[j - 1] = HardList[j];
                            HardList[j] = tmp;
                        }
                        else
                        {
                            break;
                        }
                    }
                }
                // BestListMax counts the leading KaishaBestProject entries before the first -1, at
                // most 10: [5, 2, -1, …] gives 2.
                BestListMax = 0;
                for (i = 0; i < 10; i++)
                {
                    if (KaishaBestProject[i] == -1)
                    {
                        break;
                    }
                    BestListMax++;
                }
                ModeForm = 32;
                return;
            }
            if ((TIndex >= 6) && (TIndex <= 8))
            {
                // TIndex picks the column and type: 6 uses SyainJobLevel column 1 and SyainSyurui
                // 3, 7 uses column 2 and type 4, 8 uses column 3 and type 5. The loop starts at 1,
                // so ZisyaSyain[0] is never listed.
                KoyoListMax = 0;
                for (i = 1; i < KaishaZisyaMax; i++)
                {
                    if (ZisyaSyain[i] >= 0)
                    {
                        int hit = 0;
                        // TIndex is fixed for the call, so at most one of these three tests can
                        // set hit.
                        if ((TIndex == 6) && (SyainJobLevel[ZisyaSyain[i]][1] > 0))
                        {
                            hit = 1;
                        }
                        if ((TIndex == 7) && (SyainJobLevel[ZisyaSyain[i]][2] > 0))
                        {
                            hit = 1;
                        }
                        if ((TIndex == 8) && (SyainJobLevel[ZisyaSyain[i]][3] > 0))
                        {
                            hit = 1;
                        }
                        // Entries already held in ZisyaSyain are listed with SyainHiyou 0.
                        if (hit == 1)
                        {
                            KoyoList[KoyoListMax++] = ZisyaSyain[i];
                            SyainHiyou[ZisyaSyain[i]] = 0;
                        }
                    }
                }
                for (i = 0; i < SyainMax; i++)
                {
                    // Other candidates qualify by SyainSyurui and must have SyainSpeed no greater
                    // than KaishaOffice.
                    if (((((TIndex == 6) && (SyainSyurui[i] == 3)) || ((TIndex == 7) && (SyainSyurui[i] == 4))) || ((TIndex == 8) && (SyainSyurui[i] == 5))) && (KaishaOffice >= SyainSpeed[i]))
                    {
                        int canHire = 0;
                        // SyainPoint values 74, 80 and 86 are listed only once GameMax is 2 or
                        // more; any other value is listed without that check.
                        if (((SyainPoint[i] == 74) || (SyainPoint[i] == 80)) || (SyainPoint[i] == 86))
                        {
                            if (GameMax >= 2)
                            {
                                canHire = 1;
                            }
                        }
                        else
                        {
                            canHire = 1;
                        }
                        if (canHire == 1)
                        {
                            KoyoList[KoyoListMax++] = i;
                            // The cost of a listed candidate is read from GaichuHiyou through
                            // SyainKyuryo, so SyainKyuryo values must be valid GaichuHiyou
                            // indices.
                            SyainHiyou[i] = GaichuHiyou[SyainKyuryo[i]];
                        }
                    }
                }
                StatusX = 0;
                StatusY = 0;
                FormY = 0;
                // The page follows TIndex: 6, 7 and 8 open pages 5, 6 and 7 of form 19.
                FormPageNow = TIndex - 1;
                ModeForm = 19;
                return;
            }
            if (TIndex == 9)
            {
                // Only the first five KikakuPara values are stored on the game; KikakuPara[5] and
                // [6] are read below for a score that is printed.
                for (i = 0; i < 5; i++)
                {
                    GamePara[GameIndex][i] = KikakuPara[i];
                }
                // Slots holding 999 are freed to -1 unless the slot number equals MyHardHanbai, so
                // that slot keeps its marker and cannot be taken by the search that follows.
                for (i = 0; i < HanbaiGame.Length; i++)
                {
                    if ((HanbaiGame[i] == 999) && (MyHardHanbai != i))
                    {
                        HanbaiGame[i] = -1;
                    }
                }
                // hanbaiIndex is the first slot holding -1, and it is written to at the end of
                // this branch.
                int hanbaiIndex = -1;
                for (i = 0; i < HanbaiGame.Length; i++)
                {
                    if (HanbaiGame[i] == -1)
                    {
                        hanbaiIndex = i;
                        break;
                    }
                }
                if ((hanbaiIndex == -1) && MyConfig.PRINT)
                {
                    Print("重大なエラー");
                }
                KikakuSigotoNow = 0;
                KikakuMode = 0;
                // KikakuSeries -1 starts a new chain with this game as its own root. Otherwise the
                // game links to KikakuSeries as its predecessor, takes the root title, adds one to
                // the count (predecessor 2 gives 3) and marks the predecessor as no longer the
                // chain end.
                if (KikakuSeries == -1)
                {
                    GameSeriesTime[GameIndex] = 0;
                    GameSeriesMoto[GameIndex] = GameTitle[GameIndex];
                    GameSeriesGame[GameIndex] = GameIndex;
                    GameSeriesEnd[GameIndex] = 0;
                }
                else
                {
                    GameSeriesTime[GameIndex] = GameSeriesTime[KikakuSeries] + 1;
                    GameSeriesMoto[GameIndex] = GameSeriesMoto[KikakuSeries];
                    GameSeriesGame[GameIndex] = KikakuSeries;
                    GameSeriesEnd[KikakuSeries] = 1;
                    GameSeriesEnd[GameIndex] = 0;
                }
                GameEnabled[GameIndex] = 1;
                // The release day is the next day after TimeDay.
                GameDay[GameIndex] = TimeDay + 1;
                GameSyukka[GameIndex] = 0;
                GameUriage[GameIndex] = 0;
                GameSeisaku[GameIndex] = KikakuHiyou;
                GameTopChart[GameIndex] = 0;
                GameHard[GameIndex] = KikakuHard;
                GameHardName[GameIndex] = HardName[KikakuHard];
                GameHardGraph[GameIndex] = HardGraph[KikakuHard];
                GameZyanru[GameIndex] = KikakuZyanru;
                GameNaiyo[GameIndex] = KikakuNaiyo;
                GameProject[GameIndex] = KikakuProject;
                NewParaBest = new int[7];
                // kumi is looked up from KumiZyanruNaiyo through ZyanruPoint and NaiyoPoint and
                // selects the combination case below; a value outside 0..5 matches no case and
                // adds nothing.
                int kumi = KumiZyanruNaiyo[ZyanruPoint[GameZyanru[GameIndex]]][NaiyoPoint[GameNaiyo[GameIndex]]];
                GameNinki[GameIndex] = 0;
                if (MyConfig.PRINT)
                {
                    Print("----人気計算開始----");
                }
                // The two popularity terms are multiplied and divided by 50, so they add their raw
                // values; the two level terms are scaled by 30/50 with truncation, so ZyanruLevel
                // 7 adds 210/50 = 4.
                int kiso = 0;
                kiso += (ZyanruNinkiNow[KikakuZyanru] * 50) / 50;
                kiso += (NaiyoNinkiNow[KikakuNaiyo] * 50) / 50;
                kiso += (ZyanruLevel[KikakuZyanru] * 30) / 50;
                kiso += (NaiyoLevel[KikakuNaiyo] * 30) / 50;
                GameNinki[GameIndex] += kiso;
                if (MyConfig.PRINT)
                {
                    Print("TKiso:" + kiso);
                }
                int gyoretu = 0;
                // Ten points per KikakuEventTime[0] unit, plus 40 once it reaches 7: a value of 8
                // gives 120.
                gyoretu += KikakuEventTime[0] * 10;
                if (KikakuEventTime[0] >= 7)
                {
                    gyoretu += 40;
                }
                if (MyConfig.PRINT)
                {
                    Print("TGyoretu:" + gyoretu);
                }
                int kaisha = 0;
                kaisha += KaishaNinki;
                GameNinki[GameIndex] += kaisha;
                if (MyConfig.PRINT)
                {
                    Print("TKaisha:" + kaisha);
                }
                int gameSoft = 0;
                // Half of each of KikakuPara[5] and [6], each truncated separately: 15 and 9 give
                // 7 + 4 = 11.
                gameSoft += (KikakuPara[5] * 50) / 100;
                gameSoft += (KikakuPara[6] * 50) / 100;
                if (MyConfig.PRINT)
                {
                    Print("TGameSoft:" + gameSoft);
                }
                // KikakuPara[0] and [1] are scored with shrinking returns: 45% below 100, then one
                // point per 4 up to 69 at 199, one per 15 from 70 at 200, one per 50 from 90 at
                // 500. Example: 260 gives 70 + 60/15 = 74.
                int gPara = 0;
                if (KikakuPara[0] < 100)
                {
                    gPara += (KikakuPara[0] * 45) / 100;
                }
                else if (KikakuPara[0] < 200)
                {
                    gPara += 45 + ((KikakuPara[0] - 100) / 4);
                }
                else if (KikakuPara[0] < 500)
                {
                    gPara += 70 + ((KikakuPara[0] - 200) / 15);
                }
                else
                {
                    gPara += 90 + ((KikakuPara[0] - 500) / 50);
                }
                if (KikakuPara[1] < 100)
                {
                    gPara += (KikakuPara[1] * 45) / 100;
                }
                else if (KikakuPara[1] < 200)
                {
                    gPara += 45 + ((KikakuPara[1] - 100) / 4);
                }
                else if (KikakuPara[1] < 500)
                {
                    gPara += 70 + ((KikakuPara[1] - 200) / 15);
                }
                else
                {
                    gPara += 90 + ((KikakuPara[1] - 500) / 50);
                }
                // KikakuPara[2] and [3] weigh less: 25% below 100, then one point per 10, per 30
                // from 35 at 200, and per 100 from 45 at 500. Example: 150 gives 25 + 50/10 = 30.
                if (KikakuPara[2] < 100)
                {
                    gPara += (KikakuPara[2] * 25) / 100;
                }
                else if (KikakuPara[2] < 200)
                {
                    gPara += 25 + ((KikakuPara[2] - 100) / 10);
                }
                else if (KikakuPara[2] < 500)
                {
                    gPara += 35 + ((KikakuPara[2] - 200) / 30);
                }
                else
                {
                    gPara += 45 + ((KikakuPara[2] - 500) / 100);
                }
                if (KikakuPara[3] < 100)
                {
                    gPara += (KikakuPara[3] * 25) / 100;
                }
                else if (KikakuPara[3] < 200)
                {
                    gPara += 25 + ((KikakuPara[3] - 100) / 10);
                }
                else if (KikakuPara[3] < 500)
                {
                    gPara += 35 + ((KikakuPara[3] - 200) / 30);
                }
                else
                {
                    gPara += 45 + ((KikakuPara[3] - 500) / 100);
                }
                GameNinki[GameIndex] += gPara;
                if (MyConfig.PRINT)
                {
                    Print("TGPara:" + gPara);
                }
                // The tests are strict, so a value of exactly 50 or 100 gets no boost; above 100
                // both apply in turn, 200 becoming 240 and then 259.
                if (KikakuPara[0] > 50)
                {
                    GameNinki[GameIndex] = (GameNinki[GameIndex] * 120) / 100;
                    if (MyConfig.PRINT)
                    {
                        Print("おもしろさが50以上なので 人気20%アップ");
                    }
                }
                if (KikakuPara[0] > 100)
                {
                    GameNinki[GameIndex] = (GameNinki[GameIndex] * 108) / 100;
                    if (MyConfig.PRINT)
                    {
                        Print("おもしろさが100以上なので さらに人気8%アップ");
                    }
                }
                // A penalty applies when KikakuPara[1] is over 60 and KikakuPara[0] is below 75%
                // of it: with 100 the threshold is 75, so KikakuPara[0] of 70 cuts the total to
                // 65%.
                if ((KikakuPara[1] > 60) && (KikakuPara[0] < ((KikakuPara[1] * 75) / 100)))
                {
                    GameNinki[GameIndex] = (GameNinki[GameIndex] * 65) / 100;
                    if (MyConfig.PRINT)
                    {
                        Print("独創性におもしろさがついてけなくて65%にダウン");
                    }
                }
                if (MyConfig.PRINT)
                {
                    Print("GameNinki " + GameNinki[GameIndex]);
                }
                // kumiNinki is a flat bonus and kumiPoint a percentage change. Cases 3 and 4 only
                // lower the score, and case 5 branches on GamePara[GameIndex][1], which holds the
                // KikakuPara[1] copied above.
                int kumiPoint = 0;
                int kumiNinki = 0;
                if (kumi == 0)
                {
                }
                else if (kumi == 1)
                {
                    kumiNinki += 15;
                    kumiPoint += 25;
                }
                else if (kumi == 2)
                {
                    kumiNinki += 20;
                    kumiPoint += 50;
                }
                else if (kumi == 3)
                {
                    if (this.Rndm(4) <= 2)
                    {
                        kumiPoint -= 20;
                    }
                }
                else if (kumi == 4)
                {
                    if (this.Rndm(4) == 0)
                    {
                        kumiPoint -= 60;
                    }
                    else
                    {
                        kumiPoint -= 40;
                    }
                }
                else if (kumi == 5)
                {
                    if (GamePara[GameIndex][1] < 30)
                    {
                        kumiNinki += 10;
                        if (this.Rndm(3) == 0)
                        {
                            kumiPoint += 25;
                        }
                        else
                        {
                            kumiPoint -= 10;
                        }
                    }
                    else if (GamePara[GameIndex][1] < 80)
                    {
                        if (this.Rndm(3) == 0)
                        {
                            kumiPoint += 30;
                        }
                        else
                        {
                            kumiPoint -= 15;
                        }
                    }
                    else
                    {
                        j = this.Rndm(3);
                        if (j == 0)
                        {
                            kumiPoint += 35;
                        }
                        else if (j == 1)
                        {
                            kumiPoint += 10;
                        }
                        else
                        {
                            kumiPoint -= 15;
                        }
                    }
                }
                if (MyConfig.PRINT)
                {
                    Print("TKumiNinki:" + kumiNinki + " 追加");
                }
                if (MyConfig.PRINT)
                {
                    Print("TKumiPoint:" + kumiPoint + "%ｱｯﾌﾟ");
                }
                GameNinki[GameIndex] += kumiNinki;
                // The flat bonus is added before the percentage, so it is scaled too: 200 with
                // kumi 2 gives (200 + 20) × 150 / 100 = 330.
                GameNinki[GameIndex] = (GameNinki[GameIndex] * (100 + kumiPoint)) / 100;
                // KikakuEventTime[7] of 1 halves the score; KikakuEventTime[8] of 1 or 2 then
                // multiplies it by 1.30 or 1.18.
                if (KikakuEventTime[7] == 1)
                {
                    GameNinki[GameIndex] = (GameNinki[GameIndex] * 50) / 100;
                }
                if (KikakuEventTime[8] == 1)
                {
                    GameNinki[GameIndex] = (GameNinki[GameIndex] * 130) / 100;
                    if (MyConfig.PRINT)
                    {
                        Print("メーカー援護で33%ｱｯﾌﾟ");
                    }
                }
                else if (KikakuEventTime[8] == 2)
                {
                    GameNinki[GameIndex] = (GameNinki[GameIndex] * 118) / 100;
                    if (MyConfig.PRINT)
                    {
                        Print("特集記事で18%ｱｯﾌﾟ");
                    }
                }
                // KikakuHousin 1 always lowers the score, to 70% or to 50% depending on the
                // Rndm(3) draw.
                if (KikakuHousin == 1)
                {
                    if (this.Rndm(3) == 0)
                    {
                        GameNinki[GameIndex] = (GameNinki[GameIndex] * 70) / 100;
                    }
                    else
                    {
                        GameNinki[GameIndex] = (GameNinki[GameIndex] * 50) / 100;
                    }
                }
                // The chained integer percentages can truncate a small score to 0, so it is raised
                // to at least 1 before the later bonuses.
                if (GameNinki[GameIndex] < 1)
                {
                    GameNinki[GameIndex] = 1;
                }
                if (MyConfig.PRINT)
                {
                    Print("KikakuPara:" + KikakuPara[0] + " " + KikakuPara[1] + " " + KikakuPara[2] + " " + KikakuPara[3] + " " + KikakuPara[4]);
                }
                // The TIndex 10 branch below fills CrossTen and GameCrossTen[GameIndex], which
                // every line from here on reads.
                this.CommonCode(10);
                // The review sum also feeds shared popularity: a sum of 30 adds 5 to HardUpNinki
                // (capped at 50) and 2 each to ZyanruNinkiNow and NaiyoNinkiNow (capped at 80),
                // which raise the base score of later titles at the top of this branch.
                HardUpNinki[KikakuHard] += GameCrossTen[GameIndex] / 6;
                if (HardUpNinki[KikakuHard] > 50)
                {
                    HardUpNinki[KikakuHard] = 50;
                }
                ZyanruNinkiNow[KikakuZyanru] += GameCrossTen[GameIndex] / 15;
                if (ZyanruNinkiNow[KikakuZyanru] > 80)
                {
                    ZyanruNinkiNow[KikakuZyanru] = 80;
                }
                NaiyoNinkiNow[KikakuNaiyo] += GameCrossTen[GameIndex] / 15;
                if (NaiyoNinkiNow[KikakuNaiyo] > 80)
                {
                    NaiyoNinkiNow[KikakuNaiyo] = 80;
                }
                // The review sum is added to popularity with a multiplier by band: 36 or more ×4,
                // 32–35 ×3, otherwise ×2, so 34 adds 102.
                int cross = GameCrossTen[GameIndex];
                if (GameCrossTen[GameIndex] >= 36)
                {
                    cross *= 4;
                }
                else if (GameCrossTen[GameIndex] >= 32)
                {
                    cross *= 3;
                }
                else
                {
                    cross *= 2;
                }
                GameNinki[GameIndex] += cross;
                if (MyConfig.PRINT)
                {
                    Print("TCross:" + cross);
                }
                // The scale depends on GameMax: 0 gives 70%, 1 gives 90%, 2 gives 110%, and any
                // other value is left unscaled. Below 5 a flat GameMax × 5 is then added: GameMax
                // 1 turns 400 into 360 and then 365.
                if (GameMax == 0)
                {
                    GameNinki[GameIndex] = (GameNinki[GameIndex] * 70) / 100;
                }
                else if (GameMax == 1)
                {
                    GameNinki[GameIndex] = (GameNinki[GameIndex] * 90) / 100;
                }
                else if (GameMax == 2)
                {
                    GameNinki[GameIndex] = (GameNinki[GameIndex] * 110) / 100;
                }
                if (GameMax < 5)
                {
                    GameNinki[GameIndex] += GameMax * 5;
                }
                // Only scores under 300 can get the 133% lift, and only when Rndm(4) returns 0.
                if (GameNinki[GameIndex] < 300)
                {
                    if (this.Rndm(4) == 0)
                    {
                        GameNinki[GameIndex] = (GameNinki[GameIndex] * 133) / 100;
                    }
                }
                if (MyConfig.PRINT)
                {
                    Print("GameNinki " + GameMax + " " + GameNinki[GameIndex]);
                }
                // The game and its HanbaiGame slot point at each other; the slot's timers, weekly
                // and chart rows and event row are cleared. HanbaiChart rows are cleared over the
                // length of HanbaiWeekly, so they must be at least as long.
                GameHanbai[GameIndex] = hanbaiIndex;
                HanbaiGame[hanbaiIndex] = GameIndex;
                HanbaiTime[hanbaiIndex] = 0;
                for (i = 0; i < HanbaiWeekly[hanbaiIndex].Length; i++)
                {
                    HanbaiWeekly[hanbaiIndex][i] = 0;
                    HanbaiChart[hanbaiIndex][i] = 0;
                }
                for (i = 0; i < HanbaiEvent[hanbaiIndex].Length; i++)
                {
                    HanbaiEvent[hanbaiIndex][i] = 0;
                }
                // j is drawn before the bands are checked. HanbaiEvent[hanbaiIndex][1] stays -1
                // unless a band sets it to 1 or 0; it stays -1 whenever GamePara[GameIndex][4] is
                // 3 or less or GameMax is 1 or less. Example: GamePara[GameIndex][4] of 15 with j
                // 5 sets 1, with j 20 sets 0, and with j 40 leaves -1.
                j = this.Rndm(100);
                HanbaiEvent[hanbaiIndex][1] = -1;
                if ((GamePara[GameIndex][4] <= 3) || (GameMax <= 1))
                {
                }
                else if (GamePara[GameIndex][4] <= 10)
                {
                    if (j <= 2)
                    {
                        HanbaiEvent[hanbaiIndex][1] = 1;
                    }
                    else if (j <= 12)
                    {
                        HanbaiEvent[hanbaiIndex][1] = 0;
                    }
                }
                else if (GamePara[GameIndex][4] <= 20)
                {
                    if (j <= 7)
                    {
                        HanbaiEvent[hanbaiIndex][1] = 1;
                    }
                    else if (j <= 22)
                    {
                        HanbaiEvent[hanbaiIndex][1] = 0;
                    }
                }
                else if (j <= 30)
                {
                    HanbaiEvent[hanbaiIndex][1] = 1;
                }
                else if (j <= 50)
                {
                    HanbaiEvent[hanbaiIndex][1] = 0;
                }
                if ((HanbaiEvent[hanbaiIndex][1] >= 0) && MyConfig.PRINT)
                {
                    Print("バグ回収予約 " + HanbaiEvent[hanbaiIndex][1]);
                }
                EventCall[0] = 0;
                // HanbaiLong is TimeWeekHanbai times a factor that rises with the review sum, in
                // tenths: sums up to 8 both use 6.0 and 40 uses 12.0. Example: TimeWeekHanbai 4
                // with a sum of 30 gives 4 × 90 / 10 = 36.
                if (GameCrossTen[GameIndex] <= 4)
                {
                    HanbaiLong[hanbaiIndex] = (TimeWeekHanbai * 60) / 10;
                }
                else if (GameCrossTen[GameIndex] <= 8)
                {
                    HanbaiLong[hanbaiIndex] = (TimeWeekHanbai * 60) / 10;
                }
                else if (GameCrossTen[GameIndex] <= 12)
                {
                    HanbaiLong[hanbaiIndex] = (TimeWeekHanbai * 65) / 10;
                }
                else if (GameCrossTen[GameIndex] <= 16)
                {
                    HanbaiLong[hanbaiIndex] = (TimeWeekHanbai * 70) / 10;
                }
                else if (GameCrossTen[GameIndex] <= 20)
                {
                    HanbaiLong[hanbaiIndex] = (TimeWeekHanbai * 75) / 10;
                }
                else if (GameCrossTen[GameIndex] <= 24)
                {
                    HanbaiLong[hanbaiIndex] = (TimeWeekHanbai * 80) / 10;
                }
                else if (GameCrossTen[GameIndex] <= 28)
                {
                    HanbaiLong[hanbaiIndex] = (TimeWeekHanbai * 85) / 10;
                }
                else if (GameCrossTen[GameIndex] <= 30)
                {
                    HanbaiLong[hanbaiIndex] = (TimeWeekHanbai * 90) / 10;
                }
                else if (GameCrossTen[GameIndex] <= 32)
                {
                    HanbaiLong[hanbaiIndex] = (TimeWeekHanbai * 100) / 10;
                }
                else if (GameCrossTen[GameIndex] <= 34)
                {
                    HanbaiLong[hanbaiIndex] = (TimeWeekHanbai * 105) / 10;
                }
                else if (GameCrossTen[GameIndex] <= 36)
                {
                    HanbaiLong[hanbaiIndex] = (TimeWeekHanbai * 110) / 10;
                }
                else if (GameCrossTen[GameIndex] <= 37)
                {
                    HanbaiLong[hanbaiIndex] = (TimeWeekHanbai * 115) / 10;
                }
                else if (GameCrossTen[GameIndex] <= 40)
                {
                    HanbaiLong[hanbaiIndex] = (TimeWeekHanbai * 120) / 10;
                }
                // With HanbaiLong 36, HanbaiBonus is 25 (70%, truncated) and HanbaiNinkiLong is 6;
                // HanbaiNinkiLong is floored at 0 for HanbaiLong under 30.
                HanbaiBonus[hanbaiIndex] = (HanbaiLong[hanbaiIndex] * 7) / 10;
                HanbaiNinkiLong[hanbaiIndex] = HanbaiLong[hanbaiIndex] - 30;
                if (HanbaiNinkiLong[hanbaiIndex] < 0)
                {
                    HanbaiNinkiLong[hanbaiIndex] = 0;
                }
                if (MyConfig.PRINT)
                {
                    Print("HanbaiLong:" + HanbaiLong[hanbaiIndex]);
                }
                // Each reviewer's text is taken from the nine-entry table for the band of its
                // CrossTen, using a commentIndex drawn before the band test; a CrossTen above 10
                // matches no band and leaves CrossText[i] as it was.
                for (i = 0; i < 4; i++)
                {
                    int commentIndex = this.Rndm(9);
                    if (CrossTen[i] <= 1)
                    {
                        string[] comments = new string[] { "ダメだこりゃ", "ぶっ", "…", "思わず叩き割った", "個性を履き違えてる", "本当は０点を与えたい", "編集部一同絶句", "返品したいんですけど", "かわいそうに…" };
                        CrossText[i] = MyFormBase.LT(comments[commentIndex]);
                    }
                    else if (CrossTen[i] <= 3)
                    {
                        string[] comments = new string[] { "ゴミ箱にダンク", "こりゃつまらん", "なんじゃこりゃ…！", "ｱｲﾃﾞｱは悪くないが…", "社員に教育をしてみよう", "次があったら頑張れ", "世に出さないでほしい", "悪くはないが良くもない", "仕事としてやりました" };
                        CrossText[i] = MyFormBase.LT(comments[commentIndex]);
                    }
                    else if (CrossTen[i] <= 4)
                    {
                        string[] comments = new string[] { "まだまだですな", "いちから出直そう", "将来性を感じる作りだ!!", "組み合わせを見直すべき", "努力の痕跡が見られる", "おつかれさまでした", "うーん…技術不足", "個人的には好きな部類だ", "ｱｲﾃﾞｱはおもしろかった!" };
                        CrossText[i] = MyFormBase.LT(comments[commentIndex]);
                    }
                    else if (CrossTen[i] <= 5)
                    {
                        string[] comments = new string[] { "ちょっと期待はずれ", "惜しい　もっとがんばれ", "ｱｲﾃﾞｱは好きだ 楽しめた", "狙いは良いと思う", "好きな人もいると思うが", "タイトル画面は良かった", "悪くない　次回作に期待", "作り手の感情が出過ぎだ", "ﾎﾞﾘｭｰﾑ感が不足している" };
                        CrossText[i] = MyFormBase.LT(comments[commentIndex]);
                    }
                    else if (CrossTen[i] <= 6)
                    {
                        string[] comments = new string[] { "ちょっとイイかも!!", "全てが中途半端", "ちょっとマニア向けかな", "完成度が低く感じます…", "気軽には楽しめるが…", "悪くはないが良くはない", "一般人にはｵｽｽﾒできない", "見た目は楽しそうだった", "私は長時間ハマれました" };
                        CrossText[i] = MyFormBase.LT(comments[commentIndex]);
                    }
                    else if (CrossTen[i] <= 7)
                    {
                        string[] comments = new string[] { "全体の詰めが甘い　残念", "なかなか上出来だが…", "非常に惜しい　もう一味", "いい仕事をしている", "作りは荒いが個性がある", "いいね　次回作に期待だ", "会社が伸びてきてるな…", "組み合わせが楽しめた", "内容がとてもよかった" };
                        CrossText[i] = MyFormBase.LT(comments[commentIndex]);
                    }
                    else if (CrossTen[i] <= 8)
                    {
                        string[] comments = new string[] { "これはおもしろいね!!", "若干ツメが甘いが合格点", "好みもあるが「買い」だ", "今年一番の出来栄えです", "文句なく今週のオススメ", "合格点だがもうひと押し", "ひとひねり欲しかった", "長く遊べる良品ゲーム", "社員の個性を感じます" };
                        CrossText[i] = MyFormBase.LT(comments[commentIndex]);
                    }
                    else if (CrossTen[i] <= 9)
                    {
                        string[] comments = new string[] { "いいねヒット間違い無し", "うむ　とっても楽しい!!", "これは殿堂入りかなぁ？", "グッジョブでござる", "好きだ　毎日やってます", "編集部一同ニコニコ", "久々に見る傑作ですね!!", "涙で画面が見えません!!", "家に帰って続きを遊ぶ" };
                        CrossText[i] = MyFormBase.LT(comments[commentIndex]);
                    }
                    else if (CrossTen[i] == 10)
                    {
                        string[] comments = new string[] { "パーフェクトやでーっ!!", "これは…感動したぁ!!", "いいねいいね!!すごい♪", "歴史に残る名作じゃ!!", "これは稀に見る傑作!!", "今世紀の最高傑作品!!", "個人的に三本買いました", "充実したボリュームです", "文句のつけようがない" };
                        CrossText[i] = MyFormBase.LT(comments[commentIndex]);
                    }
                }
                return;
            }
            if (TIndex == 10)
            {
                // Each of the four reviewers weighs KikakuPara[0..3] differently, with random
                // adjustments for reviewers 0, 1 and 3. Example for reviewer 2 with values 40, 30,
                // 60, 50: 40 + 30 + 150 + 125 = 345, which falls in the 301–400 band.
                int hyoka = 0;
                for (i = 0; i < 4; i++)
                {
                    hyoka = 0;
                    if (i == 0)
                    {
                        hyoka += (KikakuPara[0] * 300) / 100;
                        hyoka += (KikakuPara[1] * 200) / 100;
                        hyoka += (KikakuPara[2] * 100) / 100;
                        hyoka += (KikakuPara[3] * 100) / 100;
                        // Reviewer 0's total is rescaled by a random percentage of 90 plus
                        // Rndm(21).
                        hyoka = (hyoka * (90 + this.Rndm(21))) / 100;
                    }
                    else if (i == 1)
                    {
                        hyoka += (KikakuPara[0] * 200) / 100;
                        hyoka += (KikakuPara[1] * 300) / 100;
                        hyoka += (KikakuPara[2] * 100) / 100;
                        hyoka += (KikakuPara[3] * 100) / 100;
                        if (this.Rndm(10) <= 6)
                        {
                            hyoka = (hyoka * 112) / 100;
                        }
                    }
                    else if (i == 2)
                    {
                        hyoka += (KikakuPara[0] * 100) / 100;
                        hyoka += (KikakuPara[1] * 100) / 100;
                        hyoka += (KikakuPara[2] * 250) / 100;
                        hyoka += (KikakuPara[3] * 250) / 100;
                    }
                    else if (i == 3)
                    {
                        hyoka += (KikakuPara[0] * 200) / 100;
                        hyoka += (KikakuPara[1] * 170) / 100;
                        hyoka += (KikakuPara[2] * 160) / 100;
                        if (this.Rndm(10) <= 1)
                        {
                            hyoka += (KikakuPara[3] * 170) / 100;
                        }
                        else
                        {
                            hyoka += (KikakuPara[3] * 250) / 100;
                        }
                        if (this.Rndm(10) <= 1)
                        {
                            hyoka = (hyoka * 130) / 100;
                        }
                        else
                        {
                            hyoka = (hyoka * 90) / 100;
                        }
                    }
                    j = 100;
                    if (j <= 2)
                    {
                        hyoka = (hyoka * 130) / 100;
                    }
                    else if (j <= 5)
                    {
                        hyoka = (hyoka * 120) / 100;
                    }
                    else if (j <= 7)
                    {
                        hyoka = (hyoka * 90) / 100;
                    }
                    // GameMax 2 raises every reviewer's total by 10% before it is banded.
                    if (GameMax == 2)
                    {
                        hyoka = (hyoka * 110) / 100;
                    }
                    if (MyConfig.PRINT)
                    {
                        Print("THyoka:" + hyoka);
                    }
                    // Totals are mapped to scores by bands; neighbouring bands overlap because
                    // each adds a random offset, so a higher total does not always give a higher
                    // score.
                    if (hyoka <= 40)
                    {
                        CrossTen[i] = 1;
                    }
                    else if (hyoka <= 100)
                    {
                        CrossTen[i] = 2 + this.Rndm(2);
                    }
                    else if (hyoka <= 250)
                    {
                        CrossTen[i] = 3 + this.Rndm(3);
                    }
                    else if (hyoka <= 300)
                    {
                        CrossTen[i] = 4 + this.Rndm(3);
                    }
                    else if (hyoka <= 400)
                    {
                        CrossTen[i] = 5 + this.Rndm(2);
                    }
                    else if (hyoka <= 500)
                    {
                        CrossTen[i] = 6 + this.Rndm(2);
                    }
                    else if (hyoka <= 650)
                    {
                        CrossTen[i] = 7 + this.Rndm(2);
                    }
                    else if (hyoka <= 1100)
                    {
                        CrossTen[i] = 8 + this.Rndm(2);
                    }
                    else if (hyoka <= 1300)
                    {
                        // Rndm(4)/3 is integer division, so this band gives 10 only when Rndm(4)
                        // returns 3 or more, and 9 otherwise.
                        CrossTen[i] = 9 + (this.Rndm(4) / 3);
                    }
                    else
                    {
                        CrossTen[i] = 9 + this.Rndm(2);
                    }
                }
                // A one-shot flag: it is cleared on use and forces all four scores to 9, a sum of
                // 36, which reaches the ×4 band and the 36 HanbaiLong band in branch 9.
                if (DebugNextDendo == 1)
                {
                    DebugNextDendo = 0;
                    CrossTen[0] = 9;
                    CrossTen[1] = 9;
                    CrossTen[2] = 9;
                    CrossTen[3] = 9;
                }
                // GameCrossTen is the plain sum of the four scores; branch 9 reads it as soon as
                // this call returns.
                GameCrossTen[GameIndex] = ((CrossTen[0] + CrossTen[1]) + CrossTen[2]) + CrossTen[3];
                return;
            }
            if (TIndex == 11)
            {
                int successPer = 0;
                // ChosenMode 0 and 1 weigh SyainPara[.][0] and [1] two to one in opposite
                // directions, and 2 and 3 lean on [2] or [3]; matching JobTypePoint values add 30
                // or 50, or subtract 50 for type 7 in modes 2 and 3. Any other ChosenMode leaves
                // 0, which is raised to 1 below.
                if (ChosenMode == 0)
                {
                    successPer = ((SyainPara[SyainIndex][0] * 66) / 100) + ((SyainPara[SyainIndex][1] * 33) / 100);
                    if (JobTypePoint[SyainJobType[SyainIndex]] == 0)
                    {
                        successPer += 30;
                    }
                    if (JobTypePoint[SyainJobType[SyainIndex]] == 4)
                    {
                        successPer += 50;
                    }
                }
                else if (ChosenMode == 1)
                {
                    successPer = ((SyainPara[SyainIndex][0] * 33) / 100) + ((SyainPara[SyainIndex][1] * 66) / 100);
                    if (JobTypePoint[SyainJobType[SyainIndex]] == 1)
                    {
                        successPer += 30;
                    }
                    if (JobTypePoint[SyainJobType[SyainIndex]] == 5)
                    {
                        successPer += 50;
                    }
                }
                else if (ChosenMode == 2)
                {
                    successPer = ((SyainPara[SyainIndex][2] * 80) / 100) + ((SyainPara[SyainIndex][0] * 20) / 100);
                    if (JobTypePoint[SyainJobType[SyainIndex]] == 2)
                    {
                        successPer += 30;
                    }
                    if (JobTypePoint[SyainJobType[SyainIndex]] == 7)
                    {
                        successPer -= 50;
                    }
                }
                else if (ChosenMode == 3)
                {
                    successPer = ((SyainPara[SyainIndex][3] * 80) / 100) + ((SyainPara[SyainIndex][1] * 20) / 100);
                    if (JobTypePoint[SyainJobType[SyainIndex]] == 3)
                    {
                        successPer += 30;
                    }
                    if (JobTypePoint[SyainJobType[SyainIndex]] == 7)
                    {
                        successPer -= 50;
                    }
                }
                // The raw value is compressed by bands, with ChosenData added at a rate that grows
                // with the band. Example: mode 0 with SyainPara 90 and 60 gives 59 + 19 = 78;
                // JobTypePoint 0 adds 30 for 108; the 100–149 band gives 45 + 8 × 10 / 50 = 46;
                // ChosenData 3 adds 6 for 52.
                if (successPer < 1)
                {
                    successPer = 1;
                }
                if (successPer < 15)
                {
                    successPer += ChosenData / 1;
                }
                else if (successPer < 30)
                {
                    successPer = 10 + (((successPer - 15) * 10) / 15);
                    successPer += ChosenData / 1;
                }
                else if (successPer < 60)
                {
                    successPer = 20 + (((successPer - 30) * 15) / 30);
                    successPer += ChosenData / 1;
                }
                else if (successPer < 100)
                {
                    successPer = 35 + (((successPer - 60) * 10) / 40);
                    successPer += ChosenData * 1;
                }
                else if (successPer < 150)
                {
                    successPer = 45 + (((successPer - 100) * 10) / 50);
                    successPer += ChosenData * 2;
                }
                else
                {
                    successPer = 50;
                    successPer += ChosenData * 5;
                }
                // The stored rate is clamped to 20..80 whatever the band result.
                ChosenSuccessPer = successPer;
                if (ChosenSuccessPer >= 80)
                {
                    ChosenSuccessPer = 80;
                }
                if (ChosenSuccessPer <= 20)
                {
                    ChosenSuccessPer = 20;
                }
                return;
            }
            if (TIndex == 12)
            {
                int kumi = KumiZyanruNaiyo[ZyanruPoint[KikakuZyanru]][NaiyoPoint[KikakuNaiyo]];
                // KikakuPara[5] is rebuilt from 0 here: a positive KaishaDendou gives 10 +
                // KaishaDendou, capped at 20, so 3 gives 13.
                KikakuPara[5] = 0;
                j = 0;
                if (KaishaDendou > 0)
                {
                    j = 10 + KaishaDendou;
                    if (j > 20)
                    {
                        j = 20;
                    }
                }
                KikakuPara[5] += j;
                j = 0;
                // j sums GameZinko[r][c] for rows 0–4 of columns 0 and 1 (i % 5 and i / 5 for i up
                // to 9).
                for (i = 0; i < 10; i++)
                {
                    j += GameZinko[i % 5][i / 5];
                }
                // KikakuPara[6] grows with that sum in bands: 300 gives 10 + 200/20 = 20, and 3000
                // or more gives 50; Rndm(3) is added afterwards.
                if (j < 100)
                {
                    KikakuPara[6] = j / 10;
                }
                else if (j < 500)
                {
                    KikakuPara[6] = 10 + ((j - 100) / 20);
                }
                else if (j < 1500)
                {
                    KikakuPara[6] = 30 + ((j - 1000) / 50);
                }
                else if (j < 3000)
                {
                    KikakuPara[6] = 40 + ((j - 1500) / 150);
                }
                else
                {
                    KikakuPara[6] = 50;
                }
                KikakuPara[6] += this.Rndm(3);
                // A new title gets a kumi-based bonus to KikakuPara[5], a sound and graphic, and a
                // dialogue from kumiTexts[kumi], then opens form 25; kumi must be 0..5 to index
                // the six texts.
                if (KikakuSeries == -1)
                {
                    if (kumi == 0)
                    {
                        EventGraphic = 2;
                        EventHyouzyou = 1;
                    }
                    else if (kumi == 1)
                    {
                        KikakuPara[5] += 10;
                        base.SoundPlay(1, 1);
                        EventGraphic = 0;
                    }
                    else if (kumi == 2)
                    {
                        KikakuPara[5] += 20;
                        base.SoundPlay(1, 1);
                        EventGraphic = 0;
                    }
                    else if (kumi == 3)
                    {
                        base.SoundPlay(1, 2);
                        EventGraphic = 1;
                    }
                    else if (kumi == 4)
                    {
                        base.SoundPlay(1, 2);
                        EventGraphic = 1;
                    }
                    else if (kumi == 5)
                    {
                        KikakuPara[5] += 5;
                        EventGraphic = 2;
                        EventHyouzyou = 2;
                    }
                    string[] kumiTexts = new string[] { "いよいよ開発に着手します。完成まで頑張っていきましょう。", "これは人気が出そうな組み合わせですね。完成が楽しみです。", "とても良い組み合わせですね!!社員の士気も高まっています。", "ちょっと微妙な組み合わせですね…うまく開発できればいいのですが…", "ジャンルと内容の組み合わせが悪いですね…売上が伸びるか怖いところです…", "かなり奇抜な組み合わせですね…はたしてどっちに転ぶでしょうか。" };
                    this.AddKaiwa(MyFormBase.LT(kumiTexts[kumi]), 0, 0, 14, 3);
                    this.EventGChange(4, EventGraphic);
                    EventModoriForm = 0;
                    ModeForm = 25;
                }
                else
                {
                    // A sequel opens no dialogue; it inherits 20% of each of the predecessor's
                    // first four parameters, and a carry of 50 or more is replaced by 45 plus
                    // Rndm(10). Example: 200 carries 40, while 300 would carry 60 and is replaced.
                    ModeForm = 0;
                    j = 0;
                    for (i = 0; i < 4; i++)
                    {
                        j = (GamePara[KikakuSeries][i] * 20) / 100;
                        if (j >= 50)
                        {
                            j = 45 + this.Rndm(10);
                        }
                        KikakuPara[i] += j;
                        if (MyConfig.PRINT)
                        {
                            Print("続編 " + ParaName[i] + "ｱｯﾌﾟ分 " + j);
                        }
                    }
                    // KikakuPara[4] and [5] inherit 30% of the predecessor's values on top of what
                    // they already hold.
                    KikakuPara[4] += (GamePara[KikakuSeries][4] * 30) / 100;
                    KikakuPara[5] += (GamePara[KikakuSeries][5] * 30) / 100;
                }
                // These caps of 80 apply to both the new-title and the sequel path.
                if (KikakuPara[4] > 80)
                {
                    KikakuPara[4] = 80;
                }
                if (KikakuPara[5] > 80)
                {
                    KikakuPara[5] = 80;
                }
                return;
            }
            if (TIndex == 13)
            {
                // Passes the negated KikakuHiyou to Calcu before any Kikaku state is reset.
                base.Calcu(-KikakuHiyou, 2);
                KikakuSigotoNow = 1;
                KikakuSeries = -1;
                KikakuMode = 7;
                KikakuStopTime = 0;
                for (i = 0; i < KikakuPara.Length; i++)
                {
                    KikakuPara[i] = 0;
                }
                for (i = 0; i < 4; i++)
                {
                    KikakuNewHardPara[i] = 0;
                }
                // Slots 0 and 2 both start at the summed dev points of the chosen KikakuCPU,
                // KikakuMedia and KikakuKeitai; branch 14 fills slots 1 and 3 instead.
                KikakuNewHardPara[0] = (CPUDevPoint[KikakuCPU] + MediaDevPoint[KikakuMedia]) + KeitaiDevPoint[KikakuKeitai];
                KikakuNewHardPara[2] = (CPUDevPoint[KikakuCPU] + MediaDevPoint[KikakuMedia]) + KeitaiDevPoint[KikakuKeitai];
                KikakuSigotoMax = 100;
                for (i = 0; i < KikakuItemTimeP.Length; i++)
                {
                    KikakuItemTimeP[i] = 0;
                }
                KikakuStartDay = TimeDay;
                // KikakuProject takes the current KaishaProjectMax, and KikakuStartDay records
                // TimeDay; branch 14 leaves both as they are.
                KikakuProject = KaishaProjectMax;
                InfoIndex = 1;
                this.AddKaiwa(MyFormBase.LT("いよいよハードの開発に着手します!!/ハードの開発は二段階で、まずは前半工程が開始されます。|長く険しい戦いですが頑張りましょう!!"), 0);
                return;
            }
            if (TIndex == 14)
            {
                // Resets Kikaku state like branch 13, but with KikakuMode 8, no charge and no
                // dialogue. Zeroing all four KikakuNewHardPara slots also clears the values branch
                // 13 put in slots 0 and 2.
                KikakuSigotoNow = 1;
                KikakuSeries = -1;
                KikakuMode = 8;
                KikakuStopTime = 0;
                for (i = 0; i < KikakuPara.Length; i++)
                {
                    KikakuPara[i] = 0;
                }
                for (i = 0; i < 4; i++)
                {
                    KikakuNewHardPara[i] = 0;
                }
                KikakuNewHardPara[1] = (CPUDevPoint[KikakuCPU] + MediaDevPoint[KikakuMedia]) + KeitaiDevPoint[KikakuKeitai];
                KikakuNewHardPara[3] = (CPUDevPoint[KikakuCPU] + MediaDevPoint[KikakuMedia]) + KeitaiDevPoint[KikakuKeitai];
                KikakuSigotoMax = 100;
                for (i = 0; i < KikakuItemTimeP.Length; i++)
                {
                    KikakuItemTimeP[i] = 0;
                }
                InfoIndex = 1;
                ModeForm = 0;
            }
        }
    }
}
