/*
 * Routes sound requests to background music or effect playback, and restores the channel 0 volume
 * once a timed effect has run long enough. It also picks the two soft-key labels for the current
 * screen state and unlocks at most one Zyanru or Naiyo entry per call, posting a message for it.
 * It works out a staff member's effective parameter from raw, job-type, match-bonus and education
 * values, and an ability score from those parameters. CallBallEnd applies or discards a pending
 * HumanBall result on the shared KikakuPara, KaishaData and ParaTime state.
 */
using System;

namespace form
{
public partial class GameForm : MyFormBase
{
	public void SoundPlay(int TIndex , int TSound ) {
		SoundPlay(TIndex, TSound, 0);
	}
	public void SoundPlay(int TIndex , int TSound , int TMode ) {
		// A BGM request with sound -1 is replaced by KaishaOffice, which is also stored in
		// SoundBGM.
		if(TIndex == 0 && TSound == -1) {
			SoundBGM = KaishaOffice;
			TSound = SoundBGM;
		}
		sound_type = TIndex;
		sound_id = TSound;
		// The id passed on is TIndex*7+TSound: BGM ids equal TSound, and effect ids are offset by
		// 7, so effect 2 becomes id 9. Any TIndex other than 0 or 1 is recorded but plays nothing.
		if(TIndex == 0) {
			PlayBgm(TIndex*7+TSound);
		} else if(TIndex == 1) {
			PlaySe(TIndex*7+TSound, TMode);
		}
	}

	public void PlayBgm(int bgm) {
		apdat_.PlayBgm(bgm);
	}
	public void PlaySe(int se, int T_Mode) {
		// Ids 8 and 9 (effects 1 and 2 from SoundPlay) always go to the jingle path, whatever
		// T_Mode is.
		if(T_Mode ==1 || se ==8 || se==9) {
			apdat_.PlayJingle(se);
		}else {
			apdat_.PlaySe(se);
		}
	}

	/// <summary>
	/// This must be polled repeatedly. Once 8560 ms have passed since se_happy_time, or 6060 ms
	/// since se_sad_time, channel 0 gets the user's volume back. Clearing the start flag makes this
	/// happen only once per effect; volume level 0 mutes the channel.
	/// </summary>
	public void	Ch_extraSeTime() {
		if( se_happy_start == 1 ) {
			long tmp = java.lang.JSystem.CurrentTimeMillis();
			if( ( tmp - se_happy_time ) > 8560 ) {
				se_happy_start = 0;
				bririlin.unity.ui.SoundPlayer.GetInstance().SetVolume(0 , SoundVolume[0] * 51); //ボリューム関数に合わせ0～255の値に変更 
				bririlin.unity.ui.SoundPlayer.GetInstance().SetMute(0 , SoundVolume[0] == 0); //再生か否か
			}
			
		}
		if( se_sad_start == 1 ) {
			long tmp = java.lang.JSystem.CurrentTimeMillis();
			if( ( tmp - se_sad_time ) > 6060 ) {
				se_sad_start = 0;
				bririlin.unity.ui.SoundPlayer.GetInstance().SetVolume(0 , SoundVolume[0] * 51); //ボリューム関数に合わせ0～255の値に変更 
				bririlin.unity.ui.SoundPlayer.GetInstance().SetMute(0 , SoundVolume[0] == 0); //再生か否か
			}
		}
	}
	
