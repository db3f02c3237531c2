/*
 * Holds the whole game state as static parallel arrays, together with the content tables, new-game
 * setup, office layout, frame loop, drawing and save/load for this partial form class. Init reads
 * system data and applies the settings, loads the shared images, then always runs NewGame. NewGame
 * calls GameDataInit, which resets counters and allocates fresh arrays, then ContentsInit, whose
 * Add* calls fill those arrays in a fixed order; only after that does it build the office with
 * CallHikkosi and place people with CallSyain. Each Update turns key changes into events, runs
 * MainProcess, and pushes a SubForm while a menu or window is open; Draw chooses a screen from
 * MainMode. LoadGameData overwrites the new game in place, so it needs the content tables already
 * loaded, and it rebuilds the unsaved waypoints with CallHikkosi mode 2.
 */
using System;
using UnityEngine;
using java.io;
using java.lang;
using bririlin.unity.io;
using bririlin.unity.util;
using Font = bririlin.unity.ui.Font;
using Image = bririlin.unity.ui.Image;
using Graphics = bririlin.unity.ui.Graphics;
using Canvas = bririlin.unity.ui.Canvas;
using SoundPlayer = bririlin.unity.ui.SoundPlayer;

namespace form{
	public partial class GameForm : MyFormBase{
		//////////////////////////////////////////////////
		// データ部（フィールド、定数、表、内容データ、ニューゲーム）
		//
		// 入口:
		//   NewGame()               起動時に Init が一度呼ぶ。ゲームの状態を作り直し、内容データ（ContentsInit）を読み、
		//                           事務所（CallHikkosi(0, 0)）、秘書、来客2人、最初の受注候補を用意して GameStart = GameInstall = 1 にする。
		//                           システムデータ（Kiroku*, SoundVolume など）は前に読んだものを残す。
		//   CallHikkosi(office, 0)  ニューゲーム：家具を作って並べ、通り道を作る
		//   CallHikkosi(office, 1)  引っ越し：家具を並べ直し、人を新しい事務所に置き直す
		//   CallHikkosi(office, 2)  ロードの後：通り道（TargetX/Y、セーブにない）だけ作る
		//
		// オブジェの種類（ObjecSyurui）と画像:
		//   1 人、2 椅子と背もたれ（imgBihin_[1]）、4 パソコン（imgBihin_[3]）、5+ 机（imgBihin_[2]）、imgBihin_[0] は部屋
		// 画像の名前（Resources）:
		//   bihin0～bihin2 部屋（事務所 0～2、240x240）、bihin3 椅子（64x14）、bihin4 机（96x24）、bihin5 パソコン（16x32）、
		//   event<n> イベントの絵（EventGChange(4, n)）、hard<n> ハードの絵（HardGraph 0～28）
		//////////////////////////////////////////////////

		#region 定数
		// 数値の代わりに書かれていた名前 (体験版の終わりの判定が使う)
		public const int CrossDendo = 32;
		/// <summary>
		/// Upper bound for face indices in the debug viewer; nothing else shown here reads it.
		/// </summary>
		public const int DebugFaceMax = 48;

		/// <summary>
		/// Mode values for GameLoad. Init passes LOAD_MODE_SYSTEM with slot 0, so the cross-save
		/// system data (launch count, volumes, records) is known before the first new game is
		/// built.
		/// </summary>
		public const int LOAD_MODE_SYSTEM = 0;
		public const int LOAD_MODE_GAME = 1;
		public const int RS_SIZE_SYSTEM = 1024;			// LoadSystemData が読む分（564バイト）より大きく
		/// <summary>
		/// Size counterpart of RS_SIZE_SYSTEM for the game-data record: 32768 bytes.
		/// </summary>
		public const int RS_SIZE_GAME = 32768;

		public const int TimeDayWidth = 500;			// 1週のコマ数（人は 1コマ 15 歩く：入口から席まで 200～300コマ、数日）
		public const int TimeWeekHanbai = 10;			// 1週の販売回数
		public const int HumanWidthDistan = 30;			// 通り道に着いたとみなす距離
		public const int HumanWidthNearDistan = 300;	// 目的地の近く
		public const int HumanRange = 30;				// 1コマに曲がれる角度
		/// <summary>
		/// This is a content number and is looked up through HardPointIndex, not used as a slot
		/// directly. LoadGameData and DrawInfo both go through HardPointIndex[MyHardPoint] to reach
		/// the hard that ContentsInit adds as number 15 with enabled value 3.
		/// </summary>
		public const int MyHardPoint = 15;				// 自社ハードのハード番号
		/// <summary>
		/// HiScoreSave compares TimeDay against GameEndYear * 48, which is 960 weeks. One year is
		/// 48 weeks here (12 months of 4 weeks).
		/// </summary>
		public const int GameEndYear = 20;				// 記録を取る最後の年
		public const int DDFloor = 0;					// 家具の絵（EventGChange(1, DDFloor + 3)）
		public const int DDBGM = 7;						// デバッグ：BGM の数
		public const int DDSE = 11;						// デバッグ：効果音の数

		// 配列の大きさ
		const int OBJEC_MAX = 64;
		/// <summary>
		/// Capacities of the parallel arrays that GameDataInit allocates. AddObjec, AddSyain,
		/// AddHard and CallSyain scan these arrays for a free slot and return -1 when none is left.
		/// A changed size takes effect at the next GameDataInit.
		/// </summary>
		const int HUMAN_MAX = 16;
		/// <summary>
		/// Second dimension of HumanAverageX/HumanAverageY. CallSyain zeroes all of these entries
		/// when it places a person.
		/// </summary>
		const int HUMAN_AVERAGE = 4;
		const int SYAIN_MAX = 100;
		/// <summary>
		/// Length of SyainPointIndex, which maps a person's content number to the slot AddSyain
		/// picked. The highest number that ContentsInit registers is 94, so 95 entries cover every
		/// one of them.
		/// </summary>
		const int SYAIN_POINT_MAX = 95;
		/// <summary>
		/// Matches the 25 hard entries ContentsInit registers (numbers 0 to 24). AddHard returns -1
		/// once every HardEnabled slot is nonzero.
		/// </summary>
		const int HARD_MAX = 25;
		/// <summary>
		/// 24 genres and 96 contents. These also match the "24_96_" header of the compatibility
		/// string and the 4*6 and 4*4*6 record counts written by SaveSystemData.
		/// </summary>
		const int ZYANRU_MAX = 24;
		const int NAIYO_MAX = 96;
		const int GAME_MAX = 32;
		const int HANBAI_MAX = 10;
		/// <summary>
		/// Number of weekly history entries kept for each sales slot in HanbaiWeekly, HanbaiChart
		/// and HanbaiEvent.
		/// </summary>
		const int HANBAI_WEEK = 8;
		const int ZYUCHU_MAX = 8;
		const int EVENT_MAX = 16;
		const int MESSAGE_MAX = 8;
		const int GAICHU_UP_MAX = 16;
		const int DEX_HUMAN_MAX = 32;
		#endregion

		#region 事務所・人・通り道
		/// <summary>
		/// Office drawables are stored as parallel arrays indexed by slot. A nonzero ObjecEnabled
		/// marks a slot as taken, and AddObjec hands out the first slot that is still zero.
		/// </summary>
		public static int[] ObjecEnabled;
		public static int[] ObjecVisible;
		/// <summary>
		/// Top-left screen position inside the 240x240 office square, before the ZX/ZY offset is
		/// added.
		/// </summary>
		public static int[] ObjecX;
		public static int[] ObjecY;
		/// <summary>
		/// Source top-left in the sprite sheet that ObjecImage picks for this kind.
		/// </summary>
		public static int[] ObjecCX;
		public static int[] ObjecCY;
		/// <summary>
		/// Source and destination size in pixels.
		/// </summary>
		public static int[] ObjecWX;
		public static int[] ObjecWY;
		/// <summary>
		/// Extra draw offset that DrawOffice adds to X/Y. AddObjec resets it to 0.
		/// </summary>
		public static int[] ObjecZX;
		public static int[] ObjecZY;
		/// <summary>
		/// Depth added to Y for sorting only. DrawOffice orders objects by Y+SY, so a larger SY
		/// draws an object later, in front of things at the same Y.
		/// </summary>
		public static int[] ObjecSY;
		/// <summary>
		/// Kind of object. 1 is a person drawn by DrawHuman; 2, 4 and 5+ are chair, PC and desk
		/// images chosen by ObjecImage.
		/// </summary>
		public static int[] ObjecSyurui;
		public static int[] ObjecAnime;
		/// <summary>
		/// For kind 1 this is the human slot whose face and body are drawn. CallHikkosi sets it to
		/// -1 for main chairs.
		/// </summary>
		public static int[] ObjecPoint;
		public static int[] ObjecUpDown;
		/// <summary>
		/// One past the highest slot ever used. DrawOffice scans only up to here when it rebuilds
		/// its order.
		/// </summary>
		public static int ObjecMax;
		public static int ObjecIndex;
		/// <summary>
		/// Set to 1 whenever slots are added, removed or loaded. DrawOffice then rebuilds its list
		/// of enabled slots and clears the flag.
		/// </summary>
		public static int ObjecRefresh;
		public static int OfficeObjecMax;
		public static int[] OfficeObjecList;
		/// <summary>
		/// Object slots per seat 0 to 8. CallHikkosi fills chairs and backrests for every seat, but
		/// desks and PCs only for seats 1 to 8.
		/// </summary>
		public static int[] DeskObjec;
		public static int[] ChairMainObjec;
		public static int[] ChairSubObjec;
		public static int[] PCObjec;
		/// <summary>
		/// Staff slot seated at each seat, or -1 for a free seat. CallSyain's removal path writes
		/// -1 back.
		/// </summary>
		public static int[] DeskSyain;
		public static int DeskMoto;
		public static int DeskSaki;
		public static int KaishaDesk;
		public static int KaishaChair;
		public static int KaishaPC;
		/// <summary>
		/// Current office 0 to 2. LoadGameData passes it to CallHikkosi mode 2 to rebuild the
		/// waypoints.
		/// </summary>
		public static int KaishaOffice;
		/// <summary>
		/// Usable seats in the current office: 5, 7 or 9, set by CallHikkosi. It also bounds
		/// CallSyain's search for a free seat.
		/// </summary>
		public static int KaishaZisyaMax;
		/// <summary>
		/// Waypoint coordinates indexed by waypoint number 0 to 101, filled from OfficeTarget by
		/// CallHikkosi. They are not saved.
		/// </summary>
		public static int[] TargetX;
		public static int[] TargetY;

		/// <summary>
		/// Walking people, stored as parallel arrays by human slot. CallSyain links each one to a
		/// staff slot (HumanSyain) and an object slot (HumanObjec), and ObjecPoint links that
		/// object back to the human.
		/// </summary>
		public static int[] HumanEnabled;
		public static int HumanMax;
		public static int HumanIndex;
		/// <summary>
		/// Object slot that draws this human. The removal path in CallSyain frees it through
		/// ObjecEnabled.
		/// </summary>
		public static int[] HumanObjec;
		public static int[] HumanSyain;
		public static int[] HumanZisya;
		public static int[] HumanSyurui;
		public static int[] HumanVisitor;
		public static int[] HumanFaceG;
		public static int[] HumanBodyG;
		public static int[] HumanStop;
		public static int[] HumanMode;
		public static int[] HumanMeetMode;
		public static int[] HumanMeetSyain;
		public static int[] HumanRequestMax;
		public static int[] HumanTime;
		public static int[] HumanWalkLong;
		public static int[] HumanSitChair;
		public static int[] HumanReaction;
		public static int[] HumanWait;
		/// <summary>
		/// Waypoint numbers in TargetX/Y. CallSyain starts both at 100, and NewGame then sets the
		/// secretary's goal to seat 0 and the visitors' current point to 101.
		/// </summary>
		public static int[] HumanNowPoint;
		public static int[] HumanGoalPoint;
		public static int[] HumanTairyoku;
		public static int[] HumanGoHome;
		public static int[] HumanDevProcess;
		public static int[] HumanBallTime;
		public static int[] HumanBallMode;
		public static int[] HumanBallIndex;
		public static int[] HumanBallNumber;
		public static int[] HumanFukiTime;
		public static int[] HumanFukiIndex;
		public static int[] HumanX;
		public static int[] HumanY;
		public static int[] HumanPX;
		public static int[] HumanPY;
		public static int[] HumanDegree;
		public static int[] HumanAnime;
		public static int[] HumanState;
		/// <summary>
		/// HUMAN_AVERAGE entries per human, zeroed on placement and saved with the human record.
		/// </summary>
		public static int[][] HumanAverageX;
		public static int[][] HumanAverageY;
		public static int HumanKaburanai;
		/// <summary>
		/// Staff slot sitting at each seat, or -1. CallSyain takes the first -1 below
		/// KaishaZisyaMax, and removal writes -1 back through HumanZisya.
		/// </summary>
		public static int[] ZisyaSyain;
		public static int[] ZisyaYoyakuHonou;
		public static int ZisyaIndex;
		/// <summary>
		/// Human slots of the two visitors created by NewGame. LoadGameData also uses them to reach
		/// the visitors' staff slots and restore their names and looks.
		/// </summary>
		public static int[] VisitorHuman;
		public static int[] VisitorMode;
		public static int[] VisitorTime;

		/// <summary>
		/// Up to four conversation characters. ContentsInit registers entry 0.
		/// </summary>
		public static string[] KaiwaHumanSetName;
		public static int[] KaiwaHumanSetFaceG;
		public static int[] KaiwaHumanSetBodyG;
		public static int KaiwaHumanSetMax;
		public static int KaiwaHumanSetIndex;
		/// <summary>
		/// 25 rows of 14 values, appended by AddBodyFace.
		/// </summary>
		public static int[][] BodyFace;
		public static int BodyFaceMax;
		/// <summary>
		/// Speech-balloon source rectangles. ContentsInit stacks 45 entries vertically, FUKI_HEIGHT
		/// apart, and DrawFukidashi draws each one FukiWX+24 wide.
		/// </summary>
		public static int[] FukiCX;
		public static int[] FukiCY;
		public static int[] FukiWX;
		public static int FukiMax;
		#endregion

		#region 社員・職種・募集・研修・外注
		/// <summary>
		/// Staff slot state: -1 is a free slot (AddSyain takes these), 1 is registered but not in
		/// the office, and 2 is placed in the office by CallSyain; removal sets it back to 1.
		/// </summary>
		public static int[] SyainEnabled;
		public static int SyainMax;
		public static int SyainIndex;
		/// <summary>
		/// SyainPoint maps slot to content number, and SyainPointIndex maps content number back to
		/// slot. NewGame uses the reverse map to find the secretary (0) and the visitors (88 and
		/// 89).
		/// </summary>
		public static int[] SyainPoint;
		public static int[] SyainPointIndex;
		public static int[] SyainSyurui;
		public static string[] SyainName;
		public static string[] SyainMiniName;
		/// <summary>
		/// Stored as sbyte. CallSyain copies them into the int HumanFaceG/HumanBodyG when it places
		/// the person.
		/// </summary>
		public static sbyte[] SyainFaceG;
		public static sbyte[] SyainBodyG;
		public static int[] SyainBosyuPoint;
		public static int[] SyainKyuryo;
		public static int[] SyainKeiyaku;
		public static int[] SyainSpeed;
		/// <summary>
		/// Stored as ten times the content value (a 50 in ContentsInit becomes 500). CallSyain
		/// copies it into HumanTairyoku.
		/// </summary>
		public static int[] SyainTaikyu;
		/// <summary>
		/// Five abilities per person. AddSyain sets the fifth column to 50 for everyone, and
		/// SyainEduPara has the same shape.
		/// </summary>
		public static int[][] SyainPara;
		public static int[][] SyainEduPara;
		public static int[] SyainSuperMax;
		public static int[] SyainJobType;
		public static int[] SyainJobMuchP;
		/// <summary>
		/// One level per job type (8). AddSyain raises the entry for the person's own job to at
		/// least 1.
		/// </summary>
		public static int[][] SyainJobLevel;
		public static string[] SyainMemo;
		public static int[] SyainHuman;
		/// <summary>
		/// Seat index while placed, -1 otherwise. Removal clears it, and GameDataInit starts every
		/// entry at -1.
		/// </summary>
		public static int[] SyainZisya;
		public static int[] SyainMyDesk;
		public static int[] SyainGoalHome;
		public static int[] SyainHiyou;
		public static int[] KoyoList;
		public static int KoyoListMax;
		public static int KoyoSyainIndex;
		public static int KaikoMode;

		/// <summary>
		/// Eight job types, appended in ContentsInit order by AddJobType.
		/// </summary>
		public static int[] JobTypePoint;
		public static string[] JobTypeName;
		/// <summary>
		/// Six values per job type, taken from TLevel0 to TLevel5 in AddJobType.
		/// </summary>
		public static int[][] JobTypeLevel;
		public static int[][] JobTypeParaPer;
		public static int JobTypeMax;
		/// <summary>
		/// [job][step][ability], 8 x 4 x 4. AddJobLevel fills it one step at a time in call order.
		/// </summary>
		public static int[][][] JobLevelPoint;
		public static int JobLevelMax;
		public static int[] JobList;
		public static int JobListMax;
		public static int[] LevelUpData;
		public static int LevelSuperUp;

		/// <summary>
		/// Recruiting methods, six slots, appended by AddBosyu in ContentsInit order.
		/// </summary>
		public static string[] BosyuName;
		public static int[] BosyuEnabled;
		public static int[] BosyuHiyou;
		public static int[] BosyuDay;
		public static string[] BosyuMemo;
		public static int BosyuMax;
		public static int BosyuIndex;
		public static int BosyuKetteiIndex;
		public static int BosyuKetteiDay;

		/// <summary>
		/// Trainings, 16 slots. The slot follows call order, not the number in EduPoint.
		/// </summary>
		public static int[] EduPoint;
		public static int[] EduOffice;
		public static string[] EduName;
		public static int[] EduGraph;
		public static int[] EduHiyou;
		public static int[] EduSuperRnd;
		/// <summary>
		/// Five gain/cap pairs per training, filled in parameter order by AddEdu.
		/// </summary>
		public static int[][] EduPlus;
		public static int[][] EduPMax;
		public static int EduMax;
		public static int EduIndex;
		public static string EduNewNaiyo;

		/// <summary>
		/// Outsourcing firms, 16 slots, appended by AddGaichu.
		/// </summary>
		public static int[] GaichuNinki;
		public static string[] GaichuName;
		public static int[] GaichuHiyou;
		public static int[] GaichuKitai;
		public static int[] GaichuTimeido;
		public static string[] GaichuMemo;
		public static int GaichuMax;
		public static int GaichuSyurui;
		/// <summary>
		/// Animation slots for outsourcing bonuses, GAICHU_UP_MAX long.
		/// </summary>
		public static int[] GaichuUpY;
		public static int[] GaichuUpTime;
		public static int[] GaichuUpMode;
		public static int[] GaichuUpPara;
		public static int[] GaichuParaTime;
		public static int[] GaichuParaPlus;
		public static int GaichuUpEnd;
		public static string GaichuComment;
		public static int GaichuColorRed;
		public static int GaichuFuki;
		#endregion

		#region 開発（企画、ジャンル・内容、方向性、アイテム）
		/// <summary>
		/// State of the current development project. LoadGameData restores most of it, and
		/// DrawInfo's development panel reads KikakuMode, KikakuZyuchu, KikakuZyanru, KikakuNaiyo
		/// and the Sigoto counters.
		/// </summary>
		public static int KikakuMode;
		public static int KikakuSigotoNow;
		public static int KikakuSigotoMax;
		public static int KikakuHiyou;
		public static int KikakuHard;
		public static int KikakuZyanru;
		public static int KikakuNaiyo;
		public static int KikakuHousin;
		public static int KikakuCPU;
		public static int KikakuMedia;
		public static int KikakuKeitai;
		public static int KikakuProject;
		public static int KikakuStartDay;
		public static int KikakuSeries;
		public static int KikakuZyuchu;
		public static int KikakuNobitaZyuchu;
		public static int KikakuStopTime;
		public static int[] KikakuNewHardPara;
		public static int[] KikakuEventTime;
		public static int[] KikakuZenkaiTime;
		/// <summary>
		/// Seven values in ParaName order. DrawInfo shows the first four with icons and index 4 as
		/// the bug count.
		/// </summary>
		public static int[] KikakuPara;
		/// <summary>
		/// Three rows of three values, saved and loaded row by row.
		/// </summary>
		public static int[][] KikakuDevSyain;
		public static int[] KikakuItemTimeP;
		public static int KikakuRenzokuZyanru;
		public static int KikakuRenzokuNaiyo;
		public static int KikakuRenzokuSyain;
		public static int KikakuDevelop;
		public static int KikakuUpEnd;
		public static int KikakuUpKaisu;
		public static int KikakuUpMode;
		public static int KikakuUpNext;
		public static int KikakuUpPara;
		public static int KikakuUpPower;
		public static int KikakuUpRizumu;
		public static int KikakuUpTime;
		public static int KikakuUpWait;
		public static int[] ParaHonou;
		public static int[][] ParaTime;
		public static int[] NewParaBest;
		public static int[] KaishaParaBest;
		public static int ChosenMode;
		public static int ChosenData;
		public static int ChosenHiyou;
		public static int ChosenPoint;
		public static int ChosenSuccessOK;
		public static int ChosenSuccessPer;
		public static int ChosenBomb;
		public static int[] CrossTen;
		public static string[] CrossText;

		/// <summary>
		/// Genre tables indexed by slot. ZyanruPointIndex maps a genre number to its slot, and
		/// ContentsInit adds the genres in number order.
		/// </summary>
		public static int[] ZyanruPoint;
		public static int[] ZyanruPointIndex;
		public static string[] ZyanruName;
		public static int[] ZyanruEnabled;
		public static int[] ZyanruHiyou;
		public static int[] ZyanruNinkiMoto;
		public static int[] ZyanruNinkiNow;
		public static int[] ZyanruSigoto;
		public static int[] ZyanruJobPoint;
		public static int[] ZyanruJobLevel;
		/// <summary>
		/// Up to three direction indices (into HoukouName) per genre, with -1 for an unused entry.
		/// </summary>
		public static int[][] ZyanruNeedHoukou;
		public static int[] ZyanruLevel;
		public static int[] ZyanruHaveHoukou;
		public static int[] ZyanruListNinki;
		public static int ZyanruMax;
		public static int ZyanruIndex;
		public static int[] NaiyoPoint;
		public static int[] NaiyoPointIndex;
		public static string[] NaiyoName;
		public static int[] NaiyoEnabled;
		public static int[] NaiyoHiyou;
		public static int[] NaiyoNinkiMoto;
		public static int[] NaiyoNinkiNow;
		public static int[] NaiyoSigoto;
		public static int[][] NaiyoPara;
		public static int[][] NaiyoNeedHoukou;
		public static int[] NaiyoLevel;
		public static int[] NaiyoHaveHoukou;
		public static int[] NaiyoListNinki;
		public static int NaiyoMax;
		public static int NaiyoIndex;
		/// <summary>
		/// Compatibility grade per [genre][content], filled by SetKumiZyanruNaiyo from the digit
		/// string.
		/// </summary>
		public static int[][] KumiZyanruNaiyo;
		/// <summary>
		/// Per [genre][content] values that the save stores as one signed byte each.
		/// </summary>
		public static int[][] KumiKakoZyanruNaiyo;
		/// <summary>
		/// Eight direction points, one per HoukouName entry.
		/// </summary>
		public static int[] HoukouPoint;
		public static int HoukouPointMax;
		public static int HoukouPointNow;
		public static int[] KaishaHoukouData;

		public static string[] HousinNameOLD;
		public static int[] HousinHiyou;
		public static string[] HousinMemo;
		public static int HousinMax;
		/// <summary>
		/// Items, 16 slots. ItemPointIndex maps an item number to its slot.
		/// </summary>
		public static int[] ItemPoint;
		public static int[] ItemPointIndex;
		public static int[] ItemDevMode;
		public static int[] ItemHeruka;
		public static int[] ItemHiyou;
		public static int[] ItemData;
		public static string[] ItemName;
		public static string[] ItemMemo;
		public static int[] ItemHave;
		public static int ItemMax;
		public static int ItemIndex;
		public static int ItemKounyuMax;
		public static int ItemRaikyakuRndGo;

		/// <summary>
		/// Hardware parts for the company's own console: 4 CPU, 5 media and 2 form-factor entries,
		/// appended in ContentsInit order.
		/// </summary>
		public static string[] CPUName;
		public static int[] CPUHiyou;
		public static int[] CPUDevPoint;
		public static int CPUMax;
		public static string[] MediaName;
		public static int[] MediaHiyou;
		public static int[] MediaDevPoint;
		public static int MediaMax;
		public static string[] KeitaiName;
		public static int[] KeitaiHiyou;
		public static int[] KeitaiDevPoint;
		public static int KeitaiMax;
		#endregion

		#region 発売したゲーム・販売・ファン・宣伝
		/// <summary>
		/// Released games, GAME_MAX slots. LoadGameData reads a full record only where GameEnabled
		/// is nonzero.
		/// </summary>
		public static int[] GameEnabled;
		public static int GameMax;
		public static int GameIndex;
		public static string[] GameTitle;
		public static int[] GameSyukka;
		public static int[] GameSeisaku;
		public static int[] GameUriage;
		/// <summary>
		/// Sales slot of each game, -1 when it is not on sale.
		/// </summary>
		public static int[] GameHanbai;
		public static int[] GameCrossTen;
		public static int[] GameNinki;
		public static int[] GameHard;
		public static int[] GameZyanru;
		public static int[] GameNaiyo;
		public static string[] GameHardName;
		public static int[] GameHardGraph;
		public static int[] GameDay;
		public static int[] GameTopChart;
		public static int[] GameSeriesTime;
		public static string[] GameSeriesMoto;
		public static int[] GameSeriesGame;
		public static int[] GameSeriesEnd;
		public static int[] GameProject;
		public static int[][] GamePara;
		public static int[] GameBestListGame;
		public static int[] GameDayListGame;
		/// <summary>
		/// Six rows of two values. LoadGameData fills only the first five rows.
		/// </summary>
		public static int[][] GameZinko;
		public static int[][] ZinkoHenka;
		public static int GameKakoZinko;
		public static int KaishaFanMax;
		public static int HenkaMode;
		public static int ZinkoBackForm;

