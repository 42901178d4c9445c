/*
 * Edits one duration held in ExpireValue through three spin rows, then closes with OK or Cancel.
 * The caller sets Header, Mode, MaxExpire and ExpireValue before showing the form, because the
 * Load handler reads mode and maxExpire to choose the row captions and the upper limit, then draws
 * the first values. Each spin handler adds a signed step through updateExpiration and then redraws
 * with updateDisplay. The caller reads ExpireValue after the dialog closes.
 */
using System;
using System.Windows.Forms;
using Resco.UIElements;
using Resco.UIElements.Controls;
using Resco.Drawing;

namespace LandeLio
{
    #region public partial class FormEditExpiration : Form

    public partial class FormEditExpiration : Form
    {
        #region public enum EditMode

        /// <summary>
        /// Picks how ExpireValue is read. In Mode_DHM it counts minutes, shown as days, hours and
        /// minutes. In Mode_HMS it counts seconds, shown as hours, minutes and seconds.
        /// </summary>
        public enum EditMode
        {
            Mode_DHM = 0,
            Mode_HMS = 1,
        }

        #endregion

        #region private fields

        /// <summary>
        /// Starts as Mode_DHM in the constructor. It is read in Load, in the top spin handlers and
        /// in updateDisplay.
        /// </summary>
        private EditMode mode;
        /// <summary>
        /// Upper limit in the same unit as ExpireValue. The value -1 means "not set", and Load then
        /// replaces it with a default.
        /// </summary>
        private int maxExpire;

        #endregion

        #region public string Header { set; }

        /// <summary>
        /// Write-only. It replaces the designer placeholder text of the header label straight away.
        /// </summary>
        public string Header
        {
            set
            {
                uiLabelFormHeader.Text = value;
            }
        }

        #endregion

        #region public EditMode Mode { set; }

        /// <summary>
        /// Must be set before the form loads, since Load uses it to choose the captions and the
        /// default limit.
        /// </summary>
        public EditMode Mode
        {
            set
            {
                this.mode = value;
            }
        }

        #endregion

        #region public int MaxExpire { set; }

        /// <summary>
        /// Pass a limit in minutes for Mode_DHM or in seconds for Mode_HMS. Leave it unset to get
        /// the default chosen in Load.
        /// </summary>
        public int MaxExpire
        {
            set
            {
                this.maxExpire = value;
            }
        }

        #endregion

        #region public int ExpireValue { get; set; }

        /// <summary>
        /// The duration being edited. Only updateExpiration clamps it; a caller value above the
        /// limit stays as it is until the next spin step.
        /// </summary>
        public int ExpireValue
        {
            get; set;
        }

        #endregion

        #region FormEditExpiration()

        public FormEditExpiration()
        {
            InitializeComponent();
            this.mode = EditMode.Mode_DHM;
            // -1 marks the limit as unset, so Load fills in a default unless the caller sets
            // MaxExpire.
            this.maxExpire = -1;

            FMStyle.Init(this.uiElementPanelControl1);
            FMStyle.Init(this.uiSpinButtonTopMinus);
            FMStyle.Init(this.uiSpinButtonTopPlus);
            FMStyle.Init(this.uiSpinButtonMiddleMinus);
            FMStyle.Init(this.uiSpinButtonMiddlePlus);
            FMStyle.Init(this.uiSpinButtonBottomMinus);
            FMStyle.Init(this.uiSpinButtonBottomPlus);

            FMStyle.InitSpinLabel(this.uiLabelTopValue);
            FMStyle.InitSpinLabel(this.uiLabelMiddleValue);
            FMStyle.InitSpinLabel(this.uiLabelBottomValue);

            FMStyle.Init(this.uiButtonCancel);
            FMStyle.Init(this.uiButtonOK);

            this.uiButtonCancel.Text = LS.Get(LS.Str.Cancel);
            this.uiButtonOK.Text = LS.Get(LS.Str.OK);

            // Clears the designer placeholder header text.
            this.Header = "";
            this.ExpireValue = 0;
        }

        #endregion

        #region private void FormEditExpiration_Load(object sender, EventArgs e)

        private void FormEditExpiration_Load(object sender, EventArgs e)
        {
            if (this.mode == EditMode.Mode_DHM)
            {
                this.uiLabelTop.Text = LS.Get(LS.Str.Days);
                this.uiLabelMiddle.Text = LS.Get(LS.Str.Hours);
                this.uiLabelBottom.Text = LS.Get(LS.Str.Minutes);
            }
            else
            {
                this.uiLabelTop.Text = LS.Get(LS.Str.Hours);
                this.uiLabelMiddle.Text = LS.Get(LS.Str.Minutes);
                this.uiLabelBottom.Text = LS.Get(LS.Str.Seconds);
            }

            // Only an unset limit gets a default, so a caller value survives.
            if (this.maxExpire == -1)
            {
                if (this.mode == EditMode.Mode_DHM)
                {
                    this.maxExpire = CustomConfig.MaxExpire;
                }
                else
                {
                    // 24 * 3600 = 86400 seconds, which caps Mode_HMS at 24 hours.
                    this.maxExpire = 24 * 3600;
                }
            }

            // The first call writes all three value labels, because each cached last value starts
            // at -1.
            updateDisplay();
        }

        #endregion

        #region private void uiSpinButtonTopMinus_SpinChanged(object sender, UISpinChangedEventArgs e)

        private void uiSpinButtonTopMinus_SpinChanged(object sender, UISpinChangedEventArgs e)
        {
            if (this.mode == EditMode.Mode_DHM)
            {
                // One day in minutes is 24 * 60 = 1440, so the top row steps by whole days in
                // minutes.
                updateExpiration(-24 * 60);
            }
            else
            {
                // One hour in seconds is 3600.
                updateExpiration(-1 * 60 * 60);
            }

            updateDisplay();
        }

