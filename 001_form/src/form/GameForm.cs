using UnityEngine;

namespace form{
	public partial class GameForm : MyFormBase{
		public void AddJobLevel(int T0, int T1, int T2, int T3){
			JobLevelPoint[JobLevelMax / 4][JobLevelMax % 4][0] = T0;
			JobLevelPoint[JobLevelMax / 4][JobLevelMax % 4][1] = T1;
			JobLevelPoint[JobLevelMax / 4][JobLevelMax % 4][2] = T2;
			JobLevelPoint[JobLevelMax / 4][JobLevelMax % 4][3] = T3;
			JobLevelMax++;
		}
		public void AddCPU(string TName, int THiyou, int TDevPoint){
			CPUName[CPUMax] = TName;
			CPUHiyou[CPUMax] = THiyou;
			CPUDevPoint[CPUMax] = TDevPoint;
			CPUMax++;
		}
		public void AddMedia(string TName, int THiyou, int TDevPoint){
			MediaName[MediaMax] = TName;
			MediaHiyou[MediaMax] = THiyou;
			MediaDevPoint[MediaMax] = TDevPoint;
			MediaMax++;
		}
		public void AddKeitai(string TName, int THiyou, int TDevPoint){
			KeitaiName[KeitaiMax] = TName;
			KeitaiHiyou[KeitaiMax] = THiyou;
			KeitaiDevPoint[KeitaiMax] = TDevPoint;
			KeitaiMax++;
		}
		public void AddKaiwaHumanSet(string TName, int TFaceG, int TBodyG){
			KaiwaHumanSetName[KaiwaHumanSetMax] = TName;
			KaiwaHumanSetFaceG[KaiwaHumanSetMax] = TFaceG;
			KaiwaHumanSetBodyG[KaiwaHumanSetMax] = TBodyG;
			KaiwaHumanSetMax++;
		}
		public void AddAnken(int TPoint, string TName, int THousyu, int TData, int TSimekiri, int TNokoriDay, int TNextDay, int TFace, int TBody, int TPara0, int TPara1, int TPara2, int TPara3, int TOffice, string TMemo){
			AnkenPointIndex[TPoint] = AnkenMax;
			AnkenPoint[AnkenMax] = TPoint;
			AnkenName[AnkenMax] = TName;
			AnkenHousyu[AnkenMax] = THousyu;
			AnkenGetData[AnkenMax] = TData;
			AnkenSimekiri[AnkenMax] = TSimekiri;
			AnkenNokoriDay[AnkenMax] = TNokoriDay;
			AnkenNextDay[AnkenMax] = TNextDay;
			AnkenFace[AnkenMax] = TFace;
			AnkenBody[AnkenMax] = TBody;
			AnkenPara[AnkenMax][0] = TPara0;
			AnkenPara[AnkenMax][1] = TPara1;
			AnkenPara[AnkenMax][2] = TPara2;
			AnkenPara[AnkenMax][3] = TPara3;
			AnkenOffice[AnkenMax] = TOffice;
			AnkenMemo[AnkenMax] = TMemo;
			AnkenMax++;
		}
		public void AddTaisyoCorp(string TName, string TMaker){
			TaisyoCorpName[TaisyoCorpMax] = TName;
			TaisyoCorpMaker[TaisyoCorpMax] = TMaker;
			TaisyoCorpMax++;
		}
		public void AddFuki(int TCX, int TCY, int TWX){
			FukiCX[FukiMax] = TCX;
			FukiCY[FukiMax] = TCY;
			FukiWX[FukiMax] = TWX;
			FukiMax++;
		}
		public void CallFuki(int t, int TIndex, int TTime, int TFukiMax, int TMode){//t:HumanIndex
			int c;
			
			int d = 0;
			int e = 0;
			for(c = 0;c < HumanMax;c++){
				if(HumanEnabled[c] > 0 && HumanFukiTime[c] > 0){
					e++;
				}
			}
			if(TFukiMax == 0 || TFukiMax > e){
				d = 1;
			}
			if(d == 1 && HumanFukiTime[t] == 0 || TMode == 1){
				HumanFukiTime[t] = TTime;
				HumanFukiIndex[t] = TIndex;
			}
		}
		public void CallPCChange(int TOffice, int TPC){
			for(int c = 1;c < 9;c++){
				int d = 0;
				int[] e = {2, 1, 1, 0, 0, 1, 1, 0, 0};
				if(TOffice == 0 || TOffice == 1){
					e[0] = 1;
				}
				d = e[c];
				ObjecX[PCObjec[c]] = DeskZahyou[TOffice][c][0] + PCImgData[TPC][7 - d * 2];
				ObjecY[PCObjec[c]] = DeskZahyou[TOffice][c][1] + PCImgData[TPC][8 - d * 2];
				ObjecSY[PCObjec[c]] = PCImgData[TPC][10 - d];
				ObjecCX[PCObjec[c]] = PCImgData[TPC][0];
				ObjecCY[PCObjec[c]] = PCImgData[TPC][1] + PCImgData[TPC][3] * d;
				ObjecWY[PCObjec[c]] = PCImgData[TPC][3 + d];
				ObjecWX[PCObjec[c]] = PCImgData[TPC][2];
			}
		}
		public void CallDeskChange(int TOffice, int TDesk){
			for(int c = 1;c < 9;c++){
				int d = 0;
				int[] e = {2, 1, 1, 0, 0, 1, 1, 0, 0};
				if(TOffice == 0 || TOffice == 1){
					e[0] = 1;
				}
				d = e[c];
				ObjecSyurui[DeskObjec[c]] = 5 + DeskImgData[TDesk][13];
				if(d == 0){
					ObjecX[DeskObjec[c]] = DeskZahyou[TOffice][c][0] + DeskImgData[TDesk][9];
					ObjecY[DeskObjec[c]] = DeskZahyou[TOffice][c][1] + DeskImgData[TDesk][10];
					ObjecSY[DeskObjec[c]] = DeskImgData[TDesk][12];
				} else if(d == 1){
					ObjecX[DeskObjec[c]] = DeskZahyou[TOffice][c][0] + DeskImgData[TDesk][7];
					ObjecY[DeskObjec[c]] = DeskZahyou[TOffice][c][1] + DeskImgData[TDesk][8];
					ObjecSY[DeskObjec[c]] = DeskImgData[TDesk][11];
				} else if(d == 2){
					ObjecX[DeskObjec[c]] = DeskZahyou[TOffice][c][0] + DeskImgData[TDesk][5];
					ObjecY[DeskObjec[c]] = DeskZahyou[TOffice][c][1] + DeskImgData[TDesk][6];
					ObjecSY[DeskObjec[c]] = DeskImgData[TDesk][11];
				}
				if(TOffice == 0){
					ObjecY[DeskObjec[c]] -= 7;
				} else if(TOffice == 1){
					ObjecY[DeskObjec[c]] -= 9;
				} else if(TOffice == 2){
					ObjecY[DeskObjec[c]] -= 9;
				}
				if(d == 0){
					ObjecCX[DeskObjec[c]] = DeskImgData[TDesk][1];
				} else if(d == 1){
					ObjecCX[DeskObjec[c]] = 0;
				} else if(d == 2){
					ObjecCX[DeskObjec[c]] = DeskImgData[TDesk][1] + DeskImgData[TDesk][3];
				}
				ObjecCY[DeskObjec[c]] = DeskImgData[TDesk][0];
				if(d == 0){
					ObjecWX[DeskObjec[c]] = DeskImgData[TDesk][3];
				} else if(d == 1){
					ObjecWX[DeskObjec[c]] = DeskImgData[TDesk][1];
				} else if(d == 2){
					ObjecWX[DeskObjec[c]] = DeskImgData[TDesk][4];
				}
				ObjecWY[DeskObjec[c]] = DeskImgData[TDesk][2];
			}
		}
		public void CallChairChange(int TOffice, int TChair){
			for(int c = 0;c < 9;c++){
				int d = 0;
				int[] e = {2, 1, 1, 0, 0, 1, 1, 0, 0};
				if(TOffice == 0 || TOffice == 1){
					e[0] = 1;
				}
				d = e[c];
				ObjecSY[ChairMainObjec[c]] = ChairImgData[TChair][2] - 6;
				if(d == 0){
					ObjecX[ChairMainObjec[c]] = DeskZahyou[TOffice][c][0] + ChairImgData[TChair][12];
					ObjecY[ChairMainObjec[c]] = DeskZahyou[TOffice][c][1] + ChairImgData[TChair][13];
				} else if(d == 1){
					ObjecX[ChairMainObjec[c]] = DeskZahyou[TOffice][c][0] + ChairImgData[TChair][10];
					ObjecY[ChairMainObjec[c]] = DeskZahyou[TOffice][c][1] + ChairImgData[TChair][11];
				} else if(d == 2){
					ObjecX[ChairMainObjec[c]] = DeskZahyou[TOffice][c][0] + ChairImgData[TChair][8];
					ObjecY[ChairMainObjec[c]] = DeskZahyou[TOffice][c][1] + ChairImgData[TChair][9];
				}
				if(d == 0){
					ObjecCX[ChairMainObjec[c]] = 0;
				} else if(d == 1){
					ObjecCX[ChairMainObjec[c]] = ChairImgData[TChair][1];
				} else if(d == 2){
					ObjecCX[ChairMainObjec[c]] = ChairImgData[TChair][1] + ChairImgData[TChair][3];
				}
				ObjecCY[ChairMainObjec[c]] = ChairImgData[TChair][0];
				if(d == 0){
					ObjecWX[ChairMainObjec[c]] = ChairImgData[TChair][1];
				} else if(d == 1 || d == 2){
					ObjecWX[ChairMainObjec[c]] = ChairImgData[TChair][3];
				}
				ObjecWY[ChairMainObjec[c]] = ChairImgData[TChair][2];
				if(d == 0){
					ObjecX[ChairSubObjec[c]] = ObjecX[ChairMainObjec[c]] + ChairImgData[TChair][6];
					ObjecY[ChairSubObjec[c]] = ObjecY[ChairMainObjec[c]] + ChairImgData[TChair][7];
					ObjecCX[ChairSubObjec[c]] = ChairImgData[TChair][1] + ChairImgData[TChair][3] * 2;
					ObjecCY[ChairSubObjec[c]] = ChairImgData[TChair][0];
					ObjecWX[ChairSubObjec[c]] = ChairImgData[TChair][4];
					ObjecWY[ChairSubObjec[c]] = ChairImgData[TChair][5];
				}
			}
		}
		public void AddTarget(int TIndex, int TX, int TY){//Targetを作成する
			TargetX[TIndex] = TX;
			TargetY[TIndex] = TY;
		}
		public int AddSenden(int TPoint, int TEnabled, string TName, int THiyou, int TBonusUpPer, int TKikakuTimeiUp, int TKikakuTimeiMax){
			SendenPoint[SendenMax] = TPoint;
			SendenOffice[SendenMax] = TEnabled;
			SendenName[SendenMax] = TName;
			SendenHiyou[SendenMax] = THiyou;
			SendenBonusUpPer[SendenMax] = TBonusUpPer;
			SendenKikakuTimeiUp[SendenMax] = TKikakuTimeiUp;
			SendenKikakuTimeiMax[SendenMax] = TKikakuTimeiMax;
			SendenMax++;
			return SendenMax - 1;
		}
		public void AddSdKouka(int TIndex, int TPlus00, int TMax00, int TPlus01, int TMax01, int TPlus10, int TMax10, int TPlus11, int TMax11, int TPlus20, int TMax20, int TPlus21, int TMax21, int TPlus30, int TMax30, int TPlus31, int TMax31, int TPlus40, int TMax40, int TPlus41, int TMax41){
			SendenZinkoPlus[TIndex][0][0] = TPlus00;
			SendenZinkoMax[TIndex][0][0] = TMax00;
			SendenZinkoPlus[TIndex][0][1] = TPlus01;
			SendenZinkoMax[TIndex][0][1] = TMax01;
			SendenZinkoPlus[TIndex][1][0] = TPlus10;
			SendenZinkoMax[TIndex][1][0] = TMax10;
			SendenZinkoPlus[TIndex][1][1] = TPlus11;
			SendenZinkoMax[TIndex][1][1] = TMax11;
			SendenZinkoPlus[TIndex][2][0] = TPlus20;
			SendenZinkoMax[TIndex][2][0] = TMax20;
			SendenZinkoPlus[TIndex][2][1] = TPlus21;
			SendenZinkoMax[TIndex][2][1] = TMax21;
			SendenZinkoPlus[TIndex][3][0] = TPlus30;
			SendenZinkoMax[TIndex][3][0] = TMax30;
			SendenZinkoPlus[TIndex][3][1] = TPlus31;
			SendenZinkoMax[TIndex][3][1] = TMax31;
			SendenZinkoPlus[TIndex][4][0] = TPlus40;
			SendenZinkoMax[TIndex][4][0] = TMax40;
			SendenZinkoPlus[TIndex][4][1] = TPlus41;
			SendenZinkoMax[TIndex][4][1] = TMax41;
		}
		public int AddEdu(int TPoint, int TEnabled, string TName, int TGraph, int THiyou, int TSuperRnd, int TPlus0, int TPMax0, int TPlus1, int TPMax1, int TPlus2, int TPMax2, int TPlus3, int TPMax3, int TPlus4, int TPMax4){
			EduPoint[EduMax] = TPoint;
			EduOffice[EduMax] = TEnabled;
			EduName[EduMax] = TName;
			EduGraph[EduMax] = TGraph;
			EduHiyou[EduMax] = THiyou;
			EduSuperRnd[EduMax] = TSuperRnd;
			EduPlus[EduMax][0] = TPlus0;
			EduPMax[EduMax][0] = TPMax0;
			EduPlus[EduMax][1] = TPlus1;
			EduPMax[EduMax][1] = TPMax1;
			EduPlus[EduMax][2] = TPlus2;
			EduPMax[EduMax][2] = TPMax2;
			EduPlus[EduMax][3] = TPlus3;
			EduPMax[EduMax][3] = TPMax3;
			EduPlus[EduMax][4] = TPlus4;
			EduPMax[EduMax][4] = TPMax4;
			EduMax++;
			return EduMax - 1;
		}
		public int AddItem(int TPoint, int TDevMode, int THeruka, int THiyou, int TData, string TName, string TMemo){
			ItemPointIndex[TPoint] = ItemMax;
			ItemPoint[ItemMax] = TPoint;
			ItemDevMode[ItemMax] = TDevMode;
			ItemHeruka[ItemMax] = THeruka;
			ItemHiyou[ItemMax] = THiyou;
			ItemData[ItemMax] = TData;
			ItemName[ItemMax] = TName;
			ItemMemo[ItemMax] = TMemo;
			ItemMax++;
			return ItemMax - 1;
		}
		
