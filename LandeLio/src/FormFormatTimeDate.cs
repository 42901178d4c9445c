/*
 * A settings screen for the time format, date format, time zone and automatic daylight-saving
 * adjustment. The constructor fills the combo lists. The Load handler then selects the saved
 * values from UserSettings and reads the current zone and the AutoDST flag from the registry. The
 * spin buttons move an index through the zone names found in the registry. OK first applies a
 * changed time zone while carrying the UTC clock across the change. It then writes AutoDST and
 * persists the user settings. Selecting a date separator rebuilds the date-format list, so the
 * saved format has to be selected before the saved separator.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using Microsoft.WindowsCE.Forms;
using Resco.Drawing;
using Resco.UIElements;
using Resco.UIElements.Controls;
using Seltara;

namespace LandeLio
{
    public class FormFormatTimeDate : Form
    {
        /// <summary>
        /// Registry paths and value names under HKEY_LOCAL_MACHINE. They are read by
        /// LoadTimeZoneInformation and uiButtonOK_Click.
        /// </summary>
        const string RegKey_Clock = @"Software\Microsoft\Clock";
        const string RegVal_InDST = @"HomeDST";
        const string RegVal_AutoDST = @"AutoDST";
        const string RegVal_DSTUI = @"ShowDSTUI";
        const string RegKey_TimeZones = @"Time Zones";
        const string RegVal_Display = @"Display";
        /// <summary>
        /// Binary value for each zone, marshalled into a TZREG to get the bias and transition
        /// dates.
        /// </summary>
        const string RegVal_TZI = @"TZI";
        const string RegVal_DLT = @"Dlt";
        const string RegVal_STD = @"Std";

        // value returned by GetTimeZoneInformation when daylight time is in effect
        const uint TimeZoneIdDaylight = 2;

        private System.ComponentModel.IContainer components = null;
        private UILabel uiLabelFormHeader;
        private UIElementPanelControl uiElementPanelControl1;
        private UICheckBox uiCheckBoxDaylightSavings;
        private UILabel uiLabelTimeZone;
        private UITextBox uiTextBoxTimeZone;
        private UISpinButton uiSpinButtonTZDown;
        private UISpinButton uiSpinButtonTZUp;
        private UIButton uiButtonOK;
        private UIButton uiButtonCancel;
        private UIPanel uiPanelTimeSettings;
        private UILabel uiLabelTimeSettings;
        private UILabel uiLabelTimeFormat;
        private UILabel uiLabelTimeSeparator;
        private UICheckBox uiCheckBox24HourTime;
        private UIComboBox uiComboBoxTimeSeparator;
        private UIPanel uiPanel1;
        private UILabel uiLabelDateSettings;
        private UILabel uiLabelDateFormat;
        private UILabel uiLabelDateSeparator;
        private UIComboBox uiComboBoxDateFormat;
        private UIComboBox uiComboBoxDateSeparator;

        /// <summary>
        /// Normal or Wizard. This sets the background and button captions in Load, and which result
        /// pair the buttons report.
        /// </summary>
        public FMFormMode FMFormMode { get; set; }
        /// <summary>
        /// Set just before Close: OK or Cancel in Normal mode, and Next or Previous in any other
        /// mode.
        /// </summary>
        public FMDialogResult FMDialogResult { get; set; }


        /// <summary>
        /// Maps each registry Display string to its zone data; TZ holds the same keys in registry
        /// enumeration order. Dictionary.Add throws if two subkeys share a Display string.
        /// </summary>
        Dictionary<string, TIME_ZONE_INFORMATION> timeZones = new Dictionary<string, TIME_ZONE_INFORMATION>();
        /// <summary>
        /// Zone display names, indexed by selectedTZ. The spin buttons keep the index within 0 to
        /// TZ.Length - 1.
        /// </summary>
        string[] TZ;
        int selectedTZ;
        /// <summary>
        /// Index of the zone whose Std name matched the running zone at load, or 0 if none matched.
        /// OK only changes the time zone when selectedTZ differs from it.
        /// </summary>
        int initialTZ;
        /// <summary>
        /// True when GetTimeZoneInformation reported daylight time at load.
        /// </summary>
        bool inDST;

        /// <summary>
        /// Separator used by DateFormats. It starts as a hyphen, so the list built in the
        /// constructor uses it until the separator combo changes.
        /// </summary>
        char dateSeparator = '-';

        public FormFormatTimeDate()
        {
            InitializeComponent();
            FMFormMode = FMFormMode.Normal;

            // apply styles
            FMStyle.Init(uiCheckBox24HourTime);
            FMStyle.Init(uiComboBoxTimeSeparator);
            FMStyle.Init(uiComboBoxDateSeparator);
            FMStyle.Init(uiComboBoxDateFormat);
            FMStyle.Init(uiSpinButtonTZDown);
            FMStyle.Init(uiSpinButtonTZUp);
            FMStyle.Init(uiCheckBoxDaylightSavings);
            FMStyle.Init(uiButtonCancel);
            FMStyle.Init(uiButtonOK);

            // adjust text for the localization
            uiLabelFormHeader.Text = LS.Get(LS.Str.FormatTimeDate);
            uiLabelTimeSettings.Text = LS.Get(LS.Str.TimeSettings);
            uiLabelDateSettings.Text = LS.Get(LS.Str.DateSettings);
            uiLabelTimeFormat.Text = LS.Get(LS.Str.TimeDateFormat);
            uiLabelDateFormat.Text = LS.Get(LS.Str.TimeDateFormat);
            uiCheckBox24HourTime.Text = LS.Get(LS.Str.Use24HourClock);
            uiLabelTimeSeparator.Text = LS.Get(LS.Str.Separator);
            uiLabelDateSeparator.Text = LS.Get(LS.Str.Separator);
            uiLabelTimeZone.Text = LS.Get(LS.Str.TimeZone);
            uiCheckBoxDaylightSavings.Text = LS.Get(LS.Str.AutomaticallyAdjustClockForDaylightSavingsTime);

            // load the combo box content
            string[] timeSeparators = new string[]{LS.Get(LS.Str.TS_Colon),
                                 LS.Get(LS.Str.TS_Period),
                                 LS.Get(LS.Str.TS_Comma),
                                 LS.Get(LS.Str.TS_Blank)
                                 };

            string[] dateSeparators = new string[]{LS.Get(LS.Str.DS_Slash),
                                 LS.Get(LS.Str.DS_Hyphen),
                                 LS.Get(LS.Str.DS_Period),
                                 LS.Get(LS.Str.DS_Comma),
                                 LS.Get(LS.Str.DS_Blank)
                                 };
            // The list order is what the index switches in Load, uiButtonOK_Click and
            // uiComboBoxDateSeparator_SelectedItemChanged rely on. Time: colon, period, comma,
            // blank. Date: slash, hyphen, period, comma, blank.
            uiComboBoxTimeSeparator.StringData = timeSeparators;
            uiComboBoxDateSeparator.StringData = dateSeparators;
            // Built with the current dateSeparator.
            uiComboBoxDateFormat.StringData = DateFormats();
        }

        private void FormFormatTimeDate_Load(object sender, EventArgs e)
        {
            // apply visual styles for the available listbox
            StyleDropDownList(uiComboBoxDateFormat);
            StyleDropDownList(uiComboBoxTimeSeparator);
            StyleDropDownList(uiComboBoxDateSeparator);

            // load user settings
            uiCheckBox24HourTime.Checked = UserSettings.Use24HourClock;

            // Maps the saved format string to its position in the DateFormats list. Any other
            // string selects index 0.
            switch (UserSettings.DateFormat)
            {
                case "DD/MM/YY":
                    uiComboBoxDateFormat.SelectedIndex = 1;
                    break;
                case "YY/MM/DD":
                    uiComboBoxDateFormat.SelectedIndex = 2;
                    break;
                case "YY/DD/MM":
                    uiComboBoxDateFormat.SelectedIndex = 3;
                    break;
                default:    // "MM/DD/YY"
                    uiComboBoxDateFormat.SelectedIndex = 0;
                    break;
            }

            // load separators; this needs to be done AFTER the format loads
            // otherwise the format control will choke because of separators that are no longer correct for the format, and it
            // will reset the format to MM/DD/YY
            uiComboBoxDateSeparator.SelectedIndex = (int)UserSettings.DateSeparator;
            uiComboBoxTimeSeparator.SelectedIndex = (int)UserSettings.TimeSeparator;

            // Also selects the current zone in the text box and sets the AutoDST checkbox.
            LoadTimeZoneInformation();

            // adjust styles
            if (FMFormMode == FMFormMode.Normal)
            {
                FMStyle.Init(uiElementPanelControl1, FMStyle.FMBackground.Manager);
                uiButtonCancel.Text = LS.Get(LS.Str.Cancel);
                uiButtonOK.Text = LS.Get(LS.Str.OK);
            }
            else if (FMFormMode == FMFormMode.Wizard)
            {
                FMStyle.Init(uiElementPanelControl1, FMStyle.FMBackground.Wizard);
                uiButtonCancel.Text = LS.Get(LS.Str.Back);
                uiButtonOK.Text = LS.Get(LS.Str.Next);
            }
        }

        /// <summary>
        /// Gives a combo's drop-down list a grey border, Tahoma 12 text with 13-pixel padding, and
        /// bold text on a blue background for the selected row.
        /// </summary>
        void StyleDropDownList(UIComboBox comboBox)
        {
            comboBox.ListView.BorderColor = Color.DimGray;
            comboBox.ListView.BorderThickness = 2;
            comboBox.ListView.DataTemplate.Font = new Font("Tahoma", 12f, FontStyle.Regular);
            comboBox.ListView.SelectedDataTemplate.Font = new Font("Tahoma", 12f, FontStyle.Bold);
            comboBox.ListView.DataTemplate.Padding = new Thickness(13);
            comboBox.ListView.SelectedDataTemplate.Padding = new Thickness(13);
            comboBox.ListView.SelectedDataTemplate.BackColor = Color.Blue;
        }

        /// <summary>
        /// Reads the running zone and the AutoDST flag. It then walks every subkey of the Time
        /// Zones key, builds the dictionary and the ordered name list, and selects the zone whose
        /// Std name equals the running zone's StandardName. If several zones match, the last one
        /// wins.
        /// </summary>
        void LoadTimeZoneInformation()
        {
            string tzString = string.Empty;
            TIME_ZONE_INFORMATION tzi = new TIME_ZONE_INFORMATION();
            TIME_ZONE_INFORMATION newTZI = new TIME_ZONE_INFORMATION();

            uint tzState = TimeAPI.GetTimeZoneInformation(out tzi);
            inDST = tzState == TimeZoneIdDaylight;

            // load whether the system is to automatically adjust clock for Daylight Savings Time
            RegistryKey RegClock = Registry.LocalMachine.OpenSubKey(RegKey_Clock);
            // A stored 1 checks the box; any other number leaves it unchecked.
            bool autoDST = ((int)RegClock.GetValue(RegVal_AutoDST) == 1);
            uiCheckBoxDaylightSavings.Checked = autoDST;
            RegClock.Close();

            // load time zone information from registry
            int tmp = 0;
            RegistryKey tzKey = Registry.LocalMachine.OpenSubKey(RegKey_TimeZones);

            // The enumeration order sets the display order and the indexes stored in initialTZ and
            // selectedTZ.
            foreach (string subKey in tzKey.GetSubKeyNames())
            {
                RegistryKey regTZItem = tzKey.OpenSubKey(subKey);

                string display = (string)regTZItem.GetValue(RegVal_Display);
                string StandardName = (string)regTZItem.GetValue(RegVal_STD);
                string DaylightName = (string)regTZItem.GetValue(RegVal_DLT);

                byte[] rtzi = (byte[])regTZItem.GetValue(RegVal_TZI);

                // marshal the buffer into the structure and get the time zone information
                System.Runtime.InteropServices.GCHandle pin = System.Runtime.InteropServices.GCHandle.Alloc(rtzi, System.Runtime.InteropServices.GCHandleType.Pinned);
                TZREG TZReg = (TZREG)System.Runtime.InteropServices.Marshal.PtrToStructure(pin.AddrOfPinnedObject(), typeof(TZREG));
                pin.Free();

                // The binary record carries only biases and dates, so the names come from the
                // separate Std and Dlt values.
                newTZI.Bias = TZReg.Bias;
                newTZI.DaylightBias = TZReg.DaylightBias;
                newTZI.DaylightDate = TZReg.DaylightDate;
                newTZI.DaylightName = DaylightName;
                newTZI.StandardBias = TZReg.StandardBias;
                newTZI.StandardName = StandardName;
                newTZI.StandardDate = TZReg.StandardDate;

                timeZones.Add(display, newTZI);

                // The running zone's data has no registry key name, so its standard name is the
                // only link to a subkey.
                if (tzi.StandardName == StandardName)
                {
                    initialTZ = tmp;
                    selectedTZ = tmp;
                }
                tmp++;

                // populate a string for presentation to the user
                if (tzString.Length > 0)
                {
                    tzString += "^";
                }
                tzString += display;

                regTZItem.Close();
            }
            tzKey.Close();

            TZ = tzString.Split('^');
            // Shows the matched zone, or the first entry when nothing matched.
            uiTextBoxTimeZone.Text = TZ[selectedTZ];
        }

        /// <summary>
        /// Moves one zone back and stops at index 0; at 0 a click does nothing. A StandardDate
        /// month of 0 in zone data means the zone has no daylight transition, so the DST checkbox
        /// is disabled for it. The enabled state is only updated here and in the Up handler, not at
        /// load.
        /// </summary>
        private void uiSpinButtonTZDown_SpinChanged(object sender, UISpinChangedEventArgs e)
        {
            if (selectedTZ > 0)
            {
                selectedTZ--;
                uiTextBoxTimeZone.Text = TZ[selectedTZ];

                // check whether this timezone is valid for DST
                if (timeZones[TZ[selectedTZ]].StandardDate.wMonth == 0)
                {
                    uiCheckBoxDaylightSavings.Enabled = false;
                }
                else
                {
                    uiCheckBoxDaylightSavings.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Mirror of the Down handler. It stops at the last index; for example, with 75 zones it
        /// stops at 74.
        /// </summary>
        private void uiSpinButtonTZUp_SpinChanged(object sender, UISpinChangedEventArgs e)
        {
            if (selectedTZ < (TZ.Length - 1))
            {
                selectedTZ++;
                uiTextBoxTimeZone.Text = TZ[selectedTZ];

                // check whether this timezone is valid for DST
                if (timeZones[TZ[selectedTZ]].StandardDate.wMonth == 0)
                {
                    uiCheckBoxDaylightSavings.Enabled = false;
                }
                else
                {
                    uiCheckBoxDaylightSavings.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Closes without writing any time zone, registry value or user setting.
        /// </summary>
        private void uiButtonCancel_Click(object sender, UIMouseEventArgs e)
        {
            FMDialogResult = FMFormMode == FMFormMode.Normal ? FMDialogResult.Cancel : FMDialogResult.Previous;
            Close();
        }

        /// <summary>
        /// Applies the settings in a fixed order: time zone, AutoDST, then user settings. Only
        /// after all of them does it report the result and close.
        /// </summary>
        private void uiButtonOK_Click(object sender, UIMouseEventArgs e)
        {
            // An unchanged index skips the time-zone calls entirely, leaving the clock untouched.
            if (selectedTZ != initialTZ)
            {
                // modifying the timezone changes the system time, and any preset system time will be ignored
                // eg. if it is Monday and the time is 2pm, and the new timezone is banded 1 hour earlier, the system
                // will read Monday 1pm instead of Monday 2pm
                SYSTEMTIME st;
                // GetSystemTime returns UTC. Writing it back after the zone change keeps the same
                // instant, so only the local reading moves.
                TimeAPI.GetSystemTime(out st);

                // TZ holds the index key required to obtain the time zone information
                TIME_ZONE_INFORMATION tzi = timeZones[uiTextBoxTimeZone.Text];
                // A zero return means the call failed. The message is shown, but the captured UTC
                // time is still written back and the remaining settings are still saved.
                if (TimeAPI.SetTimeZoneInformation(ref tzi) == 0)
                {
                    MessageBox.Show(LS.Get(LS.Str.FailedToSetTimeZoneInformation));
                }

                TimeAPI.SetSystemTime(ref st);
            }

            // set daylight savings time
            RegistryKey RegClock = Registry.LocalMachine.OpenSubKey(RegKey_Clock, true);
            if (uiCheckBoxDaylightSavings.Checked)
            {
                RegClock.SetValue(RegVal_AutoDST, 1);
            }
            else
            {
                RegClock.SetValue(RegVal_AutoDST, 0);
            }
            RegClock.Close();

            // set user settings
            UserSettings.Use24HourClock = uiCheckBox24HourTime.Checked;

            // Inverse of the mapping in the Load handler. An index outside 1 to 3, including no
            // selection, saves MM/DD/YY.
            switch (uiComboBoxDateFormat.SelectedIndex)
            {
                case 1:
                    UserSettings.DateFormat = "DD/MM/YY";
                    break;
                case 2:
                    UserSettings.DateFormat = "YY/MM/DD";
                    break;
                case 3:
                    UserSettings.DateFormat = "YY/DD/MM";
                    break;
                default:    // "MM/DD/YY"
                    UserSettings.DateFormat = "MM/DD/YY";
                    break;
            }

            // Index 0, or any index outside 1 to 4, saves Slash.
            switch (uiComboBoxDateSeparator.SelectedIndex)
            {
                case 1:
                    UserSettings.DateSeparator = UserSettings.DateSeparatorType.Hyphen;
                    break;
                case 2:
                    UserSettings.DateSeparator = UserSettings.DateSeparatorType.Period;
                    break;
                case 3:
                    UserSettings.DateSeparator = UserSettings.DateSeparatorType.Comma;
                    break;
                case 4:
                    UserSettings.DateSeparator = UserSettings.DateSeparatorType.Blank;
                    break;
                default:    // UserSettings.DateSeparatorType.Slash;
                    UserSettings.DateSeparator = UserSettings.DateSeparatorType.Slash;
                    break;
            }

            // Index 0, or any index outside 1 to 3, saves Colon.
            switch (uiComboBoxTimeSeparator.SelectedIndex)
            {
                case 1:
                    UserSettings.TimeSeparator = UserSettings.TimeSeparatorType.Period;
                    break;
                case 2:
                    UserSettings.TimeSeparator = UserSettings.TimeSeparatorType.Comma;
                    break;
                case 3:
                    UserSettings.TimeSeparator = UserSettings.TimeSeparatorType.Blank;
                    break;
                default:    // UserSettings.TimeSeparatorType.Colon;
                    UserSettings.TimeSeparator = UserSettings.TimeSeparatorType.Colon;
                    break;
            }

            // The UserSettings properties set above are persisted here.
            UserSettings.WriteChanges();

            FMDialogResult = FMFormMode == FMFormMode.Normal ? FMDialogResult.OK : FMDialogResult.Next;
            Close();
        }

        /// <summary>
        /// Converts the chosen separator into the character used by DateFormats. Any unexpected
        /// index falls back to '/'.
        /// </summary>
        private void uiComboBoxDateSeparator_SelectedItemChanged(object sender, EventArgs e)
        {
            switch (uiComboBoxDateSeparator.SelectedIndex)
            {
                case 1:
                    dateSeparator = '-';
                    break;
                case 2:
                    dateSeparator = '.';
                    break;
                case 3:
                    dateSeparator = ',';
                    break;
                case 4:
                    dateSeparator = ' ';
                    break;
                case 0:
                default:
                    dateSeparator = '/';
                    break;
            }

            // whenever the separator updates, we need to update the dates, so we remember and reset the selected date
            // because separators determine the allowed formats
            int selected = uiComboBoxDateFormat.SelectedIndex;
            uiComboBoxDateFormat.StringData = DateFormats();
            uiComboBoxDateFormat.SelectedIndex = selected;
        }

        /// <summary>
        /// Builds the four format labels from the localized MM, DD and YY tokens joined by
        /// dateSeparator. Their order, MM DD YY, DD MM YY, YY MM DD, YY DD MM, is the order the
        /// DateFormat switches in Load and uiButtonOK_Click use for indexes 0 to 3.
        /// </summary>
        string[] DateFormats()
        {
            char ds = dateSeparator;
            string mm = LS.Get(LS.Str.MM);
            string dd = LS.Get(LS.Str.DD);
            string yy = LS.Get(LS.Str.YY);

            return new string[] { mm + ds + dd + ds + yy,
                                  dd + ds + mm + ds + yy,
                                  yy + ds + mm + ds + dd,
                                  yy + ds + dd + ds + mm};
        }

        /// <summary>
        /// Disposes the designer container if one was created, then the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and positions the controls on an 800 by 480 client area. It also wires the spin,
        /// click, date-separator and Load handlers; no other control events are connected.
        /// </summary>
        private void InitializeComponent()
        {
            this.uiLabelFormHeader = new UILabel();
            this.uiElementPanelControl1 = new UIElementPanelControl();
            this.uiCheckBoxDaylightSavings = new UICheckBox();
            this.uiLabelTimeZone = new UILabel();
            this.uiTextBoxTimeZone = new UITextBox();
            this.uiSpinButtonTZDown = new UISpinButton();
            this.uiSpinButtonTZUp = new UISpinButton();
            this.uiButtonOK = new UIButton();
            this.uiButtonCancel = new UIButton();
            this.uiPanelTimeSettings = new UIPanel();
            this.uiLabelTimeSettings = new UILabel();
            this.uiLabelTimeFormat = new UILabel();
            this.uiLabelTimeSeparator = new UILabel();
            this.uiCheckBox24HourTime = new UICheckBox();
            this.uiComboBoxTimeSeparator = new UIComboBox();
            this.uiPanel1 = new UIPanel();
            this.uiLabelDateSettings = new UILabel();
            this.uiLabelDateFormat = new UILabel();
            this.uiLabelDateSeparator = new UILabel();
            this.uiComboBoxDateFormat = new UIComboBox();
            this.uiComboBoxDateSeparator = new UIComboBox();
            this.uiElementPanelControl1.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // uiLabelFormHeader
            // 
            this.uiLabelFormHeader.Font = new Font("Tahoma", 18F, FontStyle.Regular);
            this.uiLabelFormHeader.Layout = new ElementLayout(HAlignment.Center, VAlignment.Top, 342, 15, 0, 0, 216, 29);
            this.uiLabelFormHeader.Name = "uiLabelFormHeader";
            this.uiLabelFormHeader.Text = "Format Time & Date";
            // 
            // uiElementPanelControl1
            // 
            this.uiElementPanelControl1.Children.Add(this.uiLabelFormHeader);
            this.uiElementPanelControl1.Children.Add(this.uiCheckBoxDaylightSavings);
            this.uiElementPanelControl1.Children.Add(this.uiLabelTimeZone);
            this.uiElementPanelControl1.Children.Add(this.uiTextBoxTimeZone);
            this.uiElementPanelControl1.Children.Add(this.uiSpinButtonTZDown);
            this.uiElementPanelControl1.Children.Add(this.uiSpinButtonTZUp);
            this.uiElementPanelControl1.Children.Add(this.uiButtonOK);
            this.uiElementPanelControl1.Children.Add(this.uiButtonCancel);
            this.uiElementPanelControl1.Children.Add(this.uiPanelTimeSettings);
            this.uiElementPanelControl1.Children.Add(this.uiPanel1);
            this.uiElementPanelControl1.Dock = DockStyle.Fill;
            this.uiElementPanelControl1.Name = "uiElementPanelControl1";
            this.uiElementPanelControl1.Size = new Size(800, 480);
            // 
            // uiCheckBoxDaylightSavings
            // 
            this.uiCheckBoxDaylightSavings.Font = new Font("Tahoma", 12F, FontStyle.Regular);
            this.uiCheckBoxDaylightSavings.Layout = new ElementLayout(HAlignment.Center, VAlignment.Top, 154, 352, 0, 0, 401, 29);
            this.uiCheckBoxDaylightSavings.Name = "uiCheckBoxDaylightSavings";
            this.uiCheckBoxDaylightSavings.TabIndex = 2;
            this.uiCheckBoxDaylightSavings.Text = "Automatically adjust clock for Daylight Saving Time";
            this.uiCheckBoxDaylightSavings.TextImageSpacing = 10;
            // 
            // uiLabelTimeZone
            // 
            this.uiLabelTimeZone.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            this.uiLabelTimeZone.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 154, 248, 0, 0, 84, 20);
            this.uiLabelTimeZone.Name = "uiLabelTimeZone";
            this.uiLabelTimeZone.TabIndex = 3;
            this.uiLabelTimeZone.Text = "Time Zone";
            // 
            // uiTextBoxTimeZone
            // 
            this.uiTextBoxTimeZone.BorderColor = Color.DimGray;
            this.uiTextBoxTimeZone.BorderThickness = 2;
            this.uiTextBoxTimeZone.Font = new Font("Tahoma", 10F, FontStyle.Regular);
            this.uiTextBoxTimeZone.IsFocusable = false;
            this.uiTextBoxTimeZone.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 199, 279, 0, 0, 400, 45);
            this.uiTextBoxTimeZone.Name = "uiTextBoxTimeZone";
            this.uiTextBoxTimeZone.ReadOnly = true;
            this.uiTextBoxTimeZone.TabIndex = 4;
            this.uiTextBoxTimeZone.Text = "TimeZone";
            // 
            // uiSpinButtonTZDown
            // 
            this.uiSpinButtonTZDown.AdornmentSize = 16;
            this.uiSpinButtonTZDown.AdornmentType = AdornmentType.Left;
            this.uiSpinButtonTZDown.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 154, 279, 0, 0, 45, 45);
            this.uiSpinButtonTZDown.Name = "uiSpinButtonTZDown";
            this.uiSpinButtonTZDown.RoundedCornerRadius = 5;
            this.uiSpinButtonTZDown.RoundedCornerStyles = RoundedCornerStyles.TopLeft | RoundedCornerStyles.BottomLeft;
            this.uiSpinButtonTZDown.TabIndex = 6;
            this.uiSpinButtonTZDown.Text = "uiSpinButton2";
            this.uiSpinButtonTZDown.SpinChanged += new UISpinChangedEventHandler(this.uiSpinButtonTZDown_SpinChanged);
            // 
            // uiSpinButtonTZUp
            // 
            this.uiSpinButtonTZUp.AdornmentSize = 16;
            this.uiSpinButtonTZUp.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 599, 279, 0, 0, 45, 45);
            this.uiSpinButtonTZUp.Name = "uiSpinButtonTZUp";
            this.uiSpinButtonTZUp.RoundedCornerRadius = 5;
            this.uiSpinButtonTZUp.RoundedCornerStyles = RoundedCornerStyles.TopRight | RoundedCornerStyles.BottomRight;
            this.uiSpinButtonTZUp.TabIndex = 5;
            this.uiSpinButtonTZUp.Text = "uiSpinButton1";
            this.uiSpinButtonTZUp.SpinChanged += new UISpinChangedEventHandler(this.uiSpinButtonTZUp_SpinChanged);
            // 
            // uiButtonOK
            // 
            this.uiButtonOK.Font = new Font("Tahoma", 12F, FontStyle.Regular);
            this.uiButtonOK.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 450, 412, 0, 0, 125, 45);
            this.uiButtonOK.Name = "uiButtonOK";
            this.uiButtonOK.TabIndex = 7;
            this.uiButtonOK.Text = "OK";
            this.uiButtonOK.Click += new UIMouseEventHandler(this.uiButtonOK_Click);
            // 
            // uiButtonCancel
            // 
            this.uiButtonCancel.Font = new Font("Tahoma", 12F, FontStyle.Regular);
            this.uiButtonCancel.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 225, 412, 0, 0, 125, 45);
            this.uiButtonCancel.Name = "uiButtonCancel";
            this.uiButtonCancel.TabIndex = 2;
            this.uiButtonCancel.Text = "Cancel";
            this.uiButtonCancel.Click += new UIMouseEventHandler(this.uiButtonCancel_Click);
            // 
            // uiPanelTimeSettings
            // 
            this.uiPanelTimeSettings.BackColor = Color.Gainsboro;
            this.uiPanelTimeSettings.BorderColor = SystemColors.InactiveCaption;
            this.uiPanelTimeSettings.BorderThickness = 2;
            this.uiPanelTimeSettings.Children.Add(this.uiLabelTimeSettings);
            this.uiPanelTimeSettings.Children.Add(this.uiLabelTimeFormat);
            this.uiPanelTimeSettings.Children.Add(this.uiLabelTimeSeparator);
            this.uiPanelTimeSettings.Children.Add(this.uiCheckBox24HourTime);
            this.uiPanelTimeSettings.Children.Add(this.uiComboBoxTimeSeparator);
            this.uiPanelTimeSettings.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 40, 82, 0, 0, 340, 142);
            this.uiPanelTimeSettings.Name = "uiPanelTimeSettings";
            this.uiPanelTimeSettings.Padding = new Thickness(2);
            this.uiPanelTimeSettings.RoundedCornerRadius = 5;
            this.uiPanelTimeSettings.TabIndex = 8;
            // 
            // uiLabelTimeSettings
            // 
            this.uiLabelTimeSettings.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            this.uiLabelTimeSettings.Layout = new ElementLayout(HAlignment.Center, VAlignment.Top, 124, 6, 0, 0, 111, 20);
            this.uiLabelTimeSettings.Name = "uiLabelTimeSettings";
            this.uiLabelTimeSettings.TabIndex = 3;
            this.uiLabelTimeSettings.Text = "Time Settings";
            // 
            // uiLabelTimeFormat
            // 
            this.uiLabelTimeFormat.Font = new Font("Tahoma", 12F, FontStyle.Regular);
            this.uiLabelTimeFormat.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 10, 44, 0, 0, 56, 20);
            this.uiLabelTimeFormat.Name = "uiLabelTimeFormat";
            this.uiLabelTimeFormat.TabIndex = 3;
            this.uiLabelTimeFormat.Text = "Format:";
            // 
            // uiLabelTimeSeparator
            // 
            this.uiLabelTimeSeparator.Font = new Font("Tahoma", 12F, FontStyle.Regular);
            this.uiLabelTimeSeparator.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 10, 95, 0, 0, 75, 20);
            this.uiLabelTimeSeparator.Name = "uiLabelTimeSeparator";
            this.uiLabelTimeSeparator.TabIndex = 3;
            this.uiLabelTimeSeparator.Text = "Separator:";
            // 
            // uiCheckBox24HourTime
            // 
            this.uiCheckBox24HourTime.Font = new Font("Tahoma", 12F, FontStyle.Regular);
            this.uiCheckBox24HourTime.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 120, 40, 0, 0, 160, 29);
            this.uiCheckBox24HourTime.Name = "uiCheckBox24HourTime";
            this.uiCheckBox24HourTime.TabIndex = 4;
            this.uiCheckBox24HourTime.Text = "Use 24 Hour Clock";
            // 
            // uiComboBoxTimeSeparator
            // 
            this.uiComboBoxTimeSeparator.BackColor = Color.White;
            this.uiComboBoxTimeSeparator.Font = new Font("Tahoma", 12F, FontStyle.Regular);
            this.uiComboBoxTimeSeparator.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 124, 85, 0, 0, 165, 39);
            this.uiComboBoxTimeSeparator.Name = "uiComboBoxTimeSeparator";
            this.uiComboBoxTimeSeparator.Padding = new Thickness(10, 0, 0, 0);
            this.uiComboBoxTimeSeparator.TabIndex = 1;
            // 
            // uiPanel1
            // 
            this.uiPanel1.BackColor = Color.Gainsboro;
            this.uiPanel1.BorderColor = SystemColors.InactiveCaption;
            this.uiPanel1.BorderThickness = 2;
            this.uiPanel1.Children.Add(this.uiLabelDateSettings);
            this.uiPanel1.Children.Add(this.uiLabelDateFormat);
            this.uiPanel1.Children.Add(this.uiLabelDateSeparator);
            this.uiPanel1.Children.Add(this.uiComboBoxDateFormat);
            this.uiPanel1.Children.Add(this.uiComboBoxDateSeparator);
            this.uiPanel1.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 420, 82, 0, 0, 340, 142);
            this.uiPanel1.Name = "uiPanel1";
            this.uiPanel1.Padding = new Thickness(2);
            this.uiPanel1.RoundedCornerRadius = 5;
            this.uiPanel1.TabIndex = 9;
            // 
            // uiLabelDateSettings
            // 
            this.uiLabelDateSettings.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            this.uiLabelDateSettings.Layout = new ElementLayout(HAlignment.Center, VAlignment.Top, 64, 6, 0, 0, 109, 20);
            this.uiLabelDateSettings.Name = "uiLabelDateSettings";
            this.uiLabelDateSettings.TabIndex = 2;
            this.uiLabelDateSettings.Text = "Date Settings";
            // 
            // uiLabelDateFormat
            // 
            this.uiLabelDateFormat.Font = new Font("Tahoma", 12F, FontStyle.Regular);
            this.uiLabelDateFormat.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 10, 44, 0, 0, 56, 20);
            this.uiLabelDateFormat.Name = "uiLabelDateFormat";
            this.uiLabelDateFormat.TabIndex = 3;
            this.uiLabelDateFormat.Text = "Format:";
            // 
            // uiLabelDateSeparator
            // 
            this.uiLabelDateSeparator.Font = new Font("Tahoma", 12F, FontStyle.Regular);
            this.uiLabelDateSeparator.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 10, 95, 0, 0, 75, 20);
            this.uiLabelDateSeparator.Name = "uiLabelDateSeparator";
            this.uiLabelDateSeparator.TabIndex = 3;
            this.uiLabelDateSeparator.Text = "Separator:";
            // 
            // uiComboBoxDateFormat
            // 
            this.uiComboBoxDateFormat.BackColor = Color.White;
            this.uiComboBoxDateFormat.Font = new Font("Tahoma", 12F, FontStyle.Regular);
            this.uiComboBoxDateFormat.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 120, 34, 0, 0, 165, 39);
            this.uiComboBoxDateFormat.Name = "uiComboBoxDateFormat";
            this.uiComboBoxDateFormat.Padding = new Thickness(10, 0, 0, 0);
            this.uiComboBoxDateFormat.TabIndex = 1;
            // 
            // uiComboBoxDateSeparator
            // 
            this.uiComboBoxDateSeparator.BackColor = Color.White;
            this.uiComboBoxDateSeparator.Font = new Font("Tahoma", 12F, FontStyle.Regular);
            this.uiComboBoxDateSeparator.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 120, 85, 0, 0, 165, 39);
            this.uiComboBoxDateSeparator.Name = "uiComboBoxDateSeparator";
            this.uiComboBoxDateSeparator.Padding = new Thickness(10, 0, 0, 0);
            this.uiComboBoxDateSeparator.TabIndex = 1;
            this.uiComboBoxDateSeparator.SelectedItemChanged += new EventHandler(this.uiComboBoxDateSeparator_SelectedItemChanged);
            // 
            // FormFormatTimeDate
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(800, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FormFormatTimeDate";
            this.Text = "FormFormatTimeDate";
            this.Load += new EventHandler(this.FormFormatTimeDate_Load);
            this.uiElementPanelControl1.ResumeElementLayout(false);
            this.ResumeLayout(false);
        }
    }
}
