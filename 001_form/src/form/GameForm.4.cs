namespace form
{
    using cfg;
    using bririlin.unity.util;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using UnityEngine;

    public partial class GameForm : MyFormBase
    {
        public void CommonCode(int TIndex, int TPara0, int TPara1)
        {
            int i;
            int j;
            int tmp;
            if (TIndex == 1)
            {
                string kaiwaText;
                int syain = TPara0;
                if (this.CallSyain(0, syain, 0) >= 0)
                {
                    int desk = 0;
                    for (i = 0; i < KaishaZisyaMax; i++)
                    {
                        if (this.DeskSyain[i] == -1)
                        {
                            desk = i;
                            break;
                        }
                    }
                    this.DeskSyain[desk] = syain;
                    this.SyainMyDesk[syain] = desk;
                    this.HumanGoalPoint[this.HumanIndex] = this.SyainMyDesk[syain];
                    this.HumanMeetMode[this.HumanIndex] = 1;
                    j = this.Rndm(5);
                    string[] greetings = new string[] { "よろしくお願いします。がんばって働きます!!", "わぁ、夢にまでみた<0>で働けるとは!!/頑張りますので、よろしくお願いします。", "やったぁ!!ふつつかものですが、よろしくお願いします。", "ありがとうございます。私が来たからには大船に乗ったつもりでいてください。", "<0>に骨をうずめる覚悟ですので、よろしくお願いします。" };
                    if ((j == 1) || (j == 4))
                    {
                        kaiwaText = StringUtil.Replace(MyFormBase.LT(greetings[j]), this.KaishaName);
                    }
                    else
                    {
                        kaiwaText = MyFormBase.LT(greetings[j]);
                    }
                    int oldKoyoMax = this.KoyoListMax;
                    int[] oldKoyoList = new int[this.KoyoList.Length];
                    for (i = 0; i < oldKoyoMax; i++)
                    {
                        oldKoyoList[i] = this.KoyoList[i];
                    }
                    this.KoyoListMax = 0;
                    for (i = 0; i < oldKoyoMax; i++)
                    {
                        if (oldKoyoList[i] != syain)
                        {
                            this.KoyoList[this.KoyoListMax++] = oldKoyoList[i];
                        }
                    }
                    int nextForm = 0;
                    if (this.KoyoListMax > 0)
                    {
                        this.StatusX = 0;
                        this.StatusY = 0;
                        this.FormY = 0;
                        this.FormPageNow = 2;
                        nextForm = 0x13;
                    }
                    else
                    {
                        nextForm = 0;
                    }
                    this.AddKaiwa(kaiwaText, nextForm, 1, 14, 4, this.SyainName[syain], (int) this.SyainFaceG[syain], (int) this.SyainBodyG[syain]);
                    return;
                }
                return;
            }
            if (TIndex == 2)
            {
                this.ListMax = 0;
                for (i = 0; i < this.GameEnabled.Length; i++)
                {
                    if (this.GameEnabled[i] >= 1)
                    {
                        this.List[this.ListMax++] = i;
                    }
                }
                for (i = 0; i < this.ListMax; i++)
                {
                    for (j = i; j > 0; j--)
                    {
                        if (this.GameDay[this.List[j]] > this.GameDay[this.List[j - 1]])
                        {
                            tmp = this.List[j - 1];
                            this.List[j - 1] = this.List[j];
                            this.List[j] = tmp;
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
                this.StatusX = 0;
                this.StatusY = 0;
                this.FormX = 0;
                this.FormY = 0;
                this.HardListMax = 0;
                for (i = 0; i < HardMax; i++)
                {
                    if (this.HardEnabled[i] == 2)
                    {
                        this.HardList[this.HardListMax++] = i;
                    }
                }
                for (i = 0; i < this.HardListMax; i++)
                {
                    for (j = i; j > 0; j--)
                    {
                        if (this.HardSyukka[this.HardList[j]] > this.HardSyukka[this.HardList[j - 1]])
                        {
                            tmp = this.HardList[j - 1];
                            this.HardList[j - 1] = this.HardList[j];
                            this.HardList[j] = tmp;
                        }
                        else
                        {
                            break;
                        }
                    }
                }
                this.BestListMax = 0;
                for (i = 0; i < 10; i++)
                {
                    if (this.KaishaBestProject[i] == -1)
                    {
                        break;
                    }
                    this.BestListMax++;
                }
                this.ModeForm = CrossDendo;
                return;
            }
            if ((TIndex >= 6) && (TIndex <= 8))
            {
                this.KoyoListMax = 0;
                for (i = 1; i < KaishaZisyaMax; i++)
                {
                    if (this.ZisyaSyain[i] >= 0)
                    {
                        int hit = 0;
                        if ((TIndex == 6) && (this.SyainJobLevel[this.ZisyaSyain[i]][1] > 0))
                        {
                            hit = 1;
                        }
                        if ((TIndex == 7) && (this.SyainJobLevel[this.ZisyaSyain[i]][2] > 0))
                        {
                            hit = 1;
                        }
                        if ((TIndex == 8) && (this.SyainJobLevel[this.ZisyaSyain[i]][3] > 0))
                        {
                            hit = 1;
                        }
                        if (hit == 1)
                        {
                            this.KoyoList[this.KoyoListMax++] = this.ZisyaSyain[i];
                            this.SyainHiyou[this.ZisyaSyain[i]] = 0;
                        }
                    }
                }
                for (i = 0; i < this.SyainMax; i++)
                {
                    if (((((TIndex == 6) && (this.SyainSyurui[i] == 3)) || ((TIndex == 7) && (this.SyainSyurui[i] == 4))) || ((TIndex == 8) && (this.SyainSyurui[i] == 5))) && (this.KaishaOffice >= this.SyainSpeed[i]))
                    {
                        int canHire = 0;
                        if (((this.SyainPoint[i] == 0x4a) || (this.SyainPoint[i] == 80)) || (this.SyainPoint[i] == 0x56))
                        {
                            if (this.GameMax >= 2)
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
                            this.KoyoList[this.KoyoListMax++] = i;
                            this.SyainHiyou[i] = this.GaichuHiyou[this.SyainKyuryo[i]];
                        }
                    }
                }
                this.StatusX = 0;
                this.StatusY = 0;
                this.FormY = 0;
                this.FormPageNow = TIndex - 1;
                this.ModeForm = 0x13;
                return;
            }
            if (TIndex == 9)
            {
                for (i = 0; i < 5; i++)
                {
                    this.GamePara[this.GameIndex][i] = this.KikakuPara[i];
                }
                for (i = 0; i < this.HanbaiGame.Length; i++)
                {
                    if ((this.HanbaiGame[i] == 999) && (this.MyHardHanbai != i))
                    {
                        this.HanbaiGame[i] = -1;
                    }
                }
                int hanbaiIndex = -1;
                for (i = 0; i < this.HanbaiGame.Length; i++)
                {
                    if (this.HanbaiGame[i] == -1)
                    {
                        hanbaiIndex = i;
                        break;
                    }
                }
                if ((hanbaiIndex == -1) && MyConfig.PRINT)
                {
                    Print("重大なエラー");
                }
                this.KikakuSigotoNow = 0;
                this.KikakuMode = 0;
                if (this.KikakuSeries == -1)
                {
                    this.GameSeriesTime[this.GameIndex] = 0;
                    this.GameSeriesMoto[this.GameIndex] = this.GameTitle[this.GameIndex];
                    this.GameSeriesGame[this.GameIndex] = this.GameIndex;
                    this.GameSeriesEnd[this.GameIndex] = 0;
                }
                else
                {
                    this.GameSeriesTime[this.GameIndex] = this.GameSeriesTime[this.KikakuSeries] + 1;
                    this.GameSeriesMoto[this.GameIndex] = this.GameSeriesMoto[this.KikakuSeries];
                    this.GameSeriesGame[this.GameIndex] = this.KikakuSeries;
                    this.GameSeriesEnd[this.KikakuSeries] = 1;
                    this.GameSeriesEnd[this.GameIndex] = 0;
                }
                this.GameEnabled[this.GameIndex] = 1;
                this.GameDay[this.GameIndex] = this.TimeDay + 1;
                this.GameSyukka[this.GameIndex] = 0L;
                this.GameUriage[this.GameIndex] = 0L;
                this.GameSeisaku[this.GameIndex] = this.KikakuHiyou;
                this.GameTopChart[this.GameIndex] = 0L;
                this.GameHard[this.GameIndex] = this.KikakuHard;
                this.GameHardName[this.GameIndex] = this.HardName[this.KikakuHard];
                this.GameHardGraph[this.GameIndex] = this.HardGraph[this.KikakuHard];
                this.GameZyanru[this.GameIndex] = this.KikakuZyanru;
                this.GameNaiyo[this.GameIndex] = this.KikakuNaiyo;
                this.GameProject[this.GameIndex] = this.KikakuProject;
                this.NewParaBest = new int[7];
                int kumi = this.KumiZyanruNaiyo[this.ZyanruPoint[this.GameZyanru[this.GameIndex]]][this.NaiyoPoint[this.GameNaiyo[this.GameIndex]]];
                this.GameNinki[this.GameIndex] = 0;
                if (MyConfig.PRINT)
                {
                    Print("----人気計算開始----");
                }
                int kiso = 0;
                kiso += (this.ZyanruNinkiNow[this.KikakuZyanru] * 50) / 50;
                kiso += (this.NaiyoNinkiNow[this.KikakuNaiyo] * 50) / 50;
                kiso += (this.ZyanruLevel[this.KikakuZyanru] * 30) / 50;
                kiso += (this.NaiyoLevel[this.KikakuNaiyo] * 30) / 50;
                this.GameNinki[this.GameIndex] += kiso;
                if (MyConfig.PRINT)
                {
                    Print("TKiso:" + kiso);
                }
                int gyoretu = 0;
                gyoretu += this.KikakuEventTime[0] * 10;
                if (this.KikakuEventTime[0] >= 7)
                {
                    gyoretu += PINCH_SACLE_PADDING;
                }
                if (MyConfig.PRINT)
                {
                    Print("TGyoretu:" + gyoretu);
                }
                int kaisha = 0;
                kaisha += this.KaishaNinki;
                this.GameNinki[this.GameIndex] += kaisha;
                if (MyConfig.PRINT)
                {
                    Print("TKaisha:" + kaisha);
                }
                int gameSoft = 0;
                gameSoft += (this.KikakuPara[5] * 50) / DLGID_TESTLIMIT;
                gameSoft += (this.KikakuPara[6] * 50) / DLGID_TESTLIMIT;
                if (MyConfig.PRINT)
                {
                    Print("TGameSoft:" + gameSoft);
                }
                int gPara = 0;
                if (this.KikakuPara[0] < DLGID_TESTLIMIT)
                {
                    gPara += (this.KikakuPara[0] * 0x2d) / DLGID_TESTLIMIT;
                }
                else if (this.KikakuPara[0] < 200)
                {
                    gPara += 0x2d + ((this.KikakuPara[0] - DLGID_TESTLIMIT) / 4);
                }
                else if (this.KikakuPara[0] < 500)
                {
                    gPara += 70 + ((this.KikakuPara[0] - 200) / 15);
                }
                else
                {
                    gPara += 90 + ((this.KikakuPara[0] - 500) / 50);
                }
                if (this.KikakuPara[1] < DLGID_TESTLIMIT)
                {
                    gPara += (this.KikakuPara[1] * 0x2d) / DLGID_TESTLIMIT;
                }
                else if (this.KikakuPara[1] < 200)
                {
                    gPara += 0x2d + ((this.KikakuPara[1] - DLGID_TESTLIMIT) / 4);
                }
                else if (this.KikakuPara[1] < 500)
                {
                    gPara += 70 + ((this.KikakuPara[1] - 200) / 15);
                }
                else
                {
                    gPara += 90 + ((this.KikakuPara[1] - 500) / 50);
                }
                if (this.KikakuPara[2] < DLGID_TESTLIMIT)
                {
                    gPara += (this.KikakuPara[2] * DebugBodyMax) / DLGID_TESTLIMIT;
                }
                else if (this.KikakuPara[2] < 200)
                {
                    gPara += DebugBodyMax + ((this.KikakuPara[2] - DLGID_TESTLIMIT) / 10);
                }
                else if (this.KikakuPara[2] < 500)
                {
                    gPara += 0x23 + ((this.KikakuPara[2] - 200) / 30);
                }
                else
                {
                    gPara += 0x2d + ((this.KikakuPara[2] - 500) / DLGID_TESTLIMIT);
                }
                if (this.KikakuPara[3] < DLGID_TESTLIMIT)
                {
                    gPara += (this.KikakuPara[3] * DebugBodyMax) / DLGID_TESTLIMIT;
                }
                else if (this.KikakuPara[3] < 200)
                {
                    gPara += DebugBodyMax + ((this.KikakuPara[3] - DLGID_TESTLIMIT) / 10);
                }
                else if (this.KikakuPara[3] < 500)
                {
                    gPara += 0x23 + ((this.KikakuPara[3] - 200) / 30);
                }
                else
                {
                    gPara += 0x2d + ((this.KikakuPara[3] - 500) / DLGID_TESTLIMIT);
                }
                this.GameNinki[this.GameIndex] += gPara;
                if (MyConfig.PRINT)
                {
                    Print("TGPara:" + gPara);
                }
                if (this.KikakuPara[0] > 50)
                {
                    this.GameNinki[this.GameIndex] = (this.GameNinki[this.GameIndex] * 120) / DLGID_TESTLIMIT;
                    if (MyConfig.PRINT)
                    {
                        Print("おもしろさが50以上なので 人気20%アップ");
                    }
                }
                if (this.KikakuPara[0] > DLGID_TESTLIMIT)
                {
                    this.GameNinki[this.GameIndex] = (this.GameNinki[this.GameIndex] * 0x6c) / DLGID_TESTLIMIT;
                    if (MyConfig.PRINT)
                    {
                        Print("おもしろさが100以上なので さらに人気8%アップ");
                    }
                }
                if ((this.KikakuPara[1] > 60) && (this.KikakuPara[0] < ((this.KikakuPara[1] * 0x4b) / DLGID_TESTLIMIT)))
                {
                    this.GameNinki[this.GameIndex] = (this.GameNinki[this.GameIndex] * 0x41) / DLGID_TESTLIMIT;
                    if (MyConfig.PRINT)
                    {
                        Print("独創性におもしろさがついてけなくて65%にダウン");
                    }
                }
                if (MyConfig.PRINT)
                {
                    Print("GameNinki " + this.GameNinki[this.GameIndex]);
                }
                int kumiPoint = 0;
                int kumiNinki = 0;
                if (kumi == 0)
                {
                }
                else if (kumi == 1)
                {
                    kumiNinki += 15;
                    kumiPoint += DebugBodyMax;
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
                        kumiPoint -= PINCH_SACLE_PADDING;
                    }
                }
                else if (kumi == 5)
                {
                    if (this.GamePara[this.GameIndex][1] < 30)
                    {
                        kumiNinki += 10;
                        if (this.Rndm(3) == 0)
                        {
                            kumiPoint += DebugBodyMax;
                        }
                        else
                        {
                            kumiPoint -= 10;
                        }
                    }
                    else if (this.GamePara[this.GameIndex][1] < 80)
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
                            kumiPoint += 0x23;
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
                this.GameNinki[this.GameIndex] += kumiNinki;
                this.GameNinki[this.GameIndex] = this.GameNinki[this.GameIndex] + ((DLGID_TESTLIMIT * kumiPoint) / DLGID_TESTLIMIT);
                if (this.KikakuEventTime[7] == 1)
                {
                    this.GameNinki[this.GameIndex] = (this.GameNinki[this.GameIndex] * 50) / DLGID_TESTLIMIT;
                }
                if (this.KikakuEventTime[8] == 1)
                {
                    this.GameNinki[this.GameIndex] = (this.GameNinki[this.GameIndex] * 130) / DLGID_TESTLIMIT;
                    if (MyConfig.PRINT)
                    {
                        Print("メーカー援護で33%ｱｯﾌﾟ");
                    }
                }
                else if (this.KikakuEventTime[8] == 2)
                {
                    this.GameNinki[this.GameIndex] = (this.GameNinki[this.GameIndex] * 0x76) / DLGID_TESTLIMIT;
                    if (MyConfig.PRINT)
                    {
                        Print("特集記事で18%ｱｯﾌﾟ");
                    }
                }
                if (this.KikakuHousin == 1)
                {
                    if (this.Rndm(3) == 0)
                    {
                        this.GameNinki[this.GameIndex] = (this.GameNinki[this.GameIndex] * 70) / DLGID_TESTLIMIT;
                    }
                    else
                    {
                        this.GameNinki[this.GameIndex] = (this.GameNinki[this.GameIndex] * 50) / DLGID_TESTLIMIT;
                    }
                }
                if (this.GameNinki[this.GameIndex] < 1)
                {
                    this.GameNinki[this.GameIndex] = 1;
                }
                if (MyConfig.PRINT)
                {
                    Print(string.Concat(new object[] { "KikakuPara:", this.KikakuPara[0], " ", this.KikakuPara[1], " ", this.KikakuPara[2], " ", this.KikakuPara[3], " ", this.KikakuPara[4] }));
                }
                this.CommonCode(10);
                this.HardUpNinki[this.KikakuHard] += this.GameCrossTen[this.GameIndex] / 6;
                if (this.HardUpNinki[this.KikakuHard] > 50)
                {
                    this.HardUpNinki[this.KikakuHard] = 50;
                }
                this.ZyanruNinkiNow[this.KikakuZyanru] += this.GameCrossTen[this.GameIndex] / 15;
                if (this.ZyanruNinkiNow[this.KikakuZyanru] > 80)
                {
                    this.ZyanruNinkiNow[this.KikakuZyanru] = 80;
                }
                this.NaiyoNinkiNow[this.KikakuNaiyo] += this.GameCrossTen[this.GameIndex] / 15;
                if (this.NaiyoNinkiNow[this.KikakuNaiyo] > 80)
                {
                    this.NaiyoNinkiNow[this.KikakuNaiyo] = 80;
                }
                int cross = this.GameCrossTen[this.GameIndex];
                if (this.GameCrossTen[this.GameIndex] >= 0x24)
                {
                    cross *= 4;
                }
                else if (this.GameCrossTen[this.GameIndex] >= CrossDendo)
                {
                    cross *= 3;
                }
                else
                {
                    cross *= 2;
                }
                this.GameNinki[this.GameIndex] += cross;
                if (MyConfig.PRINT)
                {
                    Print("TCross:" + cross);
                }
                if (this.GameMax == 0)
                {
                    this.GameNinki[this.GameIndex] = (this.GameNinki[this.GameIndex] * 70) / DLGID_TESTLIMIT;
                }
                else if (this.GameMax == 1)
                {
                    this.GameNinki[this.GameIndex] = (this.GameNinki[this.GameIndex] * 90) / DLGID_TESTLIMIT;
                }
                else if (this.GameMax == 2)
                {
                    this.GameNinki[this.GameIndex] = (this.GameNinki[this.GameIndex] * 110) / DLGID_TESTLIMIT;
                }
                if (this.GameMax < 5)
                {
                    this.GameNinki[this.GameIndex] += this.GameMax * 5;
                }
                if (this.GameNinki[this.GameIndex] < 300)
                {
                    if (this.Rndm(4) == 0)
                    {
                        this.GameNinki[this.GameIndex] = (this.GameNinki[this.GameIndex] * 0x85) / DLGID_TESTLIMIT;
                    }
                }
                if (MyConfig.PRINT)
                {
                    Print(string.Concat(new object[] { "GameNinki ", this.GameMax, " ", this.GameNinki[this.GameIndex] }));
                }
                this.GameHanbai[this.GameIndex] = hanbaiIndex;
                this.HanbaiGame[hanbaiIndex] = this.GameIndex;
                this.HanbaiTime[hanbaiIndex] = 0;
                for (i = 0; i < this.HanbaiWeekly[hanbaiIndex].Length; i++)
                {
                    this.HanbaiWeekly[hanbaiIndex][i] = 0L;
                    this.HanbaiChart[hanbaiIndex][i] = 0L;
                }
                for (i = 0; i < this.HanbaiEvent[hanbaiIndex].Length; i++)
                {
                    this.HanbaiEvent[hanbaiIndex][i] = 0;
                }
                j = this.Rndm(DLGID_TESTLIMIT);
                this.HanbaiEvent[hanbaiIndex][1] = -1;
                if ((this.GamePara[this.GameIndex][4] <= 3) || (this.GameMax <= 1))
                {
                }
                else if (this.GamePara[this.GameIndex][4] <= 10)
                {
                    if (j <= 2)
                    {
                        this.HanbaiEvent[hanbaiIndex][1] = 1;
                    }
                    else if (j <= 12)
                    {
                        this.HanbaiEvent[hanbaiIndex][1] = 0;
                    }
                }
                else if (this.GamePara[this.GameIndex][4] <= 20)
                {
                    if (j <= 7)
                    {
                        this.HanbaiEvent[hanbaiIndex][1] = 1;
                    }
                    else if (j <= VIEW_Y)
                    {
                        this.HanbaiEvent[hanbaiIndex][1] = 0;
                    }
                }
                else if (j <= 30)
                {
                    this.HanbaiEvent[hanbaiIndex][1] = 1;
                }
                else if (j <= 50)
                {
                    this.HanbaiEvent[hanbaiIndex][1] = 0;
                }
                if ((this.HanbaiEvent[hanbaiIndex][1] >= 0) && MyConfig.PRINT)
                {
                    Print("バグ回収予約 " + this.HanbaiEvent[hanbaiIndex][1]);
                }
                this.EventCall[0] = 0;
                if (this.GameCrossTen[this.GameIndex] <= 4)
                {
                    this.HanbaiLong[hanbaiIndex] = (this.TimeWeekHanbai * 0x3c) / 10;
                }
                else if (this.GameCrossTen[this.GameIndex] <= 8)
                {
                    this.HanbaiLong[hanbaiIndex] = (this.TimeWeekHanbai * 60) / 10;
                }
                else if (this.GameCrossTen[this.GameIndex] <= 12)
                {
                    this.HanbaiLong[hanbaiIndex] = (this.TimeWeekHanbai * 0x41) / 10;
                }
                else if (this.GameCrossTen[this.GameIndex] <= 0x10)
                {
                    this.HanbaiLong[hanbaiIndex] = (this.TimeWeekHanbai * 70) / 10;
                }
                else if (this.GameCrossTen[this.GameIndex] <= 20)
                {
                    this.HanbaiLong[hanbaiIndex] = (this.TimeWeekHanbai * 0x4b) / 10;
                }
                else if (this.GameCrossTen[this.GameIndex] <= 0x18)
                {
                    this.HanbaiLong[hanbaiIndex] = (this.TimeWeekHanbai * 80) / 10;
                }
                else if (this.GameCrossTen[this.GameIndex] <= 0x1c)
                {
                    this.HanbaiLong[hanbaiIndex] = (this.TimeWeekHanbai * 0x55) / 10;
                }
                else if (this.GameCrossTen[this.GameIndex] <= 30)
                {
                    this.HanbaiLong[hanbaiIndex] = (this.TimeWeekHanbai * 90) / 10;
                }
                else if (this.GameCrossTen[this.GameIndex] <= CrossDendo)
                {
                    this.HanbaiLong[hanbaiIndex] = (this.TimeWeekHanbai * DLGID_TESTLIMIT) / 10;
                }
                else if (this.GameCrossTen[this.GameIndex] <= 0x22)
                {
                    this.HanbaiLong[hanbaiIndex] = (this.TimeWeekHanbai * 0x69) / 10;
                }
                else if (this.GameCrossTen[this.GameIndex] <= 0x24)
                {
                    this.HanbaiLong[hanbaiIndex] = (this.TimeWeekHanbai * 110) / 10;
                }
                else if (this.GameCrossTen[this.GameIndex] <= 0x25)
                {
                    this.HanbaiLong[hanbaiIndex] = (this.TimeWeekHanbai * 0x73) / 10;
                }
                else if (this.GameCrossTen[this.GameIndex] <= PINCH_SACLE_PADDING)
                {
                    this.HanbaiLong[hanbaiIndex] = (this.TimeWeekHanbai * 120) / 10;
                }
                this.HanbaiBonus[hanbaiIndex] = (this.HanbaiLong[hanbaiIndex] * 7) / 10;
                this.HanbaiNinkiLong[hanbaiIndex] = this.HanbaiLong[hanbaiIndex] - 30;
                if (this.HanbaiNinkiLong[hanbaiIndex] < 0)
                {
                    this.HanbaiNinkiLong[hanbaiIndex] = 0;
                }
                if (MyConfig.PRINT)
                {
                    Print("HanbaiLong:" + this.HanbaiLong[hanbaiIndex]);
                }
                for (i = 0; i < 4; i++)
                {
                    int commentIndex = this.Rndm(9);
                    if (this.CrossTen[i] <= 1)
                    {
                        string[] comments = new string[] { "ダメだこりゃ", "ぶっ", "…", "思わず叩き割った", "個性を履き違えてる", "本当は０点を与えたい", "編集部一同絶句", "返品したいんですけど", "かわいそうに…" };
                        this.CrossText[i] = MyFormBase.LT(comments[commentIndex]);
                    }
                    else if (this.CrossTen[i] <= 3)
                    {
                        string[] comments = new string[] { "ゴミ箱にダンク", "こりゃつまらん", "なんじゃこりゃ…！", "ｱｲﾃﾞｱは悪くないが…", "社員に教育をしてみよう", "次があったら頑張れ", "世に出さないでほしい", "悪くはないが良くもない", "仕事としてやりました" };
                        this.CrossText[i] = MyFormBase.LT(comments[commentIndex]);
                    }
                    else if (this.CrossTen[i] <= 4)
                    {
                        string[] comments = new string[] { "まだまだですな", "いちから出直そう", "将来性を感じる作りだ!!", "組み合わせを見直すべき", "努力の痕跡が見られる", "おつかれさまでした", "うーん…技術不足", "個人的には好きな部類だ", "ｱｲﾃﾞｱはおもしろかった!" };
                        this.CrossText[i] = MyFormBase.LT(comments[commentIndex]);
                    }
                    else if (this.CrossTen[i] <= 5)
                    {
                        string[] comments = new string[] { "ちょっと期待はずれ", "惜しい　もっとがんばれ", "ｱｲﾃﾞｱは好きだ 楽しめた", "狙いは良いと思う", "好きな人もいると思うが", "タイトル画面は良かった", "悪くない　次回作に期待", "作り手の感情が出過ぎだ", "ﾎﾞﾘｭｰﾑ感が不足している" };
                        this.CrossText[i] = MyFormBase.LT(comments[commentIndex]);
                    }
                    else if (this.CrossTen[i] <= 6)
                    {
                        string[] comments = new string[] { "ちょっとイイかも!!", "全てが中途半端", "ちょっとマニア向けかな", "完成度が低く感じます…", "気軽には楽しめるが…", "悪くはないが良くはない", "一般人にはｵｽｽﾒできない", "見た目は楽しそうだった", "私は長時間ハマれました" };
                        this.CrossText[i] = MyFormBase.LT(comments[commentIndex]);
                    }
                    else if (this.CrossTen[i] <= 7)
                    {
                        string[] comments = new string[] { "全体の詰めが甘い　残念", "なかなか上出来だが…", "非常に惜しい　もう一味", "いい仕事をしている", "作りは荒いが個性がある", "いいね　次回作に期待だ", "会社が伸びてきてるな…", "組み合わせが楽しめた", "内容がとてもよかった" };
                        this.CrossText[i] = MyFormBase.LT(comments[commentIndex]);
                    }
                    else if (this.CrossTen[i] <= 8)
                    {
                        string[] comments = new string[] { "これはおもしろいね!!", "若干ツメが甘いが合格点", "好みもあるが「買い」だ", "今年一番の出来栄えです", "文句なく今週のオススメ", "合格点だがもうひと押し", "ひとひねり欲しかった", "長く遊べる良品ゲーム", "社員の個性を感じます" };
                        this.CrossText[i] = MyFormBase.LT(comments[commentIndex]);
                    }
                    else if (this.CrossTen[i] <= 9)
                    {
                        string[] comments = new string[] { "いいねヒット間違い無し", "うむ　とっても楽しい!!", "これは殿堂入りかなぁ？", "グッジョブでござる", "好きだ　毎日やってます", "編集部一同ニコニコ", "久々に見る傑作ですね!!", "涙で画面が見えません!!", "家に帰って続きを遊ぶ" };
                        this.CrossText[i] = MyFormBase.LT(comments[commentIndex]);
                    }
                    else if (this.CrossTen[i] == 10)
                    {
                        string[] comments = new string[] { "パーフェクトやでーっ!!", "これは…感動したぁ!!", "いいねいいね!!すごい♪", "歴史に残る名作じゃ!!", "これは稀に見る傑作!!", "今世紀の最高傑作品!!", "個人的に三本買いました", "充実したボリュームです", "文句のつけようがない" };
                        this.CrossText[i] = MyFormBase.LT(comments[commentIndex]);
                    }
                }
                return;
            }
            if (TIndex == 10)
            {
                int hyoka = 0;
                for (i = 0; i < 4; i++)
                {
                    hyoka = 0;
                    if (i == 0)
                    {
                        hyoka += (this.KikakuPara[0] * 300) / DLGID_TESTLIMIT;
                        hyoka += (this.KikakuPara[1] * 200) / DLGID_TESTLIMIT;
                        hyoka += (this.KikakuPara[2] * DLGID_TESTLIMIT) / DLGID_TESTLIMIT;
                        hyoka += (this.KikakuPara[3] * DLGID_TESTLIMIT) / DLGID_TESTLIMIT;
                        hyoka = (hyoka * (90 + this.Rndm(0x15))) / DLGID_TESTLIMIT;
                    }
                    else if (i == 1)
                    {
                        hyoka += (this.KikakuPara[0] * 200) / DLGID_TESTLIMIT;
                        hyoka += (this.KikakuPara[1] * 300) / DLGID_TESTLIMIT;
                        hyoka += (this.KikakuPara[2] * DLGID_TESTLIMIT) / DLGID_TESTLIMIT;
                        hyoka += (this.KikakuPara[3] * DLGID_TESTLIMIT) / DLGID_TESTLIMIT;
                        if (this.Rndm(10) <= 6)
                        {
                            hyoka = (hyoka * 0x70) / DLGID_TESTLIMIT;
                        }
                    }
                    else if (i == 2)
                    {
                        hyoka += (this.KikakuPara[0] * DLGID_TESTLIMIT) / DLGID_TESTLIMIT;
                        hyoka += (this.KikakuPara[1] * DLGID_TESTLIMIT) / DLGID_TESTLIMIT;
                        hyoka += (this.KikakuPara[2] * 250) / DLGID_TESTLIMIT;
                        hyoka += (this.KikakuPara[3] * 250) / DLGID_TESTLIMIT;
                    }
                    else if (i == 3)
                    {
                        hyoka += (this.KikakuPara[0] * 200) / DLGID_TESTLIMIT;
                        hyoka += (this.KikakuPara[1] * 170) / DLGID_TESTLIMIT;
                        hyoka += (this.KikakuPara[2] * 160) / DLGID_TESTLIMIT;
                        if (this.Rndm(10) <= 1)
                        {
                            hyoka += (this.KikakuPara[3] * 170) / DLGID_TESTLIMIT;
                        }
                        else
                        {
                            hyoka += (this.KikakuPara[3] * 250) / DLGID_TESTLIMIT;
                        }
                        if (this.Rndm(10) <= 1)
                        {
                            hyoka = (hyoka * 130) / DLGID_TESTLIMIT;
                        }
                        else
                        {
                            hyoka = (hyoka * 90) / DLGID_TESTLIMIT;
                        }
                    }
                    j = DLGID_TESTLIMIT;
                    if (j <= 2)
                    {
                        hyoka = (hyoka * 130) / DLGID_TESTLIMIT;
                    }
                    else if (j <= 5)
                    {
                        hyoka = (hyoka * 120) / DLGID_TESTLIMIT;
                    }
                    else if (j <= 7)
                    {
                        hyoka = (hyoka * 90) / DLGID_TESTLIMIT;
                    }
                    if (this.GameMax == 2)
                    {
                        hyoka = (hyoka * 110) / DLGID_TESTLIMIT;
                    }
                    if (MyConfig.PRINT)
                    {
                        Print("THyoka:" + hyoka);
                    }
                    if (hyoka <= PINCH_SACLE_PADDING)
                    {
                        this.CrossTen[i] = 1;
                    }
                    else if (hyoka <= DLGID_TESTLIMIT)
                    {
                        this.CrossTen[i] = 2 + this.Rndm(2);
                    }
                    else if (hyoka <= 250)
                    {
                        this.CrossTen[i] = 3 + this.Rndm(3);
                    }
                    else if (hyoka <= 300)
                    {
                        this.CrossTen[i] = 4 + this.Rndm(3);
                    }
                    else if (hyoka <= 400)
                    {
                        this.CrossTen[i] = 5 + this.Rndm(2);
                    }
                    else if (hyoka <= 500)
                    {
                        this.CrossTen[i] = 6 + this.Rndm(2);
                    }
                    else if (hyoka <= 650)
                    {
                        this.CrossTen[i] = 7 + this.Rndm(2);
                    }
                    else if (hyoka <= 0x44c)
                    {
                        this.CrossTen[i] = 8 + this.Rndm(2);
                    }
                    else if (hyoka <= 0x514)
                    {
                        this.CrossTen[i] = 9 + (this.Rndm(4) / 3);
                    }
                    else
                    {
                        this.CrossTen[i] = 9 + this.Rndm(2);
                    }
                }
                if (this.DebugNextDendo == 1)
                {
                    this.DebugNextDendo = 0;
                    this.CrossTen[0] = 9;
                    this.CrossTen[1] = 9;
                    this.CrossTen[2] = 9;
                    this.CrossTen[3] = 9;
                }
                this.GameCrossTen[this.GameIndex] = ((this.CrossTen[0] + this.CrossTen[1]) + this.CrossTen[2]) + this.CrossTen[3];
                return;
            }
            if (TIndex == 11)
            {
                int successPer = 0;
                if (this.ChosenMode == 0)
                {
                    successPer = ((this.SyainPara[this.SyainIndex][0] * 0x42) / DLGID_TESTLIMIT) + ((this.SyainPara[this.SyainIndex][1] * 0x21) / DLGID_TESTLIMIT);
                    if (this.JobTypePoint[this.SyainJobType[this.SyainIndex]] == 0)
                    {
                        successPer += 30;
                    }
                    if (this.JobTypePoint[this.SyainJobType[this.SyainIndex]] == 4)
                    {
                        successPer += 50;
                    }
                }
                else if (this.ChosenMode == 1)
                {
                    successPer = ((this.SyainPara[this.SyainIndex][0] * 0x21) / DLGID_TESTLIMIT) + ((this.SyainPara[this.SyainIndex][1] * 0x42) / DLGID_TESTLIMIT);
                    if (this.JobTypePoint[this.SyainJobType[this.SyainIndex]] == 1)
                    {
                        successPer += 30;
                    }
                    if (this.JobTypePoint[this.SyainJobType[this.SyainIndex]] == 5)
                    {
                        successPer += 50;
                    }
                }
                else if (this.ChosenMode == 2)
                {
                    successPer = ((this.SyainPara[this.SyainIndex][2] * 80) / DLGID_TESTLIMIT) + ((this.SyainPara[this.SyainIndex][0] * 20) / DLGID_TESTLIMIT);
                    if (this.JobTypePoint[this.SyainJobType[this.SyainIndex]] == 2)
                    {
                        successPer += 30;
                    }
                    if (this.JobTypePoint[this.SyainJobType[this.SyainIndex]] == 7)
                    {
                        successPer -= 50;
                    }
                }
                else if (this.ChosenMode == 3)
                {
                    successPer = ((this.SyainPara[this.SyainIndex][3] * 80) / DLGID_TESTLIMIT) + ((this.SyainPara[this.SyainIndex][1] * 20) / DLGID_TESTLIMIT);
                    if (this.JobTypePoint[this.SyainJobType[this.SyainIndex]] == 3)
                    {
                        successPer += 30;
                    }
                    if (this.JobTypePoint[this.SyainJobType[this.SyainIndex]] == 7)
                    {
                        successPer -= 50;
                    }
                }
                if (successPer < 1)
                {
                    successPer = 1;
                }
                if (successPer < 15)
                {
                    successPer += this.ChosenData / 1;
                }
                else if (successPer < 30)
                {
                    successPer = 10 + (((successPer - 15) * 10) / 15);
                    successPer += this.ChosenData / 1;
                }
                else if (successPer < 60)
                {
                    successPer = 20 + (((successPer - 30) * 15) / 30);
                    successPer += this.ChosenData / 1;
                }
                else if (successPer < DLGID_TESTLIMIT)
                {
                    successPer = 0x23 + (((successPer - 60) * 10) / PINCH_SACLE_PADDING);
                    successPer += this.ChosenData * 1;
                }
                else if (successPer < 150)
                {
                    successPer = 0x2d + (((successPer - DLGID_TESTLIMIT) * 10) / 50);
                    successPer += this.ChosenData * 2;
                }
                else
                {
                    successPer = 50;
                    successPer += this.ChosenData * 5;
                }
                this.ChosenSuccessPer = successPer;
                if (this.ChosenSuccessPer >= 80)
                {
                    this.ChosenSuccessPer = 80;
                }
                if (this.ChosenSuccessPer <= 20)
                {
                    this.ChosenSuccessPer = 20;
                }
                return;
            }
            if (TIndex == 12)
            {
                int kumi = this.KumiZyanruNaiyo[this.ZyanruPoint[this.KikakuZyanru]][this.NaiyoPoint[this.KikakuNaiyo]];
                this.KikakuPara[5] = 0;
                j = 0;
                if (this.KaishaDendou > 0)
                {
                    j = 10 + this.KaishaDendou;
                    if (j > 20)
                    {
                        j = 20;
                    }
                }
                this.KikakuPara[5] += j;
                j = 0;
                for (i = 0; i < 10; i++)
                {
                    j += this.GameZinko[i % 5][i / 5];
                }
                if (j < DLGID_TESTLIMIT)
                {
                    this.KikakuPara[6] = j / 10;
                }
                else if (j < 500)
                {
                    this.KikakuPara[6] = 10 + ((j - DLGID_TESTLIMIT) / 20);
                }
                else if (j < 1500)
                {
                    this.KikakuPara[6] = 30 + ((j - 0x3e8) / 50);
                }
                else if (j < 0xbb8)
                {
                    this.KikakuPara[6] = PINCH_SACLE_PADDING + ((j - 0x5dc) / 150);
                }
                else
                {
                    this.KikakuPara[6] = 50;
                }
                this.KikakuPara[6] += this.Rndm(3);
                if (this.KikakuSeries == -1)
                {
                    if (kumi == 0)
                    {
                        this.EventGraphic = 2;
                        this.EventHyouzyou = 1;
                    }
                    else if (kumi == 1)
                    {
                        this.KikakuPara[5] += 10;
                        base.SoundPlay(1, 1);
                        this.EventGraphic = 0;
                    }
                    else if (kumi == 2)
                    {
                        this.KikakuPara[5] += 20;
                        base.SoundPlay(1, 1);
                        this.EventGraphic = 0;
                    }
                    else if (kumi == 3)
                    {
                        base.SoundPlay(1, 2);
                        this.EventGraphic = 1;
                    }
                    else if (kumi == 4)
                    {
                        base.SoundPlay(1, 2);
                        this.EventGraphic = 1;
                    }
                    else if (kumi == 5)
                    {
                        this.KikakuPara[5] += 5;
                        this.EventGraphic = 2;
                        this.EventHyouzyou = 2;
                    }
                    string[] kumiTexts = new string[] { "いよいよ開発に着手します。完成まで頑張っていきましょう。", "これは人気が出そうな組み合わせですね。完成が楽しみです。", "とても良い組み合わせですね!!社員の士気も高まっています。", "ちょっと微妙な組み合わせですね…うまく開発できればいいのですが…", "ジャンルと内容の組み合わせが悪いですね…売上が伸びるか怖いところです…", "かなり奇抜な組み合わせですね…はたしてどっちに転ぶでしょうか。" };
                    this.AddKaiwa(MyFormBase.LT(kumiTexts[kumi]), 0, 0, 14, 3);
                    this.EventGChange(4, this.EventGraphic);
                    this.EventModoriForm = 0;
                    this.ModeForm = DebugBodyMax;
                }
                else
                {
                    this.ModeForm = 0;
                    j = 0;
                    for (i = 0; i < 4; i++)
                    {
                        j = (this.GamePara[this.KikakuSeries][i] * 20) / DLGID_TESTLIMIT;
                        if (j >= 50)
                        {
                            j = 0x2d + this.Rndm(10);
                        }
                        this.KikakuPara[i] += j;
                        if (MyConfig.PRINT)
                        {
                            Print("続編 " + this.ParaName[i] + "ｱｯﾌﾟ分 " + j);
                        }
                    }
                    this.KikakuPara[4] += (this.GamePara[this.KikakuSeries][4] * 30) / DLGID_TESTLIMIT;
                    this.KikakuPara[5] += (this.GamePara[this.KikakuSeries][5] * 30) / DLGID_TESTLIMIT;
                }
                if (this.KikakuPara[4] > 80)
                {
                    this.KikakuPara[4] = 80;
                }
                if (this.KikakuPara[5] > 80)
                {
                    this.KikakuPara[5] = 80;
                }
                return;
            }
            if (TIndex == 13)
            {
                base.Calcu(-this.KikakuHiyou, 2);
                this.KikakuSigotoNow = 1;
                this.KikakuSeries = -1;
                this.KikakuMode = 7;
                this.KikakuStopTime = 0;
                for (i = 0; i < this.KikakuPara.Length; i++)
                {
                    this.KikakuPara[i] = 0;
                }
                for (i = 0; i < 4; i++)
                {
                    this.KikakuNewHardPara[i] = 0;
                }
                this.KikakuNewHardPara[0] = (this.CPUDevPoint[this.KikakuCPU] + this.MediaDevPoint[this.KikakuMedia]) + this.KeitaiDevPoint[this.KikakuKeitai];
                this.KikakuNewHardPara[2] = (this.CPUDevPoint[this.KikakuCPU] + this.MediaDevPoint[this.KikakuMedia]) + this.KeitaiDevPoint[this.KikakuKeitai];
                this.KikakuSigotoMax = DLGID_TESTLIMIT;
                for (i = 0; i < this.KikakuItemTimeP.Length; i++)
                {
                    this.KikakuItemTimeP[i] = 0;
                }
                this.KikakuStartDay = this.TimeDay;
                this.KikakuProject = this.KaishaProjectMax;
                this.InfoIndex = 1;
                this.AddKaiwa(MyFormBase.LT("いよいよハードの開発に着手します!!/ハードの開発は二段階で、まずは前半工程が開始されます。|長く険しい戦いですが頑張りましょう!!"), 0);
                return;
            }
            if (TIndex == 14)
            {
                this.KikakuSigotoNow = 1;
                this.KikakuSeries = -1;
                this.KikakuMode = 8;
                this.KikakuStopTime = 0;
                for (i = 0; i < this.KikakuPara.Length; i++)
                {
                    this.KikakuPara[i] = 0;
                }
                for (i = 0; i < 4; i++)
                {
                    this.KikakuNewHardPara[i] = 0;
                }
                this.KikakuNewHardPara[1] = (this.CPUDevPoint[this.KikakuCPU] + this.MediaDevPoint[this.KikakuMedia]) + this.KeitaiDevPoint[this.KikakuKeitai];
                this.KikakuNewHardPara[3] = (this.CPUDevPoint[this.KikakuCPU] + this.MediaDevPoint[this.KikakuMedia]) + this.KeitaiDevPoint[this.KikakuKeitai];
                this.KikakuSigotoMax = DLGID_TESTLIMIT;
                for (i = 0; i < this.KikakuItemTimeP.Length; i++)
                {
                    this.KikakuItemTimeP[i] = 0;
                }
                this.InfoIndex = 1;
                this.ModeForm = 0;
            }
        }
    }
}
