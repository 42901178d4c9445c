/*
 * Shows up to 21 language buttons, then records which one the user picked and closes. The language
 * list is fetched when the form is built. On Load, the header is copied and each button is filled
 * in order. Languages that need a special font are skipped unless the caller opted in, and unused
 * buttons are hidden. When two or fewer columns are used, the used buttons are shifted right. The
 * caller reads Language and FMDialogResult after the form closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Resco.UIElements;

namespace LandeLio
{
    public partial class FormSelectLanguage : Form
    {
        private string formHeader = "_Select_Language_";
        /// <summary>
        /// Defaults to false, so any language for which LS.SpecialFontRequired returns true is
        /// skipped unless the caller sets IncludeItemsWithSpecialFont before Load.
        /// </summary>
        private bool includeItemsWithSpecialFont;
        /// <summary>
        /// The order of this array decides which button each language lands on.
        /// </summary>
        private string[] languages = LS.FetchLanguages();
        private FMDialogResult fmDialogResult;
        private string language;

        private List<UIButton> buttons = new List<UIButton>();

        public string Header
        {
            // Only read in Load, so setting it after the form has loaded has no effect.
            set { formHeader = value; }
        }

        public bool IncludeItemsWithSpecialFont
        {
            set { includeItemsWithSpecialFont = value; }
        }

        public FMDialogResult FMDialogResult
        {
            get { return fmDialogResult; }
        }

        public string Language
        {
            get { return language; }
        }

        public FormSelectLanguage()
        {
            InitializeComponent();

            FMStyle.Init(uiElementPanelControl1);
            FMStyle.Init(uiButtonLang01);
            FMStyle.Init(uiButtonLang02);
            FMStyle.Init(uiButtonLang03);
            FMStyle.Init(uiButtonLang04);
            FMStyle.Init(uiButtonLang05);
            FMStyle.Init(uiButtonLang06);
            FMStyle.Init(uiButtonLang07);
            FMStyle.Init(uiButtonLang08);
            FMStyle.Init(uiButtonLang09);
            FMStyle.Init(uiButtonLang10);
            FMStyle.Init(uiButtonLang11);
            FMStyle.Init(uiButtonLang12);
            FMStyle.Init(uiButtonLang13);
            FMStyle.Init(uiButtonLang14);
            FMStyle.Init(uiButtonLang15);
            FMStyle.Init(uiButtonLang16);
            FMStyle.Init(uiButtonLang17);
            FMStyle.Init(uiButtonLang18);
            FMStyle.Init(uiButtonLang19);
            FMStyle.Init(uiButtonLang20);
            FMStyle.Init(uiButtonLang21);
            FMStyle.Init(uiButtonCancel);

            // Kept in numeric order to match the layout. Indices 0–6 are the column at x=20, 7–13
            // the column at x=280 and 14–20 the column at x=540, each running from y=59 in steps
            // of 50.
            buttons.Add(uiButtonLang01);
            buttons.Add(uiButtonLang02);
            buttons.Add(uiButtonLang03);
            buttons.Add(uiButtonLang04);
            buttons.Add(uiButtonLang05);
            buttons.Add(uiButtonLang06);
            buttons.Add(uiButtonLang07);
            buttons.Add(uiButtonLang08);
            buttons.Add(uiButtonLang09);
            buttons.Add(uiButtonLang10);
            buttons.Add(uiButtonLang11);
            buttons.Add(uiButtonLang12);
            buttons.Add(uiButtonLang13);
            buttons.Add(uiButtonLang14);
            buttons.Add(uiButtonLang15);
            buttons.Add(uiButtonLang16);
            buttons.Add(uiButtonLang17);
            buttons.Add(uiButtonLang18);
            buttons.Add(uiButtonLang19);
            buttons.Add(uiButtonLang20);
            buttons.Add(uiButtonLang21);

        }

        private void FormSelectLanguage_Load(object sender, EventArgs e)
        {
            this.uiLabelFormHeader.Text = formHeader;
            int i = 0;
            for (int j = 0; j < languages.Length; ++j)
            {
                string lang = languages[j];
                // Languages beyond the 21st shown button are silently dropped.
                if (i >= buttons.Count) break;
                if (!LS.SpecialFontRequired(lang) || includeItemsWithSpecialFont)
                {
                    buttons[i].Text = languages[j];
                    
                    string fname = LS.FontName(languages[j]);
                    int fsize = 12;
                    // SimSun is drawn at 11 pt and every other font at 12 pt.
                    if (string.Equals(fname, "SimSun", StringComparison.InvariantCultureIgnoreCase)) fsize = 11;
                    buttons[i].Font = new Font(fname,fsize,System.Drawing.FontStyle.Regular);

                    buttons[i].Visible = true;
                    i++;
                }
            }
            // This is the count of shown buttons, not an index.
            int lastUsedButtonIndex = i;
            while (i < buttons.Count)
            {
                buttons[i].Visible = false;
                i++;
            }

            // With 14 or fewer languages, shift the used buttons right to center the columns
            if (lastUsedButtonIndex <= 14)
            {
                // This centers the used columns in the 800-wide panel. With 10 languages, two
                // columns shift by 130 to x=150 and x=410, leaving 150 on each side of the
                // 500-wide block. With 7 or fewer, one column moves to x=280.
                int nudgeRight = 130;
                if (lastUsedButtonIndex <= 7)
                {
                    nudgeRight = 260;
                }
                i = 0;
                while (i < lastUsedButtonIndex)
                {
                    buttons[i].Location = new Point(buttons[i].Location.X + nudgeRight, buttons[i].Location.Y);
                    i++;
                }
            }

        }

        private void uiButtonCancel_Click(object sender, UIMouseEventArgs e)
        {
            // Callers should test FMDialogResult, since Language is empty on cancel.
            language = "";
            fmDialogResult = FMDialogResult.Cancel;
            this.Close();
        }

        private void uiButtonLang_Click(object sender, UIMouseEventArgs e)
        {
            UIButton uiButtonLang = (UIButton)sender;
            // Returns the button's display text, which is the entry from the languages array.
            language = uiButtonLang.Text;
            fmDialogResult = FMDialogResult.OK;
            this.Close();
        }

    }
}
