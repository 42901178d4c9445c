/*
 * A borderless 800x480 service screen offering four actions: launching the printer diagnostics
 * control panel applet, restarting the device through a coredll power-state call, exiting the
 * application and toggling the Windows taskbar. The displayingTaskbar flag records whether this
 * form has shown the taskbar, and each handler that changes it also updates the toggle button's
 * check state. Exit records an exit mode with FormMain before closing, while Return sets
 * DialogResult to OK instead, so the caller can tell the two paths apart. The CE popup error
 * setting is enabled before the exit, diagnostics and taskbar-show actions and disabled on Return.
 */
namespace LandeLio {

    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;
    using Resco.UIElements.Controls;

    using Microsoft.WindowsCE.Forms;
    using System.Runtime.InteropServices;

    public class FormServiceTools : System.Windows.Forms.Form {
        private const Int32 POWER_STATE_RESET = 0x800000; // Reset and restart (older devices may only reset).

        private System.ComponentModel.IContainer components;
        private Resco.UIElements.UILabel uiLabelFormHeader;
        private Resco.UIElements.Controls.UIElementPanelControl uiElementPanelControl1;
        private Resco.UIElements.UIButton uiButtonExitTelteRex;
        private Resco.UIElements.UIButton uiButtonRestart;
        private Resco.UIElements.UIButton uiButtonPrinterDiagnostics;
        private Resco.UIElements.UIButton uiButtonReturn;
        private Resco.UIElements.UIButton uiButtonShowTaskbar;
        /// <summary>
        /// True only while this form has the taskbar shown; Exit and Return reset it to false and
        /// hide the taskbar so it never stays visible after the form closes.
        /// </summary>
        private bool displayingTaskbar = false;

		/// <summary>
		/// Win32 call into the Windows CE core library; the restart handler passes a null state
		/// name, so the flag argument alone picks the power state.
		/// </summary>
		[DllImport("coredll.dll")]
        public static extern Int32 SetSystemPowerState(string psState, Int32 StateFlags, Int32 Options);

        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region " Windows Form Designer generated code "

