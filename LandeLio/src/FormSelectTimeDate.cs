/*
 * Edits a DateTime through one row per part of the user's date and time format strings, each row
 * holding a minus button, the part's value and a plus button. The caller sets Value and the
 * display flags before showing the form. Load builds the rows with AddParts, keeping parts and
 * valueLabels aligned by index, and it starts a one-second timer when live update or the current
 * clock is wanted. A spin button's tag picks the part and the direction, Step rebuilds value with
 * that part wrapped, and UpdateDisplay refreshes every label from value. OK and Cancel stop the
 * timer and set FMDialogResult according to the form mode before closing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Resco.UIElements;
using Resco.UIElements.Controls;
using Seltara;

namespace LandeLio
{
    /// <summary>
    /// Time and date editor. Each part of the user's date and time format gets a + and - button.
    /// The caller sets Value before showing the form and reads Value after OK (or Next).
    /// </summary>
    public class FormSelectTimeDate : Form
    {
        /// <summary>
        /// Each format letter maps to one of these parts; any letter that PartOf does not list
        /// becomes AmPm.
        /// </summary>
        private enum Part { Year, Month, Day, Hour, Minute, Second, AmPm }

        private System.ComponentModel.IContainer components = null;
        private UIElementPanelControl uiElementPanelControl1;
        private UILabel uiLabelFormHeader;
        private UILabel uiLabelValue;
        private UILabel uiLabelCurrentTime;
        private UIButton uiButtonOK;
        private UIButton uiButtonCancel;
        private System.Windows.Forms.Timer timer1;

        private DateTime value;
        /// <summary>
        /// Difference between the caller's Value and the clock at load, so a live value keeps
        /// running from where the caller set it.
        /// </summary>
        private TimeSpan liveOffset;
        /// <summary>
        /// True when the time format contains 'h'; the hour then shows as 1 to 12 and steps within
        /// its own half of the day.
        /// </summary>
        private bool twelveHour;
        /// <summary>
        /// Format of the summary line under the rows: the date format alone, or the date and time
        /// formats joined by two spaces.
        /// </summary>
        private string displayFormat;
        /// <summary>
        /// parts[i] and valueLabels[i] belong to the same row, and a spin tag of plus or minus (i +
        /// 1) refers to that row.
        /// </summary>
        private List<Part> parts = new List<Part>();
        private List<UILabel> valueLabels = new List<UILabel>();

        public DateTime Value
        {
            get { return this.value; }
            set { this.value = value; }
        }
        public bool ShowSeconds { get; set; }
        public bool ShowDateOnly { get; set; }
        /// <summary>
        /// The shown value keeps running with the clock until the user changes a part.
        /// </summary>
        public bool LiveUpdate { get; set; }
        public bool ShowCurrentTime { get; set; }
        public string Header
        {
            set { uiLabelFormHeader.Text = value; }
        }
        public FMFormMode FMFormMode { get; set; }
        public FMDialogResult FMDialogResult { get; set; }
        /// <summary>
        /// Set by the first spin change and never cleared, which stops live update from overwriting
        /// the edit.
        /// </summary>
        public bool TimeDateModified { get; private set; }

        public FormSelectTimeDate()
        {
            InitializeComponent();
            FMFormMode = FMFormMode.Normal;
            // Stays Cancel unless the OK handler changes it.
            FMDialogResult = FMDialogResult.Cancel;
            ShowSeconds = true;
            // The value starts at the current time, which applies when the caller does not set
            // Value.
            this.value = TimeAPI.Now;
            FMStyle.Init(uiButtonCancel);
            FMStyle.Init(uiButtonOK);
            FMStyle.InitSpinLabel(uiLabelValue);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.uiElementPanelControl1 = new UIElementPanelControl();
            this.uiLabelFormHeader = new UILabel();
            this.uiLabelValue = new UILabel();
            this.uiLabelCurrentTime = new UILabel();
            this.uiButtonOK = new UIButton();
            this.uiButtonCancel = new UIButton();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.uiElementPanelControl1.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControl1
            // 
            this.uiElementPanelControl1.Children.Add(this.uiLabelFormHeader);
            this.uiElementPanelControl1.Children.Add(this.uiLabelValue);
            this.uiElementPanelControl1.Children.Add(this.uiLabelCurrentTime);
            this.uiElementPanelControl1.Children.Add(this.uiButtonOK);
            this.uiElementPanelControl1.Children.Add(this.uiButtonCancel);
            this.uiElementPanelControl1.Dock = DockStyle.Fill;
            this.uiElementPanelControl1.Name = "uiElementPanelControl1";
            this.uiElementPanelControl1.Size = new Size(800, 480);
            // 
            // uiLabelFormHeader
            // 
            this.uiLabelFormHeader.Font = new Font("Tahoma", 18F, FontStyle.Regular);
            this.uiLabelFormHeader.Layout = new ElementLayout(HAlignment.Center, VAlignment.Top, 325, 15, 0, 0, 395, 29);
            this.uiLabelFormHeader.Name = "uiLabelFormHeader";
            this.uiLabelFormHeader.Text = "Dev: Set Header Value Before Calling";
            // 
            // uiLabelValue
            // 
            this.uiLabelValue.AutoSize = false;
            this.uiLabelValue.Font = new Font("Tahoma", 14F, FontStyle.Bold);
            this.uiLabelValue.Layout = new ElementLayout(HAlignment.Center, VAlignment.Top, 150, 345, 0, 0, 500, 40);
            this.uiLabelValue.Name = "uiLabelValue";
            this.uiLabelValue.TextAlignment = Resco.Drawing.Alignment.MiddleCenter;
            // 
            // uiLabelCurrentTime
            // 
            this.uiLabelCurrentTime.AutoSize = false;
            this.uiLabelCurrentTime.Font = new Font("Tahoma", 12F, FontStyle.Regular);
            this.uiLabelCurrentTime.Layout = new ElementLayout(HAlignment.Center, VAlignment.Top, 200, 55, 0, 0, 400, 20);
            this.uiLabelCurrentTime.TextAlignment = Resco.Drawing.Alignment.MiddleCenter;
            this.uiLabelCurrentTime.Name = "uiLabelCurrentTime";
            this.uiLabelCurrentTime.Visible = false;
            // 
            // uiButtonOK
            // 
            this.uiButtonOK.Font = new Font("Tahoma", 12F, FontStyle.Regular);
            this.uiButtonOK.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 450, 412, 0, 0, 125, 45);
            this.uiButtonOK.Name = "uiButtonOK";
            this.uiButtonOK.Text = "OK";
            this.uiButtonOK.Click += new UIMouseEventHandler(this.uiButtonOK_Click);
            // 
            // uiButtonCancel
            // 
            this.uiButtonCancel.Font = new Font("Tahoma", 12F, FontStyle.Regular);
            this.uiButtonCancel.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 225, 412, 0, 0, 125, 45);
            this.uiButtonCancel.Name = "uiButtonCancel";
            this.uiButtonCancel.Text = "Cancel";
            this.uiButtonCancel.Click += new UIMouseEventHandler(this.uiButtonCancel_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // FormSelectTimeDate
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(800, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FormSelectTimeDate";
            this.Text = "FormSelectTimeDate";
            this.Load += new EventHandler(this.FormSelectTimeDate_Load);
            this.uiElementPanelControl1.ResumeElementLayout(false);
            this.ResumeLayout(false);
        }

        private void FormSelectTimeDate_Load(object sender, EventArgs e)
        {
            if (FMFormMode == FMFormMode.Wizard)
            {
                FMStyle.Init(uiElementPanelControl1, FMStyle.FMBackground.Wizard);
                uiButtonCancel.Text = LS.Get(LS.Str.Back);
                uiButtonOK.Text = LS.Get(LS.Str.Next);
            }
            else
            {
                FMStyle.Init(uiElementPanelControl1, FMStyle.FMBackground.Manager);
                uiButtonCancel.Text = LS.Get(LS.Str.Cancel);
                uiButtonOK.Text = LS.Get(LS.Str.OK);
            }

            // One row per part, in the order of the user's format strings, e.g. "dd-MM-yy" and
            // "h:mm:ss tt": the date in the left column, the time in the right one.
            string timeFormat = UserSettings.TimeFormatString(ShowSeconds ? UserSettings.TFSMode.WithSeconds : UserSettings.TFSMode.WithoutSeconds);
            // An 'h' anywhere in the time format, as in "h:mm:ss tt", turns on 12-hour display and
            // stepping; "HH:mm" keeps 24-hour.
            twelveHour = timeFormat.IndexOf('h') >= 0;
            if (ShowDateOnly)
            {
                // For date only, a single column is placed at x 257, instead of the date at 80 and
                // the time at 435.
                AddParts(UserSettings.DateFormatString(), 257);
                displayFormat = UserSettings.DateFormatString();
            }
            else
            {
                AddParts(UserSettings.DateFormatString(), 80);
                AddParts(timeFormat, 435);
                displayFormat = UserSettings.DateFormatString() + "  " + timeFormat;
            }

            // With the default value this offset is about zero, so live update follows the clock.
            liveOffset = this.value - TimeAPI.Now;
            uiLabelCurrentTime.Visible = ShowCurrentTime;
            UpdateDisplay();
            // The timer runs only when something needs refreshing every second.
            timer1.Enabled = LiveUpdate || ShowCurrentTime;
        }

        private void AddParts(string format, int x)
        {
            int y = 100;
            for (int i = 0; i < format.Length; i++)
            {
                // Only the first letter of each run makes a row, and separators are skipped:
                // "dd-MM-yy" gives Day, Month, Year, and "h:mm:ss tt" gives Hour, Minute, Second,
                // AmPm.
                if (!Char.IsLetter(format[i]) || (i > 0 && format[i] == format[i - 1])) continue;
                Part part = PartOf(format[i]);
                // The index is taken before the Add, so it equals the new row's position in both
                // parts and valueLabels.
                int index = parts.Count;
                parts.Add(part);

                UILabel caption = new UILabel();
                caption.AutoSize = false;
                caption.Font = new Font("Tahoma", 12F, FontStyle.Regular);
                // In each row the caption is at x, the minus at x+95, the 70-wide value at x+155
                // and the plus at x+225; rows are 60 apart starting at y 100.
                caption.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, x, y + 12, 0, 0, 90, 20);
                caption.Text = Caption(part);
                uiElementPanelControl1.Children.Add(caption);

                UILabel valueLabel = new UILabel();
                valueLabel.AutoSize = false;
                valueLabel.Font = new Font("Tahoma", 14F, FontStyle.Bold);
                valueLabel.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, x + 155, y, 0, 0, 70, 45);
                valueLabel.TextAlignment = Resco.Drawing.Alignment.MiddleCenter;
                FMStyle.InitSpinLabel(valueLabel);
                uiElementPanelControl1.Children.Add(valueLabel);
                valueLabels.Add(valueLabel);

                // Tags are offset by one so that row 0 still carries a sign: its buttons get -1
                // and +1.
                uiElementPanelControl1.Children.Add(NewSpin(-(index + 1), x + 95, y));
                uiElementPanelControl1.Children.Add(NewSpin(index + 1, x + 225, y));
                y += 60;
            }
        }

        private static Part PartOf(char c)
        {
            switch (c)
            {
                case 'y': return Part.Year;
                case 'M': return Part.Month;
                case 'd': return Part.Day;
                case 'h':
                case 'H': return Part.Hour;
                case 'm': return Part.Minute;
                case 's': return Part.Second;
                default: return Part.AmPm;
            }
        }

        /// <summary>
        /// Tag is the part number plus one, negative for the minus button.
        /// </summary>
        private UISpinButton NewSpin(int tag, int x, int y)
        {
            UISpinButton spin = new UISpinButton();
            FMStyle.Init(spin);
            spin.AdornmentSize = 14;
            // Only the minus button sets an adornment type; the plus keeps the control's default.
            if (tag < 0)
            {
                spin.AdornmentType = AdornmentType.Minus;
                spin.RoundedCornerStyles = Resco.Drawing.RoundedCornerStyles.Left;
            }
            else
            {
                spin.RoundedCornerStyles = Resco.Drawing.RoundedCornerStyles.Right;
            }
            spin.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, x, y, 0, 0, 60, 45);
            spin.Tag = tag;
            spin.SpinChanged += new UISpinChangedEventHandler(this.uiSpinButton_SpinChanged);
            return spin;
        }

        private static string Caption(Part part)
        {
            switch (part)
            {
                case Part.Year: return LS.Get(LS.Str.Year);
                case Part.Month: return LS.Get(LS.Str.Month);
                case Part.Day: return LS.Get(LS.Str.Day);
                case Part.Hour: return LS.Get(LS.Str.Hour);
                case Part.Minute: return LS.Get(LS.Str.Minutes);
                case Part.Second: return LS.Get(LS.Str.Seconds);
                default: return LS.Get(LS.Str.AM) + "/" + LS.Get(LS.Str.PM);
            }
        }

        private void UpdateDisplay()
        {
            for (int i = 0; i < parts.Count; i++)
            {
                string s;
                switch (parts[i])
                {
                    // Each part shows a fixed two-digit pattern whatever letter count the user's
                    // format uses, except the 12-hour hour.
                    case Part.Year: s = value.ToString("yy"); break;
                    case Part.Month: s = value.ToString("MM"); break;
                    case Part.Day: s = value.ToString("dd"); break;
                    // "%h" is the single-letter custom specifier, so 13:00 shows 1 in 12-hour mode
                    // and 13 with "HH".
                    case Part.Hour: s = twelveHour ? value.ToString("%h") : value.ToString("HH"); break;
                    case Part.Minute: s = value.ToString("mm"); break;
                    case Part.Second: s = value.ToString("ss"); break;
                    // AM for hours 0 to 11, PM for 12 to 23.
                    default: s = LS.Get(value.Hour < 12 ? LS.Str.AM : LS.Str.PM); break;
                }
                // Text is assigned only when it differs, because the timer calls this every
                // second.
                if (valueLabels[i].Text != s) valueLabels[i].Text = s;
            }
            // The day name is LS.Str.Sunday offset by DayOfWeek, where Sunday is 0, so the seven
            // day strings must follow Sunday in week order.
            string shown = LS.Get(LS.Str.Sunday + (int)value.DayOfWeek) + "  " + value.ToString(displayFormat);
            if (uiLabelValue.Text != shown) uiLabelValue.Text = shown;
            if (ShowCurrentTime)
            {
                uiLabelCurrentTime.Text = TimeAPI.Now.ToString(UserSettings.DateTimeFormatString(UserSettings.TFSMode.WithSeconds));
            }
        }

        private void uiSpinButton_SpinChanged(object sender, UISpinChangedEventArgs e)
        {
            int tag = (int)((UIRectangle)sender).Tag;
            // Tag -3 steps parts[2] by -1, and tag 3 steps it by +1.
            Step(parts[Math.Abs(tag) - 1], Math.Sign(tag));
            TimeDateModified = true;
            UpdateDisplay();
        }

        /// <summary>
        /// Steps one part and wraps it within its range, leaving the other parts as they are.
        /// </summary>
        private void Step(Part part, int delta)
        {
            // Every field is read first so that only the chosen one changes in the rebuilt
            // DateTime.
            int year = value.Year, month = value.Month, day = value.Day;
            int hour = value.Hour, minute = value.Minute, second = value.Second;
            switch (part)
            {
                // Year is clamped to 2000 through 2099 rather than wrapped.
                case Part.Year: year = Math.Max(2000, Math.Min(2099, year + delta)); break;
                // Adding 12 before the modulo keeps the result positive: January minus one gives
                // (0 - 1 + 12) % 12 + 1 = 12.
                case Part.Month: month = (month - 1 + delta + 12) % 12 + 1; break;
                case Part.Day:
                    int days = DateTime.DaysInMonth(year, month);
                    // Wraps within the current month's length; for example, day 1 minus one in a
                    // 30-day month gives 30.
                    day = (day - 1 + delta + days) % days + 1;
                    break;
                case Part.Hour:
                    // 12-hour mode keeps the half of the day: 11 plus one gives (11 / 12) * 12 +
                    // (11 + 1 + 12) % 12 = 0, so it stays AM. 24-hour mode wraps 23 to 0.
                    hour = twelveHour ? (hour / 12) * 12 + (hour % 12 + delta + 12) % 12 : (hour + delta + 24) % 24;
                    break;
                case Part.Minute: minute = (minute + delta + 60) % 60; break;
                case Part.Second: second = (second + delta + 60) % 60; break;
                // AmPm moves twelve hours: 9 becomes 21 and 21 becomes 9.
                default: hour = (hour + 12) % 24; break;
            }
            // A month or year change can leave the day past the month's end, so 31 January stepped
            // to February becomes 28 or 29 before the constructor sees it.
            day = Math.Min(day, DateTime.DaysInMonth(year, month));
            // The rebuilt value drops milliseconds and has DateTimeKind.Unspecified.
            value = new DateTime(year, month, day, hour, minute, second);
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            if (LiveUpdate && !TimeDateModified)
            {
                // The live value is the clock plus the load-time offset; it stops following the
                // clock once the user edits a part.
                value = TimeAPI.Now + liveOffset;
            }
            UpdateDisplay();
        }

        private void uiButtonOK_Click(object sender, UIMouseEventArgs e)
        {
            // The timer stops first, so value stays as the caller will read it.
            timer1.Enabled = false;
            // Wizard mode reports Next and normal mode reports OK; DialogResult is set as well for
            // callers that use ShowDialog's return value.
            FMDialogResult = (FMFormMode == FMFormMode.Wizard) ? FMDialogResult.Next : FMDialogResult.OK;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void uiButtonCancel_Click(object sender, UIMouseEventArgs e)
        {
            timer1.Enabled = false;
            FMDialogResult = (FMFormMode == FMFormMode.Wizard) ? FMDialogResult.Previous : FMDialogResult.Cancel;
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
