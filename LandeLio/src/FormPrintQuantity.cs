/*
 * Collects a print quantity from an on-screen keypad, capped at MaxQuantity, and can also let the
 * operator pick the left or right printer and override the use-by date. The caller sets
 * MaxQuantity, UserSelectsPrinter, Background and optionally calls EnableExp1Display before
 * showing the form, because the Load handler reads those settings. Digit, back and clear handlers
 * change Quantity and then call updateDisplay to refresh the text box. After the form closes, the
 * caller reads DialogResult, Quantity, UserSelectedPrinter and Exp1DateTime.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Resco.UIElements;
using Seltara;
using Microsoft.WindowsCE.Forms;
using LandeLio.Properties;

namespace LandeLio
{
    public partial class FormPrintQuantity : Form
    {
        /// <summary>
        /// Built up one decimal digit at a time; 0 is shown as an empty box.
        /// </summary>
        public int Quantity { get; set; }
        public int MaxQuantity { get; set; }
        /// <summary>
        /// Copied from PrintVars in EnableExp1Display and replaced when a use-by override is
        /// accepted.
        /// </summary>
        DateTime exp1DateTime;
        /// <summary>
        /// 1 selects the left printer and 2 the right; UpdatePrinterSelectionButtons highlights the
        /// right button for any value other than 1.
        /// </summary>
        public int UserSelectedPrinter
        {
            get
            {
                return userSelectedPrinter;
            }

            set
            {
                userSelectedPrinter = value;
            }
        }
        public DateTime Exp1DateTime
        {
            get
            {
                return exp1DateTime;
            }
        }
        /// <summary>
        /// Read only in the Load handler, so it must be set before the form is shown.
        /// </summary>
        bool userSelectsPrinter;
        /// <summary>
        /// displayExp1 becomes true only through EnableExp1Display; allowOverrideExp1 decides
        /// whether the Use By button is enabled.
        /// </summary>
        bool displayExp1, allowOverrideExp1;
        bool flagEndOfDay;
        int userSelectedPrinter;
        public bool UserSelectsPrinter
        {
            get
            {
                return userSelectsPrinter;
            }

            set
            {
                userSelectsPrinter = value;
            }
        }

        /// <summary>
        /// Write-only; it is applied in the Load handler, so it can be set after construction.
        /// </summary>
        FMStyle.FMBackground background;
        public FMStyle.FMBackground Background { set { background = value; } }

        PrintVars printVars;

        LS.Selector langSelect;

        public FormPrintQuantity()
        {
            InitializeComponent();
            Quantity = 0;
            MaxQuantity = 100; // Default
            userSelectsPrinter = false;
            userSelectedPrinter = 1; // Default - single printer
            // The operator language is read once here, and every localized string on this form
            // uses it.
            if (FormMain.OperatorLanguage == FormMain.OpLang.Primary)
            {
                langSelect = LS.Selector.Primary;
            } else
            {
                langSelect = LS.Selector.Alternate;
            }
            FMStyle.Init(uiTextData);
            FMStyle.Init(uiButtonUseBy);
            FMStyle.Init(uiButtonLeftPrinter);
            FMStyle.Init(uiButtonRightPrinter);
            uiLabelFormHeader.Text = LS.Get(langSelect, LS.Str.EnterPrintQuantity);
            uiButtonCancel.Text = LS.Get(langSelect, LS.Str.Cancel);
            uiButtonUseBy.Text = LS.Get(langSelect, LS.Str.UseBy);
            uiButtonLeftPrinter.Text = LS.Get(langSelect, LS.Str.Left);
            uiButtonRightPrinter.Text = LS.Get(langSelect, LS.Str.Right);
        }

        private void FormPrintQuantity_Load(object sender, EventArgs e)
        {
            // Panel styling runs here rather than in the constructor because the background is
            // normally assigned after construction.
            FMStyle.Init(uiElementPanelControl1, background);
            uiTextData.Focus();
            
            // Printer Selection
            uiButtonLeftPrinter.Visible = userSelectsPrinter;
            uiButtonRightPrinter.Visible = userSelectsPrinter;
            // Shows the initial selection, which is the left printer (1) unless the caller changed
            // it.
            UpdatePrinterSelectionButtons();

            // Exp1 Date
            uiButtonUseBy.Visible = displayExp1;
            uiButtonUseBy.Enabled = allowOverrideExp1;

            updateDisplay();
        }
        /// <summary>
        /// Must be called before the form is shown so that Load makes the Use By button visible; pv
        /// must not be null because its values are read at once and kept for later overrides.
        /// </summary>
        public void EnableExp1Display(bool AllowOverride, PrintVars pv)
        {
            displayExp1 = true;
            allowOverrideExp1 = AllowOverride;
            printVars = pv;

            exp1DateTime = printVars.Exp1DateTime;
            flagEndOfDay = printVars.EndOfDay;

            uiButtonUseBy.Text = String.Format("{0}\n{1}\n{2}", LS.Get(langSelect, LS.Str.UseBy), printVars.Exp1TimeString, printVars.Exp1DateString);
        }

        /// <summary>
        /// Appends the pressed digit, taken from the button text. Example: Quantity 12 and key 7
        /// give 127; with MaxQuantity 100 that exceeds the cap, so Quantity becomes 100 and a sound
        /// plays.
        /// </summary>
        private void DigitClick(object sender, UIMouseEventArgs e)
        {
            UIButton digitButton = (UIButton)sender;
            int digit = Convert.ToInt32(digitButton.Text);
            int newQuantity = (Quantity * 10) + digit;
            if (newQuantity <= MaxQuantity)
            {
                Quantity = newQuantity;
            }
            else
            {
                Quantity = MaxQuantity;

                Sound.PlayOnce(FormMain.strSoundFile);
                Application.DoEvents();
            }
            updateDisplay();
        }

        private void uiButtonClear_Click(object sender, UIMouseEventArgs e)
        {
            Quantity = 0;
            updateDisplay();
        }

        /// <summary>
        /// Integer division drops the last digit, for example 127 becomes 12 and 5 becomes 0, which
        /// then shows as empty.
        /// </summary>
        private void uiButtonBack_Click(object sender, UIMouseEventArgs e)
        {
            if (Quantity == 0)
            {
                return;
            }
            Quantity /= 10;
            updateDisplay();
        }

        private void uiButtonCancel_Click(object sender, UIMouseEventArgs e)
        {
            // Zeroed so that a caller reading Quantity after a cancel sees no quantity.
            Quantity = 0;
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Accepts the current Quantity as it is, including 0.
        /// </summary>
        private void uiButtonEnter_Click(object sender, UIMouseEventArgs e)
        {

            DialogResult = DialogResult.OK;
            Close();
        }

        private void updateDisplay()
        {
            // An empty text box also hides the clear button, whose visibility mode is tied to
            // non-empty text.
            if (Quantity == 0)
            {
                uiTextData.Text = "";
            }
            else
            {
                uiTextData.Text = Quantity.ToString();
            }
        }

        /// <summary>
        /// Opens a time and date picker seeded with the current use-by value, showing only the date
        /// when the end-of-day flag is set. On OK the new value goes into printVars, and the button
        /// text is rebuilt from printVars' formatted strings.
        /// </summary>
        private void uiButtonUseBy_Click(object sender, UIMouseEventArgs e)
        {
            FormSelectTimeDate ControlForm = new FormSelectTimeDate();
            ControlForm.Value = exp1DateTime;
            ControlForm.ShowSeconds = false;
            ControlForm.ShowDateOnly = flagEndOfDay;
            ControlForm.LiveUpdate = false;
            ControlForm.ShowCurrentTime = true;
            ControlForm.Header = LS.Get(langSelect, LS.Str.EnterNewUseByValue);
            ControlForm.ShowDialog();
            if (ControlForm.DialogResult == DialogResult.OK)
            {
                // Use By Date On
                printVars.overrideExp1DateTime(ControlForm.Value);
                exp1DateTime = ControlForm.Value;
                uiButtonUseBy.Text = String.Format("{0}\n{1}\n{2}", LS.Get(langSelect, LS.Str.UseBy), printVars.Exp1TimeString, printVars.Exp1DateString);
            }
            // Disposed only after its Value and DialogResult have been read.
            ControlForm.Dispose();
        }

        private void uiButtonLeftPrinter_Click(object sender, UIMouseEventArgs e)
        {
            userSelectedPrinter = 1;
            UpdatePrinterSelectionButtons();
        }

        private void uiButtonRightPrinter_Click(object sender, UIMouseEventArgs e)
        {
            userSelectedPrinter = 2;
            UpdatePrinterSelectionButtons();
        }

        /// <summary>
        /// Exactly one of the two buttons gets the selected image, pressed gradient and white text;
        /// the other gets the normal style.
        /// </summary>
        void UpdatePrinterSelectionButtons()
        {
            if (userSelectedPrinter == 1)
            {
                uiButtonLeftPrinter.Image = Resources.Print_Button_Selected;
                uiButtonLeftPrinter.BackgroundGradient = FMStyle.ButtonPressedBackgroundGradient;
                uiButtonLeftPrinter.ForeColor = Color.White;
                uiButtonRightPrinter.Image = Resources.Print_Button_Unselected;
                uiButtonRightPrinter.BackgroundGradient = FMStyle.ButtonBackgroundGradient;
                uiButtonRightPrinter.ForeColor = SystemColors.ControlText;
            }
            else
            {
                uiButtonLeftPrinter.Image = Resources.Print_Button_Unselected;
                uiButtonLeftPrinter.BackgroundGradient = FMStyle.ButtonBackgroundGradient;
                uiButtonLeftPrinter.ForeColor = SystemColors.ControlText;
                uiButtonRightPrinter.Image = Resources.Print_Button_Selected;
                uiButtonRightPrinter.BackgroundGradient = FMStyle.ButtonPressedBackgroundGradient;
                uiButtonRightPrinter.ForeColor = Color.White;
            }
        }
    }
}