        private void InitializeComponent() {
            this.uiLabelFormHeader = new Resco.UIElements.UILabel();
            this.uiElementPanelControl1 = new Resco.UIElements.Controls.UIElementPanelControl();
            this.uiButtonExitTelteRex = new Resco.UIElements.UIButton();
            this.uiButtonRestart = new Resco.UIElements.UIButton();
            this.uiButtonPrinterDiagnostics = new Resco.UIElements.UIButton();
            this.uiButtonReturn = new Resco.UIElements.UIButton();
            this.uiButtonShowTaskbar = new Resco.UIElements.UIButton();
            this.uiElementPanelControl1.SuspendElementLayout();
            this.SuspendLayout();
            //
            // uiLabelFormHeader
            //
            this.uiLabelFormHeader.Font = new System.Drawing.Font("Tahoma", 18F);
            this.uiLabelFormHeader.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Center, Resco.UIElements.VAlignment.Top, 282, 15, 0, 0, 140, 29);
            this.uiLabelFormHeader.Name = "uiLabelFormHeader";
            this.uiLabelFormHeader.Text = "Service Tools";
            //
            // uiElementPanelControl1
            //
            this.uiElementPanelControl1.Children.Add(this.uiLabelFormHeader);
            this.uiElementPanelControl1.Children.Add(this.uiButtonExitTelteRex);
            this.uiElementPanelControl1.Children.Add(this.uiButtonRestart);
            this.uiElementPanelControl1.Children.Add(this.uiButtonPrinterDiagnostics);
            this.uiElementPanelControl1.Children.Add(this.uiButtonReturn);
            this.uiElementPanelControl1.Children.Add(this.uiButtonShowTaskbar);
            this.uiElementPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiElementPanelControl1.Name = "uiElementPanelControl1";
            this.uiElementPanelControl1.Size = new System.Drawing.Size(800, 480);
            //
            // uiButtonExitTelteRex
            //
            this.uiButtonExitTelteRex.Font = new System.Drawing.Font("Tahoma", 12F);
            this.uiButtonExitTelteRex.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 420, 125, 0, 0, 150, 100);
            this.uiButtonExitTelteRex.Name = "uiButtonExitTelteRex";
            this.uiButtonExitTelteRex.TabIndex = 1;
            this.uiButtonExitTelteRex.Text = "Exit To Windows";
            this.uiButtonExitTelteRex.TextPadding = new Resco.UIElements.Thickness(5);
            this.uiButtonExitTelteRex.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonExitTelteRex_Click);
            //
            // uiButtonRestart
            //
            this.uiButtonRestart.Font = new System.Drawing.Font("Tahoma", 12F);
            this.uiButtonRestart.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 610, 125, 0, 0, 150, 100);
            this.uiButtonRestart.Name = "uiButtonRestart";
            this.uiButtonRestart.TabIndex = 2;
            this.uiButtonRestart.Text = "Restart Windows";
            this.uiButtonRestart.TextPadding = new Resco.UIElements.Thickness(5);
            this.uiButtonRestart.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonRestart_Click);
            //
            // uiButtonPrinterDiagnostics
            //
            this.uiButtonPrinterDiagnostics.Font = new System.Drawing.Font("Tahoma", 12F);
            this.uiButtonPrinterDiagnostics.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 40, 125, 0, 0, 150, 100);
            this.uiButtonPrinterDiagnostics.Name = "uiButtonPrinterDiagnostics";
            this.uiButtonPrinterDiagnostics.TabIndex = 3;
            this.uiButtonPrinterDiagnostics.Text = "Printer Diagnostics";
            this.uiButtonPrinterDiagnostics.TextPadding = new Resco.UIElements.Thickness(5);
            this.uiButtonPrinterDiagnostics.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonPrinterDiagnostics_Click);
            //
            // uiButtonReturn
            //
            this.uiButtonReturn.Font = new System.Drawing.Font("Tahoma", 12F);
            this.uiButtonReturn.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Center, Resco.UIElements.VAlignment.Top, 610, 412, 0, 0, 125, 45);
            this.uiButtonReturn.Name = "uiButtonReturn";
            this.uiButtonReturn.TabIndex = 4;
            this.uiButtonReturn.Text = "Return";
            this.uiButtonReturn.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonReturn_Click);
            //
            // uiButtonShowTaskbar
            //
            this.uiButtonShowTaskbar.AutoCheck = true;
            this.uiButtonShowTaskbar.Font = new System.Drawing.Font("Tahoma", 12F);
            this.uiButtonShowTaskbar.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 230, 125, 0, 0, 150, 100);
            this.uiButtonShowTaskbar.Name = "uiButtonShowTaskbar";
            this.uiButtonShowTaskbar.TabIndex = 1;
            this.uiButtonShowTaskbar.Text = "Show Windows Taskbar";
            this.uiButtonShowTaskbar.TextPadding = new Resco.UIElements.Thickness(5);
            this.uiButtonShowTaskbar.MouseUp += new Resco.UIElements.UIMouseEventHandler(this.uiButtonShowTaskbar_MouseUp);
            //
            // FormServiceTools
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(800, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormServiceTools";
            this.Text = "TelteRex Application";

            this.uiElementPanelControl1.ResumeElementLayout(false);
            this.ResumeLayout(false);
        }

        //implementation
        public FormServiceTools() {
            //This call is required by the Windows Form Designer.
            InitializeComponent();

            // Styling must follow InitializeComponent because it works on controls that call
            // creates.
            FMStyle.Init(this.uiElementPanelControl1, FMStyle.FMBackground.ServiceTools);
            FMStyle.Init(this.uiButtonPrinterDiagnostics);
            FMStyle.Init(this.uiButtonRestart);
            FMStyle.Init(this.uiButtonExitTelteRex);
            FMStyle.Init(this.uiButtonShowTaskbar);
            FMStyle.Init(this.uiButtonReturn);
        }

        private void uiButtonPrinterDiagnostics_Click(object sender, Resco.UIElements.UIMouseEventArgs e)
        {
            Seltara.MiscAPI.EnableCEPopupError();
            // The taskbar is shown first, and the toggle is checked so it agrees with the flag.
            if (! this.displayingTaskbar)
            {  FormMain.ShowTaskbar();
               this.uiButtonShowTaskbar.Check = true;
               this.displayingTaskbar = true;
            }
            Process process = new Process();
            // Shell execution is what lets a .cpl file be opened through its file association
            // instead of being run as an executable.
            process.StartInfo.UseShellExecute = true;
            process.StartInfo.FileName = @"\Windows\PrinterDiag.cpl";
            process.Start();                                     
        }

        private void uiButtonRestart_Click(object sender, Resco.UIElements.UIMouseEventArgs e)
        {
            string[] columnButtons = { "Yes", "No" };
            bool dResult;
            dResult = Resco.Controls.MessageBox.MessageBoxEx.ShowYesCancel("Are you sure you want to Restart?", true, columnButtons);
            // The restart happens only when the dialog returns true; any other answer leaves the
            // form open with no change.
            if (dResult)
            {
                SetSystemPowerState(null, POWER_STATE_RESET, 0);
            }

        }        

        private void uiButtonExitTelteRex_Click(object sender, Resco.UIElements.UIMouseEventArgs e)
        {
            Seltara.MiscAPI.EnableCEPopupError();
            string[] actionColumnButtons = { "Yes", "No" };
            bool dResult;
            dResult = Resco.Controls.MessageBox.MessageBoxEx.ShowYesCancel("Are you sure you want to exit TelteRex?", true, actionColumnButtons);
            if (dResult)
            {   if (this.displayingTaskbar)
                { FormMain.HideTaskbar();
                  this.uiButtonShowTaskbar.Check = false;
                  this.displayingTaskbar = false;
                }
                // The mode is set before Close so FormMain can act on it once this form returns.
                FormMain.ModeUponReturn(FormMain.MainFormMode.ExitApp);
                this.Close(); //return to FormMain
            }
        }

        private void uiButtonShowTaskbar_MouseUp(object sender, Resco.UIElements.UIMouseEventArgs e)
        {
            // Acts only when the pressed state and the flag differ. For example, with the flag
            // false and the button pressed, the taskbar is shown and the flag becomes true, while
            // a repeat MouseUp with both true does nothing.
            if (this.uiButtonShowTaskbar.IsPressed != this.displayingTaskbar)
            {   if (this.uiButtonShowTaskbar.IsPressed)
                {   Seltara.MiscAPI.EnableCEPopupError();
                    FormMain.ShowTaskbar();
                }
                else
                {   FormMain.HideTaskbar();
                }
                this.displayingTaskbar = this.uiButtonShowTaskbar.IsPressed;
            }
        }
        private void uiButtonReturn_Click(object sender, Resco.UIElements.UIMouseEventArgs e)
        {   if (this.displayingTaskbar)
            { FormMain.HideTaskbar();
              this.uiButtonShowTaskbar.Check = false;
              this.displayingTaskbar = false;
            }
            // Popup errors are disabled here, after the taskbar is hidden, so the settings that
            // the other handlers change are undone before returning with OK.
            Seltara.MiscAPI.DisableCEPopupError();
            this.DialogResult = DialogResult.OK;
            this.Close(); //return to FormMain
        }
        #endregion
    }
}
