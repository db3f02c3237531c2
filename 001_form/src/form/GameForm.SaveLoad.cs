namespace form {
    using java.io;
    using bririlin.unity.io;

    public partial class GameForm : MyFormBase {

        public void SaveGameData(int id) {
            byte[] dst = null;
            ByteArrayOutputStream outputstream = null;
            DataOutputStream stream2 = null;
            try {
                outputstream = new ByteArrayOutputStream();
                stream2 = new DataOutputStream((OutputStream)outputstream);
                stream2.WriteInt(SaveVersion);
                stream2.WriteInt(GameSpeed);
                stream2.WriteInt(TimeDay);
                stream2.WriteInt(TimeHour);
                stream2.WriteInt(ObjecMax);
                for (int i = 0; i < ObjecMax; i++) {
                    stream2.WriteInt(ObjecEnabled[i]);
                    if (ObjecEnabled[i] != 0) {
                        stream2.WriteInt(ObjecX[i]);
                        stream2.WriteInt(ObjecY[i]);
                        stream2.WriteInt(ObjecCX[i]);
                        stream2.WriteInt(ObjecCY[i]);
                        stream2.WriteInt(ObjecWX[i]);
                        stream2.WriteInt(ObjecWY[i]);
                        stream2.WriteInt(ObjecZX[i]);
                        stream2.WriteInt(ObjecZY[i]);
                        stream2.WriteInt(ObjecSY[i]);
                        stream2.WriteInt(ObjecEnabled[i]);
                        stream2.WriteInt(ObjecVisible[i]);
                        stream2.WriteInt(ObjecUpDown[i]);
                        stream2.WriteInt(ObjecSyurui[i]);
                        stream2.WriteInt(ObjecAnime[i]);
                        stream2.WriteInt(ObjecPoint[i]);
                    }
                }
                stream2.WriteInt(OfficeObjecMax);
                for (int j = 0; j < OfficeObjecMax; j++) {
                    stream2.WriteInt(OfficeObjecList[j]);
                }
                stream2.WriteInt(HoukouPointMax);
                for (int k = 0; k < HoukouPoint.Length; k++) {
                    stream2.WriteInt(HoukouPoint[k]);
                }
                for (int m = 0; m < DeskSyain.Length; m++) {
                    stream2.WriteInt(DeskSyain[m]);
                    stream2.WriteInt(DeskObjec[m]);
                    stream2.WriteInt(ChairMainObjec[m]);
                    stream2.WriteInt(ChairSubObjec[m]);
                    stream2.WriteInt(PCObjec[m]);
                }
                stream2.WriteInt(GameDexHuman);
                stream2.WriteInt(GameDexSaiko);
                stream2.WriteInt(InfoIndex);
                stream2.WriteInt(BosyuMax);
                stream2.WriteInt(BosyuKetteiIndex);
                stream2.WriteInt(BosyuKetteiDay);
                stream2.WriteInt(SyainMax);
                for (int n = 0; n < SyainMax; n++) {
                    if (SyainSyurui[n] <= 2) {
                        stream2.WriteInt(SyainEnabled[n]);
                        stream2.WriteInt(SyainZisya[n]);
                        stream2.WriteInt(SyainKyuryo[n]);
                        stream2.WriteInt(SyainSuperMax[n]);
                        stream2.WriteInt(SyainJobType[n]);
                        stream2.WriteInt(SyainHuman[n]);
                        stream2.WriteInt(SyainMyDesk[n]);
                        for (int num6 = 0; num6 < SyainJobLevel[n].Length; num6++) {
                            stream2.WriteInt(SyainJobLevel[n][num6]);
                        }
                        stream2.WriteInt(SyainGoalHome[n]);
                        for (int num7 = 0; num7 < SyainPara[n].Length; num7++) {
                            stream2.WriteInt(SyainPara[n][num7]);
                            stream2.WriteInt(SyainEduPara[n][num7]);
                        }
                    }
                }
                for (int num8 = 0; num8 < ZisyaSyain.Length; num8++) {
                    stream2.WriteInt(ZisyaSyain[num8]);
                    stream2.WriteInt(ZisyaYoyakuHonou[num8]);
                }
                for (int num9 = 0; num9 < 2; num9++) {
                    stream2.WriteInt(VisitorHuman[num9]);
                    stream2.WriteInt(VisitorMode[num9]);
                    stream2.WriteInt(VisitorTime[num9]);
                }
                stream2.WriteInt(GameKakoZinko);
                for (int num10 = 0; num10 < 10; num10++) {
                    stream2.WriteInt(GameZinko[num10 % 5][num10 / 5]);
                }
                stream2.WriteUTF(KaishaName);
                stream2.WriteInt(KaishaZisyaMax);
                stream2.WriteInt(KaishaProjectMax);
                stream2.WriteInt(KaishaNinki);
                stream2.WriteInt(KaishaOffice);
                stream2.WriteInt(KaishaPC);
                stream2.WriteInt(KaishaDesk);
                stream2.WriteInt(KaishaChair);
                stream2.WriteInt(KaishaData);
                stream2.WriteInt(KaishaHardMax);
                stream2.WriteLong(KaishaUriage);
                for (int num11 = 0; num11 < KaishaHoukouData.Length; num11++) {
                    stream2.WriteInt(KaishaHoukouData[num11]);
                }
                stream2.WriteInt(KaishaHatubai);
                stream2.WriteInt(KaishaDendou);
                stream2.WriteUTF(KaishaBestGameName);
                stream2.WriteInt(KaishaBestGameHonsu);
                for (int num12 = 0; num12 < KaishaBestHonsu.Length; num12++) {
                    stream2.WriteUTF(KaishaBestName[num12]);
                    stream2.WriteInt(KaishaBestHonsu[num12]);
                    stream2.WriteInt(KaishaBestProject[num12]);
                }
                for (int num13 = 0; num13 < KaishaParaBest.Length; num13++) {
                    stream2.WriteInt(KaishaParaBest[num13]);
                }
                stream2.WriteInt(KikakuHiyou);
                stream2.WriteInt(KikakuHard);
                stream2.WriteInt(KikakuZyanru);
                stream2.WriteInt(KikakuNaiyo);
                stream2.WriteInt(KikakuCPU);
                stream2.WriteInt(KikakuMedia);
                stream2.WriteInt(KikakuKeitai);
                stream2.WriteInt(KikakuSigotoNow);
                stream2.WriteInt(KikakuSigotoMax);
                stream2.WriteInt(KikakuProject);
                stream2.WriteInt(KikakuStartDay);
                stream2.WriteInt(KikakuMode);
                stream2.WriteInt(KikakuSeries);
                stream2.WriteInt(KikakuZyuchu);
                stream2.WriteInt(KikakuNobitaZyuchu);
                stream2.WriteInt(KikakuHousin);
                stream2.WriteInt(KikakuStopTime);
                for (int num14 = 0; num14 < KikakuNewHardPara.Length; num14++) {
                    stream2.WriteInt(KikakuNewHardPara[num14]);
                }
                for (int num15 = 0; num15 < KikakuEventTime.Length; num15++) {
                    stream2.WriteInt(KikakuEventTime[num15]);
                }
                for (int num16 = 0; num16 < KikakuZenkaiTime.Length; num16++) {
                    stream2.WriteInt(KikakuZenkaiTime[num16]);
                }
                for (int num17 = 0; num17 < KikakuPara.Length; num17++) {
                    stream2.WriteInt(KikakuPara[num17]);
                }
                for (int num18 = 0; num18 < KikakuDevSyain.Length; num18++) {
                    stream2.WriteInt(KikakuDevSyain[num18][0]);
                    stream2.WriteInt(KikakuDevSyain[num18][1]);
                    stream2.WriteInt(KikakuDevSyain[num18][2]);
                }
                stream2.WriteInt(KikakuRenzokuZyanru);
                stream2.WriteInt(KikakuRenzokuNaiyo);
                for (int num19 = 0; num19 < KikakuItemTimeP.Length; num19++) {
                    stream2.WriteInt(KikakuItemTimeP[num19]);
                }
                stream2.WriteInt(AnkenMax);
                for (int num20 = 0; num20 < AnkenMax; num20++) {
                    stream2.WriteInt(AnkenKaisu[num20]);
                }
                stream2.WriteInt(ItemMax);
                for (int num21 = 0; num21 < ItemMax; num21++) {
                    stream2.WriteInt(ItemHave[num21]);
                }
                stream2.WriteInt(ZyuchuMax);
                for (int num22 = 0; num22 < ZyuchuEnabled.Length; num22++) {
                    stream2.WriteInt(ZyuchuEnabled[num22]);
                    if (ZyuchuEnabled[num22] != 0) {
                        stream2.WriteInt(ZyuchuAnken[num22]);
                        stream2.WriteInt(ZyuchuHousyu[num22]);
                        stream2.WriteInt(ZyuchuSimekiri[num22]);
                        stream2.WriteInt(ZyuchuSimeNobi[num22]);
                        stream2.WriteInt(ZyuchuNokoriDay[num22]);
                        for (int num23 = 0; num23 < ZyuchuPara[num22].Length; num23++) {
                            stream2.WriteInt(ZyuchuPara[num22][num23]);
                        }
                    }
                }
                for (int num24 = 0; num24 < 5; num24++) {
                    for (int num25 = 0; num25 < 5; num25++) {
                        stream2.WriteUTF(TaisyoZyusyoName[num24][num25]);
                        stream2.WriteInt(TaisyoZyusyoYear[num24][num25]);
                    }
                    stream2.WriteInt(TaisyoZyusyoMax[num24]);
                }
                stream2.WriteInt(MyHardEnabled);
                stream2.WriteInt(MyHardHanbai);
                stream2.WriteInt(MyHardNinkiLong);
                stream2.WriteInt(MyHardBonus);
                stream2.WriteInt(MyHardNinki);
                stream2.WriteInt(MyHardLong);
                stream2.WriteInt(MyHardKingaku);
                stream2.WriteInt(MyHardMaxSyukka);
                stream2.WriteInt(GameMax);
                for (int num26 = 0; num26 < GameEnabled.Length; num26++) {
                    stream2.WriteInt(GameEnabled[num26]);
                    if (GameEnabled[num26] != 0) {
                        stream2.WriteUTF(GameTitle[num26]);
                        stream2.WriteInt(GameSyukka[num26]);
                        stream2.WriteInt(GameSeisaku[num26]);
                        stream2.WriteInt(GameUriage[num26]);
                        stream2.WriteInt(GameHanbai[num26]);
                        stream2.WriteInt(GameCrossTen[num26]);
                        stream2.WriteInt(GameNinki[num26]);
                        stream2.WriteInt(GameHard[num26]);
                        stream2.WriteInt(GameZyanru[num26]);
                        stream2.WriteInt(GameNaiyo[num26]);
                        stream2.WriteUTF(GameHardName[num26]);
                        stream2.WriteInt(GameHardGraph[num26]);
                        stream2.WriteInt(GameDay[num26]);
                        stream2.WriteInt(GameTopChart[num26]);
                        stream2.WriteInt(GameSeriesTime[num26]);
                        stream2.WriteUTF(GameSeriesMoto[num26]);
                        stream2.WriteInt(GameSeriesGame[num26]);
                        stream2.WriteInt(GameSeriesEnd[num26]);
                        stream2.WriteInt(GameProject[num26]);
                        for (int num27 = 0; num27 < GamePara[num26].Length; num27++) {
                            stream2.WriteInt(GamePara[num26][num27]);
                        }
                    }
                }
                for (int num28 = 0; num28 < HanbaiGame.Length; num28++) {
                    stream2.WriteInt(HanbaiGame[num28]);
                    if (HanbaiGame[num28] >= 0) {
                        stream2.WriteInt(HanbaiTime[num28]);
                        stream2.WriteInt(HanbaiBonus[num28]);
                        stream2.WriteInt(HanbaiLong[num28]);
                        stream2.WriteInt(HanbaiMaxLong[num28]);
                        stream2.WriteInt(HanbaiNinkiLong[num28]);
                        for (int num29 = 0; num29 < HanbaiWeekly[num28].Length; num29++) {
                            stream2.WriteInt(HanbaiWeekly[num28][num29]);
                            stream2.WriteInt(HanbaiChart[num28][num29]);
                            stream2.WriteInt(HanbaiEvent[num28][num29]);
                        }
                    }
                }
                for (int num30 = 0; num30 < ZyanruMax; num30++) {
                    for (int num31 = 0; num31 < NaiyoMax; num31++) {
                        stream2.WriteByte(KumiKakoZyanruNaiyo[num30][num31]);
                    }
                }
                for (int num32 = 0; num32 < ZyanruEnabled.Length; num32++) {
                    stream2.WriteInt(ZyanruEnabled[num32]);
                    stream2.WriteInt(ZyanruLevel[num32]);
                    stream2.WriteInt(ZyanruHaveHoukou[num32]);
                    stream2.WriteInt(ZyanruNinkiNow[num32]);
                }
                for (int num33 = 0; num33 < NaiyoEnabled.Length; num33++) {
                    stream2.WriteInt(NaiyoEnabled[num33]);
                    stream2.WriteInt(NaiyoLevel[num33]);
                    stream2.WriteInt(NaiyoHaveHoukou[num33]);
                    stream2.WriteInt(NaiyoNinkiNow[num33]);
                }
                for (int num34 = 0; num34 < ZyanruListNinki.Length; num34++) {
                    stream2.WriteInt(ZyanruListNinki[num34]);
                    stream2.WriteInt(NaiyoListNinki[num34]);
                }
                for (int num35 = 0; num35 < HardEnabled.Length; num35++) {
                    stream2.WriteInt(HardEnabled[num35]);
                    stream2.WriteInt(HardLicenseHave[num35]);
                    stream2.WriteInt(HardSyukka[num35]);
                    stream2.WriteInt(HardNinki[num35]);
                    stream2.WriteInt(HardUpNinki[num35]);
                    stream2.WriteInt(HardDevelop[num35]);
                    stream2.WriteInt(HardDay[num35]);
                }
                stream2.WriteUTF(HardName[HardPointIndex[MyHardPoint]]);
                stream2.WriteInt(HardGraph[HardPointIndex[MyHardPoint]]);
                stream2.WriteInt(HumanMax);
                stream2.WriteInt(HumanKaburanai);
                for (int num36 = 0; num36 < HumanEnabled.Length; num36++) {
                    stream2.WriteInt(HumanEnabled[num36]);
                    if (HumanEnabled[num36] != 0) {
                        stream2.WriteInt(HumanDegree[num36]);
                        stream2.WriteInt(HumanObjec[num36]);
                        stream2.WriteInt(HumanZisya[num36]);
                        stream2.WriteInt(HumanSyain[num36]);
                        stream2.WriteInt(HumanSyurui[num36]);
                        stream2.WriteInt(HumanVisitor[num36]);
                        stream2.WriteInt(HumanFukiTime[num36]);
                        stream2.WriteInt(HumanFukiIndex[num36]);
                        stream2.WriteInt(HumanMode[num36]);
                        stream2.WriteInt(HumanTime[num36]);
                        stream2.WriteInt(HumanStop[num36]);
                        stream2.WriteInt(HumanWalkLong[num36]);
                        stream2.WriteInt(HumanSitChair[num36]);
                        stream2.WriteInt(HumanReaction[num36]);
                        stream2.WriteInt(HumanWait[num36]);
                        stream2.WriteInt(HumanNowPoint[num36]);
                        stream2.WriteInt(HumanGoalPoint[num36]);
                        stream2.WriteInt(HumanTairyoku[num36]);
                        stream2.WriteInt(HumanGoHome[num36]);
                        stream2.WriteInt(HumanMeetMode[num36]);
                        stream2.WriteInt(HumanRequestMax[num36]);
                        stream2.WriteInt(HumanMeetSyain[num36]);
                        stream2.WriteInt(HumanBallTime[num36]);
                        stream2.WriteInt(HumanBallMode[num36]);
                        stream2.WriteInt(HumanBallIndex[num36]);
                        stream2.WriteInt(HumanBallNumber[num36]);
                        stream2.WriteInt(HumanDevProcess[num36]);
                        stream2.WriteInt(HumanX[num36]);
                        stream2.WriteInt(HumanY[num36]);
                        stream2.WriteInt(HumanPX[num36]);
                        stream2.WriteInt(HumanPY[num36]);
                        stream2.WriteInt(HumanFaceG[num36]);
                        stream2.WriteInt(HumanBodyG[num36]);
                        stream2.WriteInt(HumanAnime[num36]);
                        stream2.WriteInt(HumanState[num36]);
                        for (int num37 = 0; num37 < HumanAverageX[num36].Length; num37++) {
                            stream2.WriteInt(HumanAverageX[num36][num37]);
                            stream2.WriteInt(HumanAverageY[num36][num37]);
                        }
                    }
                }
                for (int num38 = 0; num38 < HelpTalk.Length; num38++) {
                    stream2.WriteShort(HelpTalk[num38]);
                }
                for (int num39 = 0; num39 < NewsTalk.Length; num39++) {
                    stream2.WriteShort(NewsTalk[num39]);
                }
                for (int num40 = 0; num40 < EventCall.Length; num40++) {
                    stream2.WriteInt(EventCall[num40]);
                }
                stream2.WriteInt(EventMax);
                for (int num41 = 0; num41 < EventMode.Length; num41++) {
                    stream2.WriteInt(EventMode[num41]);
                    stream2.WriteInt(EventTemp[num41]);
                    stream2.WriteInt(EventTemp2[num41]);
                }
                stream2.WriteInt(Shikin);
                for (int num42 = 0; num42 < SyusiList.Length; num42++) {
                    for (int num43 = 0; num43 < SyusiList[0].Length; num43++) {
                        for (int num44 = 0; num44 < SyusiList[0][0].Length; num44++) {
                            stream2.WriteInt(SyusiList[num42][num43][num44]);
                        }
                    }
                }
                for (int num45 = 0; num45 < SyukkaList.Length; num45++) {
                    stream2.WriteInt(SyukkaList[num45]);
                }
                for (int num46 = 0; num46 < 2; num46++) {
                    stream2.WriteUTF(SyainName[HumanSyain[VisitorHuman[num46]]]);
                    stream2.WriteByte(SyainFaceG[HumanSyain[VisitorHuman[num46]]]);
                    stream2.WriteByte(SyainBodyG[HumanSyain[VisitorHuman[num46]]]);
                }
                ((OutputStream)outputstream).Flush();
                outputstream.Close();
                dst = outputstream.ToByteArray();
                apdat_.save_.bins[0] = dst;
                apdat_.SaveGame(id == 2 ? true : false);
            } finally {
                if (outputstream != null) {
                    outputstream.Close();
                    outputstream = null;
                }
                if (stream2 != null) {
                    stream2.Close();
                    stream2 = null;
                }
            }
        }

        public void GameLoad(int T_Mode, int id) {
            this.SystemDataInit();
            if (T_Mode == GameForm.LOAD_MODE_SYSTEM) {
                this.LoadSystemData();
            }
            if (T_Mode == GameForm.LOAD_MODE_GAME) {
                this.LoadGameData(id);
            }
        }

        public void SystemDataInit() {
            RecordStore store = null;
            int num = 0;
            store = RecordStore.OpenRecordStore(0);
            if (store.GetNumRecords() == 0) {
                num = 1;
            }
            store.CloseRecordStore();
            if (num == 1) {
                RecordStore.CreateRecordStore();
                store = RecordStore.OpenRecordStore(0);
                store.AddRecord(RS_SIZE_SYSTEM);
                store.AddRecord(RS_SIZE_GAME);
                store.AddRecord(RS_SIZE_GAME);
                store.AddRecord(RS_SIZE_SYSTEM);
                store.AddRecord(RS_SIZE_GAME);
                store.AddRecord(RS_SIZE_GAME);
                byte[] dst = new byte[RS_SIZE_SYSTEM];
                ByteArrayOutputStream outputstream = null;
                DataOutputStream stream2 = null;
                try {
                    outputstream = new ByteArrayOutputStream();
                    stream2 = new DataOutputStream((OutputStream)outputstream);
                    stream2.WriteInt(0);
                    stream2.WriteInt(0);
                    stream2.WriteInt(0);
                    stream2.WriteUTF(string.Empty);
                    stream2.WriteInt(0);
                    stream2.WriteLong((long)0L);
                    stream2.WriteInt(0);
                    stream2.WriteUTF(string.Empty);
                    stream2.WriteInt(0);
                    stream2.WriteLong((long)0L);
                    stream2.WriteInt(0);
                    stream2.WriteInt(0);
                    byte[] sourceArray = outputstream.ToByteArray();
                    java.lang.JSystem.Arraycopy((object)sourceArray, 0, (object)dst, 0, sourceArray.Length);
                } finally {
                    if (outputstream != null) {
                        outputstream.Close();
                    }
                    outputstream = null;
                    if (stream2 != null) {
                        stream2.Close();
                    }
                    stream2 = null;
                }
                int numRecords = store.GetNumRecords();
                store.CloseRecordStore();
                apdat_.sysSave_.bins[0] = dst;
                apdat_.SaveSystem();
            }
        }

        public void LoadSystemData() {
            ByteArrayInputStream inputstream = null;
            DataInputStream stream2 = null;
            try {
                inputstream = new ByteArrayInputStream(apdat_.sysSave_.bins[0]);
                stream2 = new DataInputStream((InputStream)inputstream);
                SaveVersion = stream2.ReadInt();
                ResourceVersion = stream2.ReadInt();
                KirokuLoadGame = stream2.ReadInt();
                KirokuLoadGameName = stream2.ReadUTF();
                KirokuLoadGameDay = stream2.ReadInt();
                KirokuLoadGameMoney = stream2.ReadLong();
                KirokuLoadAuto = stream2.ReadInt();
                KirokuLoadAutoName = stream2.ReadUTF();
                KirokuLoadAutoDay = stream2.ReadInt();
                KirokuLoadAutoMoney = stream2.ReadLong();
                KidouKaisuu = stream2.ReadInt();
                stream2.ReadInt();
                SoundVolume[0] = stream2.ReadInt();
                SoundVolume[1] = stream2.ReadInt();
                KirokuName[0] = stream2.ReadUTF();
                KirokuName[1] = stream2.ReadUTF();
                for (int i = 0; i < KirokuTouroku.Length; i++) {
                    KirokuSuzi[i] = stream2.ReadInt();
                    KirokuTouroku[i] = stream2.ReadInt();
                }
                KirokuHoukouPoint = stream2.ReadInt();
                for (int j = 0; j < 4*6; j++) {
                    KirokuZyanruLevel[j] = stream2.ReadInt();
                }
                for (int k = 0; k < 4*4*6; k++) {
                    KirokuNaiyoLevel[k] = stream2.ReadInt();
                }
            } finally {
                if (inputstream != null) {
                    ((InputStream)inputstream).Close();
                    inputstream = null;
                }
                if (stream2 != null) {
                    stream2.Close();
                    stream2 = null;
                }
            }
        }
    }
}