		public int AddHousin(string TName, int THiyou, string TMemo){
			HousinNameOLD[HousinMax] = TName;
			HousinHiyou[HousinMax] = THiyou;
			HousinMemo[HousinMax] = TMemo;
			HousinMax++;
			return HousinMax - 1;
		}
		
		public int AddBosyu(int TEnabled, string TName, int THiyou, int TDay, string TMemo){
			BosyuName[BosyuMax] = TName;
			BosyuEnabled[BosyuMax] = TEnabled;
			BosyuHiyou[BosyuMax] = THiyou;
			BosyuDay[BosyuMax] = TDay;
			BosyuMemo[BosyuMax] = TMemo;
			BosyuMax++;
			return BosyuMax - 1;
		}

		public int AddJobType(int TPoint, int TEnabled, string TName, int TLevel0, int TLevel1, int TLevel2, int TLevel3, int TLevel4, int TLevel5, int TPer0, int TPer1, int TPer2, int TPer3){//職種Pointを作成する
			JobTypePoint[JobTypeMax] = TPoint;
			JobTypeName[JobTypeMax] = TName;
			JobTypeLevel[JobTypeMax][0] = TLevel0;
			JobTypeLevel[JobTypeMax][1] = TLevel1;
			JobTypeLevel[JobTypeMax][2] = TLevel2;
			JobTypeLevel[JobTypeMax][3] = TLevel3;
			JobTypeLevel[JobTypeMax][4] = TLevel4;
			JobTypeLevel[JobTypeMax][5] = TLevel5;
			JobTypeParaPer[JobTypeMax][0] = TPer0;
			JobTypeParaPer[JobTypeMax][1] = TPer1;
			JobTypeParaPer[JobTypeMax][2] = TPer2;
			JobTypeParaPer[JobTypeMax][3] = TPer3;
			JobTypeMax++;
			return JobTypeMax - 1;
		}
		public int AddNaiyo(int TPoint, int TEnabled, string TName, int THiyou, int TNinki, int TSigoto, int TPara0, int TPara1, int TPara2, int THoukou0, int THoukou1, int THoukou2){
			NaiyoIndex = NaiyoMax;
			NaiyoPointIndex[TPoint] = NaiyoIndex;
			NaiyoPoint[NaiyoIndex] = TPoint;
			NaiyoName[NaiyoIndex] = TName;
			NaiyoEnabled[NaiyoIndex] = TEnabled;
			NaiyoHiyou[NaiyoIndex] = THiyou;
			NaiyoNinkiMoto[NaiyoIndex] = TNinki;
			NaiyoNinkiNow[NaiyoIndex] = TNinki;
			NaiyoSigoto[NaiyoIndex] = TSigoto;
			NaiyoPara[NaiyoIndex][0] = TPara0;
			NaiyoPara[NaiyoIndex][1] = TPara1;
			NaiyoPara[NaiyoIndex][2] = TPara2;
			NaiyoNeedHoukou[NaiyoIndex][0] = THoukou0;
			NaiyoNeedHoukou[NaiyoIndex][1] = THoukou1;
			NaiyoNeedHoukou[NaiyoIndex][2] = THoukou2;
			NaiyoMax++;
			return NaiyoIndex;
		}
		public int AddZyanru(int TPoint, int TEnabled, string TName, int THiyou, int TNinki, int TSigoto, int TJobIndex, int TJobLevel, int THoukou0, int THoukou1, int THoukou2){
			ZyanruIndex = ZyanruMax;
			ZyanruPointIndex[TPoint] = ZyanruIndex;
			ZyanruPoint[ZyanruIndex] = TPoint;
			ZyanruName[ZyanruIndex] = TName;
			ZyanruEnabled[ZyanruIndex] = TEnabled;
			ZyanruHiyou[ZyanruIndex] = THiyou;
			ZyanruNinkiMoto[ZyanruIndex] = TNinki;
			ZyanruNinkiNow[ZyanruIndex] = TNinki;
			ZyanruSigoto[ZyanruIndex] = TSigoto;
			ZyanruJobPoint[ZyanruIndex] = TJobIndex;
			ZyanruJobLevel[ZyanruIndex] = TJobLevel;
			ZyanruNeedHoukou[ZyanruIndex][0] = THoukou0;
			ZyanruNeedHoukou[ZyanruIndex][1] = THoukou1;
			ZyanruNeedHoukou[ZyanruIndex][2] = THoukou2;
			ZyanruMax++;
			return ZyanruIndex;
		}
		public void AddMaker(int TPoint, int TEnabled, string TName){
			MakerName_[MakerMax] = TName;
			MakerMax++;
		}
		public void AddBodyFace(int P0, int P1, int P2, int P3, int P4, int P5, int P6, int P7, int P8, int P9, int P10, int P11, int P12, int P13){
			BodyFace[BodyFaceMax][0] = P0;
			BodyFace[BodyFaceMax][1] = P1;
			BodyFace[BodyFaceMax][2] = P2;
			BodyFace[BodyFaceMax][3] = P3;
			BodyFace[BodyFaceMax][4] = P4;
			BodyFace[BodyFaceMax][5] = P5;
			BodyFace[BodyFaceMax][6] = P6;
			BodyFace[BodyFaceMax][7] = P7;
			BodyFace[BodyFaceMax][8] = P8;
			BodyFace[BodyFaceMax][9] = P9;
			BodyFace[BodyFaceMax][10] = P10;
			BodyFace[BodyFaceMax][11] = P11;
			BodyFace[BodyFaceMax][12] = P12;
			BodyFace[BodyFaceMax][13] = P13;
			BodyFaceMax++;
		}
		public int AddHard(int TPoint, int TEnabled, string TName, int TMaker, int TGraph, int TYear, int TMonth, int TEndYear, int TEndMonth, int TNinki, int TSigoto, int TSyukka, int TLicenseNedan, int TKaihatuhi, int THiyouKeisu, int TLSaiko, int TLHatubai, int TLShikin)
		{
			HardIndex = -1;
			for (int c = 0; c < HardEnabled.Length; c++){
				if (HardEnabled[c] == 0){
					HardIndex = c;
					break;
				}
			}
			if (HardIndex >= 0){
				HardPointIndex[TPoint] = HardIndex;
				HardPoint[HardIndex] = TPoint;
				HardName[HardIndex] = TName;
				HardMaker[HardIndex] = TMaker;
				HardEnabled[HardIndex] = TEnabled;
				HardYoteiDay[HardIndex] = (TYear - 1) * DebugFaceMax + (TMonth - 1) * 4;
				if (TEndYear == -1){
					HardEndDay[HardIndex] = -1;
				}
				else{
					HardEndDay[HardIndex] = (TEndYear - 1) * DebugFaceMax + (TEndMonth - 1) * 4;
				}
				HardNinki[HardIndex] = TNinki;
				HardSigoto[HardIndex] = TSigoto;
				HardLicenseNedan[HardIndex] = TLicenseNedan;
				HardGraph[HardIndex] = TGraph;
				HardSyukka[HardIndex] = TSyukka;
				HardKaihatuhi[HardIndex] = TKaihatuhi;
				HardHiyouKeisu[HardIndex] = THiyouKeisu;
				HardLiceSaiko[HardIndex] = TLSaiko;
				HardLiceHatubai[HardIndex] = TLHatubai;
				HardLiceShikin[HardIndex] = TLShikin;
				if (HardIndex + 1 > HardMax){
					HardMax = HardIndex + 1;
				}
			}
			return HardIndex;
		}
		public void AddGaichu(int TPoint, int TNinki, string TName, int THiyou, int TKitai, int TTimeido, string TMemo){
			GaichuNinki[GaichuMax] = TNinki;
			GaichuName[GaichuMax] = TName;
			GaichuHiyou[GaichuMax] = THiyou;
			GaichuKitai[GaichuMax] = TKitai;
			GaichuTimeido[GaichuMax] = TTimeido;
			GaichuMemo[GaichuMax] = TMemo;
			GaichuMax++;
		}
		public int AddSyain(int TPoint, int TSyurui, string TName, string TMiniName, int TFaceG, int TBodyG, int TBosyuP, int TKyuryo, int TKeiyaku, int TSpeed, int TTaikyu, int TPara0, int TPara1, int TPara2, int TPara3, int TSuperMax, int TJobType, int TJobMuchP, int TJobLebel0, int TJobLebel1, int TJobLebel2, int TJobLebel3, int TJobLebel4, int TJobLebel5, int TJobLebel6, int TJobLebel7, string TMemo)
		{
			SyainIndex = -1;
			for (int c = 0; c < SyainEnabled.Length; c++){
				if (SyainEnabled[c] == -1){
					SyainIndex = c;
					break;
				}
			}
			if (SyainIndex >= 0){
				SyainPointIndex[TPoint] = SyainIndex;
				SyainPoint[SyainIndex] = TPoint;
				SyainSyurui[SyainIndex] = TSyurui;
				SyainName[SyainIndex] = TName;
				SyainMiniName[SyainIndex] = TMiniName;
				SyainEnabled[SyainIndex] = 1;
				SyainFaceG[SyainIndex] = (sbyte)TFaceG;
				SyainBodyG[SyainIndex] = (sbyte)TBodyG;
				SyainBosyuPoint[SyainIndex] = TBosyuP;
				SyainSuperMax[SyainIndex] = TSuperMax;
				SyainKyuryo[SyainIndex] = TKyuryo;
				SyainKeiyaku[SyainIndex] = TKeiyaku;
				SyainSpeed[SyainIndex] = TSpeed;
				SyainTaikyu[SyainIndex] = TTaikyu * 10;
				SyainPara[SyainIndex][0] = TPara0;
				SyainPara[SyainIndex][1] = TPara1;
				SyainPara[SyainIndex][2] = TPara2;
				SyainPara[SyainIndex][3] = TPara3;
				SyainPara[SyainIndex][4] = 50;
				SyainJobType[SyainIndex] = TJobType;
				SyainJobMuchP[SyainIndex] = TJobMuchP;
				SyainJobLevel[SyainIndex][0] = TJobLebel0;
				SyainJobLevel[SyainIndex][1] = TJobLebel1;
				SyainJobLevel[SyainIndex][2] = TJobLebel2;
				SyainJobLevel[SyainIndex][3] = TJobLebel3;
				SyainJobLevel[SyainIndex][4] = TJobLebel4;
				SyainJobLevel[SyainIndex][5] = TJobLebel5;
				SyainJobLevel[SyainIndex][6] = TJobLebel6;
				SyainJobLevel[SyainIndex][7] = TJobLebel7;
				SyainMemo[SyainIndex] = TMemo;
				if (SyainJobLevel[SyainIndex][SyainJobType[SyainIndex]] == 0){
					SyainJobLevel[SyainIndex][SyainJobType[SyainIndex]] = 1;
				}
				if (SyainIndex + 1 > SyainMax){
					SyainMax = SyainIndex + 1;
				}
			}
			return SyainIndex;
		}
		public int AddObjec(int TSyurui, int TX, int TY, int TCX, int TCY, int TWX, int TWY, int TSY)
		{
			int c;
			int d = -1;
			ObjecIndex = -1;
			for (c = 0; c < ObjecEnabled.Length; c++){
				if (ObjecEnabled[c] == 0){
					ObjecIndex = c;
					break;
				}
			}
			d = ObjecIndex;
			if (ObjecIndex >= 0 && TSyurui >= 0){
				ObjecSyurui[ObjecIndex] = TSyurui;
				ObjecEnabled[ObjecIndex] = 1;
				ObjecVisible[ObjecIndex] = 1;
				ObjecX[ObjecIndex] = TX;
				ObjecY[ObjecIndex] = TY;
				ObjecCX[ObjecIndex] = TCX;
				ObjecCY[ObjecIndex] = TCY;
				ObjecWX[ObjecIndex] = TWX;
				ObjecWY[ObjecIndex] = TWY;
				ObjecZX[ObjecIndex] = 0;
				ObjecZY[ObjecIndex] = 0;
				ObjecSY[ObjecIndex] = TSY;
				if (ObjecIndex + 1 > ObjecMax){
					ObjecMax = ObjecIndex + 1;
				}
			}
			ObjecRefresh = 1;
			return d;
		}
		public int CallSyain(int TMode, int TIndex, int TSyurui)
		{
			int c = -1;
			SyainIndex = TIndex;
			if (TMode == 0){
				HumanIndex = -1;
				int d = 0;
				while (d < HumanEnabled.Length){
					if (HumanEnabled[d] == 0){
						HumanIndex = d;
						break;
					}
					d++;
				}
				ObjecIndex = AddObjec(-1, 0, 0, 0, 0, 0, 0, 0);
				if (HumanIndex >= 0 && ObjecIndex >= 0){
					if (TSyurui == 0){
						ZisyaIndex = -1;
						d = 0;
						while (d < KaishaZisyaMax){
							if (ZisyaSyain[d] == -1){
								ZisyaIndex = d;
								break;
							}
							d++;
						}
					}
					if (TSyurui == 0 && ZisyaIndex >= 0 || (TSyurui == 1 || TSyurui == 2)){
						SyainEnabled[SyainIndex] = 2;
						SyainHuman[SyainIndex] = HumanIndex;
						if (TSyurui == 0){
							SyainZisya[SyainIndex] = ZisyaIndex;
							ZisyaSyain[ZisyaIndex] = SyainIndex;
							ZisyaYoyakuHonou[ZisyaIndex] = 0;
							HumanZisya[HumanIndex] = ZisyaIndex;
						}
						HumanSyain[HumanIndex] = SyainIndex;
						HumanSyurui[HumanIndex] = TSyurui;
						AddObjec(1, -999, 0, 0, 64, 16, CrossDendo, 30);
						ObjecPoint[ObjecIndex] = HumanIndex;
						HumanObjec[HumanIndex] = ObjecIndex;
						HumanEnabled[HumanIndex] = 1;
						HumanFaceG[HumanIndex] = SyainFaceG[SyainIndex];
						HumanBodyG[HumanIndex] = SyainBodyG[SyainIndex];
						HumanStop[HumanIndex] = 1;
						HumanMode[HumanIndex] = 0;
						HumanWalkLong[HumanIndex] = 0;
						HumanTime[HumanIndex] = 0;
						HumanAnime[HumanIndex] = 0;
						HumanState[HumanIndex] = 0;
						HumanTairyoku[HumanIndex] = SyainTaikyu[SyainIndex];
						HumanGoHome[HumanIndex] = 0;
						HumanDevProcess[HumanIndex] = 0;
						HumanSitChair[HumanIndex] = 0;
						HumanReaction[HumanIndex] = 0;
						HumanWait[HumanIndex] = 0;
						HumanMeetMode[HumanIndex] = 0;
						HumanRequestMax[HumanIndex] = 0;
						HumanMeetSyain[HumanIndex] = 0;
						d = 0;
						while (d < HumanAverageX[HumanIndex].Length){
							HumanAverageX[HumanIndex][d] = 0;
							HumanAverageY[HumanIndex][d] = 0;
							d++;
						}
						HumanNowPoint[HumanIndex] = DLGID_TESTLIMIT;
						HumanGoalPoint[HumanIndex] = DLGID_TESTLIMIT;
						NextTarget(HumanNowPoint[HumanIndex], HumanIndex, 0);
						if (HumanIndex + 1 > HumanMax){
							HumanMax = HumanIndex + 1;
						}
						if (ObjecIndex + 1 > ObjecMax){
							ObjecMax = ObjecIndex + 1;
						}
						c = 0;
					}
				}
			}
			else{
				HumanIndex = SyainHuman[SyainIndex];
				DeskSyain[SyainMyDesk[SyainIndex]] = -1;
				ObjecEnabled[HumanObjec[HumanIndex]] = 0;
				HumanEnabled[HumanIndex] = 0;
				HumanFukiTime[HumanIndex] = 0;
				HumanBallTime[HumanIndex] = 0;
				SyainGoalHome[SyainIndex] = 0;
				SyainZisya[SyainIndex] = -1;
				ZisyaSyain[HumanZisya[HumanIndex]] = -1;
				SyainEnabled[SyainIndex] = 1;
				c = 0;
				ObjecRefresh = 1;
			}
			return c;
		}
	}
}
