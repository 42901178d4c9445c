/*
 * Shows a countdown and then asks Windows CE, through SetSystemPowerState in coredll.dll, to reset
 * the device. A caller may set DelayBeforeReboot before showing the form. On Load the label shows
 * that value and a one-second timer starts. Each tick decrements the count and updates the label,
 * then either re-arms the timer or, once the count reaches zero or below, issues the reset.
 */
namespace LandeLio
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using Resco.UIElements;

    /// <summary>
    /// Form to notify the user that a reboot is about to occur.
    /// 
    /// </summary>
    public class FormReboot : System.Windows.Forms.Form
    {
        #region Constants
        private const int POWER_STATE_RESET = 0x800000;
        #endregion

        /// <summary>
        /// P/Invoke into the Windows CE core library; here it is called with a null state name and
        /// only the reset flag.
        /// </summary>
        [DllImport("coredll.dll", EntryPoint = "SetSystemPowerState")]
        public static extern int SetSystemPowerState(
            string psState,
            int StateFlags,
            int Options
            );

        #region Sptr Methods
        public int DelayBeforeReboot
        {
            set { this.delayBeforeReboot = value; }
        }
        #endregion

        #region Members
        /// <summary>
        /// DelayBeforeReboot must be set before Load, which is where the value is first shown.
        /// </summary>
        private int delayBeforeReboot = 6;
        #endregion

        #region Designer Members
        private System.ComponentModel.IContainer components;
        private Resco.UIElements.Controls.UIElementPanelControl uiElementPanelControl1;
        private System.Windows.Forms.Timer timerCountdown;
        private Resco.UIElements.UIPanel uiPanel1;
        private Resco.UIElements.UILabel uiLabelMessage;
        private Resco.UIElements.UILabel uiLabelCountDown;
        #endregion

        #region Initialization Methods
        public FormReboot()
        {
            InitializeComponent();
        }
        private void FormReboot_Load(object sender, EventArgs e)
        {
            this.uiLabelCountDown.Text = delayBeforeReboot.ToString();
            this.timerCountdown.Interval = 1000;
            timerCountdown.Enabled = true;
        }
        #endregion

        #region Event Handlers
        private void timerCountdown_Tick(object sender, EventArgs e)
        {
            // The timer stops while the tick is handled and restarts only while the count is still
            // positive, so no tick fires during the power-state call.
            this.timerCountdown.Enabled = false;
            // With the default of 6, the label shows 6 at Load and then 5, 4, 3, 2, 1, 0 on
            // successive ticks, and the reset is requested on the sixth tick.
            delayBeforeReboot--;
            this.uiLabelCountDown.Text = delayBeforeReboot.ToString();
            if (delayBeforeReboot <= 0)
            {
                SetSystemPowerState(null, POWER_STATE_RESET, 0);
            }
            else
            {
                timerCountdown.Enabled = true;
            }
        }
        #endregion

        #region Designer Methods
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
            this.uiElementPanelControl1 = new Resco.UIElements.Controls.UIElementPanelControl();
            this.timerCountdown = new System.Windows.Forms.Timer();
            this.uiPanel1 = new Resco.UIElements.UIPanel();
            this.uiLabelMessage = new Resco.UIElements.UILabel();
            this.uiLabelCountDown = new Resco.UIElements.UILabel();
            this.uiElementPanelControl1.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControl1
            // 
            this.uiElementPanelControl1.Children.Add(this.uiPanel1);
            this.uiElementPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiElementPanelControl1.Name = "uiElementPanelControl1";
            this.uiElementPanelControl1.Size = new System.Drawing.Size(800, 480);
            // 
            // timerCountdown
            // 
            this.timerCountdown.Interval = 1000;
            this.timerCountdown.Tick += new System.EventHandler(this.timerCountdown_Tick);
            // 
            // uiPanel1
            // 
            this.uiPanel1.BorderThickness = 2;
            this.uiPanel1.Children.Add(this.uiLabelMessage);
            this.uiPanel1.Children.Add(this.uiLabelCountDown);
            this.uiPanel1.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Center, Resco.UIElements.VAlignment.Top, 473, 87, 0, 0, 401, 278);
            this.uiPanel1.Name = "uiPanel1";
            // 
            // uiLabelMessage
            // 
            this.uiLabelMessage.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.uiLabelMessage.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Center, Resco.UIElements.VAlignment.Top, 66, 45, 0, 0, 299, 23);
            this.uiLabelMessage.Name = "uiLabelMessage";
            this.uiLabelMessage.TabIndex = 2;
            this.uiLabelMessage.Text = "Rebooting to Apply System Changes";
            // 
            // uiLabelCountDown
            // 
            this.uiLabelCountDown.Font = new System.Drawing.Font("Tahoma", 72F, System.Drawing.FontStyle.Regular);
            this.uiLabelCountDown.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Center, Resco.UIElements.VAlignment.Top, 161, 109, 0, 0, 53, 116);
            this.uiLabelCountDown.Name = "uiLabelCountDown";
            this.uiLabelCountDown.TabIndex = 1;
            this.uiLabelCountDown.Text = "5";
            // 
            // FormReboot
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(800, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormReboot";
            this.Text = "FormReboot";
            this.Load += new System.EventHandler(this.FormReboot_Load);
            this.uiElementPanelControl1.ResumeElementLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

    }
}
