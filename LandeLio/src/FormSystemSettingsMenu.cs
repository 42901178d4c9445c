/*
 * Shows the system settings menu, a grid of buttons that each open a modal settings dialog, plus a
 * Return button that closes the form. The constructor styles the controls and fills their captions
 * from localized strings. On load, some buttons are hidden depending on configuration flags and on
 * whether an admin password override file exists. The language and setup wizard handlers may
 * switch the language; when they do, they raise a flag exposed through LanguageChanged, relabel
 * this form and reload formats on FormMain, so the caller can read the flag after the menu closes.
 */
using System;
using System.Windows.Forms;


namespace LandeLio
{
    public partial class FormSystemSettingsMenu : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set to true in two places and never reset, so it reports whether any language change
        /// happened while this form existed.
        /// </summary>
        bool languageChanged = false;
        public bool LanguageChanged
        {
            get { return languageChanged; }
        }

        public FormSystemSettingsMenu()
        {
            // Must run first, because the styling calls and LoadStrings below use the controls it
            // creates.
            InitializeComponent();

            FMStyle.Init(this.uiElementPanelControl1);
            FMStyle.Init(this.uiButtonPrintSettings);
            FMStyle.Init(this.uiButtonDisplaySettings);
            FMStyle.Init(this.uiButtonFormatTimeDate);
            FMStyle.Init(this.uiButtonChangeAdminPassword);
            FMStyle.Init(this.uiButtonNetworkSettings);
            FMStyle.Init(this.uiButtonOptions);
            FMStyle.Init(this.uiButtonLanguageSettings);
            FMStyle.Init(this.uiButtonSetupWizard);
            FMStyle.Init(this.uiButtonReturn);

            // Replaces the designer's fixed English captions with localized text before the form
            // is shown.
            LoadStrings();
        }


        /// <summary>
        /// Reads every caption fresh from LS, so calling it again after a language switch relabels
        /// the open form in place.
        /// </summary>
        void LoadStrings()
        {
            this.uiLabelFormHeader.Text = LS.Get(LS.Str.SystemSettings);
            this.uiButtonPrintSettings.Text = LS.Get(LS.Str.PrintSettings);
            this.uiButtonDisplaySettings.Text = LS.Get(LS.Str.DisplaySettings);
            this.uiButtonFormatTimeDate.Text = LS.Get(LS.Str.FormatTimeDate);
            this.uiButtonChangeAdminPassword.Text = LS.Get(LS.Str.ChangeAdminPassword);
            this.uiButtonNetworkSettings.Text = LS.Get(LS.Str.NetworkSettings);
            this.uiButtonOptions.Text = LS.Get(LS.Str.Options);
            this.uiButtonLanguageSettings.Text = LS.Get(LS.Str.LanguageSettings);
            this.uiButtonSetupWizard.Text = LS.Get(LS.Str.SetupWizard);
            this.uiButtonReturn.Text = LS.Get(LS.Str.Return);
        }


        /// <summary>
        /// Visibility is decided only here, on Load, and is not recomputed after any of the dialogs
        /// opened from this menu close.
        /// </summary>
        private void FormSystemSettingsMenu_Load(object sender, EventArgs e)
        {
            // view the following options only if prompted
            if (CustomConfig.PromptEmployeeLogin
                || CustomConfig.PromptAllowExpirationOverride
                || CustomConfig.PromptUseEndOfDayExpiration)
            {
                // Any single prompt flag is enough: for example, with only
                // PromptUseEndOfDayExpiration true, Options is still shown.
                this.uiButtonOptions.Visible = true;
            }
            else
            {
                this.uiButtonOptions.Visible = false;
            }

            // view the following only if prompted
            if (CustomConfig.PromptSystemLanguage ||
                CustomConfig.PromptAlternateSystemLanguage ||
                CustomConfig.PromptAlternateButtonNames)
            {
                this.uiButtonLanguageSettings.Visible = true;
            }
            else
            {
                this.uiButtonLanguageSettings.Visible = false;
            }

            // view only if setup wizard is enabled
            this.uiButtonSetupWizard.Visible = CustomConfig.WizardEnabled;

            // view only if the admin password is not overridden
            this.uiButtonChangeAdminPassword.Visible = AdminPassword.OverrideFileExists ? false : true;
        }


