/*
 * Backs a tips dialog that pages circularly through 22 fixed tips. NextCommand and PreviousCommand
 * move a 1-based page counter; each move updates the "n of 22" label and then picks the tip text
 * through a switch on the counter. The constructor starts the counter at 0 and calls NextTip, so
 * page 1 is shown first. The show-at-startup flag is read from application settings, and every
 * change to it is written back and saved at once.
 */
using Prism.Commands;
using Prism.Mvvm;
using System;

namespace VELRANOR.Desktop.Views
{
    public class ToolsTipViewModel : BindableBase
    {
        public DelegateCommand NextCommand { get; private set; }
        public DelegateCommand PreviousCommand { get; private set; }

        string _tipText;
        string _pageNumLabel;
        bool _showTipsAtStartup;

        /// <summary>
        /// Holds the current tip number. It stays within 1..22 after any NextTip or PreviousTip
        /// call and is 0 only until the constructor's first NextTip.
        /// </summary>
        int _pageNum;

        public ToolsTipViewModel()
        {
            NextCommand = new DelegateCommand(NextTip);
            PreviousCommand = new DelegateCommand(PreviousTip);
           
            _pageNum = 0;
            // Moving from 0 to 1 here fills both PageNumLabel and TipText before the view binds to
            // them.
            NextTip();
            // Assigned through the property, not the field. If the stored setting is true, it
            // differs from the field's default false, so the change callback runs and saves that
            // same value back once during construction.
            ShowTipsAtStartup = Properties.Settings.Default.ShowTipsAtStartup;

        }

        public string TipText
        {
            get { return _tipText; }
            set
            {
                SetProperty(ref _tipText, value);
            }
        }

        public string PageNumLabel
        {
            get { return _pageNumLabel; }
            set
            {
                SetProperty(ref _pageNumLabel, value);
            }
        }

        public bool ShowTipsAtStartup
        {
            get { return _showTipsAtStartup; }
            set
            {
                // SetProperty invokes the callback only when the value really changes, so
                // assigning the same value again does not save again.
                SetProperty(ref _showTipsAtStartup, value, OnShowTipsAtStartupChanged);
            }
        }

        /// <summary>
        /// The setting is saved on each change rather than when the dialog closes, so no later step
        /// is needed to keep the choice.
        /// </summary>
        private void OnShowTipsAtStartupChanged()
        {
            Properties.Settings.Default.ShowTipsAtStartup = ShowTipsAtStartup;
            Properties.Settings.Default.Save();
        }

        public void NextTip()
        {
            _pageNum++;
            // Wraps forward: on page 22, the increment gives 23, which resets to 1.
            if (_pageNum > 22)
            {
                _pageNum = 1;
            }
            // The total 22 appears in this label, in PreviousTip, in both wrap limits and in the
            // number of switch cases. Adding or removing a tip means changing all of them
            // together.
            PageNumLabel = _pageNum + " of 22";

            UpdateTipText();
        }

        public void PreviousTip()
        {
            _pageNum--;
            // Wraps backward: on page 1, the decrement gives 0, which resets to 22.
            if (_pageNum < 1)
            {
                _pageNum = 22;
            }
            PageNumLabel = _pageNum + " of 22";

            UpdateTipText();
        }