	/// <summary>
	/// Each branch fills the left and right labels from softLabels_ by index, or leaves them empty.
	/// The second branch covers a list of screens that get no labels at all.
	/// </summary>
	public void SoftKeyChange()  {
		int page = 0;
		String LabelL = "";
		String LabelR = "";

		if( MainMode == 0 && ModeForm == 0 && ModeMenu == 0 ) {
			if( HelpTalk[0] == 1 ) {
				page = 7;
				LabelL = main.AppData.softLabels_[page];
				page = 8;
				LabelR = main.AppData.softLabels_[page];
			}
		} else if( MainMode == 3 || MainMode == 4 || ModeForm == 14 ||
			(ModeForm == 15 && ModeCaption >= 150) ||
			(ModeForm == 17 && KikakuMode == 2 ) || //ﾘﾌﾚｯｼｭ絶対値表示
			ModeForm == 22 ||
			ModeForm == 25 ||		//緊急対応
			ModeForm == 27 ||		//社員選択
			ModeForm == 37 ||		//株主会
			(ModeForm == 43 && ( FormPageNow == 0 || (FormPageNow == 1 && FormTime > 0) || 
								 FormPageNow == 2 || FormPageNow == 3 || FormPageNow == 4) ) ||
			ModeForm == 49 || 		//引継書確認
			ModeForm == 44 ||
			ModeForm == 52 ||
			ModeForm == 53 ||
			 ModeForm == 56 ||
			ModeForm == 57 ||
			(ModeForm == 47 && FormPageNow == 1)
			) {	//採用


		} else if( MainMode == 5 && ModeForm == 0 ) {		//ルーチン
			// ScratchChangeMode 5 and 10 add one or two stars on the right.
			if( ScratchChangeMode == 5 ) {
				page = 9;
				LabelL = main.AppData.softLabels_[page];
				LabelR = "★";
			} else if( ScratchChangeMode == 10 ) {
				page = 9;
				LabelL = main.AppData.softLabels_[page];
				LabelR = "★★";
			} else {
				page = 9;
				LabelL = main.AppData.softLabels_[page];
			}
		} else if( ModeForm == 6) {		//企画
			page = 9;
			LabelL = main.AppData.softLabels_[page];
			page = 3;
			LabelR = main.AppData.softLabels_[page];
		} else if( ModeForm == 9) {		//企画中
			page = 12;
			LabelL = main.AppData.softLabels_[page];
			page = 3;
			LabelR = main.AppData.softLabels_[page];
		} else if( ModeForm == 19 && FormPageNow == 2) {		//発注
			page = 11;
			LabelL = main.AppData.softLabels_[page];
			page = 3;
			LabelR = main.AppData.softLabels_[page];
		} else if(ModeForm ==19 && ( FormPageNow == 6 || FormPageNow == 7)) {		//発注先
			page = 15;
			LabelR = main.AppData.softLabels_[page];
		} else if( ModeForm == 30) {		//研修選択
			page = 12;
			LabelL = main.AppData.softLabels_[page];
			page = 3;
			LabelR = main.AppData.softLabels_[page];
		} else if( ModeForm == 51) {		//会社の状態
			page = 10;
			LabelL = main.AppData.softLabels_[page];
			page = 3;
			LabelR = main.AppData.softLabels_[page];
		} else if( ModeForm == 100 && NetPage == 2) {		//ﾈｯﾄﾜｰｸ
			// Both branches set the same label.
			if( NetPageZibun == 0 ) {
				page = 3;
				LabelR = main.AppData.softLabels_[page];
			} else {
				page = 3;
				LabelR = main.AppData.softLabels_[page];
			}
		} else if( MainMode == 0 && ModeForm == 0 && ModeMenu == 1) {		//総監司令
			page = 9;
			LabelL = main.AppData.softLabels_[page];
			page = 3;
			LabelR = main.AppData.softLabels_[page];
		} else {
			page = 3;
			LabelR = main.AppData.softLabels_[page];
		}
		// The last labels are cached in SoftLabel1 and SoftLabel2, so SetSoftLabel runs only when
		// a label really changes.
		if( LabelL.Equals(SoftLabel1) && LabelR.Equals(SoftLabel2)) { return; }

		SetSoftLabel( LabelL , LabelR ,  null , null ); //ソフトキー割り当て更新。
		SoftLabel1 = LabelL;
		SoftLabel2 = LabelR;
	}

