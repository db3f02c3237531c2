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
                        for (int j = 0; j < SyainJobLevel[n].Length; j++) {
                            stream2.WriteInt(SyainJobLevel[n][j]);
                        }
                        stream2.WriteInt(SyainGoalHome[n]);
                        for (int j = 0; j < SyainPara[n].Length; j++) {
                            stream2.WriteInt(SyainPara[n][j]);
                            stream2.WriteInt(SyainEduPara[n][j]);
                        }
                    }
                }
                for (int i = 0; i < ZisyaSyain.Length; i++) {
                    stream2.WriteInt(ZisyaSyain[i]);
                    stream2.WriteInt(ZisyaYoyakuHonou[i]);
                }
                for (int i = 0; i < 2; i++) {
                    stream2.WriteInt(VisitorHuman[i]);
                    stream2.WriteInt(VisitorMode[i]);
                    stream2.WriteInt(VisitorTime[i]);
                }
                stream2.WriteInt(GameKakoZinko);
                for (int i = 0; i < 10; i++) {
                    stream2.WriteInt(GameZinko[i % 5][i / 5]);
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
                for (int i = 0; i < KaishaHoukouData.Length; i++) {
                    stream2.WriteInt(KaishaHoukouData[i]);
                }
                stream2.WriteInt(KaishaHatubai);
                stream2.WriteInt(KaishaDendou);
                stream2.WriteUTF(KaishaBestGameName);
                stream2.WriteInt(KaishaBestGameHonsu);
                for (int i = 0; i < KaishaBestHonsu.Length; i++) {
                    stream2.WriteUTF(KaishaBestName[i]);
                    stream2.WriteInt(KaishaBestHonsu[i]);
                    stream2.WriteInt(KaishaBestProject[i]);
                }
                for (int i = 0; i < KaishaParaBest.Length; i++) {
                    stream2.WriteInt(KaishaParaBest[i]);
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
                for (int i = 0; i < KikakuNewHardPara.Length; i++) {
                    stream2.WriteInt(KikakuNewHardPara[i]);
                }
                for (int i = 0; i < KikakuEventTime.Length; i++) {
                    stream2.WriteInt(KikakuEventTime[i]);
                }
                for (int i = 0; i < KikakuZenkaiTime.Length; i++) {
                    stream2.WriteInt(KikakuZenkaiTime[i]);
                }
                for (int i = 0; i < KikakuPara.Length; i++) {
                    stream2.WriteInt(KikakuPara[i]);
                }
                for (int i = 0; i < KikakuDevSyain.Length; i++) {
                    stream2.WriteInt(KikakuDevSyain[i][0]);
                    stream2.WriteInt(KikakuDevSyain[i][1]);
                    stream2.WriteInt(KikakuDevSyain[i][2]);
                }
                stream2.WriteInt(KikakuRenzokuZyanru);
                stream2.WriteInt(KikakuRenzokuNaiyo);
                for (int i = 0; i < KikakuItemTimeP.Length; i++) {
                    stream2.WriteInt(KikakuItemTimeP[i]);
                }
                stream2.WriteInt(AnkenMax);
                for (int i = 0; i < AnkenMax; i++) {
                    stream2.WriteInt(AnkenKaisu[i]);
                }
                stream2.WriteInt(ItemMax);
                for (int i = 0; i < ItemMax; i++) {
                    stream2.WriteInt(ItemHave[i]);
                }
                stream2.WriteInt(ZyuchuMax);
                for (int i = 0; i < ZyuchuEnabled.Length; i++) {
                    stream2.WriteInt(ZyuchuEnabled[i]);
                    if (ZyuchuEnabled[i] != 0) {
                        stream2.WriteInt(ZyuchuAnken[i]);
                        stream2.WriteInt(ZyuchuHousyu[i]);
                        stream2.WriteInt(ZyuchuSimekiri[i]);
                        stream2.WriteInt(ZyuchuSimeNobi[i]);
                        stream2.WriteInt(ZyuchuNokoriDay[i]);
                        for (int j = 0; j < ZyuchuPara[i].Length; j++) {
                            stream2.WriteInt(ZyuchuPara[i][j]);
                        }
                    }
                }
                for (int i = 0; i < 5; i++) {
                    for (int j = 0; j < 5; j++) {
                        stream2.WriteUTF(TaisyoZyusyoName[i][j]);
                        stream2.WriteInt(TaisyoZyusyoYear[i][j]);
                    }
                    stream2.WriteInt(TaisyoZyusyoMax[i]);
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
                for (int i = 0; i < GameEnabled.Length; i++) {
                    stream2.WriteInt(GameEnabled[i]);
                    if (GameEnabled[i] != 0) {
                        stream2.WriteUTF(GameTitle[i]);
                        stream2.WriteInt(GameSyukka[i]);
                        stream2.WriteInt(GameSeisaku[i]);
                        stream2.WriteInt(GameUriage[i]);
                        stream2.WriteInt(GameHanbai[i]);
                        stream2.WriteInt(GameCrossTen[i]);
                        stream2.WriteInt(GameNinki[i]);
                        stream2.WriteInt(GameHard[i]);
                        stream2.WriteInt(GameZyanru[i]);
                        stream2.WriteInt(GameNaiyo[i]);
                        stream2.WriteUTF(GameHardName[i]);
                        stream2.WriteInt(GameHardGraph[i]);
                        stream2.WriteInt(GameDay[i]);
                        stream2.WriteInt(GameTopChart[i]);
                        stream2.WriteInt(GameSeriesTime[i]);
                        stream2.WriteUTF(GameSeriesMoto[i]);
                        stream2.WriteInt(GameSeriesGame[i]);
                        stream2.WriteInt(GameSeriesEnd[i]);
                        stream2.WriteInt(GameProject[i]);
                        for (int j = 0; j < GamePara[i].Length; j++) {
                            stream2.WriteInt(GamePara[i][j]);
                        }
                    }
                }
                for (int i = 0; i < HanbaiGame.Length; i++) {
                    stream2.WriteInt(HanbaiGame[i]);
                    if (HanbaiGame[i] >= 0) {
                        stream2.WriteInt(HanbaiTime[i]);
                        stream2.WriteInt(HanbaiBonus[i]);
                        stream2.WriteInt(HanbaiLong[i]);
                        stream2.WriteInt(HanbaiMaxLong[i]);
                        stream2.WriteInt(HanbaiNinkiLong[i]);
                        for (int j = 0; j < HanbaiWeekly[i].Length; j++) {
                            stream2.WriteInt(HanbaiWeekly[i][j]);
                            stream2.WriteInt(HanbaiChart[i][j]);
                            stream2.WriteInt(HanbaiEvent[i][j]);
                        }
                    }
                }
                for (int i = 0; i < ZyanruMax; i++) {
                    for (int j = 0; j < NaiyoMax; j++) {
                        stream2.WriteByte(KumiKakoZyanruNaiyo[i][j]);
                    }
                }
                for (int i = 0; i < ZyanruEnabled.Length; i++) {
                    stream2.WriteInt(ZyanruEnabled[i]);
                    stream2.WriteInt(ZyanruLevel[i]);
                    stream2.WriteInt(ZyanruHaveHoukou[i]);
                    stream2.WriteInt(ZyanruNinkiNow[i]);
                }
                for (int i = 0; i < NaiyoEnabled.Length; i++) {
                    stream2.WriteInt(NaiyoEnabled[i]);
                    stream2.WriteInt(NaiyoLevel[i]);
                    stream2.WriteInt(NaiyoHaveHoukou[i]);
                    stream2.WriteInt(NaiyoNinkiNow[i]);
                }
                for (int i = 0; i < ZyanruListNinki.Length; i++) {
                    stream2.WriteInt(ZyanruListNinki[i]);
                    stream2.WriteInt(NaiyoListNinki[i]);
                }
                for (int i = 0; i < HardEnabled.Length; i++) {
                    stream2.WriteInt(HardEnabled[i]);
                    stream2.WriteInt(HardLicenseHave[i]);
                    stream2.WriteInt(HardSyukka[i]);
                    stream2.WriteInt(HardNinki[i]);
                    stream2.WriteInt(HardUpNinki[i]);
                    stream2.WriteInt(HardDevelop[i]);
                    stream2.WriteInt(HardDay[i]);
                }
                stream2.WriteUTF(HardName[HardPointIndex[MyHardPoint]]);
                stream2.WriteInt(HardGraph[HardPointIndex[MyHardPoint]]);
                stream2.WriteInt(HumanMax);
                stream2.WriteInt(HumanKaburanai);
                for (int i = 0; i < HumanEnabled.Length; i++) {
                    stream2.WriteInt(HumanEnabled[i]);
                    if (HumanEnabled[i] != 0) {
                        stream2.WriteInt(HumanDegree[i]);
                        stream2.WriteInt(HumanObjec[i]);
                        stream2.WriteInt(HumanZisya[i]);
                        stream2.WriteInt(HumanSyain[i]);
                        stream2.WriteInt(HumanSyurui[i]);
                        stream2.WriteInt(HumanVisitor[i]);
                        stream2.WriteInt(HumanFukiTime[i]);
                        stream2.WriteInt(HumanFukiIndex[i]);
                        stream2.WriteInt(HumanMode[i]);
                        stream2.WriteInt(HumanTime[i]);
                        stream2.WriteInt(HumanStop[i]);
                        stream2.WriteInt(HumanWalkLong[i]);
                        stream2.WriteInt(HumanSitChair[i]);
                        stream2.WriteInt(HumanReaction[i]);
                        stream2.WriteInt(HumanWait[i]);
                        stream2.WriteInt(HumanNowPoint[i]);
                        stream2.WriteInt(HumanGoalPoint[i]);
                        stream2.WriteInt(HumanTairyoku[i]);
                        stream2.WriteInt(HumanGoHome[i]);
                        stream2.WriteInt(HumanMeetMode[i]);
                        stream2.WriteInt(HumanRequestMax[i]);
                        stream2.WriteInt(HumanMeetSyain[i]);
                        stream2.WriteInt(HumanBallTime[i]);
                        stream2.WriteInt(HumanBallMode[i]);
                        stream2.WriteInt(HumanBallIndex[i]);
                        stream2.WriteInt(HumanBallNumber[i]);
                        stream2.WriteInt(HumanDevProcess[i]);
                        stream2.WriteInt(HumanX[i]);
                        stream2.WriteInt(HumanY[i]);
                        stream2.WriteInt(HumanPX[i]);
                        stream2.WriteInt(HumanPY[i]);
                        stream2.WriteInt(HumanFaceG[i]);
                        stream2.WriteInt(HumanBodyG[i]);
                        stream2.WriteInt(HumanAnime[i]);
                        stream2.WriteInt(HumanState[i]);
                        for (int j = 0; j < HumanAverageX[i].Length; j++) {
                            stream2.WriteInt(HumanAverageX[i][j]);
                            stream2.WriteInt(HumanAverageY[i][j]);
                        }
                    }
                }
                for (int i = 0; i < HelpTalk.Length; i++) {
                    stream2.WriteShort(HelpTalk[i]);
                }
                for (int i = 0; i < NewsTalk.Length; i++) {
                    stream2.WriteShort(NewsTalk[i]);
                }
                for (int i = 0; i < EventCall.Length; i++) {
                    stream2.WriteInt(EventCall[i]);
                }
                stream2.WriteInt(EventMax);
                for (int i = 0; i < EventMode.Length; i++) {
                    stream2.WriteInt(EventMode[i]);
                    stream2.WriteInt(EventTemp[i]);
                    stream2.WriteInt(EventTemp2[i]);
                }
                stream2.WriteInt(Shikin);
                for (int i = 0; i < SyusiList.Length; i++) {
                    for (int j = 0; j < SyusiList[0].Length; j++) {
                        for (int k = 0; k < SyusiList[0][0].Length; k++) {
                            stream2.WriteInt(SyusiList[i][j][k]);
                        }
                    }
                }
                for (int i = 0; i < SyukkaList.Length; i++) {
                    stream2.WriteInt(SyukkaList[i]);
                }
                for (int i = 0; i < 2; i++) {
                    stream2.WriteUTF(SyainName[HumanSyain[VisitorHuman[i]]]);
                    stream2.WriteByte(SyainFaceG[HumanSyain[VisitorHuman[i]]]);
                    stream2.WriteByte(SyainBodyG[HumanSyain[VisitorHuman[i]]]);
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
