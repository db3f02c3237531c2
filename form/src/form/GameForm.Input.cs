/*
 * Turns raw input events into key state and runs the screen actions that key state selects.
 * ProcessEvent takes each event. Type 1 and type 2 events clear KeyPress, and type 2 also clears
 * held-key flags. On a release of SELECT or code 32, ProcessEvent sets KeyFlag to 107 and calls
 * SubKeyEvent directly. Type 3 events reset the key fields and map the key code into KeyFlag (1 to
 * 7) and KeyDown entries, which leaves KeyFlag set for SubKeyEvent to read. SubKeyEvent reads
 * KeyFlag together with the shared MainMode, ModeForm and ModeMenu fields. It closes forms, moves
 * the info selection, saves, opens forms, or steps through the numbered announcement scripts.
 */
using bririlin.unity.ui;
using bririlin.unity.util;

namespace form {
    public partial class GameForm : MyFormBase {
        /// <summary>
        /// Acts on the KeyFlag value already stored by ProcessEvent. Nothing is passed in. Every
        /// effect is a write to instance fields or a call to another member, and several branches
        /// return early, so the order of the blocks below decides which one handles a key.
        /// </summary>
        public void SubKeyEvent() {
            // Every call holds SubKeyEvent_lock, so two calls never interleave their updates of
            // the mode fields and counters.
            lock (SubKeyEvent_lock) {
                // KeyFlag 6 with a menu or form open resets to the main screen, except for the
                // ModeForm values listed below, which fall through to later handling. ModeForm 0
                // is itself in that list. So with ModeForm 0 the test is false, and only a nonzero
                // ModeForm outside the list reaches the reset. For example, ModeForm 3 resets,
                // while ModeForm 2 does not.
                if (KeyFlag == 6) {
                    if (ModeForm == 0 && ModeMenu == 1 || ModeForm > 0) {
                        if (!(ModeForm == 0 || ModeForm == 2 || ModeForm == 4 || ModeForm == 5 || ModeForm == 6
                            || ModeForm == 14 || ModeForm == 15 || ModeForm == 16 || ModeForm == 17 || ModeForm == 19
                            || ModeForm == 20 || ModeForm == 21 || ModeForm == 22 || ModeForm == 23
                            || ModeForm == 24 || ModeForm == 25 || ModeForm == 26
                            || ModeForm == 27 || ModeForm == 31 || ModeForm == 33 || ModeForm == 34 || ModeForm == 35
                            || ModeForm == 37 || ModeForm == 39 || ModeForm == 40 || ModeForm == 41
                            || ModeForm == 42 || ModeForm == 43 || ModeForm == 44 || ModeForm == 47 || ModeForm == 49
                            || ModeForm == 51 || ModeForm == 52 || ModeForm == 53 || ModeForm == 56 || ModeForm == 57
                            || ModeForm == 99 || ModeForm == 100)) {
                            ModeForm = 0;
                            ModeMenu = 0;
                            KeyTime = -999;
                            // Returning here means no later block sees this KeyFlag 6 press.
                            return;
                        }
                    }
                }

                // The flag is cleared before the send, so each time it is set produces exactly one
                // send.
                if (ScratchpadKeyDown == 1) {
                    ScratchpadKeyDown = 0;
                    SendSaveData("ユーザーによる送信");
                }

                // KeyFlag 5 while the menu is open on the main screen clears YesNoX first, then
                // calls Isyoku_Go_Store.
                if (MainMode == 0 && ModeForm == 0 && ModeMenu == 1 && KeyFlag == 5) {
                    YesNoX = 0;
                    Isyoku_Go_Store();
                }

                // Handles the main screen with no menu and no form. The return at the end of this
                // block stops every later test for this state.
                if (MainMode == 0 && ModeForm == 0 && ModeMenu == 0) {
                    if (KeyFlag == 1) {
                        // The old index is kept so InfoKeyFlag and InfoTime are set only when the
                        // selection really moves. Pressing up at index 0 clamps back to 0 and sets
                        // nothing.
                        int previousIndex = InfoIndex;
                        InfoIndex--;
                        if (InfoIndex < 0) {
                            InfoIndex = 0;
                        }

                        if (previousIndex != InfoIndex) {
                            InfoKeyFlag = 1;
                            InfoTime = 7;
                        }
                    }

                    if (KeyFlag == 3) {
                        int previousIndex = InfoIndex;
                        InfoIndex++;
                        // Clamps to the last entry. If InfoMax is 0 the clamp gives -1. In that
                        // case previousIndex (0) differs, so InfoKeyFlag becomes 3, and the check
                        // below then puts the index back to 0.
                        if (InfoIndex > InfoMax - 1) {
                            InfoIndex = InfoMax - 1;
                        }

                        if (previousIndex != InfoIndex) {
                            InfoKeyFlag = 3;
                            InfoTime = 7;
                        }
                    }

                    // Keeps InfoIndex non-negative after the down-key clamp, before
                    // InfoMode[InfoIndex] is read further down.
                    if (InfoIndex < 0) {
                        InfoIndex = 0;
                    }

                    // KeyFlag 5 copies the name, money and day into the KirokuLoadGame fields
                    // before HiScoreSave runs. It then calls GameSave for both 0 and 1.
                    if (KeyFlag == 5) {
                        KirokuLoadGame = 1;
                        KirokuLoadGameName = KaishaName;
                        KirokuLoadGameMoney = Shikin;
                        KirokuLoadGameDay = TimeDay;
                        HiScoreSave();
                        GameSave(0);
                        GameSave(1);
                    }

                    // KeyFlag 6 reaches this point only with ModeForm and ModeMenu both 0, because
                    // the reset block at the top needs a menu or form to be open. Here it opens
                    // the menu with MenuTime[0] restarted.
                    if (KeyFlag == 6) {
                        MenuTime[0] = 0;
                        ModeMenu = 1;
                    }

                    // KeyFlag 7 acts on the InfoMode of the selected entry. Values 0 to 3 each
                    // open something, and any other value does nothing.
                    if (KeyFlag == 7) {
                        if (InfoMode[InfoIndex] == 0) {
                            // KikakuMode 7 or 8 opens ModeForm 15 with ModeCaption 60 and a back
                            // target of 0. Every other KikakuMode opens ModeForm 17 with StatusX
                            // set to 1.
                            if (KikakuMode == 7 || KikakuMode == 8) {
                                ModeFormBack = 0;
                                ModeForm = 15;
                                ModeCaption = 60;
                            } else {
                                StatusX = 1;
                                ModeForm = 17;
                            }
                        } else if (InfoMode[InfoIndex] == 1) {
                            // After CommonCode(2, 0, 0), StatusX becomes the index in List whose
                            // entry equals the selected HanbaiGame value. If several entries
                            // match, the last one wins. If none match, StatusX stays 0.
                            CommonCode(2, 0, 0);
                            StatusX = 0;
                            for (int i = 0; i < ListMax; i++) {
                                if (List[i] == HanbaiGame[InfoList[InfoIndex]]) {
                                    StatusX = i;
                                }
                            }

                            // The cursor, form offsets and page are all zeroed, so ModeForm 23
                            // opens at its first position.
                            StatusY = 0;
                            FormX = 0;
                            FormY = 0;
                            FormPageNow = 0;
                            ModeFormBack = 0;
                            ModeForm = 23;
                        } else if (InfoMode[InfoIndex] == 2) {
                            CommonCode(4);
                        } else if (InfoMode[InfoIndex] == 3) {
                            // Rebuilds HardList from scratch. It holds the indices of HardEnabled
                            // entries equal to 2, and HardListMax counts them.
                            HardListMax = 0;
                            for (int i = 0; i < HardMax; i++) {
                                if (HardEnabled[i] == 2) {
                                    HardList[HardListMax++] = i;
                                }
                            }

                            // Insertion sort of HardList by HardSyukka, largest first. A swap
                            // happens only on strictly greater values, so equal values keep their
                            // order. For example, values 5, 9, 7 end as 9, 7, 5.
                            for (int i = 0; i < HardListMax; i++) {
                                for (int j = i; j > 0; j--) {
                                    if (HardSyukka[HardList[j]] > HardSyukka[HardList[j - 1]]) {
                                        int swap = HardList[j - 1];
                                        HardList[j - 1] = HardList[j];
                                        HardList[j] = swap;
                                        // Continues moving the new element left. The break below
                                        // stops at the first neighbour that is not smaller.
                                        continue;
                                    }

                                    break;
                                }
                            }

                            // StatusX points at the last sorted entry whose HardPoint equals
                            // MyHardPoint. If none matches, StatusX keeps the value it already
                            // had.
                            for (int i = 0; i < HardListMax; i++) {
                                if (HardPoint[HardList[i]] == MyHardPoint) {
                                    StatusX = i;
                                }
                            }

                            FormPageNow = 3;
                            ModeForm = 21;
                        }
                    }

                    return;
                }

                // In MainMode 3, each KeyFlag 7 press with FormTime at 7 or more restarts FormTime
                // and advances HardHappyouMode by one. DexIndex then picks which numbered script
                // runs. Steps past a script's last number match no branch. The final steps set
                // FormTime to 999, so later presses still pass the test and only advance the
                // counter.
                if (MainMode == 3 && ModeForm == 0 && ModeMenu == 0 && KeyFlag == 7 && FormTime >= 7) {
                    FormTime = 0;
                    HardHappyouMode++;
                    // Six-step script built around HardIndex.
                    if (DexIndex == 0) {
                        if (HardHappyouMode == 1) {
                            HardHappyouMemo = LT("本日は弊社最新ハードの…");
                        }

                        if (HardHappyouMode == 2) {
                            HardHappyouOpen = 1;
                            // Step 2 sets HardHappyouOpen and inserts HardName[HardIndex] into the
                            // text.
                            HardHappyouMemo = StringUtil.Replace(LT("<0>の発表です！！"), HardName[HardIndex]);
                        }

                        if (HardHappyouMode == 3) {
                            HardHappyouHand = 0;
                            HardHappyouMemo = LT("次々とおもしろいゲームを出すので");
                        }

                        if (HardHappyouMode == 4) {
                            HardHappyouMemo = LT("皆さん楽しみにお待ち下さい!!");
                        }

                        if (HardHappyouMode == 5) {
                            // The shipment count is divided by 10000 with integer division before
                            // UNI formats it with the unit text. For example, 1,234,567 becomes
                            // 123.
                            HardHappyouMemo = StringUtil.Replace(LT("なお初回出荷台数は <0>の予定です"), UNI("万台", HardSyukka[HardIndex] / 10000));
                        }

                        if (HardHappyouMode == 6) {
                            FormTime = 999;
                            string comment;
                            // The closing remark is chosen by the HardPoint value. Any value
                            // without its own branch, such as 15 or anything below 2, gets the
                            // final general text.
                            if (HardPoint[HardIndex] == 2) {
                                comment = LT("新しいゲーム機が発売されましたね。資金に余裕ができたら我が社もライセンスを取得して参入しましょう!!");
                            } else if (HardPoint[HardIndex] == 3) {
                                comment = LT("出荷台数が多いですね。本格的に普及を狙っているようです。我が社もぜひ参入したいところです。");
                            } else if (HardPoint[HardIndex] == 4) {
                                comment = LT("大人気だったファミオンの後継機種のようです。/これはぜひともライセンスを取得したいところですね!!");
                            } else if (HardPoint[HardIndex] == 5) {
                                comment = LT("3Dグラフィックに力を入れた新しい時代の波を感じるゲーム機です。|普及に力を入れているようなので今後も注目しておきましょう。");
                            } else if (HardPoint[HardIndex] == 6) {
                                comment = LT("ゲームセンターで人気のメーカーが発売するようです。どのくらい売れるか注目ですね。");
                            } else if (HardPoint[HardIndex] == 7) {
                                comment = LT("あまり売れなそうですし、ライセンスも高いようです…/参入メーカーが少ないためにヒット作を狙えるかもしれません。");
                            } else if (HardPoint[HardIndex] == 8) {
                                comment = LT("大人気だったプレステータスの後継機種のようです。既に家電量販店の前は長蛇の列となっいるとテレビでやってました。");
                            } else if (HardPoint[HardIndex] == 9) {
                                comment = LT("強力なゲーム機ですね!!ライセンスは高いものの参入を検討したいところです。");
                            } else if (HardPoint[HardIndex] == 10) {
                                comment = LT("強力な技術力を持って開発されたゲーム機のようです。/世界中で同時販売されるので販売台数は伸びるかもしれません!!");
                            } else if (HardPoint[HardIndex] == 11) {
                                comment = LT("リモコンで操作したりインターネットにも接続するようです…/奇抜ですが今までにないゲーム層まで広がるかもしれません!!");
                            } else if (HardPoint[HardIndex] == 12) {
                                comment = LT("大人気ゲーム機によく似てるものの、どうも微妙な気もします…/ライセンスや開発費はやや安く抑えられるようです。");
                            } else if (HardPoint[HardIndex] == 13) {
                                comment = LT("うーん、悪くはないんですが売れるかどうかあやしいところです…/市場の動向によっては参入してもいいかもしれません。");
                            } else if (HardPoint[HardIndex] == 14) {
                                comment = LT("なんか変わったゲーム機ですねぇ…出荷台数は多いので参入してもいいかもしれません。");
                            } else if (HardPoint[HardIndex] == 16) {
                                comment = LT("ゲームセンターの移植物などがラインナップにあがっているユニークなゲーム機のようです。");
                            } else if (HardPoint[HardIndex] == 17) {
                                comment = LT("のぞくと立体的に見えるゲーム機のようですが…/ちょっと売れるかはわかりません。");
                            } else if (HardPoint[HardIndex] == 18) {
                                comment = LT("初の携帯型ゲーム機が登場しましたね。低年齢層に特に人気がでそうです!!");
                            } else if (HardPoint[HardIndex] == 19) {
                                comment = LT("カラー液晶を搭載した携帯型ゲーム機のようです。/携帯型ゲーム機の市場も拡大されそうですね!!");
                            } else if (HardPoint[HardIndex] == 20) {
                                comment = LT("有名メーカーもいくつか参入する最新鋭の携帯型ゲーム機のようです!!/ぜひとも参入を期待したいところですね。");
                            } else if (HardPoint[HardIndex] == 21) {
                                comment = LT("綺麗な液晶を搭載した大容量ゲームの開発が可能のようです。/出荷台数も多いようなのでライセンスを取得したいですね。");
                            } else if (HardPoint[HardIndex] == 22) {
                                comment = LT("タッチペンを搭載するという奇抜なゲーム機のようです。/ファミリー層もターゲットに入れて強気な出荷台数の戦略のようです。");
                            } else if (HardPoint[HardIndex] == 23) {
                                comment = LT("これはまるでゲーム機には見えませんね!!/オプションのトイレペーパーが人気のようです。");
                            } else if (HardPoint[HardIndex] == 24) {
                                comment = LT("火星探査もできる優れものだそうです。/ゲーム機としてはよくわかりません。");
                            } else {
                                comment = LT("これはおもしろそうなハードですね!!/ぜひライセンスを取得して参入しましょう!!");
                            }

                            // The last step queues the remark with AddKaiwa and sets
                            // KaiwaNextAction to 7.
                            AddKaiwa(comment, 0);
                            KaiwaNextAction = 7;
                        }
                    } else {
                        // Twenty-step script. DexTaisyoMode selects which DexZyusyoGame slot the
                        // next reveal reads, in the order 0, 1, 3, 2, 4. DexPanelMode and
                        // HardHappyouHand change in step with the text.
                        if (HardHappyouMode == 1) {
                            DexTaisyoMode = 0;
                            DexPanelMode = 1;
                            HardHappyouMemo = LT("まずはステキな絵のｹﾞｰﾑに贈られる");
                        }

                        if (HardHappyouMode == 2) {
                            DexPanelMode = 2;
                            HardHappyouMemo = LT("賞金1000万のﾃﾞｻﾞｲﾝ賞です…!!");
                        }

                        if (HardHappyouMode == 3) {
                            DexPanelMode = 3;
                            HardHappyouHand = 1;
                            DexPanelTime = 0;
                            // A DexZyusyoGame value of 0 or more indexes GameTitle. A negative
                            // value -k indexes TaisyoCorpName[k - 1], so -1 reads entry 0 and -3
                            // reads entry 2.
                            if (DexZyusyoGame[DexTaisyoMode] >= 0) {
                                HardHappyouMemo =
                                    StringUtil.Replace(LT("<0>が受賞しました!!"), GameTitle[DexZyusyoGame[DexTaisyoMode]]);
                            } else {
                                HardHappyouMemo = StringUtil.Replace(LT("<0>が受賞しました!!"),
                                    TaisyoCorpName[-DexZyusyoGame[DexTaisyoMode] - 1]);
                            }
                        }

                        // Step 4 switches DexTaisyoMode to slot 1 before the reveal at step 5.
                        if (HardHappyouMode == 4) {
                            DexPanelMode = 2;
                            DexTaisyoMode = 1;
                            HardHappyouHand = 0;
                            HardHappyouMemo = LT("続きまして賞金1000万の音楽賞は…");
                        }

                        if (HardHappyouMode == 5) {
                            DexPanelMode = 3;
                            HardHappyouHand = 1;
                            DexPanelTime = 0;
                            // Same title-or-name lookup as step 3, here for slot 1.
                            if (DexZyusyoGame[DexTaisyoMode] >= 0) {
                                HardHappyouMemo =
                                    StringUtil.Replace(LT("<0>が受賞しました!!"), GameTitle[DexZyusyoGame[DexTaisyoMode]]);
                            } else {
                                HardHappyouMemo = StringUtil.Replace(LT("<0>が受賞しました!!"),
                                    TaisyoCorpName[-DexZyusyoGame[DexTaisyoMode] - 1]);
                            }
                        }

                        // Step 6 switches DexTaisyoMode to slot 3 for the reveal at step 7.
                        if (HardHappyouMode == 6) {
                            DexPanelMode = 2;
                            DexTaisyoMode = 3;
                            HardHappyouHand = 0;
                            HardHappyouMemo = LT("次は賞金5000万の準ｸﾞﾗﾝﾌﾟﾘです…");
                        }

                        if (HardHappyouMode == 7) {
                            DexPanelMode = 3;
                            HardHappyouHand = 1;
                            DexPanelTime = 0;
                            // Same lookup, for slot 3.
                            if (DexZyusyoGame[DexTaisyoMode] >= 0) {
                                HardHappyouMemo =
                                    StringUtil.Replace(LT("<0>が受賞しました!!"), GameTitle[DexZyusyoGame[DexTaisyoMode]]);
                            } else {
                                HardHappyouMemo = StringUtil.Replace(LT("<0>が受賞しました!!"),
                                    TaisyoCorpName[-DexZyusyoGame[DexTaisyoMode] - 1]);
                            }
                        }

                        if (HardHappyouMode == 8) {
                            DexPanelMode = 0;
                            HardHappyouHand = 0;
                            HardHappyouMemo = LT("さて最後のｸﾞﾗﾝﾌﾟﾘ発表の前に");
                        }

                        // Step 9 moves to slot 2. That slot is tallied separately at the end and
                        // lowers KaishaNinki.
                        if (HardHappyouMode == 9) {
                            DexPanelMode = 2;
                            DexTaisyoMode = 2;
                            HardHappyouMemo = LT("罰金3000万のｸｿｹﾞｰﾑ賞の発表です");
                        }

                        if (HardHappyouMode == 10) {
                            DexPanelMode = 3;
                            HardHappyouHand = 1;
                            DexPanelTime = 0;
                            // Same lookup, for slot 2.
                            if (DexZyusyoGame[DexTaisyoMode] >= 0) {
                                HardHappyouMemo =
                                    StringUtil.Replace(LT("<0>が受賞しました!!"), GameTitle[DexZyusyoGame[DexTaisyoMode]]);
                            } else {
                                HardHappyouMemo = StringUtil.Replace(LT("<0>が受賞しました!!"),
                                    TaisyoCorpName[-DexZyusyoGame[DexTaisyoMode] - 1]);
                            }
                        }

                        if (HardHappyouMode == 11) {
                            HardHappyouHand = 0;
                            HardHappyouMemo = LT("二度と受賞しないよう努力して下さい");
                        }

                        // Step 12 moves to slot 4, the slot the final tally treats as the top
                        // award.
                        if (HardHappyouMode == 12) {
                            DexPanelMode = 1;
                            DexTaisyoMode = 4;
                            HardHappyouMemo = LT("さて!!いよいよｸﾞﾗﾝﾌﾟﾘの発表です!!");
                        }

                        if (HardHappyouMode == 13) {
                            DexPanelMode = 2;
                            HardHappyouMemo = LT("今年の日本ｹﾞｰﾑ発展大賞ｸﾞﾗﾝﾌﾟﾘは…");
                        }

                        if (HardHappyouMode == 14) {
                            HardHappyouHand = 1;
                            HardHappyouMemo = LT("なんと…");
                        }

                        if (HardHappyouMode == 15) {
                            DexPanelMode = 3;
                            DexPanelTime = 0;
                            // Same lookup, for slot 4. Unlike the earlier reveals, this step
                            // leaves HardHappyouHand as step 14 set it.
                            if (DexZyusyoGame[DexTaisyoMode] >= 0) {
                                HardHappyouMemo =
                                    StringUtil.Replace(LT("<0>が受賞しました!!"), GameTitle[DexZyusyoGame[DexTaisyoMode]]);
                            } else {
                                HardHappyouMemo = StringUtil.Replace(LT("<0>が受賞しました!!"),
                                    TaisyoCorpName[-DexZyusyoGame[DexTaisyoMode] - 1]);
                            }
                        }

                        if (HardHappyouMode == 16) {
                            HardHappyouHand = 0;
                            HardHappyouMemo = LT("みごと賞金10,000万も獲得しました");
                        }

                        if (HardHappyouMode == 17) {
                            HardHappyouMemo = LT("今年受賞した会社もそうでない会社も");
                        }

                        if (HardHappyouMode == 18) {
                            HardHappyouMemo = LT("また来年を目指して頑張ってください");
                        }

                        if (HardHappyouMode == 19) {
                            HardHappyouMemo = LT("それではさようなら");
                        }

                        // Final tally. Only slots holding a game index (0 or more) count. Slot 4
                        // adds to grandPrixCount, slot 2 to worstGameCount, and slots 0, 1 and 3
                        // to trophyCount.
                        if (HardHappyouMode == 20) {
                            FormTime = 999;
                            int grandPrixCount = 0;
                            int trophyCount = 0;
                            int worstGameCount = 0;
                            for (int i = 0; i < 5; i++) {
                                if (DexZyusyoGame[i] >= 0) {
                                    if (i == 4) {
                                        grandPrixCount++;
                                        // NewsTalk[10] and NewsTalk[9] are written only while
                                        // still 0. So NewsTalk[9] keeps the first trophy slot plus
                                        // one. For example, with titles in slots 1 and 3, it
                                        // becomes 2 and trophyCount becomes 2.
                                        if (NewsTalk[10] == 0) {
                                            NewsTalk[10] = 1;
                                        }
                                    } else if (i == 2) {
                                        worstGameCount++;
                                    } else {
                                        if (NewsTalk[9] == 0) {
                                            NewsTalk[9] = (short) (i + 1);
                                        }

                                        trophyCount++;
                                    }
                                }
                            }

                            string comment;
                            // Only the first matching case applies. A top award adds 20 even when
                            // trophies were also won. Slot 2 subtracts 10 even with trophies.
                            // Otherwise each trophy adds 4, so 3 trophies add 12.
                            if (grandPrixCount > 0) {
                                comment = LT("おめでとうございます!!見事にグランプリを受賞しました!!/さっそく会社に戻って社員たちに自慢しましょう。");
                                KaishaNinki += 20;
                            } else if (worstGameCount > 0) {
                                comment = LT("なんとクソゲーム賞を受賞してしまいました…/二度と受賞しないように努力しましょう…");
                                KaishaNinki -= 10;
                            } else if (trophyCount > 0) {
                                comment = StringUtil.Replace(LT("見事に<0>個のトロフィーを受賞しました。これで我が社の知名度もうなぎのぼりですな。"),
                                    java.lang.JString.ValueOf(trophyCount));
                                KaishaNinki += trophyCount * 4;
                            } else {
                                comment = LT("惜しくも受賞を逃しましたが、来年こそはグランプリを狙いましょう!!");
                            }

                            // The result remark is queued the same way as at the end of the other
                            // script.
                            AddKaiwa(comment, 0);
                            KaiwaNextAction = 7;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Entry point for input events, where type selects press, release or type 1 and param
        /// carries the key code. ClearMarker runs before the guard, so it happens for every event,
        /// including ignored ones.
        /// </summary>
        public void ProcessEvent(int type, int param) {
            surface.GameView.ClearMarker();
            // Events are ignored unless both GameStart and GameInstall are 1.
            if (GameStart != 1 || GameInstall != 1) {
                return;
            }

            if (type == 1) {
                KeyPress = 0;
            }

            // A release clears KeyPress and the held flag for its code: 2, 8 and 16 map to
            // KeyDown[1], [3] and [4], and 512 maps to ScratchpadKeyDown.
            if (type == 2) {
                KeyPress = 0;
                if (param == 2) {
                    KeyDown[1] = 0;
                }

                if (param == 8) {
                    KeyDown[3] = 0;
                }

                if (param == 16) {
                    KeyDown[4] = 0;
                }

                if (param == 512) {
                    ScratchpadKeyDown = 0;
                }

                // Releasing SELECT or code 32 sends KeyFlag 107 to SubKeyEvent only when
                // KeyNext107 and PanelMode are both 0. KeyNext107 is cleared afterwards in every
                // case, so a nonzero value suppresses exactly one such release.
                if (param == Key.SELECT || param == 32) {
                    if (KeyNext107 == 0 && PanelMode == 0) {
                        KeyFlag = 107;
                        // An exception from SubKeyEvent is logged and goes no further, so
                        // KeyNext107 is still cleared below.
                        try {
                            SubKeyEvent();
                        } catch (System.Exception e) {
                            Log.Info(e);
                        }
                    }

                    KeyNext107 = 0;
                }
            }

            // A press first resets KeyFlag, KeyTime and KeyRunOK and sets KeyPress. The mapping
            // tests below then run in order, and each later match overwrites KeyFlag, so the last
            // matching test decides.
            if (type == 3) {
                KeyFlag = 0;
                KeyTime = 0;
                KeyPress = 1;
                KeyRunOK = 0;
                // In MainMode 5 with no form open, SOFT2 toggles the GamePad mode: 0 becomes 1,
                // and any other value becomes 0. Any other code of 0 or more except 1024 resets
                // ScratchChangeMode. SoftKeyChange runs at the end in both cases, so after SOFT2
                // it runs twice.
                if (MainMode == 5 && ModeForm == 0) {
                    if (param == Key.SOFT2) {
                        // The Canvas instance is taken before the mode change and used to refresh
                        // the soft-key label after it.
                        Canvas instance = Canvas.GetInstance();
                        if (surface.GamePad.GetInstance().GetMode() == 0) {
                            surface.GamePad.GetInstance().SetMode(1);
                        } else {
                            surface.GamePad.GetInstance().SetMode(0);
                        }

                        // A failure in SaveSystemData is caught here, so the new pad mode and
                        // soft-key labels are still applied.
                        try {
                            SaveSystemData();
                        } catch (System.Exception) {
                        }

                        SoftKeyChange();
                        instance.UpdateSoftLabel();
                    } else if (param != 1024 && param >= 0) {
                        ScratchChangeMode = 0;
                    }

                    SoftKeyChange();
                }

                if (param == Key.UP) {
                    KeyFlag = 1;
                }

                if (param == Key.RIGHT) {
                    KeyFlag = 2;
                }

                if (param == Key.DOWN) {
                    KeyFlag = 3;
                }

                if (param == Key.LEFT) {
                    KeyFlag = 4;
                }

                // With DebugMode[0] at 0, codes 4, 64, 256, 16 and 32 also act as up, right, down,
                // left and select. In debug mode these codes go to the debug block instead.
                if (DebugMode[0] == 0) {
                    if (param == 4) {
                        KeyFlag = 1;
                    }

                    if (param == 64) {
                        KeyFlag = 2;
                    }

                    if (param == 256) {
                        KeyFlag = 3;
                    }

                    if (param == 16) {
                        KeyFlag = 4;
                    }

                    if (param == 32) {
                        KeyFlag = 7;
                    }
                }

                // SOFT2 also sets KeyFlag 6 in MainMode 5, after the pad toggle above has run.
                if (param == Key.SOFT1) {
                    KeyFlag = 5;
                }

                if (param == Key.SOFT2) {
                    KeyFlag = 6;
                }

                if (param == Key.SELECT) {
                    KeyFlag = 7;
                }

                // Codes 2 and 8 mark KeyDown[1] and [3] in any mode. Code 16 marks KeyDown[4] only
                // in debug mode, although a release of 16 clears it in every mode.
                if (param == 2) {
                    KeyDown[1] = 1;
                }

                if (param == 8) {
                    KeyDown[3] = 1;
                }

                if (DebugMode[0] >= 1) {
                    if (param == 16) {
                        KeyDown[4] = 1;
                    }

                    // In debug form 99 with DebugFormY 99, codes 1, 2, 4, 8, 16 and 32 write 0 to
                    // 5 into KumiZyanruNaiyo at column DebugKumiX. The row is DebugKumiY plus
                    // DebugKumiFormY, so 2 plus 10 writes row 12.
                    if (ModeForm == 99 && DebugFormY == 99) {
                        if (param == 1) {
                            KumiZyanruNaiyo[DebugKumiX][DebugKumiY + DebugKumiFormY] = 0;
                        }

                        if (param == 2) {
                            KumiZyanruNaiyo[DebugKumiX][DebugKumiY + DebugKumiFormY] = 1;
                        }

                        if (param == 4) {
                            KumiZyanruNaiyo[DebugKumiX][DebugKumiY + DebugKumiFormY] = 2;
                        }

                        if (param == 8) {
                            KumiZyanruNaiyo[DebugKumiX][DebugKumiY + DebugKumiFormY] = 3;
                        }

                        if (param == 16) {
                            KumiZyanruNaiyo[DebugKumiX][DebugKumiY + DebugKumiFormY] = 4;
                        }

                        if (param == 32) {
                            KumiZyanruNaiyo[DebugKumiX][DebugKumiY + DebugKumiFormY] = 5;
                        }
                    } else if (param == 1) {
                        if (ModeForm == 99) {
                            ModeForm = DebugBackForm;
                        } else {
                            DebugBackForm = ModeForm;
                            DebugFormY = 0;
                            DebugStatusY = 0;
                            ModeForm = 99;
                        }
                    }
                }
            }
        }
    }
}