	/// <summary>
	/// First finds the highest job level per job type over own staff slots from index 1 up,
	/// skipping negative (empty) slots. Job types and ZyanruJobPoint values must stay below 10 to
	/// fit tmp_jobpointindex.
	/// </summary>
	public void CheckZyanruUnlock()  {
		int i,j;
		int tmp_index = 0;
		int[] tmp_zyanruindex = new int[ZyanruMax];
		int[] tmp_jobpointindex = new int[10];
		for(i=1;i<KaishaZisyaMax;i++)	{
			if(ZisyaSyain[i]>=0)	{
				for(j=0;j<JobTypeMax;j++)	{
					if(SyainJobLevel[ZisyaSyain[i]][j] > 0)	{
						if(tmp_jobpointindex[j] < SyainJobLevel[ZisyaSyain[i]][j])	{
							tmp_jobpointindex[j] = SyainJobLevel[ZisyaSyain[i]][j];
						}
					}
				}
			}
		}
		for(i=0;i<ZyanruMax;i++)	{
			int count = 0;
			// An entry whose point and level are both 0 has no requirement.
			if(ZyanruJobPoint[i] == 0 && ZyanruJobLevel[i] == 0)	{
				count++;
			}
			else if(tmp_jobpointindex[ZyanruJobPoint[i]] >= ZyanruJobLevel[i])	{
				count++;
			}
			// The break stops at the first qualifying entry still at state 0 or 1, so tmp_index is
			// at most 1 and only one entry moves to state 2 per call.
			if((ZyanruEnabled[i] <= 1) && (count >= 1))	{
				tmp_zyanruindex[tmp_index++] = i;
				ZyanruEnabled[i] = 2;
				break;				//1つだけ増加させる
			}
		}
		if(tmp_index > 0)	{
			for(i=0;i<tmp_index;i++)	{
				AddMessage( bririlin.unity.util.StringUtil.Replace(MyFormBase.LT("ｼﾞｬﾝﾙ『<0>』増加") , ZyanruName[tmp_zyanruindex[i]]) , 1);
			}
		}
	}
	/// <summary>
	/// Moves the first entry in state 1 to state 2, posts a category 2 message for it, and keeps a
	/// text for it in EduNewNaiyo.
	/// </summary>
	public void CheckNaiyoDiscovery()  {
		int i;
		int tmp_index = 0;
		int[] tmp_naiyoindex = new int[NaiyoMax];
		for(i=0;i<NaiyoMax;i++)	{
			if(NaiyoEnabled[i] == 1) {
				tmp_naiyoindex[tmp_index++] = i;
				NaiyoEnabled[i] = 2;
				break;				//1つだけ増加させる
			}
		}
		if(tmp_index > 0)	{
			for(i=0;i<tmp_index;i++)	{
				AddMessage( bririlin.unity.util.StringUtil.Replace(MyFormBase.LT("内容 <0> 発見") , NaiyoName[tmp_naiyoindex[i]]) , 2);
			}
			EduNewNaiyo = bririlin.unity.util.StringUtil.Replace(MyFormBase.LT("内容『<0>』を新発見!!") , NaiyoName[tmp_naiyoindex[0]]);
		}
	}

	/// <summary>
	/// Index -1 stands for the player's own company, so KaishaName is returned.
	/// </summary>
	public String MakerName( int TIndex )
	{
		String RetName = "";
		if( TIndex == -1 ) {
			RetName = KaishaName;
		} else {
			RetName = MakerName_[TIndex];
		}
		return RetName;
	}
	
	public int ParaData(int TSyain , int TPara )
	{
		return ParaData( TSyain , TPara , SyainJobType[TSyain] );
	}
	public int ParaData(int TSyain , int TPara , int TJobType )
	{
		return ParaData(TSyain, TPara, TJobType, 0);
	}
	/// <summary>
	/// Base is the raw value scaled by the job type's percent, for example 150*80/100 = 120. When
	/// the staff member's match value equals the job type's point, values 1 to 9 add 10–50% of raw
	/// parameters. With match 8 and TPara 0 that adds 150*30/100 = 45, giving 165. TPara must be
	/// 0–3.
	/// </summary>
	public int ParaData(int TSyain , int TPara , int TJobType, int TPlus )
	{
		int RetValue = 0;
		RetValue = SyainPara[TSyain][TPara] * JobTypeParaPer[TJobType][TPara] / 100;
		int[] ParaArray = new int[ 4 ];
		if( SyainJobMuchP[TSyain] == JobTypePoint[TJobType] ) {
			if( SyainJobMuchP[TSyain] == 1 ) {
				ParaArray[0] = SyainPara[TSyain][0] * 20 / 100;
			}
			if( SyainJobMuchP[TSyain] == 2 ) {
				ParaArray[1] = SyainPara[TSyain][1] * 20 / 100;
			}
			if( SyainJobMuchP[TSyain] == 3 ) {
				ParaArray[2] = SyainPara[TSyain][2] * 20 / 100;
			}
			if( SyainJobMuchP[TSyain] == 4 ) {
				ParaArray[3] = SyainPara[TSyain][3] * 20 / 100;
			}
			if( SyainJobMuchP[TSyain] == 5 ) {
				ParaArray[3] = SyainPara[TSyain][3] * 30 / 100;
			}
			if( SyainJobMuchP[TSyain] == 6 ) {
				ParaArray[0] = SyainPara[TSyain][0] * 20 / 100;
				ParaArray[1] = SyainPara[TSyain][1] * 20 / 100;
			}
			if( SyainJobMuchP[TSyain] == 7 ) {
				ParaArray[0] = SyainPara[TSyain][0] * 10 / 100;
				ParaArray[1] = SyainPara[TSyain][1] * 10 / 100;
				ParaArray[2] = SyainPara[TSyain][2] * 10 / 100;
				ParaArray[3] = SyainPara[TSyain][3] * 10 / 100;
			}
			if( SyainJobMuchP[TSyain] == 8 ) {
				ParaArray[0] = SyainPara[TSyain][0] * 30 / 100;
			}
			if( SyainJobMuchP[TSyain] == 9 ) {
				ParaArray[0] = SyainPara[TSyain][0] * 50 / 100;
			}
		}
		RetValue += ParaArray[TPara];
		RetValue += SyainEduPara[TSyain][TPara];
		RetValue += TPlus;
		// Education and TPlus are added before the clamp, so the result always lies in 1..999.
		if( RetValue < 1 ) {
			RetValue = 1;
		}
		if( RetValue > 999 ) {
			RetValue = 999;
		}
		return RetValue;
	}
	
