using System;

namespace form
{
	public partial class GameForm : MyFormBase
	{
		public void  MainProcess()
		{
			Ch_extraSeTime();
			
			// The wait is 30 only when GameSpeed is 1 and no form, menu or non-zero MainMode is
			// active; every other state runs with 20.
			sleepWait_ = 20;
			if (GameSpeed == 1 && ModeForm == 0 && MainMode == 0 && ModeMenu == 0)
			{
				sleepWait_ = 30;
			}
			else
			{
				sleepWait_ = 20;
			}
			// KisyuName is read from the platform property on every tick and falls back to an
			// empty string when the property is absent, so later uses never see null.
			if ((KisyuName = java.lang.JSystem.GetProperty("microedition.platform")) == null)
			{
				KisyuName = System.String.Empty;
			}
			if (DebugMode[1] == 1)
			{
			}
			else if (DebugMode[1] == 2 && sleepWait_ <= 50)
			{
			}
			if (cfg.MyConfig.DEBUG && cfg.MyConfig.debugFlag_[9])
			{
			}

			// BackLight(true) is requested again on every tick, whether or not GameStart is set.
			bririlin.unity.ui.Canvas.BackLight(true);

			
			
			if (GameStart == 1)
			{
				String aStr;
				int i = 0;
				int ix = 0;
				int iy = 0;
				// Key repeat. KeyFlag 107 and an open panel are ignored. SubKeyEvent runs on the
				// first tick a key is held and then on every tick from the tenth on, except that
				// KeyFlag 5, 6 and 7 never repeat. A held KeyFlag 2 fires at KeyTime 1, 10, 11, 12
				// and so on.
				if (KeyFlag > 0 && KeyFlag != 107 && PanelMode == 0)
				{
					KeyTime++;
					int run_Flag = 0;
					if (KeyTime == 1 || (KeyTime >= 10 && KeyFlag != 5 && KeyFlag != 6 && KeyFlag != 7))
					{
						run_Flag = 1;
					}
					if (run_Flag == 1)
					{
						KeyRunOK++;
						SubKeyEvent();
					}
					// The key state is cleared only after KeyPress has dropped to zero or below
					// and SubKeyEvent has run at least once; KeyRunOK is not reset here.
					if (KeyPress <= 0 && KeyRunOK > 0)
					{
						KeyFlag = 0;
						KeyTime = 0;
					}
				}
				// The simulation runs only when GameInstall is 1 and no form, menu or panel is
				// open; otherwise the tick goes straight to DoEvent and the Info list rebuild.
				if (GameInstall == 1 && ModeForm == 0 && ModeMenu == 0 && PanelMode == 0)
				{
					// Shikin is clamped to nine digits, far below int.MaxValue.
					if (Shikin >= 999999999)
					{
						Shikin = 999999999;
					}

					// At most 32 games are ranked, whatever GameMax is.
					int listMax_Game = GameMax;
					if (listMax_Game > 32)
						listMax_Game = 32;

					// Both rank lists start as game indices in index order before they are sorted.
					for (i = 0; i < listMax_Game; i++)
					{
						GameBestListGame[i] = i;
						GameDayListGame[i] = i;
					}
					i = 0;
					// Insertion sort of GameBestListGame by GameSyukka, largest first. Only a
					// strictly larger value moves up, so ties keep index order. With GameSyukka
					// {5, 9, 7} the list becomes {1, 2, 0}.
					for (; i < listMax_Game; i++)
					{
						ix = i;
						for (; ix > 0; ix--)
						{
							if (GameSyukka[GameBestListGame[ix]] > GameSyukka[GameBestListGame[ix - 1]])
							{
								iy = GameBestListGame[ix - 1];
								GameBestListGame[ix - 1] = GameBestListGame[ix];
								GameBestListGame[ix] = iy;
							}
							else
							{
								break ;
							}
						}
					}
					i = 0;
					// The same insertion sort is applied to GameDayListGame by GameDay, so the
					// latest GameDay comes first.
					for (; i < listMax_Game; i++)
					{
						ix = i;
						for (; ix > 0; ix--)
						{
							if (GameDay[GameDayListGame[ix]] > GameDay[GameDayListGame[ix - 1]])
							{
								iy = GameDayListGame[ix - 1];
								GameDayListGame[ix - 1] = GameDayListGame[ix];
								GameDayListGame[ix] = iy;
							}
							else
							{
								break;
							}
						}
					}
					
					// The MainMode 0 simulation is skipped on any tick where EventMax is non-zero.
					if (MainMode == 0 && EventMax == 0)
					{
						// TimeHour is incremented later in this tick, so AutoSave runs on the last
						// hour of a day, just before the rollover below.
						if (TimeHour + 1 >= TimeDayWidth)
						{
							AutoSave();
						}
						// RefreshEvent[1] counts pending refreshes; each tick uses one and calls
						// EventGChange for slot 0 with KaishaOffice and for slot 1 with DDFloor +
						// 3.
						if (RefreshEvent[1] >= 1)
						{
							RefreshEvent[1]--;
							EventGChange(0, KaishaOffice);
							EventGChange(1, DDFloor + 3);
						}
						// InfoTime counts down only while the Info list has entries.
						if (InfoMax > 0)
							if (InfoTime > 0)
								InfoTime--;
						
						// ItemRaikyakuRndGo is cleared at the start of every MainMode 0 tick. The
						// 1 set at 30% of a qualifying day therefore lasts for that single tick,
						// and the VisitorHuman check further down reads it.
						ItemRaikyakuRndGo = 0;
						// Each HelpTalk slot fires AddEvent(14, slot, 0) once, because the flag is
						// set before the event is queued. Slot 0 fires on the first simulated
						// tick; the other slots wait for KaishaData, Shikin or GameMax thresholds.
						if (HelpTalk[0] == 0)
						{
							HelpTalk[0] = 1;
							SoundPlay(0, - 1);
							AddEvent(14, 0, 0);
						}
						if (HelpTalk[9] == 0 && KaishaData >= 40)
						{
							HelpTalk[9] = 1;
							AddEvent(14, 9, 0);
						}
						if (HelpTalk[15] == 0 && Shikin >= 12000)
						{
							HelpTalk[15] = 1;
							AddEvent(14, 15, 0);
						}
						if (Shikin > 5000 && GameMax >= 2 && HelpTalk[13] == 0)
						{
							HelpTalk[13] = 1;
							AddEvent(14, 13, 0);
						}




						// KaishaFanMax sums ten GameZinko cells. i % 5 walks the first index from
						// 0 to 4, and i / 5 picks column 0 for i below 5 and column 1 after that,
						// so i = 7 reads GameZinko[2][1].
						KaishaFanMax = 0;
						i = 0;
						for (; i < 10; i++)
						{
							KaishaFanMax += GameZinko[i % 5][i / 5];
						}
						// Once set to 1, HumanKaburanai rises by one per tick and wraps to 0 at
						// 10. A Human can leave point 100 only while it is 0, so such departures
						// are at least ten ticks apart.
						if (HumanKaburanai > 0)
						{
							HumanKaburanai++;
							if (HumanKaburanai >= 10)
							{
								HumanKaburanai = 0;
							}
						}
						i = 0;
						// HumanFukiTime of every enabled Human ticks down, stopping at zero.
						for (; i < HumanMax; i++)
						{
							if (HumanEnabled[i] > 0)
							{
								if (HumanFukiTime[i] > 0)
								{
									HumanFukiTime[i]--;
								}
							}
						}
						i = 0;
						// Message queue. Only the head (index 0) counts down to zero. Later
						// entries count down only while above 16, so each waits at 16 until it
						// reaches the head. The loop stops at the first slot whose time is 0.
						for (; i < MessageTime.Length; i++)
						{
							if (MessageTime[i] > 0)
							{
								if (i > 0 && MessageTime[i] > 16)
								{
									if (ModeMenu == 0 && ModeForm == 0)
									{
										MessageTime[i] -= 1;
									}
								}
								else
								{
									if (i == 0 && ModeMenu == 0 && ModeForm == 0)
									{
										MessageTime[i] -= 1;
									}
									// When the head expires, every entry shifts one slot toward
									// the front, null texts become empty, and the last slot is
									// cleared. The entry moved into index 0 is not counted until
									// the next tick.
									if (i == 0 && MessageTime[i] == 0)
									{
										ix = 0;
										for (; ix < MessageTime.Length - 1; ix++)
										{
											if (MessageText[ix + 1] == null)
											{
												MessageText[ix + 1] = System.String.Empty;
											}
											MessageText[ix] = MessageText[ix + 1];
											MessageTime[ix] = MessageTime[ix + 1];
											MessageGraph[ix] = MessageGraph[ix + 1];
										}
										MessageText[MessageTime.Length - 1] = System.String.Empty;
										MessageTime[MessageTime.Length - 1] = 0;
										MessageGraph[MessageTime.Length - 1] = 0;
									}
								}
								// Sound 3 plays once, on the first tick after an entry starts
								// counting down from its MessageMaxTime.
								if (ModeMenu == 0 && ModeForm == 0 && MessageMaxTime[i] - MessageTime[i] == 1)
								{
									SoundPlay(1, 3);
								}
							}
							else
							{
								break;
							}
						}
						// On every MainMode 0 tick, imgEvent and each imgHard entry are set to
						// null and imgHardware_list is reset to -1, so none of them is held across
						// ticks here.
						if (imgEvent != null)
						{
							imgEvent = null;
						}
						for (int hi = 0; hi < imgHard.Length; hi++)
						{
							if (imgHard[hi] != null)
							{
								imgHard[hi] = null;
							}
						}
						for (int hi = 0; hi < imgHardware_list.Length; hi++)
						{
							imgHardware_list[hi] = - 1;
						}
						// TimeHour runs from 0 to TimeDayWidth - 1. Reaching TimeDayWidth starts a
						// new TimeDay, and the block below does the rollover work.
						TimeHour++;
						if (TimeHour >= TimeDayWidth)
						{
							TimeHour = 0;
							TimeDay++;
							i = 0;
							// Each HanbaiWeekly row and its HanbaiChart row shift one place toward
							// higher indices, dropping the last value and zeroing slot 0 for the
							// new day. The bound uses row 0's length, so every row must be at
							// least that long. Rows with a negative HanbaiGame are left untouched.
							for (; i < HanbaiWeekly.Length; i++)
							{
								if (HanbaiGame[i] >= 0)
								{
									ix = 0;
									for (; ix < HanbaiWeekly[0].Length - 1; ix++)
									{
										HanbaiWeekly[i][HanbaiWeekly[i].Length - ix - 1] = HanbaiWeekly[i][HanbaiWeekly[i].Length - ix - 2];
										HanbaiChart[i][HanbaiWeekly[i].Length - ix - 1] = HanbaiChart[i][HanbaiWeekly[i].Length - ix - 2];
									}
									HanbaiWeekly[i][0] = 0;
									HanbaiChart[i][0] = 0;
								}
							}
							i = 0;
							// SyusiList and SyukkaList use index 2 for one day, index 1 for four
							// days and index 0 for 48 days. Index 2 is cleared at every rollover,
							// index 1 when TimeDay % 4 is 0, and index 0 when TimeDay % 48 is 0.
							// At TimeDay 96 all three reset.
							for (; i < SyusiList.Length; i++)
							{
								SyusiList[i][0][2] = 0;
								SyusiList[i][1][2] = 0;
							}
							SyukkaList[2] = 0;
							// TimeDay % 4 + 1 == 1 marks the first day of each 4-day group. On
							// that day a KaishaNinki above 30 can also drop by one when Rndm(3) is
							// 0.
							if (TimeDay % 4 + 1 == 1)
							{
								i = 0;
								for (; i < SyusiList.Length; i++)
								{
									SyusiList[i][0][1] = 0;
									SyusiList[i][1][1] = 0;
								}
								SyukkaList[1] = 0;
								if (KaishaNinki > 30 && Rndm(3) == 0)
								{
									KaishaNinki--;
								}
							}
							// At each 48-day boundary, GameKakoZinko takes a snapshot of the same
							// ten-cell GameZinko sum used for KaishaFanMax.
							if (TimeDay % 48 + 1 == 1)
							{
								i = 0;
								for (; i < SyusiList.Length; i++)
								{
									SyusiList[i][0][0] = 0;
									SyusiList[i][1][0] = 0;
								}
								SyukkaList[0] = 0;
								GameKakoZinko = 0;
								i = 0;
								for (; i < 10; i++)
								{
									GameKakoZinko += GameZinko[i % 5][i / 5];
								}
							}
							// The date tests split TimeDay three ways. TimeDay / 48 + 1 counts
							// 48-day blocks from 1. TimeDay / 4 - TimeDay / 48 * 12 + 1 is the
							// 4-day group inside the block, 1 to 12. TimeDay % 4 + 1 is the day
							// inside the group, 1 to 4. TimeDay 100 gives block 3, group 2, day 1.
							if (TimeDay / 4 - TimeDay / 48 * 12 + 1 == 7 && TimeDay % 4 + 1 == 1 && KaishaOffice >= 1)
							{
								AddEvent(8, 0, 0);
							}
							if (TimeDay / 4 - TimeDay / 48 * 12 + 1 == 12 && TimeDay % 4 + 1 == 3 && KaishaOffice >= 1)
							{
								AddEvent(2, 0, 1);
							}
							// CommonCode(5) runs on day 1 of groups 1 and 7 of every block.
							if (TimeDay / 4 - TimeDay / 48 * 12 + 1 == 1 || TimeDay / 4 - TimeDay / 48 * 12 + 1 == 7)
							{
								if (TimeDay % 4 + 1 == 1)
								{
									CommonCode(5);
								}
							}
							if (TimeDay / 4 - TimeDay / 48 * 12 + 1 == 1 && TimeDay % 4 + 1 == 2 && HelpTalk[7] == 1)
							{
								HelpTalk[7] = 2;
								AddEvent(20, 1, 0);
							}
							if (cfg.MyConfig.TRIAL_VERSION && TimeDay / DebugFaceMax + 1 >= 4 && (TimeDay / DebugFaceMax + 1 > 4 || TimeDay / 4 - TimeDay / DebugFaceMax * 12 + 1 >= 4 && TimeDay % 4 + 1 >= 1))
							{
								AddEvent(32, 0, 0);
							}
							// A game moves from GameEnabled 1 to 2 only on the day when GameDay
							// equals TimeDay exactly. The first such change sets EventCall[21] to
							// 1, which queues event 28 at 15% of that day.
							i = 0;
							for (; i < GameEnabled.Length; i++)
							{
								if (GameEnabled[i] == 1 && GameDay[i] == TimeDay)
								{
									if (EventCall[21] == 0)
									{
										EventCall[21] = 1;
									}
									GameEnabled[i] = 2;
									AddMessage(bririlin.unity.util.StringUtil.Replace(LT("<0> 発売"), GameTitle[i]));
									// While MyHardEnabled is 2, a new game overwrites MyHardBonus
									// with GameCrossTen while MyHardBonus is below 30, and
									// MyHardNinkiLong with three times GameCrossTen while it is
									// below 50. This can lower either value as well as raise it.
									if (MyHardEnabled == 2)
									{
										if (MyHardBonus < 30)
											MyHardBonus = GameCrossTen[i];
										if (MyHardNinkiLong < 50)
											MyHardNinkiLong = GameCrossTen[i] * 3;
									}
								}
							}
							// MyHardEnabled 1 becomes 2 at the next day rollover after it is set,
							// with a message built from its HardName.
							if (MyHardEnabled == 1)
							{
								MyHardEnabled = 2;
								AddMessage(bririlin.unity.util.StringUtil.Replace(LT("<0> 発売"), HardName[HardPointIndex[MyHardPoint]]));
							}
							// hanbaiValue is the daily amount split over HardSyukka. KaishaOffice
							// 0, 1 and 2 give 4000, 8000 and 12000; any other value leaves it at
							// 0, so nothing is added.
							int hanbaiValue = 0;
							if (KaishaOffice == 0)
							{
								hanbaiValue = 4000;
							}
							else if (KaishaOffice == 1)
							{
								hanbaiValue = 8000;
							}
							else if (KaishaOffice == 2)
							{
								hanbaiValue = 12000;
							}
							int ninkiTotal = 0;
							int w_Point = 0;
							// The scratch arrays are reallocated when HardMax changes and cleared
							// through main.Anim.Init otherwise.
							if (main.Anim.TUpDown_1 == null || main.Anim.TUpDown_1.Length != HardMax)
								main.Anim.TUpDown_1 = new int[HardMax];
							else
								main.Anim.Init(main.Anim.TUpDown_1);

							if (main.Anim.TNinki_1 == null || main.Anim.TNinki_1.Length != HardMax)
								main.Anim.TNinki_1 = new int[HardMax];
							else
								main.Anim.Init(main.Anim.TNinki_1);

							i = 0;
							// For each Hard entry with HardEnabled 2, TNinki_1 holds HardNinki +
							// HardUpNinki, TUpDown_1 collects the index, and ninkiTotal sums the
							// weights. w_Point ends as the number of entries collected.
							for (; i < HardMax; i++)
							{
								if (HardEnabled[i] == 2)
								{
									ninkiTotal += HardNinki[i] + HardUpNinki[i];
									main.Anim.TNinki_1[i] = HardNinki[i] + HardUpNinki[i];
									main.Anim.TUpDown_1[w_Point++] = i;
								}
							}
							i = 0;
							// Insertion sort of TUpDown_1 by weight, largest first.
							for (; i < w_Point; i++)
							{
								ix = i;
								for (; ix > 0; ix--)
								{
									if (HardNinki[main.Anim.TUpDown_1[ix]] + HardUpNinki[main.Anim.TUpDown_1[ix]] > HardNinki[main.Anim.TUpDown_1[ix - 1]] + HardUpNinki[main.Anim.TUpDown_1[ix - 1]])
									{
										iy = main.Anim.TUpDown_1[ix - 1];
										main.Anim.TUpDown_1[ix - 1] = main.Anim.TUpDown_1[ix];
										main.Anim.TUpDown_1[ix] = iy;
									}
									else
									{
										break;
									}
								}
							}
							// The top weight is raised by 20%, and the three lowest are cut to
							// 50%, 70% and 85%, lowest first. With fewer than four entries one
							// entry can get two factors: a single entry gets 120% and then 50%,
							// 60% in all. ninkiTotal is not recomputed, so the shares below need
							// not add up to hanbaiValue.
							main.Anim.TNinki_1[main.Anim.TUpDown_1[0]] = main.Anim.TNinki_1[main.Anim.TUpDown_1[0]] * 120 / 100;
							if (w_Point - 1 >= 0)
								main.Anim.TNinki_1[main.Anim.TUpDown_1[w_Point - 1]] = main.Anim.TNinki_1[main.Anim.TUpDown_1[w_Point - 1]] * 50 / 100;
							if (w_Point - 2 >= 0)
								main.Anim.TNinki_1[main.Anim.TUpDown_1[w_Point - 2]] = main.Anim.TNinki_1[main.Anim.TUpDown_1[w_Point - 2]] * 70 / 100;
							if (w_Point - 3 >= 0)
								main.Anim.TNinki_1[main.Anim.TUpDown_1[w_Point - 3]] = main.Anim.TNinki_1[main.Anim.TUpDown_1[w_Point - 3]] * 85 / 100;
							// Share for each Hard entry on sale whose HardPoint is not
							// MyHardPoint: hanbaiValue times its weight over ninkiTotal, raised 2%
							// per HardUpNinki, then scaled by KoubaiMonth of the current group.
							// With 8000, a weight of 60 out of 200, HardUpNinki 5 and KoubaiMonth
							// 90, the steps give 2400, 2640 and 2376. HardSyukka is capped at
							// 500000000.
							i = 0;
							for (; i < HardMax; i++)
							{
								if (HardEnabled[i] == 2 && HardPoint[i] != MyHardPoint)
								{
									ix = hanbaiValue * main.Anim.TNinki_1[i] / ninkiTotal;
									ix = ix * (100 + HardUpNinki[i] * 2) / 100;
									ix = ix * KoubaiMonth[TimeDay / 4 - TimeDay / 48 * 12] / 100;
									HardSyukka[i] += ix;
									if (HardSyukka[i] > 500000000)
									{
										HardSyukka[i] = 500000000;
									}
								}
							}
							i = 0;
							for (; i < HardMax; i++)
							{
								// A Hard entry still at HardEnabled 1 queues event 2 at every
								// rollover once HardYoteiDay has arrived, until its state changes.
								if (HardEnabled[i] == 1 && HardYoteiDay[i] <= TimeDay)
								{
									AddEvent(2, i, 0);
								}
							}
							i = 0;
							// ZyuchuSimekiri of each entry with ZyuchuEnabled 2 drops by one per
							// day; from zero downward, event 4 is queued each day.
							for (; i < ZyuchuEnabled.Length; i++)
							{
								if (ZyuchuEnabled[i] == 2)
								{
									ZyuchuSimekiri[i]--;
									if (ZyuchuSimekiri[i] <= 0)
									{
										AddEvent(4, i, 0);
									}
								}
							}
							CallZyuchuList();
							// Event 30 fires once, when the block count first exceeds GameEndYear;
							// EventCall[22] guards it.
							if (GameEndYear < TimeDay / 48 + 1 && EventCall[22] == 0)
							{
								EventCall[22] = 1;
								AddEvent(30, 0, 0);
							}
						}
						// At 50% of the day, each Hard entry on sale that has a HardEndDay queues
						// event 26 twelve days before that day. On the day itself it gets a
						// message and moves to HardEnabled 3. With TimeDayWidth 20 this check runs
						// at hour 10.
						if (TimeHour == TimeDayWidth * 50 / 100)
						{
							i = 0;
							for (; i < HardMax; i++)
							{
								if (HardEnabled[i] == 2 && HardEndDay[i] > 0)
								{
									if (HardEndDay[i] - 12 == TimeDay)
									{
										AddEvent(26, i, 0);
									}
									if (HardEndDay[i] == TimeDay)
									{
										AddMessage(bririlin.unity.util.StringUtil.Replace(LT("<0>の販売が終了"), HardName[i]));
										HardEnabled[i] = 3;
									}
								}
							}
						}
						if (TimeHour == TimeDayWidth * 70 / 100)
						{
							// BosyuKetteiDay counts down once per day at 70%. Event 3 is queued on
							// the tick it reaches 0, and a value of 0 stays idle.
							if (BosyuKetteiDay > 0)
							{
								BosyuKetteiDay--;
								if (BosyuKetteiDay == 0)
								{
									AddEvent(3, 0, 0);
								}
							}
							if (HelpTalk[4] == 1)
							{
								HelpTalk[4] = 2;
								AddEvent(14, 4, 0);
							}
							// In KikakuMode 0 or 1, once progress (KikakuSigotoNow * 100 /
							// KikakuSigotoMax) reaches 60%, event 24 is queued once, guarded by
							// KikakuEventTime[5]. The argument is 1 when KikakuRenzokuZyanru and
							// KikakuRenzokuNaiyo are both 2, 2 or 3 when only one of them is, and
							// no event is queued otherwise.
							if (KikakuMode == 0 || KikakuMode == 1)
							{
								if (KikakuSigotoNow > 0 && KikakuSigotoNow * 100 / KikakuSigotoMax >= 60 && KikakuEventTime[5] == 0)
								{
									KikakuEventTime[5] = 1;
									ix = 0;
									if (KikakuRenzokuZyanru == 2 && KikakuRenzokuNaiyo == 2)
									{
										ix = 1;
									}
									else if (KikakuRenzokuZyanru == 2)
									{
										ix = 2;
									}
									else if (KikakuRenzokuNaiyo == 2)
									{
										ix = 3;
									}
									if (ix > 0)
									{
										AddEvent(24, ix, 0);
									}
								}
							}
						}
						if (KikakuMode == 0 || KikakuMode == 1)
						{
							if (KikakuSigotoNow > 0)
							{
								// While progress sits between 20% and 22%, each Zyanru entry with
								// ZyanruEnabled of at least 2 and tier ZyanruLevel / 10 from 1 to
								// 4 gains 10 levels once ZyanruHaveHoukou reaches
								// ZyanruHoukouLevel for its tier. The test repeats on every tick
								// in the window, so one entry can climb several tiers. ZyanruLevel
								// 23 is tier 2 and becomes 33.
								if (KikakuSigotoNow * 100 / KikakuSigotoMax >= 20 && KikakuSigotoNow * 100 / KikakuSigotoMax <= 22)
								{
									i = 0;
									for (; i < ZyanruMax; i++)
									{
										if (ZyanruEnabled[i] >= 2 && ZyanruLevel[i] / 10 >= 1 && ZyanruLevel[i] / 10 <= 4)
										{
											if (ZyanruHoukouLevel[ZyanruLevel[i] / 10] <= ZyanruHaveHoukou[i])
											{
												if (cfg.MyConfig.PRINT)
												{
													Print(ZyanruName[i] + "レベルアップ" + ZyanruLevel[i] / 10);
												}
												ZyanruLevel[i] += 10;
												AddEvent(23, 0, i);
											}
										}
									}
								}
								// The Naiyo pass runs the same way between 30% and 32%. It also
								// sets NaiyoHaveHoukou to the threshold it just met, so the next
								// tier is reached only from that value.
								if (KikakuSigotoNow * 100 / KikakuSigotoMax >= 30 && KikakuSigotoNow * 100 / KikakuSigotoMax <= 32)
								{
									i = 0;
									for (; i < NaiyoMax; i++)
									{
										if (NaiyoEnabled[i] >= 2 && NaiyoLevel[i] / 10 >= 1 && NaiyoLevel[i] / 10 <= 4)
										{
											if (NaiyoHoukouLevel[NaiyoLevel[i] / 10] <= NaiyoHaveHoukou[i])
											{
												NaiyoHaveHoukou[i] = NaiyoHoukouLevel[NaiyoLevel[i] / 10];
												if (cfg.MyConfig.PRINT)
												{
													Print(NaiyoName[i] + "レベルアップ" + NaiyoLevel[i] + " " + NaiyoHaveHoukou[i]);
												}
												NaiyoLevel[i] += 10;
												AddEvent(23, 1, i);
											}
										}
									}
								}
							}
						}
						// At 30% of the day, a game at GameEnabled 2 whose GameDay is at least
						// five days past can fire its stored HanbaiEvent[..][1] as event 18 on a
						// Rndm(2) of 0. The slot is then set to -1 and the loop stops, so at most
						// one event 18 fires per day.
						if (TimeHour == TimeDayWidth * 30 / 100)
						{
							i = 0;
							for (; i < GameEnabled.Length; i++)
							{
								if (GameEnabled[i] == 2)
								{
									if (TimeDay - GameDay[i] >= 5 && Rndm(2) == 0 && HanbaiEvent[GameHanbai[i]][1] >= 0)
									{
										AddEvent(18, HanbaiEvent[GameHanbai[i]][1], i);
										HanbaiEvent[GameHanbai[i]][1] = - 1;
										break;
									}
									// HanbaiEvent[..][4] holds the chosen type plus one, so 0
									// means none yet. For GameCrossTen of 18 or more, a Rndm(4) of
									// 0 picks a type by band, and a Rndm(100) <= 55 roll queues
									// event 19. GameCrossTen 27 gives 2 plus half of Rndm(5);
									// above 40 no type is picked.
									if (HanbaiEvent[GameHanbai[i]][4] == 0 && GameCrossTen[i] >= 18)
									{
										int eventType = - 1;
										if (Rndm(4) == 0)
										{
											if (GameCrossTen[i] <= 18)
											{
												eventType = 0;
											}
											else if (GameCrossTen[i] <= 20)
											{
												eventType = 0 + Rndm(4) / 2;
											}
											else if (GameCrossTen[i] <= 25)
											{
												eventType = 1 + Rndm(5) / 2;
											}
											else if (GameCrossTen[i] <= 30)
											{
												eventType = 2 + Rndm(5) / 2;
											}
											else if (GameCrossTen[i] <= 35)
											{
												eventType = 3 + Rndm(4) / 2;
											}
											else if (GameCrossTen[i] <= 40)
											{
												eventType = 4;
											}
											if (eventType >= 0)
											{
												if (Rndm(100) <= 55)
												{
													HanbaiEvent[GameHanbai[i]][4] = eventType + 1;
													AddEvent(19, eventType, i);
												}
											}
										}
									}
								}
							}
						}
						// EventCall[21] goes from 0 to 1 when the first game changes to
						// GameEnabled 2, and from 1 to 2 here, so event 28 fires only once.
						if (TimeHour == TimeDayWidth * 15 / 100 && EventCall[21] == 1)
						{
							EventCall[21] = 2;
							AddEvent(28, 0, 0);
						}
						// At 60% of the day, TEventGo_1 is filled with the NewsTalk slots that
						// qualify and TEventData_1 with their arguments. Direct and milestone
						// events are queued, and at the end at most one pending slot fires.
						// newsFlag records that an event 21 or a first event 15 has already been
						// queued this day, and it blocks the optional events.
						if (TimeHour == TimeDayWidth * 60 / 100)
						{
							int newsFlag = 0;
							if (main.Anim.TEventGo_1 == null)
								main.Anim.TEventGo_1 = new int[80];
							else
								main.Anim.Init(main.Anim.TEventGo_1);

							if (main.Anim.TEventData_1 == null)
								main.Anim.TEventData_1 = new int[80];
							else
								main.Anim.Init(main.Anim.TEventData_1);

							// w_Honsu is the largest of the ten KaishaBestHonsu values.
							int w_Honsu = 0;
							i = 0;
							for (; i < 10; i++)
							{
								if (w_Honsu < KaishaBestHonsu[i])
									w_Honsu = KaishaBestHonsu[i];
							}

							// EventCall[70] to [74] become 1 at rising w_Honsu thresholds, from
							// 300000 up to 20000000. The higher ones also need TaisyoZyusyoMax[4],
							// the block count or GameDexSaiko. A later loop turns each 1 into 2
							// and raises TEventGo_1[11] to [15].
							if (EventCall[70] == 0 && w_Honsu >= 300000)
								EventCall[70] = 1;
							if (EventCall[71] == 0 && w_Honsu >= 1000000)
								EventCall[71] = 1;
							if (EventCall[72] == 0 && w_Honsu >= 5000000 && TaisyoZyusyoMax[4] >= 1)
								EventCall[72] = 1;
							if (EventCall[73] == 0 && w_Honsu >= 10000000 && TaisyoZyusyoMax[4] >= 3)
								EventCall[73] = 1;
							if (EventCall[74] == 0 && w_Honsu >= 20000000 && TimeDay / 48 + 1 >= 14 && TaisyoZyusyoMax[4] >= 5 && GameDexSaiko >= 50000)
								EventCall[74] = 1;
							// These lines return the Hard entries at HardPointIndex[24] and [23]
							// from HardEnabled 3 to 1 once their thresholds are met. That makes
							// them eligible for the HardYoteiDay check at the next rollover.
							if (w_Honsu >= 16000000 && TaisyoZyusyoMax[4] >= 2 && HardEnabled[HardPointIndex[24]] == 3)
								HardEnabled[HardPointIndex[24]] = 1;
							if (w_Honsu >= 20000000 && TaisyoZyusyoMax[4] >= 5 && GameDexSaiko >= 50000 && HardEnabled[HardPointIndex[23]] == 3)
								HardEnabled[HardPointIndex[23]] = 1;
							ix = 0;
							i = 0;
							for (; i < HardMax; i++)
							{
								if (HardEnabled[i] == 2)
								{
									ix++;
								}
							}
							// Four or more Hard entries at HardEnabled 2 qualify slot 0. Slots 5,
							// 8 and 19 qualify once TimeDay reaches 16, 65 and 262.
							if (ix >= 4)
							{
								main.Anim.TEventGo_1[0] = 1;
							}
							if (TimeDay >= 16)
								main.Anim.TEventGo_1[5] = 1;
							if (TimeDay >= 65)
								main.Anim.TEventGo_1[8] = 1;
							if (TimeDay >= 262)
								main.Anim.TEventGo_1[19] = 1;
							int zisya_Max = 0;

							if (main.Anim.TZisyaList_1 == null)
								main.Anim.TZisyaList_1 = new int[10];
							else
								main.Anim.Init(main.Anim.TZisyaList_1);

							if (main.Anim.TZyanruPointMax_1 == null)
								main.Anim.TZyanruPointMax_1 = new int[24];
							else
								main.Anim.Init(main.Anim.TZyanruPointMax_1);

							if (main.Anim.TNaiyoPointMax_1 == null)
								main.Anim.TNaiyoPointMax_1 = new int[96];
							else
								main.Anim.Init(main.Anim.TNaiyoPointMax_1);

							if (main.Anim.TZyanruPointList_1 == null)
								main.Anim.TZyanruPointList_1 = new int[24][];
							else
								main.Anim.Init(main.Anim.TZyanruPointList_1);

							if (main.Anim.TNaiyoPointList_1 == null)
								main.Anim.TNaiyoPointList_1 = new int[96][];
							else
								main.Anim.Init(main.Anim.TNaiyoPointList_1);

							// Zisya index 0 is skipped. TZisyaList_1 collects the occupied Zisya
							// slots, and the first one whose ZisyaSyain has at least three
							// SyainJobLevel values of 5 or more becomes the argument of slot 1.
							i = 1;
							for (; i < KaishaZisyaMax; i++)
							{
								if (ZisyaSyain[i] >= 0)
								{
									main.Anim.TZisyaList_1[zisya_Max++] = i;
									int com5Count = 0;
									ix = 0;
									for (; ix < 8; ix++)
									{
										if (SyainJobLevel[ZisyaSyain[i]][ix] >= 5)
										{
											com5Count++;
										}
									}
									if (com5Count >= 3)
									{
										if (main.Anim.TEventGo_1[1] == 0)
										{
											main.Anim.TEventGo_1[1] = 1;
											main.Anim.TEventData_1[1] = ZisyaSyain[i];
										}
									}
								}
							}
							i = 0;
							// Slot 2 takes the last Hard entry on sale with HardSyukka of at least
							// 1000000, because later matches overwrite the argument.
							for (; i < HardMax; i++)
							{
								if (HardEnabled[i] == 2 && HardSyukka[i] >= 1000000)
								{
									main.Anim.TEventGo_1[2] = 1;
									main.Anim.TEventData_1[2] = i;
								}
							}
							i = 0;
							// Games at GameEnabled 2 are bucketed by ZyanruPoint of GameZyanru and
							// by NaiyoPoint of GameNaiyo. Each Max array counts its bucket and
							// also serves as the next write index. Slots 3 and 4 take the last
							// game past 1000000 and 2000000.
							for (; i < GameEnabled.Length; i++)
							{
								if (GameEnabled[i] == 2)
								{
									main.Anim.TZyanruPointList_1[ZyanruPoint[GameZyanru[i]]][main.Anim.TZyanruPointMax_1[ZyanruPoint[GameZyanru[i]]]++] = i;
									main.Anim.TNaiyoPointList_1[NaiyoPoint[GameNaiyo[i]]][main.Anim.TNaiyoPointMax_1[NaiyoPoint[GameNaiyo[i]]]++] = i;
									if (GameSyukka[i] >= 1000000)
									{
										main.Anim.TEventGo_1[3] = 1;
										main.Anim.TEventData_1[3] = i;
									}
									if (GameSyukka[i] >= 2000000)
									{
										main.Anim.TEventGo_1[4] = 1;
										main.Anim.TEventData_1[4] = i;
									}
								}
							}
							if (KikakuMode == 7)
								main.Anim.TEventGo_1[18] = 1;
							i = 0;
							for (; i < 5; i++)
							{
								if (EventCall[70 + i] >= 1)
								{
									EventCall[70 + i] = 2;
									main.Anim.TEventGo_1[11 + i] = 1;
								}
							}
							// Slots 6 and 7 take the ZisyaSyain of a random listed slot when
							// KaishaOffice is at least 1, or at least 2 for slot 7.
							if (KaishaOffice >= 1 && zisya_Max > 0)
							{
								main.Anim.TEventGo_1[6] = 1;
								main.Anim.TEventData_1[6] = ZisyaSyain[main.Anim.TZisyaList_1[Rndm(zisya_Max)]];
							}
							if (KaishaOffice >= 2 && zisya_Max > 0)
							{
								main.Anim.TEventGo_1[7] = 1;
								main.Anim.TEventData_1[7] = ZisyaSyain[main.Anim.TZisyaList_1[Rndm(zisya_Max)]];
							}
							// On a Rndm(4) of 0 with GameMax of at least 3, slot 40 qualifies, and
							// slots 41 to 44 qualify when the matching bucket is non-empty. Slots
							// 43 and 44 pick a random game from Zyanru buckets 5 and 10.
							if (Rndm(4) == 0 && GameMax >= 3)
							{
								main.Anim.TEventGo_1[40] = 1;
								if (main.Anim.TNaiyoPointMax_1[11] > 0)
									main.Anim.TEventGo_1[41] = 1;
								if (main.Anim.TZyanruPointMax_1[7] > 0)
									main.Anim.TEventGo_1[42] = 1;
								if (main.Anim.TZyanruPointMax_1[5] > 0)
								{
									main.Anim.TEventGo_1[43] = 1;
									main.Anim.TEventData_1[43] = main.Anim.TZyanruPointList_1[5][Rndm(main.Anim.TZyanruPointMax_1[5])];
								}
								if (main.Anim.TZyanruPointMax_1[10] > 0)
								{
									main.Anim.TEventGo_1[44] = 1;
									main.Anim.TEventData_1[44] = main.Anim.TZyanruPointList_1[10][Rndm(main.Anim.TZyanruPointMax_1[10])];
								}
								// For these direct items, NewsTalk 1 marks the item ready and 2
								// marks it done, so each fires once and sets newsFlag.
								if (NewsTalk[60] == 1)
								{
									NewsTalk[60] = 2;
									AddEvent(21, 60, 0);
									newsFlag = 1;
								}
							}
							if (NewsTalk[46] == 1)
							{
								NewsTalk[46] = 2;
								AddEvent(21, 46, 0);
								newsFlag = 1;
							}
							// A NewsTalk[9] value from 1 to 9 is passed as the argument and then
							// set to 10, so it fires once.
							if (NewsTalk[9] > 0 && NewsTalk[9] < 10)
							{
								AddEvent(21, 9, NewsTalk[9]);
								NewsTalk[9] = 10;
								newsFlag = 1;
							}
							if (NewsTalk[10] == 1)
							{
								NewsTalk[10] = 2;
								AddEvent(21, 10, 0);
								newsFlag = 1;
							}
							// EventCall[20] counts these reminders. Event 24 with argument 4 fires
							// once more than 32 days have passed since the TimeDay stored in
							// EventCall[19], and again past 44 days, then stops until
							// EventCall[20] changes.
							if (EventCall[20] == 0 && GameMax > 0)
							{
								if (TimeDay - EventCall[19] > 32)
								{
									EventCall[20] += 1;
									AddEvent(24, 4, 0);
								}
							}
							if (EventCall[20] == 1 && GameMax > 0)
							{
								if (TimeDay - EventCall[19] > 44)
								{
									EventCall[20] += 1;
									AddEvent(24, 4, 0);
								}
							}
							// EventCall[24] counts 60% marks. With more than four games,
							// EventCall[19] less than 8 days back and a count of 140, event 21
							// slot 45 fires and the count restarts at -Rndm(10).
							EventCall[24]++;
							if (GameMax > 4 && TimeDay - EventCall[19] < 8 && EventCall[24] >= 140)
							{
								EventCall[24] = - Rndm(10);
								AddEvent(21, 45, 0);
							}
							// EventCall[1] from 1 to 3 rises one step on each day with no
							// newsFlag, and queues event 15 with argument 1 when it reaches 4.
							if (newsFlag == 0 && EventCall[1] >= 1 && EventCall[1] <= 3)
							{
								EventCall[1]++;
								if (EventCall[1] == 4)
								{
									AddEvent(15, 1, 0);
									newsFlag = 1;
								}
							}
							// The optional events from here on are checked only while newsFlag is
							// 0, but queuing them does not set it.
							if (newsFlag == 0 && EventCall[15] == 0)
							{
								if (GameZinko[1][0] >= 100 || GameZinko[1][1] >= 100)
								{
									EventCall[15] = 1;
									AddEvent(15, 15, 0);
								}
							}
							if (newsFlag == 0 && EventCall[16] == 0)
							{
								if (GameZinko[3][0] >= 100 || GameZinko[3][1] >= 100)
								{
									EventCall[16] = 1;
									AddEvent(15, 16, 0);
								}
							}
							// On a Rndm(3) of 0, the first KaishaHoukouData milestone not yet seen
							// fires; the else-if chain allows at most one per day.
							if (Rndm(3) == 0 && newsFlag == 0)
							{
								if (EventCall[30] == 0 && KaishaHoukouData[5] >= 120)
								{
									EventCall[30] = 1;
									AddEvent(15, 30, 0);
								}
								else if (EventCall[31] == 0 && KaishaHoukouData[0] >= 100)
								{
									EventCall[31] = 1;
									AddEvent(15, 31, 0);
								}
								else if (EventCall[32] == 0 && KaishaHoukouData[2] >= 50)
								{
									EventCall[32] = 1;
									AddEvent(15, 32, 0);
								}
								else if (EventCall[33] == 0 && KaishaHoukouData[3] >= 80)
								{
									EventCall[33] = 1;
									AddEvent(15, 33, 0);
								}
								else if (EventCall[34] == 0 && KaishaHoukouData[7] >= 100)
								{
									EventCall[34] = 1;
									AddEvent(15, 34, 0);
								}
							}
							// Event 27 fires once, when Shikin first drops to 500 or below,
							// whatever newsFlag is.
							if (EventCall[17] == 0 && Shikin <= 500)
							{
								EventCall[17] = 1;
								AddEvent(27, 0, 0);
							}
							i = 0;
							// The lowest of slots 0 to 63 that qualifies and still has NewsTalk 0
							// is marked 1 and fired, but only if nothing above set newsFlag.
							// Higher slots wait for later days, and slots 40 to 44 can fire only
							// through this loop.
							for (; i < 64; i++)
							{
								if (newsFlag == 0 && main.Anim.TEventGo_1[i] == 1 && NewsTalk[i] == 0)
								{
									NewsTalk[i] = 1;
									AddEvent(21, i, main.Anim.TEventData_1[i]);
									newsFlag = 1;
									break;
								}
							}
						}
						// At 70% of day 3 of group 4, in every block whose number divides by 4,
						// event 22 fires. TimeDay 158 is block 4, group 4, day 3.
						if (TimeHour == TimeDayWidth * 70 / 100 && (TimeDay / 48 + 1) % 4 == 0 && TimeDay / 4 - TimeDay / 48 * 12 + 1 == 4 && TimeDay % 4 + 1 == 3)
						{
							AddEvent(22, 0, 0);
						}
						// At 80% of the day, Kikaku work in KikakuMode 0 or 1 can fire a one-time
						// event 9 whose value is kept in KikakuEventTime[0]. bonus_Per comes from
						// KumiZyanruNaiyo for the Kikaku ZyanruPoint and NaiyoPoint: 1 gives +10,
						// 2 gives +30, 3 gives -40, 4 gives -100, 5 gives +20 or -30 depending on
						// whether KikakuPara[1] reaches 100, and any other value gives 0.
						if (TimeHour == TimeDayWidth * 80 / 100)
						{
							if (KikakuMode == 0 || KikakuMode == 1)
							{
								if (KikakuSigotoNow > 0 && KikakuEventTime[0] == 0)
								{
									int bonusEvent = - 1;
									int w_Point = KumiZyanruNaiyo[ZyanruPoint[KikakuZyanru]][NaiyoPoint[KikakuNaiyo]];
									int bonus_Per = 0;
									int benefit_setsu = 0;
									if (w_Point == 1)
									{
										bonus_Per = 10;
									}
									else if (w_Point == 2)
									{
										bonus_Per = 30;
									}
									else if (w_Point == 3)
									{
										bonus_Per = - 40;
									}
									else if (w_Point == 4)
									{
										bonus_Per = - 100;
									}
									else if (w_Point == 5)
									{
										if (KikakuPara[1] >= 100)
										{
											bonus_Per = 20;
										}
										else
										{
											bonus_Per = - 30;
										}
									}
									// From 90% progress, the first of KikakuPara[0] to [3] that
									// reaches 120 with bonus_Per added is picked. Before that,
									// only KikakuMode 1 gives each index at 80 or more a Rndm(40)
									// == 0 chance, and the last winning index is kept.
									if (KikakuSigotoNow * 100 / KikakuSigotoMax >= 90)
									{
										i = 0;
										for (; i < 4; i++)
										{
											if (KikakuPara[i] + bonus_Per >= 120)
											{
												bonusEvent = i;
												break;
											}
										}
									}
									else if (KikakuMode == 1)
									{
										i = 0;
										for (; i < 4; i++)
										{
											if (KikakuPara[i] + bonus_Per >= 80 && Rndm(40) == 0)
											{
												bonusEvent = i;
											}
										}
									}
									// benefit_setsu is (KikakuPara - 80) / 10 on the raw value,
									// without bonus_Per, clamped to 5 through 11. At the cap it
									// becomes 12 on a Rndm(3) of 0 when SyainEnabled at
									// SyainPointIndex[94] is 2. KikakuPara 115 gives 3, raised to
									// 5; 230 gives 15, cut to 11.
									if (bonusEvent >= 0)
									{
										benefit_setsu = (KikakuPara[bonusEvent] - 80) / 10;
										if (benefit_setsu < 5)
										{
											benefit_setsu = 5;
										}
										if (benefit_setsu >= 11)
										{
											benefit_setsu = 11;
											if (SyainEnabled[SyainPointIndex[94]] == 2 && Rndm(3) == 0)
											{
												benefit_setsu = 12;
											}
										}
										KikakuEventTime[0] = benefit_setsu;
										AddEvent(9, KikakuEventTime[0], bonusEvent);
									}
								}
							}
						}
						// From block 2 on, the 30% mark of day 1 in group 5 sets
						// ItemRaikyakuRndGo, which the VisitorHuman check reads later in this same
						// tick.
						if (TimeHour == TimeDayWidth * 30 / 100)
						{
							if (TimeDay / 48 + 1 >= 2 && TimeDay / 4 - TimeDay / 48 * 12 + 1 == 5 && TimeDay % 4 + 1 == 1)
								ItemRaikyakuRndGo = 1;
						}
						// From block 4 on, at 40% of day 3 of each group, KaishaOffice 0 can queue
						// event 10 when Shikin covers 120% of OfficeHikkosiHiyou. KaishaOffice 1
						// can also qualify once at least two of TaisyoZyusyoMax[0..2] are
						// non-zero. After firing, EventCall[14] is set to 7 and drops by one per
						// check, so the next event comes seven checks (28 days) later. A cost of
						// 10000 needs Shikin of 12000.
						if (TimeDay / 48 + 1 >= 4)
						{
							if (TimeHour == TimeDayWidth * 40 / 100 && KaishaOffice < 2)
							{
								if (GameMax > 0)
								{
									if (TimeDay % 4 + 1 == 3)
									{
										if (EventCall[14] > 0)
										{
											EventCall[14]--;
										}
										ix = 0;
										if (TaisyoZyusyoMax[0] > 0)
											ix++;
										if (TaisyoZyusyoMax[1] > 0)
											ix++;
										if (TaisyoZyusyoMax[2] > 0)
											ix++;
										if (KaishaOffice == 0 || (KaishaOffice == 1 && ix >= 2))
										{
											if (OfficeHikkosiHiyou[KaishaOffice] * 120 / 100 <= Shikin)
											{
												if (EventCall[14] == 0)
												{
													EventCall[14] = 7;
													AddEvent(10, 0, 0);
												}
											}
										}
									}
								}
							}
						}
						// CheckZyanruUnlock and CheckNaiyoDiscovery run whenever TimeHour is a
						// multiple of 50, hour 0 included, or when ZyanruNaiyoNextCheck is 1. The
						// flag is cleared first.
						if (TimeHour % 50 == 0 || ZyanruNaiyoNextCheck == 1)
						{
							ZyanruNaiyoNextCheck = 0;
							CheckZyanruUnlock();
							CheckNaiyoDiscovery();
						}
						// Event 20 fires on the last hour of day 4 of group 3.
						if (TimeDay / 4 - TimeDay / 48 * 12 + 1 == 3 && TimeDay % 4 + 1 == 4)
						{
							if (TimeHour == TimeDayWidth - 1)
							{
								AddEvent(20, 0, 0);
							}
						}
						// On the last hour of each day, every HanbaiGame slot in use (non-negative
						// and not 999) gets a rank from that day's HanbaiWeekly[i][0]. rankRate /
						// 100 is 1, so the thresholds are the literal values. Below 15000 gives
						// 31; 30000 gives 10 + 10000 * 20 / 25000 = 18, plus Rndm(3); 310000 or
						// more gives 1. Values above 31 are cut to 31.
						if (TimeHour == TimeDayWidth - 1)
						{
							i = 0;
							for (; i < HanbaiWeekly.Length; i++)
							{
								if (HanbaiGame[i] >= 0 && HanbaiGame[i] != 999)
								{
									int syukkaHonsu = HanbaiWeekly[i][0];
									int rankRate = 100;
									int rank = 0;
									if (syukkaHonsu < 15000 * (rankRate / 100))
									{
										rank = 31;
									}
									else if (syukkaHonsu < 40000 * (rankRate / 100))
									{
										rank = 10 + (40000 - syukkaHonsu) * 20 / 25000 + Rndm(3);
									}
									else if (syukkaHonsu < 55000 * (rankRate / 100))
									{
										rank = 9 + Rndm(4);
									}
									else if (syukkaHonsu < 75000 * (rankRate / 100))
									{
										rank = 8 + Rndm(3);
									}
									else if (syukkaHonsu < 90000 * (rankRate / 100))
									{
										rank = 6 + Rndm(2);
									}
									else if (syukkaHonsu < 120000 * (rankRate / 100))
									{
										rank = 5 + Rndm(2);
									}
									else if (syukkaHonsu < 160000 * (rankRate / 100))
									{
										rank = 3 + Rndm(3);
									}
									else if (syukkaHonsu < 230000 * (rankRate / 100))
									{
										rank = 3 + Rndm(2);
									}
									else if (syukkaHonsu < 310000 * (rankRate / 100))
									{
										rank = 2 + Rndm(2);
									}
									else
									{
										rank = 1;
									}
									if (rank > 31)
									{
										rank = 31;
									}
									// The rank is stored only once GameDay has been reached.
									// GameTopChart keeps the smallest rank seen, with 0 meaning
									// none yet, and event 11 fires on the GameDay itself.
									if (TimeDay - GameDay[HanbaiGame[i]] >= 0)
									{
										HanbaiChart[i][0] = rank;
									}
									if (GameTopChart[HanbaiGame[i]] == 0 || GameTopChart[HanbaiGame[i]] > HanbaiChart[i][0])
									{
										GameTopChart[HanbaiGame[i]] = HanbaiChart[i][0];
									}
									if (TimeDay - GameDay[HanbaiGame[i]] == 0)
									{
										AddEvent(11, i, 0);
									}
								}
							}
						}
						// Runs when TimeHour is a multiple of TimeDayWidth / TimeWeekHanbai, so
						// TimeWeekHanbai sets how many of these ticks a day has. With TimeDayWidth
						// 20 and TimeWeekHanbai 4, that is hours 0, 5, 10 and 15.
						if (TimeHour % (TimeDayWidth / TimeWeekHanbai) == 0)
						{
							i = 0;
							for (; i < GameEnabled.Length; i++)
							{
								if (GameEnabled[i] == 2)
								{
									int syukkaHonsu_Game = 0;
									
									int w_Point = HanbaiNinkiLong[GameHanbai[i]];
									if (w_Point < 1)
									{
										w_Point = 1;
									}
									// With HanbaiNinkiLong 50 (raised to at least 1) and
									// HanbaiBonus 10: (50 + 20) * 10 + 2500 / 10 = 950. GameNinki
									// 100 adds 10 and scales by 100 / 200 to 480. HardSyukka
									// 1000000 of its Hard entry then gives 480 * 250 / 100 = 1200.
									syukkaHonsu_Game = (w_Point + HanbaiBonus[GameHanbai[i]] * 2) * 10 + w_Point * w_Point / 10;
									syukkaHonsu_Game += GameNinki[i] / 10;
									syukkaHonsu_Game = syukkaHonsu_Game * GameNinki[i] / 200;
									// ハードウェア上昇度を反映
									syukkaHonsu_Game = syukkaHonsu_Game * (150 + HardSyukka[GameHard[i]] / 10000) / 100;
									// ファン数により売上げ補正
									int hoseiPer = 0;
									// tmpPer starts at KaishaFanMax. In groups 7 to 12 it gains a
									// GameDexHuman term that is 100 at 10000, 150 at 50000 and 200
									// at 100000. GameDexHuman 30000 adds 100 + 20000 * 50 / 40000
									// = 125.
									int tmpPer = KaishaFanMax;
									int tmpPer2 = 0;
									if (TimeDay / 4 - TimeDay / 48 * 12 + 1 >= 7 && TimeDay / 4 - TimeDay / 48 * 12 + 1 <= 12)
									{
										if (GameDexHuman <= 10000)
										{
											tmpPer2 = GameDexHuman * 100 / 10000;
										}
										else if (GameDexHuman <= 50000)
										{
											tmpPer2 = 100 + (GameDexHuman - 10000) * 50 / 40000;
										}
										else
										{
											tmpPer2 = 150 + (GameDexHuman - 50000) * 50 / 50000;
										}
										tmpPer += tmpPer2;
									}
									// hoseiPer maps tmpPer to a percentage band by band. tmpPer
									// 500 gives 120 + 200 * 40 / 700 = 131, so 1200 becomes 1572.
									if (tmpPer < 300)
									{
										hoseiPer = 100 + tmpPer * 20 / 300;
									}
									else if (tmpPer < 1000)
									{
										hoseiPer = 120 + (tmpPer - 300) * 40 / 700;
									}
									else if (tmpPer < 2000)
									{
										hoseiPer = 140 + (tmpPer - 1000) * 40 / 1000;
									}
									else if (tmpPer < 3000)
									{
										hoseiPer = 180 + (tmpPer - 2000) * 50 / 1000;
									}
									else if (tmpPer < 5000)
									{
										hoseiPer = 230 + (tmpPer - 3000) * 40 / 2000;
									}
									else
									{
										hoseiPer = 270 + (tmpPer - 5000) * 40 / 5000;
									}
									syukkaHonsu_Game = syukkaHonsu_Game * hoseiPer / 100;
									// A HanbaiLong below 25 divides the result by 25 minus it: 20
									// divides by 5 and 24 by 1, and 25 or more leaves it whole.
									// 1572 / 5 = 314, which KoubaiMonth then scales, with a floor
									// of 1 per tick.
									if (HanbaiLong[GameHanbai[i]] < 25)
									{
										syukkaHonsu_Game /= 25 - HanbaiLong[GameHanbai[i]];
									}
									
									syukkaHonsu_Game = syukkaHonsu_Game * KoubaiMonth[TimeDay / 4 - TimeDay / 48 * 12] / 100;
									if (syukkaHonsu_Game < 1)
									{
										syukkaHonsu_Game = 1;
									}
									
									GameSyukka[i] += syukkaHonsu_Game;
									// Each threshold from 100000 to 20000000 fires event 17 only
									// for the first game that crosses it; its EventCall slot stays
									// at 1 afterwards.
									if (EventCall[4] == 0 && GameSyukka[i] >= 100000)
									{
										EventCall[4] = 1;
										AddEvent(17, i, 4);
									}
									if (EventCall[5] == 0 && GameSyukka[i] >= 250000)
									{
										EventCall[5] = 1;
										AddEvent(17, i, 5);
									}
									if (EventCall[6] == 0 && GameSyukka[i] >= 500000)
									{
										EventCall[6] = 1;
										AddEvent(17, i, 6);
									}
									if (EventCall[7] == 0 && GameSyukka[i] >= 1000000)
									{
										EventCall[7] = 1;
										AddEvent(17, i, 7);
									}
									if (EventCall[8] == 0 && GameSyukka[i] >= 2000000)
									{
										EventCall[8] = 1;
										AddEvent(17, i, 8);
									}
									if (EventCall[9] == 0 && GameSyukka[i] >= 5000000)
									{
										EventCall[9] = 1;
										AddEvent(17, i, 9);
									}
									if (EventCall[10] == 0 && GameSyukka[i] >= 10000000)
									{
										EventCall[10] = 1;
										AddEvent(17, i, 10);
									}
									if (EventCall[11] == 0 && GameSyukka[i] >= 20000000)
									{
										EventCall[11] = 1;
										AddEvent(17, i, 11);
									}
									// KaishaBestProject holds up to ten entries, ended by -1.
									// TUpDown_2 receives their slots sorted by KaishaBestHonsu,
									// largest first.
									int bestCount = 0;
									if (main.Anim.TUpDown_2 == null)
										main.Anim.TUpDown_2 = new int[10];
									else
										main.Anim.Init(main.Anim.TUpDown_2);
									ix = 0;
									for (; ix < 10; ix++)
									{
										if (KaishaBestProject[ix] == - 1)
										{
											break;
										}
										else
										{
											main.Anim.TUpDown_2[bestCount++] = ix;
										}
									}

									ix = 0;
									for (; ix < bestCount; ix++)
									{
										iy = ix;
										for (; iy > 0; iy--)
										{
											if (KaishaBestHonsu[main.Anim.TUpDown_2[iy]] > KaishaBestHonsu[main.Anim.TUpDown_2[iy - 1]])
											{
												int temp_ = main.Anim.TUpDown_2[iy - 1];
												main.Anim.TUpDown_2[iy - 1] = main.Anim.TUpDown_2[iy];
												main.Anim.TUpDown_2[iy] = temp_;
											}
											else
											{
												break ;
											}
										}
									}
									// An empty table takes the game into slot 0. Otherwise a slot
									// with the same GameProject is updated in place. A new project
									// goes into the next free slot, or, when all ten are used,
									// overwrites the slot with the smallest KaishaBestHonsu.
									if (bestCount == 0)
									{
										KaishaBestName[0] = GameTitle[i];
										KaishaBestHonsu[0] = GameSyukka[i];
										KaishaBestProject[0] = GameProject[i];
									}
									else
									{
										int bestPoint = - 1;
										ix = 0;
										for (; ix < bestCount; ix++)
										{
											if (KaishaBestProject[main.Anim.TUpDown_2[ix]] == GameProject[i])
											{
												bestPoint = main.Anim.TUpDown_2[ix];
											}
										}
										if (bestPoint == - 1)
										{
											if (bestCount >= 10)
											{
												bestPoint = main.Anim.TUpDown_2[9];
											}
											else
											{
												bestPoint = bestCount;
											}
										}
										KaishaBestName[bestPoint] = GameTitle[i];
										KaishaBestHonsu[bestPoint] = GameSyukka[i];
										KaishaBestProject[bestPoint] = GameProject[i];
									}
									// KaishaUriage, the three SyukkaList periods and the slot's
									// HanbaiWeekly all take this tick's amount. A new
									// KaishaBestGameHonsu posts a message at most once per
									// HanbaiGame slot, through HanbaiEvent[..][0], and never while
									// GameMax is 1 or less.
									KaishaUriage += syukkaHonsu_Game;
									if (KaishaBestGameHonsu < GameSyukka[i])
									{
										KaishaBestGameName = GameTitle[i];
										KaishaBestGameHonsu = GameSyukka[i];
										if (GameMax > 1)
											if (HanbaiEvent[GameHanbai[i]][0] == 0)
											{
												HanbaiEvent[GameHanbai[i]][0] = 1;
												AddMessage(LT("自社最高売上更新!!"));
											}
									}
									SyukkaList[0] += syukkaHonsu_Game;
									SyukkaList[1] += syukkaHonsu_Game;
									SyukkaList[2] += syukkaHonsu_Game;
									HanbaiWeekly[GameHanbai[i]][0] += syukkaHonsu_Game;
									// GameUriage is recomputed from the total GameSyukka at 700,
									// 500 or 300 per 10000, chosen by the HardSyukka of its Hard
									// entry, and only the change goes to Calcu. The long cast
									// matters: 20000000 * 700 is 1.4e10, past int. GameSyukka
									// 100000 at 700 gives 7000; with 6500 before, Calcu gets 500.
									// A drop to a lower band makes the change negative.
									int urikengen_Per = 700;
									if (HardSyukka[GameHard[i]] <= 5000000)
									{
										urikengen_Per = 700;
									}
									else if (HardSyukka[GameHard[i]] <= 8500000)
									{
										urikengen_Per = 500;
									}
									else
									{
										urikengen_Per = 300;
									}
									long displayCalcu2 = (long) GameSyukka[i] * urikengen_Per / 10000L;
									Calcu(displayCalcu2 - GameUriage[i], 0);
									GameUriage[i] = (int) displayCalcu2;

									// On each of these ticks, HanbaiBonus falls by one down to 0,
									// and HanbaiNinkiLong falls by one unless Rndm(42) is 0, with
									// a floor of 10. HanbaiLong counts the ticks left.
									if (HanbaiBonus[GameHanbai[i]] > 0)
										HanbaiBonus[GameHanbai[i]]--;
									if (HanbaiNinkiLong[GameHanbai[i]] > 0)
										if (Rndm(42) != 0)
											HanbaiNinkiLong[GameHanbai[i]]--;
									if (HanbaiNinkiLong[GameHanbai[i]] < 10)
										HanbaiNinkiLong[GameHanbai[i]] = 10;
									if (HanbaiLong[GameHanbai[i]] > 0)
									{
										HanbaiLong[GameHanbai[i]]--;
										// When HanbaiLong reaches 0 the game posts two messages,
										// HanbaiTime is reset, and GameEnabled becomes 3.
										if (HanbaiLong[GameHanbai[i]] <= 0)
										{
											AddMessage(bririlin.unity.util.StringUtil.Replace(LT("<0>の販売終了"), GameTitle[i]));
											AddMessage(bririlin.unity.util.StringUtil.Replace(LT("売上は <0>本でした"), UNI(System.String.Empty, GameSyukka[i])));
											HanbaiTime[GameHanbai[i]] = 0;
											GameEnabled[i] = 3;
										}
									}
								}
								else if (GameEnabled[i] == 3)
								{
									// A game at GameEnabled 3 keeps its HanbaiGame slot for 11
									// more of these ticks, counted in HanbaiTime. Then HanbaiGame
									// and GameHanbai are set to -1 and the game reaches
									// GameEnabled 4. InfoIndex returns to 0 if it pointed at that
									// slot.
									HanbaiTime[GameHanbai[i]]++;
									if (HanbaiTime[GameHanbai[i]] > 10)
									{
										HanbaiTime[GameHanbai[i]] = 0;
										if (InfoMode[InfoIndex] == 1)
											if (HanbaiGame[InfoList[InfoIndex]] == i)
												InfoIndex = 0;
										HanbaiGame[GameHanbai[i]] = - 1;
										GameHanbai[i] = - 1;
										GameEnabled[i] = 4;
									}
								}
							}
							if (MyHardEnabled == 2)
							{
								int syukkaHonsu_Game = 0;
								int w_Point = MyHardNinkiLong;


								// With MyHardNinkiLong 40, MyHardBonus 5 and MyHardNinki 50: (40 +
								// 10) * 10 + 40 * 50 / 10 = 700, plus 50 is 750, times 50 / 200 is
								// 187, plus 100 is 287. A MyHardLong below 25 divides that by 25
								// minus MyHardLong.
								syukkaHonsu_Game = (w_Point + MyHardBonus * 2) * 10 + w_Point * MyHardNinki / 10;
								syukkaHonsu_Game += MyHardNinki;
								syukkaHonsu_Game = syukkaHonsu_Game * MyHardNinki / 200;
								syukkaHonsu_Game += 100;
								if (MyHardLong < 25)
								{
									syukkaHonsu_Game /= 25 - MyHardLong;
								}

								// ファン数により売上げ補正
								
								int hoseiPer = 0;
								// These are the same bands as for games, but with steeper slopes
								// from 1000 up and no GameDexHuman term. KaishaFanMax 1500 gives
								// 140 + 500 * 100 / 1000 = 190.
								if (KaishaFanMax < 300)
								{
									hoseiPer = 100 + KaishaFanMax * 20 / 300;
								}
								else if (KaishaFanMax < 1000)
								{
									hoseiPer = 120 + (KaishaFanMax - 300) * 40 / 700;
								}
								else if (KaishaFanMax < 2000)
								{
									hoseiPer = 140 + (KaishaFanMax - 1000) * 100 / 1000;
								}
								else if (KaishaFanMax < 3000)
								{
									hoseiPer = 200 + (KaishaFanMax - 2000) * 150 / 1000;
								}
								else if (KaishaFanMax < 5000)
								{
									hoseiPer = 250 + (KaishaFanMax - 3000) * 200 / 2000;
								}
								else
								{
									hoseiPer = 300 + (KaishaFanMax - 5000) * 250 / 5000;
								}
								syukkaHonsu_Game = syukkaHonsu_Game * hoseiPer / 100;

								// MyHardMaxSyukka limits the amount. Past 110% of it the tick adds
								// 0 (then raised to 1 below). Past 100% it adds Rndm(30) plus
								// twice MyHardBonus + MyHardNinkiLong. Past 80% it adds half. A
								// limit of 1000000 with HardSyukka 850000 halves it. The products
								// are computed in long.
								if (MyHardMaxSyukka * 110L / 100L < HardSyukka[HardPointIndex[MyHardPoint]])
								{
									syukkaHonsu_Game = 0;
								}
								else if (MyHardMaxSyukka < HardSyukka[HardPointIndex[MyHardPoint]])
								{
									syukkaHonsu_Game = Rndm(30) + (MyHardBonus + MyHardNinkiLong) * 2;
								}
								else if (MyHardMaxSyukka * 80L / 100L < HardSyukka[HardPointIndex[MyHardPoint]])
								{
									syukkaHonsu_Game = syukkaHonsu_Game * 50 / 100;
								}
								
								
								syukkaHonsu_Game = syukkaHonsu_Game * KoubaiMonth[TimeDay / 4 - TimeDay / 48 * 12] / 100;
								
								if (syukkaHonsu_Game < 1)
								{
									syukkaHonsu_Game = 1;
								}
								// The amount goes into HardSyukka at HardPointIndex[MyHardPoint]
								// and into the MyHardHanbai row. MyHardKingaku follows that
								// HardSyukka at 120 per 10000, and the change is sent to Calcu.
								HardSyukka[HardPointIndex[MyHardPoint]] += syukkaHonsu_Game;
								HanbaiWeekly[MyHardHanbai][0] += syukkaHonsu_Game;
								long displayCalcu = HardSyukka[HardPointIndex[MyHardPoint]] * 120L / 10000L;
								Calcu(displayCalcu - MyHardKingaku, 0);
								MyHardKingaku = (int) displayCalcu;

								// MyHardBonus decays to 0. MyHardNinkiLong mostly drops by one,
								// with a floor of 20. MyHardLong drops by one down to 10, so the
								// divisor above never exceeds 15.
								if (MyHardBonus > 0)
									MyHardBonus--;
								if (MyHardNinkiLong > 20)
									if (Rndm(42) != 0)
										MyHardNinkiLong--;
								if (MyHardNinkiLong < 20)
									MyHardNinkiLong = 20;
								if (MyHardLong > 10)
									MyHardLong--;
							}
						}
						// KikakuDevelop is rebuilt by the Human loop below, which adds one for
						// each Human that works this tick.
						KikakuDevelop = 0;
						if (KikakuSigotoNow > 0)
						{
							// In KikakuMode 0, event 25 is queued once (guarded by
							// KikakuEventTime[6]) for a random KikakuPara index from 0 to 3 that
							// has reached 50.
							if (KikakuEventTime[6] == 0 && KikakuMode == 0)
							{
								int eventCount = 0;
								int[] eventList = new int[4];
								i = 0;
								for (; i < 4; i++)
								{
									if (KikakuPara[i] >= 50)
									{
										eventList[eventCount++] = i;
									}
								}
								if (eventCount > 0)
								{
									AddEvent(25, eventList[Rndm(eventCount)], 0);
									KikakuEventTime[6] = 1;
								}
							}
							// KikakuZenkaiTime[0] counts ticks with KikakuSigotoNow above 0, up to
							// 48 days' worth; the point-10 trigger below needs more than 8 days
							// and resets it. [1] counts ticks since the last mode-2 ball, and [3]
							// drives the 7-day cycle of event 31.
							KikakuZenkaiTime[0]++;
							if (KikakuZenkaiTime[0] > TimeDayWidth * 48)
							{
								KikakuZenkaiTime[0] = TimeDayWidth * 48;
							}
							KikakuZenkaiTime[1]++;
							KikakuZenkaiTime[2]++;
							
							KikakuZenkaiTime[3]++;
							// Every 7 days, restarting from -Rndm(5), and from 20% progress,
							// Rndm(2) picks one of the two event-31 groups and ix = Rndm(100)
							// picks the case. Each group fires at most once, guarded by
							// KikakuEventTime[7] and [8].
							if (KikakuZenkaiTime[3] >= TimeDayWidth * 7)
							{
								KikakuZenkaiTime[3] = - Rndm(5);
								if (KikakuSigotoNow * 100 / KikakuSigotoMax >= 20)
								{
									ix = Rndm(100);
									if (Rndm(2) == 0)
									{
										if (KikakuEventTime[7] == 0)
										{
											// Group 7: ix up to 15 takes 10 from KikakuPara[5],
											// not below 0, when KikakuMode is 2 or less and
											// GameMax at least 5. ix 16 to 25 with GameMax at
											// least 10 scales KikakuPara[0..3] by 70 minus
											// Rndm(10) percent.
											if (ix <= 15)
											{
												if (KikakuMode <= 2 && GameMax >= 5)
												{
													KikakuEventTime[7] = 1;
													KikakuPara[5] -= 10;
													if (KikakuPara[5] < 0)
													{
														KikakuPara[5] = 0;
													}
												}
											}
											else if (ix <= 25 && GameMax >= 10)
											{
												KikakuEventTime[7] = 2;
												i = 0;
												for (; i < 4; i++)
												{
													KikakuPara[i] = KikakuPara[i] * (70 - Rndm(10)) / 100;
												}
											}
											if (KikakuEventTime[7] > 0)
											{
												AddEvent(31, 7, KikakuEventTime[7]);
											}
										}
									}
									else
									{
										if (KikakuEventTime[8] == 0)
										{
											// Group 8: ix up to 15 only sets case 1, when
											// HardDevelop of KikakuHard is 3 or more and Rndm(100)
											// <= 90. ix 16 to 25 adds 20 to KikakuPara[5] and 10
											// to [6], both capped at 100. ix 26 to 33 in
											// KikakuMode 0 or below raises each KikakuPara[0..3],
											// by 10 plus Rndm(5) when below 30 and by 115 plus
											// Rndm(30) percent otherwise.
											if (ix <= 15)
											{
												if (KikakuPara[0] > 80 && GameMax >= 5)
												{
													if (HardDevelop[KikakuHard] >= 3 && HardDevelop[KikakuHard] <= 6 && Rndm(100) <= 90)
													{
														KikakuEventTime[8] = 1;
													}
													else if (HardDevelop[KikakuHard] >= 7 && Rndm(100) <= 90)
													{
														KikakuEventTime[8] = 1;
													}
												}
											}
											else if (ix <= 25)
											{
												if (GameMax >= 8 && KikakuPara[0] > 50)
												{
													KikakuEventTime[8] = 2;
													KikakuPara[5] += 20;
													if (KikakuPara[5] > 100)
													{
														KikakuPara[5] = 100;
													}
													KikakuPara[6] += 10;
													if (KikakuPara[6] > 100)
													{
														KikakuPara[6] = 100;
													}
												}
											}
											else if (ix <= 33 && KikakuPara[0] > 30 && KikakuMode <= 0 && GameMax >= 5)
											{
												KikakuEventTime[8] = 3;
												i = 0;
												for (; i < 4; i++)
												{
													if (KikakuPara[i] < 30)
													{
														KikakuPara[i] += 10 + Rndm(5);
													}
													else
													{
														KikakuPara[i] = KikakuPara[i] * (115 + Rndm(30)) / 100;
													}
												}
											}
											if (KikakuEventTime[8] > 0)
											{
												AddEvent(31, 8, KikakuEventTime[8]);
											}
										}
									}
								}
							}
						}
						// Once GameMax is 3, EventCall[2] counts ticks with progress from 20% to
						// 89%. Past 64 days' worth of ticks, each tick has a Rndm(3) == 0 chance
						// to reset it, set KikakuEventTime[4] and start EventCall[3]. EventCall[3]
						// then counts up, and event 16 is queued once it passes 30.
						if (GameMax >= 3)
						{
							if (KikakuSigotoNow > 0 && KikakuSigotoNow * 100 / KikakuSigotoMax >= 20 && KikakuSigotoNow * 100 / KikakuSigotoMax < 90)
							{
								EventCall[2]++;
								if (EventCall[2] > TimeDayWidth * 64)
								{
									if (Rndm(3) == 0)
									{
										EventCall[2] = 0;
										if (KikakuEventTime[4] == 0)
										{
											KikakuEventTime[4] = 1;
										}
										EventCall[3] = 1;
									}
								}
							}
						}
						if (EventCall[3] > 0)
						{
							EventCall[3]++;
							if (EventCall[3] > 30)
							{
								AddEvent(16, 0, 0);
							}
						}
						int guestSetume = 0;
						int guestPoint = 0;
						// The first VisitorHuman at point 101 is taken. When ItemRaikyakuRndGo is
						// set this tick, it gets the KaiwaHumanSet name and graphics, written into
						// its Syain entry and copied to the Human, and is placed at point 100 in
						// meet mode 8 with goal 10.
						int fukiStartPoint = - 1;
						i = 0;
						for (; i < 2; i++)
						{
							if (HumanNowPoint[VisitorHuman[i]] == 101)
							{
								fukiStartPoint = VisitorHuman[i];
								break;
							}
						}
						i = 0;
						for (; i < 2; i++)
						{
							if (HumanNowPoint[VisitorHuman[i]] != 101)
							{
								if (HumanMeetMode[VisitorHuman[i]] == 6)
								{
									guestSetume++;
								}
							}
						}
						if (fukiStartPoint >= 0)
						{
							int fukiExec = 0;
							if (fukiExec == 0 && guestPoint == 0)
							{
								if (ItemRaikyakuRndGo == 1)
								{
									SyainName[HumanSyain[fukiStartPoint]] = KaiwaHumanSetName[0];
									SyainFaceG[HumanSyain[fukiStartPoint]] = (sbyte) KaiwaHumanSetFaceG[0];
									SyainBodyG[HumanSyain[fukiStartPoint]] = (sbyte) KaiwaHumanSetBodyG[0];
									HumanFaceG[fukiStartPoint] = SyainFaceG[HumanSyain[fukiStartPoint]];
									HumanBodyG[fukiStartPoint] = SyainBodyG[HumanSyain[fukiStartPoint]];
									HumanStop[fukiStartPoint] = 1;
									HumanMeetMode[fukiStartPoint] = 8;
									HumanNowPoint[fukiStartPoint] = 100;
									HumanGoalPoint[fukiStartPoint] = 10;
									NextTarget(HumanNowPoint[fukiStartPoint], fukiStartPoint, 0);
									fukiExec = 1;
								}
							}
						}
						// ParaHonou is cleared each tick and then marks every ball index shown in
						// mode 2 during this tick.
						if (ParaHonou == null)
							ParaHonou = new int[7];
						else
							main.Anim.Init(ParaHonou);

						i = 0;
						for (; i < HumanMax; i++)
						{
							if (HumanEnabled[i] > 0)
							{
								int processEnd = 0;
								// HumanWait counts down; while it is above zero, a low
								// HumanTairyoku does not set HumanGoHome.
								if (HumanWait[i] > 0)
									HumanWait[i]--;
								// A pending HumanGoHome takes effect only once no ball is shown:
								// goal 100, meet mode 2, and walking restarts.
								if (HumanGoHome[i] == 1 && HumanBallTime[i] == 0)
								{
									HumanGoHome[i] = 0;
									HumanStop[i] = 0;
									HumanGoalPoint[i] = 100;
									HumanMeetMode[i] = 2;
									HumanWalkLong[i] = 0;
									HumanTime[i] = 0;
								}
								// A HumanSyurui 0 Human in meet mode 1, or one sitting idle at
								// points 0 to 8 with no ball, is sent to its SyainMyDesk whenever
								// its goal differs from that desk.
								if (HumanSyurui[i] == 0)
								{
									if (HumanMeetMode[i] == 1 || (HumanStop[i] == 1 && HumanNowPoint[i] >= 0 && HumanNowPoint[i] <= 8 && HumanBallTime[i] == 0))
									{
										if (HumanGoalPoint[i] != SyainMyDesk[ZisyaSyain[HumanZisya[i]]])
										{
											HumanGoalPoint[i] = SyainMyDesk[ZisyaSyain[HumanZisya[i]]];
											HumanMode[i] = 0;
											HumanMeetMode[i] = 1;
											HumanWalkLong[i] = 0;
											HumanTime[i] = 0;
											HumanStop[i] = 0;
										}
									}
								}
								// Meet modes 3 and 7 are dropped when the goal chair is no longer
								// held by the Human of HumanMeetSyain. Mode 3 then returns to its
								// own desk and mode 7 heads for point 100.
								if (HumanMeetMode[i] == 3 || HumanMeetMode[i] == 7)
								{
									if (ObjecPoint[ChairMainObjec[HumanGoalPoint[i]]] != SyainHuman[HumanMeetSyain[i]])
									{
										HumanWalkLong[i] = 0;
										HumanStop[i] = 0;
										HumanFukiTime[i] = 0;
										if (HumanMeetMode[i] == 3)
										{
											HumanGoalPoint[i] = SyainMyDesk[ZisyaSyain[HumanZisya[i]]];
											HumanMeetMode[i] = 1;
										}
										else
										{
											HumanGoalPoint[i] = 100;
											HumanMeetMode[i] = 2;
										}
										HumanMode[i] = 0;
										HumanTime[i] = 0;
										if (Distan(HumanX[i], HumanY[i], HumanPX[i], HumanPY[i]) <= HumanWidthDistan)
										{
											NextPoint(i);
										}
										if (i == 1)
										{
											if (cfg.MyConfig.PRINT)
											{
												Print("きゃんせる");
											}
										}
									}
								}
								// A Human at HumanState 2 that starts moving goes back to state 1,
								// first playing mode 5 if it held a chair while idle.
								if (HumanStop[i] == 0)
								{
									if (HumanState[i] == 2)
									{
										if (HumanSitChair[i] >= 0)
										{
											if (HumanMode[i] == 0)
											{
												HumanMode[i] = 5;
											}
										}
										HumanState[i] = 1;
									}
									int processWalk = 0;
									// Within HumanWidthDistan the Human snaps onto its waypoint.
									// Within HumanWidthNearDistan of a goal chair that is held,
									// meet mode 3 or 7 starts mode 3 or 9 with CallFuki and stops
									// walking; every other case walks on.
									if (Distan(HumanX[i], HumanY[i], HumanPX[i], HumanPY[i]) <= HumanWidthDistan)
									{
										HumanX[i] = HumanPX[i];
										HumanY[i] = HumanPY[i];
									}
									else
									{
										if (Distan(HumanX[i], HumanY[i], HumanPX[i], HumanPY[i]) <= HumanWidthNearDistan)
										{
											if (HumanNowPoint[i] == HumanGoalPoint[i])
											{
												if (HumanGoalPoint[i] >= 0 && HumanGoalPoint[i] <= 8)
												{
													if (ObjecPoint[ChairMainObjec[HumanGoalPoint[i]]] >= 0)
													{
														if (HumanMeetMode[i] == 3)
														{
															if (HumanMode[i] == 0)
															{
																HumanMode[i] = 3;
																HumanTime[i] = 0;
																CallFuki(i, 4, 25, 0, 1);
															}
														}
														if (HumanMeetMode[i] == 7)
														{
															if (HumanMode[i] == 0)
															{
																HumanMode[i] = 9;
																HumanTime[i] = 0;
																CallFuki(i, 24, 25, 0, 1);
															}
														}
													}
													else
													{
														processWalk = 1;
													}
												}
												else
												{
													processWalk = 1;
												}
											}
											else
											{
												processWalk = 1;
											}
										}
										else
										{
											processWalk = 1;
										}
										if (processWalk == 1)
										{
											// Steering. Whichever of the two ifs applies lifts the
											// smaller angle by 360, so pointDeg3 ends as (next -
											// current) mod 360. The heading turns by a third of
											// that gap, capped at HumanRange, toward the shorter
											// side. From 0 toward 90 both ifs run: 360 - 90 = 270,
											// then 450 - 360 = 90, so the turn is +30 before the
											// cap. From 90 toward 0 the gap is 270 and the turn is
											// -30.
											int degreeWalk = Atan2(HumanX[i], HumanY[i], HumanPX[i], HumanPY[i]);
											HumanWalkLong[i]++;
											if (HumanWalkLong[i] == 1)
											{
												HumanDegree[i] = degreeWalk;
											}
											int pointDeg = (HumanDegree[i] + 360) % 360;
											int nextDeg = (degreeWalk + 360) % 360;
											int pointDeg3 = 0;
											int pointDeg4 = 0;
											int gosaPer = 0;
											if (pointDeg < nextDeg)
											{
												pointDeg += 360;
												pointDeg3 = pointDeg - nextDeg;
											}
											if (pointDeg > nextDeg)
											{
												nextDeg += 360;
												pointDeg3 = nextDeg - pointDeg;
											}
											if (pointDeg3 < 180)
											{
												gosaPer = pointDeg3 / 3;
												if (gosaPer >= HumanRange)
												{
													gosaPer = HumanRange;
												}
												pointDeg4 += gosaPer;
											}
											else
											{
												gosaPer = (360 - pointDeg3) / 3;
												if (gosaPer >= HumanRange)
												{
													gosaPer = HumanRange;
												}
												pointDeg4 -= gosaPer;
											}
											HumanDegree[i] += pointDeg4;
											// The heading is folded back into the range -90 to 269
											// and then taken modulo 360.
											if (HumanDegree[i] < - 90)
											{
												HumanDegree[i] += 360;
											}
											else if (HumanDegree[i] >= 270)
											{
												HumanDegree[i] -= 360;
											}
											HumanDegree[i] = HumanDegree[i] % 360;
											// (degree + 90 + 360) * 2 / 3 % 240 maps degrees onto
											// 240 table steps per turn, 1.5 degrees each; every
											// walk step moves 15% of the table value. Heading 0
											// reads index 300 % 240 = 60.
											HumanX[i] += sintbl[((HumanDegree[i] + 90 + 360) * 2 / 3) % 240] * 15 / 100;
											HumanY[i] += costbl[((HumanDegree[i] + 90 + 360) * 2 / 3) % 240] * 15 / 100;
											processEnd = 1;
										}
									}
									if (Distan(HumanX[i], HumanY[i], HumanPX[i], HumanPY[i]) <= HumanWidthDistan)
									{
										NextPoint(i);
									}
									if (HumanBallTime[i] > 0)
									{
										HumanBallTime[i] = 0;
									}
									// Moving sprites use a 16 by 32 cell with offset 30. The frame
									// is a WalkAnime frame plus four per facing quadrant, where
									// (360 - degree + 135) % 360 / 90 gives 0 to 3; heading 0
									// gives quadrant 1. A standing Human alternates two frames
									// every 8 KeyAnimeT ticks.
									ObjecWX[HumanObjec[i]] = 16;
									ObjecWY[HumanObjec[i]] = 32;
									ObjecSY[HumanObjec[i]] = 30;
									if (processEnd == 1)
									{
										HumanAnime[i]++;
										if (HumanAnime[i] >= 16)
										{
											HumanAnime[i] = 0;
										}
									}
									else
									{
										HumanAnime[i] = 0;
									}
									if (processWalk == 0)
									{
										ObjecAnime[HumanObjec[i]] = KeyAnimeT / 8 % 2 + (360 - HumanDegree[i] + 90 + 45) % 360 / 90 * 4;
									}
									else
									{
										ObjecAnime[HumanObjec[i]] = WalkAnime[HumanAnime[i] / 4] + (360 - HumanDegree[i] + 90 + 45) % 360 / 90 * 4;
									}
									ObjecCX[HumanObjec[i]] = WalkAnime[HumanAnime[i] / 4] * 16;
									ObjecCY[HumanObjec[i]] = (360 - HumanDegree[i] + 90 + 45) % 360 / 90 * 32;
								}
								// Smoothing: the new projected point, about (x - y) / 20 - 8 and
								// (x + y) / 40 - 30, is appended to a short history. A jump of
								// more than 50 on either axis refills the whole history, so a snap
								// is not averaged. The sprite goes at the history average.
								ix = 0;
								for (; ix < HumanAverageX[0].Length - 1; ix++)
								{
									HumanAverageX[i][ix] = HumanAverageX[i][ix + 1];
									HumanAverageY[i][ix] = HumanAverageY[i][ix + 1];
								}
								HumanAverageX[i][HumanAverageX[0].Length - 1] = HumanX[i] * 60 / 12 / 100 - HumanY[i] * 60 / 12 / 100 - 8;
								HumanAverageY[i][HumanAverageX[0].Length - 1] = HumanX[i] * 30 / 12 / 100 + HumanY[i] * 30 / 12 / 100 - 30;
								if (HumanAverageX[i][HumanAverageX[0].Length - 1] - 50 <= HumanAverageX[i][HumanAverageX[0].Length - 2] && HumanAverageX[i][HumanAverageX[0].Length - 1] + 50 >= HumanAverageX[i][HumanAverageX[0].Length - 2] && HumanAverageY[i][HumanAverageX[0].Length - 1] - 50 <= HumanAverageY[i][HumanAverageX[0].Length - 2] && HumanAverageY[i][HumanAverageX[0].Length - 1] + 50 >= HumanAverageY[i][HumanAverageX[0].Length - 2])
								{
								}
								else
								{
									ix = 0;
									for (; ix < HumanAverageX[0].Length - 1; ix++)
									{
										HumanAverageX[i][ix] = HumanAverageX[i][HumanAverageX[0].Length - 1];
										HumanAverageY[i][ix] = HumanAverageY[i][HumanAverageX[0].Length - 1];
									}
								}
								int avX = 0;
								int avY = 0;
								ix = 0;
								for (; ix < HumanAverageX[0].Length; ix++)
								{
									avX += HumanAverageX[i][ix];
									avY += HumanAverageY[i][ix];
								}
								ObjecX[HumanObjec[i]] = avX / HumanAverageX[0].Length;
								ObjecY[HumanObjec[i]] = avY / HumanAverageY[0].Length;
								// On arriving at chair points 0 to 8, the Human records
								// HumanSitChair, snaps to the waypoint from NextPoint and claims
								// the chair in ObjecPoint. State 0 passes through 1 (with fuki 6)
								// to 2 in the same tick, because both ifs run in order, and an
								// idle Human starts mode 5.
								if (HumanStop[i] == 1)
								{
									if (HumanNowPoint[i] >= 0 && HumanNowPoint[i] <= 8)
									{
										HumanSitChair[i] = HumanNowPoint[i];
										NextPoint(i);
										HumanX[i] = HumanPX[i];
										HumanY[i] = HumanPY[i];
										if (HumanState[i] == 0)
										{
											HumanState[i] = 1;
											CallFuki(i, 6, 40, 0, 1);
										}
										if (HumanState[i] == 1)
										{
											HumanState[i] = 2;
											if (HumanMode[i] == 0)
											{
												HumanMode[i] = 5;
											}
										}
										// At point 0 the Human faces 270 when KaishaOffice is 2
										// and 0 otherwise. (point - 1) / 2 % 2 * 180 makes points
										// 1, 2, 5 and 6 face 0 and points 3, 4, 7 and 8 face 180.
										if (HumanNowPoint[i] == 0)
										{
											if (KaishaOffice == 2)
											{
												HumanDegree[i] = 270;
											}
											else
											{
												HumanDegree[i] = 0;
											}
										}
										else
										{
											HumanDegree[i] = (HumanNowPoint[i] - 1) / 2 % 2 * 180;
										}
										ObjecPoint[ChairMainObjec[HumanNowPoint[i]]] = i;
										int setsume = 0;
										// Desk work applies only to a Human with SyainPoint above
										// 0 at its own SyainMyDesk, and not while KikakuStopTime
										// is non-zero.
										if (SyainPoint[ZisyaSyain[HumanZisya[i]]] > 0)
										{
											if (HumanNowPoint[i] == SyainMyDesk[ZisyaSyain[HumanZisya[i]]])
											{
												if (KikakuStopTime == 0)
												{
													if (HumanMode[i] == 0)
													{
														// Idle desk choice, taken when Rndm(100) is 0 and no
														// ball is shown: modeTmp up to 10 tries a visit, up
														// to 30 starts mode 1 (with a Rndm(3) <= 0 fuki when
														// KikakuSigotoNow is 0), and anything higher starts
														// mode 2.
														if (Rndm(100) == 0)
														{
															if (HumanBallTime[i] == 0)
															{
																HumanTime[i] = 0;
																int modeTmp = Rndm(100);
																if (modeTmp <= 10)
																{
																	// A visit is tried only when no one has asked this
																	// Human yet (HumanRequestMax 0). The target is a
																	// random other occupied Zisya slot whose Human is
																	// stopped at points 0 to 8 with no requests of its
																	// own. Its count goes up so that no second Human
																	// picks it in the same tick.
																	if (HumanRequestMax[i] == 0)
																	{
																		int siniCount = 0;
																		if (main.Anim.TTargetList_1 == null || main.Anim.TTargetList_1.Length != KaishaZisyaMax)
																			main.Anim.TTargetList_1 = new int[KaishaZisyaMax];
																		else
																			main.Anim.Init(main.Anim.TTargetList_1);
																		ix = 1;
																		for (; ix < KaishaZisyaMax; ix++)
																		{
																			if (ZisyaSyain[ix] >= 0)
																			{
																				if (HumanZisya[i] != ix)
																				{
																					main.Anim.TTargetList_1[siniCount++] = ix;
																				}
																			}
																		}
																		if (siniCount > 0)
																		{
																			int targetZisya = ZisyaSyain[main.Anim.TTargetList_1[Rndm(siniCount)]];
																			int targetHuman = SyainHuman[targetZisya];
																			if (HumanStop[targetHuman] == 1 && HumanNowPoint[targetHuman] >= 0 && HumanNowPoint[targetHuman] <= 8 && HumanRequestMax[targetHuman] == 0)
																			{
																				HumanWalkLong[i] = 0;
																				HumanStop[i] = 0;
																				HumanFukiTime[i] = 0;
																				HumanMeetSyain[i] = targetZisya;
																				HumanGoalPoint[i] = HumanNowPoint[targetHuman];
																				HumanMeetMode[i] = 3;
																				HumanRequestMax[targetHuman]++;
																				NextPoint(i);
																			}
																		}
																	}
																}
																else if (modeTmp <= 30)
																{
																	HumanMode[i] = 1;
																	if (KikakuSigotoNow == 0)
																	{
																		if (Rndm(3) <= 0)
																		{
																			CallFuki(i, 15, 40, 0, 1);
																		}
																	}
																}
																else
																{
																	HumanMode[i] = 2;
																}
															}
														}
													}
													// While KikakuSigotoNow is above zero, an idle Human
													// at its desk either leaves for point 10 in meet
													// mode 5 or works. Leaving needs GameMax of at least
													// 1, KikakuMode 0 between 20% and 95% or KikakuMode
													// 5, no ball, more than 8 days since the last reset,
													// a Rndm(100) below 4 and no Human already in meet
													// mode 5. With KikakuHousin 3, Rndm(10) <= 3 must
													// also pass.
													if (KikakuSigotoNow > 0)
													{
															if (HumanMode[i] == 0)
															{
																int event_ok = 0;
																if (GameMax >= 1)
																{
																	if ((KikakuMode == 0 && KikakuSigotoNow * 100 / KikakuSigotoMax <= 95 && KikakuSigotoNow * 100 / KikakuSigotoMax >= 20) || KikakuMode == 5)
																	{

																			if (HumanBallTime[i] == 0 && KikakuZenkaiTime[0] > TimeDayWidth * 8)
																			{
																				if (Rndm(100) < 4)
																				{
																					iy = 0;
																					ix = 0;
																					for (; ix < HumanMax; ix++)
																					{
																						if (HumanEnabled[ix] == 1 && HumanMeetMode[ix] == 5)
																						{
																							iy++;
																						}
																					}
																					if (iy == 0)
																					{
																						KikakuZenkaiTime[0] = 0;
																						if (KikakuHousin != 3 || (KikakuHousin == 3 && Rndm(10) <= 3))
																						{
																							event_ok = 1;
																							HumanGoalPoint[i] = 10;
																							HumanMode[i] = 0;
																							HumanMeetMode[i] = 5;
																							HumanWalkLong[i] = 0;
																							HumanTime[i] = 0;
																							HumanStop[i] = 0;
																						}
																					}
																				}
																			}
																	}
																}
																if (event_ok == 0)
																{
																	// Working sets setsume, which selects the working
																	// frames further down. HumanTairyoku drops by one on
																	// a Rndm(6) of 0, not below 0. At exactly 20 a fuki
																	// shows. At 5% of SyainTaikyu or less, HumanGoHome
																	// is set, but only with no HumanDevProcess and no
																	// HumanWait. With SyainTaikyu 200 that happens at
																	// 10.
																	setsume = 1;
																	// 疲労
																	if (Rndm(6) == 0)
																	{
																		HumanTairyoku[i]--;
																	}
																	if (HumanTairyoku[i] < 0)
																	{
																		HumanTairyoku[i] = 0;
																	}
																	if (HumanTairyoku[i] == 20)
																	{
																		if (!(HumanBallTime[i] > 0 && HumanBallMode[i] == 2))
																			CallFuki(i, 2, 40, 0, 1);
																	}
																	if (HumanTairyoku[i] * 100 / SyainTaikyu[HumanSyain[i]] <= 5)
																	{
																		if (HumanDevProcess[i] == 0)
																		{
																			if (HumanWait[i] == 0)
																			{
																				HumanGoHome[i] = 1;
																			}
																		}
																	}
																	KikakuDevelop++;
																	if (HumanBallTime[i] == 0)
																	{
																		// HumanDevProcess gains SyainSpeed per working tick
																		// and yields a ball at 1000, so speed 40 takes 25
																		// ticks. In KikakuMode 0 the index is Rndm(4),
																		// replaced by KikakuEventTime[9] on a Rndm(8) of 0
																		// when that value is 0 or more. KikakuMode 5, 7 and
																		// 8 pick a random index still below ZyuchuPara or
																		// KikakuNewHardPara, and cancel the ball when there
																		// is none.
																		if (KikakuMode == 0 || KikakuMode == 5 || KikakuMode == 7 || KikakuMode == 8)
																		{
																			int ball_ok = 0;
																			// 開発中
																			HumanDevProcess[i] += SyainSpeed[HumanSyain[i]];
																			if (HumanDevProcess[i] >= 1000)
																			{
																				// 開発結果決定
																				HumanDevProcess[i] = 0;
																				ball_ok = 1;
																				HumanBallTime[i] = 1;
																				if (KikakuMode == 0)
																				{
																					HumanBallIndex[i] = Rndm(4);
																					if (KikakuEventTime[9] >= 0)
																					{
																						if (Rndm(8) == 0)
																						{
																							HumanBallIndex[i] = KikakuEventTime[9];
																						}
																					}
																				}
																				else if (KikakuMode == 5)
																				{
																					int countZyuchu = 0;
																					int[] numberZyuchu = new int[4];
																					ix = 0;
																					for (; ix < 4; ix++)
																					{
																						if (ZyuchuPara[KikakuZyuchu][ix] - KikakuPara[ix] > 0)
																						{
																							numberZyuchu[countZyuchu++] = ix;
																						}
																					}
																					if (countZyuchu > 0)
																					{
																						HumanBallIndex[i] = numberZyuchu[Rndm(countZyuchu)
																							];
																					}
																					else
																					{
																						ball_ok = 0;
																					}
																				}
																				else if (KikakuMode == 7 || KikakuMode == 8)
																				{
																					int countZyuchu = 0;
																					if (main.Anim.TBallList_1 == null)
																						main.Anim.TBallList_1 = new int[4];
																					else
																						main.Anim.Init(main.Anim.TBallList_1);
																					ix = 0;
																					for (; ix < 4; ix++)
																					{
																						if (KikakuNewHardPara[ix] - KikakuPara[ix] > 0)
																						{
																							main.Anim.TBallList_1[countZyuchu++] = ix;
																						}
																					}
																					if (countZyuchu > 0)
																					{
																						HumanBallIndex[i] = main.Anim.TBallList_1[Rndm(countZyuchu)];
																					}
																					else
																					{
																						ball_ok = 0;
																					}
																				}
																				// ryoku from CallNouryoku and seikou = Rndm(100)
																				// choose the ball: mode 0 with small numbers, mode 1
																				// with larger ones, or mode 2 with number 0, which
																				// grows later. ryoku 50 with seikou 60 gives mode 1
																				// with 2 plus Rndm(4). ryoku 90 with seikou 50 gives
																				// mode 1 with 5 plus Rndm(3). ryoku of 15 or less
																				// never gives mode 2.
																				int seikou = Rndm(100);
																				int ryoku = CallNouryoku(ZisyaSyain[HumanZisya[i]], HumanBallIndex[i]);
																				if (ball_ok == 1 && (KikakuMode == 0 || (KikakuMode == 5 && ZyuchuPara[KikakuZyuchu][HumanBallIndex[i]] - KikakuPara[HumanBallIndex[i]] > 0) || (KikakuMode == 7 && KikakuNewHardPara[HumanBallIndex[i]] - KikakuPara[HumanBallIndex[i]] > 0) || (KikakuMode == 8 && KikakuNewHardPara[HumanBallIndex[i]] - KikakuPara[HumanBallIndex[i]] > 0)))
																				{
																						if (ryoku <= 15)
																						{
																							HumanBallMode[i] = 0;
																							HumanBallNumber[i] = 1;
																							if (seikou <= 20)
																							{
																								HumanBallNumber[i] = 2;
																							}
																						}
																						else if (ryoku <= 25)
																						{
																							if (seikou <= 50)
																							{
																								HumanBallMode[i] = 0;
																								HumanBallNumber[i] = 1;
																							}
																							else if (seikou <= 93)
																							{
																								HumanBallMode[i] = 1;
																								HumanBallNumber[i] = 2;
																							}
																							else
																							{
																								HumanBallMode[i] = 2;
																								HumanBallNumber[i] = 0;
																							}
																						}
																						else if (ryoku <= 70)
																						{
																							if (seikou <= 20)
																							{
																								HumanBallMode[i] = 0;
																								HumanBallNumber[i] = 1 + Rndm(2);
																							}
																							else if (seikou <= 85)
																							{
																								HumanBallMode[i] = 1;
																								HumanBallNumber[i] = 2 + Rndm((ryoku - 25) / 8 + 1);
																							}
																							else
																							{
																								HumanBallMode[i] = 2;
																								HumanBallNumber[i] = 0;
																							}
																						}
																						else
																						{
																							if (seikou <= 20)
																							{
																								HumanBallMode[i] = 0;
																								HumanBallNumber[i] = 1 + Rndm(3);
																							}
																							else if (seikou <= 80)
																							{
																								HumanBallMode[i] = 1;
																								HumanBallNumber[i] = 5 + Rndm((ryoku - 70) / 10 + 1);
																							}
																							else
																							{
																								HumanBallMode[i] = 2;
																								HumanBallNumber[i] = 0;
																							}
																						}
																						// A mode-2 ball is forced once KikakuZenkaiTime[1]
																						// reaches 400, or when ZisyaYoyakuHonou is 1 for
																						// this Zisya slot; the flag is then cleared.
																						if (KikakuZenkaiTime[1] >= 400 || ZisyaYoyakuHonou[HumanZisya[i]] == 1)
																						{
																							ZisyaYoyakuHonou[HumanZisya[i]] = 0;
																							HumanBallMode[i] = 2;
																							HumanBallNumber[i] = 0;
																						}
																						
																				}
																				else
																				{
																					ball_ok = 0;
																					HumanBallTime[i] = 0;
																					HumanBallIndex[i] = 0;
																				}
																				if (ball_ok == 1)
																				{
																					// In KikakuMode 0 the ball can become index 4, with
																					// its number capped at 6. The chance kakui is 15
																					// down to 7 as SyainPara[..][0] rises, plus a
																					// quarter of how far HumanTairyoku is below 60.
																					// SyainPara 80 and HumanTairyoku 40 give 10 + 5 =
																					// 15, so Rndm(100) must be below 15.
																					int dieti = Rndm(100);
																					int kakui = 0;
																					if (SyainPara[HumanSyain[i]][0] <= 25)
																					{
																						kakui += 15;
																					}
																					else if (SyainPara[HumanSyain[i]][0] <= 50)
																					{
																						kakui += 13;
																					}
																					else if (SyainPara[HumanSyain[i]][0] <= 100)
																					{
																						kakui += 10;
																					}
																					else if (SyainPara[HumanSyain[i]][0] <= 250)
																					{
																						kakui += 8;
																					}
																					else
																					{
																						kakui += 7;
																					}
																					if (HumanTairyoku[i] >= 60)
																					{
																					}
																					else
																					{
																						kakui += (60 - HumanTairyoku[i]) / 4;
																					}

																					if (dieti < kakui && KikakuMode == 0)
																					{
																						if (HumanBallNumber[i] > 6)
																						{
																							HumanBallNumber[i] = 6;
																						}
																						HumanBallIndex[i] = 4;
																					}

																					// A ball for index 0 to 3 has a Rndm(100) < 10
																					// chance to become index 6 when ParaData(.., 0)
																					// beats KaishaData, beats it after a 20% lift with
																					// Rndm(2) == 1, or the ball is mode 2. Non-mode-2
																					// results get 1 plus Rndm(3), more for higher
																					// ParaData(.., 1) and for KikakuHousin 3 or 4, and
																					// 150% on a Rndm(4) <= 1 for JobTypePoint 0 or 5. A
																					// positive EventCall[25] spends one charge to add 2
																					// to KaishaData.
																					if (Rndm(100) < 10 && HumanBallIndex[i] <= 3)
																					{
																						int kakutei = 0;
																						if (cfg.MyConfig.PRINT)
																							Print("研究候補 " + SyainName[HumanSyain[i]] + " " + ParaData(HumanSyain[i], 0) + " " + KaishaData);
																						if (ParaData(HumanSyain[i], 0) > KaishaData)
																						{
																							kakutei = 1;
																							if (cfg.MyConfig.PRINT)
																								Print("OK A");
																						}
																						else if (ParaData(HumanSyain[i], 0) * 120 / 100 > KaishaData && Rndm(2) == 1)
																						{
																							kakutei = 1;
																							if (cfg.MyConfig.PRINT)
																								Print("OK B");
																						}
																						if (HumanBallMode[i] == 2)
																						{
																							kakutei = 1;
																							if (cfg.MyConfig.PRINT)
																								Print("OK C");
																						}
																						if (kakutei == 1)
																						{
																							HumanBallIndex[i] = 6;
																							// 研究データ誕生!!
																							if (cfg.MyConfig.PRINT)
																								Print("研究データ誕生!!");
																							if (HumanBallMode[i] != 2)
																							{
																								HumanBallNumber[i] = 1 + Rndm(3);
																								if (ParaData(HumanSyain[i], 1) >= 120)
																								{
																									HumanBallNumber[i] += 5 + Rndm(6);
																								}
																								else if (ParaData(HumanSyain[i], 1) >= 60)
																								{
																									HumanBallNumber[i] += 3 + Rndm(4);
																								}
																								else if (ParaData(HumanSyain[i], 1) >= 30)
																								{
																									HumanBallNumber[i] += 2 + Rndm(4);
																								}
																								if (KikakuHousin == 3 || KikakuHousin == 4)
																								{
																									HumanBallNumber[i] += 2 + Rndm(3);
																								}
																								if (JobTypePoint[SyainJobType[HumanSyain[i]]] == 0 || JobTypePoint[SyainJobType[HumanSyain[i]]] == 5)
																								{
																									if (Rndm(4) <= 1)
																									{
																										HumanBallNumber[i] = HumanBallNumber[i] * 150 / 100;
																									}
																								}
																								if (EventCall[25] > 0)
																								{
																									EventCall[25]--;
																									KaishaData += 2;
																								}
																							}
																						}
																					}
																					// A mode-2 ball plays sound 7 and restarts
																					// KikakuZenkaiTime[1].
																					if (HumanBallMode[i] == 2)
																					{
																						SoundPlay(1, 7);
																						KikakuZenkaiTime[1] = 0;
																					}
																				}
																			}
																		}
																		else if (KikakuMode == 1)
																		{
																			// KikakuMode 1 work: HumanDevProcess gains double
																			// SyainSpeed when KikakuPara[4] + 5 reaches
																			// |Rnd.NextInt() % 50|, or when KikakuPara[4] is 15
																			// or more. At 1000 it yields a fixed ball: index 5,
																			// mode 0, number 1.
																			if (KikakuPara[4] + 5 >= java.lang.JMath.Abs(Rnd.NextInt() % 50) || KikakuPara[4] >= 15)
																			{
																				HumanDevProcess[i] += SyainSpeed[HumanSyain[i]] * 2;
																			}
																			if (HumanDevProcess[i] >= 1000)
																			{
																				HumanDevProcess[i] = 0;
																				HumanBallTime[i] = 1;
																				HumanBallIndex[i] = 5;
																				HumanBallMode[i] = 0;
																				HumanBallNumber[i] = 1;
																			}
																		}
																	}
																}
															}
													}
													else
													{
															// With KikakuSigotoNow at 0, a seated Human gains
															// Rndm(2) HumanTairyoku per tick, up to SyainTaikyu.
															// HumanGoHome is set at 10 or less when HumanWait is
															// 0.
															if (KikakuSigotoNow == 0)
															{
																HumanDevProcess[i] = 0;
																HumanTairyoku[i] += Rndm(2);
																if (HumanTairyoku[i] > SyainTaikyu[HumanSyain[i]])
																{
																	HumanTairyoku[i] = SyainTaikyu[HumanSyain[i]];
																}
																if (HumanTairyoku[i] <= 10 && HumanWait[i] == 0)
																{
																	HumanGoHome[i] = 1;
																}
															}
													}
												}
											}
										}
										// HumanBallTime counts up from 1. A mode-2 ball marks
										// ParaHonou and, on ticks 25 to 75, can add 1 to its
										// number per tick, up to 50. syoyou is CallNouryoku, plus
										// 10 when KaishaZisyaMax is 4, plus 30 or 15 for small
										// numbers. syoyou 75 falls in the 45 to 100 band and needs
										// Rndm(100) below 16 + 30 * 7 / 55 = 19.
										if (HumanBallTime[i] > 0)
										{
											HumanBallTime[i]++;
											if (HumanBallMode[i] == 2)
											{
												ParaHonou[HumanBallIndex[i]] = 1;
												if (HumanBallTime[i] >= 25 && HumanBallTime[i] <= 75)
												{
													int syoyou = CallNouryoku(ZisyaSyain[HumanZisya[i]], HumanBallIndex[i]);
													if (KaishaZisyaMax == 4)
														syoyou += 10;
													if (HumanBallNumber[i] <= 2)
													{
														syoyou += 30;
													}
													else if (HumanBallNumber[i] <= 5)
													{
														syoyou += 15;
													}
													int seikou = Rndm(100);
													if (syoyou <= 20)
													{
														if (seikou < 5 + syoyou / 5)
														{
															HumanBallNumber[i] += 1;
														}
													}
													else if (syoyou <= 45)
													{
														if (seikou < 10 + (syoyou - 20) * 6 / 25)
														{
															HumanBallNumber[i] += 1;
														}
													}
													else if (syoyou <= 100)
													{
														if (seikou < 16 + (syoyou - 45) * 7 / 55)
														{
															HumanBallNumber[i] += 1;
														}
													}
													else if (syoyou <= 150)
													{
														if (seikou < 23 + (syoyou - 100) * 6 / 50)
														{
															HumanBallNumber[i] += 1;
														}
													}
													else if (syoyou <= 230)
													{
														if (seikou < 29 + (syoyou - 150) * 10 / 80)
														{
															HumanBallNumber[i] += 1;
														}
													}
													else
													{
														if (seikou < 40)
														{
															HumanBallNumber[i] += 1;
														}
													}

													if (HumanBallNumber[i] > 50)
													{
														HumanBallNumber[i] = 50;
													}
												}
											}
											// CallBallEnd(i, 0) runs at tick 15 for modes 0 and 1,
											// or at tick 105 for mode 2. CallBallEnd(i, 1) runs
											// past tick 25 or 110. Before it, mode-2 balls for
											// index 0 to 3 show fuki 40 or 42 and set a 40-tick
											// HumanWait. In KikakuMode 1, the KikakuPara[4] values
											// 30, 20 and 3 add fuki.
											if (HumanBallMode[i] <= 1 && HumanBallTime[i] == 15 || HumanBallMode[i] == 2 && HumanBallTime[i] == 105)
											{
												CallBallEnd(i, 0);
											}
											if (HumanBallMode[i] <= 1 && HumanBallTime[i] > 25 || HumanBallMode[i] == 2 && HumanBallTime[i] > 110)
											{
												if (HumanBallMode[i] == 2)
												{
													if (HumanBallIndex[i] <= 3)
													{
														if (Rndm(2) == 0)
														{
															CallFuki(i, 40, 40, 0, 1);
														}
														else
														{
															CallFuki(i, 42, 40, 0, 1);
														}
													}
													HumanWait[i] = 40;
												}
												CallBallEnd(i, 1);
												if (KikakuMode == 1)
												{
													if (KikakuPara[4] == 30)
													{
														CallFuki(i, 41, 40, 0, 1);
													}
													if (KikakuPara[4] == 20)
													{
														CallFuki(i, 41, 40, 0, 1);
													}
													if (KikakuPara[4] == 3)
													{
														CallFuki(i, 38 + Rndm(2), 40, 0, 1);
														HumanWait[i] = 40;
													}
												}
												if (KikakuMode == 0)
												{
													if (KikakuSigotoNow > 0)
													{
														// HelpTalk[11] fires once, at the first finished
														// ball in KikakuMode 0.
														if (HelpTalk[11] == 0)
														{
															HelpTalk[11] = 1;
															AddEvent(14, 11, 0);
														}
													}
												}
											}
										}
										// Working frames cycle two frames every 5 ticks with no
										// ball or a mode 0 or 1 ball, every 2 ticks with a mode-2
										// number below 20, and every tick at 20 or more.
										int setumeAnime = 0;
										if (setsume == 1)
										{
											HumanAnime[i]++;
											if (HumanBallMode[i] <= 1)
											{
												if (HumanAnime[i] >= 10)
												{
													HumanAnime[i] = 0;
												}
												setumeAnime = HumanAnime[i] / 5;
											}
											else
											{
												if (HumanBallNumber[i] < 20)
												{
													if (HumanAnime[i] >= 4)
													{
														HumanAnime[i] = 0;
													}
													setumeAnime = HumanAnime[i] / 2;
												}
												else
												{
													if (HumanAnime[i] >= 2)
													{
														HumanAnime[i] = 0;
													}
													setumeAnime = HumanAnime[i] / 1;
												}
											}
										}
										// Seated frames depend on a facing of 0, 180 or 270. Mode
										// 1 shows one frame between ticks 10 and 40, mode 2 steps
										// through three frames in 15-tick stages, and mode 4 picks
										// one of two frames by the Atan2 angle to its
										// HumanMeetSyain Human. Any other state shows the working
										// frames offset by setumeAnime.
										if (HumanDegree[i] == 0)
										{
											if (HumanMode[i] == 1 && HumanTime[i] >= 10 && HumanTime[i] <= 40)
											{
												ObjecAnime[HumanObjec[i]] = 24;
												ObjecSY[HumanObjec[i]] = 36;
											}
											else if (HumanMode[i] == 2)
											{
												if (HumanTime[i] <= 15)
												{
													ObjecAnime[HumanObjec[i]] = 22;
												}
												else if (HumanTime[i] <= 30)
												{
													ObjecAnime[HumanObjec[i]] = 20;
												}
												else if (HumanTime[i] <= 45)
												{
													ObjecAnime[HumanObjec[i]] = 23;
												}
											}
											else if (HumanMode[i] == 4)
											{
												int pointDeg = Atan2(HumanX[i], HumanY[i], HumanX[SyainHuman[HumanMeetSyain[i]]], HumanY[SyainHuman[HumanMeetSyain[i]]]);
												if (pointDeg < 180)
												{
													ObjecAnime[HumanObjec[i]] = 23;
												}
												else
												{
													ObjecAnime[HumanObjec[i]] = 22;
												}
												ObjecSY[HumanObjec[i]] = 40;
											}
											else
											{
												ObjecAnime[HumanObjec[i]] = 20 + setumeAnime;
												ObjecSY[HumanObjec[i]] = 40;
											}
										}
										else if (HumanDegree[i] == 180)
										{
											if (HumanMode[i] == 1 && HumanTime[i] >= 10 && HumanTime[i] <= 40)
											{
												ObjecAnime[HumanObjec[i]] = 29;
												ObjecSY[HumanObjec[i]] = 36;
											}
											else if (HumanMode[i] == 2)
											{
												if (HumanTime[i] <= 15)
												{
													ObjecAnime[HumanObjec[i]] = 27;
												}
												else if (HumanTime[i] <= 30)
												{
													ObjecAnime[HumanObjec[i]] = 25;
												}
												else if (HumanTime[i] <= 45)
												{
													ObjecAnime[HumanObjec[i]] = 28;
												}
											}
											else if (HumanMode[i] == 4)
											{
												int pointDeg = Atan2(HumanX[i], HumanY[i], HumanX[SyainHuman[HumanMeetSyain[i]]], HumanY[SyainHuman[HumanMeetSyain[i]]]);
												if (pointDeg < 180)
												{
													ObjecAnime[HumanObjec[i]] = 28;
												}
												else
												{
													ObjecAnime[HumanObjec[i]] = 27;
												}
												ObjecSY[HumanObjec[i]] = 36;
											}
											else
											{
												ObjecAnime[HumanObjec[i]] = 25 + setumeAnime;
												ObjecSY[HumanObjec[i]] = 36;
											}
										}
										else if (HumanDegree[i] == 270)
										{
											if (HumanMode[i] == 4)
											{
												int pointDeg = Atan2(HumanX[i], HumanY[i], HumanX[SyainHuman[HumanMeetSyain[i]]], HumanY[SyainHuman[HumanMeetSyain[i]]]);
												if (pointDeg > 180)
												{
													ObjecAnime[HumanObjec[i]] = 32;
												}
												else
												{
													ObjecAnime[HumanObjec[i]] = 33;
												}
												ObjecSY[HumanObjec[i]] = 36;
											}
											else
											{
												ObjecAnime[HumanObjec[i]] = 30;
												ObjecSY[HumanObjec[i]] = 30;
											}
										}
									}
									else if (HumanNowPoint[i] == 10)
									{
										// At point 10 the Human snaps to its waypoint and, when
										// idle, faces 90 in KaishaOffice 2 and 180 otherwise. Meet
										// modes 5, 6 and 8 then start modes 6, 7 and 10.
										NextPoint(i);
										HumanX[i] = HumanPX[i];
										HumanY[i] = HumanPY[i];
										if (HumanMode[i] == 0)
										{
											if (KaishaOffice == 2)
											{
												HumanDegree[i] = 90;
												ObjecAnime[HumanObjec[i]] = 0 + KeyAnimeT / 8 % 2;
											}
											else
											{
												HumanDegree[i] = 180;
												ObjecAnime[HumanObjec[i]] = 12 + KeyAnimeT / 8 % 2;
											}
										}
										if (HumanMode[i] == 0 && HumanMeetMode[i] == 5)
										{
											HumanMode[i] = 6;
											HumanTime[i] = 0;
										}
										if (HumanMode[i] == 0 && HumanMeetMode[i] == 6)
										{
											HumanMode[i] = 7;
											HumanTime[i] = 0;
										}
										if (HumanMode[i] == 0 && HumanMeetMode[i] == 8)
										{
											HumanMode[i] = 10;
											HumanTime[i] = 0;
										}
									}
									// At point 100 a Human gains 2 HumanTairyoku per tick, up to
									// SyainTaikyu. Once full, and only while HumanKaburanai is 0,
									// it starts HumanKaburanai and leaves: HumanSyurui 2 goes to
									// point 10 and the others to their desk. Going from 150 to 200
									// takes 25 ticks.
									if (HumanNowPoint[i] == 100)
									{
										int producedFlag = 0;
										HumanTairyoku[i] += 2;
										if (HumanTairyoku[i] >= SyainTaikyu[HumanSyain[i]])
										{
											HumanTairyoku[i] = SyainTaikyu[HumanSyain[i]];
											producedFlag = 1;
										}
										if (producedFlag == 1)
										{
											if (HumanKaburanai == 0)
											{
												HumanKaburanai = 1;
												HumanStop[i] = 0;
												HumanWalkLong[i] = 0;
												HumanTime[i] = 0;
												if (HumanSyurui[i] == 2)
												{
													HumanGoalPoint[i] = 10;
												}
												else
												{
													HumanMeetMode[i] = 1;
													HumanGoalPoint[i] = SyainMyDesk[HumanSyain[i]];
												}
											}
										}
									}
								}
								// Modes 1 and 2 last 50 ticks each and then return to mode 0.
								if (HumanMode[i] == 1)
								{
									HumanTime[i] += 1;
									if (HumanTime[i] >= 50)
									{
										HumanMode[i] = 0;
										HumanTime[i] = 0;
									}
								}
								if (HumanMode[i] == 2)
								{
									HumanTime[i] += 1;
									if (HumanTime[i] >= 50)
									{
										HumanMode[i] = 0;
										HumanTime[i] = 0;
									}
								}
								// Mode 3 is the Human who came to the chair. On tick 1 the seated
								// Human switches to mode 4. On tick 30 it reacts: 0 with fuki 5 on
								// a Rndm(3) of 0, otherwise 1 with fuki 9. On tick 55 a reaction
								// of 1 gives the seated Human an index-6 ball if it has none. On
								// tick 60 the visitor walks back to its desk.
								if (HumanMode[i] == 3)
								{
									int targetHuman = ObjecPoint[ChairMainObjec[HumanGoalPoint[i]]];
									HumanTime[i]++;
									if (HumanTime[i] == 1)
									{
										HumanMode[ObjecPoint[ChairMainObjec[HumanGoalPoint[i]]]] = 4;
										HumanTime[ObjecPoint[ChairMainObjec[HumanGoalPoint[i]]]] = 0;
										HumanMeetSyain[ObjecPoint[ChairMainObjec[HumanGoalPoint[i]]]] = HumanSyain[i];
									}
									if (HumanTime[i] == 30)
									{
										if (Rndm(3) == 0)
										{
											HumanReaction[targetHuman] = 0;
											CallFuki(targetHuman, 5, 25, 0, 1);
										}
										else
										{
											HumanReaction[targetHuman] = 1;
											CallFuki(targetHuman, 9, 25, 0, 1);
										}
									}
									if (HumanTime[i] == 55 && HumanReaction[targetHuman] == 1)
									{
										if (HumanBallTime[targetHuman] == 0)
										{
											SoundPlay(1, 0);
											HumanBallTime[targetHuman] = 1;
											HumanBallIndex[targetHuman] = 6;
											HumanBallMode[targetHuman] = 0;
											// The number comes from the sum of both ParaData(..,
											// 1) values, plus 3 for a spent EventCall[25] charge,
											// shrunk when KaishaData is high. A sum of 120 gives
											// 12 plus Rndm(5). With KaishaData 80 the result is
											// cut to 70%, so 14 becomes 9, never below 1.
											int ryoku = ParaData(HumanSyain[i], 1) + ParaData(HumanSyain[targetHuman], 1);
											int tate = 0;
											if (ryoku > 200)
											{
												tate = 14 + Rndm(9);
											}
											else if (ryoku > 100)
											{
												tate = 12 + Rndm(5);
											}
											else if (ryoku > 50)
											{
												tate = 8 + Rndm(5);
											}
											else
											{
												tate = 4 + Rndm(3);
											}
											if (EventCall[25] > 0)
											{
												EventCall[25]--;
												tate += 3;
											}
											if (KaishaData > 100)
											{
												tate = tate * 50 / 100;
											}
											else if (KaishaData > 75)
											{
												tate = tate * 70 / 100;
											}
											else if (KaishaData > 50)
											{
												tate = tate * 85 / 100;
											}
											if (tate < 1)
											{
												tate = 1;
											}
											HumanBallNumber[targetHuman] = tate;
										}
									}
									if (HumanTime[i] == 60)
									{
										HumanMode[i] = 0;
										HumanGoalPoint[i] = SyainMyDesk[HumanSyain[i]];
										HumanMeetMode[i] = 1;
										HumanWalkLong[i] = 0;
										HumanTime[i] = 0;
										HumanStop[i] = 0;
										NextPoint(i);
									}
								}
								// Mode 4 lasts while the Human found through HumanMeetSyain stays
								// in mode 3 or 9.
								if (HumanMode[i] == 4)
								{
									HumanTime[i]++;
									if (HumanMode[SyainHuman[HumanMeetSyain[i]]] != 3 && HumanMode[SyainHuman[HumanMeetSyain[i]]] != 9)
									{
										HumanMode[i] = 0;
										HumanTime[i] = 0;
									}
								}
								// Mode 5 nudges the chair objects on ticks 1 to 3, clears the
								// offsets on tick 4 and ends on tick 5. TData_1 gives chairs 0 to
								// 8 a direction, and chair 0 uses direction 1 in KaishaOffice 0
								// and 1. Direction 0 moves both chair objects; the other
								// directions move only the main one.
								if (HumanMode[i] == 5)
								{
									HumanTime[i]++;
									if (HumanSitChair[i] >= 0 && HumanSitChair[i] <= 8)
									{
										int setudo = 0;
										if (main.Anim.TData_1 == null)
											main.Anim.TData_1 = new int[]{2, 1, 1, 0, 0, 1, 1, 0, 0};

										setudo = main.Anim.TData_1[HumanSitChair[i]];

										if (KaishaOffice == 0 || KaishaOffice == 1)
										{
											if (HumanSitChair[i] == 0)
											{
												setudo = 1;
											}
										}
										if (setudo == 0)
										{
											if (HumanTime[i] == 1)
											{
												ObjecZX[ChairMainObjec[HumanSitChair[i]]] = 3;
												ObjecZY[ChairMainObjec[HumanSitChair[i]]] = 1;
												ObjecZX[ChairSubObjec[HumanSitChair[i]]] = 3;
												ObjecZY[ChairSubObjec[HumanSitChair[i]]] = 1;
											}
											if (HumanTime[i] == 2)
											{
												ObjecZX[ChairMainObjec[HumanSitChair[i]]] = 2;
												ObjecZY[ChairMainObjec[HumanSitChair[i]]] = 1;
												ObjecZX[ChairSubObjec[HumanSitChair[i]]] = 2;
												ObjecZY[ChairSubObjec[HumanSitChair[i]]] = 1;
											}
											if (HumanTime[i] == 3)
											{
												ObjecZX[ChairMainObjec[HumanSitChair[i]]] = 1;
												ObjecZY[ChairMainObjec[HumanSitChair[i]]] = 1;
												ObjecZX[ChairSubObjec[HumanSitChair[i]]] = 1;
												ObjecZY[ChairSubObjec[HumanSitChair[i]]] = 1;
											}
										}
										else if (setudo == 1)
										{
											if (HumanTime[i] == 1)
											{
												ObjecZX[ChairMainObjec[HumanSitChair[i]]] = - 3;
												ObjecZY[ChairMainObjec[HumanSitChair[i]]] = - 1;
											}
											if (HumanTime[i] == 2)
											{
												ObjecZX[ChairMainObjec[HumanSitChair[i]]] = - 2;
												ObjecZY[ChairMainObjec[HumanSitChair[i]]] = - 1;
											}
											if (HumanTime[i] == 3)
											{
												ObjecZX[ChairMainObjec[HumanSitChair[i]]] = - 1;
												ObjecZY[ChairMainObjec[HumanSitChair[i]]] = - 1;
											}
										}
										else if (setudo == 2)
										{
											if (HumanTime[i] == 1)
											{
												ObjecZX[ChairMainObjec[HumanSitChair[i]]] = 3;
												ObjecZY[ChairMainObjec[HumanSitChair[i]]] = - 1;
											}
											if (HumanTime[i] == 2)
											{
												ObjecZX[ChairMainObjec[HumanSitChair[i]]] = 2;
												ObjecZY[ChairMainObjec[HumanSitChair[i]]] = - 1;
											}
											if (HumanTime[i] == 3)
											{
												ObjecZX[ChairMainObjec[HumanSitChair[i]]] = 1;
												ObjecZY[ChairMainObjec[HumanSitChair[i]]] = - 1;
											}
										}
										if (HumanTime[i] == 4)
										{
											ObjecZX[ChairMainObjec[HumanSitChair[i]]] = 0;
											ObjecZY[ChairMainObjec[HumanSitChair[i]]] = 0;
											if (setudo == 0)
											{
												ObjecZX[ChairSubObjec[HumanSitChair[i]]] = 0;
												ObjecZY[ChairSubObjec[HumanSitChair[i]]] = 0;
											}
										}
									}
									if (HumanTime[i] >= 5)
									{
										HumanMode[i] = 0;
										HumanTime[i] = 0;
									}
								}
								// Modes 6, 7 and 10 wait 15 ticks at point 10. If chair 0 is held,
								// they fire event 5 (only while KikakuSigotoNow is above 0), 6 or
								// 7 and leave. Otherwise they play a short frame loop until tick
								// 55 and give up: mode 6 returns to its desk, the others go to
								// point 100.
								if (HumanMode[i] == 6 || HumanMode[i] == 7 || HumanMode[i] == 10)
								{
									HumanTime[i]++;
									if (HumanTime[i] >= 15)
									{
										int processMode = 0;
										if (ObjecPoint[ChairMainObjec[0]] >= 0)
										{
											if (HumanMode[i] == 6)
											{
												if (KikakuSigotoNow > 0)
												{
													processMode = 1;
													AddEvent(5, i, 0);
													HumanGoalPoint[i] = SyainMyDesk[ZisyaSyain[HumanZisya[i]]];
													HumanMeetMode[i] = 1;
												}
											}
											else if (HumanMode[i] == 7)
											{
												processMode = 1;
												AddEvent(6, i, 0);
												HumanGoalPoint[i] = 100;
												HumanMeetMode[i] = 2;
											}
											else if (HumanMode[i] == 10)
											{
												processMode = 1;
												AddEvent(7, 0, 0);
												HumanGoalPoint[i] = 100;
												HumanMeetMode[i] = 2;
											}
											if (processMode == 1)
											{
												HumanMode[i] = 0;
												HumanTime[i] = 0;
												HumanWalkLong[i] = 0;
												HumanTime[i] = 0;
												HumanStop[i] = 0;
											}
										}
										if (processMode == 0)
										{
											if (HumanTime[i] >= 15 && HumanTime[i] < 25)
											{
												ObjecAnime[HumanObjec[i]] = 34 + (360 - HumanDegree[i] + 90 + 45) % 360 / 90 * 2;
											}
											if (HumanTime[i] >= 25 && HumanTime[i] < 35)
											{
												ObjecAnime[HumanObjec[i]] = (360 - HumanDegree[i] + 90 + 45) % 360 / 90 * 4;
											}
											if (HumanTime[i] >= 35 && HumanTime[i] < 45)
											{
												ObjecAnime[HumanObjec[i]] = 34 + (360 - HumanDegree[i] + 90 + 45) % 360 / 90 * 2 + 1;
											}
											if (HumanTime[i] >= 45)
											{
												ObjecAnime[HumanObjec[i]] = (360 - HumanDegree[i] + 90 + 45) % 360 / 90 * 4;
											}
											if (HumanTime[i] >= 55)
											{
												if (HumanMode[i] == 6)
												{
													HumanGoalPoint[i] = SyainMyDesk[ZisyaSyain[HumanZisya[i]]];
													HumanMeetMode[i] = 1;
												}
												else
												{
													HumanGoalPoint[i] = 100;
													HumanMeetMode[i] = 2;
												}
												HumanMode[i] = 0;
												HumanWalkLong[i] = 0;
												HumanTime[i] = 0;
												HumanStop[i] = 0;
											}
										}
									}
								}
								// Mode 8 counts stops in VisitorMode. For its first two stops it
								// picks a random Zisya Human stopped at points 0 to 8 whose desk
								// is not the current goal, and heads there in meet mode 7. After
								// that it leaves for point 100.
								if (HumanMode[i] == 8)
								{
									VisitorMode[HumanVisitor[i]]++;
									int setsumeHuman = - 1;
									if (VisitorMode[HumanVisitor[i]] <= 2)
									{
										int countZisya = 0;
										if (main.Anim.TList_1 == null)
											main.Anim.TList_1 = new int[10];
										else
											main.Anim.Init(main.Anim.TList_1);
										ix = 1;
										for (; ix < KaishaZisyaMax; ix++)
										{
											if (ZisyaSyain[ix] >= 0 && HumanStop[SyainHuman[ZisyaSyain[ix]]] == 1 && HumanGoalPoint[i] != SyainMyDesk[ZisyaSyain[ix]] && HumanNowPoint[SyainHuman[ZisyaSyain[ix]]] >= 0 && HumanNowPoint[SyainHuman[ZisyaSyain[ix]]] <= 8)
											{
												main.Anim.TList_1[countZisya++] = ix;
											}
										}
										if (countZisya > 0)
										{
											setsumeHuman = SyainHuman[ZisyaSyain[main.Anim.TList_1[Rndm(countZisya)]]];
										}
									}
									if (setsumeHuman > 0)
									{
										HumanGoalPoint[i] = SyainMyDesk[HumanSyain[setsumeHuman]];
										HumanMeetSyain[i] = HumanSyain[setsumeHuman];
										HumanMeetMode[i] = 7;
									}
									else
									{
										HumanGoalPoint[i] = 100;
										HumanMeetMode[i] = 2;
									}
									if (cfg.MyConfig.PRINT)
									{
										Print(HumanNowPoint[i] + " " + i);
									}
									HumanMode[i] = 0;
									HumanTime[i] = 0;
									HumanWalkLong[i] = 0;
									HumanTime[i] = 0;
									HumanStop[i] = 0;
									NextPoint(i);
								}
								// Mode 9 matches mode 3 in its timing but gives a fixed ball
								// number of 5, and on tick 60 it returns to mode 8 to choose the
								// next stop.
								if (HumanMode[i] == 9)
								{
									int targetHuman = ObjecPoint[ChairMainObjec[HumanGoalPoint[i]]];
									HumanTime[i]++;
									if (HumanTime[i] == 1)
									{
										HumanMode[ObjecPoint[ChairMainObjec[HumanGoalPoint[i]]]] = 4;
										HumanTime[ObjecPoint[ChairMainObjec[HumanGoalPoint[i]]]] = 0;
										HumanMeetSyain[ObjecPoint[ChairMainObjec[HumanGoalPoint[i]]]] = HumanSyain[i];
									}
									if (HumanTime[i] == 30)
									{
										if (Rndm(3) == 0)
										{
											HumanReaction[targetHuman] = 0;
											CallFuki(targetHuman, 5, 25, 0, 1);
										}
										else
										{
											HumanReaction[targetHuman] = 1;
											CallFuki(targetHuman, 9, 25, 0, 1);
										}
									}
									if (HumanTime[i] == 55 && HumanReaction[targetHuman] == 1)
									{
										if (HumanBallTime[targetHuman] == 0)
										{
											SoundPlay(1, 0);
											HumanBallTime[targetHuman] = 1;
											HumanBallIndex[targetHuman] = 6;
											HumanBallMode[targetHuman] = 0;
											HumanBallNumber[targetHuman] = 5;
										}
									}
									if (HumanTime[i] == 60)
									{
										HumanMode[i] = 8;
									}
								}
							}
						}
						// Chair sub-objects 3, 4, 7 and 8 are hidden, then shown again while
						// someone sits there. A chair whose holder is not enabled as 1, stopped
						// and at points 0 to 8 is released.
						ObjecVisible[ChairSubObjec[3]] = 0;
						ObjecVisible[ChairSubObjec[4]] = 0;
						ObjecVisible[ChairSubObjec[7]] = 0;
						ObjecVisible[ChairSubObjec[8]] = 0;
						i = 0;
						for (; i < KaishaZisyaMax; i++)
						{
							if (ObjecPoint[ChairMainObjec[i]] >= 0)
							{
								int targetHuman = ObjecPoint[ChairMainObjec[i]];
								int syuyakuOK = 0;
								if (HumanEnabled[targetHuman] == 1 && HumanStop[targetHuman] == 1 && HumanNowPoint[targetHuman] >= 0 && HumanNowPoint[targetHuman] <= 8)
								{
									syuyakuOK = 1;
								}
								if (HumanNowPoint[targetHuman] == 3 || HumanNowPoint[targetHuman] == 4 || HumanNowPoint[targetHuman] == 7 || HumanNowPoint[targetHuman] == 8)
								{
									ObjecVisible[ChairSubObjec[HumanNowPoint[targetHuman]]] = 1;
								}
								if (syuyakuOK == 0)
								{
									ObjecPoint[ChairMainObjec[i]] = - 1;
								}
							}
						}
						// HumanRequestMax is rebuilt from scratch, one count per Zisya Human in
						// meet mode 3 heading for that Human, for the next tick's visit checks.
						for (int hi = 0; hi < HumanRequestMax.Length; hi++)
						{
							HumanRequestMax[hi] = 0;
						}
						i = 0;
						for (; i < KaishaZisyaMax; i++)
						{
							if (ZisyaSyain[i] >= 0)
							{
								if (HumanMeetMode[SyainHuman[ZisyaSyain[i]]] == 3)
								{
									HumanRequestMax[SyainHuman[HumanMeetSyain[SyainHuman[ZisyaSyain[i]]]]]++;
								}
							}
						}
						// While KikakuStopTime is non-zero, it advances only on ticks when no ball
						// is shown among Zisya slots 1 and up.
						int setumeCount = 0;
						i = 1;
						for (; i < KaishaZisyaMax; i++)
						{
							if (ZisyaSyain[i] >= 0)
							{
								if (HumanBallTime[SyainHuman[ZisyaSyain[i]]] > 0)
								{
									setumeCount++;
								}
							}
						}
						if (KikakuStopTime > 0)
						{
							if (setumeCount == 0)
							{
								KikakuStopTime++;
							}
						}
						// KikakuMode 0 progress: keisu is 10, 15, 20 or 25 for 1 to 2, 3 to 4, 5
						// to 6, or 7 or more working Humans, and is added only while
						// KikakuStopTime is 0. Five workers add 20 per tick, so a KikakuSigotoMax
						// of 6000 takes 300 such ticks, not counting stops.
						if (KikakuMode == 0)
						{
							if (KikakuSigotoNow > 0)
							{
								if (KikakuDevelop > 0)
								{
									int keisu = 0;
									if (KikakuDevelop <= 2)
									{
										keisu = 10;
									}
									else if (KikakuDevelop <= 4)
									{
										keisu = 15;
									}
									else if (KikakuDevelop <= 6)
									{
										keisu = 20;
									}
									else
									{
										keisu = 25;
									}
									if (KikakuStopTime == 0)
									{
										int dash = 100;
										KikakuSigotoNow += keisu * dash / 100;
									}
								}
								// At 40%, 80% and completion, progress holds: KikakuStopTime
								// starts at 1, counts ball-free ticks, and at 30 is cleared while
								// event 12, 13 or 1 fires. The 40% and 80% holds happen once each,
								// guarded by KikakuEventTime[2] and [3]. At completion
								// KikakuSigotoNow is clamped to KikakuSigotoMax.
								if (KikakuSigotoNow * 100 / KikakuSigotoMax >= 40 && KikakuEventTime[2] == 0)
								{
									if (KikakuStopTime == 0)
									{
										KikakuStopTime = 1;
									}
									if (KikakuStopTime >= 30)
									{
										KikakuStopTime = 0;
										KikakuEventTime[2] = 1;
										AddEvent(12, 0, 0);
									}
								}
								if (KikakuSigotoNow * 100 / KikakuSigotoMax >= 80 && KikakuEventTime[3] == 0)
								{
									if (KikakuStopTime == 0)
									{
										KikakuStopTime = 1;
									}
									if (KikakuStopTime >= 30)
									{
										KikakuStopTime = 0;
										KikakuEventTime[3] = 1;
										AddEvent(13, 0, 0);
									}
								}
								if (KikakuSigotoNow >= KikakuSigotoMax)
								{
									KikakuSigotoNow = KikakuSigotoMax;
									if (KikakuStopTime == 0)
									{
										KikakuStopTime = 1;
									}
									if (KikakuStopTime >= 30)
									{
										KikakuStopTime = 0;
										AddEvent(1, 0, 0);
									}
								}
							}
						}
						else if (KikakuMode == 1)
						{
							// KikakuMode 1 ends when KikakuPara[4] reaches 0 or below. Modes 5, 7
							// and 8 end once KikakuPara[0..3] all meet ZyuchuPara or
							// KikakuNewHardPara. Event 1 is queued on every tick that the test
							// holds.
							if (KikakuPara[4] <= 0)
							{
								AddEvent(1, 0, 0);
							}
						}
						else if (KikakuMode == 5)
						{
							if (ZyuchuPara[KikakuZyuchu][0] <= KikakuPara[0] && ZyuchuPara[KikakuZyuchu][1] <= KikakuPara[1] && ZyuchuPara[KikakuZyuchu][2] <= KikakuPara[2] && ZyuchuPara[KikakuZyuchu][3] <= KikakuPara[3])
							{
								AddEvent(1, 0, 0);
							}
						}
						else if (KikakuMode == 7 || KikakuMode == 8)
						{
							if (KikakuNewHardPara[0] <= KikakuPara[0] && KikakuNewHardPara[1] <= KikakuPara[1] && KikakuNewHardPara[2] <= KikakuPara[2] && KikakuNewHardPara[3] <= KikakuPara[3])
							{
								AddEvent(1, 0, 0);
							}
						}
					}
					else if (MainMode == 4)
					{
						// HumanDexMax, the number of HumanDex walkers updated, follows
						// GameDexHuman: 4 up to 3000, 8 to 20 up to 20000, 20 to 31 up to 50000,
						// then 31. GameDexHuman 10000 gives 8 + 7000 * 12 / 17000 = 12.
						GameDexTime++;
						if (GameDexHuman <= 3000)
						{
							HumanDexMax = 4;
						}
						else if (GameDexHuman <= 20000)
						{
							HumanDexMax = 8 + (GameDexHuman - 3000) * 12 / 17000;
						}
						else if (GameDexHuman <= 50000)
						{
							HumanDexMax = 20 + (GameDexHuman - 20000) * 11 / 30000;
						}
						else
						{
							HumanDexMax = 31;
						}
						if (GameDexTime % 4 == 0)
						{
							if (cfg.MyConfig.PRINT)
							{
								Print("ｹﾞｰﾑﾃﾞｯｸｽ人数 " + HumanDexMax);
							}
						}
						i = 0;
						for (; i < HumanDexMax; i++)
						{
							// A walker in mode 0 picks a new target. If it held one of the four
							// spots it releases it and goes to a random point; otherwise it takes
							// the first free spot, or a random point when none is free. Walkers
							// therefore alternate between a spot and a random point.
							if (HumanDexMode[i] == 0)
							{
								HumanDexMode[i] = 1;
								iy = - 1;
								if (HumanDexSpot[i] >= 0)
								{
									GameDexSpot[HumanDexSpot[i]] = 0;
								}
								else
								{
									ix = 0;
									for (; ix < 4; ix++)
									{
										if (GameDexSpot[ix] == 0)
										{
											iy = ix;
											GameDexSpot[ix] = 1;
											break;
										}
									}
								}
								if (iy == 0)
								{
									HumanDexPX[i] = 220;
									HumanDexPY[i] = 1760;
									HumanDexSpot[i] = iy;
								}
								else if (iy == 1)
								{
									HumanDexPX[i] = 520;
									HumanDexPY[i] = 1760;
									HumanDexSpot[i] = iy;
								}
								else if (iy == 2)
								{
									HumanDexPX[i] = 1830;
									HumanDexPY[i] = 1760;
									HumanDexSpot[i] = iy;
								}
								else if (iy == 3)
								{
									HumanDexPX[i] = 2130;
									HumanDexPY[i] = 1760;
									HumanDexSpot[i] = iy;
								}
								else
								{
									HumanDexPX[i] = 0 + Rndm(240) * 10;
									HumanDexPY[i] = (180 + Rndm(23)) * 10;
									HumanDexSpot[i] = - 1;
								}
							}
							// Mode 2 waits at its target only before GameDexEndTime: 30 ticks at a
							// spot, showing fuki index 27 plus Rndm(8), or 20 ticks elsewhere,
							// then back to mode 0.
							if (HumanDexMode[i] == 2)
							{
								if (GameDexTime < GameDexEndTime)
								{
									HumanDexTime[i]++;
									if (HumanDexSpot[i] >= 0)
									{
										if (HumanDexTime[i] == 1)
										{
											HumanDexFukiIndex[i] = 27 + Rndm(8);
											HumanDexFukiTime[i] = 30;
										}
										if (HumanDexTime[i] >= 30)
										{
											HumanDexTime[i] = 0;
											HumanDexMode[i] = 0;
										}
									}
									else if (HumanDexTime[i] >= 20)
									{
										HumanDexTime[i] = 0;
										HumanDexMode[i] = 0;
									}
								}
							}
							int processWalk = 0;
							// Within 40 of the target, a mode-1 walker snaps onto it, enters mode
							// 2 and faces by quadrant; at a spot, frames 4 and 8 are replaced by 0
							// and 12. Otherwise it heads straight at the target, with no turn
							// limit, at 8% of the table value per tick.
							if (Distan(HumanDexX[i], HumanDexY[i], HumanDexPX[i], HumanDexPY[i]) <= 40)
							{
								if (HumanDexMode[i] == 1)
								{
									HumanDexX[i] = HumanDexPX[i];
									HumanDexY[i] = HumanDexPY[i];
									HumanDexMode[i] = 2;
									HumanDexAnime[i] = ((360 - HumanDexDegree[i] + 90) % 360) / 90 * 4;
									if (HumanDexSpot[i] >= 0)
									{
										if (HumanDexAnime[i] == 4)
										{
											HumanDexAnime[i] = 0;
										}
										if (HumanDexAnime[i] == 8)
										{
											HumanDexAnime[i] = 12;
										}
									}
								}
							}
							else
							{
								processWalk = 1;
								if (processWalk == 1)
								{
									int degreeWalk = Atan2(HumanDexX[i], HumanDexY[i], HumanDexPX[i], HumanDexPY[i]);
									HumanDexDegree[i] = degreeWalk;
									HumanDexDegree[i] = ((HumanDexDegree[i] + 360) % 360);
									HumanDexWalk[i]++;
									if (HumanDexWalk[i] >= 16)
									{
										HumanDexWalk[i] = 0;
									}
									HumanDexAnime[i] = WalkAnime[HumanDexWalk[i] / 4] + ((360 - HumanDexDegree[i] + 90) % 360) / 90 * 4;
									HumanDexX[i] += (sintbl[(((HumanDexDegree[i] + 90 + 360) * 2 / 3) % 240)]) * 8 / 100;
									HumanDexY[i] += (costbl[(((HumanDexDegree[i] + 90 + 360) * 2 / 3) % 240)]) * 8 / 100;
								}
							}
						}
						// Every 8 ticks before GameDexEndTime, GameDexHuman grows by GameDexNinki
						// * 3 + GameDexTimeido * 2 plus two Rndm terms, raised 10% per DexGuest.
						// Ninki 10, Timeido 5 and DexGuest 2 give at least 40 * 120 / 100 = 48.
						if (GameDexTime % 8 == 0)
						{
							if (GameDexTime < GameDexEndTime)
							{
								int pp = GameDexNinki * 3 + GameDexTimeido * 2 + Rndm((GameDexNinki * 2 + GameDexTimeido) / 5 + 1);
								pp += Rndm(4);
								pp = pp * (100 + DexGuest * 10) / 100;
								GameDexHuman += pp;
							}
						}
						// DexSaikoTime is set once GameDexHuman passes a non-zero GameDexSaiko.
						if (GameDexSaiko < GameDexHuman)
						{
							if (GameDexSaiko > 0)
							{
								if (DexSaikoTime == 0)
								{
									// ゲームデックス来場最高
									DexSaikoTime = 1;
								}
							}
						}
						// After the end time, each walker whose target X lies between -200 and
						// 2599 gets a Rndm(14) == 0 chance per tick, or a certain move once 80
						// ticks have passed, of a new target at X -300 or 2700, which the range
						// test then skips.
						if (GameDexTime > GameDexEndTime)
						{
							i = 0;
							for (; i < HumanDexX.Length; i++)
							{
								if (HumanDexPX[i] >= - 200 && HumanDexPX[i] < 2600)
								{
									if (Rndm(14) == 0 || GameDexTime > GameDexEndTime + 80)
									{
										HumanDexMode[i] = 1;
										HumanDexTime[i] = 0;
										HumanDexPX[i] = (- 30 + Rndm(2) * 300) * 10;
										HumanDexPY[i] = (180 + Rndm(23)) * 10;
									}
								}
							}
						}
						// When no walker is left with X between -100 and 2500, the closing text is
						// built from KaishaName and GameDexHuman, with the record wording when a
						// non-zero GameDexSaiko is beaten. GameDexSaiko is updated and
						// KaiwaNextAction is set to 16.
						if (GameDexTime > GameDexEndTime)
						{
							int thana = 0;
							i = 0;
							for (; i < HumanDexX.Length; i++)
							{
								if (HumanDexX[i] > - 100 && HumanDexX[i] < 2500)
								{
									thana++;
								}
							}
							if (thana == 0)
							{
								aStr = LT("ゲームデックスが無事に終了しました。");
								string tempStr = KaishaName + "\t" + UNI(System.String.Empty, GameDexHuman);
								if (GameDexSaiko < GameDexHuman && GameDexSaiko != 0)
								{
									aStr += bririlin.unity.util.StringUtil.Replace(LT("<0>ブースへの来場者数は、過去最高の<1>人を記録しました!!"), tempStr);
								}
								else
								{
									aStr += bririlin.unity.util.StringUtil.Replace(LT("<0>ブースへの来場者数は、<1>人に達しました。"), tempStr);
								}
								if (GameDexSaiko < GameDexHuman)
								{
									GameDexSaiko = GameDexHuman;
								}
								aStr += LT("/ここでの来客は年末に向けてゲームを買ってくれること間違いなしです!!/来年もぜひ出展しましょう。");
								AddKaiwa(aStr, 0);
								KaiwaNextAction = 16;
							}
						}
					}
				}


				// DoEvent runs on every started tick, after all of the queuing above, including
				// ticks where the simulation was skipped.
				DoEvent();
				ix = 0;
				// TGameUpDown_ lists the HanbaiGame slots in use, excluding negatives and 999, and
				// is insertion-sorted by the GameDay of each slot's game, latest first.
				for (i = 0; i < TGameUpDown_.Length; i++)
				{
					TGameUpDown_[i] = 0;
				}
				i = 0;
				for (; i < HanbaiGame.Length; i++)
				{
					if (HanbaiGame[i] >= 0 && HanbaiGame[i] != 999)
					{
						TGameUpDown_[ix] = (short) i;
						ix++;
					}
				}
				i = 0;
				for (; i < ix; i++)
				{
					iy = i;
					for (; iy > 0; iy--)
					{
						if (GameDay[HanbaiGame[TGameUpDown_[iy]]] > GameDay[HanbaiGame[TGameUpDown_[iy - 1]]])
						{
							int swapTemp = TGameUpDown_[iy - 1];
							TGameUpDown_[iy - 1] = TGameUpDown_[iy];
							TGameUpDown_[iy] = (short) swapTemp;
						}
						else
						{
							break;
						}
					}
				}
				// The Info list is rebuilt every tick: a mode-2 entry first, a mode-0 entry while
				// KikakuSigotoNow is above 0, one mode-1 entry per listed HanbaiGame slot, and a
				// mode-3 entry when MyHardEnabled is 1 or more.
				InfoMax = 0;
				InfoMode[InfoMax] = 2;
				InfoList[InfoMax] = 0;
				InfoMax++;
				if (KikakuSigotoNow > 0)
				{
					InfoMode[InfoMax] = 0;
					InfoList[InfoMax] = 0;
					InfoMax++;
				}
				i = 0;
				for (; i < ix; i++)
				{
					InfoMode[InfoMax] = 1;
					InfoList[InfoMax] = TGameUpDown_[i];
					InfoMax++;
				}
				if (MyHardEnabled >= 1)
				{
					InfoMode[InfoMax] = 3;
					InfoMax++;
				}
				// KaishaNinki is kept within 0 to 100.
				if (KaishaNinki < 0)
				{
					KaishaNinki = 0;
				}
				if (KaishaNinki > 100)
				{
					KaishaNinki = 100;
				}
				SoftKeyChange();
			}
		}
	}
}
