/*
 * Runs one frame of the sub form's main loop: it may skip odd or even frames while certain pads
 * are held, repeats the pending key event, and lets the game form process its events. It then
 * rebuilds the sorted list of entries in HanbaiGame and the info rows built from it, clamps
 * KaishaNinki, and finally updates the soft keys.
 */
using UnityEngine;

namespace form
{
	public partial class SubForm : MyFormBase
	{
		public void MainProcess()
		{
			// && binds tighter than ||, so mode 47 is exempt only on page 1.
			if (GameForm.ModeForm == 14 || GameForm.ModeForm == 25 || GameForm.ModeForm == 27 || GameForm.ModeForm == 43 || GameForm.ModeForm == 47 && GameForm.FormPageNow == 1 || GameForm.ModeForm == 49 || GameForm.ModeForm == 7)
			{
			}
			else
			{
				if (GameForm.ModeForm > 0 || GameForm.ModeMenu == 1)
				{
					if (pad_.CheckTouch(6) || pad_.CheckTouch(7) || pad_.CheckTouch(9) || pad_.CheckTouch(8))
					{
						if (GameForm.KeyFlag == 1 || GameForm.KeyFlag == 2 || GameForm.KeyFlag == 3 || GameForm.KeyFlag == 4)
						{
							// The parity of the first frame's loop counter is kept, so later
							// frames of the other parity return early and work runs every second
							// frame.
							if (this._patCheckCounter == -1)
							{
								this._patCheckCounter = this.loopCounter_;
							}
							if (this.loopCounter_ % 2 != this._patCheckCounter % 2)
							{
								return;
							}
						}
						else
						{
							this._patCheckCounter = -1;
						}
					}
					else
					{
						this._patCheckCounter = -1;
					}
				}
			}
			if (GameForm.KeyFlag > 0 && GameForm.KeyFlag != 107 && GameForm.PanelMode == 0)
			{
				GameForm.KeyTime++;
				int runKey = 0;
				// A key fires on its first frame, then repeats every frame from the tenth on;
				// flags 5, 6 and 7 fire once only. Example: KeyTime 1 runs, 2 to 9 wait, 10 runs
				// again.
				if (GameForm.KeyTime == 1 || (GameForm.KeyTime >= 10 && GameForm.KeyFlag != 5 && GameForm.KeyFlag != 6 && GameForm.KeyFlag != 7))
				{
					runKey = 1;
				}
				if (runKey == 1)
				{
					GameForm.KeyRunOK++;
					this.SubKeyEvent();
				}
				// The key is cleared only after it ran at least once and is released.
				if (GameForm.KeyPress <= 0 && GameForm.KeyRunOK > 0)
				{
					GameForm.KeyFlag = 0;
					GameForm.KeyTime = 0;
				}
			}
			this.apdat_.frmGame_.DoEvent();
			int gameCount = 0;
			for (int i = 0; i < GameForm.TGameUpDown_.Length; i++)
			{
				GameForm.TGameUpDown_[i] = 0;
			}
			for (int i = 0; i < GameForm.HanbaiGame.Length; i++)
			{
				if (GameForm.HanbaiGame[i] >= 0 && GameForm.HanbaiGame[i] != 999)
				{
					GameForm.TGameUpDown_[gameCount] = (short)i;
					gameCount++;
				}
			}
			for (int i = 0; i < gameCount; i++)
			{
				// Insertion sort, larger GameDay first; the strict > keeps equal days in index
				// order.
				for (int j = i; j > 0; j--)
				{
					if (GameForm.GameDay[GameForm.HanbaiGame[GameForm.TGameUpDown_[j]]] > GameForm.GameDay[GameForm.HanbaiGame[GameForm.TGameUpDown_[j - 1]]])
					{
						short tmp = GameForm.TGameUpDown_[j - 1];
						GameForm.TGameUpDown_[j - 1] = GameForm.TGameUpDown_[j];
						GameForm.TGameUpDown_[j] = tmp;
					}
					else
					{
						break;
					}
				}
			}
			// Rows are mode 2, then mode 0 if KikakuSigotoNow is positive, one mode 1 row per
			// sorted entry, then mode 3 if MyHardEnabled is at least 1.
			GameForm.InfoMax = 0;
			GameForm.InfoMode[GameForm.InfoMax] = 2;
			GameForm.InfoList[GameForm.InfoMax] = 0;
			GameForm.InfoMax++;
			if (GameForm.KikakuSigotoNow > 0)
			{
				GameForm.InfoMode[GameForm.InfoMax] = 0;
				GameForm.InfoList[GameForm.InfoMax] = 0;
				GameForm.InfoMax++;
			}
			for (int i = 0; i < gameCount; i++)
			{
				GameForm.InfoMode[GameForm.InfoMax] = 1;
				GameForm.InfoList[GameForm.InfoMax] = GameForm.TGameUpDown_[i];
				GameForm.InfoMax++;
			}
			if (GameForm.MyHardEnabled >= 1)
			{
				GameForm.InfoMode[GameForm.InfoMax] = 3;
				GameForm.InfoMax++;
			}
			// KaishaNinki is held in the range 0 to 100.
			if (GameForm.KaishaNinki < 0)
			{
				GameForm.KaishaNinki = 0;
			}
			if (GameForm.KaishaNinki > 100)
			{
				GameForm.KaishaNinki = 100;
			}
			this.apdat_.frmGame_.SoftKeyChange();
		}
	}
}
