/*
 * Shows a full-screen admin menu whose buttons each open a modal dialog, wait for it to close,
 * read any result they need from it and then dispose it. The constructor must run
 * InitializeComponent first, then style the controls, then apply localized texts over the designer
 * defaults. Two results are carried back to the caller: a language-change flag exposed through
 * LanguageChanged, and a mode request passed to FormMain before this form closes. The time handler
 * copies the chosen date into a SYSTEMTIME and writes the device clock, and the delete handler
 * first checks for a card folder.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Seltara;
using NetAPI;
using Resco.Controls.MessageBox;
using Resco.UIElements;
using Resco.UIElements.Controls;

namespace LandeLio
{
    /// <summary>
    /// Admin menu. Each option opens its own modal dialog and disposes it on return, except Edit
    /// Mode and Return, which close this form.
    /// </summary>
    public class FormAdminTools : Form
    {
        /// <summary>
        /// Absolute path tested before the delete dialog opens; if it does not exist the user only
        /// sees an error.
        /// </summary>
        const string sdCardFolder = "\\Storage Card";
        /// <summary>
        /// Set only when a settings dialog reports a language change and never reset, so once true
        /// it stays true for this form instance.
        /// </summary>
        bool languageChanged = false;

        private IContainer components;
        private UIButton uiButtonSetTimeDate;
        private UIElementPanelControl uiElementPanelControl1;
        private UIButton uiButtonSystemSettings;
        private UIButton uiButtonUSBUpdate;
        private UIButton uiButtonMaintenance;
        private UIButton uiButtonReturn;
        private UILabel uiLabelFormHeader;
        private UIButton uiButtonEditMode;
        private UIButton uiButtonAbout;
        private UIButton uiButtonBatchOptions;
        private UIButton uiButtonDeleteFiles;

        public FormAdminTools()
        {
            InitializeComponent();
            // Styling must follow InitializeComponent, because the panel and buttons exist only
            // after it has run.
            FMStyle.Init(uiElementPanelControl1, FMStyle.FMBackground.Manager);
            FMStyle.Init(uiButtonSetTimeDate);
            FMStyle.Init(uiButtonSystemSettings);
            FMStyle.Init(uiButtonUSBUpdate);
            FMStyle.Init(uiButtonAbout);
            FMStyle.Init(uiButtonMaintenance);
            FMStyle.Init(uiButtonEditMode);
            FMStyle.Init(uiButtonBatchOptions);
            FMStyle.Init(uiButtonReturn);
            FMStyle.Init(uiButtonDeleteFiles);
            
            // Runs after the designer has set its English texts, so the localized strings replace
            // them.
            LoadStrings();
        }

        // Loads the UI strings
        void LoadStrings()
        {
            uiLabelFormHeader.Text = LS.Get(LS.Str.AdminTools);
            uiButtonSetTimeDate.Text = LS.Get(LS.Str.SetTimeDate);
            uiButtonSystemSettings.Text = LS.Get(LS.Str.SystemSettings);
            uiButtonUSBUpdate.Text = LS.Get(LS.Str.USBUpdate);
            uiButtonAbout.Text = LS.Get(LS.Str.About);
            uiButtonMaintenance.Text = LS.Get(LS.Str.Maintenance);
            uiButtonEditMode.Text = LS.Get(LS.Str.EditProductData);
            uiButtonBatchOptions.Text = LS.Get(LS.Str.BatchPrintingOptions);
            uiButtonReturn.Text = LS.Get(LS.Str.Return);
            // This text is fixed and stays the same whatever language is selected.
            uiButtonDeleteFiles.Text = "Delete Files";
        }

        /// <summary>
        /// The caller reads this after the menu closes, to know whether its own texts need
        /// reloading.
        /// </summary>
        public bool LanguageChanged
        {
            get { return languageChanged; }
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
            this.uiButtonSetTimeDate = new UIButton();
            this.uiElementPanelControl1 = new UIElementPanelControl();
            this.uiLabelFormHeader = new UILabel();
            this.uiButtonSystemSettings = new UIButton();
            this.uiButtonUSBUpdate = new UIButton();
            this.uiButtonMaintenance = new UIButton();
            this.uiButtonReturn = new UIButton();
            this.uiButtonEditMode = new UIButton();
            this.uiButtonAbout = new UIButton();
            this.uiButtonBatchOptions = new UIButton();
            this.uiButtonDeleteFiles = new UIButton();
            this.uiElementPanelControl1.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // uiButtonSetTimeDate
            // 
            this.uiButtonSetTimeDate.Font = new Font("Tahoma", 12F, FontStyle.Regular);
            this.uiButtonSetTimeDate.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 40, 125, 0, 0, 150, 100);
            this.uiButtonSetTimeDate.Name = "uiButtonSetTimeDate";
            this.uiButtonSetTimeDate.TabIndex = 8;
            this.uiButtonSetTimeDate.Text = "Set Time / Date";
            this.uiButtonSetTimeDate.Click += new UIMouseEventHandler(this.uiButtonSetTimeDate_Click);
            // 
            // uiElementPanelControl1
            // 
            this.uiElementPanelControl1.Children.Add(this.uiLabelFormHeader);
            this.uiElementPanelControl1.Children.Add(this.uiButtonSetTimeDate);
            this.uiElementPanelControl1.Children.Add(this.uiButtonSystemSettings);
            this.uiElementPanelControl1.Children.Add(this.uiButtonUSBUpdate);
            this.uiElementPanelControl1.Children.Add(this.uiButtonMaintenance);
            this.uiElementPanelControl1.Children.Add(this.uiButtonReturn);
            this.uiElementPanelControl1.Children.Add(this.uiButtonEditMode);
            this.uiElementPanelControl1.Children.Add(this.uiButtonAbout);
            this.uiElementPanelControl1.Children.Add(this.uiButtonBatchOptions);
            this.uiElementPanelControl1.Children.Add(this.uiButtonDeleteFiles);
            this.uiElementPanelControl1.Dock = DockStyle.Fill;
            this.uiElementPanelControl1.Name = "uiElementPanelControl1";
            this.uiElementPanelControl1.Size = new Size(800, 480);
            // 
            // uiLabelFormHeader
            // 
            this.uiLabelFormHeader.Font = new Font("Tahoma", 18F, FontStyle.Regular);
            this.uiLabelFormHeader.Layout = new ElementLayout(HAlignment.Center, VAlignment.Top, 0, 15, 0, 0, 131, 29);
            this.uiLabelFormHeader.Name = "uiLabelFormHeader";
            this.uiLabelFormHeader.TabIndex = 7;
            this.uiLabelFormHeader.Text = "Admin Tools";
            this.uiLabelFormHeader.TextAlignment = Resco.Drawing.Alignment.TopLeft;
            // 
            // uiButtonSystemSettings
            // 
            this.uiButtonSystemSettings.Font = new Font("Tahoma", 12F, FontStyle.Regular);
            this.uiButtonSystemSettings.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 230, 125, 0, 0, 150, 100);
            this.uiButtonSystemSettings.Name = "uiButtonSystemSettings";
            this.uiButtonSystemSettings.TabIndex = 2;
            this.uiButtonSystemSettings.Text = "System Settings";
            this.uiButtonSystemSettings.Click += new UIMouseEventHandler(this.uiButtonSystemSettings_Click);
            // 
            // uiButtonUSBUpdate
            // 
            this.uiButtonUSBUpdate.Font = new Font("Tahoma", 12F, FontStyle.Regular);
            this.uiButtonUSBUpdate.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 420, 125, 0, 0, 150, 100);
            this.uiButtonUSBUpdate.Name = "uiButtonUSBUpdate";
            this.uiButtonUSBUpdate.TabIndex = 3;
            this.uiButtonUSBUpdate.Text = "USB Update";
            this.uiButtonUSBUpdate.Click += new UIMouseEventHandler(this.uiButtonUSBUpdate_Click);
            // 
            // uiButtonMaintenance
            // 
            this.uiButtonMaintenance.Font = new Font("Tahoma", 12F, FontStyle.Regular);
            this.uiButtonMaintenance.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 40, 265, 0, 0, 150, 100);
            this.uiButtonMaintenance.Name = "uiButtonMaintenance";
            this.uiButtonMaintenance.TabIndex = 4;
            this.uiButtonMaintenance.Text = "Maintenance";
            this.uiButtonMaintenance.Click += new UIMouseEventHandler(this.uiButtonMaintenance_Click);
            // 
            // uiButtonReturn
            // 
            this.uiButtonReturn.Font = new Font("Tahoma", 12F, FontStyle.Regular);
            this.uiButtonReturn.Layout = new ElementLayout(HAlignment.Center, VAlignment.Top, 610, 412, 0, 0, 125, 45);
            this.uiButtonReturn.Name = "uiButtonReturn";
            this.uiButtonReturn.TabIndex = 5;
            this.uiButtonReturn.Text = "Return";
            this.uiButtonReturn.Click += new UIMouseEventHandler(this.uiButtonReturn_Click);
            // 
            // uiButtonEditMode
            // 
            this.uiButtonEditMode.Font = new Font("Tahoma", 12F, FontStyle.Regular);
            this.uiButtonEditMode.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 230, 265, 0, 0, 150, 100);
            this.uiButtonEditMode.Name = "uiButtonEditMode";
            this.uiButtonEditMode.TabIndex = 8;
            this.uiButtonEditMode.Text = "Edit Mode";
            this.uiButtonEditMode.Click += new UIMouseEventHandler(this.uiButtonEditMode_Click);
            // 
            // uiButtonAbout
            // 
            this.uiButtonAbout.Font = new Font("Tahoma", 12F, FontStyle.Regular);
            this.uiButtonAbout.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 610, 125, 0, 0, 150, 100);
            this.uiButtonAbout.Name = "uiButtonAbout";
            this.uiButtonAbout.TabIndex = 1;
            this.uiButtonAbout.Text = "About";
            this.uiButtonAbout.Click += new UIMouseEventHandler(this.uiButtonAbout_Click);
            // 
            // uiButtonBatchOptions
            // 
            this.uiButtonBatchOptions.Font = new Font("Tahoma", 12F, FontStyle.Regular);
            this.uiButtonBatchOptions.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 420, 265, 0, 0, 150, 100);
            this.uiButtonBatchOptions.Name = "uiButtonBatchOptions";
            this.uiButtonBatchOptions.TabIndex = 8;
            this.uiButtonBatchOptions.Text = "Batch Options";
            this.uiButtonBatchOptions.Click += new UIMouseEventHandler(this.uiButtonBatchOptions_Click);
            // 
            // uiButtonDeleteFiles
            // 
            this.uiButtonDeleteFiles.Font = new Font("Tahoma", 12F, FontStyle.Regular);
            this.uiButtonDeleteFiles.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 610, 265, 0, 0, 150, 100);
            this.uiButtonDeleteFiles.Name = "uiButtonDeleteFiles";
            this.uiButtonDeleteFiles.TabIndex = 8;
            this.uiButtonDeleteFiles.Text = "Delete Files";
            this.uiButtonDeleteFiles.Click += new UIMouseEventHandler(this.uiButtonDeleteFiles_Click);
            // 
            // FormAdminTools
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(800, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FormAdminTools";
            this.Text = "FormManagerMenu";
            this.Load += new EventHandler(this.FormManagerMenu_Load);
            this.uiElementPanelControl1.ResumeElementLayout(false);
            this.ResumeLayout(false);
        }

        private void FormManagerMenu_Load(object sender, EventArgs e)
        {
            // This is checked on every Load, so the current configuration decides whether the edit
            // option is offered. A hidden button cannot raise Click.
            uiButtonEditMode.Visible = CustomConfig.EditMode;
        }

        void uiButtonSetTimeDate_Click(object sender, UIMouseEventArgs e)
        {
            FormSelectTimeDate frm = new FormSelectTimeDate();
            // The dialog starts at the current clock time, so an OK without edits can be detected
            // through TimeDateModified.
            frm.Value = TimeAPI.Now;
            frm.ShowSeconds = true;
            frm.LiveUpdate = true;
            frm.Header = LS.Get(LS.Str.SetTimeDate);
            frm.ShowDialog();

            // The clock is only written when the user confirms and actually changed the value.
            // Cancel or an unchanged OK leaves it as it is.
            if ((frm.DialogResult == DialogResult.OK) && (frm.TimeDateModified))
            {
                // Setup the date/time
                SYSTEMTIME st = new SYSTEMTIME();
                // Each cast to short fits: hours 0 to 23, minutes and seconds 0 to 59, and years
                // up to 9999 stay below the short limit of 32767.
                st.wHour = (short)frm.Value.Hour;
                st.wMinute = (short)frm.Value.Minute;
                st.wSecond = (short)frm.Value.Second;
                // Milliseconds are zeroed, so the clock starts exactly on the chosen second.
                st.wMilliseconds = 0;
                st.wMonth = (short)frm.Value.Month;
                st.wDay = (short)frm.Value.Day;
                st.wYear = (short)frm.Value.Year;
                // DayOfWeek counts from Sunday as 0, the same numbering SYSTEMTIME uses, so a
                // plain cast is enough.
                st.wDayOfWeek = (short)frm.Value.DayOfWeek;
                
                // Windows applies the daylight-saving offset in force before the change, so a
                // second call after a short pause sets the right local time when the new date has
                // a different offset. A failure on both calls shows the error twice.
                bool ret = TimeAPI.SetLocalTime(ref st);
                if (ret == false) MessageBox.Show(LS.Get(LS.Str.Error_FailedToSetTimeDate));
                // The 100 ms pause separates the two writes of the same SYSTEMTIME.
                System.Threading.Thread.Sleep(100);
                ret = TimeAPI.SetLocalTime(ref st);
                if (ret == false) MessageBox.Show(LS.Get(LS.Str.Error_FailedToSetTimeDate));

                // This runs after both attempts, even when setting the time failed.
                SystemAPI system = new SystemAPI();
                // The SystemAPI object is created only for this sync and disposed right after it.
                system.SysSyncClocks();
                system.Dispose();   
            }

            // Disposed on every path, whether the dialog returned OK, Cancel or OK with no change.
            frm.Dispose();
        }

        void uiButtonSystemSettings_Click(object sender, UIMouseEventArgs e)
        {
            FormSystemSettingsMenu frm = new FormSystemSettingsMenu();
            frm.ShowDialog();
            // Reapply the texts here so this menu shows the new language without being reopened.
            if (frm.LanguageChanged)
            {
                // Reload the UI strings.
                LoadStrings();
                // Recorded so the form that opened this menu can refresh its texts as well.
                languageChanged = true;
            }
            
            frm.Dispose();
        }

        void uiButtonUSBUpdate_Click(object sender, UIMouseEventArgs e)
        {
            
            FormUSBUpdate frm = new FormUSBUpdate();
            frm.ShowDialog();
            frm.Dispose();
        }

        void uiButtonAbout_Click(object sender, UIMouseEventArgs e)
        {
            FormAbout frm = new FormAbout();
            frm.ShowDialog();
            frm.Dispose();
        }

        void uiButtonMaintenance_Click(object sender, UIMouseEventArgs e)
        {
            FormMaintenance frm = new FormMaintenance();
            frm.ShowDialog();
            frm.Dispose();
        }

        void uiButtonEditMode_Click(object sender, UIMouseEventArgs e)
        {
            // The requested mode is handed to FormMain first, then closing this menu returns
            // control there; the button is only visible when CustomConfig.EditMode was true at
            // Load.
            FormMain.ModeUponReturn(FormMain.MainFormMode.EditMode);
            this.Close();
        }

        void uiButtonBatchOptions_Click(object sender, UIMouseEventArgs e)
        {
            FormBatchOptions frm = new FormBatchOptions();
            frm.ShowDialog();
            // Read the flag before Dispose, because the dialog must not be touched after it is
            // disposed.
            bool returnToMain = frm.ReturnToFormMain;
            frm.Dispose();

            // The batch dialog can ask to go straight back to the main form, which closes this
            // menu too.
            if (returnToMain == true) this.Close();
        }

        void uiButtonReturn_Click(object sender, UIMouseEventArgs e)
        {
            this.Close();
        }

        private void uiButtonDeleteFiles_Click(object sender, UIMouseEventArgs e)
        {
            // The delete dialog never opens without the memory card folder. The user gets an error
            // instead.
            if (!Directory.Exists(sdCardFolder))
            {
                // The message text is fixed English, while the box title comes from the localized
                // strings.
                string errorText = string.Format("SD CARD not found");
                MessageBoxEx.Show(errorText, LS.Get(LS.Str.Error));
                return;
            }
            // Reached only when the card folder exists.
            FormDelete frm = new FormDelete();
            frm.ShowDialog();
            frm.Dispose();
        }
    }
}