        private void uiButtonPrintSettings_Click(object sender, Resco.UIElements.UIMouseEventArgs e)
        {
            // The using block disposes each dialog once ShowDialog returns; the dialog result is
            // not checked here.
            using (FormPrintSettings form = new FormPrintSettings())
            {
                form.ShowDialog();
            }
        }


        private void uiButtonDisplaySettings_Click(object sender, Resco.UIElements.UIMouseEventArgs e)
        {
            using (FormDisplaySettings form = new FormDisplaySettings())
            {
                form.ShowDialog();
            }
        }


        private void uiButtonFormatTimeDate_Click(object sender, Resco.UIElements.UIMouseEventArgs e)
        {
            using (FormFormatTimeDate form = new FormFormatTimeDate())
            {
                form.ShowDialog();
            }
        }


        /// <summary>
        /// Gets a new password from the on-screen keyboard, capped at 20 characters. On OK it
        /// stores the value in UserSettings.ManagerPassword together with the show-password toggle,
        /// then persists both. Any other result leaves the settings unchanged.
        /// </summary>
        private void uiButtonChangeManagerPassword_Click(object sender, Resco.UIElements.UIMouseEventArgs e)
        {
            using (FormKeyboard form = new FormKeyboard())
            {
                form.UseManagerBackgroundGradient = true;
                form.MaxLen = 20;
                form.Header = LS.Get(LS.Str.ChangeAdminPassword);
                form.IsPasswordForm = true;
                // Starts the toggle from the saved preference, so the user's choice is kept from
                // one visit to the next.
                form.ShowPassword = UserSettings.ShowAdminPassword;
                form.Layout = LS.DetermineKeyboardLayout(true);
                form.ShowDialog();

                if (form.DialogResult == DialogResult.OK)
                {
                    UserSettings.ManagerPassword = form.Value;
                    UserSettings.ShowAdminPassword = form.ShowPassword;
                    // Called after both assignments, so the new password and the toggle are
                    // written together.
                    UserSettings.WriteChanges();
                }
            }
        }


        private void uiButtonNetworkSettings_Click(object sender, Resco.UIElements.UIMouseEventArgs e)
        {
            using (FormNetworkSettings form = new FormNetworkSettings())
            {
                form.ShowDialog();
            }

        }


        private void uiButtonOptions_Click(object sender, Resco.UIElements.UIMouseEventArgs e)
        {
            using (FormOptions form = new FormOptions())
            {
                form.ShowDialog();
            }
        }


        private void uiButtonLanguageSettings_Click(object sender, Resco.UIElements.UIMouseEventArgs e)
        {
            using (FormLanguageSettings form = new FormLanguageSettings())
            {
                form.ShowDialog();

                // if the user changed the language, then reload the strings
                if (form.LanguageChanged)
                {
                    // Order matters: the flag is set for the caller, this form's captions are
                    // reloaded, then FormMain's formats are refreshed for the new language.
                    this.languageChanged = true;
                    LoadStrings();
                    FormMain.LoadFormats();
                }
            }
        }

        private void uiButtonSetupWizard_Click(object sender, Resco.UIElements.UIMouseEventArgs e)
        {
            SetupWizard.AllowBackOut = true;
            // SetupWizard.LanguageChanged is read only after RunWizard returns, and a change is
            // handled with the same three steps as the language dialog.
            SetupWizard.RunWizard();

            // if the user changed the language, then reload the strings
            if (SetupWizard.LanguageChanged)
            {
                this.languageChanged = true;
                LoadStrings();
                FormMain.LoadFormats();
            }
        }


        private void uiButtonReturn_Click(object sender, Resco.UIElements.UIMouseEventArgs e)
        {
            // Closing does not clear languageChanged, so LanguageChanged can still be read after
            // the menu is gone.
            this.Close();
        }

    }
}