		/// <summary>
		/// Ten sales slots. HanbaiGame holds the game index, or -1 for an empty slot, and
		/// LoadGameData reads the rest of a slot only when this is 0 or more.
		/// </summary>
		public static int[] HanbaiGame;
		public static int[] HanbaiTime;
		public static int[] HanbaiBonus;
		public static int[] HanbaiLong;
		public static int[] HanbaiMaxLong;
		public static int[] HanbaiNinkiLong;
		public static int[][] HanbaiWeekly;
		public static int[][] HanbaiChart;
		public static int[][] HanbaiEvent;
		public static short[] TGameUpDown_;
		public static int[] SyukkaList;
		/// <summary>
		/// 7 x 2 x 3 values, read back in nested index order.
		/// </summary>
		public static int[][][] SyusiList;

		/// <summary>
		/// Advertising options, 8 slots. AddSenden returns the slot so that AddSdKouka can fill
		/// that slot's fan tables.
		/// </summary>
		public static int[] SendenPoint;
		public static int[] SendenOffice;
		public static string[] SendenName;
		public static int[] SendenHiyou;
		public static int[] SendenBonusUpPer;
		public static int[] SendenKikakuTimeiUp;
		public static int[] SendenKikakuTimeiMax;
		/// <summary>
		/// [ad][age group 0-4][0 or 1] gain and cap, written pair by pair in AddSdKouka.
		/// </summary>
		public static int[][][] SendenZinkoPlus;
		public static int[][][] SendenZinkoMax;
		public static int SendenMax;
		public static int SendenIndex;
		#endregion

		#region ハード
		/// <summary>
		/// Hardware tables by slot. AddHard takes the first slot whose HardEnabled is 0 and records
		/// the number-to-slot link in HardPointIndex.
		/// </summary>
		public static int[] HardPoint;
		public static int[] HardPointIndex;
		public static string[] HardName;
		public static int[] HardMaker;
		public static int[] HardEnabled;
		/// <summary>
		/// Release and end dates counted in weeks from the start (48 per year). An end of -1 means
		/// the hard has no end date.
		/// </summary>
		public static int[] HardYoteiDay;
		public static int[] HardEndDay;
		public static int[] HardNinki;
		public static int[] HardUpNinki;
		public static int[] HardSigoto;
		public static int[] HardSyukka;
		public static int[] HardLicenseNedan;
		/// <summary>
		/// Nonzero when the company holds the license. NewGame grants slot 0 from the start.
		/// </summary>
		public static int[] HardLicenseHave;
		public static int[] HardGraph;
		public static int[] HardKaihatuhi;
		public static int[] HardHiyouKeisu;
		public static int[] HardLiceSaiko;
		public static int[] HardLiceHatubai;
		public static int[] HardLiceShikin;
		public static int[] HardDevelop;
		public static int[] HardDay;
		public static int HardMax;
		public static int HardIndex;
		public static int[] HardList;
		public static int HardListMax;
		public static int HardHappyouHand;
		public static string HardHappyouMemo;
		public static int HardHappyouMode;
		public static int HardHappyouOpen;
		/// <summary>
		/// Maker names, 16 slots, appended by AddMaker.
		/// </summary>
		public static string[] MakerName_;
		public static int MakerMax;
		public static int MyHardEnabled;
		public static int MyHardHanbai;
		public static int MyHardNinkiLong;
		public static int MyHardBonus;
		public static int MyHardNinki;
		public static int MyHardLong;
		public static int MyHardKingaku;
		public static int MyHardMaxSyukka;
		public static int KaishaHardMax;
		#endregion

		#region 受注
		/// <summary>
		/// Contract job templates, 16 slots. AnkenPointIndex maps a job number to its slot.
		/// </summary>
		public static int[] AnkenPoint;
		public static int[] AnkenPointIndex;
		public static string[] AnkenName;
		public static int[] AnkenHousyu;
		public static int[] AnkenGetData;
		public static int[] AnkenSimekiri;
		public static int[] AnkenNokoriDay;
		public static int[] AnkenNextDay;
		public static int[] AnkenFace;
		public static int[] AnkenBody;
		public static int[][] AnkenPara;
		public static int[] AnkenOffice;
		public static string[] AnkenMemo;
		public static int[] AnkenKaisu;
		public static int AnkenMax;
		/// <summary>
		/// Active contract offers, ZYUCHU_MAX slots. LoadGameData reads the details of a slot only
		/// when ZyuchuEnabled is nonzero.
		/// </summary>
		public static int[] ZyuchuEnabled;
		public static int[] ZyuchuAnken;
		public static int[] ZyuchuHousyu;
		public static int[] ZyuchuSimekiri;
		public static int[] ZyuchuSimeNobi;
		public static int[] ZyuchuNokoriDay;
		public static int[][] ZyuchuPara;
		public static int ZyuchuMax;
		public static int ZyuchuIndex;
		#endregion

		#region 会社・暦・記録・賞・ゲームデックス
		public static string KaishaName;
		public static int Shikin;
		public static int KaishaNinki;
		public static int KaishaData;
		public static int KaishaDendou;
		public static int KaishaProjectMax;
		public static int KaishaHatubai;
		/// <summary>
		/// Total sales are a long. All other money values here are int.
		/// </summary>
		public static long KaishaUriage;
		public static string KaishaBestGameName;
		public static int KaishaBestGameHonsu;
		/// <summary>
		/// Ten best-seller entries. KaishaBestProject starts at -1.
		/// </summary>
		public static string[] KaishaBestName;
		public static int[] KaishaBestHonsu;
		public static int[] KaishaBestProject;
		public static int BestListMax;
		/// <summary>
		/// Elapsed weeks. DrawOffice shows year TimeDay/48+1, month TimeDay/4 - year*12 + 1 and
		/// week TimeDay%4+1.
		/// </summary>
		public static int TimeDay;
		public static int TimeHour;
		public static int GameSpeed;
		/// <summary>
		/// Award candidates, 64 slots. ContentsInit adds the built-in ones and records their count
		/// in TaisyoMotoCorpMax.
		/// </summary>
		public static string[] TaisyoCorpName;
		public static string[] TaisyoCorpMaker;
		public static int TaisyoCorpMax;
		public static int TaisyoMotoCorpMax;
		public static int[] TaisyoZyusyoMax;
		/// <summary>
		/// Five award categories with five past winners each (name and year), plus a count per
		/// category.
		/// </summary>
		public static string[][] TaisyoZyusyoName;
		public static int[][] TaisyoZyusyoYear;
		/// <summary>
		/// Winner of each award category. A value of 0 or more is a game index; a negative n means
		/// TaisyoCorpName[-n-1].
		/// </summary>
		public static int[] DexZyusyoGame;
		public static int DexTaisyoMode;
		public static int DexPanelMode;
		public static int DexPanelTime;
		public static int DexIndex;
		public static int DexGuest;
		public static int DexSaikoTime;
		public static int GameDexHuman;
		public static int GameDexSaiko;
		public static int GameDexNinki;
		public static int GameDexTimeido;
		public static int GameDexTime;
		public static int GameDexEndTime;
		public static int[] GameDexSpot;
		public static int HumanDexMax;
		/// <summary>
		/// Expo visitors, DEX_HUMAN_MAX slots. Positions are in tenths of a pixel, so DrawDex
		/// divides them by 10.
		/// </summary>
		public static int[] HumanDexX;
		public static int[] HumanDexY;
		public static int[] HumanDexPX;
		public static int[] HumanDexPY;
		public static int[] HumanDexMode;
		public static int[] HumanDexTime;
		public static int[] HumanDexSpot;
		public static int[] HumanDexWalk;
		public static int[] HumanDexAnime;
		public static int[] HumanDexDegree;
		public static int[] HumanDexFaceG;
		public static int[] HumanDexBodyG;
		public static int[] HumanDexFukiIndex;
		public static int[] HumanDexFukiTime;
		#endregion

		#region システムデータ（セーブをまたぐ、LoadSystemData が読む）
		/// <summary>
		/// These fields survive GameDataInit: they are initialised at declaration and only changed
		/// by system-data load and save, so a new game keeps them.
		/// </summary>
		public static int SaveVersion;
		public static int ResourceVersion;
		/// <summary>
		/// Summary of the manual save slot, stored in the system data so the continue screen can
		/// show it without opening the slot.
		/// </summary>
		public static int KirokuLoadGame;
		public static string KirokuLoadGameName = "";
		public static int KirokuLoadGameDay;
		public static long KirokuLoadGameMoney;
		/// <summary>
		/// Summary of the weekly autosave, written by AutoSave just before the save itself.
		/// </summary>
		public static int KirokuLoadAuto;
		public static string KirokuLoadAutoName = "";
		public static int KirokuLoadAutoDay;
		public static long KirokuLoadAutoMoney;
		/// <summary>
		/// Launch counter. Init treats 0 as the first run and applies the default volume.
		/// </summary>
		public static int KidouKaisuu;
		public static int[] SoundVolume = new int[2];			// 0 BGM, 1 効果音（0～5）
		public static string[] KirokuName = { "", "" };
		public static int[] KirokuSuzi = new int[2];			// 0 最高販売数、1 20年までの最高資産
		public static int[] KirokuTouroku = new int[2];
		public static int KirokuHoukouPoint;
		/// <summary>
		/// 24 and 96 entries, the same counts that SaveSystemData writes (4*6 and 4*4*6).
		/// </summary>
		public static int[] KirokuZyanruLevel = new int[ZYANRU_MAX];
		public static int[] KirokuNaiyoLevel = new int[NAIYO_MAX];
		#endregion

		#region イベント・ニュース・会話
		/// <summary>
		/// Event queue, EVENT_MAX slots, saved as mode/temp/temp2 triples.
		/// </summary>
		public static int[] EventMode;
		public static int[] EventTemp;
		public static int[] EventTemp2;
		public static int EventMax;
		/// <summary>
		/// 80 event flags, saved in full.
		/// </summary>
		public static int[] EventCall;
		public static int EventSuzi;
		public static int EventSuzi2;
		/// <summary>
		/// Talk records stored as shorts: 20 for help, 64 for news.
		/// </summary>
		public static short[] HelpTalk;
		public static short[] NewsTalk;
		public static string NewsTitle;
		public static int NewsMode;
		public static int NewsNextMode;
		/// <summary>
		/// Two refresh flags. NewGame and LoadGameData set [1] so the office pictures are loaded on
		/// the first frame.
		/// </summary>
		public static int[] RefreshEvent;
		public static int EventActionMode;
		public static int EventGraphic;
		public static int[] EventGraphAnime;
		public static int EventHyouzyou;
		public static int EventJumpPower;
		public static int EventJumpY;
		public static int EventModoriForm;
		public static int EventNextGraph;
		public static int EventNextLoad;
		public static int EventNextShikin;
		public static int EventNextShikinMode;
		public static int EventStringCenter;
		public static int EventTextTime;
		public static int EventYesNo;
		/// <summary>
		/// Eight notice slots. DrawOffice shows only slot 0.
		/// </summary>
		public static string[] MessageText;
		public static int[] MessageTime;
		public static int[] MessageMaxTime;
		public static int[] MessageGraph;
		/// <summary>
		/// Up to 80 lines of conversation text.
		/// </summary>
		public static string[] KaiwaLine;
		public static int KaiwaMax;
		public static int KaiwaPage;
		public static int KaiwaTime;
		public static string KaiwaName;
		public static int KaiwaFaceG;
		public static int KaiwaBodyG;
		public static int KaiwaMoforiForm;
		public static int KaiwaNextAction;
		public static int KaiwaNextNews;
		public static int KaiwaNextShikin;
		public static int KaiwaNextShikinMode;
		public static int ZyanruNaiyoNextCheck;
		#endregion

		#region 画面・メニュー・キー
		/// <summary>
		/// Nonzero when a window is open. Update then hands control to a SubForm, and 101 is the
		/// continue-from-save window that Init opens.
		/// </summary>
		public static int ModeForm;
		public static int ModeFormBack;
		public static int ModeFormZenkai;
		public static int ModeMenu;
		public static int ModeCaption;
		public static int ModeNoAlpha;
		/// <summary>
		/// Screen selector for Draw: 3 is the hardware/award hall, 4 is the expo, and any other
		/// value draws the office.
		/// </summary>
		public static int MainMode;
		public static int MainModeZenkai;
		public static int MenuSubY;
		public static int MenuSubTime;
		public static int[] MenuTime;
		public static int StatusX;
		public static int StatusY;
		public static int FormX;
		public static int FormY;
		public static int FormPageNow;
		public static int FormTime;
		public static int FormTime2;
		public static int FormUnload;
		public static int[] FormStatusX;
		public static int[] FormStatusY;
		public static int[] FormPageX;
		public static int[] FormPageY;
		public static int YesNoX;
		public static int YesNoX_;
		public static int[] List;
		public static int ListMax;
		public static int HelpX;
		public static int PaintNow;
		/// <summary>
		/// Which name-entry panel SetPanel opens: 1 company, 2 game title, otherwise hardware. The
		/// panel callback resets it to 0.
		/// </summary>
		public static int PanelMode;
		/// <summary>
		/// Rotating info bar. InfoMode/InfoList hold one entry per slot (0 development, 1 sales
		/// slot, 2 company, 3 own hardware), and InfoTime/InfoKeyFlag drive the slide.
		/// </summary>
		public static int InfoIndex;
		public static int InfoMax;
		public static int[] InfoMode;
		public static int[] InfoList;
		public static int InfoLock;
		public static int InfoTime;
		public static int InfoKeyFlag;
		public static string SoftLabel1;
		public static string SoftLabel2;
		public static string KisyuName;
		/// <summary>
		/// Online ranking paging state used by Rank.
		/// </summary>
		public static int NetMode;
		public static int NetPage;
		public static int NetPageNow;
		public static int NetPageNext;
		public static int NetPageZibun;
		public static int NetPageOnZibun;
		public static int NetPageBackNow;
		public static int NetPageBackNext;
		public static int NetPageBackZibun;
		public static int NetTime;
		public static int ScratchChangeMode;

		/// <summary>
		/// Key handling state. KeyAnimeT also drives blink and pose timing in DrawHappyou and
		/// DrawDex (changes every 6 ticks).
		/// </summary>
		public static int KeyFlag;
		public static int KeyTime;
		public static int KeyPress;
		public static int KeyRunOK;
		public static int[] KeyDown;
		public static int KeyNext107;
		public static int KeyAnimeT;
		public static int ScratchpadKeyDown;
		#endregion

		#region システム・音・画像
		/// <summary>
		/// Current and next BGM and sound-effect bookkeeping.
		/// </summary>
		public static int SoundBGM;
		public static int SoundNextBGM;
		public static int sound_id;
		public static int sound_type;
		public static int se_happy_start;
		public static long se_happy_time;
		public static int se_sad_start;
		public static long se_sad_time;
		/// <summary>
		/// Both are set to 1 by NewGame and LoadGameData once a playable state exists.
		/// </summary>
		public static int GameStart;
		public static int GameInstall;
		public static int GameDownload;
		public static int sleepWait_;
		public static int DDCount;
		/// <summary>
		/// Shared drawing resources. Init loads the main sheets once, and the hardware and office
		/// pictures are loaded on demand by SetImage_Hardware and EventGChange.
		/// </summary>
		public static Font font = new Font();
		public static Image imgMain;
		public static Image imgMain2;
		public static Image imgEvent;
		public static Image imgInterface;
		public static Image imgJobType;
		public static Image[] imgHard = new Image[29];			// ハードの絵（自社ハードは 25～28）
		/// <summary>
		/// One entry per imgHard slot.
		/// </summary>
		public static int[] imgHardware_list = new int[29];
		public static Image[] imgBihin_ = new Image[4];		// 0 部屋、1 椅子、2 机、3 パソコン

		/// <summary>
		/// Lock objects for conversation and key-event code in other parts of this partial class.
		/// </summary>
		object AddKaiwa_lock = new object();
		object SubKeyEvent_lock = new object();
		int load_TMode;
		/// <summary>
		/// Set to 1 to request a share window. Update consumes it and pushes the window instead of
		/// running the frame.
		/// </summary>
		public int twitted_;
		public bool bottomBarScrollMode_;
		/// <summary>
		/// Touch surface instance that the drawing code registers touch areas on.
		/// </summary>
		public surface.GameView touchPanel_ = surface.GameView.GetInstance();
		#endregion

		#region デバッグ
		/// <summary>
		/// Debug switches and cursors; GameDataInit zeroes the scalar ones.
		/// </summary>
		public static int[] DebugMode;
		public static int[] DM_On;
		public static int DebugBackForm;
		public static int DebugBodyIndex;
		public static int DebugEventX;
		public static int DebugFaceIndex;
		public static int DebugFormY;
		public static int DebugHikkosiX;
		public static int DebugHumanDirec;
		public static int DebugHumanMode;
		public static int DebugKumiFormY;
		public static int DebugKumiX;
		public static int DebugKumiY;
		public static int DebugNextDendo;
		public static int DebugStatusY;
		public static int DebugTargetPaint;
		public static int DebugVisKage;
		public static int DebugVisNumber;
		public static int DebugVisSyurui;
		public static int DebugZougakuX;
		#endregion

		#region 表
		// 三角関数の表：sintbl[k] = 100 sin(1.5k°)、costbl[k] = 100 cos(1.5k°)、atantbl[y, x] = atan2(y, x)（4096 で一周）
		public static int[] sintbl = MakeSinTable(0);
		/// <summary>
		/// Cosine comes from the sine builder with a 90 degree phase, so costbl[0] = 100 and
		/// costbl[60] = 0.
		/// </summary>
		public static int[] costbl = MakeSinTable(90);
		/// <summary>
		/// Quadrant-one angle table for small integer steps. For example atantbl[1,1] = 512 and
		/// atantbl[5,0] = 1024, a quarter turn.
		/// </summary>
		public static int[,] atantbl = MakeAtanTable();

		/// <summary>
		/// Builds 240 entries at 1.5 degree steps, which covers 360 degrees, scaled by 100 and
		/// rounded. For example, k = 60 is 90 degrees, which gives 100 for phase 0 and 0 for phase
		/// 90.
		/// </summary>
		static int[] MakeSinTable(int TDegree) {
			int[] table = new int[240];
			for (int k = 0; k < table.Length; k++) {
				// Rounding away from zero makes negative values mirror positive ones: k = 20 (30
				// degrees) gives 50 and k = 140 (210 degrees) gives -50.
				table[k] = (int)Math.Round(100 * Math.Sin((k * 1.5 + TDegree) * Math.PI / 180), MidpointRounding.AwayFromZero);
			}
			return table;
		}

		/// <summary>
		/// Uses only non-negative x and y from 0 to 15, so every value lies between 0 and 1024
		/// (4096 units per full turn). For example atan2(1,1) = pi/4 becomes 512.
		/// </summary>
		static int[,] MakeAtanTable() {
			int[,] table = new int[16, 16];
			for (int y = 0; y < 16; y++) {
				for (int x = 0; x < 16; x++) {
					table[y, x] = (int)Math.Round(Math.Atan2(y, x) * 4096 / (2 * Math.PI), MidpointRounding.AwayFromZero);
				}
			}
			return table;
		}

		// 座席の位置（事務所ごと、座席 0～8 の、座った人の絵の左上。使わない座席は 0）
		public static int[][][] DeskZahyou = {
			new int[][] { new int[] { 19, 71 }, new int[] { 129, 74 }, new int[] { 92, 92 }, new int[] { 166, 93 }, new int[] { 129, 111 },
				new int[] { 0, 0 }, new int[] { 0, 0 }, new int[] { 0, 0 }, new int[] { 0, 0 } },
			new int[][] { new int[] { 17, 47 }, new int[] { 104, 70 }, new int[] { 62, 91 }, new int[] { 146, 91 }, new int[] { 104, 112 },
				new int[] { 206, 121 }, new int[] { 164, 142 }, new int[] { 0, 0 }, new int[] { 0, 0 } },
			new int[][] { new int[] { 193, 54 }, new int[] { 61, 48 }, new int[] { 19, 69 }, new int[] { 103, 69 }, new int[] { 61, 90 },
				new int[] { 163, 99 }, new int[] { 121, 120 }, new int[] { 205, 120 }, new int[] { 163, 141 } },
		};
		// 机：絵のy, 幅(向き1), 高さ, 幅(向き0), 幅(向き2), 向き2のx,y, 向き1のx,y, 向き0のx,y, 奥行き(向き1,2), 奥行き(向き0), 種類
		public static int[][] DeskImgData = {
			new int[] { 0, 32, 24, 32, 32, -17, 32, 1, 31, -17, 21, 16, 12, 0 },
		};
		// 椅子：絵のy, 幅(向き0), 高さ, 幅(向き1,2), 背もたれの幅,高さ, 背もたれのx,y, 向き2のx,y, 向き1のx,y, 向き0のx,y
		public static int[][] ChairImgData = {
			new int[] { 0, 16, 14, 16, 16, 12, 0, -8, 4, 18, -4, 18, 4, 24 },
		};
		// パソコン：絵のx, 絵のy(向き0), 幅, 高さ(向き0), 高さ(向き1), 向き1のx,y, 向き0のx,y, 奥行き(向き1), 奥行き(向き0)
		public static int[][] PCImgData = {
			new int[] { 0, 0, 16, 16, 16, 9, 21, -9, 5, 24, 22 },
		};
		// 通り道（事務所ごとに 番号, X, Y の並び）：0～8 座席、10 打ち合わせ、50～66 通路、100 入口、101 来客の待ち場所
		static int[][] OfficeTarget = {
			new int[] { 0, 2310, 1770, 1, 3460, 720, 2, 3460, 1460, 3, 4200, 720, 4, 4200, 1460, 10, 2940, 1040,
				50, 4780, 1090, 51, 4570, 1720, 52, 3100, 1720, 53, 2940, 1410, 54, 3100, 460, 55, 4570, 460,
				56, 3100, 1090, 57, 4570, 1090, 60, 2780, 1770, 66, 5350, 1090, 100, 6250, 1090, 101, 6250, 1090 },
			new int[] { 0, 1810, 1300, 1, 3130, 880, 2, 3130, 1720, 3, 3970, 880, 4, 3970, 1720, 5, 5170, 880, 6, 5170, 1720,
				10, 2770, 520, 50, 3520, 2360, 51, 4700, 1710, 53, 3420, 810, 54, 2770, 1300, 55, 2290, 1300,
				56, 4570, 1960, 57, 4570, 640, 58, 4220, 2300, 60, 4570, 1300, 61, 3520, 1830, 100, 3520, 4320, 101, 3520, 4320 },
			new int[] { 0, 3700, -320, 1, 2260, 880, 2, 2260, 1720, 3, 3100, 880, 4, 3100, 1720, 5, 4300, 880, 6, 4300, 1720,
				7, 5140, 880, 8, 5140, 1720, 10, 3550, 1080, 50, 2650, 1370, 51, 2890, 1800, 52, 3700, 2260, 53, 4500, 1890,
				54, 4830, 1410, 55, 4500, 1160, 56, 4010, 1360, 57, 3210, 1200, 58, 3520, 810, 59, 3700, 160, 60, 3700, 1300,
				61, 3920, 1820, 62, 3490, 1550, 63, 3860, 1140, 64, 3970, 840, 100, 3700, 4500, 101, 3700, 4500 },
		};
		// 歩く絵の列
		public static int[] WalkAnime = { 0, 2, 0, 3 };
		// 月ごとの購買の割合（1月～12月）
		public static int[] KoubaiMonth = { 110, 90, 100, 100, 95, 90, 110, 120, 95, 100, 105, 140 };
		// 方向性レベルごとの必要ポイント（レベル1～4）
		public static int[] ZyanruHoukouLevel = { 0, 10, 30, 60, 100 };
		/// <summary>
		/// Content directions use the same level thresholds as genres.
		/// </summary>
		public static int[] NaiyoHoukouLevel = { 0, 10, 30, 60, 100 };
		// 次の事務所への引っ越し費用（万円）
		public static int[] OfficeHikkosiHiyou = { 3000, 8000, 0 };
		// ゲームデックスの出展費用（ブースの大きさ 1～4）
		public static int[] DexHiyou = { 0, 300, 800, 2000, 5000 };
		// 賞金：デザイン賞、音楽賞、クソゲーム賞、準グランプリ、グランプリ
		public static int[] TaisyoSyokin = { 1000, 1000, -3000, 5000, 10000 };
		/// <summary>
		/// Seven names in KikakuPara order. Index 4 is the value DrawInfo labels as bugs.
		/// </summary>
		public static string[] ParaName = { "おもしろさ", "独創性", "グラフィック", "サウンド", "バグ", "期待度", "知名度" };
		/// <summary>
		/// Eight directions, matching the length of HoukouPoint and KaishaHoukouData. The direction
		/// values 0 to 7 given to AddZyanru and AddNaiyo index this list, and -1 means none.
		/// </summary>
		public static string[] HoukouName = { "可愛さ", "爽快さ", "手軽さ", "世界観", "リアルさ", "マニアック", "感動", "作りこみ" };
		// ロゴが砕ける演出の縦のずれ
		public int[][] TEv = { new int[] { 0, 2, 6, 12, 20, 29, 38, 45 } };
		#endregion