        /// <summary>
        /// Maps the current page number to its tip. Each case from 1 to 22 assigns one fixed string
        /// whose line breaks are embedded as \r\n. Assigning TipText raises a change notification
        /// so the bound view refreshes.
        /// </summary>
        private void UpdateTipText()
        {
            switch (_pageNum)
            {
                case 1:
                    TipText =
    "To change Unit, go to \"Preferences\" => \"Units\"\r\n" +
    "and click the unit you want. Exit the screen on\r\n" +
    "which you are working and reopen it. If VELRANOR asks\r\n" +
    "for updating data, you should answer \"Yes\".";
                    break;
                case 2:
                    TipText =
"To change input mode from mole% to mole (effective\r\n" +
"for only screen 5A and 8C), go to \"Preferences\" =>\r\n" +
"\"Input Mode\" and click the mode that you want. The\r\n" +
"original feed will be lost (i.e. hitting the \"start over\"\r\n" +
"button will not bring back the original feed) if units or\r\n" +
"Input Mode is changed after an analysis is done to the\r\n" +
"vapor or liquid. To save the original feed for later\r\n" +
"use, only change the unit or Input Mode immediately\r\n" +
"after an analysis with the original feed is done.";
                    break;
                case 3:
                    TipText =
"You can paste data from Excel into VELRANOR. To do this\r\n" +
"simply Copy the 15 components from your Excel\r\n" +
"Spreadsheet and click on \"File/Paste From\r\n" +
"Clipboard\" menu option. Note: When you copy cells\r\n" +
"from the Excel spreadsheet the first cell in your\r\n" +
"copied area will be passed to the first position of the\r\n" +
"VELRANOR Grid.";
                    break;
                case 4:
                    TipText =
"Files can be saved for future use by going to\r\n" +
"\"File/Save Project\" option on the Menu.";
                    break;
                case 5:
                    TipText =
"After running a Flash calculation (5A opt E) you may\r\n" +
"save the vapor or liquid streams for future use by\r\n" +
"Saving your Project with a different name on the\r\n" +
"\"File/Save Project\" menu option.";
                    break;
                case 6:
                    TipText =
"Opening a new chapter while working on a project\r\n" +
"will pass current information (T, P, Composition) to\r\n" +
"the next calculation if you have the Pass Data option\r\n" +
"selected. Care should be taken to make sure the\r\n" +
"data passed is what you intended.";
                    break;
                case 7:
                    TipText =
"If you ask for a Bubble point calculation at a\r\n" +
"pressure higher than critical pressure of the\r\n" +
"mixture you are working with, there is no real world\r\n" +
"answer. VELRANOR will give you a warning. See chapter\r\n" +
"4 and 5 of Volume I Gas Conditioning and\r\n" +
"Processing.";
                    break;
                case 8:
                    TipText =
"Calculated answers will be converted automatically to\r\n" +
"different units by simply changing the display units\r\n" +
"after the calculated number if the\r\n" +
"\"Preferences/Auto Convert\" menu option is turned on.";
                    break;
                case 9:
                    TipText =
"VELRANOR will not extrapolate beyond the original data of\r\n" +
"the correlation you use for a given calculation.";
                    break;
                case 10:
                    TipText =
"If you ask for a Dew point calculation at a pressure\r\n" +
"higher than cricondenbar pressure of the mixture\r\n" +
"you are working with, there is no real world answer.\r\n" +
"VELRANOR will give you a warning. See chapter 4 and 5\r\n" +
" of Volume I Gas Conditioning and Processing.";
                    break;
                case 11:
                    TipText =
"You can bring up the \"WINDOWS CALCULATOR\" by\r\n" +
"going to tools on the menu bar.";
                    break;
                case 12:
                    TipText =
"If you ask for a Dew point calculation at a\r\n" +
"temperature lower than the critical temperature of the\r\n" +
"mixture you are working with, there is no real world\r\n" +
"answer. VELRANOR will give you a warning. See chapter\r\n" +
"4 and 5 of Volume I Gas Conditioning and\r\n" +
"Processing.";
                    break;
                case 13:
                    TipText =
"After 3 automatic flashes of the liquid from the\r\n" +
"previous flash, you must either save the liquid to\r\n" +
"continue or start over.";
                    break;
                case 14:
                    TipText =
"To change the default units of the program, go to\r\n" +
"\"Preferences/Units\" and select the default units\r\n" +
"desired.";
                    break;
                case 15:
                    TipText =
"The Katz correlation (6a) for hydrates and the\r\n" +
"Trekell-Quatelor correlation (6b) give compatible\r\n" +
"results at 6900 kPa (1000 psia). See Chapter 6\r\n" +
"Volume I.";
                    break;
                case 16:
                    TipText =
"You can see multiple chapter windows by going to\r\n" +
"windows on the tool bar and choosing the view you\r\n" +
"want.";
                    break;
                case 17:
                    TipText =
"If you ask for a Dew point calculation at a\r\n" +
"temperature higher than the Cricondentherm\r\n" +
"temperature of the mixture you are working with,\r\n" +
"there is no real world answer. VELRANOR will give you a\r\n" +
"warning. See chapter 4 and 5 of Volume I Gas\r\n" +
"Conditioning and Processing.";
                    break;
                case 18:
                    TipText =
"All subjects in VELRANOR are discussed in several\r\n" +
"courses offered by ZENRETIX. Go to www.ralvino.com\r\n" +
"to get a listing of available classes.";
                    break;
                case 19:
                    TipText =
"In the density calculations (3C) only the SRK\r\n" +
"equation option (d) checks to make sure that the\r\n" +
"mixture is only gas. When in doubt use Chapter 5 to\r\n" +
"verify the phase.";
                    break;
                case 20:
                    TipText =
"The first law of Process engineering is \"Know the\r\n" +
"Phase Envelope\".";
                    break;
                case 21:
                    TipText =
"Any data entered, will not be passed or will not be\r\n" +
"saved unless the RUN button is hit.";
                    break;
                case 22:
                    TipText =
"To pass vapor stream data from 5A to 6A OR 6B:\r\n" +
"1. Perform flash in 5A.\r\n" +
"2. Click on \"Vapor\" button, then click on \"Run\" button.\r\n" +
"3. Go to Chapter 6A or 6B and let the data to be translated.";
                    break;
                // Reached only if _pageNum lies outside 1..22. After wrapping, NextTip and
                // PreviousTip never leave it there.
                default:
                    TipText = @"No tip for that page! How did you manage to open it?";
                    break;
            }
        }

    }
}
