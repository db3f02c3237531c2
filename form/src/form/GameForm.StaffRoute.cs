/*
 * Moves each person one hop at a time through a fixed graph of numbered waypoints toward the
 * waypoint stored as that person's goal. The value of KaishaOffice picks one of three hand-written
 * routing tables. NextPoint reads the goal from HumanGoalPoint, chooses the next waypoint from the
 * current one in HumanNowPoint and writes it back. NextTarget then copies that waypoint's
 * coordinates from TargetX/TargetY into the person's pursuit point HumanPX/HumanPY. All per-person
 * state lives in parallel arrays indexed by t, so every array must cover t, and the coordinate
 * tables must cover every waypoint number used, up to 101. Apart from the goal, NextPoint never
 * checks distance before advancing, so the caller decides when a hop is due.
 */
namespace form
{
    /// <summary>
    /// フォームフレーム
    /// </summary>
    public partial class GameForm : MyFormBase
    {
        /// <summary>
        /// 状態モードの変更
        /// </summary>
        public void NextPoint(int t)
        {
            // c is read once on entry, so every table below compares against the goal as it stood
            // then; this method never writes HumanGoalPoint.
            int c = HumanGoalPoint[t];
            // When the current waypoint already is the goal, no routing happens; the branch only
            // tests whether the person has physically arrived. If the distance test fails, nothing
            // changes and the closing NextTarget call re-aims at the goal again.
            if (HumanNowPoint[t] == c)
            {
                //目的地に着いた
                if (Distan(HumanX[t], HumanY[t], HumanPX[t], HumanPY[t]) <= HumanWidthDistan)
                {
                    // Meet modes 1 and 2 are cleared to 0 on arrival; any other value is left as
                    // it was.
                    if (HumanMeetMode[t] == 1 || HumanMeetMode[t] == 2)
                    {
                        HumanMeetMode[t] = 0;
                    }

                    // HumanStop is set to 1 on every arrival, including the hand-off to 101 below,
                    // and nothing in this method clears it.
                    HumanStop[t] = 1;
                    // Arrival at waypoint 100 is special for HumanSyurui 2: the index is bumped to
                    // 101, so the closing NextTarget aims at TargetX/TargetY[101]. No layout table
                    // has a branch for 101, so later calls leave the index there unless the goal
                    // itself becomes 101.
                    if (HumanNowPoint[t] == 100 && HumanSyurui[t] == 2)
                    {
                        HumanNowPoint[t] = 101;
                    }
                }
            }
            else if (KaishaOffice == 0)
            {
                // Layout 0. Each branch is keyed on the current waypoint and picks the next hop
                // from goal c: the goal itself when adjacent, otherwise an intermediate in the 50s
                // or 60s. Because the goal case was caught above, c never equals the current
                // waypoint here, so waypoint 0 always steps to 60. Trace 1 to goal 4: 56, 53, 52,
                // 51, then 4, where the arrival branch takes over.
                if (HumanNowPoint[t] == 0)
                {
                    HumanNowPoint[t] = 60;
                }
                else if (HumanNowPoint[t] == 1)
                {
                    // From 1, goal 10 is adjacent, goals 3 and 100 leave via 54, and any other
                    // goal leaves via 56.
                    if (c == 10)
                    {
                        HumanNowPoint[t] = c;
                    }
                    else if (c == 3 || c == 100)
                    {
                        HumanNowPoint[t] = 54;
                    }
                    else
                    {
                        HumanNowPoint[t] = 56;
                    }
                }
                else if (HumanNowPoint[t] == 2)
                {
                    // From 2, goal 10 is adjacent, goal 0 goes via 60, and 4 and 100 go via 52.
                    // Anything else goes via 56, so goal 3 runs 56, 54, 55, 3.
                    if (c == 10)
                    {
                        HumanNowPoint[t] = c;
                    }
                    else if (c == 0)
                    {
                        HumanNowPoint[t] = 60;
                    }
                    else if (c == 2 || c == 4 || c == 100)
                    {
                        HumanNowPoint[t] = 52;
                    }
                    else
                    {
                        HumanNowPoint[t] = 56;
                    }
                }
                else if (HumanNowPoint[t] == 3)
                {
                    // From 3, the route to 100 starts at 50, goals 1, 10 and 0 start at 55, and
                    // the rest at 57. For example, 3 to 4 is 57, then 4.
                    if (c == 100)
                    {
                        HumanNowPoint[t] = 50;
                    }
                    else if (c == 1 || c == 10 || c == 0)
                    {
                        HumanNowPoint[t] = 55;
                    }
                    else
                    {
                        HumanNowPoint[t] = 57;
                    }
                }
                else if (HumanNowPoint[t] == 4)
                {
                    // From 4, goal 100 goes via 50 and goal 3 via 57. Everything else goes via 51,
                    // which then routes through 52 toward the lower waypoints.
                    if (c == 100)
                    {
                        HumanNowPoint[t] = 50;
                    }
                    else if (c == 3)
                    {
                        HumanNowPoint[t] = 57;
                    }
                    else
                    {
                        HumanNowPoint[t] = 51;
                    }
                }
                else if (HumanNowPoint[t] == 10)
                {
                    // From 10, goals 1 and 2 are adjacent, and 3 and 100 route through 54. The
                    // rest go through 53, so 10 to 0 runs 53, 60, 0.
                    if (c == 1 || c == 2)
                    {
                        HumanNowPoint[t] = c;
                    }
                    else if (c == 3 || c == 100)
                    {
                        HumanNowPoint[t] = 54;
                    }
                    else
                    {
                        HumanNowPoint[t] = 53;
                    }
                }
                else if (HumanNowPoint[t] == 50)
                {
                    // Waypoint 50 leads toward 100 in this layout. Goals 3 and 4 are adjacent, 1
                    // and 10 go via 55, and unlisted goals via 51.
                    if (c == 3 || c == 4)
                    {
                        HumanNowPoint[t] = c;
                    }
                    else if (c == 1 || c == 10)
                    {
                        HumanNowPoint[t] = 55;
                    }
                    else if (c == 100)
                    {
                        // Heading from 50 to 100 always passes through 66 first. Only a person
                        // with HumanSyurui 0 gets the CallFuki call, whose second argument is 17
                        // plus Rndm(4); the hop to 66 happens for every HumanSyurui.
                        if (HumanSyurui[t] == 0)
                        {
                            this.CallFuki(t, 17 + Rndm(4), 40, 1, 0);
                        }
                        HumanNowPoint[t] = 66;
                    }
                    else
                    {
                        HumanNowPoint[t] = 51;
                    }
                }
                else if (HumanNowPoint[t] == 51)
                {
                    // From 51, goal 4 is adjacent, goals 3 and 100 go back via 50, and the rest
                    // via 52. So 51 to 0 runs 52, 60, 0.
                    if (c == 4)
                    {
                        HumanNowPoint[t] = c;
                    }
                    else if (c == 3 || c == 100)
                    {
                        HumanNowPoint[t] = 50;
                    }
                    else
                    {
                        HumanNowPoint[t] = 52;
                    }
                }
                else if (HumanNowPoint[t] == 52)
                {
                    // Waypoint 52 links 2, 60, 51 and 53. Goal 1 from here falls to the last case
                    // and runs 53, 56, 1.
                    if (c == 2)
                    {
                        HumanNowPoint[t] = c;
                    }
                    else if (c == 0)
                    {
                        HumanNowPoint[t] = 60;
                    }
                    else if (c == 3 || c == 4 || c == 100)
                    {
                        HumanNowPoint[t] = 51;
                    }
                    else
                    {
                        HumanNowPoint[t] = 53;
                    }
                }
                else if (HumanNowPoint[t] == 53)
                {
                    // From 53, goals 2 and 10 are adjacent, 1 and 3 go via 56, and 0 goes via 60.
                    // Trace for goal 3: 56, 54, 55, 3.
                    if (c == 2 || c == 10)
                    {
                        HumanNowPoint[t] = c;
                    }
                    else if (c == 1 || c == 3)
                    {
                        HumanNowPoint[t] = 56;
                    }
                    else if (c == 0)
                    {
                        HumanNowPoint[t] = 60;
                    }
                    else
                    {
                        HumanNowPoint[t] = 52;
                    }
                }
                else if (HumanNowPoint[t] == 54)
                {
                    // From 54, goals 1 and 10 are adjacent, 0 and 2 go via 56, and 4 goes via 53.
                    // Goal 100 falls to the last case: 55, then 50, then 66 with the CallFuki
                    // check.
                    if (c == 1 || c == 10)
                    {
                        HumanNowPoint[t] = c;
                    }
                    else if (c == 0 || c == 2)
                    {
                        HumanNowPoint[t] = 56;
                    }
                    else if (c == 4)
                    {
                        HumanNowPoint[t] = 53;
                    }
                    else
                    {
                        HumanNowPoint[t] = 55;
                    }
                }
                else if (HumanNowPoint[t] == 55)
                {
                    // From 55, goal 3 is adjacent, 4 goes via 57, and 100 via 50. Everything else
                    // returns to 54, which fans out to 1, 10, 56 or 53.
                    if (c == 3)
                    {
                        HumanNowPoint[t] = c;
                    }
                    else if (c == 4)
                    {
                        HumanNowPoint[t] = 57;
                    }
                    else if (c == 100)
                    {
                        HumanNowPoint[t] = 50;
                    }
                    else
                    {
                        HumanNowPoint[t] = 54;
                    }
                }
                else if (HumanNowPoint[t] == 56)
                {
                    // From 56, goals 1, 2 and 10 are adjacent and 3 goes via 54. Every other goal
                    // goes via 53, so 56 to 0 runs 53, 60, 0.
                    if (c == 1 || c == 2 || c == 10)
                    {
                        HumanNowPoint[t] = c;
                    }
                    else if (c == 3)
                    {
                        HumanNowPoint[t] = 54;
                    }
                    else
                    {
                        HumanNowPoint[t] = 53;
                    }
                }
                else if (HumanNowPoint[t] == 57)
                {
                    // From 57, goals 3 and 4 are adjacent, 100 goes via 50, and 1 via 55. The rest
                    // go via 51, so 57 to 2 runs 51, 52, 2.
                    if (c == 3 || c == 4)
                    {
                        HumanNowPoint[t] = c;
                    }
                    else if (c == 100)
                    {
                        HumanNowPoint[t] = 50;
                    }
                    else if (c == 1)
                    {
                        HumanNowPoint[t] = 55;
                    }
                    else
                    {
                        HumanNowPoint[t] = 51;
                    }
                }
                else if (HumanNowPoint[t] == 60)
                {
                    // From 60, goal 0 is adjacent and goals 1 and 10 go via 53. Every other goal
                    // goes via 52.
                    if (c == 0)
                    {
                        HumanNowPoint[t] = c;
                    }
                    else if (c == 0 || c == 1 || c == 10)
                    {
                        HumanNowPoint[t] = 53;
                    }
                    else
                    {
                        HumanNowPoint[t] = 52;
                    }
                }
                else if (HumanNowPoint[t] == 66)
                {
                    // Waypoint 66 sits between 50 and 100: it steps into 100 when that is the
                    // goal, otherwise back to 50. On that return a HumanSyurui 0 person gets
                    // CallFuki with second argument 0.
                    if (c == 100)
                    {
                        HumanNowPoint[t] = c;
                    }
                    else
                    {
                        HumanNowPoint[t] = 50;
                        if (HumanSyurui[t] == 0)
                        {
                            this.CallFuki(t, 0, 40, 1, 0);
                        }
                    }
                }
                else if (HumanNowPoint[t] == 100 && c != 5 && c != 6 && c != 7 && c != 8 && c != 11 && c != 12 && c != 101)
                {
                    // Leaving 100 goes back through 66, but only for goals outside 5, 6, 7, 8, 11,
                    // 12 and 101. For those goals, and for any waypoint with no branch in this
                    // table, the index stays put and NextTarget keeps aiming at the same point.
                    HumanNowPoint[t] = 66;
                }
            }
            else if (KaishaOffice == 1)
            {
                // Layout 1 uses the same scheme with its own intermediates 50 to 61 and 66. Trace
                // 0 to goal 3: 0 gives 55, 55 gives 54, 54 gives 53, 53 gives 57, and 57 gives 3.
                if (HumanNowPoint[t] == 0)
                {
                    if (c == 0)
                    {
                        HumanNowPoint[t] = c;
                    }
                    else
                    {
                        HumanNowPoint[t] = 55;
                    }
                }
                else if (HumanNowPoint[t] == 1)
                {
                    // From 1, goal 10 is adjacent. The inclusive range 3 to 6 goes via 53 and
                    // everything else via 54, so 1 to 100 runs 54, 50, 100.
                    if (c == 10)
                    {
                        HumanNowPoint[t] = c;
                    }
                    else if (c >= 3 && c <= 6)
                    {
                        HumanNowPoint[t] = 53;
                    }
                    else
                    {
                        HumanNowPoint[t] = 54;
                    }
                }
                else if (HumanNowPoint[t] == 2)
                {
                    // From 2, goal 33 is taken as the next waypoint directly. Goals 0, 1, 3, 5 and
                    // 10 go via 54, and the rest via 50.
                    if (c == 33)
                    {
                        HumanNowPoint[t] = c;
                    }
                    else if (c == 1 || c == 0 || c == 10 || c == 3 || c == 5)
                    {
                        HumanNowPoint[t] = 54;
                    }
                    else
                    {
                        HumanNowPoint[t] = 50;
                    }
                }
                else if (HumanNowPoint[t] == 3)
                {
                    // From 3, goals 5 and 6 are adjacent and 0, 1 and 10 go via 57. Every other
                    // goal goes via 60.
                    if (c == 5 || c == 6)
                    {
                        HumanNowPoint[t] = c;
                    }
                    else if (c == 0 || c == 1 || c == 10)
                    {
                        HumanNowPoint[t] = 57;
                    }
                    else
                    {
                        HumanNowPoint[t] = 60;
                    }
                }
                else if (HumanNowPoint[t] == 4)
                {
                    // From 4, goals 5 and 6 are adjacent and 0, 1, 3 and 10 go via 60. Every other
                    // goal goes via 56.
                    if (c == 5 || c == 6)
                    {
                        HumanNowPoint[t] = c;
                    }
                    else if (c == 0 || c == 1 || c == 3 || c == 10)
                    {
                        HumanNowPoint[t] = 60;
                    }
                    else
                    {
                        HumanNowPoint[t] = 56;
                    }
                }
                else if (HumanNowPoint[t] == 5)
                {
                    // From 5, the rules mirror those of 3: goals 3 and 4 are adjacent, 0, 1 and 10
                    // go via 57, and the rest via 60.
                    if (c == 3 || c == 4)
                    {
                        HumanNowPoint[t] = c;
                    }
                    else if (c == 0 || c == 1 || c == 10)
                    {
                        HumanNowPoint[t] = 57;
                    }
                    else
                    {
                        HumanNowPoint[t] = 60;
                    }
                }
                else if (HumanNowPoint[t] == 6)
                {
                    // From 6, goals 3 and 4 are adjacent, 15, 100 and 2 go via 58, and 5, 0, 10
                    // and 1 via 60. Unlisted goals go via 51.
                    if (c == 3 || c == 4)
                    {
                        HumanNowPoint[t] = c;
                    }
                    else if (c == 15 || c == 100 || c == 2)
                    {
                        HumanNowPoint[t] = 58;
                    }
                    else if (c == 5 || c == 0 || c == 10 || c == 1)
                    {
                        HumanNowPoint[t] = 60;
                    }
                    else
                    {
                        HumanNowPoint[t] = 51;
                    }
                }
                else if (HumanNowPoint[t] == 8)
                {
                }
                else if (HumanNowPoint[t] == 10)
                {
                    // Waypoint 8 above has an empty branch, so a person there keeps the index 8 in
                    // this layout. From 10, goal 1 is adjacent, 3 to 6 go via 53, and the rest via
                    // 54.
                    if (c == 1)
                    {
                        HumanNowPoint[t] = c;
                    }
                    else if (c == 3 || c == 4 || c == 5 || c == 6)
                    {
                        HumanNowPoint[t] = 53;
                    }
                    else
                    {
                        HumanNowPoint[t] = 54;
                    }
                }
                else if (HumanNowPoint[t] == 11 || HumanNowPoint[t] == 12)
                {
                    // From 11 or 12, goal 4 is adjacent, 3, 5 and 6 go via 51, and the rest via
                    // 58.
                    if (c == 4)
                    {
                        HumanNowPoint[t] = c;
                    }
                    else if (c == 3 || c == 5 || c == 6)
                    {
                        HumanNowPoint[t] = 51;
                    }
                    else
                    {
                        HumanNowPoint[t] = 58;
                    }
                }
                else if (HumanNowPoint[t] == 15)
                {
                    // Waypoint 15 always steps to 66 in this layout, whatever the goal.
                    HumanNowPoint[t] = 66;
                }
                else if (HumanNowPoint[t] == 50)
                {
                    // From 50, goal 2 is adjacent, 0, 10 and 1 go via 54, and goal 15 via 66.
                    // Unlisted goals go via 58.
                    if (c == 2)
                    {
                        HumanNowPoint[t] = c;
                    }
                    else if (c == 0 || c == 10 || c == 1)
                    {
                        HumanNowPoint[t] = 54;
                    }
                    else if (c == 100)
                    {
                        // Unlike layout 0, 50 steps straight to 100 here. The CallFuki call still
                        // fires only for HumanSyurui 0, with second argument 17 plus Rndm(4).
                        if (HumanSyurui[t] == 0)
                        {
                            this.CallFuki(t, 17 + Rndm(4), 40, 1, 0);
                        }
                        HumanNowPoint[t] = 100;
                    }
                    else if (c == 15)
                    {
                        HumanNowPoint[t] = 66;
                    }
                    else
                    {
                        HumanNowPoint[t] = 58;
                    }
                }
                else if (HumanNowPoint[t] == 51)
                {
                    // From 51, goals 4, 6, 11 and 12 are adjacent and 3 and 5 go via 60. Goals 2,
                    // 1, 0, 10, 15 and 100 go via 58, and the rest via 50.
                    if (c == 4 || c == 6 || c == 11 || c == 12)
                    {
                        HumanNowPoint[t] = c;
                    }
                    else if (c == 3 || c == 5)
                    {
                        HumanNowPoint[t] = 60;
                    }
                    else if (c == 2 || c == 1 || c == 0 || c == 10 || c == 15 || c == 100)
                    {
                        HumanNowPoint[t] = 58;
                    }
                    else
                    {
                        HumanNowPoint[t] = 50;
                    }
                }
                else if (HumanNowPoint[t] == 52)
                {
                    // From 52, goals 3 and 5 are adjacent and 4, 6, 11, 12 and 100 go via 60. The
                    // rest go via 53.
                    if (c == 3 || c == 5)
                    {
                        HumanNowPoint[t] = c;
                    }
                    else if (c == 4 || c == 6 || c == 11 || c == 12 || c == 100)
                    {
                        HumanNowPoint[t] = 60;
                    }
                    else
                    {
                        HumanNowPoint[t] = 53;
                    }
                }
                else if (HumanNowPoint[t] == 53)
                {
                    // From 53, goals 1 and 10 are adjacent, 3 to 6 go via 57, and the rest via 54.
                    if (c == 1 || c == 10)
                    {
                        HumanNowPoint[t] = c;
                    }
                    else if (c == 3 || c == 4 || c == 5 || c == 6)
                    {
                        HumanNowPoint[t] = 57;
                    }
                    else
                    {
                        HumanNowPoint[t] = 54;
                    }
                }
                else if (HumanNowPoint[t] == 54)
                {
                    // From 54, goals 1, 2 and 10 are adjacent, 0 goes via 55, 3 and 5 via 53, and
                    // 15 and 100 via 50. Unlisted goals go via 61.
                    if (c == 1 || c == 2 || c == 10)
                    {
                        HumanNowPoint[t] = c;
                    }
                    else if (c == 0)
                    {
                        HumanNowPoint[t] = 55;
                    }
                    else if (c == 3 || c == 5)
                    {
                        HumanNowPoint[t] = 53;
                    }
                    else if (c == 15 || c == 100)
                    {
                        HumanNowPoint[t] = 50;
                    }
                    else
                    {
                        HumanNowPoint[t] = 61;
                    }
                }
                else if (HumanNowPoint[t] == 55)
                {
                    // From 55, only goal 0 is adjacent; everything else returns to 54.
                    if (c == 0)
                    {
                        HumanNowPoint[t] = c;
                    }
                    else
                    {
                        HumanNowPoint[t] = 54;
                    }
                }
                else if (HumanNowPoint[t] == 56)
                {
                    // From 56, goals 4 and 6 are adjacent and 3 and 5 go via 60. Every other goal
                    // goes via 58, by either of the last two branches.
                    if (c == 4 || c == 6)
                    {
                        HumanNowPoint[t] = c;
                    }
                    else if (c == 3 || c == 5)
                    {
                        HumanNowPoint[t] = 60;
                    }
                    else if (c == 15 || c == 100)
                    {
                        HumanNowPoint[t] = 58;
                    }
                    else
                    {
                        HumanNowPoint[t] = 58;
                    }
                }
                else if (HumanNowPoint[t] == 57)
                {
                    // From 57, goals 3 and 5 are adjacent. Goals 4, 6, 11, 12, 100 and 15 go via
                    // 60, and the rest via 53.
                    if (c == 3 || c == 5)
                    {
                        HumanNowPoint[t] = c;
                    }
                    else if (c == 4 || c == 6 || c == 11 || c == 12 || c == 100 || c == 15)
                    {
                        HumanNowPoint[t] = 60;
                    }
                    else
                    {
                        HumanNowPoint[t] = 53;
                    }
                }
                else if (HumanNowPoint[t] == 58)
                {
                    // First match wins: goals 100 and 15 are taken by their own tests before the
                    // 2, 15, 100 test, so from 58 only goal 2 reaches 50 there. Trace 58 to 4:
                    // none of the listed cases apply, so it goes 56, then 4.
                    if (c == 11 || c == 12)
                    {
                        HumanNowPoint[t] = c;
                    }
                    else if (c == 0 || c == 1 || c == 10)
                    {
                        HumanNowPoint[t] = 61;
                    }
                    else if (c == 100)
                    {
                        HumanNowPoint[t] = 100;
                    }
                    else if (c == 15)
                    {
                        HumanNowPoint[t] = 66;
                    }
                    else if (c == 2 || c == 15 || c == 100)
                    {
                        HumanNowPoint[t] = 50;
                    }
                    else if (c == 3 || c == 5 || c == 6)
                    {
                        HumanNowPoint[t] = 51;
                    }
                    else
                    {
                        HumanNowPoint[t] = 56;
                    }
                }
                else if (HumanNowPoint[t] == 59)
                {
                    // From 59, goals 1, 2, 0 and 10 go via 61 and all others via 50. No branch in
                    // this table assigns 59.
                    if (c == 1 || c == 2 || c == 0 || c == 10)
                    {
                        HumanNowPoint[t] = 61;
                    }
                    else
                    {
                        HumanNowPoint[t] = 50;
                    }
                }
                else if (HumanNowPoint[t] == 60)
                {
                    // From 60, the range 3 to 6 is adjacent, 0, 1 and 10 go via 57, and the rest
                    // via 51.
                    if (c >= 3 && c <= 6)
                    {
                        HumanNowPoint[t] = c;
                    }
                    else if (c == 0 || c == 1 || c == 10)
                    {
                        HumanNowPoint[t] = 57;
                    }
                    else
                    {
                        HumanNowPoint[t] = 51;
                    }
                }
                else if (HumanNowPoint[t] == 61)
                {
                    // From 61, goal 2 is adjacent, 15 and 100 go via 50, and 4, 6, 11 and 12 via
                    // 58. Unlisted goals go via 54.
                    if (c == 2)
                    {
                        HumanNowPoint[t] = c;
                    }
                    else if (c == 15 || c == 100)
                    {
                        HumanNowPoint[t] = 50;
                    }
                    else if (c == 4 || c == 6 || c == 11 || c == 12)
                    {
                        HumanNowPoint[t] = 58;
                    }
                    else
                    {
                        HumanNowPoint[t] = 54;
                    }
                }
                else if (HumanNowPoint[t] == 66)
                {
                    // From 66, both 15 and 100 are adjacent; any other goal returns to 50.
                    if (c == 15 || c == 100)
                    {
                        HumanNowPoint[t] = c;
                    }
                    else
                    {
                        HumanNowPoint[t] = 50;
                    }
                }
                else if (HumanNowPoint[t] == 100 && c != 7 && c != 8 && c != 12 && c != 101)
                {
                    // Leaving 100 (goals 7, 8, 12 and 101 keep the index at 100): goal 15 goes via
                    // 66, goals 3 to 6 and 11 via 58, and the rest via 50. Every exit calls
                    // CallFuki with second argument 0 for HumanSyurui 0, so 100 to 4 runs 58, 56,
                    // 4.
                    if (c == 15)
                    {
                        if (HumanSyurui[t] == 0)
                        {
                            this.CallFuki(t, 0, 40, 1, 0);
                        }
                        HumanNowPoint[t] = 66;
                    }
                    else if (c == 3 || c == 4 || c == 5 || c == 6 || c == 11)
                    {
                        if (HumanSyurui[t] == 0)
                        {
                            this.CallFuki(t, 0, 40, 1, 0);
                        }
                        HumanNowPoint[t] = 58;
                    }
                    else
                    {
                        if (HumanSyurui[t] == 0)
                        {
                            this.CallFuki(t, 0, 40, 1, 0);
                        }
                        HumanNowPoint[t] = 50;
                    }
                }
            }
            else if (KaishaOffice == 2)
            {
                // Layout 2 has intermediates 50 to 66, and some goals are matched as ranges such
                // as 30 to 49. Waypoint 0 steps to 59, so 0 to 7 runs 59, 58, 56, 55, 7, and 0 to
                // 100 runs 59, 58, 56, 52, 100.
                if (HumanNowPoint[t] == 0)
                {
                    if (c == 0)
                    {
                        HumanNowPoint[t] = c;
                    }
                    else
                    {
                        HumanNowPoint[t] = 59;
                    }
                }
                else if (HumanNowPoint[t] == 1)
                {
                    // Waypoint 1 never steps onto its goal directly: goals 50, 2, 4, 15 and 100 go
                    // via 50, and all others via 57. So 1 to 2 runs 50, 2.
                    if (c == 50 || c == 2 || c == 4 || c == 15 || c == 100)
                    {
                        HumanNowPoint[t] = 50;
                    }
                    else
                    {
                        HumanNowPoint[t] = 57;
                    }
                }
                else if (HumanNowPoint[t] == 2)
                {
                    // Waypoint 2 also has only two exits: 51 for goals 51, 4, 6, 8, 11, 12, 15 and
                    // 100, and 50 otherwise. So 2 to 1 runs 50, 1.
                    if (c == 51 || c == 4 || c == 6 || c == 8 || c == 11 || c == 12 || c == 15 || c == 100)
                    {
                        HumanNowPoint[t] = 51;
                    }
                    else
                    {
                        HumanNowPoint[t] = 50;
                    }
                }
                else if (HumanNowPoint[t] == 3)
                {
                    // From 3, goals 5 and 6 are adjacent. Goal 0 goes via 58, 4, 2, 11 and 12 via
                    // 60, 7 and 8 via 64, 1 and 10 via 63, and 15 and 100 via 52. The rest go via
                    // 56.
                    if (c == 5 || c == 6)
                    {
                        HumanNowPoint[t] = c;
                    }
                    else if (c == 0)
                    {
                        HumanNowPoint[t] = 58;
                    }
                    else if (c == 4 || c == 2 || c == 11 || c == 12)
                    {
                        HumanNowPoint[t] = 60;
                    }
                    else if (c == 7 || c == 8)
                    {
                        HumanNowPoint[t] = 64;
                    }
                    else if (c == 1 || c == 10)
                    {
                        HumanNowPoint[t] = 63;
                    }
                    else if (c == 15 || c == 100)
                    {
                        HumanNowPoint[t] = 52;
                    }
                    else
                    {
                        HumanNowPoint[t] = 56;
                    }
                }
                else if (HumanNowPoint[t] == 4)
                {
                    // From 4, goals 5 and 6 are adjacent, 1 and 2 go via 62, 8, 11 and 12 via 61,
                    // and 15 and 100 via 52. Unlisted goals go via 60.
                    if (c == 5 || c == 6)
                    {
                        HumanNowPoint[t] = c;
                    }
                    else if (c == 1 || c == 2)
                    {
                        HumanNowPoint[t] = 62;
                    }
                    else if (c == 8 || c == 11 || c == 12)
                    {
                        HumanNowPoint[t] = 61;
                    }
                    else if (c == 15 || c == 100)
                    {
                        HumanNowPoint[t] = 52;
                    }
                    else
                    {
                        HumanNowPoint[t] = 60;
                    }
                }
                else if (HumanNowPoint[t] == 5)
                {
                    // From 5, goal 2 is matched by the early test and goes to 62, not 52. Goals
                    // 33, 7 and 8 go via 64 and goal 31 via 58. Unlisted goals go via 56.
                    if (c == 3 || c == 4)
                    {
                        HumanNowPoint[t] = c;
                    }
                    else if (c == 1 || c == 10)
                    {
                        HumanNowPoint[t] = 63;
                    }
                    else if (c == 2)
                    {
                        HumanNowPoint[t] = 62;
                    }
                    else if (c == 33)
                    {
                        HumanNowPoint[t] = 64;
                    }
                    else if (c == 31)
                    {
                        HumanNowPoint[t] = 58;
                    }
                    else if (c == 6 || c == 11 || c == 12)
                    {
                        HumanNowPoint[t] = 60;
                    }
                    else if (c == 7 || c == 8)
                    {
                        HumanNowPoint[t] = 64;
                    }
                    else if (c == 2 || c == 15 || c == 100)
                    {
                        HumanNowPoint[t] = 52;
                    }
                    else
                    {
                        HumanNowPoint[t] = 56;
                    }
                }
                else if (HumanNowPoint[t] == 6)
                {
                    // From 6, goals 3 and 4 are adjacent and 5 goes via 60. Goals 8, 11 and 12 go
                    // via 61, 2, 15 and 100 via 52, and 10 via 63; the rest go via 56.
                    if (c == 3 || c == 4)
                    {
                        HumanNowPoint[t] = c;
                    }
                    else if (c == 5)
                    {
                        HumanNowPoint[t] = 60;
                    }
                    else if (c == 8 || c == 11 || c == 12)
                    {
                        HumanNowPoint[t] = 61;
                    }
                    else if (c == 2 || c == 15 || c == 100)
                    {
                        HumanNowPoint[t] = 52;
                    }
                    else if (c == 10)
                    {
                        HumanNowPoint[t] = 63;
                    }
                    else
                    {
                        HumanNowPoint[t] = 56;
                    }
                }
                else if (HumanNowPoint[t] == 7)
                {
                    // Waypoint 7 has two exits: 54 for the listed goals (54 itself included) and
                    // 55 otherwise. So 7 to 0 runs 55, 56, 58, 59, 0.
                    if (c == 54 || c == 2 || c == 4 || c == 6 || c == 8 || c == 11 || c == 12 || c == 15 || c == 100)
                    {
                        HumanNowPoint[t] = 54;
                    }
                    else
                    {
                        HumanNowPoint[t] = 55;
                    }
                }
                else if (HumanNowPoint[t] == 8)
                {
                    // Waypoint 8 has two exits: 53 for the listed goals and 54 otherwise. So 8 to
                    // 7 runs 54, 7.
                    if (c == 53 || c == 2 || c == 4 || c == 6 || c == 11 || c == 12 || c == 15 || c == 100)
                    {
                        HumanNowPoint[t] = 53;
                    }
                    else
                    {
                        HumanNowPoint[t] = 54;
                    }
                }
                else if (HumanNowPoint[t] == 10)
                {
                    // Waypoint 10 has no direct goal: goals 1 and 2 go via 57, 0 via 58, and the
                    // rest via 63. So 10 to 3 runs 63, 3.
                    if (c == 1 || c == 2)
                    {
                        HumanNowPoint[t] = 57;
                    }
                    else if (c == 0)
                    {
                        HumanNowPoint[t] = 58;
                    }
                    else
                    {
                        HumanNowPoint[t] = 63;
                    }
                }
                else if (HumanNowPoint[t] == 11 || HumanNowPoint[t] == 12)
                {
                    // Waypoints 11 and 12 always step to 61, whatever the goal.
                    HumanNowPoint[t] = 61;
                }
                else if (HumanNowPoint[t] == 15)
                {
                    // Waypoint 15 always steps to 66.
                    HumanNowPoint[t] = 66;
                }
                else if (HumanNowPoint[t] == 50)
                {
                    // From 50, goals 1 and 2 are adjacent. Goals 4, 11, 12, 15 and 100 go via 51,
                    // and the rest via 57.
                    if (c == 1 || c == 2)
                    {
                        HumanNowPoint[t] = c;
                    }
                    else if (c == 4 || c == 11 || c == 12 || c == 15 || c == 100)
                    {
                        HumanNowPoint[t] = 51;
                    }
                    else
                    {
                        HumanNowPoint[t] = 57;
                    }
                }
                else if (HumanNowPoint[t] == 51)
                {
                    // From 51, goal 2 is adjacent and 4, 11 and 12 go via 62. Goal 1 and the
                    // inclusive range 30 to 49 go back via 50, and the rest via 52.
                    if (c == 2)
                    {
                        HumanNowPoint[t] = c;
                    }
                    else if (c == 4 || c == 11 || c == 12)
                    {
                        HumanNowPoint[t] = 62;
                    }
                    else if (c == 1 || (c >= 30 && c <= 49))
                    {
                        HumanNowPoint[t] = 50;
                    }
                    else
                    {
                        HumanNowPoint[t] = 52;
                    }
                }
                else if (HumanNowPoint[t] == 52)
                {
                    // Waypoint 52 is the widest hub here. Goals 3 to 6 are adjacent, 0 and 30 to
                    // 49 go via 56, 7 and 8 via 53, 10 via 60, 11 and 12 via 61, and 15 via 66.
                    // Unlisted goals go via 51.
                    if (c == 3 || c == 4 || c == 5 || c == 6)
                    {
                        HumanNowPoint[t] = c;
                    }
                    else if (c == 0 || (c >= 30 && c <= 49))
                    {
                        HumanNowPoint[t] = 56;
                    }
                    else if (c >= 7 && c <= 8)
                    {
                        HumanNowPoint[t] = 53;
                    }
                    else if (c == 10)
                    {
                        HumanNowPoint[t] = 60;
                    }
                    else if (c == 11 || c == 12)
                    {
                        HumanNowPoint[t] = 61;
                    }
                    else if (c == 15)
                    {
                        HumanNowPoint[t] = 66;
                    }
                    else if (c == 100)
                    {
                        if (HumanSyurui[t] == 0)
                        {
                            // Entering 100 from 52 gives a HumanSyurui 0 person the CallFuki call
                            // with second argument 17 plus Rndm(4); other kinds step in silently.
                            this.CallFuki(t, 17 + Rndm(4), 40, 1, 0);
                        }
                        HumanNowPoint[t] = 100;
                    }
                    else
                    {
                        HumanNowPoint[t] = 51;
                    }
                }
                else if (HumanNowPoint[t] == 53)
                {
                    // From 53, goal 8 is adjacent. Goals 6, 10, 11 and 12 go via 61, and 15, 100
                    // and the range 1 to 5 via 52. The rest go via 54.
                    if (c == 8)
                    {
                        HumanNowPoint[t] = c;
                    }
                    else if (c == 6 || c == 10 || c == 11 || c == 12)
                    {
                        HumanNowPoint[t] = 61;
                    }
                    else if (c == 15 || c == 100 || (c >= 1 && c <= 5))
                    {
                        HumanNowPoint[t] = 52;
                    }
                    else
                    {
                        HumanNowPoint[t] = 54;
                    }
                }
                else if (HumanNowPoint[t] == 54)
                {
                    // From 54, goals 7 and 8 are adjacent, the listed goals go via 53, and the
                    // rest via 55. Goal 8 is taken by the first test.
                    if (c == 7 || c == 8)
                    {
                        HumanNowPoint[t] = c;
                    }
                    else if (c == 2 || c == 4 || c == 6 || c == 8 || c == 11 || c == 12 || c == 15 || c == 100)
                    {
                        HumanNowPoint[t] = 53;
                    }
                    else
                    {
                        HumanNowPoint[t] = 55;
                    }
                }
                else if (HumanNowPoint[t] == 55)
                {
                    // From 55, goal 7 is adjacent, 3 and 5 go via 64, and 8, 11, 12, 15 and 100
                    // via 54. Unlisted goals go via 56.
                    if (c == 7)
                    {
                        HumanNowPoint[t] = c;
                    }
                    else if (c == 3 || c == 5)
                    {
                        HumanNowPoint[t] = 64;
                    }
                    else if (c == 8 || c == 11 || c == 12 || c == 15 || c == 100)
                    {
                        HumanNowPoint[t] = 54;
                    }
                    else
                    {
                        HumanNowPoint[t] = 56;
                    }
                }
                else if (HumanNowPoint[t] == 56)
                {
                    // From 56, goals 3, 5, 6 and 10 are adjacent, 4, 11 and 12 go via 60, 0 via
                    // 58, 1 and 2 via 57, and 7 and 8 via 55. The rest go via 52.
                    if (c == 3 || c == 5 || c == 6 || c == 10)
                    {
                        HumanNowPoint[t] = c;
                    }
                    else if (c == 4 || c == 11 || c == 12)
                    {
                        HumanNowPoint[t] = 60;
                    }
                    else if (c == 0)
                    {
                        HumanNowPoint[t] = 58;
                    }
                    else if (c == 1 || c == 2)
                    {
                        HumanNowPoint[t] = 57;
                    }
                    else if (c == 7 || c == 8)
                    {
                        HumanNowPoint[t] = 55;
                    }
                    else
                    {
                        HumanNowPoint[t] = 52;
                    }
                }
                else if (HumanNowPoint[t] == 57)
                {
                    // From 57, goals 1 and 10 are adjacent, 3, 6, 11 and 12 go via 63, 0 via 58,
                    // and 2 via 50. Unlisted goals go via 56.
                    if (c == 1 || c == 10)
                    {
                        HumanNowPoint[t] = c;
                    }
                    else if (c == 3 || c == 6 || c == 11 || c == 12)
                    {
                        HumanNowPoint[t] = 63;
                    }
                    else if (c == 0)
                    {
                        HumanNowPoint[t] = 58;
                    }
                    else if (c == 2)
                    {
                        HumanNowPoint[t] = 50;
                    }
                    else
                    {
                        HumanNowPoint[t] = 56;
                    }
                }
                else if (HumanNowPoint[t] == 58)
                {
                    // From 58, goals 3 and 10 are adjacent, 0 goes via 59, 1 and 2 via 57, and 4,
                    // 6, 11 and 12 via 60. The rest go via 56.
                    if (c == 3 || c == 10)
                    {
                        HumanNowPoint[t] = c;
                    }
                    else if (c == 0)
                    {
                        HumanNowPoint[t] = 59;
                    }
                    else if (c == 1 || c == 2)
                    {
                        HumanNowPoint[t] = 57;
                    }
                    else if (c == 4 || c == 6 || c == 11 || c == 12)
                    {
                        HumanNowPoint[t] = 60;
                    }
                    else
                    {
                        HumanNowPoint[t] = 56;
                    }
                }
                else if (HumanNowPoint[t] == 59)
                {
                    // Waypoint 59 connects only 0 and 58: goal 0 is adjacent, and anything else
                    // returns to 58.
                    if (c == 0)
                    {
                        HumanNowPoint[t] = c;
                    }
                    else
                    {
                        HumanNowPoint[t] = 58;
                    }
                }
                else if (HumanNowPoint[t] == 60)
                {
                    // From 60, goals 3 to 6 are adjacent, 2 goes via 62, 8, 15 and 100 via 52, 0
                    // via 58, 10 via 63, and 11 and 12 via 61. The rest go via 56.
                    if (c >= 3 && c <= 6)
                    {
                        HumanNowPoint[t] = c;
                    }
                    else if (c == 2)
                    {
                        HumanNowPoint[t] = 62;
                    }
                    else if (c == 8 || c == 15 || c == 100)
                    {
                        HumanNowPoint[t] = 52;
                    }
                    else if (c == 0)
                    {
                        HumanNowPoint[t] = 58;
                    }
                    else if (c == 10)
                    {
                        HumanNowPoint[t] = 63;
                    }
                    else if (c == 11 || c == 12)
                    {
                        HumanNowPoint[t] = 61;
                    }
                    else
                    {
                        HumanNowPoint[t] = 56;
                    }
                }
                else if (HumanNowPoint[t] == 61)
                {
                    // From 61, goals 6, 11 and 12 are adjacent, 7 and 8 go via 53, and 10 via 60.
                    // Unlisted goals go via 52.
                    if (c == 6 || c == 11 || c == 12)
                    {
                        HumanNowPoint[t] = c;
                    }
                    else if (c == 7 || c == 8)
                    {
                        HumanNowPoint[t] = 53;
                    }
                    else if (c == 10)
                    {
                        HumanNowPoint[t] = 60;
                    }
                    else
                    {
                        HumanNowPoint[t] = 52;
                    }
                }
                else if (HumanNowPoint[t] == 62)
                {
                    // From 62, goal 4 is adjacent, 1 and 2 go via 51, 11 and 12 via 61, and the
                    // rest via 52.
                    if (c == 4)
                    {
                        HumanNowPoint[t] = c;
                    }
                    else if (c == 1 || c == 2)
                    {
                        HumanNowPoint[t] = 51;
                    }
                    else if (c == 11 || c == 12)
                    {
                        HumanNowPoint[t] = 61;
                    }
                    else
                    {
                        HumanNowPoint[t] = 52;
                    }
                }
                else if (HumanNowPoint[t] == 63)
                {
                    // From 63, goals 3 and 10 are adjacent, 1 and 2 go via 57, 4, 6, 11 and 12 via
                    // 60, and the rest via 56.
                    if (c == 3 || c == 10)
                    {
                        HumanNowPoint[t] = c;
                    }
                    else if (c == 1 || c == 2)
                    {
                        HumanNowPoint[t] = 57;
                    }
                    else if (c == 4 || c == 6 || c == 11 || c == 12)
                    {
                        HumanNowPoint[t] = 60;
                    }
                    else
                    {
                        HumanNowPoint[t] = 56;
                    }
                }
                else if (HumanNowPoint[t] == 64)
                {
                    // From 64, goals 3 and 5 are adjacent, 7 and 8 go via 55, and the rest via 56.
                    if (c == 3 || c == 5)
                    {
                        HumanNowPoint[t] = c;
                    }
                    else if (c == 7 || c == 8)
                    {
                        HumanNowPoint[t] = 55;
                    }
                    else
                    {
                        HumanNowPoint[t] = 56;
                    }
                }
                else if (HumanNowPoint[t] == 65)
                {
                    // From 65, goals 7 and 8 go via 55 and everything else via 64.
                    if (c == 7 || c == 8)
                    {
                        HumanNowPoint[t] = 55;
                    }
                    else
                    {
                        HumanNowPoint[t] = 64;
                    }
                }
                else if (HumanNowPoint[t] == 66)
                {
                    // From 66, goal 15 is adjacent and any other goal goes back via 52.
                    if (c == 15)
                    {
                        HumanNowPoint[t] = c;
                    }
                    else
                    {
                        HumanNowPoint[t] = 52;
                    }
                }
                else if (HumanNowPoint[t] == 100 && c != 101)
                {
                    // Every goal except 101 leaves 100, and both exits make the same CallFuki call
                    // for HumanSyurui 0. Goals 15 and 66 step to 66; all others step to 52.
                    if (c == 15 || c == 66)
                    {
                        if (HumanSyurui[t] == 0)
                        {
                            this.CallFuki(t, 0, 40, 1, 0);
                        }
                        HumanNowPoint[t] = 66;
                    }
                    else
                    {
                        if (HumanSyurui[t] == 0)
                        {
                            this.CallFuki(t, 0, 40, 1, 0);
                        }
                        HumanNowPoint[t] = 52;
                    }
                }
            }

            // This runs after every branch, including arrival, unmatched waypoints and unknown
            // KaishaOffice values. Mode 1 updates only the pursuit point, never the position.
            this.NextTarget(HumanNowPoint[t], t, 1);
        }
        /// <summary>
        /// Aims person THumanIndex at waypoint TPos by copying TargetX/TargetY[TPos] into its
        /// pursuit point. TPos indexes the coordinate tables directly, so it must lie within their
        /// bounds.
        /// </summary>
        public void NextTarget(int TPos, int THumanIndex, int TMode)
        {
            // Mode 0 also snaps the person's actual position onto the waypoint. Any other mode,
            // such as the 1 passed by NextPoint, leaves the position unchanged.
            if (TMode == 0)
            {
                HumanX[THumanIndex] = TargetX[TPos];
                HumanY[THumanIndex] = TargetY[TPos];
            }
            // The pursuit point is written in every mode. It is the point NextPoint's arrival test
            // measures HumanX/HumanY against.
            HumanPX[THumanIndex] = TargetX[TPos];
            HumanPY[THumanIndex] = TargetY[TPos];
        }
    }
}
