/*
 * Turns the running game's state into bytes for saving, and prepares and reads the separate system
 * record. SaveGameData writes every field in a fixed order through a DataOutputStream, puts the
 * bytes in slot 0 of apdat_.save_ and calls apdat_.SaveGame. Any reader of that data must read the
 * same fields in the same order. GameLoad always runs SystemDataInit first; that method writes a
 * zeroed system record when the record store has no records. GameLoad then calls LoadSystemData or
 * LoadGameData depending on the mode. LoadSystemData reads apdat_.sysSave_.bins[0] back into
 * fields.
 */
namespace form {
    using java.io;
    using bririlin.unity.io;

    public partial class GameForm : MyFormBase {

        public void SaveGameData(int id) {
            // The streams start as null so the finally block can tell which ones were actually
            // created before a write threw.
            byte[] dst = null;
            ByteArrayOutputStream outputstream = null;
            DataOutputStream stream = null;
            try {
                outputstream = new ByteArrayOutputStream();
                stream = new DataOutputStream(outputstream);
                // A header of five ints comes first: version, speed, day, hour and the object
                // count. That count is also the bound of the loop below.
                stream.WriteInt(SaveVersion);
                stream.WriteInt(GameSpeed);
                stream.WriteInt(TimeDay);
                stream.WriteInt(TimeHour);
                stream.WriteInt(ObjecMax);
                // Each object slot writes its enabled flag, and an enabled slot then writes 15
                // more ints, one of which is the flag again. An enabled slot therefore takes 16
                // ints, or 64 bytes, and a disabled slot takes 4 bytes.
                for (int i = 0; i < ObjecMax; i++) {
                    stream.WriteInt(ObjecEnabled[i]);
                    if (ObjecEnabled[i] != 0) {
                        stream.WriteInt(ObjecX[i]);
                        stream.WriteInt(ObjecY[i]);
                        stream.WriteInt(ObjecCX[i]);
                        stream.WriteInt(ObjecCY[i]);
                        stream.WriteInt(ObjecWX[i]);
                        stream.WriteInt(ObjecWY[i]);
                        stream.WriteInt(ObjecZX[i]);
                        stream.WriteInt(ObjecZY[i]);
                        stream.WriteInt(ObjecSY[i]);
                        stream.WriteInt(ObjecEnabled[i]);
                        stream.WriteInt(ObjecVisible[i]);
                        stream.WriteInt(ObjecUpDown[i]);
                        stream.WriteInt(ObjecSyurui[i]);
                        stream.WriteInt(ObjecAnime[i]);
                        stream.WriteInt(ObjecPoint[i]);
                    }
                }
                // The office object list is stored as its count followed by exactly that many
                // entries.
                stream.WriteInt(OfficeObjecMax);
                for (int j = 0; j < OfficeObjecMax; j++) {
                    stream.WriteInt(OfficeObjecList[j]);
                }
                // HoukouPointMax is written as a value, but the loop writes the whole HoukouPoint
                // array. A reader must rely on the array length, not on this value.
                stream.WriteInt(HoukouPointMax);
                for (int k = 0; k < HoukouPoint.Length; k++) {
                    stream.WriteInt(HoukouPoint[k]);
                }
                // Each desk writes five ints from parallel arrays. Every one of these arrays must
                // be at least as long as DeskSyain.
                for (int m = 0; m < DeskSyain.Length; m++) {
                    stream.WriteInt(DeskSyain[m]);
                    stream.WriteInt(DeskObjec[m]);
                    stream.WriteInt(ChairMainObjec[m]);
                    stream.WriteInt(ChairSubObjec[m]);
                    stream.WriteInt(PCObjec[m]);
                }
                stream.WriteInt(GameDexHuman);
                stream.WriteInt(GameDexSaiko);
                stream.WriteInt(InfoIndex);
                stream.WriteInt(BosyuMax);
                stream.WriteInt(BosyuKetteiIndex);
                stream.WriteInt(BosyuKetteiDay);
                stream.WriteInt(SyainMax);
                // Only employees whose SyainSyurui is 2 or less are written. Skipped indices leave
                // no marker, so the number of records depends on those values.
                for (int n = 0; n < SyainMax; n++) {
                    if (SyainSyurui[n] <= 2) {
                        stream.WriteInt(SyainEnabled[n]);
                        stream.WriteInt(SyainZisya[n]);
                        stream.WriteInt(SyainKyuryo[n]);
                        stream.WriteInt(SyainSuperMax[n]);
                        stream.WriteInt(SyainJobType[n]);
                        stream.WriteInt(SyainHuman[n]);
                        stream.WriteInt(SyainMyDesk[n]);
                        // An employee record holds 7 ints, then the job levels, then the goal,
                        // then a Para and EduPara pair per entry. SyainEduPara[n] must be at least
                        // as long as SyainPara[n].
                        for (int j = 0; j < SyainJobLevel[n].Length; j++) {
                            stream.WriteInt(SyainJobLevel[n][j]);
                        }
                        stream.WriteInt(SyainGoalHome[n]);
                        for (int j = 0; j < SyainPara[n].Length; j++) {
                            stream.WriteInt(SyainPara[n][j]);
                            stream.WriteInt(SyainEduPara[n][j]);
                        }
                    }
                }
                for (int i = 0; i < ZisyaSyain.Length; i++) {
                    stream.WriteInt(ZisyaSyain[i]);
                    stream.WriteInt(ZisyaYoyakuHonou[i]);
                }
                // Exactly two visitor slots are stored, with three ints each.
                for (int i = 0; i < 2; i++) {
                    stream.WriteInt(VisitorHuman[i]);
                    stream.WriteInt(VisitorMode[i]);
                    stream.WriteInt(VisitorTime[i]);
                }
                stream.WriteInt(GameKakoZinko);
                // The index i%5, i/5 walks GameZinko column by column. For i = 0..9 this writes
                // [0][0],[1][0],...,[4][0], then [0][1],...,[4][1].
                for (int i = 0; i < 10; i++) {
                    stream.WriteInt(GameZinko[i % 5][i / 5]);
                }
                // Company data follows. It is a UTF string, nine ints, and sales written as a
                // long, the only 8-byte value in this group.
                stream.WriteUTF(KaishaName);
                stream.WriteInt(KaishaZisyaMax);
                stream.WriteInt(KaishaProjectMax);
                stream.WriteInt(KaishaNinki);
                stream.WriteInt(KaishaOffice);
                stream.WriteInt(KaishaPC);
                stream.WriteInt(KaishaDesk);
                stream.WriteInt(KaishaChair);
                stream.WriteInt(KaishaData);
                stream.WriteInt(KaishaHardMax);
                stream.WriteLong(KaishaUriage);
                for (int i = 0; i < KaishaHoukouData.Length; i++) {
                    stream.WriteInt(KaishaHoukouData[i]);
                }
                stream.WriteInt(KaishaHatubai);
                stream.WriteInt(KaishaDendou);
                stream.WriteUTF(KaishaBestGameName);
                stream.WriteInt(KaishaBestGameHonsu);
                // The loop bound comes from KaishaBestHonsu, but each pass also indexes
                // KaishaBestName and KaishaBestProject. Each pass writes one name and two ints.
                for (int i = 0; i < KaishaBestHonsu.Length; i++) {
                    stream.WriteUTF(KaishaBestName[i]);
                    stream.WriteInt(KaishaBestHonsu[i]);
                    stream.WriteInt(KaishaBestProject[i]);
                }
                for (int i = 0; i < KaishaParaBest.Length; i++) {
                    stream.WriteInt(KaishaParaBest[i]);
                }
                // The current plan's scalar fields come next, in this order, followed by its
                // arrays.
                stream.WriteInt(KikakuHiyou);
                stream.WriteInt(KikakuHard);
                stream.WriteInt(KikakuZyanru);
                stream.WriteInt(KikakuNaiyo);
                stream.WriteInt(KikakuCPU);
                stream.WriteInt(KikakuMedia);
                stream.WriteInt(KikakuKeitai);
                stream.WriteInt(KikakuSigotoNow);
                stream.WriteInt(KikakuSigotoMax);
                stream.WriteInt(KikakuProject);
                stream.WriteInt(KikakuStartDay);
                stream.WriteInt(KikakuMode);
                stream.WriteInt(KikakuSeries);
                stream.WriteInt(KikakuZyuchu);
                stream.WriteInt(KikakuNobitaZyuchu);
                stream.WriteInt(KikakuHousin);
                stream.WriteInt(KikakuStopTime);
                for (int i = 0; i < KikakuNewHardPara.Length; i++) {
                    stream.WriteInt(KikakuNewHardPara[i]);
                }
                for (int i = 0; i < KikakuEventTime.Length; i++) {
                    stream.WriteInt(KikakuEventTime[i]);
                }
                for (int i = 0; i < KikakuZenkaiTime.Length; i++) {
                    stream.WriteInt(KikakuZenkaiTime[i]);
                }
                for (int i = 0; i < KikakuPara.Length; i++) {
                    stream.WriteInt(KikakuPara[i]);
                }
                // Only the first three entries of each KikakuDevSyain row are written, whatever
                // the row length.
                for (int i = 0; i < KikakuDevSyain.Length; i++) {
                    stream.WriteInt(KikakuDevSyain[i][0]);
                    stream.WriteInt(KikakuDevSyain[i][1]);
                    stream.WriteInt(KikakuDevSyain[i][2]);
                }
                stream.WriteInt(KikakuRenzokuZyanru);
                stream.WriteInt(KikakuRenzokuNaiyo);
                for (int i = 0; i < KikakuItemTimeP.Length; i++) {
                    stream.WriteInt(KikakuItemTimeP[i]);
                }
                // Anken and Item are each stored as a count followed by that many ints.
                stream.WriteInt(AnkenMax);
                for (int i = 0; i < AnkenMax; i++) {
                    stream.WriteInt(AnkenKaisu[i]);
                }
                stream.WriteInt(ItemMax);
                for (int i = 0; i < ItemMax; i++) {
                    stream.WriteInt(ItemHave[i]);
                }
                // ZyuchuMax is written, but the loop covers all of ZyuchuEnabled. A nonzero flag
                // adds five ints and the ZyuchuPara row.
                stream.WriteInt(ZyuchuMax);
                for (int i = 0; i < ZyuchuEnabled.Length; i++) {
                    stream.WriteInt(ZyuchuEnabled[i]);
                    if (ZyuchuEnabled[i] != 0) {
                        stream.WriteInt(ZyuchuAnken[i]);
                        stream.WriteInt(ZyuchuHousyu[i]);
                        stream.WriteInt(ZyuchuSimekiri[i]);
                        stream.WriteInt(ZyuchuSimeNobi[i]);
                        stream.WriteInt(ZyuchuNokoriDay[i]);
                        for (int j = 0; j < ZyuchuPara[i].Length; j++) {
                            stream.WriteInt(ZyuchuPara[i][j]);
                        }
                    }
                }
                // The awards form a 5 by 5 table of name and year pairs. Each row of five pairs is
                // followed by that row's TaisyoZyusyoMax value.
                for (int i = 0; i < 5; i++) {
                    for (int j = 0; j < 5; j++) {
                        stream.WriteUTF(TaisyoZyusyoName[i][j]);
                        stream.WriteInt(TaisyoZyusyoYear[i][j]);
                    }
                    stream.WriteInt(TaisyoZyusyoMax[i]);
                }
                // The player's hardware block is eight ints, followed by GameMax.
                stream.WriteInt(MyHardEnabled);
                stream.WriteInt(MyHardHanbai);
                stream.WriteInt(MyHardNinkiLong);
                stream.WriteInt(MyHardBonus);
                stream.WriteInt(MyHardNinki);
                stream.WriteInt(MyHardLong);
                stream.WriteInt(MyHardKingaku);
                stream.WriteInt(MyHardMaxSyukka);
                stream.WriteInt(GameMax);
                // An enabled game slot writes three strings and 16 ints in the order shown here,
                // then its GamePara row.
                for (int i = 0; i < GameEnabled.Length; i++) {
                    stream.WriteInt(GameEnabled[i]);
                    if (GameEnabled[i] != 0) {
                        stream.WriteUTF(GameTitle[i]);
                        stream.WriteInt(GameSyukka[i]);
                        stream.WriteInt(GameSeisaku[i]);
                        stream.WriteInt(GameUriage[i]);
                        stream.WriteInt(GameHanbai[i]);
                        stream.WriteInt(GameCrossTen[i]);
                        stream.WriteInt(GameNinki[i]);
                        stream.WriteInt(GameHard[i]);
                        stream.WriteInt(GameZyanru[i]);
                        stream.WriteInt(GameNaiyo[i]);
                        stream.WriteUTF(GameHardName[i]);
                        stream.WriteInt(GameHardGraph[i]);
                        stream.WriteInt(GameDay[i]);
                        stream.WriteInt(GameTopChart[i]);
                        stream.WriteInt(GameSeriesTime[i]);
                        stream.WriteUTF(GameSeriesMoto[i]);
                        stream.WriteInt(GameSeriesGame[i]);
                        stream.WriteInt(GameSeriesEnd[i]);
                        stream.WriteInt(GameProject[i]);
                        for (int j = 0; j < GamePara[i].Length; j++) {
                            stream.WriteInt(GamePara[i][j]);
                        }
                    }
                }
                // A sales slot is in use when HanbaiGame is zero or more, not when it is nonzero,
                // so a negative value marks an empty slot. HanbaiChart and HanbaiEvent are read
                // using the length of HanbaiWeekly[i].
                for (int i = 0; i < HanbaiGame.Length; i++) {
                    stream.WriteInt(HanbaiGame[i]);
                    if (HanbaiGame[i] >= 0) {
                        stream.WriteInt(HanbaiTime[i]);
                        stream.WriteInt(HanbaiBonus[i]);
                        stream.WriteInt(HanbaiLong[i]);
                        stream.WriteInt(HanbaiMaxLong[i]);
                        stream.WriteInt(HanbaiNinkiLong[i]);
                        for (int j = 0; j < HanbaiWeekly[i].Length; j++) {
                            stream.WriteInt(HanbaiWeekly[i][j]);
                            stream.WriteInt(HanbaiChart[i][j]);
                            stream.WriteInt(HanbaiEvent[i][j]);
                        }
                    }
                }
                // This grid is written with WriteByte, so each cell takes one byte instead of
                // four. It covers ZyanruMax by NaiyoMax cells.
                for (int i = 0; i < ZyanruMax; i++) {
                    for (int j = 0; j < NaiyoMax; j++) {
                        stream.WriteByte(KumiKakoZyanruNaiyo[i][j]);
                    }
                }
                for (int i = 0; i < ZyanruEnabled.Length; i++) {
                    stream.WriteInt(ZyanruEnabled[i]);
                    stream.WriteInt(ZyanruLevel[i]);
                    stream.WriteInt(ZyanruHaveHoukou[i]);
                    stream.WriteInt(ZyanruNinkiNow[i]);
                }
                for (int i = 0; i < NaiyoEnabled.Length; i++) {
                    stream.WriteInt(NaiyoEnabled[i]);
                    stream.WriteInt(NaiyoLevel[i]);
                    stream.WriteInt(NaiyoHaveHoukou[i]);
                    stream.WriteInt(NaiyoNinkiNow[i]);
                }
                // NaiyoListNinki is indexed with the length of ZyanruListNinki and must be at
                // least that long.
                for (int i = 0; i < ZyanruListNinki.Length; i++) {
                    stream.WriteInt(ZyanruListNinki[i]);
                    stream.WriteInt(NaiyoListNinki[i]);
                }
                for (int i = 0; i < HardEnabled.Length; i++) {
                    stream.WriteInt(HardEnabled[i]);
                    stream.WriteInt(HardLicenseHave[i]);
                    stream.WriteInt(HardSyukka[i]);
                    stream.WriteInt(HardNinki[i]);
                    stream.WriteInt(HardUpNinki[i]);
                    stream.WriteInt(HardDevelop[i]);
                    stream.WriteInt(HardDay[i]);
                }
                // Only the name and graph of the hardware at HardPointIndex[MyHardPoint] are
                // stored, not the whole HardName table.
                stream.WriteUTF(HardName[HardPointIndex[MyHardPoint]]);
                stream.WriteInt(HardGraph[HardPointIndex[MyHardPoint]]);
                stream.WriteInt(HumanMax);
                stream.WriteInt(HumanKaburanai);
                // An enabled person writes 35 ints in the order shown here, then X and Y pairs
                // from HumanAverageX and HumanAverageY.
                for (int i = 0; i < HumanEnabled.Length; i++) {
                    stream.WriteInt(HumanEnabled[i]);
                    if (HumanEnabled[i] != 0) {
                        stream.WriteInt(HumanDegree[i]);
                        stream.WriteInt(HumanObjec[i]);
                        stream.WriteInt(HumanZisya[i]);
                        stream.WriteInt(HumanSyain[i]);
                        stream.WriteInt(HumanSyurui[i]);
                        stream.WriteInt(HumanVisitor[i]);
                        stream.WriteInt(HumanFukiTime[i]);
                        stream.WriteInt(HumanFukiIndex[i]);
                        stream.WriteInt(HumanMode[i]);
                        stream.WriteInt(HumanTime[i]);
                        stream.WriteInt(HumanStop[i]);
                        stream.WriteInt(HumanWalkLong[i]);
                        stream.WriteInt(HumanSitChair[i]);
                        stream.WriteInt(HumanReaction[i]);
                        stream.WriteInt(HumanWait[i]);
                        stream.WriteInt(HumanNowPoint[i]);
                        stream.WriteInt(HumanGoalPoint[i]);
                        stream.WriteInt(HumanTairyoku[i]);
                        stream.WriteInt(HumanGoHome[i]);
                        stream.WriteInt(HumanMeetMode[i]);
                        stream.WriteInt(HumanRequestMax[i]);
                        stream.WriteInt(HumanMeetSyain[i]);
                        stream.WriteInt(HumanBallTime[i]);
                        stream.WriteInt(HumanBallMode[i]);
                        stream.WriteInt(HumanBallIndex[i]);
                        stream.WriteInt(HumanBallNumber[i]);
                        stream.WriteInt(HumanDevProcess[i]);
                        stream.WriteInt(HumanX[i]);
                        stream.WriteInt(HumanY[i]);
                        stream.WriteInt(HumanPX[i]);
                        stream.WriteInt(HumanPY[i]);
                        stream.WriteInt(HumanFaceG[i]);
                        stream.WriteInt(HumanBodyG[i]);
                        stream.WriteInt(HumanAnime[i]);
                        stream.WriteInt(HumanState[i]);
                        for (int j = 0; j < HumanAverageX[i].Length; j++) {
                            stream.WriteInt(HumanAverageX[i][j]);
                            stream.WriteInt(HumanAverageY[i][j]);
                        }
                    }
                }
                // The help and news talk arrays are written with WriteShort, so each entry takes
                // two bytes.
                for (int i = 0; i < HelpTalk.Length; i++) {
                    stream.WriteShort(HelpTalk[i]);
                }
                for (int i = 0; i < NewsTalk.Length; i++) {
                    stream.WriteShort(NewsTalk[i]);
                }
                for (int i = 0; i < EventCall.Length; i++) {
                    stream.WriteInt(EventCall[i]);
                }
                stream.WriteInt(EventMax);
                for (int i = 0; i < EventMode.Length; i++) {
                    stream.WriteInt(EventMode[i]);
                    stream.WriteInt(EventTemp[i]);
                    stream.WriteInt(EventTemp2[i]);
                }
                stream.WriteInt(Shikin);
                // The inner bounds come from SyusiList[0] and SyusiList[0][0]. Every sub-array
                // must be at least that long, and longer ones are only written in part.
                for (int i = 0; i < SyusiList.Length; i++) {
                    for (int j = 0; j < SyusiList[0].Length; j++) {
                        for (int k = 0; k < SyusiList[0][0].Length; k++) {
                            stream.WriteInt(SyusiList[i][j][k]);
                        }
                    }
                }
                for (int i = 0; i < SyukkaList.Length; i++) {
                    stream.WriteInt(SyukkaList[i]);
                }
                // Both visitor slots are resolved through HumanSyain[VisitorHuman[i]] whatever
                // their mode, so both index chains must be valid at save time. Face and body are
                // one byte each.
                for (int i = 0; i < 2; i++) {
                    stream.WriteUTF(SyainName[HumanSyain[VisitorHuman[i]]]);
                    stream.WriteByte(SyainFaceG[HumanSyain[VisitorHuman[i]]]);
                    stream.WriteByte(SyainBodyG[HumanSyain[VisitorHuman[i]]]);
                }
                outputstream.Flush();
                outputstream.Close();
                // The bytes are taken only after every field has been written. They replace slot 0
                // of the save bins, and SaveGame receives whether id equals 2.
                dst = outputstream.ToByteArray();
                apdat_.save_.bins[0] = dst;
                apdat_.SaveGame(id == 2);
            } finally {
                if (outputstream != null) {
                    outputstream.Close();
                    outputstream = null;
                }
                if (stream != null) {
                    stream.Close();
                    stream = null;
                }
            }
        }

