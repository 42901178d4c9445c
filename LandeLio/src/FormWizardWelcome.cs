/*
 * Shows the opening page of a setup wizard, lists up to four enabled steps, lets the user change
 * the primary system language, and closes with a Previous or Next result that the caller reads
 * through FMDialogResult. The constructor builds the controls, fills their text through
 * LoadStrings, then counts the enabled steps from CustomConfig and hides the labels past that
 * count. LoadStrings and the constructor test the same four CustomConfig flags in the same order,
 * so the nth enabled step's text lands on the nth label. The caller must set AllowBackOut and
 * FMBackground before the form loads, because the Load handler reads them. A language change can
 * save the setting, reload the strings or reset the device.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Resco.UIElements;
using Resco.Controls.MessageBox;

namespace LandeLio
{
    public class FormWizardWelcome : Form
    {
        /// <summary>
        /// Passed with a null state name to SetSystemPowerState in the language handler to reset
        /// the device.
        /// </summary>
        private const Int32 POWER_STATE_RESET = 0x00800000;
        [DllImport("coredll.dll", EntryPoint = "SetSystemPowerState")]
        public static extern Int32 SetSystemPowerState(String psState, Int32 StateFlags, Int32 Options);

        private System.ComponentModel.IContainer components = null;
        private Resco.UIElements.UIButton uiButtonBack;
        private Resco.UIElements.Controls.UIElementPanelControl uiElementPanelControl1;
        private Resco.UIElements.UIButton uiButtonNext;
        private Resco.UIElements.UILabel uiLabelStepHeader;
        private Resco.UIElements.UILabel uiLabelStep1;
        private Resco.UIElements.UILabel uiLabelStep2;
        private Resco.UIElements.UILabel uiLabelStep3;
        private Resco.UIElements.UILabel uiLabelStep4;
        private Resco.UIElements.UILabel uiLabelFormHeader;
        private Resco.UIElements.UIButton uiButtonPrimaryLanguage;

        /// <summary>
        /// Read only in the Load handler, so Back stays disabled unless the caller turns this on.
        /// </summary>
        private bool allowBackOut = false;

        private FMStyle.FMBackground fmBackground = FMStyle.FMBackground.Wizard;

        /// <summary>
        /// Ranges from 0 to 4 and is used only to decide which step labels to hide.
        /// </summary>
        private int stepCount = 0;

        /// <summary>
        /// Write-only, and it takes effect only if set before the form loads.
        /// </summary>
        public bool AllowBackOut
        {
            set { allowBackOut = value; }
        }

        public FMStyle.FMBackground FMBackground
        {
            set { fmBackground = value; }
        }

        /// <summary>
        /// Set to Previous or Next by the two buttons, and left unchanged if the form closes any
        /// other way.
        /// </summary>
        public FMDialogResult FMDialogResult { get; set; }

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
            this.uiButtonBack = new Resco.UIElements.UIButton();
            this.uiElementPanelControl1 = new Resco.UIElements.Controls.UIElementPanelControl();
            this.uiButtonNext = new Resco.UIElements.UIButton();
            this.uiLabelStepHeader = new Resco.UIElements.UILabel();
            this.uiLabelStep1 = new Resco.UIElements.UILabel();
            this.uiLabelStep2 = new Resco.UIElements.UILabel();
            this.uiLabelStep3 = new Resco.UIElements.UILabel();
            this.uiLabelStep4 = new Resco.UIElements.UILabel();
            this.uiLabelFormHeader = new Resco.UIElements.UILabel();
            this.uiButtonPrimaryLanguage = new Resco.UIElements.UIButton();
            this.uiElementPanelControl1.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // uiButtonBack
            // 
            this.uiButtonBack.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonBack.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 225, 412, 0, 0, 125, 45);
            this.uiButtonBack.Name = "uiButtonBack";
            this.uiButtonBack.Text = "< Back";
            this.uiButtonBack.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonBack_Click);
            // 
            // uiElementPanelControl1
            // 
            this.uiElementPanelControl1.Children.Add(this.uiButtonBack);
            this.uiElementPanelControl1.Children.Add(this.uiButtonNext);
            this.uiElementPanelControl1.Children.Add(this.uiLabelStepHeader);
            this.uiElementPanelControl1.Children.Add(this.uiLabelStep1);
            this.uiElementPanelControl1.Children.Add(this.uiLabelStep2);
            this.uiElementPanelControl1.Children.Add(this.uiLabelStep3);
            this.uiElementPanelControl1.Children.Add(this.uiLabelStep4);
            this.uiElementPanelControl1.Children.Add(this.uiLabelFormHeader);
            this.uiElementPanelControl1.Children.Add(this.uiButtonPrimaryLanguage);
            this.uiElementPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiElementPanelControl1.Name = "uiElementPanelControl1";
            this.uiElementPanelControl1.Size = new System.Drawing.Size(800, 480);
            // 
            // uiButtonNext
            // 
            this.uiButtonNext.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonNext.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 450, 412, 0, 0, 125, 45);
            this.uiButtonNext.Name = "uiButtonNext";
            this.uiButtonNext.TabIndex = 1;
            this.uiButtonNext.Text = "Next >";
            this.uiButtonNext.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonNext_Click);
            // 
            // uiLabelStepHeader
            // 
            this.uiLabelStepHeader.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiLabelStepHeader.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 216, 160, 0, 0, 228, 20);
            this.uiLabelStepHeader.Name = "uiLabelStepHeader";
            this.uiLabelStepHeader.TabIndex = 2;
            this.uiLabelStepHeader.Text = "This wizard guides you through:";
            // 
            // uiLabelStep1
            // 
            this.uiLabelStep1.AutoEllipsis = true;
            this.uiLabelStep1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiLabelStep1.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 231, 190, 0, 0, 58, 20);
            this.uiLabelStep1.Name = "uiLabelStep1";
            this.uiLabelStep1.TabIndex = 3;
            this.uiLabelStep1.Text = "• Step 1";
            // 
            // uiLabelStep2
            // 
            this.uiLabelStep2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiLabelStep2.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 231, 220, 0, 0, 58, 20);
            this.uiLabelStep2.Name = "uiLabelStep2";
            this.uiLabelStep2.TabIndex = 4;
            this.uiLabelStep2.Text = "• Step 2";
            // 
            // uiLabelStep3
            // 
            this.uiLabelStep3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiLabelStep3.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 231, 250, 0, 0, 58, 20);
            this.uiLabelStep3.Name = "uiLabelStep3";
            this.uiLabelStep3.TabIndex = 5;
            this.uiLabelStep3.Text = "• Step 3";
            // 
            // uiLabelStep4
            // 
            this.uiLabelStep4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiLabelStep4.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 231, 280, 0, 0, 58, 20);
            this.uiLabelStep4.Name = "uiLabelStep4";
            this.uiLabelStep4.TabIndex = 6;
            this.uiLabelStep4.Text = "• Step 4";
            // 
            // uiLabelFormHeader
            // 
            this.uiLabelFormHeader.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
            this.uiLabelFormHeader.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Center, Resco.UIElements.VAlignment.Top, 176, 15, 0, 0, 393, 29);
            this.uiLabelFormHeader.Name = "uiLabelFormHeader";
            this.uiLabelFormHeader.TabIndex = 7;
            this.uiLabelFormHeader.Text = "Welcome to the Printer Setup Wizard";
            // 
            // uiButtonPrimaryLanguage
            // 
            this.uiButtonPrimaryLanguage.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonPrimaryLanguage.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Center, Resco.UIElements.VAlignment.Top, 136, 80, 0, 0, 448, 39);
            this.uiButtonPrimaryLanguage.Name = "uiButtonPrimaryLanguage";
            this.uiButtonPrimaryLanguage.TabIndex = 3;
            this.uiButtonPrimaryLanguage.Text = "_Primary_Language_";
            this.uiButtonPrimaryLanguage.TextAlignment = Resco.Drawing.Alignment.MiddleLeft;
            this.uiButtonPrimaryLanguage.TextPadding = new Resco.UIElements.Thickness(10, 0, 0, 0);
            this.uiButtonPrimaryLanguage.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonPrimaryLanguage_Click);
            // 
            // FormWizardWelcome
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(800, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormWizardWelcome";
            this.Text = "FormWizardWelcome";
            this.Load += new System.EventHandler(this.FormWizardWelcome_Load);
            this.uiElementPanelControl1.ResumeElementLayout(false);
            this.ResumeLayout(false);
        }

        public FormWizardWelcome()
        {
            InitializeComponent();

            FMStyle.Init(uiButtonPrimaryLanguage);
            FMStyle.Init(uiButtonBack);
            FMStyle.Init(uiButtonNext);

            // Runs before the language check, so when WizardLanguage is on, the button's text is
            // then replaced by the language name.
            LoadStrings();

            //
            // Hide stuff we haven't configured yet.
            //

            if (CustomConfig.WizardLanguage)
            {
                uiButtonPrimaryLanguage.Text = UserSettings.SystemLanguage;
            }
            else
            {
                uiButtonPrimaryLanguage.Visible = false;
            }

            //
            // Map steps to text.
            //

            // Step 1
            if (CustomConfig.WizardFormatTimeDate)
            {
                // The flags are tested in the same order as in LoadStrings, so the count matches
                // the number of labels that got text.
                stepCount++;
            }

            // Step 2
            if (CustomConfig.WizardSetTimeDate)
            {
                stepCount++;
            }

            // Step 3
            if (CustomConfig.WizardProductDataFile)
            {
                stepCount++;
            }

            // Step 4
            if (CustomConfig.WizardQuickTips)
            {
                stepCount++;
            }

            //
            // Hide unused description strings.
            //

            if (stepCount < 4)
            {
                // Labels are filled from Step1 upward, so hiding starts from the top. For example,
                // with two enabled steps, stepCount is 2, which hides Step4 and Step3 and keeps
                // Step1 and Step2.
                uiLabelStep4.Visible = false;
            }
            if (stepCount < 3)
            {
                uiLabelStep3.Visible = false;
            }
            if (stepCount < 2)
            {
                uiLabelStep2.Visible = false;
            }
            if (stepCount < 1)
            {
                // With no steps enabled, the header line is hidden as well.
                uiLabelStepHeader.Visible = false;
                uiLabelStep1.Visible = false;
            }

        }

        private void LoadStrings()
        {
            uiLabelFormHeader.Text = LS.Get(LS.Str.WelcomeToThePrinterSetupWizard); 
            uiLabelStepHeader.Text = LS.Get(LS.Str.ThisWizardGuidesYouThrough); 

            // Post-increment packs the enabled steps together. For example, if only SetTimeDate
            // and QuickTips are on, their texts go to labels 1 and 2.
            int wizardStep = 1;

            if (CustomConfig.WizardFormatTimeDate)
            {
                LoadStepString(wizardStep++, LS.Get(LS.Str.FormattingTimeAndDate)); 
            }

            if (CustomConfig.WizardSetTimeDate)
            {
                LoadStepString(wizardStep++, LS.Get(LS.Str.SettingTimeAndDate)); 
            }

            if (CustomConfig.WizardProductDataFile)
            {
                LoadStepString(wizardStep++, LS.Get(LS.Str.LoadingAProductDataFile)); 
            }

            if (CustomConfig.WizardQuickTips)
            {
                LoadStepString(wizardStep++, LS.Get(LS.Str.ExploringQuickTips)); 
            }

            uiButtonBack.Text = LS.Get(LS.Str.Back); 
            uiButtonNext.Text = LS.Get(LS.Str.Next); 
        }

        /// <summary>
        /// Any step number outside 1 to 4 is ignored, and with four flags the caller never passes
        /// one.
        /// </summary>
        private void LoadStepString(int wizardStep, string description)
        {
            switch (wizardStep)
            {
                case 1:
                    uiLabelStep1.Text = description;
                    break;

                case 2:
                    uiLabelStep2.Text = description;
                    break;

                case 3:
                    uiLabelStep3.Text = description;
                    break;

                case 4:
                    uiLabelStep4.Text = description;
                    break;
            }
        }


        private void FormWizardWelcome_Load(object sender, EventArgs e)
        {
            // Styling is applied here rather than in the constructor, so an FMBackground set after
            // construction still takes effect.
            FMStyle.Init(uiElementPanelControl1, fmBackground);

            // We can't go back because nothing has been configured.
            uiButtonBack.Enabled = allowBackOut;
        }

        private void uiButtonBack_Click(object sender, Resco.UIElements.UIMouseEventArgs e)
        {
            this.FMDialogResult = FMDialogResult.Previous;
            this.Close();
        }

        private void uiButtonNext_Click(Object sender, UIMouseEventArgs e)
        {
            this.FMDialogResult = FMDialogResult.Next;
            this.Close();
        }

        private void uiButtonPrimaryLanguage_Click(Object sender, UIMouseEventArgs e)
        {
            FormSelectLanguage formSelectLanguage = new FormSelectLanguage();
            formSelectLanguage.Header = LS.Get(LS.Str.SelectSystemLanguage); 
            // Languages that need a special font are offered only when the alternate system
            // language does not need one.
            formSelectLanguage.IncludeItemsWithSpecialFont = !LS.SpecialFontRequired(UserSettings.AlternateSystemLanguage);
            formSelectLanguage.ShowDialog();
            string userLanguage = formSelectLanguage.Language;
            formSelectLanguage.Dispose();

            // A cancelled selection leaves the setting, the button and the loaded strings
            // untouched.
            if (formSelectLanguage.FMDialogResult != FMDialogResult.OK) return;

            //
            // Primary language logic.
            //                 

            string oldLanguage = UserSettings.SystemLanguage;

            // These strings are fetched before the new language is loaded, so the prompt appears
            // in the language in use when the button was pressed.
            string msgLanguageChange = LS.Get(LS.Str.PrinterWillNowRestartToApplyChanges); 
            string[] languageChangeButtons = { LS.Get(LS.Str.OK), LS.Get(LS.Str.Cancel) }; 

            // Picking the language already in use does nothing.
            if (userLanguage != UserSettings.SystemLanguage)
            {
                // save change to user setting
                UserSettings.SystemLanguage = userLanguage;
                // The new language is saved right away, before the font-link check, so the cancel
                // branch below must write the old value back.
                UserSettings.WriteChanges();

                // update button
                uiButtonPrimaryLanguage.Text = userLanguage;
                String fontName = LS.FontName(userLanguage);
                uiButtonPrimaryLanguage.Font = new Font(fontName, 12, System.Drawing.FontStyle.Regular);

                // load new language
                LS.LoadLanguage(LS.Selector.Primary, UserSettings.SystemLanguage);

                // Ensure that the font link is correct.
                if (!FormLanguageSettings.IsFontLinkCorrect())
                {
                    // When the font link does not match, the user must accept a restart. Cancel
                    // undoes every step taken above: the saved setting, the button text and font,
                    // and the loaded language.
                    bool changeLanguage = MessageBoxEx.ShowYesCancel(msgLanguageChange, true, languageChangeButtons);

                    if (!changeLanguage)
                    {
                        // restore original language and abort
                        UserSettings.SystemLanguage = oldLanguage;
                        UserSettings.WriteChanges();

                        uiButtonPrimaryLanguage.Text = oldLanguage;
                        fontName = LS.FontName(oldLanguage);
                        uiButtonPrimaryLanguage.Font = new Font(fontName, 12, System.Drawing.FontStyle.Regular);

                        LS.LoadLanguage(LS.Selector.Primary, oldLanguage);
                        return;
                    }
                }

                // Ensure that the font link is correct.
                bool restartCarefully;
                // When restartCarefully comes back true, the device is reset and the strings are
                // not reloaded. Otherwise the form stays open and its text is refreshed in the new
                // language.
                FormLanguageSettings.ConfigureFontLink(out restartCarefully);

                if (restartCarefully)
                {
                    // Restart printer
                    SetSystemPowerState(null, POWER_STATE_RESET, 0);
                    return;
                }

                // Load new strings before showing form again.
                LoadStrings();

            }
        }
    }
}
