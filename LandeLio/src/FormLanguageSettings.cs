/*
 * Lets the user choose a primary system language, turn alternate button names on or off, and
 * choose an alternate language; OK saves only the settings that changed. After saving, OK reloads
 * both language tables and sets the Windows CE font-link registry values for the CJK language
 * codes, resetting the device when those values changed. The constructor translates the captions,
 * styles the controls, fills them from UserSettings and hides every row whose CustomConfig prompt
 * flag is off. ConfigureFontLink and IsFontLinkCorrect choose the registry key the same way: the
 * first writes the values, the second only checks them.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace LandeLio
{
    public partial class FormLanguageSettings : Form
    {
        /// <summary>
        /// Set only when OK saves at least one change; the caller reads it through LanguageChanged
        /// after the dialog closes.
        /// </summary>
        private bool languageChanged = false;

        public bool LanguageChanged { get { return languageChanged; } }

        public FormLanguageSettings()
        {
            // Must run first because it creates the controls; the translated texts assigned below
            // replace the placeholder text set there.
            InitializeComponent();

            //All component labels/captions must be initialized here!
            this.uiLabelFormHeader.Text = LS.Get(LS.Str.LanguageSettings);
            
            this.uiLabelSelectSystemLang.Text = LS.Get(LS.Str.SelectSystemLanguage) + LS.Get(LS.Str.PromptTerminator);
            this.uiCheckBoxAlternateButtonNames.Text = LS.Get(LS.Str.EnableAlternateButtonNames);
            this.uiLabelSelectAltSystemLang.Text = LS.Get(LS.Str.SelectAlternateSystemLanguage) + LS.Get(LS.Str.PromptTerminator);
            this.uiButtonCancel.Text = LS.Get(LS.Str.Cancel);

            FMStyle.Init(this.uiElementPanelControl1);
            FMStyle.Init(this.uiButtonPrimaryLanguage);
            FMStyle.Init(this.uiCheckBoxAlternateButtonNames);
            FMStyle.Init(this.uiButtonAlternateLanguage);
            FMStyle.Init(this.uiButtonCancel);
            FMStyle.Init(this.uiButtonOK);

            // The buttons' Text is the only place the current choice is held; uiButtonOK_Click
            // compares this text against UserSettings to find what changed.
            this.uiButtonPrimaryLanguage.Text = UserSettings.SystemLanguage;
            this.uiCheckBoxAlternateButtonNames.Checked = UserSettings.AlternateButtonNames;
            this.uiButtonAlternateLanguage.Text = UserSettings.AlternateSystemLanguage;

            // Hidden rows are also skipped when saving, because uiButtonOK_Click checks the same
            // prompt flags.
            if (CustomConfig.PromptSystemLanguage == false)
            {
                this.uiLabelSelectSystemLang.Visible = false;
                this.uiButtonPrimaryLanguage.Visible = false;
            }
            if (CustomConfig.PromptAlternateButtonNames == false)
            {
                this.uiCheckBoxAlternateButtonNames.Visible = false;
            }
            if (CustomConfig.PromptAlternateSystemLanguage == false)
            {
                this.uiLabelSelectAltSystemLang.Visible = false;
                this.uiButtonAlternateLanguage.Visible = false;
            }
        }

        /// <summary>
        /// Applies the checkbox's starting value to the alternate-language row, the same way
        /// uiCheckBoxAlternateButtonNames_CheckedChanged does on each later toggle.
        /// </summary>
        private void FormLanguageSettings_Load(object sender, EventArgs e)
        {
            uiLabelSelectAltSystemLang.Enabled = uiCheckBoxAlternateButtonNames.Checked;
            uiButtonAlternateLanguage.Enabled = uiCheckBoxAlternateButtonNames.Checked;
        }

        /// <summary>
        /// Closes without saving, so LanguageChanged stays false.
        /// </summary>
        private void uiButtonCancel_Click(object sender, Resco.UIElements.UIMouseEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Imported from the Windows CE core library; called below with a null state name and
        /// POWER_STATE_RESET.
        /// </summary>
        [DllImport("coredll.dll")]
        public static extern int SetSystemPowerState(string psState, int StateFlags, int Options);

        /// <summary>
        /// Reads the three choices, writes those that changed, saves, reloads the languages, fixes
        /// the font link, and resets the device if needed before closing.
        /// </summary>
        private void uiButtonOK_Click(object sender, Resco.UIElements.UIMouseEventArgs e)
        {
            string primaryLang = this.uiButtonPrimaryLanguage.Text;
            bool altBtnNames = this.uiCheckBoxAlternateButtonNames.Checked;
            string altLang = this.uiButtonAlternateLanguage.Text;

            bool changesHaveBeenMade = false;
            // A setting is written only if its prompt flag is on and its value differs. For
            // example, with PromptSystemLanguage off, the primary language is never changed here.
            if ((CustomConfig.PromptSystemLanguage) && (primaryLang != UserSettings.SystemLanguage))
            {
                UserSettings.SystemLanguage = primaryLang;
                changesHaveBeenMade = true;
            }
            if ((CustomConfig.PromptAlternateButtonNames) && (altBtnNames != UserSettings.AlternateButtonNames))
            {
                UserSettings.AlternateButtonNames = altBtnNames;
                changesHaveBeenMade = true;
            }
            if ((CustomConfig.PromptAlternateSystemLanguage) && (altLang != UserSettings.AlternateSystemLanguage))
            {
                UserSettings.AlternateSystemLanguage = altLang;
                changesHaveBeenMade = true;
            }
            if (changesHaveBeenMade == true)
            {
                UserSettings.WriteChanges();

                // Fetched before the languages are reloaded, so the restart message uses the
                // language that was active when OK was pressed.
                string MsgPrinterWillNowRestart = LS.Get(LS.Str.PrinterWillNowRestartToApplyChanges);

                // Both tables are reloaded before ConfigureFontLink, which takes its language
                // codes from LS.LangFileName rather than from UserSettings.
                LS.LoadLanguage(LS.Selector.Primary, UserSettings.SystemLanguage);
                LS.LoadLanguage(LS.Selector.Alternate, UserSettings.AlternateSystemLanguage);

                bool rebootRequired;
                ConfigureFontLink(out rebootRequired);
                // When a reset is requested, the message is shown first; LanguageChanged is set
                // only if SetSystemPowerState returns.
                if (rebootRequired == true)
                {
                    Resco.Controls.MessageBox.MessageBoxEx.Show(MsgPrinterWillNowRestart);
                    SetSystemPowerState(null, POWER_STATE_RESET, 0);
                }

                this.languageChanged = true;
            }
            Close();
        }

        const Int32 POWER_STATE_RESET = 0x800000;

        /// <summary>
        /// Each key appears twice: the full path is for Registry.SetValue, and the relative path is
        /// for Registry.LocalMachine.OpenSubKey.
        /// </summary>
        private const string regFullKeySystemLink = @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\FontLink\SystemLink";
        private const string regHLKMKeySystemLink = @"SOFTWARE\Microsoft\FontLink\SystemLink";
        private const string regValArial = "Arial";
        private const string regValCourierNew = "Courier New";
        private const string regValSymbol = "Symbol";
        private const string regValTahoma = "Tahoma";
        private const string regValTimesNewRoman = "Times New Roman";

        private const string regFullKeyGDI = @"HKEY_LOCAL_MACHINE\System\GDI";
        private const string regHLKMKeyGDI = @"System\GDI";
        private const string regValFontLinkMethods = "FontLinkMethods";

        /// <summary>
        /// A subkey of this key, named after a language code, holds the FontLink value that is
        /// copied into every SystemLink font entry.
        /// </summary>
        private const string regHLKMKeyFont = @"SOFTWARE\TelteRex\Font";
        private const string regValFontLink = "FontLink";

        /// <summary>
        /// The primary language picks the key if it is ZH-CN, ZH-TW, KO-KR or JA-JP, compared
        /// case-insensitively. Otherwise the alternate language picks it, but only when alternate
        /// button names are on. Any other case returns without writing. For example, a non-CJK
        /// primary, alternate "ja-jp" and alternate names on give SOFTWARE\TelteRex\Font\ja-jp.
        /// </summary>
        public static void ConfigureFontLink(out bool rebootRequired)
        {
            rebootRequired = false;

            string primaryLang = LS.LangFileName(LS.Selector.Primary);
            string altLang = LS.LangFileName(LS.Selector.Alternate); //Even if alternate buttons are not enabled, it is easier to do this this way
            string hklmKeyLocation = regHLKMKeyFont + @"\";

            if ((primaryLang.Equals("ZH-CN", StringComparison.InvariantCultureIgnoreCase) == true) ||
                (primaryLang.Equals("ZH-TW", StringComparison.InvariantCultureIgnoreCase) == true) ||
                (primaryLang.Equals("KO-KR", StringComparison.InvariantCultureIgnoreCase) == true) ||
                (primaryLang.Equals("JA-JP", StringComparison.InvariantCultureIgnoreCase) == true))
            {
                hklmKeyLocation += primaryLang; //Use key location for Primary Language
            }
            else if ((UserSettings.AlternateButtonNames == true) &&
                    ((altLang.Equals("ZH-CN", StringComparison.InvariantCultureIgnoreCase) == true) ||
                     (altLang.Equals("ZH-TW", StringComparison.InvariantCultureIgnoreCase) == true) ||
                     (altLang.Equals("KO-KR", StringComparison.InvariantCultureIgnoreCase) == true) ||
                     (altLang.Equals("JA-JP", StringComparison.InvariantCultureIgnoreCase) == true)))
            {
                hklmKeyLocation += altLang; //Use key location for Alternate Language
            }
            else
            {
                return; //No special characters needed, so no FontLink configuration needed
            }

            // If no subkey exists for the chosen language, nothing is written and rebootRequired
            // stays false.
            RegistryKey rkFontLink = Registry.LocalMachine.OpenSubKey(hklmKeyLocation, false);
            if (rkFontLink == null) return; //No FontLink Defined

            // A missing FontLink value reads as an empty string, and that empty string is then
            // compared with and written to the five font entries.
            string fontLinkValue = (string)rkFontLink.GetValue(regValFontLink, String.Empty);

            RegistryKey rkFontLinkMethods = Registry.LocalMachine.OpenSubKey(regHLKMKeyGDI, true);
            // A missing GDI key, or a FontLinkMethods value other than 1, causes 1 to be written;
            // SetValue creates the key if it is absent. An existing value must be stored as an
            // integer for the cast to succeed.
            if ((rkFontLinkMethods == null) || ((int)rkFontLinkMethods.GetValue(regValFontLinkMethods, 0) != 1)) // Use FontLink
            {
                Registry.SetValue(regFullKeyGDI, regValFontLinkMethods, 1);
                rebootRequired = true;
            }

            RegistryKey rkSystemLink = Registry.LocalMachine.OpenSubKey(regHLKMKeySystemLink, true);
            // Each of the five font entries is checked and rewritten on its own, and any rewrite
            // requires a reboot. If the SystemLink key is missing, all five entries are written.
            if ((rkSystemLink == null) || ((string)rkSystemLink.GetValue(regValArial, String.Empty) != fontLinkValue))
            {
                Registry.SetValue(regFullKeySystemLink, regValArial, fontLinkValue);
                rebootRequired = true;
            }
            if ((rkSystemLink == null) || ((string)rkSystemLink.GetValue(regValCourierNew, String.Empty) != fontLinkValue))
            {
                Registry.SetValue(regFullKeySystemLink, regValCourierNew, fontLinkValue);
                rebootRequired = true;
            }
            if ((rkSystemLink == null) || ((string)rkSystemLink.GetValue(regValSymbol, String.Empty) != fontLinkValue))
            {
                Registry.SetValue(regFullKeySystemLink, regValSymbol, fontLinkValue);
                rebootRequired = true;
            }
            if ((rkSystemLink == null) || ((string)rkSystemLink.GetValue(regValTahoma, String.Empty) != fontLinkValue))
            {
                Registry.SetValue(regFullKeySystemLink, regValTahoma, fontLinkValue);
                rebootRequired = true;
            }
            if ((rkSystemLink == null) || ((string)rkSystemLink.GetValue(regValTimesNewRoman, String.Empty) != fontLinkValue))
            {
                Registry.SetValue(regFullKeySystemLink, regValTimesNewRoman, fontLinkValue);
                rebootRequired = true;
            }
        }

        /// <summary>
        /// Uses the same key choice and comparisons as ConfigureFontLink but writes nothing. It
        /// returns false at the first mismatch and true in every case where ConfigureFontLink would
        /// return without writing.
        /// </summary>
        public static bool IsFontLinkCorrect()
        {
            string primaryLang = LS.LangFileName(LS.Selector.Primary);
            string altLang = LS.LangFileName(LS.Selector.Alternate);  //Easier to get alt lang - and it is saved so values are read even if not enabled
            string hklmKeyLocation = regHLKMKeyFont + @"\";

            if ((primaryLang.Equals("ZH-CN", StringComparison.InvariantCultureIgnoreCase) == true) ||
                (primaryLang.Equals("ZH-TW", StringComparison.InvariantCultureIgnoreCase) == true) ||
                (primaryLang.Equals("KO-KR", StringComparison.InvariantCultureIgnoreCase) == true) ||
                (primaryLang.Equals("JA-JP", StringComparison.InvariantCultureIgnoreCase) == true))
            {
                hklmKeyLocation += primaryLang; //Use key location for Primary Language
            }
            else if ((UserSettings.AlternateButtonNames == true) &&
                    ((altLang.Equals("ZH-CN", StringComparison.InvariantCultureIgnoreCase) == true) ||
                     (altLang.Equals("ZH-TW", StringComparison.InvariantCultureIgnoreCase) == true) ||
                     (altLang.Equals("KO-KR", StringComparison.InvariantCultureIgnoreCase) == true) ||
                     (altLang.Equals("JA-JP", StringComparison.InvariantCultureIgnoreCase) == true)))
            {
                hklmKeyLocation += altLang; //Use key location for Alternate Language
            }
            else
            {
                return true; //No special characters needed, so no FontLink configuration needed
            }

            RegistryKey rkFontLink = Registry.LocalMachine.OpenSubKey(hklmKeyLocation, false);
            if (rkFontLink == null) return true; //No FontLink Defined

            string fontLinkValue = (string)rkFontLink.GetValue(regValFontLink, String.Empty);

            RegistryKey rkFontLinkMethods = Registry.LocalMachine.OpenSubKey(regHLKMKeyGDI, true);
            if ((rkFontLinkMethods == null) || ((int)rkFontLinkMethods.GetValue(regValFontLinkMethods, 0) != 1)) // Use FontLink
            {
                return false;
            }

            RegistryKey rkSystemLink = Registry.LocalMachine.OpenSubKey(regHLKMKeySystemLink, true);
            if ((rkSystemLink == null) || ((string)rkSystemLink.GetValue(regValArial, String.Empty) != fontLinkValue))
            {
                return false;
            }
            if ((rkSystemLink == null) || ((string)rkSystemLink.GetValue(regValCourierNew, String.Empty) != fontLinkValue))
            {
                return false;
            }
            if ((rkSystemLink == null) || ((string)rkSystemLink.GetValue(regValSymbol, String.Empty) != fontLinkValue))
            {
                return false;
            }
            if ((rkSystemLink == null) || ((string)rkSystemLink.GetValue(regValTahoma, String.Empty) != fontLinkValue))
            {
                return false;
            }
            if ((rkSystemLink == null) || ((string)rkSystemLink.GetValue(regValTimesNewRoman, String.Empty) != fontLinkValue))
            {
                return false;
            }

            return true;
        }
                    
        /// <summary>
        /// Unchecking resets the alternate language to CustomConfig.DefAlternateSystemLanguage, so
        /// OK compares that default against the saved setting. Checking the box again does not
        /// restore the previous choice.
        /// </summary>
        private void uiCheckBoxAlternateButtonNames_CheckedChanged(object sender, EventArgs e)
        {
            uiLabelSelectAltSystemLang.Enabled = uiCheckBoxAlternateButtonNames.Checked;
            uiButtonAlternateLanguage.Enabled = uiCheckBoxAlternateButtonNames.Checked;

            if (uiCheckBoxAlternateButtonNames.Checked == false)
            {
                uiButtonAlternateLanguage.Text = CustomConfig.DefAlternateSystemLanguage;
            }
        }


        /// <summary>
        /// Languages that need a special font are left out of the list when the alternate language
        /// already needs one. The chosen language's own font is applied to the button so its name
        /// can be drawn. The dialog is disposed only after its result has been read.
        /// </summary>
        private void uiButtonPrimaryLanguage_Click(object sender, Resco.UIElements.UIMouseEventArgs e)
        {
            FormSelectLanguage frmSelectLanguage = new FormSelectLanguage();
            frmSelectLanguage.Header = LS.Get(LS.Str.SelectSystemLanguage);
            frmSelectLanguage.IncludeItemsWithSpecialFont = LS.SpecialFontRequired(this.uiButtonAlternateLanguage.Text) ? false : true;
            frmSelectLanguage.ShowDialog();
            if (frmSelectLanguage.FMDialogResult == FMDialogResult.OK)
            {
                this.uiButtonPrimaryLanguage.Text = frmSelectLanguage.Language;
                string fontName = LS.FontName(frmSelectLanguage.Language);
                this.uiButtonPrimaryLanguage.Font = new System.Drawing.Font(fontName, 12.0f, System.Drawing.FontStyle.Regular);
            }
            frmSelectLanguage.Dispose();
        }

        /// <summary>
        /// Works like uiButtonPrimaryLanguage_Click, except that the primary language's font need
        /// decides which languages the list leaves out.
        /// </summary>
        private void uiButtonAlternateLanguage_Click(object sender, Resco.UIElements.UIMouseEventArgs e)
        {
            FormSelectLanguage frmSelectLanguage = new FormSelectLanguage();
            frmSelectLanguage.Header = LS.Get(LS.Str.SelectAlternateSystemLanguage);
            frmSelectLanguage.IncludeItemsWithSpecialFont = LS.SpecialFontRequired(this.uiButtonPrimaryLanguage.Text) ? false : true;
            frmSelectLanguage.ShowDialog();
            if (frmSelectLanguage.FMDialogResult == FMDialogResult.OK)
            {
                this.uiButtonAlternateLanguage.Text = frmSelectLanguage.Language;
                string fontName = LS.FontName(frmSelectLanguage.Language);
                this.uiButtonAlternateLanguage.Font = new System.Drawing.Font(fontName, 12.0f, System.Drawing.FontStyle.Regular);
            }
            frmSelectLanguage.Dispose();
        }
    }
}