        #endregion

        #region private void uiSpinButtonTopPlus_SpinChanged(object sender, UISpinChangedEventArgs e)

        private void uiSpinButtonTopPlus_SpinChanged(object sender, UISpinChangedEventArgs e)
        {
            if (this.mode == EditMode.Mode_DHM)
            {
                updateExpiration(24 * 60);
            }
            else
            {
                updateExpiration(1 * 60 * 60);
            }

            updateDisplay();
        }

        #endregion

        #region private void uiSpinButtonMiddleMinus_SpinChanged(object sender, UISpinChangedEventArgs e)

        private void uiSpinButtonMiddleMinus_SpinChanged(object sender, UISpinChangedEventArgs e)
        {
            // The middle row steps by 60 in both modes: one hour in minutes for Mode_DHM, or one
            // minute in seconds for Mode_HMS.
            updateExpiration(-1 * 60);

            updateDisplay();
        }

        #endregion

        #region private void uiSpinButtonMiddlePlus_SpinChanged(object sender, UISpinChangedEventArgs e)

        private void uiSpinButtonMiddlePlus_SpinChanged(object sender, UISpinChangedEventArgs e)
        {
            updateExpiration(1 * 60);

            updateDisplay();
        }

        #endregion

        #region private void uiSpinButtonBottomMinus_SpinChanged(object sender, UISpinChangedEventArgs e)

        private void uiSpinButtonBottomMinus_SpinChanged(object sender, UISpinChangedEventArgs e)
        {
            updateExpiration(-1);

            updateDisplay();
        }

        #endregion

        #region private void uiSpinButtonBottomPlus_SpinChanged(object sender, UISpinChangedEventArgs e)

        private void uiSpinButtonBottomPlus_SpinChanged(object sender, UISpinChangedEventArgs e)
        {
            updateExpiration(1);

            updateDisplay();
        }

        #endregion

        #region private void updateExpiration(int change)

        /// <summary>
        /// Applies a step under two rules. A result below zero is dropped whole, so a value of 30
        /// minus a 1440 step stays 30 rather than becoming 0. A result above maxExpire is clamped,
        /// so 86000 plus 3600 with a limit of 86400 gives 86400.
        /// </summary>
        private void updateExpiration(int change)
        {
            int newExpireValue = this.ExpireValue + change;
            if (newExpireValue < 0)
            {
                return;
            }

            // This branch also pulls a value that was already above the limit down to maxExpire on
            // any upward step.
            if (newExpireValue > this.maxExpire)
            {
                this.ExpireValue = this.maxExpire;
                return;
            }

            this.ExpireValue = newExpireValue;
        }

        #endregion

        #region private void updateDisplay()

        /// <summary>
        /// Caches of the last drawn row values, so a label's text is set only when its number
        /// changes. They start at -1 so the first draw always writes every label.
        /// </summary>
        private int lastDays = -1;
        private int lastHours = -1;
        private int lastMinutes = -1;
        private int lastSeconds = -1;

        private void updateDisplay()
        {
            if (this.mode == EditMode.Mode_DHM)
            {
                // Example: 1530 minutes gives 1530 / 1440 = 1 day, (1530 % 1440) / 60 = 90 / 60 =
                // 1 hour and 1530 % 60 = 30 minutes, drawn as "1", "01" and "30". The top value
                // has no padding; the other two are padded to two digits.
                int days = this.ExpireValue / (24 * 60);
                int hours = (this.ExpireValue % (24 * 60)) / 60;
                int minutes = this.ExpireValue % 60;

                if (days != lastDays)
                {
                    this.uiLabelTopValue.Text = days.ToString();
                    lastDays = days;
                }

                if (hours != lastHours)
                {
                    this.uiLabelMiddleValue.Text = hours.ToString("00");
                    lastHours = hours;
                }

                if (minutes != lastMinutes)
                {
                    this.uiLabelBottomValue.Text = minutes.ToString("00");
                    lastMinutes = minutes;
                }
            }
            else
            {
                // Example: 3725 seconds gives 1 hour, (3725 % 3600) / 60 = 2 minutes and 3725 % 60
                // = 5 seconds, drawn as "1", "02" and "05".
                int hours = (this.ExpireValue) / (60 * 60);
                int minutes = (this.ExpireValue % (60 * 60)) / 60;
                int seconds = this.ExpireValue % 60;

                if (hours != lastHours)
                {
                    this.uiLabelTopValue.Text = hours.ToString();
                    lastHours = hours;
                }

                if (minutes != lastMinutes)
                {
                    this.uiLabelMiddleValue.Text = minutes.ToString("00");
                    lastMinutes = minutes;
                }

                if (seconds != lastSeconds)
                {
                    this.uiLabelBottomValue.Text = seconds.ToString("00");
                    lastSeconds = seconds;
                }
            }
        }

        #endregion

        #region private void uiButtonOK_Click(object sender, UIMouseEventArgs e)

        /// <summary>
        /// ExpireValue already holds the edited value, so OK only sets the result and closes.
        /// </summary>
        private void uiButtonOK_Click(object sender, UIMouseEventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        #endregion

        #region private void uiButtonCancel_Click(object sender, UIMouseEventArgs e)

        /// <summary>
        /// ExpireValue is not restored here, so after Cancel it still holds whatever the spins left
        /// in it.
        /// </summary>
        private void uiButtonCancel_Click(object sender, UIMouseEventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        #endregion
    }

    #endregion
}