        /// <summary>
        /// SystemDataInit runs before either load, so the record store is set up first. A T_Mode
        /// matching neither constant does only that setup, and id matters only in game mode.
        /// </summary>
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
            int empty = 0;
            // Store 0 is opened only to count its records and is closed before any create. An
            // empty store is the one case that gets set up.
            store = RecordStore.OpenRecordStore(0);
            if (store.GetNumRecords() == 0) {
                empty = 1;
            }
            store.CloseRecordStore();
            if (empty == 1) {
                // Six records are added in the order system, game, game, system, game, game, sized
                // by the RS_SIZE constants.
                RecordStore.CreateRecordStore();
                store = RecordStore.OpenRecordStore(0);
                store.AddRecord(RS_SIZE_SYSTEM);
                store.AddRecord(RS_SIZE_GAME);
                store.AddRecord(RS_SIZE_GAME);
                store.AddRecord(RS_SIZE_SYSTEM);
                store.AddRecord(RS_SIZE_GAME);
                store.AddRecord(RS_SIZE_GAME);
                // The new array is zero-filled, so any bytes after the written part stay zero.
                // RS_SIZE_SYSTEM must be at least the written length, or the Arraycopy below
                // fails.
                byte[] dst = new byte[RS_SIZE_SYSTEM];
                ByteArrayOutputStream outputstream = null;
                DataOutputStream stream = null;
                try {
                    outputstream = new ByteArrayOutputStream();
                    stream = new DataOutputStream(outputstream);
                    // The twelve values match, in type and order, the first twelve reads in
                    // LoadSystemData. Ten ints or longs plus two UTF strings with 2-byte length
                    // prefixes make 3*4+2+4+8+4+2+4+8+4+4 = 52 bytes.
                    stream.WriteInt(0);
                    stream.WriteInt(0);
                    stream.WriteInt(0);
                    stream.WriteUTF(string.Empty);
                    stream.WriteInt(0);
                    stream.WriteLong(0L);
                    stream.WriteInt(0);
                    stream.WriteUTF(string.Empty);
                    stream.WriteInt(0);
                    stream.WriteLong(0L);
                    stream.WriteInt(0);
                    stream.WriteInt(0);
                    byte[] sourceArray = outputstream.ToByteArray();
                    java.lang.JSystem.Arraycopy(sourceArray, 0, dst, 0, sourceArray.Length);
                } finally {
                    if (outputstream != null) {
                        outputstream.Close();
                    }
                    outputstream = null;
                    if (stream != null) {
                        stream.Close();
                    }
                    stream = null;
                }
                store.CloseRecordStore();
                // The seed record reaches apdat_.sysSave_ and is saved only in this empty-store
                // case. An existing system record is left untouched.
                apdat_.sysSave_.bins[0] = dst;
                apdat_.SaveSystem();
            }
        }