	/// <summary>
	/// TMode 0 applies the ball's result, 1 only clears its timer and mode, and 2 does both and
	/// also zeroes every ParaTime flag.
	/// </summary>
	public void CallBallEnd( int t , int TMode )
	{
		if( TMode == 0 || TMode == 2 ) {
			if( HumanBallTime[t] > 0 ) {
				// Index 5 lowers KikakuPara[4], floored at 0, and adds one to KaishaData, plus one
				// more while EventCall[25] has charges, using one up.
				if( HumanBallIndex[t] == 5 ) {
					KikakuPara[4] -= HumanBallNumber[t];
					if( KikakuPara[4] < 0 ) {
						KikakuPara[4] = 0;
					}
					KaishaData ++;
					if( EventCall[25] > 0 ) {
						EventCall[25] --;
						KaishaData ++;
					}
					ParaTime[6][0] = 1;
				} else if( HumanBallIndex[t] == 6 ) {
					KaishaData += HumanBallNumber[t];
					ParaTime[6][0] = 1;
				} else {
					KikakuPara[ HumanBallIndex[t] ] += HumanBallNumber[t];
					ParaTime[ HumanBallIndex[t] ][0] = 1;
					// After the 999 cap, the value is further capped by the order's target in mode
					// 5, or by the new hardware values in modes 7 and 8.
					if( KikakuPara[ HumanBallIndex[t] ] > 999 ) {
						KikakuPara[ HumanBallIndex[t] ] = 999;
					}
					if(KikakuMode == 5)	{
						if( KikakuPara[ HumanBallIndex[t] ] > ZyuchuPara[ KikakuZyuchu ][ HumanBallIndex[t] ] ) {
							KikakuPara[ HumanBallIndex[t] ] = ZyuchuPara[ KikakuZyuchu ][ HumanBallIndex[t] ];
						}
					}
					else if(KikakuMode == 7 || KikakuMode == 8)	{
						if( KikakuPara[ HumanBallIndex[t] ] > KikakuNewHardPara[ HumanBallIndex[t] ] ) {
							KikakuPara[ HumanBallIndex[t] ] = KikakuNewHardPara[ HumanBallIndex[t] ];
						}
					}
				}
			}
		}
		if( TMode == 2 ) {
			for(int i=0;i<ParaTime.Length;i++)	{
				for(int j=0;j<ParaTime[0].Length;j++)	{
					ParaTime[i][j] = 0;
				}
			}
		}
		// This cap runs for every TMode, even when nothing was added.
		if( KaishaData > 999 ) {
			KaishaData = 999;
		}
		if( TMode == 1 || TMode == 2 ) {
			HumanBallTime[t] = 0;
			HumanBallMode[t] = 0;
		}
	}
	
	/// <summary>
	/// Weights 80/200 and 20/200 give 40% of the main parameter plus 10% of the other, each
	/// truncated apart. In mode 0, with values 200 and 100, that is 80+10 = 90. Modes outside 0–3
	/// return 0.
	/// </summary>
	public int CallNouryoku( int TSyainIndex , int TMode )
	{
		int RetValue = 0;
		if( TMode == 0 ) {
			RetValue += ParaData(TSyainIndex,0) * 80 / 200;
			RetValue += ParaData(TSyainIndex,1) * 20 / 200;
		} else if( TMode == 1 ) {
			RetValue += ParaData(TSyainIndex,0) * 20 / 200;
			RetValue += ParaData(TSyainIndex,1) * 80 / 200;
		} else if( TMode == 2 ) {
			RetValue += ParaData(TSyainIndex,0) * 20 / 200;
			RetValue += ParaData(TSyainIndex,2) * 80 / 200;
		} else if( TMode == 3 ) {
			RetValue += ParaData(TSyainIndex,0) * 20 / 200;
			RetValue += ParaData(TSyainIndex,3) * 80 / 200;
		}
		return RetValue;
	}

}
}
