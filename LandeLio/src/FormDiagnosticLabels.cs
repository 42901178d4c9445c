namespace LandeLio
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using Resco.UIElements;

    /// <summary>
    /// The diagnostic labels form. It allows for information labels and a Print Engine pattern to be
    /// printed.
    /// </summary>
    public class FormDiagnosticLabels : Form
    {
        #region IDisposable Members

        /// <summary>
        /// The dispose method.
        /// </summary>
        /// <param name="disposing">Is it undergoing disposal or not.</param>
        protected override void Dispose(bool disposing)
        {
            // components is null when the designer added no container-managed components, so it is
            // only disposed when present.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
                this.components = null;
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Components the form uses.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The Return button.
        /// </summary>
        private Resco.UIElements.UIButton uiButtonReturn;

        /// <summary>
        /// The panel that hosts all elements of the form.
        /// </summary>
        private Resco.UIElements.Controls.UIElementPanelControl uiElementPanelControl1;

        /// <summary>
        /// The Version Information button.
        /// </summary>
        private Resco.UIElements.UIButton uiButtonVersionInfo;

        /// <summary>
        /// The Network Information button.
        /// </summary>
        private Resco.UIElements.UIButton uiButtonNetworkInfo;

        /// <summary>
        /// The Gray Scale button.
        /// </summary>
        private Resco.UIElements.UIButton uiButtonGrayScale;

        /// <summary>
        /// The Checkerboard button.
        /// </summary>
        private Resco.UIElements.UIButton uiButtonCheckerboard;

        /// <summary>
        /// The form header label.
        /// </summary>
        private Resco.UIElements.UILabel uiLabelFormHeader;

        /// <summary>
        /// The Left printer selection button.
        /// </summary>
        private Resco.UIElements.UIButton uiButtonLeftPrinter;

        /// <summary>
        /// The Right printer selection button.
        /// </summary>
        private Resco.UIElements.UIButton uiButtonRightPrinter;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        /// <summary>
        /// Initializes the components.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDiagnosticLabels));
            this.uiButtonReturn = new Resco.UIElements.UIButton();
            this.uiElementPanelControl1 = new Resco.UIElements.Controls.UIElementPanelControl();
            this.uiButtonVersionInfo = new Resco.UIElements.UIButton();
            this.uiButtonNetworkInfo = new Resco.UIElements.UIButton();
            this.uiButtonGrayScale = new Resco.UIElements.UIButton();
            this.uiButtonCheckerboard = new Resco.UIElements.UIButton();
            this.uiLabelFormHeader = new Resco.UIElements.UILabel();
            this.uiButtonLeftPrinter = new Resco.UIElements.UIButton();
            this.uiButtonRightPrinter = new Resco.UIElements.UIButton();
            this.uiElementPanelControl1.SuspendElementLayout();
            this.SuspendLayout();

            // 
            // uiButtonReturn
            // 
            this.uiButtonReturn.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonReturn.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Center, Resco.UIElements.VAlignment.Top, 610, 412, 0, 0, 125, 45);
            this.uiButtonReturn.Name = "uiButtonReturn";
            this.uiButtonReturn.Text = "Return";
            this.uiButtonReturn.TextPadding = new Resco.UIElements.Thickness(5);
            this.uiButtonReturn.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonReturn_Click);

            // 
            // uiElementPanelControl1
            // 
            this.uiElementPanelControl1.Children.Add(this.uiButtonReturn);
            this.uiElementPanelControl1.Children.Add(this.uiButtonVersionInfo);
            this.uiElementPanelControl1.Children.Add(this.uiButtonNetworkInfo);
            this.uiElementPanelControl1.Children.Add(this.uiButtonGrayScale);
            this.uiElementPanelControl1.Children.Add(this.uiButtonCheckerboard);
            this.uiElementPanelControl1.Children.Add(this.uiLabelFormHeader);
            this.uiElementPanelControl1.Children.Add(this.uiButtonLeftPrinter);
            this.uiElementPanelControl1.Children.Add(this.uiButtonRightPrinter);
            this.uiElementPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiElementPanelControl1.Name = "uiElementPanelControl1";
            this.uiElementPanelControl1.Size = new System.Drawing.Size(800, 480);

            // 
            // uiButtonVersionInfo
            // 
            this.uiButtonVersionInfo.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonVersionInfo.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 40, 125, 0, 0, 150, 100);
            this.uiButtonVersionInfo.Name = "uiButtonVersionInfo";
            this.uiButtonVersionInfo.TabIndex = 1;
            this.uiButtonVersionInfo.Text = "Version Information";
            this.uiButtonVersionInfo.TextPadding = new Resco.UIElements.Thickness(5);
            this.uiButtonVersionInfo.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonVersionInfo_Click);

            // 
            // uiButtonNetworkInfo
            // 
            this.uiButtonNetworkInfo.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonNetworkInfo.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 230, 125, 0, 0, 150, 100);
            this.uiButtonNetworkInfo.Name = "uiButtonNetworkInfo";
            this.uiButtonNetworkInfo.TabIndex = 2;
            this.uiButtonNetworkInfo.Text = "Network Information";
            this.uiButtonNetworkInfo.TextPadding = new Resco.UIElements.Thickness(5);
            this.uiButtonNetworkInfo.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonNetworkInfo_Click);

            // 
            // uiButtonGrayScale
            // 
            this.uiButtonGrayScale.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonGrayScale.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 420, 125, 0, 0, 150, 100);
            this.uiButtonGrayScale.Name = "uiButtonGrayScale";
            this.uiButtonGrayScale.TabIndex = 3;
            this.uiButtonGrayScale.Text = "Gray Scale";
            this.uiButtonGrayScale.TextPadding = new Resco.UIElements.Thickness(5);
            this.uiButtonGrayScale.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonGrayScale_Click);

            // 
            // uiButtonCheckerboard
            // 
            this.uiButtonCheckerboard.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonCheckerboard.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 610, 125, 0, 0, 150, 100);
            this.uiButtonCheckerboard.Name = "uiButtonCheckerboard";
            this.uiButtonCheckerboard.TabIndex = 4;
            this.uiButtonCheckerboard.Text = "Checkerboard";
            this.uiButtonCheckerboard.TextPadding = new Resco.UIElements.Thickness(5);
            this.uiButtonCheckerboard.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonCheckerboard_Click);

            // 
            // uiLabelFormHeader
            // 
            this.uiLabelFormHeader.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
            this.uiLabelFormHeader.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Center, Resco.UIElements.VAlignment.Top, 0, 15, 0, 0, 184, 29);
            this.uiLabelFormHeader.Name = "uiLabelFormHeader";
            this.uiLabelFormHeader.TabIndex = 5;
            this.uiLabelFormHeader.Text = "Diagnostic Labels";
            this.uiLabelFormHeader.TextAlignment = Resco.Drawing.Alignment.TopLeft;

            // 
            // uiButtonLeftPrinter
            // 
            this.uiButtonLeftPrinter.BorderColor = System.Drawing.Color.DimGray;
            this.uiButtonLeftPrinter.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonLeftPrinter.Image = ((System.Drawing.Image)(resources.GetObject("uiButtonLeftPrinter.Image")));
            this.uiButtonLeftPrinter.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.uiButtonLeftPrinter.IsFocusable = false;
            this.uiButtonLeftPrinter.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 40, 377, 0, 0, 100, 80);
            this.uiButtonLeftPrinter.Name = "uiButtonLeftPrinter";
            this.uiButtonLeftPrinter.PressedText.ForeColor = System.Drawing.Color.Black;
            this.uiButtonLeftPrinter.TabIndex = 9;
            this.uiButtonLeftPrinter.Text = "Left";
            this.uiButtonLeftPrinter.TextAlignment = Resco.Drawing.Alignment.MiddleCenter;
            this.uiButtonLeftPrinter.TextImageRelation = Resco.UIElements.TextImageRelation.ImageAboveText;
            this.uiButtonLeftPrinter.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonLeftPrinter_Click);

            // 
            // uiButtonRightPrinter
            // 
            this.uiButtonRightPrinter.BorderColor = System.Drawing.Color.DimGray;
            this.uiButtonRightPrinter.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonRightPrinter.Image = ((System.Drawing.Image)(resources.GetObject("uiButtonRightPrinter.Image")));
            this.uiButtonRightPrinter.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.uiButtonRightPrinter.IsFocusable = false;
            this.uiButtonRightPrinter.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 660, 377, 0, 0, 100, 80);
            this.uiButtonRightPrinter.Name = "uiButtonRightPrinter";
            this.uiButtonRightPrinter.PressedText.ForeColor = System.Drawing.Color.Black;
            this.uiButtonRightPrinter.TabIndex = 9;
            this.uiButtonRightPrinter.Text = "Right";
            this.uiButtonRightPrinter.TextAlignment = Resco.Drawing.Alignment.MiddleCenter;
            this.uiButtonRightPrinter.TextImageRelation = Resco.UIElements.TextImageRelation.ImageAboveText;
            this.uiButtonRightPrinter.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonRightPrinter_Click);

            // 
            // FormDiagnosticLabels
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(800, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormDiagnosticLabels";
            this.Text = "FormServiceMenu";
            this.Load += new System.EventHandler(this.FormDiagnosticLabels_Load);
            this.uiElementPanelControl1.ResumeElementLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Strings that are used on the label.
        /// </summary>
        private string coreBuildRevision;

        /// <summary>
        /// Strings that are used on the label.
        /// </summary>
        private string coreBuildDate;

        /// <summary>
        /// Strings that are used on the label.
        /// </summary>
        private string printEngineFirmware;

        /// <summary>
        /// Strings that are used on the label.
        /// </summary>
        private string mainboardRevision;

        /// <summary>
        /// Strings that are used on the label.
        /// </summary>
        private string printEngineHardware;

        /// <summary>
        /// The number that corresponds to the selected printer.
        /// </summary>
        private int userSelectedPrinter;

        /// <summary>
        /// The diagnostic labels form constructor.
        /// </summary>
        public FormDiagnosticLabels()
        {
            this.InitializeComponent();

            // Apply TelteRex Style Sheet
            FMStyle.Init(this.uiElementPanelControl1);
            // Styles are applied after InitializeComponent because the controls must already
            // exist.
            FMStyle.Init(this.uiButtonVersionInfo);
            FMStyle.Init(this.uiButtonNetworkInfo);
            FMStyle.Init(this.uiButtonGrayScale);
            FMStyle.Init(this.uiButtonCheckerboard);
            FMStyle.Init(this.uiButtonLeftPrinter);
            FMStyle.Init(this.uiButtonRightPrinter);
            FMStyle.Init(this.uiButtonReturn);

            // Translate hard-coded strings with the laguage selector.
            this.uiLabelFormHeader.Text = LS.Get(LS.Str.DiagnosticLabels);
            // The language-selector texts replace the designer's English defaults at runtime.
            this.uiButtonVersionInfo.Text = LS.Get(LS.Str.VersionInformation);
            this.uiButtonNetworkInfo.Text = LS.Get(LS.Str.NetworkInformation);
            this.uiButtonGrayScale.Text = LS.Get(LS.Str.GrayScale);
            this.uiButtonCheckerboard.Text = LS.Get(LS.Str.Checkerboard);
            this.uiButtonLeftPrinter.Text = LS.Get(LS.Str.Left);
            this.uiButtonRightPrinter.Text = LS.Get(LS.Str.Right);
            this.uiButtonReturn.Text = LS.Get(LS.Str.Return);

            // "?" is what prints for any version value that cannot be read from the registry.
            this.coreBuildRevision = "?";
            this.coreBuildDate = "?";
            this.printEngineFirmware = "?";
            this.mainboardRevision = "?";
            this.printEngineHardware = "?";

            // 1 selects the left engine and 2 the right. This is the same number passed to
            // FormPrint.Printer for every print on this form.
            this.userSelectedPrinter = 1;
        }

        #region Form-specific events

        /// <summary>
        /// The event handler that fires when the form is about to be shown for the first time.
        /// </summary>
        /// <param name="sender">The object that sent the event.</param>
        /// <param name="e">The event parameters.</param>
        private void FormDiagnosticLabels_Load(object sender, EventArgs e)
        {
            // With one printer the Left/Right picker is hidden and userSelectedPrinter stays at its
            // constructor value of 1, so every print goes to printer 1.
            if (FormMain.PrinterCount == FormMain.PrinterType.SinglePrinter)
            {
                this.uiButtonLeftPrinter.Visible = false;
                this.uiButtonRightPrinter.Visible = false;

                // Move print menu up
                this.uiButtonReturn.Location = new Point(610, 265);  // In frame coords (0,0 is top left of LCD)
            }

            // This runs even when the picker is hidden, so the button images and colours always
            // match userSelectedPrinter when the form opens.
            this.UpdatePrinterSelectionButtons();
        }
        #endregion

        #region Menu option events

        /// <summary>
        /// The Version Information button was pressed.
        /// </summary>
        /// <param name="sender">The object that sent the event.</param>
        /// <param name="e">The event argument.</param>
        private void uiButtonVersionInfo_Click(object sender, UIMouseEventArgs e)
        {
            // Both information labels fill exactly seven entries for the same "DiagLabel" format,
            // in the order they are substituted.
            string[] data = new string[7];

            // This must run before data[4] to data[6] are built, otherwise those lines would print
            // the constructor's "?" values.
            this.GetVersionValues();

            data[0] = string.Format("{0} {1}", CustomConfig.Brand, CustomConfig.Model);
            data[1] = CustomConfig.CustomName;
            data[2] = string.Format("P/N {0}", CustomConfig.PartNumber);
            // The custom number is added only when it is non-empty, so the part-number line has no
            // trailing spaces; e.g. "P/N 1234  C56".
            if (CustomConfig.CustomNumber.Length > 0)
            {
                data[2] = data[2] + "  " + CustomConfig.CustomNumber;
            }

            data[3] = string.Format("{0} {1}", "App", FormSplash.AppVersion);
            data[4] = string.Format("{0} {1} ({2})", "Core", this.coreBuildRevision, this.coreBuildDate);
            data[5] = string.Format("{0} {1}", "Print Engine", this.printEngineFirmware);
            data[6] = string.Format("{0} {1} - {2} {3}", "Mainboard", this.mainboardRevision, "PE Board", this.printEngineHardware);

            this.PrintJob("DiagLabel", this.userSelectedPrinter, data);        
        }

        /// <summary>
        /// The Network Information button was pressed.
        /// </summary>
        /// <param name="sender">The object that sent the event.</param>
        /// <param name="e">The event argument.</param>
        private void uiButtonNetworkInfo_Click(object sender, UIMouseEventArgs e)
        {
            string[] data = new string[7];
            NetInfo netInfo = new NetInfo();
            string methodString;

            // When netInfo is not valid only the method reads "Unknown"; the address lines are
            // still printed from netInfo as it stands.
            if (netInfo.Valid)
            {
                if (netInfo.DHCPEnabled)
                {
                    methodString = "DHCP";
                }
                else
                {
                    methodString = "Static";
                }
            }
            else
            {
                methodString = "Unknown";
            }

            data[0] = string.Format("{0} {1}", CustomConfig.Brand, CustomConfig.Model);
            data[1] = string.Format("{0}: {1}", "IP Method", methodString);
            data[2] = string.Format("{0}: {1}", "IP Addr", netInfo.IPAddress);
            data[3] = string.Format("{0}: {1}", "Subnet", netInfo.SubnetMask);
            data[4] = string.Format("{0}: {1}", "Gateway", netInfo.DefaultGateway);
            data[5] = "MAC Address:";
            data[6] = netInfo.MACAddress;

            this.PrintJob("DiagLabel", this.userSelectedPrinter, data);
        }

        /// <summary>
        /// The Gray Scale button is pressed.
        /// </summary>
        /// <param name="sender">The object that sent the event.</param>
        /// <param name="e">The event argument.</param>
        private void uiButtonGrayScale_Click(object sender, UIMouseEventArgs e)
        {
            FormPrint formPrint = new FormPrint();

            formPrint.Printer = this.userSelectedPrinter;
            formPrint.PrintOperation = FormPrint.Operation.DiagGrayScale;
            formPrint.UseManagerBackgroundGradient = true;
            // ShowDialog blocks until the print form closes. A form shown as a dialog is not
            // disposed on close, so it is disposed here.
            formPrint.ShowDialog();
            formPrint.Dispose();
        }

        /// <summary>
        /// The Checkerboard button is pressed.
        /// </summary>
        /// <param name="sender">The object that sent the event.</param>
        /// <param name="e">The event argument.</param>
        private void uiButtonCheckerboard_Click(object sender, UIMouseEventArgs e)
        {
            FormPrint formPrint = new FormPrint();

            formPrint.Printer = this.userSelectedPrinter;
            formPrint.PrintOperation = FormPrint.Operation.DiagCheckerboard;
            formPrint.UseManagerBackgroundGradient = true;
            // ShowDialog blocks until the pattern print finishes, and the form is disposed here
            // because closing a dialog does not dispose it.
            formPrint.ShowDialog();
            formPrint.Dispose();
        }

        /// <summary>
        /// The Return button is pressed.
        /// </summary>
        /// <param name="sender">The object that sent the event.</param>
        /// <param name="e">The event argument.</param>
        private void uiButtonReturn_Click(object sender, UIMouseEventArgs e)
        {
            this.Close();
        }
        #endregion

        #region Utility methods

        /// <summary>
        /// Gets hardware and software revisions.
        /// </summary>
        private void GetVersionValues()
        {
            Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("System\\Versions", false);

            // With no "System\Versions" key the label still prints, using whatever the fields
            // already hold: "?" from the constructor, or the values from an earlier successful
            // read.
            if (key == null)
            {
                // Do not print anything
                return;
            }

            try
            {
                // The cast throws if "Build Revision" is stored as a non-string registry type, so
                // each read has its own try. One bad value then falls back to "?" without losing
                // the values read after it.
                this.coreBuildRevision = (string)key.GetValue("Build Revision", "?");
            }
            catch
            {
                this.coreBuildRevision = "?";
            }

            try
            {
                this.coreBuildDate = (string)key.GetValue("Build Date", String.Empty);
            }
            catch
            {
                this.coreBuildDate = "?";
            }

            try
            {
                this.printEngineFirmware = (string)key.GetValue("Print Engine Firmware", "?");
            }
            catch
            {
                this.printEngineFirmware = "?";
            }

            try
            {
                this.mainboardRevision = (string)key.GetValue("Mainboard Revision", "?");
            }
            catch
            {
                this.mainboardRevision = "?";
            }

            try
            {
                this.printEngineHardware = (string)key.GetValue("Print Engine Hardware", "?");
            }
            catch
            {
                this.printEngineHardware = "?";
            }

            // Every read above catches its own exception, so this line is always reached and the
            // key is closed once the key has opened.
            key.Close();
        }

        /// <summary>
        /// Prints custom strings.
        /// </summary>
        /// <param name="format">The format of the print job.</param>
        /// <param name="printer">The selected printer.</param>
        /// <param name="printData">
        /// - User data that needs to be included in the printout.
        /// - Substituted for '^^^' character sequence in formatting.</param>
        private void PrintJob(string format, int printer, string[] printData)
        {
            FormPrint formPrint = new FormPrint();

            formPrint.Printer = printer;
            formPrint.PrintOperation = FormPrint.Operation.PrintJob;
            formPrint.UseManagerBackgroundGradient = true;
            // Diagnostic labels always print a single copy.
            formPrint.PrintQuantity = 1;
            formPrint.Format = format;
            formPrint.PrintData = printData;
            // ShowDialog blocks until the job ends, so the handler returns only after the label
            // has been sent or the print form closed.
            formPrint.ShowDialog();
            formPrint.Dispose();
        }
        #endregion

        #region Printer selection menu option events

        /// <summary>
        /// The Left printer option is pressed.
        /// </summary>
        /// <param name="sender">The object that sent the event.</param>
        /// <param name="e">The event argument.</param>
        private void uiButtonLeftPrinter_Click(object sender, UIMouseEventArgs e)
        {
            this.userSelectedPrinter = 1;
            // The buttons are redrawn straight away so the highlight follows the new selection.
            this.UpdatePrinterSelectionButtons();
        }

        /// <summary>
        /// The Right printer option is pressed.
        /// </summary>
        /// <param name="sender">The object that sent the event.</param>
        /// <param name="e">The event argument.</param>
        private void uiButtonRightPrinter_Click(object sender, UIMouseEventArgs e)
        {
            this.userSelectedPrinter = 2;
            // The buttons are redrawn straight away so the highlight follows the new selection.
            this.UpdatePrinterSelectionButtons();
        }

        /// <summary>
        /// Updates the printer selection buttons.
        /// </summary>
        private void UpdatePrinterSelectionButtons()
        {
            // Only the value 1 shows Left as selected; any other value shows Right, so the two
            // buttons are never both highlighted.
            if (this.userSelectedPrinter == 1)
            {
                this.uiButtonLeftPrinter.Image = LandeLio.Properties.Resources.Print_Button_Selected;
                this.uiButtonLeftPrinter.BackgroundGradient = FMStyle.ButtonPressedBackgroundGradient;
                this.uiButtonLeftPrinter.ForeColor = Color.White;

                this.uiButtonRightPrinter.Image = LandeLio.Properties.Resources.Print_Button_Unselected;
                this.uiButtonRightPrinter.BackgroundGradient = FMStyle.ButtonBackgroundGradient;
                this.uiButtonRightPrinter.ForeColor = SystemColors.ControlText;
            }
            else
            {
                this.uiButtonLeftPrinter.Image = LandeLio.Properties.Resources.Print_Button_Unselected;
                this.uiButtonLeftPrinter.BackgroundGradient = FMStyle.ButtonBackgroundGradient;
                this.uiButtonLeftPrinter.ForeColor = SystemColors.ControlText;

                this.uiButtonRightPrinter.Image = LandeLio.Properties.Resources.Print_Button_Selected;
                this.uiButtonRightPrinter.BackgroundGradient = FMStyle.ButtonPressedBackgroundGradient;
                this.uiButtonRightPrinter.ForeColor = Color.White;
            }
        }
        #endregion
    }
}