        /// <summary>
        /// The fields are read back in the exact order they were stored. On a freshly seeded
        /// record, everything after the twelfth value comes from the zero-filled remainder.
        /// </summary>
        public void LoadSystemData() {
            ByteArrayInputStream inputstream = null;
            DataInputStream stream = null;
            try {
                inputstream = new ByteArrayInputStream(apdat_.sysSave_.bins[0]);
                stream = new DataInputStream(inputstream);
                SaveVersion = stream.ReadInt();
                ResourceVersion = stream.ReadInt();
                KirokuLoadGame = stream.ReadInt();
                KirokuLoadGameName = stream.ReadUTF();
                KirokuLoadGameDay = stream.ReadInt();
                KirokuLoadGameMoney = stream.ReadLong();
                KirokuLoadAuto = stream.ReadInt();
                KirokuLoadAutoName = stream.ReadUTF();
                KirokuLoadAutoDay = stream.ReadInt();
                KirokuLoadAutoMoney = stream.ReadLong();
                KidouKaisuu = stream.ReadInt();
                // This int is read and discarded so that the following fields stay aligned.
                stream.ReadInt();
                SoundVolume[0] = stream.ReadInt();
                SoundVolume[1] = stream.ReadInt();
                KirokuName[0] = stream.ReadUTF();
                KirokuName[1] = stream.ReadUTF();
                // The loop bound comes from KirokuTouroku, and each pass also fills KirokuSuzi.
                // KirokuSuzi must be at least that long.
                for (int i = 0; i < KirokuTouroku.Length; i++) {
                    KirokuSuzi[i] = stream.ReadInt();
                    KirokuTouroku[i] = stream.ReadInt();
                }
                KirokuHoukouPoint = stream.ReadInt();
                // Fixed counts are used here: 4*6 = 24 genre levels, then 4*4*6 = 96 content
                // levels. The target arrays must hold at least that many entries.
                for (int j = 0; j < 4*6; j++) {
                    KirokuZyanruLevel[j] = stream.ReadInt();
                }
                for (int k = 0; k < 4*4*6; k++) {
                    KirokuNaiyoLevel[k] = stream.ReadInt();
                }
            } finally {
                // Both streams are closed even if a read throws, and the exception still reaches
                // the caller.
                if (inputstream != null) {
                    inputstream.Close();
                    inputstream = null;
                }
                if (stream != null) {
                    stream.Close();
                    stream = null;
                }
            }
        }
    }
}