		/// <summary>
		/// Packs sequential calls into JobLevelPoint: JobLevelMax/4 is the job and JobLevelMax%4 is
		/// the step. The fifth call (JobLevelMax 4) lands in [1][0]. ContentsInit makes 32 calls,
		/// which exactly fills 8 jobs x 4 steps, so a 33rd call would throw an index error.
		/// </summary>
		public void AddJobLevel(int T0, int T1, int T2, int T3){
			JobLevelPoint[JobLevelMax / 4][JobLevelMax % 4][0] = T0;
			JobLevelPoint[JobLevelMax / 4][JobLevelMax % 4][1] = T1;
			JobLevelPoint[JobLevelMax / 4][JobLevelMax % 4][2] = T2;
			JobLevelPoint[JobLevelMax / 4][JobLevelMax % 4][3] = T3;
			JobLevelMax++;
		}
		/// <summary>
		/// Append helpers like this one write at the current count and then increment it. The
		/// arrays are sized in GameDataInit (4 CPUs, 5 media, 2 form factors), so an extra call
		/// throws.
		/// </summary>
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
		/// <summary>
		/// Appends to the four-entry conversation cast. The count is reset by GameDataInit.
		/// </summary>
		public void AddKaiwaHumanSet(string TName, int TFaceG, int TBodyG){
			KaiwaHumanSetName[KaiwaHumanSetMax] = TName;
			KaiwaHumanSetFaceG[KaiwaHumanSetMax] = TFaceG;
			KaiwaHumanSetBodyG[KaiwaHumanSetMax] = TBodyG;
			KaiwaHumanSetMax++;
		}
		/// <summary>
		/// Records the job in both directions: AnkenPointIndex[number] gives the slot and
		/// AnkenPoint[slot] gives the number. Numbers and the count must both stay below 16.
		/// </summary>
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
		/// <summary>
		/// Appends an award candidate. TaisyoMotoCorpMax is taken from the count once ContentsInit
		/// is done.
		/// </summary>
		public void AddTaisyoCorp(string TName, string TMaker){
			TaisyoCorpName[TaisyoCorpMax] = TName;
			TaisyoCorpMaker[TaisyoCorpMax] = TMaker;
			TaisyoCorpMax++;
		}
		/// <summary>
		/// Appends a balloon rectangle. ContentsInit calls it 45 times at y = k * FUKI_HEIGHT with
		/// width 24.
		/// </summary>
		public void AddFuki(int TCX, int TCY, int TWX){
			FukiCX[FukiMax] = TCX;
			FukiCY[FukiMax] = TCY;
			FukiWX[FukiMax] = TWX;
			FukiMax++;
		}
		/// <summary>
		/// Counts the humans already showing a balloon, then allows a new one when no limit is
		/// given (TFukiMax 0) or fewer than TFukiMax are showing. Since &amp;&amp; binds tighter
		/// than ||, TMode 1 sets the balloon even when the limit is reached or this human already
		/// has one. Example: limit 2 with two balloons up gives e = 2 and d = 0, so only TMode 1
		/// writes.
		/// </summary>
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
		/// <summary>
		/// Places the PC of seats 1 to 8 using a facing d from the local table. d picks the
		/// PCImgData columns: x offset 7-2d, y offset 8-2d, depth 10-d, source y row 1 + 3*d. For
		/// office 0, seat 1 (129,74) has d = 1, which gives columns 5 and 6 (9, 21), so the PC sits
		/// at (138,95) with depth 24.
		/// </summary>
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
		/// <summary>
		/// Positions the desks of seats 1 to 8 from DeskZahyou plus DeskImgData offsets chosen by
		/// facing, then lifts them 7 px (office 0) or 9 px (offices 1 and 2). The source x picks
		/// the facing in the sheet: facing 1 at 0, facing 0 at column 1, facing 2 at column 1 +
		/// column 3. Example: office 0, seat 1, facing 1 gives (129+1, 74+31-7) = (130,98) with
		/// depth 16 and width 32.
		/// </summary>
		public void CallDeskChange(int TOffice, int TDesk){
			for(int c = 1;c < 9;c++){
				int d = 0;
				int[] e = {2, 1, 1, 0, 0, 1, 1, 0, 0};
				if(TOffice == 0 || TOffice == 1){
					e[0] = 1;
				}
				d = e[c];
				// Desk kinds start at 5, so ObjecImage sends them to the desk picture
				// (imgBihin_[2]).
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
		/// <summary>
		/// Positions the main chair of seats 0 to 8, and also the backrest for facing 0 seats. Seat
		/// 0 uses facing 1 in offices 0 and 1 and facing 2 in office 2. Example: office 0, seat 3
		/// (166,93) has facing 0, which puts the chair at (170,117) and the backrest 8 px higher at
		/// (170,109).
		/// </summary>
		public void CallChairChange(int TOffice, int TChair){
			for(int c = 0;c < 9;c++){
				int d = 0;
				int[] e = {2, 1, 1, 0, 0, 1, 1, 0, 0};
				if(TOffice == 0 || TOffice == 1){
					e[0] = 1;
				}
				d = e[c];
				// Depth is the chair height minus 6 (14 - 6 = 8), so a person walking just below a
				// chair still sorts in front of it.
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
				// Only facing 0 needs a backrest drawn over the sitter. Its source x sits past the
				// two chair frames (16 + 16*2 = 48). Backrest slots of other seats keep their
				// previous values, and CallHikkosi hides them.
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
		/// <summary>
		/// Stores one waypoint. The index must be below 102 (the size of TargetX).
		/// </summary>
		public void AddTarget(int TIndex, int TX, int TY){//Targetを作成する
			TargetX[TIndex] = TX;
			TargetY[TIndex] = TY;
		}
		/// <summary>
		/// Returns the new slot so the caller can pass it to AddSdKouka. TEnabled is stored in
		/// SendenOffice and holds the office value from ContentsInit.
		/// </summary>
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
		/// <summary>
		/// Fills [ad][group][column] for five groups. Parameter TPlusXY/TMaxXY goes to group X,
		/// column Y.
		/// </summary>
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
		/// <summary>
		/// Appends a training and returns its slot. TEnabled is stored in EduOffice, and the five
		/// gain/cap pairs go to EduPlus/EduPMax in order.
		/// </summary>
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
		/// <summary>
		/// Links the item number to its slot both ways and returns the slot. Numbers must be below
		/// 16.
		/// </summary>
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
		
		/// <summary>
		/// Appends a development policy and returns its slot. The order of calls fixes each
		/// policy's index.
		/// </summary>
		public int AddHousin(string TName, int THiyou, string TMemo){
			HousinNameOLD[HousinMax] = TName;
			HousinHiyou[HousinMax] = THiyou;
			HousinMemo[HousinMax] = TMemo;
			HousinMax++;
			return HousinMax - 1;
		}
		
		/// <summary>
		/// Appends a recruiting method and returns its slot. The order of calls fixes each method's
		/// index.
		/// </summary>
		public int AddBosyu(int TEnabled, string TName, int THiyou, int TDay, string TMemo){
			BosyuName[BosyuMax] = TName;
			BosyuEnabled[BosyuMax] = TEnabled;
			BosyuHiyou[BosyuMax] = THiyou;
			BosyuDay[BosyuMax] = TDay;
			BosyuMemo[BosyuMax] = TMemo;
			BosyuMax++;
			return BosyuMax - 1;
		}

		/// <summary>
		/// Appends a job type and returns its slot. Slots follow call order, and ContentsInit
		/// passes numbers 0 to 7 in that same order.
		/// </summary>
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
		/// <summary>
		/// Also leaves NaiyoIndex pointing at the new slot. Current popularity starts equal to the
		/// base value, and the three TPara values land in NaiyoPara.
		/// </summary>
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
		/// <summary>
		/// Also leaves ZyanruIndex pointing at the new slot. The unlock job and level land in
		/// ZyanruJobPoint/ZyanruJobLevel, and current popularity starts at the base value.
		/// </summary>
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
		/// <summary>
		/// Appends the maker name. Makers are referred to by call order (AddHard's TMaker).
		/// </summary>
		public void AddMaker(int TPoint, int TEnabled, string TName){
			MakerName_[MakerMax] = TName;
			MakerMax++;
		}
		/// <summary>
		/// Appends one 14-value row to BodyFace, which has 25 rows.
		/// </summary>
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
		/// <summary>
		/// Takes the first slot whose HardEnabled is 0, so the values ContentsInit passes (1, 2 or
		/// 3) also mark the slot as taken. Dates become weeks: (year-1)*48 + (month-1)*4, so year
		/// 5, month 11 becomes 192 + 40 = 232. Returns -1 when every slot is taken.
		/// </summary>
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
				HardYoteiDay[HardIndex] = (TYear - 1) * 48 + (TMonth - 1) * 4;
				// An end year of -1 becomes -1, a hard with no end date.
				if (TEndYear == -1){
					HardEndDay[HardIndex] = -1;
				}
				else{
					HardEndDay[HardIndex] = (TEndYear - 1) * 48 + (TEndMonth - 1) * 4;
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
				// HardMax stays one past the highest slot used, even if slots are filled out of
				// order.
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
		/// <summary>
		/// Staff slots are free when SyainEnabled is -1 (objects and hardware use 0). The slot gets
		/// state 1, stamina times 10 and a fifth ability of 50, and the person's own job level is
		/// raised to at least 1. Returns the slot, or -1 when none is free.
		/// </summary>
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
		/// <summary>
		/// The first free slot (ObjecEnabled 0) is returned even when TSyurui is negative, but then
		/// nothing is written and the slot stays free. CallSyain uses this to learn which slot the
		/// next real AddObjec will take. ObjecRefresh is set either way.
		/// </summary>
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
		/// <summary>
		/// TMode 0 places a registered person in the office, and any other mode removes them.
		/// Placing needs a free human slot, a free object slot and, for TSyurui 0, a free seat;
		/// types 1 and 2 need no seat. Returns 0 on success and -1 otherwise. HumanIndex,
		/// ObjecIndex, SyainIndex and ZisyaIndex are left pointing at the used slots for the
		/// caller, as NewGame does.
		/// </summary>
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
				// Peek only: a negative kind returns the next free object slot without taking it.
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
					// Type 0 goes ahead only when a seat was found. Types 1 and 2 go ahead without
					// a seat, and any other type leaves the result at -1.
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
						// Takes the slot peeked above; nothing allocates objects in between, so
						// the index matches. The person starts off screen at x -999 with a 16x32
						// frame from source y 64 and depth 30.
						AddObjec(1, -999, 0, 0, 64, 16, 32, 30);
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
						// Every placed person starts at the entrance waypoint 100 and is routed
						// from there by NextTarget.
						HumanNowPoint[HumanIndex] = 100;
						HumanGoalPoint[HumanIndex] = 100;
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
				// Removal path: frees the desk, the drawable and the human slot, clears the
				// balloon and ball timers and the seat links, and returns the person to registered
				// state 1.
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

		#region ニューゲーム
		/// <summary>
		/// 新しいゲームを始める（Init が一度呼ぶ）。状態を作り直し、内容データ、事務所、秘書と来客、最初の受注候補を用意する
		/// </summary>
		public void NewGame() {
			// GameDataInit must come first: it allocates the arrays and zeroes the counts that
			// ContentsInit's Add* calls append to.
			GameDataInit();
			ContentsInit();

			// 会社
			KaishaName = LT("ゲーム工房");
			// Starting funds of 1000, in the unit DrawOffice prints with YEN("万円").
			Shikin = 1000;
			KaishaNinki = 10;
			KaishaData = 10;
			HoukouPointMax = 10;
			KikakuSeries = -1;
			KikakuSigotoMax = 1;
			KaiwaNextNews = -1;
			EventYesNo = -1;			// イベント窓は「はい/いいえ」なし (引っ越しの問いだけが 0 にする)
			HardLicenseHave[0] = 1;		// パソコンはライセンス不要

			// 事務所と人（秘書は座席 0、来客は入口の外で待つ）
			CallHikkosi(0, 0);
			// Places content person 0, the secretary, with TSyurui 0 so a seat is reserved. Office
			// 0 has 5 seats and all are free, so seat 0 is taken. HumanIndex still points at the
			// secretary for the two assignments below.
			CallSyain(0, SyainPointIndex[0], 0);
			DeskSyain[0] = SyainPointIndex[0];
			SyainMyDesk[SyainPointIndex[0]] = 0;
			HumanGoalPoint[HumanIndex] = 0;
			HumanMeetMode[HumanIndex] = 1;
			// Places the two visitor records (content numbers 88 and 89) without seats, then parks
			// them at waypoint 101, which has the same coordinates as the entrance 100 in every
			// office.
			for (int k = 0; k < VisitorHuman.Length; k++) {
				CallSyain(0, SyainPointIndex[88 + k], 2);
				VisitorHuman[k] = HumanIndex;
				HumanVisitor[HumanIndex] = k;
				HumanNowPoint[HumanIndex] = 101;
			}
			CallZyuchuList();

			// The first frame reads this flag and loads the office pictures.
			RefreshEvent[1] = 1;		// 最初のコマで事務所の絵を読む
			GameStart = 1;
			GameInstall = 1;
		}

		/// <summary>
		/// ゲームの状態をすべて初期値に戻す（システムデータは残す）
		/// </summary>
		void GameDataInit() {
			// Zeroes every scalar game field in one chained assignment. System-data fields
			// (Kiroku*, SoundVolume, KidouKaisuu, SaveVersion) are not listed, so they survive.
			ObjecMax = ObjecIndex = ObjecRefresh = OfficeObjecMax = DeskMoto = DeskSaki = KaishaDesk = KaishaChair =
			KaishaPC = KaishaOffice = KaishaZisyaMax = HumanMax = HumanIndex = HumanKaburanai = ZisyaIndex =
			KaiwaHumanSetMax = KaiwaHumanSetIndex = BodyFaceMax = FukiMax = SyainMax = SyainIndex = KoyoListMax =
			KoyoSyainIndex = KaikoMode = JobTypeMax = JobLevelMax = JobListMax = LevelSuperUp = BosyuMax = BosyuIndex =
			BosyuKetteiIndex = BosyuKetteiDay = EduMax = EduIndex = GaichuMax = GaichuSyurui = GaichuUpEnd =
			GaichuColorRed = GaichuFuki = KikakuMode = KikakuSigotoNow = KikakuSigotoMax = KikakuHiyou = KikakuHard =
			KikakuZyanru = KikakuNaiyo = KikakuHousin = KikakuCPU = KikakuMedia = KikakuKeitai = KikakuProject =
			KikakuStartDay = KikakuSeries = KikakuZyuchu = KikakuNobitaZyuchu = KikakuStopTime = KikakuRenzokuZyanru =
			KikakuRenzokuNaiyo = KikakuRenzokuSyain = KikakuDevelop = KikakuUpEnd = KikakuUpKaisu = KikakuUpMode =
			KikakuUpNext = KikakuUpPara = KikakuUpPower = KikakuUpRizumu = KikakuUpTime = KikakuUpWait = ChosenMode =
			ChosenData = ChosenHiyou = ChosenPoint = ChosenSuccessOK = ChosenSuccessPer = ChosenBomb = ZyanruMax =
			ZyanruIndex = NaiyoMax = NaiyoIndex = HoukouPointMax = HoukouPointNow = HousinMax = ItemMax = ItemIndex =
			ItemKounyuMax = ItemRaikyakuRndGo = CPUMax = MediaMax = KeitaiMax = GameMax = GameIndex = GameKakoZinko =
			KaishaFanMax = HenkaMode = ZinkoBackForm = SendenMax = SendenIndex = HardMax = HardIndex = HardListMax =
			HardHappyouHand = HardHappyouMode = HardHappyouOpen = MakerMax = MyHardEnabled = MyHardHanbai =
			MyHardNinkiLong = MyHardBonus = MyHardNinki = MyHardLong = MyHardKingaku = MyHardMaxSyukka = KaishaHardMax =
			AnkenMax = ZyuchuMax = ZyuchuIndex = Shikin = KaishaNinki = KaishaData = KaishaDendou = KaishaProjectMax =
			KaishaHatubai = KaishaBestGameHonsu = BestListMax = TimeDay = TimeHour = TaisyoCorpMax =
			TaisyoMotoCorpMax = DexTaisyoMode = DexPanelMode = DexPanelTime = DexIndex = DexGuest = DexSaikoTime =
			GameDexHuman = GameDexSaiko = GameDexNinki = GameDexTimeido = GameDexTime = GameDexEndTime = HumanDexMax =
			EventMax = EventSuzi = EventSuzi2 = NewsMode = NewsNextMode = EventActionMode = EventGraphic =
			EventHyouzyou = EventJumpPower = EventJumpY = EventModoriForm = EventNextGraph = EventNextLoad =
			EventNextShikin = EventNextShikinMode = EventStringCenter = EventTextTime = EventYesNo = KaiwaMax =
			KaiwaPage = KaiwaTime = KaiwaFaceG = KaiwaBodyG = KaiwaMoforiForm = KaiwaNextAction = KaiwaNextNews =
			KaiwaNextShikin = KaiwaNextShikinMode = ZyanruNaiyoNextCheck = ModeForm = ModeFormBack = ModeFormZenkai =
			ModeMenu = ModeCaption = ModeNoAlpha = MainMode = MainModeZenkai = MenuSubY = MenuSubTime = StatusX =
			StatusY = FormX = FormY = FormPageNow = FormTime = FormTime2 = FormUnload = YesNoX = YesNoX_ = ListMax =
			HelpX = PaintNow = PanelMode = InfoIndex = InfoMax = InfoLock = InfoTime = InfoKeyFlag = NetMode = NetPage =
			NetPageNow = NetPageNext = NetPageZibun = NetPageOnZibun = NetPageBackNow = NetPageBackNext =
			NetPageBackZibun = NetTime = ScratchChangeMode = KeyFlag = KeyTime = KeyPress = KeyRunOK = KeyNext107 =
			KeyAnimeT = ScratchpadKeyDown = SoundBGM = SoundNextBGM = sound_id = sound_type = se_happy_start =
			se_sad_start = GameStart = GameInstall = GameDownload = sleepWait_ = DDCount = DebugBackForm =
			DebugBodyIndex = DebugEventX = DebugFaceIndex = DebugFormY = DebugHikkosiX = DebugHumanDirec =
			DebugHumanMode = DebugKumiFormY = DebugKumiX = DebugKumiY = DebugNextDendo = DebugStatusY =
			DebugTargetPaint = DebugVisKage = DebugVisNumber = DebugVisSyurui = DebugZougakuX = 0;
			// The long fields are reset separately because the chained int assignment above cannot
			// assign them.
			KaishaUriage = se_happy_time = se_sad_time = 0;
			// String fields start as empty strings rather than null.
			EduNewNaiyo = GaichuComment = HardHappyouMemo = KaishaName = KaishaBestGameName = NewsTitle = KaiwaName =
			SoftLabel1 = SoftLabel2 = KisyuName = "";

			// Replaces every array with a new one instead of clearing the old one. Code holding an
			// old array reference would keep seeing the previous game.
			ObjecEnabled = new int[OBJEC_MAX];
			ObjecVisible = new int[OBJEC_MAX];
			ObjecX = new int[OBJEC_MAX];
			ObjecY = new int[OBJEC_MAX];
			ObjecCX = new int[OBJEC_MAX];
			ObjecCY = new int[OBJEC_MAX];
			ObjecWX = new int[OBJEC_MAX];
			ObjecWY = new int[OBJEC_MAX];
			ObjecZX = new int[OBJEC_MAX];
			ObjecZY = new int[OBJEC_MAX];
			ObjecSY = new int[OBJEC_MAX];
			ObjecSyurui = new int[OBJEC_MAX];
			ObjecAnime = new int[OBJEC_MAX];
			ObjecPoint = new int[OBJEC_MAX];
			ObjecUpDown = new int[OBJEC_MAX];
			OfficeObjecList = new int[OBJEC_MAX];
			DeskObjec = new int[9];
			ChairMainObjec = new int[9];
			ChairSubObjec = new int[9];
			PCObjec = new int[9];
			// Arrays where -1 means empty (free seat, no sales slot, no project) are built with
			// NewInt(n, -1).
			DeskSyain = NewInt(9, -1);
			// Covers waypoint numbers 0 to 101: seats, meeting point 10, corridors 50 to 66,
			// entrance 100 and waiting spot 101.
			TargetX = new int[102];
			TargetY = new int[102];

			HumanEnabled = new int[HUMAN_MAX];
			HumanObjec = new int[HUMAN_MAX];
			HumanSyain = new int[HUMAN_MAX];
			HumanZisya = new int[HUMAN_MAX];
			HumanSyurui = new int[HUMAN_MAX];
			HumanVisitor = new int[HUMAN_MAX];
			HumanFaceG = new int[HUMAN_MAX];
			HumanBodyG = new int[HUMAN_MAX];
			HumanStop = new int[HUMAN_MAX];
			HumanMode = new int[HUMAN_MAX];
			HumanMeetMode = new int[HUMAN_MAX];
			HumanMeetSyain = new int[HUMAN_MAX];
			HumanRequestMax = new int[HUMAN_MAX];
			HumanTime = new int[HUMAN_MAX];
			HumanWalkLong = new int[HUMAN_MAX];
			HumanSitChair = new int[HUMAN_MAX];
			HumanReaction = new int[HUMAN_MAX];
			HumanWait = new int[HUMAN_MAX];
			HumanNowPoint = new int[HUMAN_MAX];
			HumanGoalPoint = new int[HUMAN_MAX];
			HumanTairyoku = new int[HUMAN_MAX];
			HumanGoHome = new int[HUMAN_MAX];
			HumanDevProcess = new int[HUMAN_MAX];
			HumanBallTime = new int[HUMAN_MAX];
			HumanBallMode = new int[HUMAN_MAX];
			HumanBallIndex = new int[HUMAN_MAX];
			HumanBallNumber = new int[HUMAN_MAX];
			HumanFukiTime = new int[HUMAN_MAX];
			HumanFukiIndex = new int[HUMAN_MAX];
			HumanX = new int[HUMAN_MAX];
			HumanY = new int[HUMAN_MAX];
			HumanPX = new int[HUMAN_MAX];
			HumanPY = new int[HUMAN_MAX];
			HumanDegree = new int[HUMAN_MAX];
			HumanAnime = new int[HUMAN_MAX];
			HumanState = new int[HUMAN_MAX];
			HumanAverageX = NewInt2(HUMAN_MAX, HUMAN_AVERAGE);
			HumanAverageY = NewInt2(HUMAN_MAX, HUMAN_AVERAGE);
			ZisyaSyain = NewInt(9, -1);
			ZisyaYoyakuHonou = new int[9];
			VisitorHuman = new int[2];
			VisitorMode = new int[2];
			VisitorTime = new int[2];
			KaiwaHumanSetName = new string[4];
			KaiwaHumanSetFaceG = new int[4];
			KaiwaHumanSetBodyG = new int[4];
			BodyFace = NewInt2(25, 14);
			FukiCX = new int[48];
			FukiCY = new int[48];
			FukiWX = new int[48];

			// Every staff slot starts free (-1) so AddSyain can claim slots in call order.
			SyainEnabled = NewInt(SYAIN_MAX, -1);
			SyainPoint = new int[SYAIN_MAX];
			SyainPointIndex = new int[SYAIN_POINT_MAX];
			SyainSyurui = new int[SYAIN_MAX];
			SyainName = new string[SYAIN_MAX];
			SyainMiniName = new string[SYAIN_MAX];
			SyainFaceG = new sbyte[SYAIN_MAX];
			SyainBodyG = new sbyte[SYAIN_MAX];
			SyainBosyuPoint = new int[SYAIN_MAX];
			SyainKyuryo = new int[SYAIN_MAX];
			SyainKeiyaku = new int[SYAIN_MAX];
			SyainSpeed = new int[SYAIN_MAX];
			SyainTaikyu = new int[SYAIN_MAX];
			SyainPara = NewInt2(SYAIN_MAX, 5);
			SyainEduPara = NewInt2(SYAIN_MAX, 5);
			SyainSuperMax = new int[SYAIN_MAX];
			SyainJobType = new int[SYAIN_MAX];
			SyainJobMuchP = new int[SYAIN_MAX];
			SyainJobLevel = NewInt2(SYAIN_MAX, 8);
			SyainMemo = new string[SYAIN_MAX];
			SyainHuman = new int[SYAIN_MAX];
			SyainZisya = NewInt(SYAIN_MAX, -1);
			SyainMyDesk = new int[SYAIN_MAX];
			SyainGoalHome = new int[SYAIN_MAX];
			SyainHiyou = new int[SYAIN_MAX];
			KoyoList = new int[SYAIN_MAX];
			JobTypePoint = new int[8];
			JobTypeName = new string[8];
			JobTypeLevel = NewInt2(8, 6);
			JobTypeParaPer = NewInt2(8, 4);
			// 8 jobs x 4 steps x 4 abilities, matching the 32 AddJobLevel calls.
			JobLevelPoint = new int[8][][];
			for (int k = 0; k < JobLevelPoint.Length; k++) {
				JobLevelPoint[k] = NewInt2(4, 4);
			}
			JobList = new int[8];
			LevelUpData = new int[4];
			BosyuName = new string[6];
			BosyuEnabled = new int[6];
			BosyuHiyou = new int[6];
			BosyuDay = new int[6];
			BosyuMemo = new string[6];
			EduPoint = new int[16];
			EduOffice = new int[16];
			EduName = new string[16];
			EduGraph = new int[16];
			EduHiyou = new int[16];
			EduSuperRnd = new int[16];
			EduPlus = NewInt2(16, 5);
			EduPMax = NewInt2(16, 5);
			GaichuNinki = new int[16];
			GaichuName = new string[16];
			GaichuHiyou = new int[16];
			GaichuKitai = new int[16];
			GaichuTimeido = new int[16];
			GaichuMemo = new string[16];
			GaichuUpY = new int[GAICHU_UP_MAX];
			GaichuUpTime = new int[GAICHU_UP_MAX];
			GaichuUpMode = new int[GAICHU_UP_MAX];
			GaichuUpPara = new int[GAICHU_UP_MAX];
			GaichuParaTime = new int[GAICHU_UP_MAX];
			GaichuParaPlus = new int[5];

			KikakuNewHardPara = new int[4];
			KikakuEventTime = new int[10];
			KikakuZenkaiTime = new int[4];
			KikakuPara = new int[7];
			KikakuDevSyain = NewInt2(3, 3);
			KikakuItemTimeP = new int[16];
			ParaHonou = new int[7];
			ParaTime = NewInt2(7, 1);
			NewParaBest = new int[7];
			KaishaParaBest = new int[4];
			CrossTen = new int[4];
			CrossText = NewString(4);
			ZyanruPoint = new int[ZYANRU_MAX];
			ZyanruPointIndex = new int[ZYANRU_MAX];
			ZyanruName = new string[ZYANRU_MAX];
			ZyanruEnabled = new int[ZYANRU_MAX];
			ZyanruHiyou = new int[ZYANRU_MAX];
			ZyanruNinkiMoto = new int[ZYANRU_MAX];
			ZyanruNinkiNow = new int[ZYANRU_MAX];
			ZyanruSigoto = new int[ZYANRU_MAX];
			ZyanruJobPoint = new int[ZYANRU_MAX];
			ZyanruJobLevel = new int[ZYANRU_MAX];
			ZyanruNeedHoukou = NewInt2(ZYANRU_MAX, 3);
			ZyanruLevel = new int[ZYANRU_MAX];
			ZyanruHaveHoukou = new int[ZYANRU_MAX];
			ZyanruListNinki = new int[ZYANRU_MAX];
			NaiyoPoint = new int[NAIYO_MAX];
			NaiyoPointIndex = new int[NAIYO_MAX];
			NaiyoName = new string[NAIYO_MAX];
			NaiyoEnabled = new int[NAIYO_MAX];
			NaiyoHiyou = new int[NAIYO_MAX];
			NaiyoNinkiMoto = new int[NAIYO_MAX];
			NaiyoNinkiNow = new int[NAIYO_MAX];
			NaiyoSigoto = new int[NAIYO_MAX];
			NaiyoPara = NewInt2(NAIYO_MAX, 3);
			NaiyoNeedHoukou = NewInt2(NAIYO_MAX, 3);
			NaiyoLevel = new int[NAIYO_MAX];
			NaiyoHaveHoukou = new int[NAIYO_MAX];
			// Sized like the genre list because LoadGameData reads both popularity lists in one
			// loop of ZyanruListNinki.Length.
			NaiyoListNinki = new int[ZYANRU_MAX];
			KumiZyanruNaiyo = NewInt2(ZYANRU_MAX, NAIYO_MAX);
			KumiKakoZyanruNaiyo = NewInt2(ZYANRU_MAX, NAIYO_MAX);
			HoukouPoint = new int[8];
			KaishaHoukouData = new int[8];
			HousinNameOLD = new string[8];
			HousinHiyou = new int[8];
			HousinMemo = new string[8];
			ItemPoint = new int[16];
			ItemPointIndex = new int[16];
			ItemDevMode = new int[16];
			ItemHeruka = new int[16];
			ItemHiyou = new int[16];
			ItemData = new int[16];
			ItemName = new string[16];
			ItemMemo = new string[16];
			ItemHave = new int[16];
			CPUName = new string[4];
			CPUHiyou = new int[4];
			CPUDevPoint = new int[4];
			MediaName = new string[5];
			MediaHiyou = new int[5];
			MediaDevPoint = new int[5];
			KeitaiName = new string[2];
			KeitaiHiyou = new int[2];
			KeitaiDevPoint = new int[2];

			GameEnabled = new int[GAME_MAX];
			GameTitle = NewString(GAME_MAX);
			GameSyukka = new int[GAME_MAX];
			GameSeisaku = new int[GAME_MAX];
			GameUriage = new int[GAME_MAX];
			GameHanbai = NewInt(GAME_MAX, -1);
			GameCrossTen = new int[GAME_MAX];
			GameNinki = new int[GAME_MAX];
			GameHard = new int[GAME_MAX];
			GameZyanru = new int[GAME_MAX];
			GameNaiyo = new int[GAME_MAX];
			GameHardName = NewString(GAME_MAX);
			GameHardGraph = new int[GAME_MAX];
			GameDay = new int[GAME_MAX];
			GameTopChart = new int[GAME_MAX];
			GameSeriesTime = new int[GAME_MAX];
			GameSeriesMoto = NewString(GAME_MAX);
			GameSeriesGame = new int[GAME_MAX];
			GameSeriesEnd = new int[GAME_MAX];
			GameProject = new int[GAME_MAX];
			GamePara = NewInt2(GAME_MAX, 6);
			GameBestListGame = new int[GAME_MAX];
			GameDayListGame = new int[GAME_MAX];
			// Six rows of two. The save carries ten values, which go into the first five rows.
			GameZinko = NewInt2(6, 2);
			ZinkoHenka = NewInt2(5, 2);
			HanbaiGame = NewInt(HANBAI_MAX, -1);
			HanbaiTime = new int[HANBAI_MAX];
			HanbaiBonus = new int[HANBAI_MAX];
			HanbaiLong = new int[HANBAI_MAX];
			HanbaiMaxLong = new int[HANBAI_MAX];
			HanbaiNinkiLong = new int[HANBAI_MAX];
			HanbaiWeekly = NewInt2(HANBAI_MAX, HANBAI_WEEK);
			HanbaiChart = NewInt2(HANBAI_MAX, HANBAI_WEEK);
			HanbaiEvent = NewInt2(HANBAI_MAX, HANBAI_WEEK);
			TGameUpDown_ = new short[HANBAI_MAX];
			SyukkaList = new int[3];
			// Seven 2 x 3 blocks.
			SyusiList = new int[7][][];
			for (int k = 0; k < SyusiList.Length; k++) {
				SyusiList[k] = NewInt2(2, 3);
			}
			SendenPoint = new int[8];
			SendenOffice = new int[8];
			SendenName = new string[8];
			SendenHiyou = new int[8];
			SendenBonusUpPer = new int[8];
			SendenKikakuTimeiUp = new int[8];
			SendenKikakuTimeiMax = new int[8];
			SendenZinkoPlus = new int[8][][];
			SendenZinkoMax = new int[8][][];
			for (int k = 0; k < SendenZinkoPlus.Length; k++) {
				SendenZinkoPlus[k] = NewInt2(5, 2);
				SendenZinkoMax[k] = NewInt2(5, 2);
			}

			HardPoint = new int[HARD_MAX];
			HardPointIndex = new int[HARD_MAX];
			HardName = new string[HARD_MAX];
			HardMaker = new int[HARD_MAX];
			HardEnabled = new int[HARD_MAX];
			HardYoteiDay = new int[HARD_MAX];
			HardEndDay = new int[HARD_MAX];
			HardNinki = new int[HARD_MAX];
			HardUpNinki = new int[HARD_MAX];
			HardSigoto = new int[HARD_MAX];
			HardSyukka = new int[HARD_MAX];
			HardLicenseNedan = new int[HARD_MAX];
			HardLicenseHave = new int[HARD_MAX];
			HardGraph = new int[HARD_MAX];
			HardKaihatuhi = new int[HARD_MAX];
			HardHiyouKeisu = new int[HARD_MAX];
			HardLiceSaiko = new int[HARD_MAX];
			HardLiceHatubai = new int[HARD_MAX];
			HardLiceShikin = new int[HARD_MAX];
			HardDevelop = new int[HARD_MAX];
			HardDay = new int[HARD_MAX];
			HardList = new int[HARD_MAX];
			MakerName_ = new string[16];

			AnkenPoint = new int[16];
			AnkenPointIndex = new int[16];
			AnkenName = new string[16];
			AnkenHousyu = new int[16];
			AnkenGetData = new int[16];
			AnkenSimekiri = new int[16];
			AnkenNokoriDay = new int[16];
			AnkenNextDay = new int[16];
			AnkenFace = new int[16];
			AnkenBody = new int[16];
			AnkenPara = NewInt2(16, 4);
			AnkenOffice = new int[16];
			AnkenMemo = new string[16];
			AnkenKaisu = new int[16];
			ZyuchuEnabled = new int[ZYUCHU_MAX];
			ZyuchuAnken = new int[ZYUCHU_MAX];
			ZyuchuHousyu = new int[ZYUCHU_MAX];
			ZyuchuSimekiri = new int[ZYUCHU_MAX];
			ZyuchuSimeNobi = new int[ZYUCHU_MAX];
			ZyuchuNokoriDay = new int[ZYUCHU_MAX];
			ZyuchuPara = NewInt2(ZYUCHU_MAX, 4);

			KaishaBestName = NewString(10);
			KaishaBestHonsu = new int[10];
			KaishaBestProject = NewInt(10, -1);
			TaisyoCorpName = new string[64];
			TaisyoCorpMaker = new string[64];
			TaisyoZyusyoMax = new int[5];
			TaisyoZyusyoName = new string[5][];
			for (int k = 0; k < TaisyoZyusyoName.Length; k++) {
				TaisyoZyusyoName[k] = NewString(5);
			}
			TaisyoZyusyoYear = NewInt2(5, 5);
			DexZyusyoGame = new int[5];
			GameDexSpot = new int[4];
			HumanDexX = new int[DEX_HUMAN_MAX];
			HumanDexY = new int[DEX_HUMAN_MAX];
			HumanDexPX = new int[DEX_HUMAN_MAX];
			HumanDexPY = new int[DEX_HUMAN_MAX];
			HumanDexMode = new int[DEX_HUMAN_MAX];
			HumanDexTime = new int[DEX_HUMAN_MAX];
			HumanDexSpot = new int[DEX_HUMAN_MAX];
			HumanDexWalk = new int[DEX_HUMAN_MAX];
			HumanDexAnime = new int[DEX_HUMAN_MAX];
			HumanDexDegree = new int[DEX_HUMAN_MAX];
			HumanDexFaceG = new int[DEX_HUMAN_MAX];
			HumanDexBodyG = new int[DEX_HUMAN_MAX];
			HumanDexFukiIndex = new int[DEX_HUMAN_MAX];
			HumanDexFukiTime = new int[DEX_HUMAN_MAX];

			EventMode = new int[EVENT_MAX];
			EventTemp = new int[EVENT_MAX];
			EventTemp2 = new int[EVENT_MAX];
			EventCall = new int[80];
			HelpTalk = new short[20];
			NewsTalk = new short[64];
			RefreshEvent = new int[2];
			EventGraphAnime = new int[4];
			MessageText = NewString(MESSAGE_MAX);
			MessageTime = new int[MESSAGE_MAX];
			MessageMaxTime = new int[MESSAGE_MAX];
			MessageGraph = new int[MESSAGE_MAX];
			KaiwaLine = NewString(80);
			MenuTime = new int[4];
			FormStatusX = new int[64];
			FormStatusY = new int[64];
			FormPageX = new int[64];
			FormPageY = new int[64];
			List = new int[SYAIN_MAX];
			// Room for every sales slot plus four extra info-bar entries.
			InfoMode = new int[HANBAI_MAX + 4];
			InfoList = new int[HANBAI_MAX + 4];
			KeyDown = new int[8];
			DebugMode = new int[4];
			DM_On = new int[16];
		}

		/// <summary>
		/// Array of TLength copies of TValue, used where -1 marks an empty slot.
		/// </summary>
		static int[] NewInt(int TLength, int TValue) {
			int[] array = new int[TLength];
			Array.Fill(array, TValue);
			return array;
		}

		/// <summary>
		/// Jagged array with TLength rows of TLength2 zeros each.
		/// </summary>
		static int[][] NewInt2(int TLength, int TLength2) {
			int[][] array = new int[TLength][];
			for (int k = 0; k < TLength; k++) {
				array[k] = new int[TLength2];
			}
			return array;
		}

		/// <summary>
		/// String array filled with "" so no slot is null.
		/// </summary>
		static string[] NewString(int TLength) {
			string[] array = new string[TLength];
			Array.Fill(array, "");
			return array;
		}

		/// <summary>
		/// 内容データ（職種、ジャンル、内容、ハード、人、募集、研修、宣伝、アイテム、方針、受注、賞の候補、吹き出し）を読む
		/// <remarks>セーブは添字で持つので、いつも同じ順に読む</remarks>
		/// </summary>
		void ContentsInit() {
			// Reused as the loop variable for the advertisement slots and the balloon loop.
			int k;
			// 職種（番号 = 職種ポイント）：名前, レベルアップの研究データ（Lv0～5）, 能力の割合（プログラム, シナリオ, グラフィック, サウンド）
			AddJobType(0, 1, LT("プログラマ"), 0, 8, 16, 30, 50, 0, 120, 80, 80, 80);
			// Job types 0 to 3 share thresholds 0/8/16/30/50 and differ only in which ability gets
			// 120. Types 4 to 7 need more per level, up to 80 or 100.
			AddJobType(1, 1, LT("シナリオ"), 0, 8, 16, 30, 50, 0, 80, 120, 80, 80);
			AddJobType(2, 1, LT("デザイナー"), 0, 8, 16, 30, 50, 0, 80, 80, 120, 80);
			AddJobType(3, 1, LT("サウンド"), 0, 8, 16, 30, 50, 0, 80, 80, 80, 120);
			AddJobType(4, 1, LT("ハッカー"), 0, 15, 30, 50, 80, 0, 150, 100, 90, 90);
			AddJobType(5, 1, LT("監督"), 0, 15, 30, 50, 80, 0, 100, 150, 90, 90);
			AddJobType(6, 1, LT("ハード技師"), 0, 20, 40, 60, 90, 0, 130, 90, 110, 110);
			AddJobType(7, 1, LT("ゲーム職人"), 0, 20, 40, 60, 100, 0, 120, 120, 140, 140);
			// 職種ごと、レベル1→2 ～ 4→5 で上がる能力
			AddJobLevel(8, 2, 2, 2);
			// Rows follow job order, four steps per job. Rows 1 to 4 belong to job 0 (8/12/16/24
			// in the first column with small gains elsewhere), and rows 5 to 8 belong to job 1
			// with the large gain in the second column.
			AddJobLevel(12, 3, 3, 3);
			AddJobLevel(16, 4, 4, 4);
			AddJobLevel(24, 6, 6, 6);
			AddJobLevel(2, 8, 2, 2);
			AddJobLevel(3, 12, 3, 3);
			AddJobLevel(4, 16, 4, 4);
			AddJobLevel(6, 24, 6, 6);
			AddJobLevel(2, 2, 8, 2);
			AddJobLevel(3, 3, 12, 3);
			AddJobLevel(4, 4, 16, 4);
			AddJobLevel(6, 6, 24, 6);
			AddJobLevel(2, 2, 2, 8);
			AddJobLevel(3, 3, 3, 12);
			AddJobLevel(4, 4, 4, 16);
			AddJobLevel(6, 6, 6, 24);
			AddJobLevel(12, 12, 3, 3);
			AddJobLevel(18, 18, 4, 4);
			AddJobLevel(24, 24, 6, 6);
			AddJobLevel(36, 36, 8, 8);
			AddJobLevel(12, 12, 3, 3);
			AddJobLevel(18, 18, 4, 4);
			AddJobLevel(24, 24, 6, 6);
			AddJobLevel(36, 36, 8, 8);
			AddJobLevel(12, 3, 12, 3);
			AddJobLevel(18, 4, 18, 4);
			AddJobLevel(24, 6, 24, 6);
			AddJobLevel(36, 8, 36, 8);
			AddJobLevel(3, 3, 12, 12);
			AddJobLevel(4, 4, 18, 18);
			AddJobLevel(6, 6, 24, 24);
			AddJobLevel(8, 8, 36, 36);
			// ジャンル（番号 = 添字）：有効(2 = 最初から), 費用, 人気, 仕事量, 解禁に要る職種とレベル, 方向性
			AddZyanru(0, 2, LT("アクション"), 80, 30, 125, 0, 0, 1, 7, -1);
			// Genres 0 to 5 start enabled (2), and the rest start at 0 until unlocked. Example:
			// the racing genre needs job 0 at level 3.
			AddZyanru(1, 2, LT("シューティング"), 80, 25, 125, 0, 0, 1, 5, -1);
			AddZyanru(2, 2, LT("パズル"), 50, 20, 100, 0, 0, 2, 0, -1);
			AddZyanru(3, 2, LT("RPG"), 150, 35, 175, 0, 0, 3, 7, 6);
			AddZyanru(4, 2, LT("アドベンチャー"), 100, 20, 150, 0, 0, 3, 6, -1);
			AddZyanru(5, 2, LT("シミュレーション"), 120, 20, 150, 0, 0, 5, 7, 4);
			AddZyanru(6, 0, LT("スポーツ"), 100, 25, 125, 0, 2, 1, 4, -1);
			AddZyanru(7, 0, LT("レース"), 120, 25, 150, 0, 3, 1, 4, -1);
			AddZyanru(8, 0, LT("格闘"), 120, 30, 150, 2, 2, 1, 5, -1);
			AddZyanru(9, 0, LT("音楽"), 100, 20, 125, 3, 2, 0, 2, -1);
			AddZyanru(10, 0, LT("テーブル"), 60, 15, 100, 1, 2, 2, -1, -1);
			AddZyanru(11, 0, LT("育成"), 100, 25, 150, 1, 3, 0, 7, 5);
			AddZyanru(12, 0, LT("恋愛"), 120, 25, 150, 1, 3, 0, 6, 3);
			AddZyanru(13, 0, LT("ホラー"), 120, 20, 150, 2, 3, 3, 4, 5);
			AddZyanru(14, 0, LT("学習"), 60, 10, 100, 1, 2, 2, -1, -1);
			AddZyanru(15, 0, LT("戦略"), 150, 20, 175, 0, 3, 5, 3, 7);
			AddZyanru(16, 0, LT("釣り"), 80, 15, 125, 2, 2, 2, 4, -1);
			AddZyanru(17, 0, LT("ピンボール"), 60, 15, 100, 0, 2, 1, 2, -1);
			AddZyanru(18, 0, LT("経営"), 130, 20, 150, 1, 4, 5, 7, -1);
			AddZyanru(19, 0, LT("探検"), 130, 25, 175, 2, 4, 3, 6, -1);
			AddZyanru(20, 0, LT("クイズ"), 60, 15, 100, 1, 2, 2, -1, -1);
			AddZyanru(21, 0, LT("カード"), 80, 20, 125, 0, 4, 5, 3, -1);
			AddZyanru(22, 0, LT("ミニゲーム"), 50, 15, 75, 3, 3, 2, 0, 1);
			AddZyanru(23, 0, LT("オンライン"), 200, 30, 200, 0, 5, 5, 7, 3);
			// 内容（番号 = 添字）：有効(2 = 最初から), 費用, 人気, 仕事量, 見つける研修・職種・レベル, 方向性
			AddNaiyo(0, 2, LT("忍者"), 30, 10, 50, -1, 0, 0, 0, 1, -1);
			// The three values after the work amount go to NaiyoPara (discovering training, job,
			// level), with -1 for contents that start enabled. The last three go to
			// NaiyoNeedHoukou.
			AddNaiyo(1, 0, LT("侍"), 67, 23, 85, 0, 0, 1, 1, 4, -1);
			AddNaiyo(2, 2, LT("宇宙"), 104, 36, 120, -1, 0, 0, 2, 7, -1);
			AddNaiyo(3, 2, LT("ロボット"), 141, 19, 55, -1, 0, 0, 3, 2, -1);
			AddNaiyo(4, 2, LT("魔法"), 58, 32, 90, -1, 0, 0, 4, 5, -1);
			AddNaiyo(5, 0, LT("ドラゴン"), 95, 15, 125, 4, 1, 1, 5, 0, -1);
			AddNaiyo(6, 0, LT("恐竜"), 132, 28, 60, 1, 1, 1, 6, 3, -1);
			AddNaiyo(7, 0, LT("海賊"), 49, 11, 95, 6, 3, 2, 7, 6, -1);
			AddNaiyo(8, 2, LT("探偵"), 86, 24, 130, -1, 0, 0, 0, 1, -1);
			AddNaiyo(9, 2, LT("学園"), 123, 37, 65, -1, 0, 0, 1, 4, -1);
			AddNaiyo(10, 2, LT("野球"), 40, 20, 100, -1, 0, 0, 2, 7, -1);
			AddNaiyo(11, 0, LT("サッカー"), 77, 33, 135, 2, 2, 1, 3, 2, -1);
			AddNaiyo(12, 0, LT("テニス"), 114, 16, 70, 7, 0, 2, 4, 5, -1);
			AddNaiyo(13, 0, LT("ゴルフ"), 31, 29, 105, 4, 1, 2, 5, 0, -1);
			AddNaiyo(14, 0, LT("ボクシング"), 68, 12, 140, 1, 1, 3, 6, 3, -1);
			AddNaiyo(15, 0, LT("プロレス"), 105, 25, 75, 6, 3, 1, 7, 6, -1);
			AddNaiyo(16, 0, LT("相撲"), 142, 38, 110, 3, 3, 1, 0, 1, -1);
			AddNaiyo(17, 0, LT("料理"), 59, 21, 145, 0, 0, 2, 1, 4, -1);
			AddNaiyo(18, 2, LT("動物"), 96, 34, 80, -1, 0, 0, 2, 7, -1);
			AddNaiyo(19, 0, LT("昆虫"), 133, 17, 115, 2, 2, 3, 3, 2, -1);
			AddNaiyo(20, 0, LT("魚"), 50, 30, 50, 7, 0, 1, 4, 5, -1);
			AddNaiyo(21, 0, LT("猫"), 87, 13, 85, 4, 1, 1, 5, 0, -1);
			AddNaiyo(22, 0, LT("犬"), 124, 26, 120, 1, 1, 2, 6, 3, -1);
			AddNaiyo(23, 0, LT("妖怪"), 41, 39, 55, 6, 3, 2, 7, 6, -1);
			AddNaiyo(24, 2, LT("幽霊"), 78, 22, 90, -1, 0, 0, 0, 1, -1);
			AddNaiyo(25, 0, LT("ゾンビ"), 115, 35, 125, 0, 0, 1, 1, 4, -1);
			AddNaiyo(26, 0, LT("宇宙人"), 32, 18, 60, 5, 2, 1, 2, 7, -1);
			AddNaiyo(27, 0, LT("未来"), 69, 31, 95, 2, 2, 2, 3, 2, -1);
			AddNaiyo(28, 0, LT("古代"), 106, 14, 130, 7, 0, 2, 4, 5, -1);
			AddNaiyo(29, 0, LT("戦国"), 143, 27, 65, 4, 1, 3, 5, 0, -1);
			AddNaiyo(30, 0, LT("中華"), 60, 10, 100, 1, 1, 1, 6, 3, -1);
			AddNaiyo(31, 0, LT("西部劇"), 97, 23, 135, 6, 3, 1, 7, 6, -1);
			AddNaiyo(32, 0, LT("刑事"), 134, 36, 70, 3, 3, 2, 0, 1, -1);
			AddNaiyo(33, 0, LT("怪盗"), 51, 19, 105, 0, 0, 2, 1, 4, -1);
			AddNaiyo(34, 0, LT("騎士"), 88, 32, 140, 5, 2, 3, 2, 7, -1);
			AddNaiyo(35, 0, LT("お姫様"), 125, 15, 75, 2, 2, 1, 3, 2, -1);
			AddNaiyo(36, 2, LT("勇者"), 42, 28, 110, -1, 0, 0, 4, 5, -1);
			AddNaiyo(37, 0, LT("魔王"), 79, 11, 145, 4, 1, 2, 5, 0, -1);
			AddNaiyo(38, 0, LT("電車"), 116, 24, 80, 1, 1, 2, 6, 3, -1);
			AddNaiyo(39, 0, LT("飛行機"), 33, 37, 115, 6, 3, 3, 7, 6, -1);
			AddNaiyo(40, 0, LT("戦車"), 70, 20, 50, 3, 3, 1, 0, 1, -1);
			AddNaiyo(41, 0, LT("潜水艦"), 107, 33, 85, 0, 0, 1, 1, 4, -1);
			AddNaiyo(42, 2, LT("車"), 144, 16, 120, -1, 0, 0, 2, 7, -1);
			AddNaiyo(43, 0, LT("バイク"), 61, 29, 55, 2, 2, 2, 3, 2, -1);
			AddNaiyo(44, 0, LT("宇宙船"), 98, 12, 90, 7, 0, 3, 4, 5, -1);
			AddNaiyo(45, 0, LT("農業"), 135, 25, 125, 4, 1, 1, 5, 0, -1);
			AddNaiyo(46, 0, LT("牧場"), 52, 38, 60, 1, 1, 1, 6, 3, -1);
			AddNaiyo(47, 0, LT("山登り"), 89, 21, 95, 6, 3, 2, 7, 6, -1);
			AddNaiyo(48, 0, LT("温泉"), 126, 34, 130, 3, 3, 2, 0, 1, -1);
			AddNaiyo(49, 0, LT("世界一周"), 43, 17, 65, 0, 0, 3, 1, 4, -1);
			AddNaiyo(50, 0, LT("無人島"), 80, 30, 100, 5, 2, 1, 2, 7, -1);
			AddNaiyo(51, 0, LT("ジャングル"), 117, 13, 135, 2, 2, 1, 3, 2, -1);
			AddNaiyo(52, 0, LT("海底"), 34, 26, 70, 7, 0, 2, 4, 5, -1);
			AddNaiyo(53, 0, LT("天空"), 71, 39, 105, 4, 1, 2, 5, 0, -1);
			AddNaiyo(54, 0, LT("異世界"), 108, 22, 140, 1, 1, 3, 6, 3, -1);
			AddNaiyo(55, 0, LT("夢"), 145, 35, 75, 6, 3, 1, 7, 6, -1);
			AddNaiyo(56, 0, LT("時間旅行"), 62, 18, 110, 3, 3, 1, 0, 1, -1);
			AddNaiyo(57, 0, LT("遊園地"), 99, 31, 145, 0, 0, 2, 1, 4, -1);
			AddNaiyo(58, 0, LT("お化け屋敷"), 136, 14, 80, 5, 2, 2, 2, 7, -1);
			AddNaiyo(59, 0, LT("病院"), 53, 27, 115, 2, 2, 3, 3, 2, -1);
			AddNaiyo(60, 0, LT("学校"), 90, 10, 50, 7, 0, 1, 4, 5, -1);
			AddNaiyo(61, 0, LT("会社"), 127, 23, 85, 4, 1, 1, 5, 0, -1);
			AddNaiyo(62, 0, LT("コンビニ"), 44, 36, 120, 1, 1, 2, 6, 3, -1);
			AddNaiyo(63, 0, LT("レストラン"), 81, 19, 55, 6, 3, 2, 7, 6, -1);
			AddNaiyo(64, 0, LT("漫画"), 118, 32, 90, 3, 3, 3, 0, 1, -1);
			AddNaiyo(65, 0, LT("アニメ"), 35, 15, 125, 0, 0, 1, 1, 4, -1);
			AddNaiyo(66, 0, LT("アイドル"), 72, 28, 60, 5, 2, 1, 2, 7, -1);
			AddNaiyo(67, 0, LT("バンド"), 109, 11, 95, 2, 2, 2, 3, 2, -1);
			AddNaiyo(68, 0, LT("ダンス"), 146, 24, 130, 7, 0, 2, 4, 5, -1);
			AddNaiyo(69, 0, LT("歌"), 63, 37, 65, 4, 1, 3, 5, 0, -1);
			AddNaiyo(70, 0, LT("映画"), 100, 20, 100, 1, 1, 1, 6, 3, -1);
			AddNaiyo(71, 0, LT("芸能界"), 137, 33, 135, 6, 3, 1, 7, 6, -1);
			AddNaiyo(72, 0, LT("政治"), 54, 16, 70, 3, 3, 2, 0, 1, -1);
			AddNaiyo(73, 0, LT("株"), 91, 29, 105, 0, 0, 2, 1, 4, -1);
			AddNaiyo(74, 0, LT("宝探し"), 128, 12, 140, 5, 2, 3, 2, 7, -1);
			AddNaiyo(75, 2, LT("迷路"), 45, 25, 75, -1, 0, 0, 3, 2, -1);
			AddNaiyo(76, 0, LT("積み木"), 82, 38, 110, 7, 0, 1, 4, 5, -1);
			AddNaiyo(77, 0, LT("数字"), 119, 21, 145, 4, 1, 2, 5, 0, -1);
			AddNaiyo(78, 0, LT("言葉"), 36, 34, 80, 1, 1, 2, 6, 3, -1);
			AddNaiyo(79, 0, LT("算数"), 73, 17, 115, 6, 3, 3, 7, 6, -1);
			AddNaiyo(80, 0, LT("歴史"), 110, 30, 50, 3, 3, 1, 0, 1, -1);
			AddNaiyo(81, 0, LT("地理"), 147, 13, 85, 0, 0, 1, 1, 4, -1);
			AddNaiyo(82, 0, LT("科学"), 64, 26, 120, 5, 2, 2, 2, 7, -1);
			AddNaiyo(83, 0, LT("神話"), 101, 39, 55, 2, 2, 2, 3, 2, -1);
			AddNaiyo(84, 0, LT("妖精"), 138, 22, 90, 7, 0, 3, 4, 5, -1);
			AddNaiyo(85, 0, LT("鬼"), 55, 35, 125, 4, 1, 1, 5, 0, -1);
			AddNaiyo(86, 0, LT("カンフー"), 92, 18, 60, 1, 1, 1, 6, 3, -1);
			AddNaiyo(87, 0, LT("麻雀"), 129, 31, 95, 6, 3, 2, 7, 6, -1);
			AddNaiyo(88, 0, LT("将棋"), 46, 14, 130, 3, 3, 2, 0, 1, -1);
			AddNaiyo(89, 0, LT("トランプ"), 83, 27, 65, 0, 0, 3, 1, 4, -1);
			AddNaiyo(90, 0, LT("占い"), 120, 10, 100, 5, 2, 1, 2, 7, -1);
			AddNaiyo(91, 0, LT("花火"), 37, 23, 135, 2, 2, 1, 3, 2, -1);
			AddNaiyo(92, 0, LT("お祭り"), 74, 36, 70, 7, 0, 2, 4, 5, -1);
			AddNaiyo(93, 0, LT("ボール"), 111, 19, 105, 4, 1, 2, 5, 0, -1);
			AddNaiyo(94, 0, LT("ネット対戦"), 148, 32, 140, 1, 1, 3, 6, 3, -1);
			AddNaiyo(95, 0, LT("ギャンブル"), 65, 15, 75, 6, 3, 1, 7, 6, -1);
			// ジャンルと内容の相性（内容ごとにジャンル24個。0 普通、1 良い、2 とても良い、3 微妙、4 悪い、5 奇抜）
			SetKumiZyanruNaiyo("24_96_"
				+ "230504001300000000010000"
				+ "103000002050003140000000"
				+ "020400000000000105010000"
				+ "520000001000304130000000"
				+ "040203050000100000000100"
				+ "100200000000405000310030"
				+ "100000030001000300020504"
				+ "000150003040000100023000"
				+ "031020000305000000001400"
				+ "000010004001200000500030"
				+ "050000200003000000140100"
				+ "300030205000000000100001"
				+ "000000200000130504000310"
				+ "003040200010003000000010"
				+ "000005132001000400000000"
				+ "304030102000500000100000"
				+ "000000102001040003050000"
				+ "405000300031000000200010"
				+ "001300000502000000010000"
				+ "000000003002000010013040"
				+ "000000000401030020010305"
				+ "001000500032100000004000"
				+ "000000040002150000000013"
				+ "000100000000320030405100"
				+ "030514000300020000001000"
				+ "113000000050023040000000"
				+ "020410000000010005030000"
				+ "520101000000304030000000"
				+ "040103050000001000020000"
				+ "000001001000405200300030"
				+ "000000032000000100100504"
				+ "120050003010000000003000"
				+ "130020010305000000000400"
				+ "101020004000000000500030"
				+ "050200001003000100040000"
				+ "300110405000200000000000"
				+ "100200000000030504010300"
				+ "003240000000013100000050"
				+ "000002030000001400100000"
				+ "314032010000500000000000"
				+ "010001000000040203050000"
				+ "405001300030000200010000"
				+ "000301020504000000130000"
				+ "100000123000000050003040"
				+ "020001010400030000000305"
				+ "000001500031000000204000"
				+ "000001040002050000100003"
				+ "000001100000300030425000"
				+ "030504000310200000100000"
				+ "003000000010003040021000"
				+ "000411000000000005020000"
				+ "100000000000314030020000"
				+ "010003050000000010020000"
				+ "020100000000405000310030"
				+ "000210030000000300010504"
				+ "001020003040100000003000"
				+ "030120000305000000001400"
				+ "000000004000000001100020"
				+ "050010000003020000040010"
				+ "300032405000010000100000"
				+ "000000000000132504001300"
				+ "003011000000003000200050"
				+ "000001030000000400200010"
				+ "304030000001500000200010"
				+ "000010000000040003052100"
				+ "405000300130100000002000"
				+ "000300000201100000030000"
				+ "000000003201000050103040"
				+ "000000100200030000000315"
				+ "000000500230100000001000"
				+ "000020040000050000101003"
				+ "000000000001100030205000"
				+ "030502000300000100100000"
				+ "003001000010003040200000"
				+ "001410000000000005020000"
				+ "502000000000314030010000"
				+ "042003050000001000000010"
				+ "002000000000401000301030"
				+ "001000030000002300001504"
				+ "001050003040002000001000"
				+ "030000000305002100001400"
				+ "000000004000002000511030"
				+ "010001000003002000040000"
				+ "300210405000000100000000"
				+ "000200000001130504000300"
				+ "203040001000013000000050"
				+ "100005132000000400000000"
				+ "304030000020500000000101"
				+ "000000000020040103050001"
				+ "405000300010000000000210"
				+ "000300000504100000032100"
				+ "000000003100000052003010"
				+ "000000000100030001000325"
				+ "001000100030000002004000"
				+ "000000041010050000000002"
				+ "000000000020300031405100");
			// ハードのメーカー
			AddMaker(0, 1, LT("パソコン各社"));
			// Maker index = call order. AddHard's TMaker refers to these, and TMaker -1 is the
			// company itself.
			AddMaker(1, 1, LT("雨天堂"));
			AddMaker(2, 1, LT("帝国エレクトロ"));
			AddMaker(3, 1, LT("光陽ゲームス"));
			AddMaker(4, 1, LT("大和玩具"));
			AddMaker(5, 1, LT("北斗システム"));
			AddMaker(6, 1, LT("マルヤマ電子"));
			AddMaker(7, 1, LT("サクラ技研"));
			AddMaker(8, 1, LT("みなと衛生"));
			AddMaker(9, 1, LT("宇宙開発社"));
			// ハード（番号 = 添字）：有効(2 発売中、1 発表待ち、3 隠し), 名前, メーカー, 絵, 発売年月, 終了年月, 人気, 仕事量, 台数,
			//   ライセンス料, 開発費, 費用係数(%), -, -, ライセンスに要る資金
			AddHard(0, 2, LT("パソコン"), 0, 0, 1, 1, -1, -1, 30, 100, 500000, 0, 50, 100, 0, 0, 0);
			// Dates convert to weeks. Example: this hard starts at year 1, month 1 (week 0) and
			// ends at year 4, month 3, which is 3*48 + 2*4 = 152.
			AddHard(1, 2, LT("ゲームビジョン"), 4, 1, 1, 1, 4, 3, 60, 125, 400000, 500, 150, 100, 0, 0, 1000);
			AddHard(2, 1, LT("ネオボックス"), 3, 2, 1, 5, 7, 6, 60, 125, 300000, 1000, 250, 100, 0, 0, 2000);
			AddHard(3, 1, LT("ファミオン"), 1, 3, 1, 11, 7, 12, 100, 125, 800000, 1500, 250, 100, 0, 0, 3000);
			AddHard(4, 1, LT("ファミオンDX"), 1, 4, 5, 11, 12, 12, 150, 150, 900000, 2000, 400, 150, 0, 0, 4000);
			AddHard(5, 1, LT("プレステータス"), 2, 5, 7, 12, 13, 12, 150, 200, 700000, 2500, 600, 200, 0, 0, 5000);
			AddHard(6, 1, LT("アーケードワン"), 3, 6, 6, 4, 9, 12, 50, 175, 300000, 2000, 500, 150, 0, 0, 4000);
			AddHard(7, 1, LT("トライアングル"), 5, 7, 8, 11, 11, 6, 30, 175, 200000, 4000, 600, 200, 0, 0, 6000);
			AddHard(8, 1, LT("プレステータス2"), 2, 8, 12, 3, 19, 12, 200, 225, 1500000, 4000, 1000, 250, 0, 0, 8000);
			AddHard(9, 1, LT("ギガキューブ"), 4, 9, 13, 9, 18, 6, 120, 225, 800000, 6000, 1200, 300, 0, 0, 12000);
			AddHard(10, 1, LT("エックスステーション"), 6, 10, 14, 2, 20, 12, 120, 250, 1000000, 5000, 1500, 300, 0, 0, 10000);
			AddHard(11, 1, LT("ウィンドミル"), 1, 11, 16, 12, -1, -1, 200, 225, 2000000, 5000, 1200, 250, 0, 0, 10000);
			AddHard(12, 1, LT("プレスタータス"), 7, 12, 15, 6, 18, 6, 60, 200, 500000, 2000, 800, 150, 0, 0, 5000);
			AddHard(13, 1, LT("ドリームキャッチャー"), 3, 13, 10, 11, 14, 3, 70, 200, 500000, 3000, 800, 200, 0, 0, 6000);
			AddHard(14, 1, LT("ワンダーボックス"), 4, 14, 9, 7, 13, 12, 80, 175, 1500000, 2500, 600, 150, 0, 0, 5000);
			AddHard(15, 3, LT("自社ハード"), -1, 15, 1, 1, -1, -1, 100, 200, 0, 0, 500, 150, 0, 0, 0);
			AddHard(16, 1, LT("ネオアーケード"), 3, 16, 4, 6, 8, 6, 50, 175, 300000, 2500, 500, 150, 0, 0, 4000);
			AddHard(17, 1, LT("バーチャルゴーグル"), 1, 17, 6, 7, 7, 12, 20, 175, 200000, 1500, 400, 150, 0, 0, 3000);
			AddHard(18, 1, LT("ゲームポケット"), 1, 18, 2, 4, 10, 12, 100, 100, 800000, 800, 150, 100, 0, 0, 2000);
			AddHard(19, 1, LT("ポケットカラー"), 1, 19, 8, 10, 13, 12, 120, 125, 1200000, 1200, 200, 100, 0, 0, 3000);
			AddHard(20, 1, LT("ポケットネオ"), 1, 20, 11, 3, 17, 12, 150, 150, 1500000, 2000, 300, 150, 0, 0, 5000);
			AddHard(21, 1, LT("ポータブルステータス"), 2, 21, 15, 12, -1, -1, 150, 200, 1500000, 3000, 600, 200, 0, 0, 6000);
			AddHard(22, 1, LT("タッチデュアル"), 1, 22, 15, 11, -1, -1, 250, 175, 2500000, 3000, 500, 150, 0, 0, 6000);
			AddHard(23, 3, LT("トイレットボックス"), 8, 23, 1, 1, -1, -1, 10, 150, 100000, 500, 300, 100, 0, 0, 1000);
			AddHard(24, 3, LT("マーズローバー"), 9, 24, 1, 1, -1, -1, 10, 250, 50000, 10000, 2000, 300, 0, 0, 20000);
			// 自社ハードの部品：名前, 費用, 開発ポイント
			AddCPU(LT("8ビットCPU"), 1000, 60);
			// Parts are referred to by index through KikakuCPU, KikakuMedia and KikakuKeitai, so
			// the call order matters.
			AddCPU(LT("16ビットCPU"), 3000, 120);
			AddCPU(LT("32ビットCPU"), 8000, 200);
			AddCPU(LT("64ビットCPU"), 15000, 300);
			AddMedia(LT("ROMカセット"), 500, 40);
			AddMedia(LT("ICカード"), 1000, 60);
			AddMedia(LT("CD-ROM"), 2500, 100);
			AddMedia(LT("DVD-ROM"), 5000, 150);
			AddMedia(LT("大容量ディスク"), 9000, 220);
			AddKeitai(LT("据え置き型"), 0, 30);
			AddKeitai(LT("携帯型"), 2000, 60);
			// 人：番号, 種類(0 応募者、1 秘書・特別、2 来客、3/4/5 外部のシナリオ・グラフィック・サウンド), 名前, 略名, 顔, 体, 募集の段階,
			//   年俸(外部は外注の番号), 契約金, 開発速度(外部は要る事務所), 体力, 能力(プログラム, シナリオ, グラフィック, サウンド),
			//   スーパー回数, 職種, 適性, 職種ごとのレベル(8), 紹介
			AddSyain(0, 1, LT("秘山ひしょ子"), LT("秘山"), 0, 0, 9, 0, 0, 0, 50, 20, 20, 20, 20, 0, 0, 0, 1, 0, 0, 0, 0, 0, 0, 0, LT("わが社の秘書。"));
			// Content numbers are sparse (0-50, 71-74, 77-80, 83-86, 88-94) but slots are dense in
			// call order. For example, number 71 lands in slot 51, which is why everything goes
			// through SyainPointIndex.
			AddSyain(1, 0, LT("佐藤 太郎"), LT("佐藤"), 3, 1, 0, 120, 60, 30, 30, 22, 11, 11, 11, 1, 0, 1, 1, 0, 0, 0, 0, 0, 0, 0, LT("やる気だけは誰にも負けません。"));
			AddSyain(2, 0, LT("鈴木 花子"), LT("鈴木"), 10, 4, 0, 205, 102, 38, 43, 19, 39, 13, 19, 2, 1, 6, 0, 1, 0, 0, 0, 0, 0, 0, LT("ゲームが大好きな新人です。"));
			AddSyain(3, 0, LT("高橋 健太"), LT("高橋"), 17, 7, 0, 190, 95, 37, 56, 18, 19, 36, 15, 1, 2, 2, 0, 0, 1, 0, 0, 0, 0, 0, LT("前の会社では下積みでした。"));
			AddSyain(4, 0, LT("田中 美咲"), LT("田中"), 24, 10, 0, 175, 87, 35, 69, 16, 27, 23, 33, 2, 3, 7, 0, 0, 0, 1, 0, 0, 0, 0, LT("やる気だけは誰にも負けません。"));
			AddSyain(5, 0, LT("伊藤 翔太"), LT("伊藤"), 31, 13, 0, 160, 80, 34, 32, 30, 18, 15, 18, 1, 0, 3, 1, 0, 0, 0, 0, 0, 0, 0, LT("ゲームが大好きな新人です。"));
			AddSyain(6, 0, LT("渡辺 陽子"), LT("渡辺"), 38, 16, 0, 145, 72, 32, 45, 13, 27, 20, 14, 2, 1, 8, 0, 1, 0, 0, 0, 0, 0, 0, LT("前の会社では下積みでした。"));
			AddSyain(7, 0, LT("山本 大輔"), LT("山本"), 45, 19, 0, 130, 65, 31, 58, 12, 17, 24, 21, 1, 2, 4, 0, 0, 1, 0, 0, 0, 0, 0, LT("やる気だけは誰にも負けません。"));
			AddSyain(8, 0, LT("中村 直美"), LT("中村"), 4, 22, 0, 215, 107, 39, 71, 20, 17, 14, 41, 2, 3, 9, 0, 0, 0, 1, 0, 0, 0, 0, LT("ゲームが大好きな新人です。"));
			AddSyain(9, 0, LT("小林 拓也"), LT("小林"), 11, 0, 0, 200, 100, 38, 34, 38, 25, 19, 14, 1, 0, 5, 1, 0, 0, 0, 0, 0, 0, 0, LT("前の会社では下積みでした。"));
			AddSyain(10, 0, LT("加藤 恵"), LT("加藤"), 18, 3, 0, 185, 92, 36, 47, 17, 35, 11, 21, 2, 1, 1, 0, 1, 0, 0, 0, 0, 0, 0, LT("やる気だけは誰にも負けません。"));
			AddSyain(11, 0, LT("吉田 隆"), LT("吉田"), 25, 6, 0, 170, 85, 35, 60, 16, 24, 32, 17, 1, 2, 6, 0, 0, 1, 0, 0, 0, 0, 0, LT("ゲームが大好きな新人です。"));
			AddSyain(12, 0, LT("山田 由美"), LT("山田"), 32, 9, 0, 155, 77, 33, 73, 14, 15, 21, 29, 2, 3, 2, 0, 0, 0, 1, 0, 0, 0, 0, LT("前の会社では下積みでした。"));
			AddSyain(13, 0, LT("佐野 誠"), LT("佐野"), 39, 12, 1, 220, 110, 37, 36, 49, 34, 24, 31, 1, 0, 7, 1, 0, 0, 0, 0, 0, 0, 0, LT("ゲームが大好きな新人です。"));
			AddSyain(14, 0, LT("山口 香織"), LT("山口"), 46, 15, 1, 205, 102, 35, 49, 22, 46, 29, 27, 2, 1, 3, 0, 1, 0, 0, 0, 0, 0, 0, LT("前の会社では下積みでした。"));
			AddSyain(15, 0, LT("松本 剛"), LT("松本"), 5, 18, 1, 290, 145, 44, 62, 31, 25, 63, 24, 1, 2, 8, 0, 0, 1, 0, 0, 0, 0, 0, LT("学生時代から作品を作っていました。"));
			AddSyain(16, 0, LT("井上 智子"), LT("井上"), 12, 21, 1, 275, 137, 42, 75, 29, 33, 23, 60, 2, 3, 4, 0, 0, 0, 1, 0, 0, 0, 0, LT("ゲームが大好きな新人です。"));
			AddSyain(17, 0, LT("木村 学"), LT("木村"), 19, 24, 1, 260, 130, 41, 38, 57, 24, 28, 27, 1, 0, 9, 1, 0, 0, 0, 0, 0, 0, 0, LT("前の会社では下積みでした。"));
			AddSyain(18, 0, LT("林 真由美"), LT("林"), 26, 2, 1, 245, 122, 39, 51, 26, 54, 33, 23, 2, 1, 5, 0, 1, 0, 0, 0, 0, 0, 0, LT("学生時代から作品を作っていました。"));
			AddSyain(19, 0, LT("斎藤 浩"), LT("斎藤"), 33, 5, 1, 230, 115, 38, 64, 25, 23, 51, 30, 1, 2, 1, 0, 0, 1, 0, 0, 0, 0, 0, LT("ゲームが大好きな新人です。"));
			AddSyain(20, 0, LT("清水 裕子"), LT("清水"), 40, 8, 1, 215, 107, 36, 77, 23, 31, 30, 48, 2, 3, 6, 0, 0, 0, 1, 0, 0, 0, 0, LT("前の会社では下積みでした。"));
			AddSyain(21, 0, LT("山崎 亮"), LT("山崎"), 47, 11, 1, 200, 100, 35, 40, 45, 22, 22, 22, 1, 0, 2, 1, 0, 0, 0, 0, 0, 0, 0, LT("学生時代から作品を作っていました。"));
			AddSyain(22, 0, LT("森 明美"), LT("森"), 6, 14, 1, 285, 142, 43, 53, 30, 62, 24, 30, 2, 1, 7, 0, 1, 0, 0, 0, 0, 0, 0, LT("ゲームが大好きな新人です。"));
			AddSyain(23, 0, LT("池田 光"), LT("池田"), 13, 17, 2, 420, 210, 47, 66, 44, 45, 89, 41, 2, 2, 3, 0, 0, 2, 0, 0, 0, 0, 0, LT("学生時代から作品を作っていました。"));
			AddSyain(24, 0, LT("橋本 綾"), LT("橋本"), 20, 20, 2, 405, 202, 45, 79, 42, 53, 49, 86, 3, 3, 8, 0, 0, 0, 2, 0, 0, 0, 0, LT("腕に自信のある中堅です。"));
			AddSyain(25, 0, LT("阿部 修"), LT("阿部"), 27, 23, 2, 390, 195, 44, 42, 83, 44, 41, 44, 2, 0, 4, 2, 0, 0, 0, 0, 0, 0, 0, LT("前の会社では下積みでした。"));
			AddSyain(26, 0, LT("石川 舞"), LT("石川"), 34, 1, 2, 375, 187, 42, 55, 39, 80, 46, 40, 3, 1, 9, 0, 2, 0, 0, 0, 0, 0, 0, LT("学生時代から作品を作っていました。"));
			AddSyain(27, 0, LT("山下 哲也"), LT("山下"), 41, 4, 2, 360, 180, 41, 68, 38, 43, 77, 47, 2, 2, 5, 0, 0, 2, 0, 0, 0, 0, 0, LT("腕に自信のある中堅です。"));
			AddSyain(28, 0, LT("中島 愛"), LT("中島"), 0, 7, 2, 445, 222, 49, 31, 46, 43, 40, 94, 3, 3, 1, 0, 0, 0, 2, 0, 0, 0, 0, LT("前の会社では下積みでした。"));
			AddSyain(29, 0, LT("石井 悟"), LT("石井"), 7, 10, 2, 430, 215, 48, 44, 91, 51, 45, 40, 2, 0, 6, 2, 0, 0, 0, 0, 0, 0, 0, LT("学生時代から作品を作っていました。"));
			AddSyain(30, 0, LT("小川 千尋"), LT("小川"), 14, 13, 2, 415, 207, 46, 57, 43, 88, 37, 47, 3, 1, 2, 0, 2, 0, 0, 0, 0, 0, 0, LT("腕に自信のある中堅です。"));
			AddSyain(31, 0, LT("前田 勇気"), LT("前田"), 21, 16, 3, 600, 300, 55, 70, 65, 73, 130, 66, 2, 2, 7, 0, 0, 2, 0, 0, 0, 0, 0, LT("学生時代から作品を作っていました。"));
			AddSyain(32, 0, LT("岡田 葵"), LT("岡田"), 28, 19, 3, 585, 292, 53, 33, 63, 64, 70, 127, 3, 3, 3, 0, 0, 0, 2, 0, 0, 0, 0, LT("腕に自信のある中堅です。"));
			AddSyain(33, 0, LT("長谷 蓮"), LT("長谷"), 35, 22, 3, 570, 285, 52, 46, 124, 72, 62, 69, 2, 0, 8, 2, 0, 0, 0, 0, 0, 0, 0, LT("大手で経験を積んできました。"));
			AddSyain(34, 0, LT("藤田 結衣"), LT("藤田"), 42, 0, 3, 555, 277, 50, 59, 60, 121, 67, 65, 3, 1, 4, 0, 2, 0, 0, 0, 0, 0, 0, LT("学生時代から作品を作っていました。"));
			AddSyain(35, 0, LT("後藤 大地"), LT("後藤"), 1, 3, 3, 640, 320, 59, 72, 69, 63, 138, 62, 2, 2, 9, 0, 0, 2, 0, 0, 0, 0, 0, LT("腕に自信のある中堅です。"));
			AddSyain(36, 0, LT("近藤 彩"), LT("近藤"), 8, 6, 3, 625, 312, 57, 35, 67, 71, 61, 135, 3, 3, 5, 0, 0, 0, 2, 0, 0, 0, 0, LT("大手で経験を積んできました。"));
			AddSyain(37, 0, LT("村上 勝"), LT("村上"), 15, 9, 3, 610, 305, 56, 48, 132, 62, 66, 65, 2, 0, 1, 2, 0, 0, 0, 0, 0, 0, 0, LT("学生時代から作品を作っていました。"));
			AddSyain(38, 0, LT("遠藤 瞳"), LT("遠藤"), 22, 12, 3, 595, 297, 54, 61, 64, 129, 71, 61, 3, 1, 6, 0, 2, 0, 0, 0, 0, 0, 0, LT("腕に自信のある中堅です。"));
			AddSyain(39, 0, LT("青木 純"), LT("青木"), 29, 15, 4, 880, 440, 63, 74, 93, 91, 186, 98, 3, 2, 2, 0, 0, 3, 0, 0, 0, 0, 0, LT("業界で名の知れた実力者です。"));
			AddSyain(40, 0, LT("坂本 桜"), LT("坂本"), 36, 18, 4, 865, 432, 61, 37, 123, 183, 98, 94, 4, 5, 7, 5, 5, 0, 0, 0, 3, 0, 0, LT("腕に自信のある中堅です。"));
			AddSyain(41, 0, LT("福田 淳"), LT("福田"), 43, 21, 4, 850, 425, 60, 50, 180, 90, 90, 90, 3, 0, 3, 3, 0, 0, 0, 0, 0, 0, 0, LT("大手で経験を積んできました。"));
			AddSyain(42, 0, LT("太田 静香"), LT("太田"), 2, 24, 4, 935, 467, 68, 63, 98, 197, 92, 98, 4, 1, 8, 0, 3, 0, 0, 0, 0, 0, 0, LT("業界で名の知れた実力者です。"));
			AddSyain(43, 0, LT("西村 聡"), LT("西村"), 9, 2, 4, 920, 460, 67, 76, 194, 134, 97, 94, 3, 4, 4, 5, 5, 0, 0, 3, 0, 0, 0, LT("腕に自信のある中堅です。"));
			AddSyain(44, 0, LT("藤井 優子"), LT("藤井"), 16, 5, 4, 905, 452, 65, 39, 95, 106, 102, 191, 4, 3, 9, 0, 0, 0, 3, 0, 0, 0, 0, LT("大手で経験を積んできました。"));
			AddSyain(45, 0, LT("金子 徹"), LT("金子"), 23, 8, 5, 1340, 670, 74, 52, 278, 142, 139, 142, 3, 0, 5, 3, 0, 0, 0, 0, 0, 0, 0, LT("伝説の作品に関わった大物です。"));
			AddSyain(46, 0, LT("岡本 麻衣"), LT("岡本"), 30, 11, 5, 1325, 662, 72, 65, 275, 150, 185, 138, 4, 6, 1, 5, 5, 5, 5, 5, 5, 3, 0, LT("大手で経験を積んできました。"));
			AddSyain(47, 0, LT("藤原 豊"), LT("藤原"), 37, 14, 5, 1310, 655, 71, 78, 136, 141, 272, 272, 3, 7, 6, 5, 5, 5, 5, 5, 5, 5, 3, LT("業界で名の知れた実力者です。"));
			AddSyain(48, 0, LT("中野 奈々"), LT("中野"), 44, 17, 5, 1395, 697, 79, 41, 144, 141, 138, 289, 4, 3, 2, 0, 0, 0, 3, 0, 0, 0, 0, LT("伝説の作品に関わった大物です。"));
			AddSyain(49, 0, LT("三浦 武"), LT("三浦"), 3, 20, 5, 1380, 690, 78, 54, 286, 149, 196, 138, 3, 6, 7, 5, 5, 5, 5, 5, 5, 3, 0, LT("大手で経験を積んできました。"));
			AddSyain(50, 0, LT("原田 沙織"), LT("原田"), 10, 23, 5, 1365, 682, 76, 67, 141, 283, 135, 145, 4, 1, 3, 0, 3, 0, 0, 0, 0, 0, 0, LT("業界で名の知れた実力者です。"));
			AddSyain(71, 3, LT("雲井 文彦"), LT("雲井"), 20, 5, 9, 0, 0, 0, 50, 30, 120, 30, 30, 0, 1, 0, 0, 2, 0, 0, 0, 0, 0, 0, LT(""));
			AddSyain(72, 3, LT("筆村 綴"), LT("筆村"), 25, 12, 9, 1, 0, 1, 50, 55, 220, 55, 55, 0, 1, 0, 0, 3, 0, 0, 0, 0, 0, 0, LT(""));
			AddSyain(73, 3, LT("物語 作太郎"), LT("物語"), 30, 19, 9, 2, 0, 2, 50, 85, 340, 85, 85, 0, 1, 0, 0, 5, 0, 0, 0, 0, 0, 0, LT(""));
			AddSyain(74, 3, LT("天城 夢路"), LT("天城"), 35, 1, 9, 3, 0, 0, 50, 70, 280, 70, 70, 0, 1, 0, 0, 4, 0, 0, 0, 0, 0, 0, LT(""));
			AddSyain(77, 4, LT("絵島 彩香"), LT("絵島"), 40, 8, 9, 4, 0, 0, 50, 30, 30, 120, 30, 0, 2, 0, 0, 0, 2, 0, 0, 0, 0, 0, LT(""));
			AddSyain(78, 4, LT("線引 描"), LT("線引"), 45, 15, 9, 5, 0, 1, 50, 55, 55, 220, 55, 0, 2, 0, 0, 0, 3, 0, 0, 0, 0, 0, LT(""));
			AddSyain(79, 4, LT("色部 塗"), LT("色部"), 2, 22, 9, 6, 0, 2, 50, 85, 85, 340, 85, 0, 2, 0, 0, 0, 5, 0, 0, 0, 0, 0, LT(""));
			AddSyain(80, 4, LT("画龍 点睛"), LT("画龍"), 7, 4, 9, 7, 0, 0, 50, 70, 70, 280, 70, 0, 2, 0, 0, 0, 4, 0, 0, 0, 0, 0, LT(""));
			AddSyain(83, 5, LT("音無 響"), LT("音無"), 12, 11, 9, 8, 0, 0, 50, 30, 30, 30, 120, 0, 3, 0, 0, 0, 0, 2, 0, 0, 0, 0, LT(""));
			AddSyain(84, 5, LT("鍵盤 奏"), LT("鍵盤"), 17, 18, 9, 9, 0, 1, 50, 55, 55, 55, 220, 0, 3, 0, 0, 0, 0, 3, 0, 0, 0, 0, LT(""));
			AddSyain(85, 5, LT("旋律 歌子"), LT("旋律"), 22, 0, 9, 10, 0, 2, 50, 85, 85, 85, 340, 0, 3, 0, 0, 0, 0, 5, 0, 0, 0, 0, LT(""));
			AddSyain(86, 5, LT("拍子 刻"), LT("拍子"), 27, 7, 9, 11, 0, 0, 50, 70, 70, 70, 280, 0, 3, 0, 0, 0, 0, 4, 0, 0, 0, 0, LT(""));
			AddSyain(88, 2, LT("来客"), LT("来客"), 44, 20, 9, 0, 0, 0, 50, 10, 10, 10, 10, 0, 0, 0, 1, 0, 0, 0, 0, 0, 0, 0, LT(""));
			AddSyain(89, 2, LT("来客"), LT("来客"), 45, 21, 9, 0, 0, 0, 50, 10, 10, 10, 10, 0, 0, 0, 1, 0, 0, 0, 0, 0, 0, 0, LT(""));
			AddSyain(90, 1, LT("星野 輝"), LT("星野"), 40, 15, 9, 2000, 1000, 90, 90, 150, 300, 150, 150, 5, 1, 2, 0, 3, 0, 0, 0, 0, 0, 0, LT("ゲーム雑誌で話題の天才プログラマー。"));
			AddSyain(91, 1, LT("月岡 詩織"), LT("月岡"), 41, 16, 9, 2000, 1000, 90, 90, 150, 300, 150, 150, 5, 1, 2, 0, 3, 0, 0, 0, 0, 0, 0, LT("数々の名作を書いたシナリオの名手。"));
			AddSyain(92, 1, LT("虹川 彩"), LT("虹川"), 42, 17, 9, 2000, 1000, 90, 90, 150, 150, 300, 150, 5, 2, 3, 0, 0, 3, 0, 0, 0, 0, 0, LT("世界が認める天才デザイナー。"));
			AddSyain(93, 1, LT("風間 奏一"), LT("風間"), 43, 18, 9, 2000, 1000, 90, 90, 150, 150, 150, 300, 5, 3, 4, 0, 0, 0, 3, 0, 0, 0, 0, LT("映画音楽も手がける作曲家。"));
			AddSyain(94, 1, LT("神楽 創"), LT("神楽"), 44, 19, 9, 2000, 1000, 90, 90, 250, 250, 300, 300, 5, 7, 8, 5, 5, 5, 5, 5, 5, 5, 3, LT("ゲームの神様と呼ばれる男。"));
			// 外注先（外部の人の年俸の欄が指す）：名前, 費用, 期待度, 知名度, 紹介
			AddGaichu(0, 0, LT("文書工房"), 150, 5, 5, LT("手頃な値段のシナリオ屋さん。"));
			// Firm index = call order. The outside people above point to firms 0 to 11 through
			// their salary field.
			AddGaichu(1, 0, LT("物語舎"), 500, 10, 10, LT("安定したシナリオを書きます。"));
			AddGaichu(2, 0, LT("大作家事務所"), 1500, 20, 20, LT("大作を手がける有名作家。"));
			AddGaichu(3, 0, LT("夢路プロ"), 1000, 30, 15, LT("熱狂的なファンを持つ作家。"));
			AddGaichu(4, 0, LT("絵描き屋"), 150, 5, 5, LT("手頃な値段の絵描きさん。"));
			AddGaichu(5, 0, LT("アトリエ線"), 500, 10, 10, LT("安定した絵を描きます。"));
			AddGaichu(6, 0, LT("色彩スタジオ"), 1500, 20, 20, LT("一流のデザイン会社。"));
			AddGaichu(7, 0, LT("画龍堂"), 1000, 30, 15, LT("熱狂的なファンを持つ絵師。"));
			AddGaichu(8, 0, LT("音楽工房"), 150, 5, 5, LT("手頃な値段の作曲家。"));
			AddGaichu(9, 0, LT("鍵盤スタジオ"), 500, 10, 10, LT("安定した曲を作ります。"));
			AddGaichu(10, 0, LT("旋律レコード"), 1500, 20, 20, LT("一流の音楽会社。"));
			AddGaichu(11, 0, LT("拍子プロ"), 1000, 30, 15, LT("熱狂的なファンを持つ作曲家。"));
			// 募集の方法（この順で決まっている）：有効, 名前, 費用, 結果までの週, 説明
			AddBosyu(1, LT("知人の紹介"), 10, 1, LT("知り合いに声をかけてもらいます。"));
			// Recruiting method index = call order.
			AddBosyu(1, LT("ゲーム雑誌"), 100, 2, LT("ゲーム雑誌に求人広告を出します。"));
			AddBosyu(1, LT("求人サイト"), 200, 2, LT("インターネットで募集します。"));
			AddBosyu(1, LT("専門学校"), 500, 3, LT("専門学校の生徒を募集します。"));
			AddBosyu(1, LT("ホテルで説明会"), 2000, 4, LT("一流ホテルで会社説明会を開きます。"));
			AddBosyu(1, LT("ハリウッド"), 5000, 6, LT("世界中から優秀な人材を探します。"));
			// 研修：番号(内容を見つける鍵、8 は当たり外れ), 要る事務所, 名前, 絵, 費用, スーパーの確率(1/n),
			//   (上がる能力, 上限) x 4, 減る体力, -
			AddEdu(0, 0, LT("プログラム講座"), 0, 100, 8, 6, 300, 0, 0, 0, 0, 0, 0, 20, 0);
			// Slots follow call order, not the training number. Number 7 (called before 6) lands
			// in slot 6, and number 6 lands in slot 7.
			AddEdu(1, 0, LT("シナリオ講座"), 0, 100, 8, 0, 0, 6, 300, 0, 0, 0, 0, 20, 0);
			AddEdu(2, 0, LT("デザイン講座"), 0, 100, 8, 0, 0, 0, 0, 6, 300, 0, 0, 20, 0);
			AddEdu(3, 0, LT("作曲講座"), 0, 100, 8, 0, 0, 0, 0, 0, 0, 6, 300, 20, 0);
			AddEdu(4, 0, LT("映画鑑賞"), 1, 50, 10, 0, 0, 3, 200, 2, 200, 2, 200, 5, 0);
			AddEdu(5, 0, LT("ゲーム研究"), 1, 80, 10, 2, 200, 2, 200, 2, 200, 2, 200, 10, 0);
			AddEdu(7, 0, LT("読書"), 3, 30, 12, 1, 150, 3, 200, 0, 0, 0, 0, 5, 0);
			AddEdu(6, 1, LT("海外研修"), 2, 800, 5, 8, 500, 8, 500, 8, 500, 8, 500, 40, 0);
			AddEdu(8, 1, LT("滝に打たれる"), 3, 300, 5, 10, 999, 10, 999, 10, 999, 10, 999, 50, 0);
			// 宣伝：番号(2 はラジオ), 要る事務所, 名前, 費用, 売上の伸び, 知名度の伸び, 知名度の上限 ／ ファンの伸びと上限（年代5 x 男女）
			k = AddSenden(0, 0, LT("チラシ配り"), 30, 2, 3, 20);
			// k is the slot just returned by AddSenden, so each fan table attaches to the ad above
			// it.
			AddSdKouka(k, 1, 50, 1, 50, 1, 50, 1, 50, 1, 50, 1, 50, 1, 50, 1, 50, 1, 50, 1, 50);
			k = AddSenden(1, 0, LT("雑誌広告"), 150, 5, 6, 40);
			AddSdKouka(k, 1, 150, 1, 150, 3, 150, 3, 150, 3, 150, 3, 150, 1, 150, 1, 150, 1, 150, 1, 150);
			k = AddSenden(2, 0, LT("ラジオCM"), 400, 8, 8, 50);
			AddSdKouka(k, 1, 200, 1, 200, 2, 200, 2, 200, 4, 200, 4, 200, 4, 200, 4, 200, 2, 200, 2, 200);
			k = AddSenden(3, 1, LT("テレビCM"), 2000, 15, 15, 80);
			AddSdKouka(k, 8, 500, 8, 500, 8, 500, 8, 500, 8, 500, 8, 500, 8, 500, 8, 500, 8, 500, 8, 500);
			k = AddSenden(4, 1, LT("ネット広告"), 800, 10, 10, 60);
			AddSdKouka(k, 2, 300, 2, 300, 6, 300, 6, 300, 6, 300, 6, 300, 3, 300, 3, 300, 1, 300, 1, 300);
			k = AddSenden(5, 2, LT("飛行船広告"), 8000, 25, 25, 100);
			AddSdKouka(k, 15, 999, 15, 999, 15, 999, 15, 999, 15, 999, 15, 999, 15, 999, 15, 999, 15, 999, 15, 999);
			// アイテム：番号(効き目 0～3 能力、4 バグ取り、5 炎の予約、6 体力回復、7 転職), 開発中のみ, 消耗品, 代金, 研究データ, 名前, 説明
			AddItem(0, 1, 0, 800, 8, LT("企画の極意"), LT("おもしろさを上げる技術です。"));
			// Item numbers equal slots here because the calls run 0 to 7 in order.
			AddItem(1, 1, 0, 800, 8, LT("発想の泉"), LT("独創性を上げる技術です。"));
			AddItem(2, 1, 0, 800, 8, LT("作画の奥義"), LT("グラフィックを上げる技術です。"));
			AddItem(3, 1, 0, 800, 8, LT("作曲の秘伝"), LT("サウンドを上げる技術です。"));
			AddItem(4, 1, 0, 1000, 10, LT("バグ取り機"), LT("バグを減らす技術です。"));
			AddItem(5, 1, 1, 300, 0, LT("炎のハチマキ"), LT("社員が炎の開発をします。"));
			AddItem(6, 0, 1, 100, 0, LT("栄養ドリンク"), LT("社員全員の体力が戻ります。"));
			AddItem(7, 0, 1, 500, 0, LT("転職の本"), LT("社員の職種を変えられます。"));
			// 開発方針（この順で決まっている）：名前, 費用の割増(%), 説明
			AddHousin(LT("普通"), 0, LT("いつも通りに開発します。"));
			// Policy index = call order, so KikakuHousin values depend on this sequence.
			AddHousin(LT("スピード重視"), 0, LT("早く完成しますが人気は落ちます。"));
			AddHousin(LT("じっくり開発"), 20, LT("時間をかけて丁寧に作ります。"));
			AddHousin(LT("研究重視"), 30, LT("研究データが集まります。"));
			AddHousin(LT("炎の開発"), 50, LT("社員が燃えて開発します。"));
			// 受注の仕事：番号, 名前, 報酬, 研究データ, 締切(週), 候補の残り, -, 依頼人の顔と体, 要る能力 x 4, 要る事務所, 説明
			AddAnken(0, LT("パチンコ台の演出"), 300, 5, 8, 4, 0, 40, 20, 30, 15, 20, 15, 0, LT("派手な演出をお願いします。"));
			// Each job is registered both ways through AnkenPointIndex. Job numbers run 0 to 11 in
			// call order.
			AddAnken(1, LT("社内研修ソフト"), 250, 3, 6, 4, 0, 41, 21, 20, 15, 15, 5, 0, LT("社員教育に使うソフトです。"));
			AddAnken(2, LT("占いサイトの遊び"), 200, 4, 6, 4, 0, 42, 22, 20, 20, 10, 5, 0, LT("気軽に遊べるものを。"));
			AddAnken(3, LT("教育用ソフト"), 350, 5, 10, 4, 0, 43, 23, 35, 25, 25, 15, 0, LT("子供向けの学習ソフトです。"));
			AddAnken(4, LT("デパートの販促"), 400, 6, 10, 4, 0, 44, 24, 40, 20, 30, 15, 0, LT("お店に置く宣伝用のゲームです。"));
			AddAnken(5, LT("他社ゲームの移植"), 500, 8, 12, 4, 0, 45, 20, 45, 15, 40, 30, 0, LT("パソコンへの移植です。"));
			AddAnken(6, LT("大作RPGの下請け"), 1200, 15, 16, 4, 0, 46, 21, 120, 80, 100, 80, 1, LT("大作の一部を作ってください。"));
			AddAnken(7, LT("アーケード移植"), 1000, 12, 14, 4, 0, 47, 22, 100, 60, 90, 80, 1, LT("ゲームセンターの人気作です。"));
			AddAnken(8, LT("テレビ番組のゲーム化"), 1500, 15, 16, 4, 0, 40, 23, 140, 100, 100, 90, 1, LT("人気番組をゲームにします。"));
			AddAnken(9, LT("遊園地の乗り物"), 1800, 20, 20, 4, 0, 41, 24, 150, 120, 140, 120, 1, LT("アトラクション用の映像です。"));
			AddAnken(10, LT("映画のゲーム化"), 3000, 30, 24, 4, 0, 42, 20, 220, 180, 200, 200, 2, LT("話題の映画をゲームにします。"));
			AddAnken(11, LT("海外との共同開発"), 5000, 40, 30, 4, 0, 43, 21, 300, 250, 300, 280, 2, LT("海外の大手との大仕事です。"));
			// 会話の人：0 はアイテム販売員
			AddKaiwaHumanSet(LT("商田 品吉"), 47, 24);
			// 日本ゲーム発展大賞の他社の候補：題名, メーカー
			AddTaisyoCorp(LT("勇者伝説ルナ"), LT("北斗ソフト"));
			// Candidate index = call order. DexZyusyoGame refers to candidate n through the value
			// -n-1.
			AddTaisyoCorp(LT("スペースバスター"), LT("光陽ゲームス"));
			AddTaisyoCorp(LT("ブロックタワー"), LT("大和玩具"));
			AddTaisyoCorp(LT("まもののまち"), LT("サクラ技研"));
			AddTaisyoCorp(LT("ハイパーレーサー"), LT("東和電機"));
			AddTaisyoCorp(LT("名探偵キリコ"), LT("マルヤマ電子"));
			AddTaisyoCorp(LT("ぷかぷかアイランド"), LT("みなと企画"));
			AddTaisyoCorp(LT("拳王列伝"), LT("帝国エレクトロ"));
			AddTaisyoCorp(LT("まちづくり物語"), LT("北斗ソフト"));
			AddTaisyoCorp(LT("放課後ラブレター"), LT("みなと企画"));
			// Records how many candidates are built in, before any are added later.
			TaisyoMotoCorpMax = TaisyoCorpMax;
			// 吹き出し 0～44（絵は縦に並ぶ）
			for (k = 0; k < 45; k++) {
				// Each balloon is 24 + 24 = 48 px wide and FUKI_HEIGHT tall, stacked down the
				// balloon sheet.
				AddFuki(0, k * FUKI_HEIGHT, 24);
			}
		}

		/// <summary>
		/// 相性の表を読む（"ジャンル数_内容数_" の後に、内容ごとにジャンルの数だけ数字が並ぶ。デバッグの書き出しと同じ形）
		/// </summary>
		void SetKumiZyanruNaiyo(string TData) {
			// Splits on '_' into genre count, content count and the digits. Digit j*zyanruMax + i
			// is content j's grade for genre i, stored transposed as KumiZyanruNaiyo[i][j].
			// Example: j = 1, i = 2 reads character 26, the third digit of the second 24-digit
			// row, which is 3.
			string[] part = TData.Split('_');
			int zyanruMax = int.Parse(part[0]);
			int naiyoMax = int.Parse(part[1]);
			for (int j = 0; j < naiyoMax; j++) {
				for (int i = 0; i < zyanruMax; i++) {
					// Subtracting '0' turns the digit character into its value 0 to 9.
					KumiZyanruNaiyo[i][j] = part[2][j * zyanruMax + i] - '0';
				}
			}
		}

		/// <summary>
		/// 事務所を用意する
		/// </summary>
		/// <param name="TOffice">事務所 0～2</param>
		/// <param name="TMode">0 ニューゲーム（家具を作る）、1 引っ越し、2 ロードの後（通り道だけ）</param>
		public void CallHikkosi(int TOffice, int TMode) {
			// Mode 2 only rebuilds waypoints (LoadGameData restores the furniture itself). Mode 0
			// creates the furniture objects, and modes 0 and 1 then lay out desks, chairs and PCs
			// with the current types and set which ones are visible. Mode 1 also sends each person
			// to a waypoint that exists in the new office.
			int c;
			// Seat counts per office, matching the nonzero rows of DeskZahyou: 5, 7 and 9.
			int[] zisyaMax = { 5, 7, 9 };
			KaishaZisyaMax = zisyaMax[TOffice];
			int[] target = OfficeTarget[TOffice];
			// Reads triples of number, X, Y. For office 0 the first triple is (0, 2310, 1770), so
			// TargetX[0] = 2310. Numbers that are missing from the new office's list keep whatever
			// coordinates they had.
			for (c = 0; c < target.Length; c += 3) {
				AddTarget(target[c], target[c + 1], target[c + 2]);
			}
			if (TMode == 2) {
				return;
			}
			if (TMode == 0) {
				// 椅子と背もたれは座席 0～8、机とパソコンは 1～8
				for (c = 0; c < 9; c++) {
					// Creates 9 chairs, 9 backrests, 8 desks and 8 PCs, which is 34 object slots.
					// It runs before any person exists, so these take slots 0 to 33 in interleaved
					// order.
					ChairMainObjec[c] = AddObjec(2, 0, 0, 0, 0, 0, 0, 0);
					// Main chairs have no person linked.
					ObjecPoint[ChairMainObjec[c]] = -1;
					// Backrests get depth 20 so they sort in front of the person sitting at the
					// same Y.
					ChairSubObjec[c] = AddObjec(2, 0, 0, 0, 0, 0, 0, 20);
					if (c >= 1) {
						DeskObjec[c] = AddObjec(5, 0, 0, 0, 0, 0, 0, 0);
						PCObjec[c] = AddObjec(4, 0, 0, 0, 0, 0, 0, 0);
					}
				}
			}
			CallDeskChange(TOffice, KaishaDesk);
			CallChairChange(TOffice, KaishaChair);
			CallPCChange(TOffice, KaishaPC);
			// 使う座席の家具だけ見せる（背もたれは座ったときに MainProcess が見せる）
			for (c = 0; c < 9; c++) {
				// Seats at or beyond KaishaZisyaMax stay hidden, so a small office shows only its
				// first 5 or 7 seats of furniture.
				int visible = c < KaishaZisyaMax ? 1 : 0;
				ObjecVisible[ChairMainObjec[c]] = visible;
				ObjecVisible[ChairSubObjec[c]] = 0;
				if (c >= 1) {
					ObjecVisible[DeskObjec[c]] = visible;
					ObjecVisible[PCObjec[c]] = visible;
				}
			}
			if (TMode == 1) {
				// 座っている人は新しい座席に、歩いている人は入口から入り直す
				for (c = 0; c < HumanMax; c++) {
					// Seat numbers 0 to 8, the meeting point 10 and the entrance points are kept.
					// Corridor waypoints (50 and up) differ per office, so people there restart at
					// the entrance 100.
					if (HumanEnabled[c] > 0) {
						int p = HumanNowPoint[c];
						if (!(p >= 0 && p <= 8 || p == 10 || p == 100 || p == 101)) {
							p = 100;
							HumanNowPoint[c] = p;
						}
						NextTarget(p, c, 0);
					}
				}
			}
		}

		// アイテムを使うときの研究データ
		public int CallItemData(int TIndex) {
			// Research data needed to use an item, by slot.
			return ItemData[TIndex];
		}

		// アイテムの代金
		public int CallItemHiyou(int TIndex) {
			// Price of an item, by slot.
			return ItemHiyou[TIndex];
		}

		/// <summary>
		/// ハードの絵を読む（imgHard は毎コマ捨てられる）
		/// </summary>
		public void SetImage_Hardware(Image TImage, int TGraph) {
			// Loads "hard<n>" only when the passed image is null. DrawHappyou passes imgHard[k]
			// itself, so a loaded image is reused.
			if (TImage == null) {
				imgHard[TGraph] = Image.CreateImage("hard" + TGraph);
			}
		}

		/// <summary>
		/// 絵を読み替える
		/// </summary>
		/// <param name="TMode">0 事務所の部屋、1 家具（椅子、机、パソコンの続き番号の先頭）、4 イベントの絵</param>
		public void EventGChange(int TMode, int TIndex) {
			// Mode 0 loads the room picture "bihin<n>". Mode 1 loads three consecutive pictures
			// into slots 1 to 3, so DDFloor + 3 = 3 gives bihin3 for chairs, bihin4 for desks and
			// bihin5 for PCs. Mode 4 loads "event<n>".
			if (TMode == 0) {
				imgBihin_[0] = Image.CreateImage("bihin" + TIndex);
			} else if (TMode == 1) {
				for (int k = 1; k < imgBihin_.Length; k++) {
					imgBihin_[k] = Image.CreateImage("bihin" + (TIndex + k - 1));
				}
			} else if (TMode == 4) {
				imgEvent = Image.CreateImage("event" + TIndex);
			}
		}
		#endregion

		// 人物・吹き出しの画像（体は [体][ポーズ] 16x32 で体の後の行の 0 番が影、顔は [顔][ポーズ] 16x32、吹き出しは FukiCX/CY から）
		public static Image imgHuman_;
		/// <summary>
		/// Face sheet with the same pose columns as the body sheet.
		/// </summary>
		public static Image imgFace_;
		public static Image imgFuki_;
		/// <summary>
		/// Balloon height. DrawOffice and DrawDex lift each balloon by this amount above the sprite
		/// top.
		/// </summary>
		public const int FUKI_HEIGHT = 21;		// 吹き出しの高さ

		/// <summary>
		/// Key bits from the previous frame. UpdateKey compares against it, and the SubForm starts
		/// from a copy of it.
		/// </summary>
		int oldKey_;						// 前のフレームのキー状態
		/// <summary>
		/// Set when the continue screen is opened. Resume uses it to fall back to name entry, and
		/// LoadGameData clears it.
		/// </summary>
		bool askName_;						// 続きからの画面を閉じたら会社名を聞く
		/// <summary>
		/// Enabled object slots in draw order. The list is rebuilt on ObjecRefresh and re-sorted on
		/// every frame.
		/// </summary>
		int[] objecOrder_ = new int[0];		// 描く順のオブジェ
		int objecOrderMax_;

		#region フォーム
		/// <summary>
		/// System data is read first so the launch count and volumes are known. The launch is
		/// counted and saved right away, then volumes, filter and images are applied. NewGame
		/// always runs, even when a save exists, because LoadGameData needs the content tables and
		/// overwrites the rest.
		/// </summary>
		public override bool Init() {
			base.Init();
			// システムデータ
			GameLoad(LOAD_MODE_SYSTEM, 0);
			// 設定（音量は LoadSystemData、画面のフィルタは ints[14]）
			GameSpeed = apdat_.sysSave_.ints[12];
			// Reads the pad mode from the settings ints that SaveSystemData also writes.
			pad_.SetMode(apdat_.sysSave_.ints[13]);
			if (KidouKaisuu == 0) {
				// 初回起動の音量
				SoundVolume[0] = 3;
				// The first run (launch count 0) starts both channels at volume 3 of 5.
				SoundVolume[1] = 3;
			}
			KidouKaisuu++;
			SaveSystemData();
			for (int i = 0; i < 2; i++) {
				// Volume steps 0 to 5 scale by 51 to 0 to 255, so 3 gives 153. Step 0 also mutes
				// the channel.
				SoundPlayer.GetInstance().SetVolume(i, SoundVolume[i] * 51);
				SoundPlayer.GetInstance().SetMute(i, SoundVolume[i] == 0);
			}
			canvas_.SetLinearFilterEnable(apdat_.sysSave_.ints[14] == 1);

			// 画像
			imgMain = Image.CreateImage("main");
			// The main sheets are loaded once here. Hardware, office and event pictures are loaded
			// later on demand.
			imgMain2 = Image.CreateImage("main2");
			imgInterface = Image.CreateImage("interface");
			imgJobType = Image.CreateImage("jobtype");
			imgHuman_ = Image.CreateImage("human");
			imgFace_ = Image.CreateImage("face");
			imgFuki_ = Image.CreateImage("fuki");

			// ニューゲーム
			NewGame();
			// With any save present, the continue window (ModeForm 101) opens, with the cursor on
			// the autosave row (0) if an autosave exists, otherwise on row 1.
			if (KirokuLoadGame == 1 || KirokuLoadAuto == 1) {
				// セーブがあれば続きから（ModeForm 101）。欄を選ぶとそれを読み、ソフトキー2で閉じるとこのニューゲームの会社名の入力へ（Resume）
				StatusX = KirokuLoadAuto == 1 ? 0 : 1;
				// Because askName_ is set, closing this window without loading leads Resume to
				// open company-name entry.
				ModeForm = 101;
				askName_ = true;
			} else {
				// 会社名の入力。入力が済むと最初のフレームで秘書の紹介（EventMode 14）が始まる
				PanelMode = 1;
				// With no saves, company-name entry opens directly.
				SetPanel();
			}
			SoftKeyChange();
			return true;
		}

		/// <summary>
		/// One frame: a pending share request replaces the frame. Otherwise key edges become
		/// events, MainProcess advances the game, and an open menu or window is handed to a new
		/// SubForm. That SubForm runs until it closes and Resume continues.
		/// </summary>
		public override bool Update() {
			base.Update();
			if (twitted_ == 1) {
				// メニューの「撮影」
				twitted_ = 0;
				// Consumes the flag so the share window is pushed once.
				Push(SubForm.MakeShareWindow(0));
				return true;
			}
			UpdateKey();
			MainProcess();
			if (ModeMenu != 0 || ModeForm != 0) {
				// メニューとウィンドウはサブフォームが動かす（閉じると自分で抜ける）。その間は普通の速さ (MainProcess)
				sleepWait_ = 20;
				// The SubForm inherits the current key bits so keys already held do not fire
				// again.
				SubForm form = new SubForm(SubForm.TYPE_FORMS);
				form.oldKey_ = oldKey_;
				Push(form);
			}
			return true;
		}

		/// <summary>
		/// Re-reads the key bits so keys handled by the SubForm do not generate events here. If the
		/// continue window closed without a load, it opens company-name entry.
		/// </summary>
		public override bool Resume() {
			base.Resume();
			// サブフォームが見たキー状態から続ける
			oldKey_ = KeyState();
			if (askName_ && ModeForm == 0) {
				// 続きからを読まずに閉じた：ニューゲームの会社名の入力
				askName_ = false;
				PanelMode = 1;
				SetPanel();
				SoftKeyChange();
			}
			return true;
		}

		/// <summary>
		/// No extra cleanup beyond the base class.
		/// </summary>
		public override bool Finish() {
			base.Finish();
			return true;
		}

		// キーの状態（DoJa のキーコードのビット）
		int KeyState() {
			// Builds a 32-bit mask by testing each key bit. Bit ca is set when the key with code 1
			// << ca is down.
			Canvas cu = Canvas.GetInstance();
			int cc = 0;
			for (int ca = 0; ca < 32; ca++) {
				if (cu.CheckKeyState(1 << ca)) {
					cc |= 1 << ca;
				}
			}
			return cc;
		}

		// キー状態の変化からキーイベントを発生させる（SubForm.UpdateKey と同じ）
		void UpdateKey() {
			// Sends one event per changed bit: 3 when the bit turned on and 2 when it turned off.
			// Example: old 0100 and new 0110 gives ProcessEvent(3, 2).
			int cc = KeyState();
			for (int i = 0; i < 32; i++) {
				if ((cc & (1 << i)) != (oldKey_ & (1 << i))) {
					ProcessEvent((cc & (1 << i)) != 0 ? 3 : 2, 1 << i);
				}
			}
			oldKey_ = cc;
		}
		#endregion

		#region 描画
		/// <summary>
		/// Centers the 240x240 play square: with a width of 320, the origin x is (320-240)/2 = 40.
		/// Drawing is clipped to the square, and the origin and clip are reset afterwards for other
		/// drawing.
		/// </summary>
		public override void Draw(Graphics g) {
			base.Draw(g);
			int w = view_.GetGameWidth();
			int h = view_.GetGameHeight();
			g.SetOrigin((w - 240) / 2, (h - 240) / 2);
			g.SetClip(0, 0, 240, 240);
			if (MainMode == 3) {
				DrawHappyou(g);
			} else if (MainMode == 4) {
				DrawDex(g);
			} else {
				DrawOffice(g);
			}
			g.ClearClip();
			g.SetOrigin(0, 0);
		}

		// 事務所
		void DrawOffice(Graphics g) {
			// Draws the room, then the objects from back to front, then balls and balloons over
			// all objects, then the notice, then the top and bottom bars. Touch areas are
			// registered only when no window, menu or panel is open.
			int i, j;
			int w = view_.GetGameWidth();
			int h = view_.GetGameHeight();
			g.SetColor(Graphics.GetColorOfRGB(0, 0, 0));
			FillRect(g, 0, 0, 240, 240);
			DrawImage(g, imgBihin_[0], 0, 0, 0, 0, 240, 240);

			// オブジェを奥から順に（並びは人が動くので毎回直す）
			if (ObjecRefresh != 0) {
				// Rebuilds the list of enabled slots below ObjecMax only after objects change, not
				// on every frame.
				ObjecRefresh = 0;
				objecOrder_ = new int[ObjecEnabled.Length];
				objecOrderMax_ = 0;
				for (i = 0; i < ObjecMax; i++) {
					if (ObjecEnabled[i] != 0) {
						objecOrder_[objecOrderMax_++] = i;
					}
				}
			}
			// Insertion sort by Y+SY on every frame, because people move. It starts from last
			// frame's order, so the list is nearly sorted and few swaps happen.
			for (i = 1; i < objecOrderMax_; i++) {
				for (j = i; j > 0 && ObjecY[objecOrder_[j]] + ObjecSY[objecOrder_[j]] < ObjecY[objecOrder_[j - 1]] + ObjecSY[objecOrder_[j - 1]]; j--) {
					int swap = objecOrder_[j];
					objecOrder_[j] = objecOrder_[j - 1];
					objecOrder_[j - 1] = swap;
				}
			}
			for (i = 0; i < objecOrderMax_; i++) {
				int o = objecOrder_[i];
				if (ObjecVisible[o] == 0) {
					continue;
				}
				int x = ObjecX[o] + ObjecZX[o];
				int y = ObjecY[o] + ObjecZY[o];
				if (ObjecSyurui[o] == 1) {
					int t = ObjecPoint[o];
					DrawHuman(g, x, y, HumanFaceG[t], HumanBodyG[t], ObjecAnime[o]);
				} else {
					DrawImage(g, ObjecImage(ObjecSyurui[o]), x, y, ObjecCX[o], ObjecCY[o], ObjecWX[o], ObjecWY[o]);
				}
			}

			// 開発のポイントと吹き出し
			for (i = 0; i < HumanMax; i++) {
				// Ball and balloon positions follow each person's object position.
				if (HumanEnabled[i] == 0) {
					continue;
				}
				int x = ObjecX[HumanObjec[i]];
				int y = ObjecY[HumanObjec[i]];
				if (HumanBallTime[i] > 0) {
					DrawBall(g, x, y, HumanBallTime[i], HumanBallIndex[i], HumanBallNumber[i]);
				}
				if (HumanFukiTime[i] > 0) {
					// Centers the balloon over the 16 px sprite: a 48 px wide balloon starts at x
					// + 8 - 24 = x - 16.
					DrawFukidashi(g, x + 8 - (FukiWX[HumanFukiIndex[i]] + 24) / 2, y - FUKI_HEIGHT, HumanFukiIndex[i], 0, 0);
				}
			}

			// お知らせ
			if (MessageTime[0] > 0) {
				// Only notice slot 0 is drawn, as a strip below the top bar.
				g.SetColor(Graphics.GetColorOfRGB(255, 255, 240));
				FillRect(g, 0, 24, 240, 16);
				if (MessageGraph[0] > 0) {
					DrawImage(g, imgMain, 3, 25, 56 + 14 * MessageGraph[0], 69, 14, 14);
				}
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				DrawString(g, MessageText[0], 120, 37, -1);
			}

			// 上のバー：研究データ、日付、資金（画面の上端）
			g.ClearClip();
			// The clip is cleared and the origin moved to y 0 so the 22 px bar sits at the top of
			// the screen, not the square.
			g.SetOrigin((w - 240) / 2, 0);
			DrawImage(g, imgInterface, 0, 0, 0, 0, 240, 22);
			DrawImage(g, imgMain, 2, 2, 132, 129, 18, 18);
			DrawNumber(g, KaishaData, 22 + 27, 6);
			g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
			// Date from TimeDay. Example: 53 gives year 53/48+1 = 2, month 53/4 - 12 + 1 = 2 and
			// week 53%4+1 = 2.
			DrawString(g, StringUtil.Replace(LT("<0>年 <1>月 <2>週"), (TimeDay / 48 + 1) + "\t" + (TimeDay / 4 - TimeDay / 48 * 12 + 1) + "\t" + (TimeDay % 4 + 1)), 110, 16, -1);
			DrawString(g, YEN("万円", Shikin), 236, 16, 1);

			// 下のバー：情報バー（画面の下端）
			g.SetOrigin((w - 240) / 2, h - 240);
			// The origin is moved to y h-240 so the bar's y 199 to 240 lands at the bottom edge of
			// the screen.
			DrawImage(g, imgInterface, 0, 199, 0, 22, 240, 41);
			DrawInfo(g);
			if (MainMode == 0 && ModeForm == 0 && ModeMenu == 0 && PanelMode == 0) {
				surface.GameView.AddTouch(g, 2, 0, 199, 220, 41);
				surface.GameView.AddTouch(g, 23, 222, 201, 16, 18, 17);
				surface.GameView.AddTouch(g, 1, 222, 220, 16, 18, 19);
				// The origin goes back to the centered square before the office-tap area is
				// registered.
				g.SetOrigin((w - 240) / 2, (h - 240) / 2);
				// 事務所を触るとメニュー
				surface.GameView.AddTouch(g, 6, 0, 22, 240, 177, 22);
			}
		}

		// オブジェの種類の画像（2 椅子、4 パソコン、5～ 机）
		Image ObjecImage(int syurui) {
			// Picks the sheet from the object kind. Kinds other than 2 and 4, desks included, get
			// the desk picture.
			if (syurui == 2) {
				return imgBihin_[1];
			}
			if (syurui == 4) {
				return imgBihin_[3];
			}
			return imgBihin_[2];
		}

		// 開発のポイント（パソコンから飛び出す）
		void DrawBall(Graphics g, int x, int y, int time, int index, int number) {
			// The ball rises 2 px per tick for the first 15 ticks, up to 30 px above y-4. The
			// number is right-aligned at x+17 plus 9 px per digit, so its left edge always lands
			// at x+17. Example: 123 has its right edge at x+44.
			int by = y - 4 - (time < 15 ? time : 15) * 2;
			if (index == 6) {
				DrawImage(g, imgMain, x - 1, by, 132, 129, 18, 18);
			} else if (index == 5) {
				DrawImage(g, imgMain, x - 1, by, 132 + 18 * 4, 111, 18, 18);
			} else {
				DrawImage(g, imgMain, x - 1, by, 132 + 18 * index, 111, 18, 18);
			}
			DrawNumber(g, number, x + 17 + StringEx.Length(number + "") * 9, by + 4);
		}

		// 数字の画像（右端 x）
		void DrawNumber(Graphics g, int n, int x, int y) {
			// Draws digits right to left, 9 px apart, starting left of x. The do-while means 0
			// still draws one digit; 305 draws 5, 0, 3.
			do {
				x -= 9;
				DrawImage(g, imgMain, x, y, n % 10 * 10, 139, 10, 11);
				n /= 10;
			} while (n > 0);
		}

		// 情報バー
		void DrawInfo(Graphics g) {
			// Draws the current info entry, sliding it by InfoTime*2 px, upward when InfoKeyFlag
			// is 1. An index at or past InfoMax draws nothing.
			if (InfoIndex >= InfoMax) {
				return;
			}
			int dy = 0;
			if (InfoTime > 0) {
				dy = (InfoKeyFlag == 1 ? -InfoTime : InfoTime) * 2;
			}
			g.SetClip(0, 199, 240, 41);
			int k = InfoList[InfoIndex];
			g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
			if (InfoMode[InfoIndex] == 2) {
				DrawString(g, KaishaName, 8, 216 + dy);
				DrawString(g, StringUtil.Replace(LT("ファン <0>"), UNI("人", KaishaFanMax)), 8, 233 + dy);
				DrawString(g, StringUtil.Replace(LT("人気 <0>"), JString.ValueOf(KaishaNinki)), 214, 233 + dy, 1);
			} else if (InfoMode[InfoIndex] == 0) {
				string name;
				if (KikakuMode == 5) {
					name = AnkenName[ZyuchuAnken[KikakuZyuchu]];
				} else if (KikakuMode == 7 || KikakuMode == 8) {
					name = LT("自社ハード");
				} else {
					name = ZyanruName[KikakuZyanru] + " " + NaiyoName[KikakuNaiyo];
				}
				DrawString(g, LT("開発中 ") + name, 8, 216 + dy);
				if (KikakuMode == 0) {
					// Integer percent of work done. Example: 37 of 150 gives 24%.
					DrawString(g, KikakuSigotoNow * 100 / KikakuSigotoMax + "%", 214, 216 + dy, 1);
				}
				// おもしろさ、独創性、グラフィック、サウンドとバグ
				for (int i = 0; i < 4; i++) {
					// Ability icons sit 42 px apart, taken from 15 px steps in the sheet.
					DrawImage(g, imgMain, 8 + 42 * i, 222 + dy, 54 + 15 * i, 95, 14, 14);
					DrawString(g, JString.ValueOf(KikakuPara[i]), 46 + 42 * i, 235 + dy, 1);
				}
				DrawString(g, LT("ﾊﾞｸﾞ ") + KikakuPara[4], 214, 235 + dy, 1);
			} else if (InfoMode[InfoIndex] == 1) {
				// In sales mode the entry value is a sales slot, and HanbaiGame turns it into a
				// game index.
				int n = HanbaiGame[k];
				DrawString(g, GameTitle[n], 8, 216 + dy);
				DrawString(g, LT("今週 ") + JG_hon(HanbaiWeekly[k][0]), 8, 233 + dy);
				DrawString(g, LT("累計 ") + JG_hon(GameSyukka[n]), 214, 233 + dy, 1);
			} else if (InfoMode[InfoIndex] == 3) {
				int n = HardPointIndex[MyHardPoint];
				DrawString(g, HardName[n], 8, 216 + dy);
				// Units shipped divided by 10000 before printing.
				DrawString(g, LT("累計 ") + UNI("万台", HardSyukka[n] / 10000), 214, 233 + dy, 1);
			}
			g.ClearClip();
			DrawImage(g, imgMain, 226, 205, 20, 0, 4, 8);
			DrawImage(g, imgMain, 226, 226, 16, 0, 4, 8);
		}

		// ハード発表会と日本ゲーム発展大賞の会場（MainMode 3）
		void DrawHappyou(Graphics g) {
			// FormTime counts only while no window is open and starts the prompt blink after 7
			// ticks. DexIndex 0 shows the unveiled hardware. Otherwise, once DexPanelMode is set,
			// an award panel shows, and the winner title appears from panel tick 4 when the mode
			// is 3. Tapping anywhere on the screen height is registered as touch 4.
			int w = view_.GetGameWidth();
			int h = view_.GetGameHeight();
			if (ModeForm == 0) {
				FormTime++;
			}
			g.SetColor(Graphics.GetColorOfRGB(20, 20, 40));
			FillRect(g, 0, 0, 240, 240);
			DrawImage(g, imgEvent, 20, 40, 0, 0, 200, 80);
			if (DexIndex == 0) {
				if (HardHappyouOpen == 1) {
					int k = HardGraph[HardIndex];
					SetImage_Hardware(imgHard[k], k);
					DrawImage(g, imgHard[k], 120 - imgHard[k].GetWidth() / 2, 80 - imgHard[k].GetHeight() / 2, 0, 0, imgHard[k].GetWidth(), imgHard[k].GetHeight());
				}
			} else if (DexPanelMode > 0) {
				// 受賞パネル
				string[] taisyo = new string[] { "ﾃﾞｻﾞｲﾝ賞", "音楽賞", "ｸｿｹﾞｰﾑ賞", "準ｸﾞﾗﾝﾌﾟﾘ", "ｸﾞﾗﾝﾌﾟﾘ" };
				// Panel ticks are counted inside drawing, so they advance once per frame drawn.
				DexPanelTime++;
				g.SetColor(Graphics.GetColorOfRGB(240, 200, 60));
				FillRect(g, 60, 52, 120, 56);
				g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
				FillRect(g, 62, 54, 116, 52);
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				DrawString(g, LT(taisyo[DexTaisyoMode]), 120, 72, -1);
				if (DexPanelMode == 3 && DexPanelTime >= 4) {
					int n = DexZyusyoGame[DexTaisyoMode];
					DrawString(g, n >= 0 ? GameTitle[n] : TaisyoCorpName[-n - 1], 120, 96, -1);
				}
			}
			// The presenter uses pose 17 while HardHappyouHand is 1, otherwise alternates poses 8
			// and 9 every 6 KeyAnimeT ticks.
			DrawHuman(g, 40, 104, 32, 20, HardHappyouHand == 1 ? 17 : 8 + KeyAnimeT / 6 % 2);

			g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
			FillRect(g, 16, 172, 208, 40);
			g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
			DrawString(g, HardHappyouMemo, 120, 198, -1);
			if (FormTime >= 7 && KeyAnimeT / 6 % 2 == 0) {
				DrawImage(g, imgMain, 210, 204, 60, 0, 6, 3);
			}
			if (ModeForm == 0 && ModeMenu == 0) {
				surface.GameView.AddTouch(g, 4, 0, -(h - 240) / 2, 240, h);
			}
		}

		// ゲームデックス（MainMode 4）
		void DrawDex(Graphics g) {
			// Draws the expo hall, company name and visitor count. Visitors are sorted by Y on
			// every frame so nearer ones draw later, and slots with mode 0 are skipped. Positions
			// are in tenths of a pixel.
			int i, j;
			g.SetColor(Graphics.GetColorOfRGB(200, 200, 210));
			FillRect(g, 0, 0, 240, 240);
			g.SetColor(Graphics.GetColorOfRGB(150, 150, 170));
			FillRect(g, 0, 150, 240, 90);
			DrawImage(g, imgEvent, 21, 40, 0, 0, 198, 82);
			g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
			DrawString(g, KaishaName, 120, 134, -1);
			DrawString(g, StringUtil.Replace(LT("来場者 <0>"), UNI("人", GameDexHuman)), 120, 20, -1);
			if (DexSaikoTime > 0 && KeyAnimeT / 6 % 2 == 0) {
				g.SetColor(Graphics.GetColorOfRGB(255, 55, 55));
				DrawString(g, LT("過去最高!!"), 120, 36, -1);
			}
			// 手前ほど後に描く
			int[] order = new int[HumanDexX.Length];
			// The insertion sort runs while the order array is being filled, over all
			// DEX_HUMAN_MAX slots including inactive ones.
			for (i = 0; i < order.Length; i++) {
				order[i] = i;
				for (j = i; j > 0 && HumanDexY[order[j]] < HumanDexY[order[j - 1]]; j--) {
					int swap = order[j];
					order[j] = order[j - 1];
					order[j - 1] = swap;
				}
			}
			for (i = 0; i < order.Length; i++) {
				int t = order[i];
				if (HumanDexMode[t] == 0) {
					continue;
				}
				DrawHuman(g, HumanDexX[t] / 10 - 8, HumanDexY[t] / 10 - 30, HumanDexFaceG[t], HumanDexBodyG[t], HumanDexAnime[t]);
			}
			for (i = 0; i < HumanDexX.Length; i++) {
				if (HumanDexFukiTime[i] > 0) {
					// Balloon timers count down here, one step per frame drawn.
					HumanDexFukiTime[i]--;
					DrawFukidashi(g, HumanDexX[i] / 10 - (FukiWX[HumanDexFukiIndex[i]] + 24) / 2, HumanDexY[i] / 10 - 30 - FUKI_HEIGHT, HumanDexFukiIndex[i], 0, 0);
				}
			}
		}
		#endregion

		#region 描画の道具
		/// <summary>
		/// A null image draws nothing, so calls made before a picture is loaded are harmless.
		/// </summary>
		public void DrawImage(Graphics g, Image img, int dx, int dy, int sx, int sy, int w, int h) {
			if (img == null) {
				return;	// 毎週捨てられた画像（読み込み前）
			}
			g.DrawImage(img, dx, dy, sx, sy, w, h);
		}

		// (sx,sy,sw,sh) を (dx,dy,dw,dh) に拡大縮小して描く
		public void DrawImage(Graphics g, Image img, int dx, int dy, int dw, int dh, int sx, int sy, int sw, int sh) {
			// Scaled version: the source rectangle (sx, sy, sw, sh) is stretched to (dx, dy, dw,
			// dh). It also skips null images.
			if (img == null) {
				return;
			}
			g.DrawImage(img, dx, dy, dw, dh, sx, sy, sw, sh);
		}

		// 文字列を描く（y はベースライン）
		public void DrawString(Graphics g, string s, int x, int y) {
			// Left-aligned shortcut.
			DrawString(g, s, x, y, 0);
		}

		/// <param name="anchor">0 = 左端、-1 = 中央、1 = 右端</param>
		public void DrawString(Graphics g, string s, int x, int y, int anchor) {
			// y is treated as the baseline: the current font size is subtracted to get the top
			// edge that Graphics.DrawString uses.
			int a = 0;
			if (anchor < 0) {
				a = Graphics.HCENTER;
			} else if (anchor > 0) {
				a = Graphics.RIGHT;
			}
			g.DrawString(s, x, y - g.GetFont(null).GetSize(), a);
		}

		// 小さい文字で描く
		public void DrawStringS(Graphics g, string s, int x, int y) {
			// Left-aligned shortcut for the small font.
			DrawStringS(g, s, x, y, 0);
		}

		/// <summary>
		/// Switches to size 10, draws, then pushes the previous size back so the caller's font is
		/// restored.
		/// </summary>
		public void DrawStringS(Graphics g, string s, int x, int y, int anchor) {
			int size = g.GetFont(null).GetSize();
			g.PushFont(10);
			DrawString(g, s, x, y, anchor);
			g.PushFont(size);
		}

		// 本数（JG_hon）を右端 x に描く（anchor は常に 5）
		public void DrawString_(Graphics g, string s, int x, int y, int anchor) {
			// The text is right-aligned at x.
			DrawString(g, s, x, y, 1);
		}

		/// <summary>
		/// Thin wrapper over Graphics.FillRect.
		/// </summary>
		public void FillRect(Graphics g, int x, int y, int w, int h) {
			g.FillRect(x, y, w, h);
		}

		/// <summary>
		/// Thin wrapper over Graphics.SetOrigin.
		/// </summary>
		public void SetOrigin(Graphics g, int x, int y) {
			g.SetOrigin(x, y);
		}

		// 人物を描く（x,y は 16x32 の左上）
		public void DrawHuman(Graphics g, int x, int y, int face, int body, int pose) {
			// Draws with the shadow on.
			DrawHuman(g, x, y, face, body, pose, 1);
		}

		/// <param name="kage">1 = 足元に影を描く</param>
		public void DrawHuman(Graphics g, int x, int y, int face, int body, int pose, int kage) {
			// The shadow is cell 0 of row 25 (y 800) in the body sheet. The body row is the body
			// index and the face row the face index, both using the pose column (pose*16).
			if (kage != 0) {
				DrawImage(g, imgHuman_, x, y, 0, 25 * 32, 16, 32);
			}
			DrawImage(g, imgHuman_, x, y, pose * 16, body * 32, 16, 32);
			DrawImage(g, imgFace_, x, y, pose * 16, face * 32, 16, 32);
		}

		// 吹き出し（x,y は左上、幅は FukiWX+24）
		public static void DrawFukidashi(Graphics g, int x, int y, int id, int t1, int t2) {
			// Static so it can be called without a form instance. It relies on imgFuki_ being
			// loaded by Init.
			g.DrawImage(imgFuki_, x, y, FukiCX[id], FukiCY[id], FukiWX[id] + 24, FUKI_HEIGHT);
		}

		// 本数の表示
		public static string JG_hon(long n) {
			// Adds the unit to a count.
			return UNI(LT("本"), n);
		}
		#endregion

		#region セーブ・ロード
		/// <param name="id">0 = システム、1 = セーブ、2 = 中断</param>
		public void GameSave(int id) {
			// id 0 writes the system data; any other id writes a game slot (1 manual, 2 autosave).
			if (id == 0) {
				SaveSystemData();
			} else {
				SaveGameData(id);
			}
		}

		// 毎週の中断データ
		public void AutoSave() {
			// Writes the autosave summary into the system fields first, then saves the system data
			// and finally the autosave slot, so the continue screen shows the new summary.
			KirokuLoadAuto = 1;
			KirokuLoadAutoName = KaishaName;
			KirokuLoadAutoMoney = Shikin;
			KirokuLoadAutoDay = TimeDay;
			GameSave(0);
			GameSave(2);
		}

		// LoadSystemData が読む順に書く
		public void SaveSystemData() {
			// Serialises the system fields with Data streams. The order and widths must match the
			// reader exactly. The byte array is stored in slot bins[0], and two settings go into
			// the ints before the system save is written. finally closes both streams even if
			// writing throws.
			ByteArrayOutputStream outputstream = new ByteArrayOutputStream();
			DataOutputStream stream = new DataOutputStream(outputstream);
			try {
				stream.WriteInt(SaveVersion);
				stream.WriteInt(ResourceVersion);
				stream.WriteInt(KirokuLoadGame);
				stream.WriteUTF(KirokuLoadGameName);
				stream.WriteInt(KirokuLoadGameDay);
				stream.WriteLong(KirokuLoadGameMoney);
				stream.WriteInt(KirokuLoadAuto);
				stream.WriteUTF(KirokuLoadAutoName);
				stream.WriteInt(KirokuLoadAutoDay);
				stream.WriteLong(KirokuLoadAutoMoney);
				stream.WriteInt(KidouKaisuu);
				// A zero int written here keeps the position between the launch count and the two
				// volumes, so the reader must consume it too.
				stream.WriteInt(0);
				stream.WriteInt(SoundVolume[0]);
				stream.WriteInt(SoundVolume[1]);
				stream.WriteUTF(KirokuName[0]);
				stream.WriteUTF(KirokuName[1]);
				// KirokuTouroku has length 2, so two pairs of record value and registration flag
				// are written.
				for (int i = 0; i < KirokuTouroku.Length; i++) {
					stream.WriteInt(KirokuSuzi[i]);
					stream.WriteInt(KirokuTouroku[i]);
				}
				stream.WriteInt(KirokuHoukouPoint);
				// 24 genre and 96 content level entries, matching ZYANRU_MAX and NAIYO_MAX.
				for (int j = 0; j < 4*6; j++) {
					stream.WriteInt(KirokuZyanruLevel[j]);
				}
				for (int k = 0; k < 4*4*6; k++) {
					stream.WriteInt(KirokuNaiyoLevel[k]);
				}
				outputstream.Flush();
				apdat_.sysSave_.bins[0] = outputstream.ToByteArray();
				// 設定のうちゲームスピードとパッドの種類（画面のフィルタは ints[14]）
				apdat_.sysSave_.ints[12] = GameSpeed;
				// Game speed and pad mode go into the settings ints that Init reads back. Index 14
				// (the filter) is left untouched.
				apdat_.sysSave_.ints[13] = pad_.GetMode();
				apdat_.SaveSystem();
			} finally {
				outputstream.Close();
				stream.Close();
			}
		}

		// SaveGameData が書いた順に読む（内容データは読み込み済みであること）
		public void LoadGameData(int id) {
			// id 2 reads the autosave, anything else the manual slot. An empty slot returns before
			// anything changes, so the new game stays.
			if (!apdat_.LoadGame(id == 2)) {
				// この欄にはまだセーブが無い
				return;
			}
			// A load makes Resume skip the company-name entry.
			askName_ = false;
			ByteArrayInputStream inputstream = new ByteArrayInputStream(apdat_.save_.bins[0]);
			DataInputStream stream = new DataInputStream(inputstream);
			try {
				// Fields are read strictly in save order. Counts read from the stream (ObjecMax,
				// OfficeObjecMax, SyainMax, AnkenMax, ItemMax, GameMax, HumanMax, EventMax) drive
				// the loops that follow.
				SaveVersion = stream.ReadInt();
				GameSpeed = stream.ReadInt();
				TimeDay = stream.ReadInt();
				TimeHour = stream.ReadInt();
				ObjecMax = stream.ReadInt();
				// All object slots are cleared first, so slots beyond the saved count become free.
				for (int i = 0; i < ObjecEnabled.Length; i++) {
					ObjecEnabled[i] = 0;
				}
				for (int i = 0; i < ObjecMax; i++) {
					// The enabled value is read once to decide whether a record follows, and again
					// inside the record.
					ObjecEnabled[i] = stream.ReadInt();
					if (ObjecEnabled[i] != 0) {
						ObjecX[i] = stream.ReadInt();
						ObjecY[i] = stream.ReadInt();
						ObjecCX[i] = stream.ReadInt();
						ObjecCY[i] = stream.ReadInt();
						ObjecWX[i] = stream.ReadInt();
						ObjecWY[i] = stream.ReadInt();
						ObjecZX[i] = stream.ReadInt();
						ObjecZY[i] = stream.ReadInt();
						ObjecSY[i] = stream.ReadInt();
						ObjecEnabled[i] = stream.ReadInt();
						ObjecVisible[i] = stream.ReadInt();
						ObjecUpDown[i] = stream.ReadInt();
						ObjecSyurui[i] = stream.ReadInt();
						ObjecAnime[i] = stream.ReadInt();
						ObjecPoint[i] = stream.ReadInt();
					}
				}
				ObjecRefresh = 1;
				OfficeObjecMax = stream.ReadInt();
				for (int j = 0; j < OfficeObjecMax; j++) {
					OfficeObjecList[j] = stream.ReadInt();
				}
				HoukouPointMax = stream.ReadInt();
				for (int k = 0; k < HoukouPoint.Length; k++) {
					HoukouPoint[k] = stream.ReadInt();
				}
				for (int m = 0; m < DeskSyain.Length; m++) {
					DeskSyain[m] = stream.ReadInt();
					DeskObjec[m] = stream.ReadInt();
					ChairMainObjec[m] = stream.ReadInt();
					ChairSubObjec[m] = stream.ReadInt();
					PCObjec[m] = stream.ReadInt();
				}
				GameDexHuman = stream.ReadInt();
				GameDexSaiko = stream.ReadInt();
				InfoIndex = stream.ReadInt();
				BosyuMax = stream.ReadInt();
				BosyuKetteiIndex = stream.ReadInt();
				BosyuKetteiDay = stream.ReadInt();
				SyainMax = stream.ReadInt();
				for (int n = 0; n < SyainMax; n++) {
					// Only staff with type 0 to 2 have records in the save. Types 3 to 5 keep
					// their ContentsInit values, so the content tables must already be loaded.
					if (SyainSyurui[n] <= 2) {
						SyainEnabled[n] = stream.ReadInt();
						SyainZisya[n] = stream.ReadInt();
						SyainKyuryo[n] = stream.ReadInt();
						SyainSuperMax[n] = stream.ReadInt();
						SyainJobType[n] = stream.ReadInt();
						SyainHuman[n] = stream.ReadInt();
						SyainMyDesk[n] = stream.ReadInt();
						for (int j = 0; j < SyainJobLevel[n].Length; j++) {
							SyainJobLevel[n][j] = stream.ReadInt();
						}
						SyainGoalHome[n] = stream.ReadInt();
						for (int j = 0; j < SyainPara[n].Length; j++) {
							SyainPara[n][j] = stream.ReadInt();
							SyainEduPara[n][j] = stream.ReadInt();
						}
					}
				}
				for (int i = 0; i < ZisyaSyain.Length; i++) {
					ZisyaSyain[i] = stream.ReadInt();
					ZisyaYoyakuHonou[i] = stream.ReadInt();
				}
				for (int i = 0; i < 2; i++) {
					VisitorHuman[i] = stream.ReadInt();
					VisitorMode[i] = stream.ReadInt();
					VisitorTime[i] = stream.ReadInt();
				}
				GameKakoZinko = stream.ReadInt();
				for (int i = 0; i < 10; i++) {
					// Ten values go to [i%5][i/5]: the first five fill column 0 of rows 0 to 4,
					// the next five fill column 1.
					GameZinko[i % 5][i / 5] = stream.ReadInt();
				}
				KaishaName = stream.ReadUTF();
				KaishaZisyaMax = stream.ReadInt();
				KaishaProjectMax = stream.ReadInt();
				KaishaNinki = stream.ReadInt();
				KaishaOffice = stream.ReadInt();
				KaishaPC = stream.ReadInt();
				KaishaDesk = stream.ReadInt();
				KaishaChair = stream.ReadInt();
				KaishaData = stream.ReadInt();
				KaishaHardMax = stream.ReadInt();
				KaishaUriage = stream.ReadLong();
				for (int i = 0; i < KaishaHoukouData.Length; i++) {
					KaishaHoukouData[i] = stream.ReadInt();
				}
				KaishaHatubai = stream.ReadInt();
				KaishaDendou = stream.ReadInt();
				KaishaBestGameName = stream.ReadUTF();
				KaishaBestGameHonsu = stream.ReadInt();
				for (int i = 0; i < KaishaBestHonsu.Length; i++) {
					KaishaBestName[i] = stream.ReadUTF();
					KaishaBestHonsu[i] = stream.ReadInt();
					KaishaBestProject[i] = stream.ReadInt();
				}
				for (int i = 0; i < KaishaParaBest.Length; i++) {
					KaishaParaBest[i] = stream.ReadInt();
				}
				KikakuHiyou = stream.ReadInt();
				KikakuHard = stream.ReadInt();
				KikakuZyanru = stream.ReadInt();
				KikakuNaiyo = stream.ReadInt();
				KikakuCPU = stream.ReadInt();
				KikakuMedia = stream.ReadInt();
				KikakuKeitai = stream.ReadInt();
				KikakuSigotoNow = stream.ReadInt();
				KikakuSigotoMax = stream.ReadInt();
				KikakuProject = stream.ReadInt();
				KikakuStartDay = stream.ReadInt();
				KikakuMode = stream.ReadInt();
				KikakuSeries = stream.ReadInt();
				KikakuZyuchu = stream.ReadInt();
				KikakuNobitaZyuchu = stream.ReadInt();
				KikakuHousin = stream.ReadInt();
				KikakuStopTime = stream.ReadInt();
				for (int i = 0; i < KikakuNewHardPara.Length; i++) {
					KikakuNewHardPara[i] = stream.ReadInt();
				}
				for (int i = 0; i < KikakuEventTime.Length; i++) {
					KikakuEventTime[i] = stream.ReadInt();
				}
				for (int i = 0; i < KikakuZenkaiTime.Length; i++) {
					KikakuZenkaiTime[i] = stream.ReadInt();
				}
				for (int i = 0; i < KikakuPara.Length; i++) {
					KikakuPara[i] = stream.ReadInt();
				}
				for (int i = 0; i < KikakuDevSyain.Length; i++) {
					KikakuDevSyain[i][0] = stream.ReadInt();
					KikakuDevSyain[i][1] = stream.ReadInt();
					KikakuDevSyain[i][2] = stream.ReadInt();
				}
				KikakuRenzokuZyanru = stream.ReadInt();
				KikakuRenzokuNaiyo = stream.ReadInt();
				for (int i = 0; i < KikakuItemTimeP.Length; i++) {
					KikakuItemTimeP[i] = stream.ReadInt();
				}
				AnkenMax = stream.ReadInt();
				for (int i = 0; i < AnkenMax; i++) {
					AnkenKaisu[i] = stream.ReadInt();
				}
				ItemMax = stream.ReadInt();
				for (int i = 0; i < ItemMax; i++) {
					ItemHave[i] = stream.ReadInt();
				}
				ZyuchuMax = stream.ReadInt();
				for (int i = 0; i < ZyuchuEnabled.Length; i++) {
					ZyuchuEnabled[i] = stream.ReadInt();
					if (ZyuchuEnabled[i] != 0) {
						ZyuchuAnken[i] = stream.ReadInt();
						ZyuchuHousyu[i] = stream.ReadInt();
						ZyuchuSimekiri[i] = stream.ReadInt();
						ZyuchuSimeNobi[i] = stream.ReadInt();
						ZyuchuNokoriDay[i] = stream.ReadInt();
						for (int j = 0; j < ZyuchuPara[i].Length; j++) {
							ZyuchuPara[i][j] = stream.ReadInt();
						}
					}
				}
				for (int i = 0; i < 5; i++) {
					for (int j = 0; j < 5; j++) {
						TaisyoZyusyoName[i][j] = stream.ReadUTF();
						TaisyoZyusyoYear[i][j] = stream.ReadInt();
					}
					TaisyoZyusyoMax[i] = stream.ReadInt();
				}
				MyHardEnabled = stream.ReadInt();
				MyHardHanbai = stream.ReadInt();
				MyHardNinkiLong = stream.ReadInt();
				MyHardBonus = stream.ReadInt();
				MyHardNinki = stream.ReadInt();
				MyHardLong = stream.ReadInt();
				MyHardKingaku = stream.ReadInt();
				MyHardMaxSyukka = stream.ReadInt();
				GameMax = stream.ReadInt();
				for (int i = 0; i < GameEnabled.Length; i++) {
					GameEnabled[i] = stream.ReadInt();
					if (GameEnabled[i] != 0) {
						GameTitle[i] = stream.ReadUTF();
						GameSyukka[i] = stream.ReadInt();
						GameSeisaku[i] = stream.ReadInt();
						GameUriage[i] = stream.ReadInt();
						GameHanbai[i] = stream.ReadInt();
						GameCrossTen[i] = stream.ReadInt();
						GameNinki[i] = stream.ReadInt();
						GameHard[i] = stream.ReadInt();
						GameZyanru[i] = stream.ReadInt();
						GameNaiyo[i] = stream.ReadInt();
						GameHardName[i] = stream.ReadUTF();
						GameHardGraph[i] = stream.ReadInt();
						GameDay[i] = stream.ReadInt();
						GameTopChart[i] = stream.ReadInt();
						GameSeriesTime[i] = stream.ReadInt();
						GameSeriesMoto[i] = stream.ReadUTF();
						GameSeriesGame[i] = stream.ReadInt();
						GameSeriesEnd[i] = stream.ReadInt();
						GameProject[i] = stream.ReadInt();
						for (int j = 0; j < GamePara[i].Length; j++) {
							GamePara[i][j] = stream.ReadInt();
						}
					}
				}
				for (int i = 0; i < HanbaiGame.Length; i++) {
					HanbaiGame[i] = stream.ReadInt();
					if (HanbaiGame[i] >= 0) {
						HanbaiTime[i] = stream.ReadInt();
						HanbaiBonus[i] = stream.ReadInt();
						HanbaiLong[i] = stream.ReadInt();
						HanbaiMaxLong[i] = stream.ReadInt();
						HanbaiNinkiLong[i] = stream.ReadInt();
						for (int j = 0; j < HanbaiWeekly[i].Length; j++) {
							HanbaiWeekly[i][j] = stream.ReadInt();
							HanbaiChart[i][j] = stream.ReadInt();
							HanbaiEvent[i][j] = stream.ReadInt();
						}
					}
				}
				for (int i = 0; i < ZyanruMax; i++) {
					for (int j = 0; j < NaiyoMax; j++) {
						// One signed byte per pair, ZyanruMax x NaiyoMax = 24 x 96 = 2304 bytes.
						// The sbyte cast keeps negative values.
						KumiKakoZyanruNaiyo[i][j] = (sbyte)stream.ReadByte();
					}
				}
				for (int i = 0; i < ZyanruEnabled.Length; i++) {
					ZyanruEnabled[i] = stream.ReadInt();
					ZyanruLevel[i] = stream.ReadInt();
					ZyanruHaveHoukou[i] = stream.ReadInt();
					ZyanruNinkiNow[i] = stream.ReadInt();
				}
				for (int i = 0; i < NaiyoEnabled.Length; i++) {
					NaiyoEnabled[i] = stream.ReadInt();
					NaiyoLevel[i] = stream.ReadInt();
					NaiyoHaveHoukou[i] = stream.ReadInt();
					NaiyoNinkiNow[i] = stream.ReadInt();
				}
				for (int i = 0; i < ZyanruListNinki.Length; i++) {
					// Both popularity lists are read in one loop, which is why they have the same
					// length.
					ZyanruListNinki[i] = stream.ReadInt();
					NaiyoListNinki[i] = stream.ReadInt();
				}
				for (int i = 0; i < HardEnabled.Length; i++) {
					HardEnabled[i] = stream.ReadInt();
					HardLicenseHave[i] = stream.ReadInt();
					HardSyukka[i] = stream.ReadInt();
					HardNinki[i] = stream.ReadInt();
					HardUpNinki[i] = stream.ReadInt();
					HardDevelop[i] = stream.ReadInt();
					HardDay[i] = stream.ReadInt();
				}
				// Only the company's own hard has a saved name and picture, since those can change
				// during play (SetPanel mode 3 edits HardName).
				HardName[HardPointIndex[MyHardPoint]] = stream.ReadUTF();
				HardGraph[HardPointIndex[MyHardPoint]] = stream.ReadInt();
				HumanMax = stream.ReadInt();
				HumanKaburanai = stream.ReadInt();
				for (int i = 0; i < HumanEnabled.Length; i++) {
					HumanEnabled[i] = stream.ReadInt();
					if (HumanEnabled[i] != 0) {
						HumanDegree[i] = stream.ReadInt();
						HumanObjec[i] = stream.ReadInt();
						HumanZisya[i] = stream.ReadInt();
						HumanSyain[i] = stream.ReadInt();
						HumanSyurui[i] = stream.ReadInt();
						HumanVisitor[i] = stream.ReadInt();
						HumanFukiTime[i] = stream.ReadInt();
						HumanFukiIndex[i] = stream.ReadInt();
						HumanMode[i] = stream.ReadInt();
						HumanTime[i] = stream.ReadInt();
						HumanStop[i] = stream.ReadInt();
						HumanWalkLong[i] = stream.ReadInt();
						HumanSitChair[i] = stream.ReadInt();
						HumanReaction[i] = stream.ReadInt();
						HumanWait[i] = stream.ReadInt();
						HumanNowPoint[i] = stream.ReadInt();
						HumanGoalPoint[i] = stream.ReadInt();
						HumanTairyoku[i] = stream.ReadInt();
						HumanGoHome[i] = stream.ReadInt();
						HumanMeetMode[i] = stream.ReadInt();
						HumanRequestMax[i] = stream.ReadInt();
						HumanMeetSyain[i] = stream.ReadInt();
						HumanBallTime[i] = stream.ReadInt();
						HumanBallMode[i] = stream.ReadInt();
						HumanBallIndex[i] = stream.ReadInt();
						HumanBallNumber[i] = stream.ReadInt();
						HumanDevProcess[i] = stream.ReadInt();
						HumanX[i] = stream.ReadInt();
						HumanY[i] = stream.ReadInt();
						HumanPX[i] = stream.ReadInt();
						HumanPY[i] = stream.ReadInt();
						HumanFaceG[i] = stream.ReadInt();
						HumanBodyG[i] = stream.ReadInt();
						HumanAnime[i] = stream.ReadInt();
						HumanState[i] = stream.ReadInt();
						for (int j = 0; j < HumanAverageX[i].Length; j++) {
							HumanAverageX[i][j] = stream.ReadInt();
							HumanAverageY[i][j] = stream.ReadInt();
						}
					}
				}
				for (int i = 0; i < HelpTalk.Length; i++) {
					HelpTalk[i] = stream.ReadShort();
				}
				for (int i = 0; i < NewsTalk.Length; i++) {
					NewsTalk[i] = stream.ReadShort();
				}
				for (int i = 0; i < EventCall.Length; i++) {
					EventCall[i] = stream.ReadInt();
				}
				EventMax = stream.ReadInt();
				for (int i = 0; i < EventMode.Length; i++) {
					EventMode[i] = stream.ReadInt();
					EventTemp[i] = stream.ReadInt();
					EventTemp2[i] = stream.ReadInt();
				}
				Shikin = stream.ReadInt();
				for (int i = 0; i < SyusiList.Length; i++) {
					for (int j = 0; j < SyusiList[0].Length; j++) {
						for (int k = 0; k < SyusiList[0][0].Length; k++) {
							SyusiList[i][j][k] = stream.ReadInt();
						}
					}
				}
				for (int i = 0; i < SyukkaList.Length; i++) {
					SyukkaList[i] = stream.ReadInt();
				}
				for (int i = 0; i < 2; i++) {
					// Visitor names and looks are reached through VisitorHuman and HumanSyain, so
					// both must already be restored above.
					SyainName[HumanSyain[VisitorHuman[i]]] = stream.ReadUTF();
					SyainFaceG[HumanSyain[VisitorHuman[i]]] = (sbyte)stream.ReadByte();
					SyainBodyG[HumanSyain[VisitorHuman[i]]] = (sbyte)stream.ReadByte();
				}
			} finally {
				inputstream.Close();
				stream.Close();
			}
			// セーブにないもの：事務所の通り道、画像、画面の状態
			CallHikkosi(KaishaOffice, 2);
			// After the waypoints are rebuilt, this flag makes the first frame reload the office
			// pictures. The screen resets to the office with no window or menu, and the sound is
			// restarted.
			RefreshEvent[1] = 1;
			GameStart = 1;
			GameInstall = 1;
			MainMode = 0;
			ModeForm = 0;
			ModeMenu = 0;
			SoundPlay(0, -1);
		}

		// ハイスコア（最高売上本数、20年までの最高資産）を記録する
		public void HiScoreSave() {
			// Raises the best-seller record and the asset record independently, and writes the
			// system data only if either changed.
			bool change = false;
			if (KirokuSuzi[0] < KaishaBestGameHonsu) {
				KirokuSuzi[0] = KaishaBestGameHonsu;
				KirokuName[0] = KaishaBestGameName;
				change = true;
			}
			// 資産は20年の終わりまで（21年1月1週のエンディング（EventMode 30）が最後）
			if (TimeDay <= GameEndYear * 48 && KirokuSuzi[1] < Shikin) {
				// Assets count only while TimeDay is at most 20*48 = 960, the last week of year
				// 20.
				KirokuSuzi[1] = Shikin;
				KirokuName[1] = KaishaName;
				change = true;
			}
			if (change) {
				SaveSystemData();
			}
		}
		#endregion

		#region 入力パネルなど
		// PanelMode 1 = 会社名、2 = ゲームタイトル、3 = ハード名の入力パネルを開く
		public void SetPanel() {
			// Opens the name panel with the current value. When the callback gets a non-empty
			// result, it stores it in the field chosen by PanelMode at callback time; an empty
			// result keeps the old name. PanelMode returns to 0 in both cases.
			string label;
			string text;
			if (PanelMode == 1) {
				label = LT("会社名");
				text = KaishaName;
			} else if (PanelMode == 2) {
				label = LT("ゲームタイトル");
				text = GameTitle[GameIndex];
			} else {
				label = LT("ハード名");
				text = HardName[HardIndex];
			}
			new panel.MainPanel(label, text).Show(Canvas.GetInstance(), delegate(string result) {
				if (StringEx.Length(result) > 0) {
					if (PanelMode == 1) {
						KaishaName = result;
					} else if (PanelMode == 2) {
						GameTitle[GameIndex] = result;
					} else {
						HardName[HardIndex] = result;
					}
				}
				PanelMode = 0;
			});
		}

		// オンラインランキングのページを取る（NetMode の種類、NetPageNow のページ、NetPageOnZibun = 1 なら自分の順位のページ）
		// 応答の2行目が「今のページ,次のページ」。通信の失敗は呼び出し側がメッセージにする
		public void Rank(int TMode) {
			// Requests the ranking page for NetMode; a negative page is sent as 0, and the company
			// name is sent only when NetPageOnZibun is 1. The second response line "now,next" sets
			// the paging. NetTime is reset in finally even when the request or parsing throws, and
			// the exception reaches the caller.
			try {
				byte[] recieveData = main.NetSystem.CgiRanking(JString.ValueOf(NetMode), NetPageOnZibun == 1 ? KaishaName : null, JString.ValueOf(NetPageNow < 0 ? 0 : NetPageNow));
				string[] page = main.NetSystem.Split(main.NetSystem.Split(JString.New(recieveData), "\n")[1], ",");
				NetPageNow = JInteger.ParseInt(page[0]);
				NetPageNext = JInteger.ParseInt(page[1]);
				NetPageOnZibun = 0;
				NetPage = 2;
			} finally {
				NetTime = 0;
			}
		}

		// 撮影
		public void CaptureMode(int type) {
			// Capture is delegated to apdat_.
			apdat_.Capture();
		}

		// ストアを開く
		public static void Isyoku_Go_Store() {
			// Opens the store page in the browser.
			Canvas.OpenBrowser(main.NetSystem.GetMarketURL());
		}

		// 今のセーブデータをメッセージと一緒にサーバーへ送る
		public void SendSaveData(string message) {
			// Posts whatever bytes the save buffer holds now, that is, the slot that was last
			// loaded or saved.
			Http.Connect(main.NetSystem.CgiRegistURL(message, null), apdat_.save_.bins[0], true);
		}
		#endregion
	}
}
