/*
 * Lists countdown timers kept in the shared Timers store, six per page, on a borderless,
 * always-on-top form, and plays a looping alarm once the entry at index 0 has expired. AddTimer
 * stores an entry with an absolute end time and starts the one-second timer1. On each tick, a
 * hidden form only checks whether to show itself. A visible form refreshes the clock and the
 * remaining times, and starts the alarm. Activation reloads strings and redraws page 1. The remove
 * buttons and the return button delete entries, silence the alarm and hide the form. The handlers
 * share currentPage, pageCount, language and alarmPlaying.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Seltara;

using Resco.UIElements;
using Resco.UIElements.Controls;

namespace LandeLio
{
    public class FormViewTimers : System.Windows.Forms.Form
    {
        #region Globals
        /// <summary>
        /// Matches the six panel, label and button sets, and ShowItem and the label updaters switch
        /// only on slots 0 to 5, so raising this without adding controls leaves the extra slots
        /// undrawn.
        /// </summary>
        private const int ItemsPerPage = 6;
        /// <summary>
        /// One-based page number; page n covers list indices (n-1)*6 through (n-1)*6+5.
        /// </summary>
        private int currentPage = 1;
        /// <summary>
        /// Recomputed by UpdatePageAdvanceButtons and RemoveClick; the Next handler reads it to
        /// stop at the last page.
        /// </summary>
        private int pageCount;
        /// <summary>
        /// Tracks whether Sound.PlayContinuous has been started, so PlayAlarm calls Sound only when
        /// the requested state differs.
        /// </summary>
        private bool alarmPlaying;
        /// <summary>
        /// Filled on each activation and reused by every tick to format the clock label.
        /// </summary>
        private string timeDateFormatString;

        // for language integration
        private FormMain.OpLang language = FormMain.OperatorLanguage;
        #endregion

        #region Controls
        private System.ComponentModel.IContainer components;
        public UIElementPanelControl uiElementPanelControl1;
        public UIPanel uiPanelItem1;
        public UIPanel uiPanelItem2;
        public UIPanel uiPanelItem3;
        public UIPanel uiPanelItem4;
        public UIPanel uiPanelItem5;
        public UIPanel uiPanelItem6;
        public UILabel uiLabelItem1;
        public UILabel uiLabelItem2;
        public UILabel uiLabelItem3;
        public UILabel uiLabelItem4;
        public UILabel uiLabelItem5;
        public UILabel uiLabelItem6;
        public UIButton uiButtonLang;
        public UISpinButton uiSpinButtonPrevious;
        public UISpinButton uiSpinButtonNext;
        public UIButton uiButtonRemoveItem1;
        public UIButton uiButtonRemoveItem2;
        public UIButton uiButtonRemoveItem3;
        public UIButton uiButtonRemoveItem4;
        public UIButton uiButtonRemoveItem5;
        public UIButton uiButtonRemoveItem6;
        public UIButton uiButtonReturn;
        public UILabel uiLabelFormHeader;
        public System.Windows.Forms.Timer timer1;
        public UILabel uiLabelRemainingItem1;
        public UILabel uiLabelRemainingItem2;
        public UILabel uiLabelRemainingItem3;
        public UILabel uiLabelRemainingItem4;
        public UILabel uiLabelRemainingItem6;
        public UILabel uiLabelRemainingItem5;
        private UILabel uiLabelTime;
        #endregion

        #region Public Methods
        /// <summary>
        /// Styles are applied only after InitializeComponent, because the controls they style are
        /// created there.
        /// </summary>
        public FormViewTimers()
        {
            InitializeComponent();

            // set BackgroundImage - set BEFORE Style Init
            FMStyle.Init(uiElementPanelControl1, FMStyle.FMBackground.Operator);

            // initialize background / button styles from StyleSheetFile
            FMStyle.Init(uiSpinButtonPrevious);
            FMStyle.Init(uiSpinButtonNext);
            FMStyle.Init(uiButtonLang);
            FMStyle.Init(uiButtonReturn);
            FMStyle.Init(uiButtonRemoveItem1);
            FMStyle.Init(uiButtonRemoveItem2);
            FMStyle.Init(uiButtonRemoveItem3);
            FMStyle.Init(uiButtonRemoveItem4);
            FMStyle.Init(uiButtonRemoveItem5);
            FMStyle.Init(uiButtonRemoveItem6);
        }

        /// <summary>
        /// The end time is fixed as the current time plus the duration, e.g. 90 seconds added at
        /// 10:00:00 gives 10:01:30. Enabling timer1 here starts ticks even while the form is
        /// hidden, which lets a hidden form show itself when index 0 expires.
        /// </summary>
        public void AddTimer(string nameLang1, string nameLang2, int timerDurationInSeconds)
        {
            DateTime finalTime = TimeAPI.Now.AddSeconds(timerDurationInSeconds);
            Timers.Add(nameLang1, nameLang2, finalTime);
            timer1.Enabled = true;
        }

        #endregion

        #region Event Handlers

        private void FormViewTimers_Activated(object sender, EventArgs e)
        {
            // refresh language
            language = FormMain.OperatorLanguage;

            // Strings are reloaded before DisplayPage so the timer names come from the restored
            // language.
            LoadStrings();

            // The language toggle is offered only when alternate button names are enabled.
            uiButtonLang.Visible = (UserSettings.AlternateButtonNames == true);

            // always start at page 1
            currentPage = 1;

            DisplayPage(currentPage);

            // Read again on each activation, so a changed date/time setting takes effect the next
            // time the form is shown.
            timeDateFormatString = UserSettings.DateTimeFormatString(UserSettings.TFSMode.WithSeconds);
            uiLabelTime.Text = TimeAPI.Now.ToString(timeDateFormatString);

            if (timer1.Enabled == false)
            {
                timer1.Enabled = true;
            }
        }

        #region Language

        /// <summary>
        /// Toggles only this form's language; FormMain.OperatorLanguage is unchanged, and the next
        /// activation resets to it.
        /// </summary>
        private void uiButtonLang_Click(object sender, UIMouseEventArgs e)
        {
            if (language == FormMain.OpLang.Primary)
            {
                language = FormMain.OpLang.Alternate;
            }
            else
            {
                language = FormMain.OpLang.Primary;
            }

            LoadStrings();
            DisplayPage(currentPage);
        }

        /// <summary>
        /// Sets the header, the six remove buttons and the return button from the chosen language's
        /// strings; timer names are picked per entry in DisplayPage instead.
        /// </summary>
        private void LoadStrings()
        {
            LS.Selector sel;
            if (language == FormMain.OpLang.Primary)
            {
                sel = LS.Selector.Primary;
            }
            else
            {
                sel = LS.Selector.Alternate;
            }

            uiLabelFormHeader.Text = LS.Get(sel, LS.Str.Timers);

            // button text starts identical
            string removeText = LS.Get(sel, LS.Str.Remove);
            uiButtonRemoveItem1.Text = removeText;
            uiButtonRemoveItem2.Text = removeText;
            uiButtonRemoveItem3.Text = removeText;
            uiButtonRemoveItem4.Text = removeText;
            uiButtonRemoveItem5.Text = removeText;
            uiButtonRemoveItem6.Text = removeText;

            uiButtonReturn.Text = LS.Get(sel, LS.Str.Return);
        }

        #endregion

        /// <summary>
        /// Redraws one page in full: visibility, names, remaining times and paging buttons. With 8
        /// entries, page 2 starts at index 6, so slots 0 and 1 show indices 6 and 7 and slots 2 to
        /// 5 are hidden.
        /// </summary>
        private void DisplayPage(int pageNumber)
        {
            // determine if elements are visible and format correctly
            int i = 0;
            int startIndex = (pageNumber - 1) * ItemsPerPage;
            for (i = 0; i < ItemsPerPage; i++)
            {
                if (startIndex < Timers.Count)
                {
                    ShowItem(i, true);

                    // set language
                    string timerName;
                    if (language == FormMain.OpLang.Primary)
                    {
                        // Name index 0 is the primary-language name given to AddTimer; index 1 is
                        // the alternate one.
                        timerName = Timers.GetTimerName(startIndex, 0);
                    }
                    else
                    {
                        timerName = Timers.GetTimerName(startIndex, 1);
                    }

                    UpdateTimerLabel(i, timerName);
                    UpdateTimeRemainingLabel(i, Timers.GetTimeRemaining(startIndex));
                    startIndex++;
                }
                else
                {
                    ShowItem(i, false);
                }
            }

            UpdatePageAdvanceButtons();
        }

        /// <summary>
        /// Slot numbers outside 0 to 5 match no case and are ignored.
        /// </summary>
        private void ShowItem(int item, bool visible)
        {
            switch (item)
            {
                case 0: uiPanelItem1.Visible = visible; break;
                case 1: uiPanelItem2.Visible = visible; break;
                case 2: uiPanelItem3.Visible = visible; break;
                case 3: uiPanelItem4.Visible = visible; break;
                case 4: uiPanelItem5.Visible = visible; break;
                case 5: uiPanelItem6.Visible = visible; break;
            }
        }

        private void UpdateTimerLabel(int item, string value)
        {
            switch (item)
            {
                case 0:
                    uiLabelItem1.Text = value;
                    uiLabelItem1.Refresh();
                    break;
                case 1:
                    uiLabelItem2.Text = value;
                    uiLabelItem2.Refresh();
                    break;
                case 2:
                    uiLabelItem3.Text = value;
                    uiLabelItem3.Refresh();
                    break;
                case 3:
                    uiLabelItem4.Text = value;
                    uiLabelItem4.Refresh();
                    break;
                case 4:
                    uiLabelItem5.Text = value;
                    uiLabelItem5.Refresh();
                    break;
                case 5:
                    uiLabelItem6.Text = value;
                    uiLabelItem6.Refresh();
                    break;
            }
        }

        /// <summary>
        /// Each slot's text is built by FormatTimeSpan and refreshed at once, so the change is
        /// redrawn before the handler returns.
        /// </summary>
        private void UpdateTimeRemainingLabel(int item, TimeSpan timeRemaining)
        {
            switch (item)
            {
                case 0:
                    uiLabelRemainingItem1.Text = FormatTimeSpan(timeRemaining);
                    uiLabelRemainingItem1.Refresh();
                    break;
                case 1:
                    uiLabelRemainingItem2.Text = FormatTimeSpan(timeRemaining);
                    uiLabelRemainingItem2.Refresh();
                    break;
                case 2:
                    uiLabelRemainingItem3.Text = FormatTimeSpan(timeRemaining);
                    uiLabelRemainingItem3.Refresh();
                    break;
                case 3:
                    uiLabelRemainingItem4.Text = FormatTimeSpan(timeRemaining);
                    uiLabelRemainingItem4.Refresh();
                    break;
                case 4:
                    uiLabelRemainingItem5.Text = FormatTimeSpan(timeRemaining);
                    uiLabelRemainingItem5.Refresh();
                    break;
                case 5:
                    uiLabelRemainingItem6.Text = FormatTimeSpan(timeRemaining);
                    uiLabelRemainingItem6.Refresh();
                    break;
            }
        }

        private void UpdatePageAdvanceButtons()
        {
            // Uses integer division that truncates toward zero. 0 entries gives (-1/6)+1 = 1, 6
            // entries gives 1, and 7 entries gives 2, so there is always at least one page.
            pageCount = ((Timers.Count - 1) / ItemsPerPage) + 1;
            uiSpinButtonPrevious.Visible = (pageCount > 1);
            uiSpinButtonNext.Visible = (pageCount > 1);
            // The spin buttons are visible only with more than one page, and each is disabled at
            // its end of the range.
            uiSpinButtonPrevious.Enabled = (currentPage > 1);
            uiSpinButtonNext.Enabled = (currentPage < pageCount);
            uiSpinButtonPrevious.Refresh();
            uiSpinButtonNext.Refresh();
        }

        /// <summary>
        /// The guard keeps currentPage at 1 or more even if a spin event arrives while already on
        /// the first page.
        /// </summary>
        private void uiSpinButtonPrevious_SpinChanged(object sender, UISpinChangedEventArgs e)
        {
            if (currentPage > 1)
            {
                currentPage -= 1;
                DisplayPage(currentPage);
            }
        }

        private void uiSpinButtonNext_SpinChanged(object sender, UISpinChangedEventArgs e)
        {
            if (currentPage < pageCount)
            {
                currentPage += 1;
                DisplayPage(currentPage);
            }
        }

        /// <summary>
        /// timer1 is disabled while the tick runs and enabled again at the end, so a slow redraw or
        /// a shown dialog cannot stack ticks.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // stop the timer while this tick is handled
            timer1.Enabled = false;

            // While the form is hidden, only index 0 is checked. The clock, labels and alarm wait
            // until a tick finds the form visible.
            if (Visible == false)
            {
                // if form is hidden, just check if any timers expired
                if (true == Timers.TimerExpired(0))
                {
                    Show();
                }
            }
            else
            {
                // once a second updates
                uiLabelTime.Text = TimeAPI.Now.ToString(timeDateFormatString);

                // With no entries there is nothing to refresh or alarm on, so only the clock
                // changes.
                if (Timers.Count > 0)
                {
                    // if shown, and first timer not exceeded, update remaining time.
                    if (false == Timers.TimerExpired(0))
                    {
                        UpdateDisplayedTimers(currentPage);
                    }
                    else
                    {
                        // first timer has expired.
                        if (currentPage != 1)
                        {
                            // Jumps back to page 1 so the expired entry at index 0 is in view.
                            // DisplayPage is needed here because names and visibility change with
                            // the page.
                            currentPage = 1;
                            DisplayPage(currentPage);
                        }
                        else
                        {
                            UpdateDisplayedTimers(currentPage);
                        }

                        // Called on every tick while index 0 stays expired; alarmPlaying keeps
                        // this from restarting the sound.
                        PlayAlarm(true);
                    }
                }
            }

            // set next iteration
            timer1.Enabled = true;
        }

        /// <summary>
        /// Updates only the remaining-time labels, not names or visibility, so it relies on the
        /// page layout set by the last DisplayPage.
        /// </summary>
        private void UpdateDisplayedTimers(int pageNumber)
        {
            int i = 0;
            int startIndex = (pageNumber - 1) * ItemsPerPage;
            for (i = 0; i < ItemsPerPage; i++)
            {
                if (startIndex >= Timers.Count)
                {   // skip non-existant items
                    break;
                }

                UpdateTimeRemainingLabel(i, Timers.GetTimeRemaining(startIndex));
                startIndex++;
            }
        }

        /// <summary>
        /// The clicked button's Tag holds its slot, 0 to 5, which is turned into a list index. For
        /// example, slot 3 on page 2 gives 6+3 = 9.
        /// </summary>
        private void RemoveClick(object sender, UIMouseEventArgs e)
        {
            timer1.Enabled = false;

            UIButton uiButtonClicked = (UIButton)sender;

            // get ABSOLUTE index in timer list
            int removeIndex = Convert.ToInt32(uiButtonClicked.Tag);
            int itemIndex = (((currentPage - 1) * ItemsPerPage) + removeIndex);

            // delete desired
            Timers.Delete(itemIndex); ;

            // stop alarming if all timers stop.
            if (Timers.Count == 0 || false == Timers.TimerExpired(0))
            {
                // The alarm stops only when no entry is left or index 0 is not expired, so
                // deleting one expired entry keeps it sounding if the next one has also expired.
                PlayAlarm(false);
            }

            // hide and return if list empty. This is ok, since if any timers
            // are bought here, it Show()s first.
            if (Timers.Count == 0)
            {
                // Returns with timer1 still disabled; AddTimer or the next activation enables it
                // again.
                Hide();
                return;
            }

            // item was successfully deleted
            // if this was the last item on the current page, move back a page
            pageCount = ((Timers.Count - 1) / ItemsPerPage) + 1;
            // If the deletion emptied the last page, the form steps back one page. With 7 entries
            // on page 2, deleting index 6 leaves 6 entries and 1 page, so currentPage becomes 1.
            if (currentPage > pageCount && currentPage > 1)
            {
                currentPage -= 1;
            }

            DisplayPage(currentPage);
            timer1.Enabled = true;
        }

        /// <summary>
        /// Silences the alarm, deletes every expired entry and always hides the form, even when
        /// entries remain.
        /// </summary>
        private void uiButtonReturn_Click(object sender, UIMouseEventArgs e)
        {
            timer1.Enabled = false;
            PlayAlarm(false);
            
            //delete timers that need deleting since last check
            // remove from end to front (could expire during loop)
            for (int count = (Timers.Count - 1); count >= 0; count--)
            {
                // Walking from the end means a deletion never shifts an index the loop has yet to
                // check.
                if (true == Timers.TimerExpired(count))
                {
                    Timers.Delete(count);
                }
            }

            Hide();
            // reenable timer on return if timers remain
            if (Timers.Count > 0)
            {
                // The tick resumes only when entries remain, so a hidden form with an empty list
                // does not tick.
                timer1.Enabled = true;
            }
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Uses the Hours component rather than TotalHours, so whole days are dropped. With ':' as
        /// the separator, 1 day 2 h 3 min 4 s shows as 02:03:04.
        /// </summary>
        string FormatTimeSpan(TimeSpan timeSpan)
        {
            return String.Format("{0:00}{1}{2:00}{3}{4:00}", 
                timeSpan.Hours, UserSettings.TimeSeparatorChar(),
                timeSpan.Minutes, UserSettings.TimeSeparatorChar(),
                timeSpan.Seconds);
        }

        private void PlayAlarm(bool soundAlarm)
        {
            // only change status when necessary
            if (soundAlarm && !alarmPlaying)
            {
                // The looping sound file is read from the configuration folder and plays until
                // Sound.Silence is called.
                Sound.PlayContinuous(FormMain.ConfigFolder + "\\timer_beep.wav");
                alarmPlaying = true;
            }
            else if (!soundAlarm && alarmPlaying)
            {
                Sound.Silence();
                alarmPlaying = false;
            }
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Disposes the designer's component container, if one was created, before the base form's
        /// own cleanup.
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
        /// The remove buttons' Tag values "0" to "5" are what RemoveClick reads as slot numbers,
        /// and timer1's 1000 ms interval sets the once-a-second refresh.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormViewTimers));
            this.uiElementPanelControl1 = new UIElementPanelControl();
            this.uiPanelItem1 = new UIPanel();
            this.uiLabelItem1 = new UILabel();
            this.uiLabelRemainingItem1 = new UILabel();
            this.uiButtonRemoveItem1 = new UIButton();
            this.uiPanelItem2 = new UIPanel();
            this.uiLabelItem2 = new UILabel();
            this.uiLabelRemainingItem2 = new UILabel();
            this.uiButtonRemoveItem2 = new UIButton();
            this.uiPanelItem3 = new UIPanel();
            this.uiLabelItem3 = new UILabel();
            this.uiLabelRemainingItem3 = new UILabel();
            this.uiButtonRemoveItem3 = new UIButton();
            this.uiPanelItem4 = new UIPanel();
            this.uiLabelItem4 = new UILabel();
            this.uiLabelRemainingItem4 = new UILabel();
            this.uiButtonRemoveItem4 = new UIButton();
            this.uiPanelItem5 = new UIPanel();
            this.uiLabelItem5 = new UILabel();
            this.uiLabelRemainingItem5 = new UILabel();
            this.uiButtonRemoveItem5 = new UIButton();
            this.uiPanelItem6 = new UIPanel();
            this.uiLabelItem6 = new UILabel();
            this.uiLabelRemainingItem6 = new UILabel();
            this.uiButtonRemoveItem6 = new UIButton();
            this.uiButtonLang = new UIButton();
            this.uiSpinButtonPrevious = new UISpinButton();
            this.uiSpinButtonNext = new UISpinButton();
            this.uiButtonReturn = new UIButton();
            this.uiLabelFormHeader = new UILabel();
            this.uiLabelTime = new UILabel();
            this.timer1 = new System.Windows.Forms.Timer();
            this.uiElementPanelControl1.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControl1
            // 
            this.uiElementPanelControl1.Children.Add(this.uiPanelItem1);
            this.uiElementPanelControl1.Children.Add(this.uiPanelItem2);
            this.uiElementPanelControl1.Children.Add(this.uiPanelItem3);
            this.uiElementPanelControl1.Children.Add(this.uiPanelItem4);
            this.uiElementPanelControl1.Children.Add(this.uiPanelItem5);
            this.uiElementPanelControl1.Children.Add(this.uiPanelItem6);
            this.uiElementPanelControl1.Children.Add(this.uiButtonLang);
            this.uiElementPanelControl1.Children.Add(this.uiSpinButtonPrevious);
            this.uiElementPanelControl1.Children.Add(this.uiSpinButtonNext);
            this.uiElementPanelControl1.Children.Add(this.uiButtonReturn);
            this.uiElementPanelControl1.Children.Add(this.uiLabelFormHeader);
            this.uiElementPanelControl1.Children.Add(this.uiLabelTime);
            this.uiElementPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiElementPanelControl1.Name = "uiElementPanelControl1";
            this.uiElementPanelControl1.Size = new System.Drawing.Size(800, 480);
            this.uiElementPanelControl1.Tag = "4";
            // 
            // uiPanelItem1
            // 
            this.uiPanelItem1.Children.Add(this.uiLabelItem1);
            this.uiPanelItem1.Children.Add(this.uiLabelRemainingItem1);
            this.uiPanelItem1.Children.Add(this.uiButtonRemoveItem1);
            this.uiPanelItem1.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 95, 95, 0, 0, 609, 35);
            this.uiPanelItem1.Name = "uiPanelItem1";
            this.uiPanelItem1.TabIndex = 31;
            // 
            // uiLabelItem1
            // 
            this.uiLabelItem1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiLabelItem1.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 5, 7, 0, 0, 47, 20);
            this.uiLabelItem1.Name = "uiLabelItem1";
            this.uiLabelItem1.TabIndex = 24;
            this.uiLabelItem1.Text = "Item 1";
            // 
            // uiLabelRemainingItem1
            // 
            this.uiLabelRemainingItem1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiLabelRemainingItem1.Layout = new ElementLayout(HAlignment.Center, VAlignment.Top, 261, 7, 0, 0, 127, 20);
            this.uiLabelRemainingItem1.Name = "uiLabelRemainingItem1";
            this.uiLabelRemainingItem1.TabIndex = 24;
            this.uiLabelRemainingItem1.Text = "Item 1 Remaining";
            // 
            // uiButtonRemoveItem1
            // 
            this.uiButtonRemoveItem1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonRemoveItem1.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 500, 1, 0, 0, 104, 33);
            this.uiButtonRemoveItem1.Name = "uiButtonRemoveItem1";
            this.uiButtonRemoveItem1.TabIndex = 6;
            this.uiButtonRemoveItem1.Tag = "0";
            this.uiButtonRemoveItem1.Text = "Remove";
            this.uiButtonRemoveItem1.Click += new UIMouseEventHandler(this.RemoveClick);
            // 
            // uiPanelItem2
            // 
            this.uiPanelItem2.Children.Add(this.uiLabelItem2);
            this.uiPanelItem2.Children.Add(this.uiLabelRemainingItem2);
            this.uiPanelItem2.Children.Add(this.uiButtonRemoveItem2);
            this.uiPanelItem2.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 95, 145, 0, 0, 609, 35);
            this.uiPanelItem2.Name = "uiPanelItem2";
            this.uiPanelItem2.TabIndex = 31;
            // 
            // uiLabelItem2
            // 
            this.uiLabelItem2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiLabelItem2.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 5, 7, 0, 0, 47, 20);
            this.uiLabelItem2.Name = "uiLabelItem2";
            this.uiLabelItem2.TabIndex = 25;
            this.uiLabelItem2.Text = "Item 2";
            // 
            // uiLabelRemainingItem2
            // 
            this.uiLabelRemainingItem2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiLabelRemainingItem2.Layout = new ElementLayout(HAlignment.Center, VAlignment.Top, 261, 7, 0, 0, 127, 20);
            this.uiLabelRemainingItem2.Name = "uiLabelRemainingItem2";
            this.uiLabelRemainingItem2.TabIndex = 25;
            this.uiLabelRemainingItem2.Text = "Item 2 Remaining";
            // 
            // uiButtonRemoveItem2
            // 
            this.uiButtonRemoveItem2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonRemoveItem2.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 500, 1, 0, 0, 104, 33);
            this.uiButtonRemoveItem2.Name = "uiButtonRemoveItem2";
            this.uiButtonRemoveItem2.TabIndex = 6;
            this.uiButtonRemoveItem2.Tag = "1";
            this.uiButtonRemoveItem2.Text = "Remove";
            this.uiButtonRemoveItem2.Click += new UIMouseEventHandler(this.RemoveClick);
            // 
            // uiPanelItem3
            // 
            this.uiPanelItem3.Children.Add(this.uiLabelItem3);
            this.uiPanelItem3.Children.Add(this.uiLabelRemainingItem3);
            this.uiPanelItem3.Children.Add(this.uiButtonRemoveItem3);
            this.uiPanelItem3.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 95, 195, 0, 0, 609, 35);
            this.uiPanelItem3.Name = "uiPanelItem3";
            this.uiPanelItem3.TabIndex = 31;
            // 
            // uiLabelItem3
            // 
            this.uiLabelItem3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiLabelItem3.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 5, 7, 0, 0, 47, 20);
            this.uiLabelItem3.Name = "uiLabelItem3";
            this.uiLabelItem3.TabIndex = 25;
            this.uiLabelItem3.Text = "Item 3";
            // 
            // uiLabelRemainingItem3
            // 
            this.uiLabelRemainingItem3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiLabelRemainingItem3.Layout = new ElementLayout(HAlignment.Center, VAlignment.Top, 261, 7, 0, 0, 127, 20);
            this.uiLabelRemainingItem3.Name = "uiLabelRemainingItem3";
            this.uiLabelRemainingItem3.TabIndex = 25;
            this.uiLabelRemainingItem3.Text = "Item 3 Remaining";
            // 
            // uiButtonRemoveItem3
            // 
            this.uiButtonRemoveItem3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonRemoveItem3.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 500, 1, 0, 0, 104, 33);
            this.uiButtonRemoveItem3.Name = "uiButtonRemoveItem3";
            this.uiButtonRemoveItem3.TabIndex = 6;
            this.uiButtonRemoveItem3.Tag = "2";
            this.uiButtonRemoveItem3.Text = "Remove";
            this.uiButtonRemoveItem3.Click += new UIMouseEventHandler(this.RemoveClick);
            // 
            // uiPanelItem4
            // 
            this.uiPanelItem4.Children.Add(this.uiLabelItem4);
            this.uiPanelItem4.Children.Add(this.uiLabelRemainingItem4);
            this.uiPanelItem4.Children.Add(this.uiButtonRemoveItem4);
            this.uiPanelItem4.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 95, 245, 0, 0, 609, 35);
            this.uiPanelItem4.Name = "uiPanelItem4";
            this.uiPanelItem4.TabIndex = 31;
            // 
            // uiLabelItem4
            // 
            this.uiLabelItem4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiLabelItem4.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 5, 7, 0, 0, 47, 20);
            this.uiLabelItem4.Name = "uiLabelItem4";
            this.uiLabelItem4.TabIndex = 25;
            this.uiLabelItem4.Text = "Item 4";
            // 
            // uiLabelRemainingItem4
            // 
            this.uiLabelRemainingItem4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiLabelRemainingItem4.Layout = new ElementLayout(HAlignment.Center, VAlignment.Top, 261, 7, 0, 0, 127, 20);
            this.uiLabelRemainingItem4.Name = "uiLabelRemainingItem4";
            this.uiLabelRemainingItem4.TabIndex = 25;
            this.uiLabelRemainingItem4.Text = "Item 4 Remaining";
            // 
            // uiButtonRemoveItem4
            // 
            this.uiButtonRemoveItem4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonRemoveItem4.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 500, 1, 0, 0, 104, 33);
            this.uiButtonRemoveItem4.Name = "uiButtonRemoveItem4";
            this.uiButtonRemoveItem4.TabIndex = 6;
            this.uiButtonRemoveItem4.Tag = "3";
            this.uiButtonRemoveItem4.Text = "Remove";
            this.uiButtonRemoveItem4.Click += new UIMouseEventHandler(this.RemoveClick);
            // 
            // uiPanelItem5
            // 
            this.uiPanelItem5.Children.Add(this.uiLabelItem5);
            this.uiPanelItem5.Children.Add(this.uiLabelRemainingItem5);
            this.uiPanelItem5.Children.Add(this.uiButtonRemoveItem5);
            this.uiPanelItem5.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 95, 295, 0, 0, 609, 35);
            this.uiPanelItem5.Name = "uiPanelItem5";
            this.uiPanelItem5.TabIndex = 31;
            // 
            // uiLabelItem5
            // 
            this.uiLabelItem5.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiLabelItem5.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 5, 7, 0, 0, 47, 20);
            this.uiLabelItem5.Name = "uiLabelItem5";
            this.uiLabelItem5.TabIndex = 25;
            this.uiLabelItem5.Text = "Item 5";
            // 
            // uiLabelRemainingItem5
            // 
            this.uiLabelRemainingItem5.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiLabelRemainingItem5.Layout = new ElementLayout(HAlignment.Center, VAlignment.Top, 261, 7, 0, 0, 127, 20);
            this.uiLabelRemainingItem5.Name = "uiLabelRemainingItem5";
            this.uiLabelRemainingItem5.TabIndex = 25;
            this.uiLabelRemainingItem5.Text = "Item 5 Remaining";
            // 
            // uiButtonRemoveItem5
            // 
            this.uiButtonRemoveItem5.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonRemoveItem5.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 500, 1, 0, 0, 104, 33);
            this.uiButtonRemoveItem5.Name = "uiButtonRemoveItem5";
            this.uiButtonRemoveItem5.TabIndex = 6;
            this.uiButtonRemoveItem5.Tag = "4";
            this.uiButtonRemoveItem5.Text = "Remove";
            this.uiButtonRemoveItem5.Click += new UIMouseEventHandler(this.RemoveClick);
            // 
            // uiPanelItem6
            // 
            this.uiPanelItem6.Children.Add(this.uiLabelItem6);
            this.uiPanelItem6.Children.Add(this.uiLabelRemainingItem6);
            this.uiPanelItem6.Children.Add(this.uiButtonRemoveItem6);
            this.uiPanelItem6.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 95, 345, 0, 0, 609, 35);
            this.uiPanelItem6.Name = "uiPanelItem6";
            this.uiPanelItem6.TabIndex = 31;
            // 
            // uiLabelItem6
            // 
            this.uiLabelItem6.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiLabelItem6.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 5, 7, 0, 0, 47, 20);
            this.uiLabelItem6.Name = "uiLabelItem6";
            this.uiLabelItem6.TabIndex = 25;
            this.uiLabelItem6.Text = "Item 6";
            // 
            // uiLabelRemainingItem6
            // 
            this.uiLabelRemainingItem6.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiLabelRemainingItem6.Layout = new ElementLayout(HAlignment.Center, VAlignment.Top, 261, 7, 0, 0, 127, 20);
            this.uiLabelRemainingItem6.Name = "uiLabelRemainingItem6";
            this.uiLabelRemainingItem6.TabIndex = 25;
            this.uiLabelRemainingItem6.Text = "Item 6 Remaining";
            // 
            // uiButtonRemoveItem6
            // 
            this.uiButtonRemoveItem6.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonRemoveItem6.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 500, 1, 0, 0, 104, 33);
            this.uiButtonRemoveItem6.Name = "uiButtonRemoveItem6";
            this.uiButtonRemoveItem6.TabIndex = 6;
            this.uiButtonRemoveItem6.Tag = "5";
            this.uiButtonRemoveItem6.Text = "Remove";
            this.uiButtonRemoveItem6.Click += new UIMouseEventHandler(this.RemoveClick);
            // 
            // uiButtonLang
            // 
            this.uiButtonLang.Image = ((System.Drawing.Image)(resources.GetObject("uiButtonLang.Image")));
            this.uiButtonLang.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.uiButtonLang.IsFocusable = false;
            this.uiButtonLang.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 726, 22, 0, 0, 55, 45);
            this.uiButtonLang.Name = "uiButtonLang";
            this.uiButtonLang.PressedImage.Image = ((System.Drawing.Image)(resources.GetObject("uiButtonLang.PressedImage.Image")));
            this.uiButtonLang.TabIndex = 1;
            this.uiButtonLang.Click += new UIMouseEventHandler(this.uiButtonLang_Click);
            // 
            // uiSpinButtonPrevious
            // 
            this.uiSpinButtonPrevious.AdornmentSize = 24;
            this.uiSpinButtonPrevious.AdornmentType = AdornmentType.ArrowLeft;
            this.uiSpinButtonPrevious.Enabled = false;
            this.uiSpinButtonPrevious.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 20, 95, 0, 0, 45, 284);
            this.uiSpinButtonPrevious.Name = "uiSpinButtonPrevious";
            this.uiSpinButtonPrevious.TabIndex = 2;
            this.uiSpinButtonPrevious.Text = "uiSpinButton1";
            this.uiSpinButtonPrevious.SpinChanged += new UISpinChangedEventHandler(this.uiSpinButtonPrevious_SpinChanged);
            // 
            // uiSpinButtonNext
            // 
            this.uiSpinButtonNext.AdornmentSize = 24;
            this.uiSpinButtonNext.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 736, 95, 0, 0, 45, 284);
            this.uiSpinButtonNext.Name = "uiSpinButtonNext";
            this.uiSpinButtonNext.TabIndex = 3;
            this.uiSpinButtonNext.Text = "uiSpinButton2";
            this.uiSpinButtonNext.SpinChanged += new UISpinChangedEventHandler(this.uiSpinButtonNext_SpinChanged);
            // 
            // uiButtonReturn
            // 
            this.uiButtonReturn.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonReturn.IsFocusable = false;
            this.uiButtonReturn.Layout = new ElementLayout(HAlignment.Center, VAlignment.Top, 380, 412, 0, 0, 125, 45);
            this.uiButtonReturn.Name = "uiButtonReturn";
            this.uiButtonReturn.TabIndex = 2;
            this.uiButtonReturn.Text = "Return";
            this.uiButtonReturn.Click += new UIMouseEventHandler(this.uiButtonReturn_Click);
            // 
            // uiLabelFormHeader
            // 
            this.uiLabelFormHeader.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular);
            this.uiLabelFormHeader.Layout = new ElementLayout(HAlignment.Center, VAlignment.Top, 285, 15, 0, 0, 80, 33);
            this.uiLabelFormHeader.Name = "uiLabelFormHeader";
            this.uiLabelFormHeader.TabIndex = 7;
            this.uiLabelFormHeader.Text = "Timers";
            // 
            // uiLabelTime
            // 
            this.uiLabelTime.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.uiLabelTime.Layout = new ElementLayout(HAlignment.Center, VAlignment.Top, 339, 50, 0, 0, 123, 17);
            this.uiLabelTime.Name = "uiLabelTime";
            this.uiLabelTime.TabIndex = 9;
            this.uiLabelTime.Text = "12:00 AM   01/04/13";
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FormViewTimers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(800, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormViewTimers";
            this.Text = "FormViewTimers";
            this.TopMost = true;
            this.Activated += new System.EventHandler(this.FormViewTimers_Activated);
            this.uiElementPanelControl1.ResumeElementLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

    }
}
