using System;
using System.Windows.Forms;
using Resco.UIElements;

namespace LandeLio
{
    public partial class FormOptions : Form
    {
        #region Constructor

        // Constructor: Just a standard constructor.
        public FormOptions()
        {
            InitializeComponent();

            // Apply the style
            FMStyle.Init(this.uiElementPanelControl1);
            FMStyle.Init(this.uiCheckBoxEnableLogin);
            FMStyle.Init(this.uiCheckBoxAllowExpirationOverride);
            FMStyle.Init(this.uiCheckBoxUseEndOfDayExpiration);
            FMStyle.Init(this.uiCheckBoxPrintEndOfDayText);
            FMStyle.Init(this.uiButtonCancel);
            FMStyle.Init(this.uiButtonOK);

            // Set the captions
            this.uiLabelFormHeader.Text = LS.Get(LS.Str.Options);
            this.uiCheckBoxEnableLogin.Text = LS.Get(LS.Str.EnableEmployeeLogin);
            this.uiCheckBoxAllowExpirationOverride.Text = LS.Get(LS.Str.AllowUserToRecreateAnOldLabel);
            this.uiCheckBoxUseEndOfDayExpiration.Text = LS.Get(LS.Str.UseEndOfDayExpirationMode);
            this.uiCheckBoxPrintEndOfDayText.Text = LS.Get(LS.Str.PrintEndOfDayOnLabel);
            this.uiButtonCancel.Text = LS.Get(LS.Str.Cancel);
            this.uiButtonOK.Text = LS.Get(LS.Str.OK);
        }

        #endregion

        #region Form events

        // Form Load: Display options, if they are available for the current instance of TelteRex.
        private void FormOptions_Load(object sender, EventArgs e)
        {
            // Hidden checkboxes are still loaded from the settings and saved back on OK, so a
            // hidden option keeps its stored value.
            this.uiCheckBoxEnableLogin.Visible = CustomConfig.PromptEmployeeLogin;
            this.uiCheckBoxAllowExpirationOverride.Visible = CustomConfig.PromptAllowExpirationOverride;
            this.uiCheckBoxUseEndOfDayExpiration.Visible = CustomConfig.PromptUseEndOfDayExpiration;
            this.uiCheckBoxPrintEndOfDayText.Visible = CustomConfig.PromptPrintEndOfDayText;
            
            // Populate the checkbox items:
            if (UserSettings.EmployeeLogin == UserSettings.LoginType.None)
                this.uiCheckBoxEnableLogin.Checked = false;
            else
                this.uiCheckBoxEnableLogin.Checked = true;
            this.uiCheckBoxAllowExpirationOverride.Checked = UserSettings.AllowExpirationOverride;
            this.uiCheckBoxUseEndOfDayExpiration.Checked = UserSettings.UseEndOfDayExpiration;
            this.uiCheckBoxPrintEndOfDayText.Checked = UserSettings.PrintEndOfDayText;

            // Enable the "Print End of Day" checkbox only if end of day expiration is enabled:
            this.uiCheckBoxPrintEndOfDayText.Enabled = UserSettings.UseEndOfDayExpiration;
        }

        #endregion

        #region Button events

        // Cancel uiButton: Close the form.
        private void uiButtonCancel_Click(object sender, UIMouseEventArgs e)
        {
            // Closes without writing, so no setting changes.
            this.Close();
        }

        // OK uiButton: Store user's options in the settings file.
        private void uiButtonOK_Click(object sender, UIMouseEventArgs e)
        {
            // Determine the new login type -- either none or simple:
            UserSettings.LoginType newLoginType;
            // A checked box always maps to Simple, so any other non-None login type already stored
            // becomes Simple and triggers the logout when OK is pressed.
            if (this.uiCheckBoxEnableLogin.Checked == true)
                newLoginType = UserSettings.LoginType.Simple;
            else
                newLoginType = UserSettings.LoginType.None;

            // If the new login type is different than what was previously set, log everybody out (if they are in):
            if (UserSettings.EmployeeLogin != newLoginType)
            {
                // Assign the new login type before requesting the logout, so the main form sees
                // the new mode when this form closes. Nothing happens if the type is unchanged.
                UserSettings.EmployeeLogin = newLoginType;
                FormMain.ModeUponReturn(FormMain.MainFormMode.EmployeeLogout);
            }
            
            // Store and save the rest of the settings:
            UserSettings.AllowExpirationOverride = this.uiCheckBoxAllowExpirationOverride.Checked;
            UserSettings.UseEndOfDayExpiration = this.uiCheckBoxUseEndOfDayExpiration.Checked;
            // This value is saved even while its checkbox is disabled, so it is kept for when
            // end-of-day expiration is turned back on.
            UserSettings.PrintEndOfDayText = this.uiCheckBoxPrintEndOfDayText.Checked;
            // One write after all assignments, including the login type set above.
            UserSettings.WriteChanges();
            
            this.Close();
        }

        #endregion

        #region Control events

        // Toggling uiCheckBoxUseEndOfDayExpiration: Turn on or off the "End of Day" option:
        private void uiCheckBoxUseEndOfDayExpiration_CheckedChanged(object sender, EventArgs e)
        {
            // This keeps the dependent checkbox in step while the form is open. Load sets its
            // initial state itself.
            this.uiCheckBoxPrintEndOfDayText.Enabled = this.uiCheckBoxUseEndOfDayExpiration.Checked;
        }

        #endregion
    }
}
