/*
 * Shows and edits the device's network time settings kept under one registry key in
 * HKEY_LOCAL_MACHINE: an auto-sync flag, a list of server names and a refresh interval. On Load,
 * LoadInternetTimeInformation copies the stored values into the initial fields and into the
 * controls. On OK, SaveInternetTimeSettings reads the controls back and writes only the values
 * that differ from those fields. The interval is stored in milliseconds but shown as a small
 * number plus a unit label. SetUpdateInterval and GetUpdateInterval convert between the two forms,
 * and the up/down handlers step the number and switch units at the boundaries. Server entries are
 * typed on a keyboard dialog, and Cancel closes without writing anything.
 */
namespace LandeLio
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using Microsoft.Win32;
    using Resco.UIElements;

    /// <summary>
    /// A borderless modal form. The two buttons set DialogResult to OK or Cancel before closing,
    /// and SettingsChanged reports whether anything was written.
    /// </summary>
    public class FormNetworkTime : Form
    {
        /// <summary>
        /// This path is opened under HKEY_LOCAL_MACHINE, read-only on load and writable on save.
        /// </summary>
        private const string regHKLMKeyTimeSvc = @"Services\TIMESVC";
        /// <summary>
        /// AutoUpdate is read and written as an int. Any nonzero value on load counts as enabled,
        /// but only 0 or 1 is ever written back.
        /// </summary>
        private const string regValAutoUpdate = "AutoUpdate";
        /// <summary>
        /// This is a string array, read with a string[] cast and written back from the list view's
        /// data.
        /// </summary>
        private const string regValServer = "server";
        /// <summary>
        /// The refresh interval in milliseconds. A stored 0 is treated on load as unset.
        /// </summary>
        private const string regValRefresh = "refresh";

        /// <summary>
        /// These are the values as read at load time. Save compares against them to decide what to
        /// write. If the key is missing they stay 0, 0 and an empty array, but Save also returns
        /// early in that case.
        /// </summary>
        private int initialAutoUpdate;
        private int initialRefresh;
        private string[] initialServerList = new string[0];

        private bool settingsChanged;
        /// <summary>
        /// This is true only if OK wrote at least one changed registry value.
        /// </summary>
        public bool SettingsChanged{get{return settingsChanged;}}

        private System.ComponentModel.IContainer components;
        private Resco.UIElements.UILabel uiLabelFormHeader;
        private Resco.UIElements.Controls.UIElementPanelControl uiElementPanelControl1;
        private Resco.UIElements.UICheckBox uiCheckBoxNetworkUpdate;
        private Resco.UIElements.UIButton uiButtonCancel;
        private Resco.UIElements.UIButton uiButtonOK;
        private Resco.UIElements.UIPanel uiPanelTimeServers;
        private Resco.UIElements.UILabel uiLabelNetworkTimeServers;
        private Resco.UIElements.UIButton uiButtonAdd;
        private Resco.UIElements.UIButton uiButtonEdit;
        private Resco.UIElements.UIButton uiButtonRemove;
        private Resco.UIElements.UIListView uiListViewTimeServers;
        private Resco.UIElements.UIPanel uiPanelUpdateInterval;
        private Resco.UIElements.UILabel uiLabelUpdateInterval;
        private Resco.UIElements.UIButton uiButtonUpdateIntervalUp;
        public Resco.UIElements.UITextBox txtUpdateInterval;
        private Resco.UIElements.UIButton uiButtonUpdateIntervalDown;
        private Resco.UIElements.UILabel lblIntervalUnits;

        public FormNetworkTime()
        {
            InitializeComponent();

            FMStyle.Init(this.uiElementPanelControl1);
            FMStyle.Init(this.uiCheckBoxNetworkUpdate);

            FMStyle.Init(this.uiButtonAdd);
            FMStyle.Init(this.uiButtonEdit);
            FMStyle.Init(this.uiButtonRemove);

            FMStyle.Init(this.uiButtonUpdateIntervalUp);
            FMStyle.Init(this.uiButtonUpdateIntervalDown);

            FMStyle.Init(this.uiButtonCancel);
            FMStyle.Init(this.uiButtonOK);

            // These localized strings replace the designer texts. lblIntervalUnits is not set here
            // and keeps its designer text until SetUpdateInterval runs.
            uiLabelFormHeader.Text = LS.Get(LS.Str.NetworkTimeSettings);
            uiCheckBoxNetworkUpdate.Text = LS.Get(LS.Str.AutoSyncWithANetworkTimeServer);
            uiLabelNetworkTimeServers.Text = LS.Get(LS.Str.NetworkTimeServers);
            uiButtonAdd.Text = LS.Get(LS.Str.Add);
            uiButtonEdit.Text = LS.Get(LS.Str.Edit);
            uiButtonRemove.Text = LS.Get(LS.Str.Remove);
            uiLabelUpdateInterval.Text = LS.Get(LS.Str.UpdateInterval);
            uiButtonCancel.Text = LS.Get(LS.Str.Cancel);
            uiButtonOK.Text = LS.Get(LS.Str.OK);
        }

        /// <summary>
        /// Styling comes first, then the registry load that fills the interval text and unit. The
        /// 5-minute floor check and the panel enabling both depend on the values that load
        /// produced, so they must come after it.
        /// </summary>
        private void FormNetworkTime_Load(object sender, EventArgs e)
        {
            this.uiPanelTimeServers.BorderColor = FMStyle.ButtonBorderColor;
            this.uiPanelTimeServers.BackgroundGradient = FMStyle.ButtonBackgroundGradient;

            this.uiPanelUpdateInterval.BorderColor = FMStyle.ButtonBorderColor;
            this.uiPanelUpdateInterval.BackgroundGradient = FMStyle.ButtonBackgroundGradient;

            // Only vertical scrolling is allowed. The selected row is drawn bold on blue so the
            // target of Edit and Remove is visible.
            uiListViewTimeServers.AllowedScrollDirection = ScrollDirection.Vertical;
            uiListViewTimeServers.ScrollBarsMode = ScrollBarsMode.Flat;
            uiListViewTimeServers.ScrollBarsVisibility = ScrollBars.Vertical;
            uiListViewTimeServers.VerticalScrollBarSize = 18;
            uiListViewTimeServers.DataTemplate.Font = new System.Drawing.Font("Tahoma", 10, System.Drawing.FontStyle.Regular);
            uiListViewTimeServers.SelectedDataTemplate.Font = new System.Drawing.Font("Tahoma", 10, System.Drawing.FontStyle.Bold);
            uiListViewTimeServers.DataTemplate.Padding = new Thickness(13);
            uiListViewTimeServers.SelectedDataTemplate.Padding = new Thickness(13);
            uiListViewTimeServers.SelectedDataTemplate.BackColor = System.Drawing.Color.Blue;
            

            // If the registry key is missing, the controls keep their designer defaults: unchecked
            // box, empty list, empty interval text and the Second(s) label.
            LoadInternetTimeInformation();

            // Special case: If the time server interval is in minutes, we want the minimum to be 5 minutes
            int interval;
            // TryParse leaves 0 on bad text, which also counts as at or below the floor here.
            int.TryParse(txtUpdateInterval.Text, out interval);
            // For example, a stored 300000 shows as 5 minutes, so the down button starts disabled.
            // A stored 7200000 shows as 2 hours, so it stays enabled.
            if (lblIntervalUnits.Text == LS.Get(LS.Str.Minute_s) && interval <= 5)
                uiButtonUpdateIntervalDown.Enabled = false;

            // This is set explicitly because assigning Checked = false to an already unchecked box
            // raises no CheckedChanged.
            this.uiPanelTimeServers.Enabled = uiCheckBoxNetworkUpdate.Checked;
            this.uiPanelUpdateInterval.Enabled = uiCheckBoxNetworkUpdate.Checked;
        }

        /// <summary>
        /// Appends a typed server name to the list view. The registry is not touched until OK.
        /// </summary>
        private void uiButtonAdd_Click(object sender, UIMouseEventArgs e)
        {
            // Entry is capped at 100 characters, and the keyboard layout is chosen for URL-style
            // input.
            FormKeyboard kb = new FormKeyboard();
            kb.UseManagerBackgroundGradient = true;
            kb.MaxLen = 100;
            kb.Header = LS.Get(LS.Str.EnterTimeServerNameOrAddress);
            kb.IsURLForm = true;
            kb.Layout = LS.DetermineKeyboardLayout(true);
            kb.ShowDialog();

            // Any result other than OK leaves the list unchanged.
            if (kb.DialogResult == DialogResult.OK)
            {
                List<string> serverList = new List<string>();
                // StringData can be null before the first server is added.
                if (uiListViewTimeServers.StringData != null && uiListViewTimeServers.StringData.Length > 0)
                {
                    serverList.AddRange(uiListViewTimeServers.StringData);
                }

                // There is no duplicate or empty-text check, so the entry is appended exactly as
                // typed.
                serverList.Add(kb.Value);

                uiListViewTimeServers.StringData = serverList.ToArray();
            }

            // The dialog is disposed only after its Value has been read.
            kb.Dispose();

        }

        /// <summary>
        /// Replaces the selected entry with edited text, using the same keyboard dialog as Add.
        /// </summary>
        private void uiButtonEdit_Click(object sender, UIMouseEventArgs e)
        {
            if (uiListViewTimeServers.SelectedItem == null || uiListViewTimeServers.SelectedIndex < 0)
                return;

            if (uiListViewTimeServers.StringData == null || uiListViewTimeServers.StringData.Length == 0)
                return;

            FormKeyboard kb = new FormKeyboard();
            kb.UseManagerBackgroundGradient = true;
            kb.MaxLen = 100;
            kb.Header = LS.Get(LS.Str.EditTimeServerNameOrAddress);
            // The keyboard is prefilled with the current entry, which is then replaced at the same
            // index.
            kb.Value = uiListViewTimeServers.SelectedItem.ToString();
            kb.IsURLForm = true;
            kb.Layout = LS.DetermineKeyboardLayout(true);
            kb.ShowDialog();

            if (kb.DialogResult == DialogResult.OK)
            {
                // The whole array is rebuilt from a list and reassigned, as Add and Remove also
                // do.
                List<string> serverList = new List<string>(uiListViewTimeServers.StringData);
                // SelectedIndex was checked to be non-negative above.
                serverList[uiListViewTimeServers.SelectedIndex] = kb.Value;
                uiListViewTimeServers.StringData = serverList.ToArray();
            }

            kb.Dispose();
        }

        /// <summary>
        /// Deletes the selected entry. The registry value is only removed on save, if the list ends
        /// up empty.
        /// </summary>
        private void uiButtonRemove_Click(object sender, UIMouseEventArgs e)
        {
            if (uiListViewTimeServers.SelectedIndex < 0)
                return;

            if (uiListViewTimeServers.StringData == null || uiListViewTimeServers.StringData.Length == 0)
                return;

            // The list data is replaced as a whole array rather than being changed in place.
            List<string> serverList = new List<string>(uiListViewTimeServers.StringData);
            serverList.RemoveAt(uiListViewTimeServers.SelectedIndex);
            uiListViewTimeServers.StringData = serverList.ToArray();

        }

        private void uiButtonCancel_Click(object sender, UIMouseEventArgs e)
        {
            // Nothing has been written to the registry yet, so cancelling discards every edit.
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }

        private void uiButtonOK_Click(object sender, UIMouseEventArgs e)
        {
            // Settings are saved before the result is set. OK is still returned when the key is
            // missing and nothing was written.
            SaveInternetTimeSettings();

            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Opens the key read-only, records the initial values and pushes them into the checkbox,
        /// the list and the interval display.
        /// </summary>
        private void LoadInternetTimeInformation()
        {
            RegistryKey regTimeSvcKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(regHKLMKeyTimeSvc);

            // If the key doesn't exist on this device, then bail (leave default values in dialog)
            if (regTimeSvcKey == null)
            {
                return;
            }

            // If a value is missing, the defaults of 0 and an empty array leave the box unchecked
            // and the list empty.
            initialAutoUpdate = (int)regTimeSvcKey.GetValue(regValAutoUpdate, 0);
            initialRefresh = (int)regTimeSvcKey.GetValue(regValRefresh, 0);
            initialServerList = (string[])regTimeSvcKey.GetValue(regValServer, new string[0]);

            // Any nonzero value checks the box. For example, a stored 2 shows as checked, and
            // saving then writes 1, because 1 differs from 2.
            if (initialAutoUpdate == 0)
            {
                uiCheckBoxNetworkUpdate.Checked = false;
            }
            else
            {
                uiCheckBoxNetworkUpdate.Checked = true;
            }

            uiListViewTimeServers.StringData = initialServerList;

            // The 2-hour default affects only the display. initialRefresh stays 0, so a later save
            // writes 7200000.
            int refresh = initialRefresh;
            if (refresh == 0)
                refresh = 7200000;  // A reasonable default (2 hours)

            SetUpdateInterval(refresh);

            regTimeSvcKey.Close();
        }

        /// <summary>
        /// Opens the key for writing and reconciles each of the three values against the initial
        /// snapshot. The controls are read even if their panels are disabled.
        /// </summary>
        private void SaveInternetTimeSettings()
        {
            RegistryKey regTimeSvcKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(regHKLMKeyTimeSvc, true);
            
            // If the key doesn't exist on this device, then bail
            if (regTimeSvcKey == null)
            {
                return;
            }

            // Unchecked is written as 0 and checked as 1, before the empty-list rule below can
            // force it back to 0.
            int newAutoUpdate = this.uiCheckBoxNetworkUpdate.Checked ? 1 : 0;
            int newRefresh = GetUpdateInterval();
            string[] newServerList = uiListViewTimeServers.StringData;

            // These are just quasi-boolean values, to make the code a little easier to read
            bool blankInitialServers = (initialServerList == null || initialServerList.Length == 0);
            bool blankNewServers = (newServerList == null || newServerList.Length == 0);

            // Special case: If there are no servers in the list we should disable the Auto Update
            if (newAutoUpdate == 1)
            {
                // For example, a checked box with no servers writes 0. If 0 was already stored,
                // nothing is written.
                if (blankNewServers)
                    newAutoUpdate = 0;
            }

            // Each value is written only if it differs from what was read at load. SettingsChanged
            // becomes true only when at least one write happens.
            if (newAutoUpdate != initialAutoUpdate)
            {
                regTimeSvcKey.SetValue(regValAutoUpdate, newAutoUpdate);
                settingsChanged = true;
            }

            // Special case: If the update interval is zero, then the code reverts to 
            // an internal refresh value (which can be a long time, like every 30 hours).
            // Instead, we want to override and set it to 5 minutes.
            if (newRefresh < 300000)
            {
                    // Anything below 300000 ms is raised to it. For example, a loaded 60000 shows
                    // as 1 minute and saves as 300000, and 30 under the Second(s) label becomes
                    // 30000 and then 300000.
                    newRefresh = 300000;
            }

            // initialRefresh stays 0 when the value was absent, so in that case the interval is
            // always written.
            if (newRefresh != initialRefresh)
            {
                regTimeSvcKey.SetValue(regValRefresh, newRefresh);
                settingsChanged = true;
            }

            // An empty list deletes the value instead of writing an empty array. If nothing was
            // stored before, nothing happens.
            if (blankNewServers)
            {
                if (!blankInitialServers)
                {
                    // Passing false means no exception is thrown if the value is already gone.
                    regTimeSvcKey.DeleteValue(regValServer, false);
                    settingsChanged = true;
                }
            }
            else
            {
                // This is an element-by-element, order-sensitive comparison, so reordering or
                // editing a single entry rewrites the whole list.
                if (!Enumerable.SequenceEqual(newServerList, initialServerList))
                {
                    // This writes the same array held in newServerList.
                    regTimeSvcKey.SetValue(regValServer, uiListViewTimeServers.StringData);
                    settingsChanged = true;
                }
            }
  
            regTimeSvcKey.Close();
        }

        /// <summary>
        /// int.Parse throws on empty or non-numeric text. The text box is read-only and not
        /// hit-testable, so its text comes only from SetUpdateInterval and the up/down handlers.
        /// For example, 2 under Hour(s) gives 2 × 3600 × 1000 = 7200000.
        /// </summary>
        int GetUpdateInterval()
        {
            // This is the reverse of SetUpdateInterval, giving milliseconds. For example, 5
            // minutes is 5 × 60 × 1000 = 300000. If the unit label still reads Second(s), the
            // number is only multiplied by 1000.
            int interval = int.Parse(txtUpdateInterval.Text);
            if(lblIntervalUnits.Text == LS.Get(LS.Str.Minute_s))
            {
                interval *= 60;
            }
            else if (lblIntervalUnits.Text == LS.Get(LS.Str.Hour_s))
            {
                interval *= 3600;
            }

            interval *= 1000;
            return interval;
        }

        /// <summary>
        /// Converts stored milliseconds into a whole number and a unit label, and always chooses
        /// Minute(s) or Hour(s). Values below 60000 give 0 minutes; for example, 30000 becomes 30
        /// seconds and then 0 minutes.
        /// </summary>
        void SetUpdateInterval(int  value)
        {
            // The stored value is in milliseconds; dividing by 1000 gives seconds, and integer
            // division truncates. For example, 7200000 becomes 7200 seconds and then 2 hours,
            // while 90000 becomes 90 seconds and then 1 minute.
            value /= 1000;

            // Anything under one hour is shown in minutes, and anything else in whole hours. This
            // means 5400000 (90 minutes) is shown as 1 hour.
            if (value < 3600)
            {
                value /= 60;
                lblIntervalUnits.Text = LS.Get(LS.Str.Minute_s);
            }
            else
            {
                value /= 3600;
                lblIntervalUnits.Text = LS.Get(LS.Str.Hour_s);
            }

            txtUpdateInterval.Text = value.ToString();
        }

        /// <summary>
        /// Unchecking only disables the two panels. Their contents are kept, and Save still reads
        /// them.
        /// </summary>
        private void uiCheckBoxNetworkUpdate_CheckedChanged(object sender, EventArgs e)
        {
            this.uiPanelTimeServers.Enabled = uiCheckBoxNetworkUpdate.Checked;
            this.uiPanelUpdateInterval.Enabled = uiCheckBoxNetworkUpdate.Checked;
        }

        /// <summary>
        /// Increments the displayed number. 59 seconds or 59 minutes roll over to 1 of the next
        /// unit, and hours have no upper limit here.
        /// </summary>
        private void uiButtonUpdateIntervalUp_Click(object sender, UIMouseEventArgs e)
        {
            int interval;
            int.TryParse(txtUpdateInterval.Text, out interval);
            // TryParse leaves 0 on bad text, so the step then starts from 1.
            interval++;

            // Second(s) is only the designer default, since SetUpdateInterval always chooses
            // minutes or hours.
            if (lblIntervalUnits.Text == LS.Get(LS.Str.Second_s))
            {
                // Seconds go to Minutes
                if (interval > 59)
                {
                    interval = 1;
                    lblIntervalUnits.Text = LS.Get(LS.Str.Minute_s);
                }
            }
            else if (lblIntervalUnits.Text == LS.Get(LS.Str.Minute_s))
            {
                // Minutes go to Hours
                if (interval > 59)
                {
                    // For example, 59 minutes plus one gives 60, which becomes 1 hour, because 60
                    // minutes equals 1 hour.
                    interval = 1;
                    lblIntervalUnits.Text = LS.Get(LS.Str.Hour_s);
                }
            }

            txtUpdateInterval.Text = interval.ToString();

            // This re-enables the down button once minutes rise above the 5-minute floor. An up
            // step from 59 minutes lands on 1 hour.
            if (lblIntervalUnits.Text == LS.Get(LS.Str.Minute_s) && interval > 5)
                uiButtonUpdateIntervalDown.Enabled = true;
        }

        /// <summary>
        /// Decrements the displayed number. Only the step below 1 hour changes the unit, to 59
        /// minutes. Down is re-enabled only by the up handler.
        /// </summary>
        private void uiButtonUpdateIntervalDown_Click(object sender, UIMouseEventArgs e)
        {
            int interval;
            int.TryParse(txtUpdateInterval.Text, out interval);
            interval--;

            // Going below 1 hour switches to 59 minutes. Other units just decrement, so only the
            // 5-minute floor, enforced by disabling this button, stops them.
            if (lblIntervalUnits.Text == LS.Get(LS.Str.Hour_s))
            {
                // Hours to Minutes
                if (interval <= 0)
                {
                    // For example, 1 hour minus one gives 0, which becomes 59 minutes, the value
                    // just below an hour.
                    interval = 59;
                    lblIntervalUnits.Text = LS.Get(LS.Str.Minute_s);
                }
            }

            txtUpdateInterval.Text = interval.ToString();

            // Special case: minutes have a floor of 5 minutes
            if (lblIntervalUnits.Text == LS.Get(LS.Str.Minute_s) && interval <= 5)
                uiButtonUpdateIntervalDown.Enabled = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed 800×480 layout. The units label starts as Second(s), and the interval
        /// text box is read-only and ignores touches, so only the +/- buttons and the load step
        /// change it.
        /// </summary>
        private void InitializeComponent()
        {
            this.uiLabelFormHeader = new Resco.UIElements.UILabel();
            this.uiElementPanelControl1 = new Resco.UIElements.Controls.UIElementPanelControl();
            this.uiCheckBoxNetworkUpdate = new Resco.UIElements.UICheckBox();
            this.uiButtonCancel = new Resco.UIElements.UIButton();
            this.uiButtonOK = new Resco.UIElements.UIButton();
            this.uiPanelTimeServers = new Resco.UIElements.UIPanel();
            this.uiLabelNetworkTimeServers = new Resco.UIElements.UILabel();
            this.uiButtonAdd = new Resco.UIElements.UIButton();
            this.uiButtonEdit = new Resco.UIElements.UIButton();
            this.uiButtonRemove = new Resco.UIElements.UIButton();
            this.uiListViewTimeServers = new Resco.UIElements.UIListView();
            this.uiPanelUpdateInterval = new Resco.UIElements.UIPanel();
            this.uiLabelUpdateInterval = new Resco.UIElements.UILabel();
            this.uiButtonUpdateIntervalUp = new Resco.UIElements.UIButton();
            this.txtUpdateInterval = new Resco.UIElements.UITextBox();
            this.uiButtonUpdateIntervalDown = new Resco.UIElements.UIButton();
            this.lblIntervalUnits = new Resco.UIElements.UILabel();
            this.uiElementPanelControl1.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // uiLabelFormHeader
            // 
            this.uiLabelFormHeader.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
            this.uiLabelFormHeader.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Center, Resco.UIElements.VAlignment.Top, 265, 15, 0, 0, 241, 29);
            this.uiLabelFormHeader.Name = "uiLabelFormHeader";
            this.uiLabelFormHeader.Text = "Network Time Settings";
            // 
            // uiElementPanelControl1
            // 
            this.uiElementPanelControl1.Children.Add(this.uiLabelFormHeader);
            this.uiElementPanelControl1.Children.Add(this.uiCheckBoxNetworkUpdate);
            this.uiElementPanelControl1.Children.Add(this.uiButtonCancel);
            this.uiElementPanelControl1.Children.Add(this.uiButtonOK);
            this.uiElementPanelControl1.Children.Add(this.uiPanelTimeServers);
            this.uiElementPanelControl1.Children.Add(this.uiPanelUpdateInterval);
            this.uiElementPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiElementPanelControl1.Name = "uiElementPanelControl1";
            this.uiElementPanelControl1.Size = new System.Drawing.Size(800, 480);
            // 
            // uiCheckBoxNetworkUpdate
            // 
            this.uiCheckBoxNetworkUpdate.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiCheckBoxNetworkUpdate.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Center, Resco.UIElements.VAlignment.Top, 92, 82, 0, 0, 301, 29);
            this.uiCheckBoxNetworkUpdate.Name = "uiCheckBoxNetworkUpdate";
            this.uiCheckBoxNetworkUpdate.TabIndex = 14;
            this.uiCheckBoxNetworkUpdate.Text = "Auto sync with a Network Time Server";
            this.uiCheckBoxNetworkUpdate.CheckedChanged += new System.EventHandler(this.uiCheckBoxNetworkUpdate_CheckedChanged);
            // 
            // uiButtonCancel
            // 
            this.uiButtonCancel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonCancel.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 225, 412, 0, 0, 125, 45);
            this.uiButtonCancel.Name = "uiButtonCancel";
            this.uiButtonCancel.TabIndex = 2;
            this.uiButtonCancel.Text = "Cancel";
            this.uiButtonCancel.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonCancel_Click);
            // 
            // uiButtonOK
            // 
            this.uiButtonOK.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonOK.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 450, 412, 0, 0, 125, 45);
            this.uiButtonOK.Name = "uiButtonOK";
            this.uiButtonOK.TabIndex = 15;
            this.uiButtonOK.Text = "OK";
            this.uiButtonOK.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonOK_Click);
            // 
            // uiPanelTimeServers
            // 
            this.uiPanelTimeServers.BorderThickness = 2;
            this.uiPanelTimeServers.Children.Add(this.uiLabelNetworkTimeServers);
            this.uiPanelTimeServers.Children.Add(this.uiButtonAdd);
            this.uiPanelTimeServers.Children.Add(this.uiButtonEdit);
            this.uiPanelTimeServers.Children.Add(this.uiButtonRemove);
            this.uiPanelTimeServers.Children.Add(this.uiListViewTimeServers);
            this.uiPanelTimeServers.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 90, 139, 0, 0, 382, 243);
            this.uiPanelTimeServers.Name = "uiPanelTimeServers";
            this.uiPanelTimeServers.Padding = new Resco.UIElements.Thickness(1);
            this.uiPanelTimeServers.RoundedCornerRadius = 5;
            this.uiPanelTimeServers.TabIndex = 16;
            // 
            // uiLabelNetworkTimeServers
            // 
            this.uiLabelNetworkTimeServers.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.uiLabelNetworkTimeServers.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Center, Resco.UIElements.VAlignment.Top, 27, 18, 0, 0, 179, 20);
            this.uiLabelNetworkTimeServers.Name = "uiLabelNetworkTimeServers";
            this.uiLabelNetworkTimeServers.TabIndex = 1;
            this.uiLabelNetworkTimeServers.Text = "Network Time Servers";
            // 
            // uiButtonAdd
            // 
            this.uiButtonAdd.BackColor = System.Drawing.Color.White;
            this.uiButtonAdd.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonAdd.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 277, 53, 0, 0, 80, 40);
            this.uiButtonAdd.Name = "uiButtonAdd";
            this.uiButtonAdd.TabIndex = 2;
            this.uiButtonAdd.Text = "Add";
            this.uiButtonAdd.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonAdd_Click);
            // 
            // uiButtonEdit
            // 
            this.uiButtonEdit.BackColor = System.Drawing.Color.White;
            this.uiButtonEdit.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonEdit.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 277, 115, 0, 0, 80, 40);
            this.uiButtonEdit.Name = "uiButtonEdit";
            this.uiButtonEdit.TabIndex = 3;
            this.uiButtonEdit.Text = "Edit";
            this.uiButtonEdit.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonEdit_Click);
            // 
            // uiButtonRemove
            // 
            this.uiButtonRemove.BackColor = System.Drawing.Color.White;
            this.uiButtonRemove.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonRemove.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 277, 177, 0, 0, 80, 40);
            this.uiButtonRemove.Name = "uiButtonRemove";
            this.uiButtonRemove.TabIndex = 4;
            this.uiButtonRemove.Text = "Remove";
            this.uiButtonRemove.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonRemove_Click);
            // 
            // uiListViewTimeServers
            // 
            this.uiListViewTimeServers.DisabledBackground.BorderColor = System.Drawing.SystemColors.InactiveBorder;
            this.uiListViewTimeServers.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.uiListViewTimeServers.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 27, 53, 0, 0, 231, 164);
            this.uiListViewTimeServers.Name = "uiListViewTimeServers";
            this.uiListViewTimeServers.TabIndex = 5;
            // 
            // uiPanelUpdateInterval
            // 
            this.uiPanelUpdateInterval.BorderThickness = 2;
            this.uiPanelUpdateInterval.Children.Add(this.uiLabelUpdateInterval);
            this.uiPanelUpdateInterval.Children.Add(this.uiButtonUpdateIntervalUp);
            this.uiPanelUpdateInterval.Children.Add(this.txtUpdateInterval);
            this.uiPanelUpdateInterval.Children.Add(this.uiButtonUpdateIntervalDown);
            this.uiPanelUpdateInterval.Children.Add(this.lblIntervalUnits);
            this.uiPanelUpdateInterval.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 507, 139, 0, 0, 202, 243);
            this.uiPanelUpdateInterval.Name = "uiPanelUpdateInterval";
            this.uiPanelUpdateInterval.Padding = new Resco.UIElements.Thickness(1);
            this.uiPanelUpdateInterval.RoundedCornerRadius = 5;
            this.uiPanelUpdateInterval.TabIndex = 17;
            // 
            // uiLabelUpdateInterval
            // 
            this.uiLabelUpdateInterval.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.uiLabelUpdateInterval.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Center, Resco.UIElements.VAlignment.Top, 27, 18, 0, 0, 128, 20);
            this.uiLabelUpdateInterval.Name = "uiLabelUpdateInterval";
            this.uiLabelUpdateInterval.TabIndex = 13;
            this.uiLabelUpdateInterval.Text = "Update Interval";
            // 
            // uiButtonUpdateIntervalUp
            // 
            this.uiButtonUpdateIntervalUp.BackColor = System.Drawing.Color.White;
            this.uiButtonUpdateIntervalUp.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.uiButtonUpdateIntervalUp.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 27, 53, 0, 0, 40, 40);
            this.uiButtonUpdateIntervalUp.Name = "uiButtonUpdateIntervalUp";
            this.uiButtonUpdateIntervalUp.TabIndex = 11;
            this.uiButtonUpdateIntervalUp.Text = "+";
            this.uiButtonUpdateIntervalUp.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonUpdateIntervalUp_Click);
            // 
            // txtUpdateInterval
            // 
            this.txtUpdateInterval.BackgroundImageLayout = Resco.UIElements.ImageLayout.None;
            this.txtUpdateInterval.DisabledBackground.BorderColor = System.Drawing.SystemColors.InactiveBorder;
            this.txtUpdateInterval.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
            this.txtUpdateInterval.HideSelection = false;
            this.txtUpdateInterval.IsFocusable = false;
            this.txtUpdateInterval.IsHitTestVisible = false;
            this.txtUpdateInterval.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 27, 115, 0, 0, 40, 40);
            this.txtUpdateInterval.MaxLength = 2;
            this.txtUpdateInterval.Name = "txtUpdateInterval";
            this.txtUpdateInterval.ReadOnly = true;
            this.txtUpdateInterval.TabIndex = 10;
            this.txtUpdateInterval.TabStop = false;
            this.txtUpdateInterval.TextAlignment = Resco.Drawing.Alignment.TopLeft;
            this.txtUpdateInterval.TextSelectionMode = Resco.UIElements.UITextBoxSelectionMode.Default;
            // 
            // uiButtonUpdateIntervalDown
            // 
            this.uiButtonUpdateIntervalDown.BackColor = System.Drawing.Color.White;
            this.uiButtonUpdateIntervalDown.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.uiButtonUpdateIntervalDown.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 27, 177, 0, 0, 40, 40);
            this.uiButtonUpdateIntervalDown.Name = "uiButtonUpdateIntervalDown";
            this.uiButtonUpdateIntervalDown.TabIndex = 12;
            this.uiButtonUpdateIntervalDown.Text = "-";
            this.uiButtonUpdateIntervalDown.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonUpdateIntervalDown_Click);
            // 
            // lblIntervalUnits
            // 
            this.lblIntervalUnits.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.lblIntervalUnits.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 83, 125, 0, 0, 71, 20);
            this.lblIntervalUnits.Name = "lblIntervalUnits";
            this.lblIntervalUnits.TabIndex = 14;
            this.lblIntervalUnits.Text = "Second(s)";
            // 
            // FormNetworkTime
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(800, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormNetworkTime";
            this.Text = "FormNetworkTime";
            this.Load += new System.EventHandler(this.FormNetworkTime_Load);
            this.uiElementPanelControl1.ResumeElementLayout(false);
            this.ResumeLayout(false);
        }
    }
}
