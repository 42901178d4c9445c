/*
 * Shows a maintenance menu on an 800 by 480 borderless screen, and each button runs one action: a
 * modal calibration or diagnostic-label form, copying the production data file from the user
 * folder to a USB drive, the platform touch calibration, or a confirmed factory reset. The
 * constructor builds the controls, styles them and then loads localized text, in that order. A
 * factory reset deletes the application's data files through the static FactoryResetFileSystem and
 * DeleteFile pair, then asks the system to reset. Each modal form is created per click and
 * disposed once it closes.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Runtime.InteropServices;

using Resco.Controls.MessageBox;
using Microsoft.Win32;

namespace LandeLio
{
    /// <summary>
    /// This screen opens the calibration, diagnostic-label, USB-copy and factory-reset actions.
    /// </summary>
    public class FormMaintenance : System.Windows.Forms.Form
    {
        /// <summary>
        /// The USB drive counts as connected exactly when this directory exists, and it is the copy
        /// destination.
        /// </summary>
        public const string strThumbDrive = @"\USB Storage\";
        /// <summary>
        /// Folder searched for the data file and used as the copy source.
        /// </summary>
        public static string strUserFolder = @"\Application Data\";
        public static string strProdData = "proddata.dat";

        
        Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.LocalMachine.CreateSubKey("System\\Versions");
        
        private System.ComponentModel.IContainer components;

        private Resco.UIElements.UIButton uiButtonReturn;
        private Resco.UIElements.Controls.UIElementPanelControl uiElementPanelControl1;
        private Resco.UIElements.UIButton uiButtonPrintDiagnosticsLabels;
        private Resco.UIElements.UIButton uiButtonFactoryReset;
        private Resco.UIElements.UIButton uiButtonCopyToUSB;
        private Resco.UIElements.UILabel uiLabelFormHeader;
        private Resco.UIElements.UIButton uiButtonCalibrateTouchScreen;
        private Resco.UIElements.UIButton uiButtonCalibrateSupply;
        private Resco.UIElements.UIButton uiButtonCalibrateSensor;

        /// <summary>
        /// Native platform touch calibration; the click handler ignores its result.
        /// </summary>
        [DllImport("coredll.dll", SetLastError = true)]
        public static extern bool TouchCalibrate();
        
        /// <summary>
        /// Native power-state request; the factory reset uses it to restart the device.
        /// </summary>
        [DllImport("coredll.dll")]
        public static extern int SetSystemPowerState(string psState, int StateFlags, int Options);

        /// <summary>
        /// Passed as StateFlags to request a reset.
        /// </summary>
        private const int POWER_STATE_RESET = 0x00800000;


        /// <summary>
        /// InitializeComponent must run first, because the control fields stay null until it
        /// creates them.
        /// </summary>
        public FormMaintenance()
        {
            InitializeComponent();

            FMStyle.Init(uiElementPanelControl1);
            FMStyle.Init(uiButtonPrintDiagnosticsLabels);
            FMStyle.Init(uiButtonCopyToUSB);
            FMStyle.Init(uiButtonCalibrateTouchScreen);
            FMStyle.Init(uiButtonFactoryReset);
            FMStyle.Init(uiButtonCalibrateSupply);
            FMStyle.Init(uiButtonCalibrateSensor);
            FMStyle.Init(uiButtonReturn);

            // Runs after styling, so the localized texts replace the designer's English defaults.
            LoadStrings();
        }

        /// <summary>
        /// Sets only Text, so each control keeps its designer text until replaced here.
        /// </summary>
        private void LoadStrings()
        {
            uiLabelFormHeader.Text = LS.Get( LS.Str.Maintenance );
            uiButtonPrintDiagnosticsLabels.Text = LS.Get(LS.Str.DiagnosticLabels);
            uiButtonCopyToUSB.Text = LS.Get( LS.Str.CopyToUSB );
            uiButtonCalibrateTouchScreen.Text = LS.Get( LS.Str.CalibrateTouchScreen );
            uiButtonFactoryReset.Text = LS.Get( LS.Str.FactoryReset );
            uiButtonCalibrateSupply.Text = LS.Get( LS.Str.CalibrateSupply );
            uiButtonCalibrateSensor.Text = LS.Get( LS.Str.CalibrateSensor );
            uiButtonReturn.Text = LS.Get( LS.Str.Return );
        }

        /// <summary>
        /// The labels form is modal, so this handler does not return until it closes.
        /// </summary>
        private void uiButtonPrintDiagLabel_Click(object sender, Resco.UIElements.UIMouseEventArgs e)
        {
            FormDiagnosticLabels f = new FormDiagnosticLabels();
            f.ShowDialog();
            // ShowDialog does not dispose a modal form, so it is disposed here after it closes.
            f.Dispose();
        }

        /// <summary>
        /// The drive check comes before any copy, so a missing drive copies nothing and shows one
        /// error.
        /// </summary>
        private void uiButtonCopyToUSB_Click(object sender, Resco.UIElements.UIMouseEventArgs e)
        {
            // The pattern is an exact name, so at most one file is found and the success message
            // shows at most once.
            string[] files = Directory.GetFiles(strUserFolder, "proddata.dat");

            // Holds the found names; a count of zero selects the no-file message below.
            ArrayList fileList = new ArrayList();

            //Make sure there is a USB thumb drive attached
            if (!System.IO.Directory.Exists(strThumbDrive))
            {
                MessageBoxEx.Show(LS.Get(LS.Str.USBDriveNotConnected), LS.Get(LS.Str.Error));
                return;
            }

            foreach (string s in files)
            {
                fileList.Add(s);
            }

            string filename, old_path, new_path;

            if (fileList.Count > 0)
            {
                foreach (string r in fileList)
                {
                    // Only the bare file name is taken and joined to both folder paths.
                    FileInfo fi = new FileInfo(r);
                    filename = fi.Name;
                    old_path = strUserFolder + "\\" + filename;
                    new_path = strThumbDrive + "\\" + filename;

                    try
                    {
                        // An existing copy on the drive is overwritten.
                        File.Copy(old_path, new_path, true);
                        MessageBoxEx.Show(LS.Get(LS.Str.FileSuccessfullyCopiedToUSBDrive));
                    }
                    catch
                    {
                        // The error text includes the full path that was found.
                        MessageBoxEx.Show(string.Format(LS.Get(LS.Str.UnableToCopyFile), r), LS.Get(LS.Str.USBError));
                    }
                }
            }
            else
            {
                MessageBoxEx.Show(LS.Get(LS.Str.NoFileAvailableToCopy), LS.Get(LS.Str.USBError));
            }

        }

        /// <summary>
        /// Blocks in the native call until calibration ends.
        /// </summary>
        private void uiButtonCalibrateTouchScreen_Click(object sender, Resco.UIElements.UIMouseEventArgs e)
        {
            FormMaintenance.TouchCalibrate();
        }

        /// <summary>
        /// Asks for confirmation with localized Yes and No labels before anything is deleted.
        /// </summary>
        private void uiButtonFactoryReset_Click(object sender, Resco.UIElements.UIMouseEventArgs e)
        {
            string[] buttonLabels = new string[] { LS.Get(LS.Str.Yes), LS.Get(LS.Str.No) };
            string message = LS.Get(LS.Str.PrinterWillRestart);
            // The translated text stores line breaks as the two characters backslash and n, so
            // they are turned into real newlines here.
            message = message.Replace("\\n", "\n");
            
            // Only a true result deletes anything. Any other answer leaves the device untouched.
            bool bClear = MessageBoxEx.ShowYesCancel(message, true, buttonLabels);

            if (bClear)
            {
                // The files are deleted before the restart is requested, because nothing after the
                // reset call can be relied on to run.
                FactoryResetFileSystem();
                // With a null state name, the reset flag alone selects the power state.
                FormMaintenance.SetSystemPowerState(null, POWER_STATE_RESET, 0);
            }
        }

        /// <summary>
        /// This is static so a reset can run without an instance of this form. Each delete logs its
        /// own failure and the rest still proceed.
        /// </summary>
        static public void FactoryResetFileSystem()
        {
            DeleteFile(FormMain.ProdDataFile);
            DeleteFile(FormMain.UserSettingsFile );
            DeleteFile(FormMain.AdminPwdFile );
            DeleteFile(FormMain.LogFile );
            DeleteFile( FormMain.VersionStringsFile );

            // The folder is read at call time, so a .bch file created after the fixed deletes
            // above is still found.
            DirectoryInfo d = new DirectoryInfo( FormMain.AppDataFolder );
            // Every .bch file in the data folder is removed as well as the fixed files above.
            FileInfo[] infos = d.GetFiles( "*.bch" );
            foreach( FileInfo fi in infos )
                DeleteFile( fi.FullName );
       }


        /// <summary>
        /// Takes a full path, and the caller never sees an exception from it.
        /// </summary>
        static void DeleteFile(string filename)
        {
            try
            {
                File.Delete(filename);
            }
            catch
            {
                // A failed delete is retried once after a collection and a half-second pause, so
                // that a file still held by an unreferenced stream can be released first. A second
                // failure is swallowed here.
                GC.Collect();
                Thread.Sleep(500);

                try
                {
                    File.Delete(filename);
                }
                catch { }
            }
            // The file's presence is the only test of success, whichever attempt ran. A file that
            // never existed counts as deleted, because File.Delete does not throw for a missing
            // file.
            if (File.Exists(filename))
            {
                // Logs the path and returns normally, so the caller's remaining deletes still run.
                AppLog.Message(AppLog.Target.Log, AppLog.Level.Error, "Factory Reset: Unable to delete file ({0}).", filename);
            }
        }

        /// <summary>
        /// The gradient flag is set before ShowDialog, so it applies when the form first shows.
        /// </summary>
        private void uiButtonCalibrateSupply_Click(object sender, Resco.UIElements.UIMouseEventArgs e)
        {
            FormCalibrateSupply f = new FormCalibrateSupply();
            f.UseManagerBackgroundGradient = true;
            f.ShowDialog();
            f.Dispose();
        }

        /// <summary>
        /// Same pattern as supply calibration: configure, show modally, then dispose.
        /// </summary>
        private void uiButtonCalibrateSensor_Click(object sender, Resco.UIElements.UIMouseEventArgs e)
        {
            FormCalibrateSensor f = new FormCalibrateSensor();
            f.UseManagerBackgroundGradient = true;
            f.ShowDialog();
            f.Dispose();
        }

        /// <summary>
        /// Closing this form returns control to whatever showed it.
        /// </summary>
        private void uiButtonReturn_Click(object sender, Resco.UIElements.UIMouseEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The designer components are released only on an explicit Dispose, but the base class
        /// always runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                if (components != null)
                {
                    components.Dispose();
                }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Layout uses fixed pixels for 800 by 480: four 150 by 100 buttons at x 40, 230, 420 and
        /// 610 on row y 125, two more at x 40 and 230 on row y 265, and Return at x 610, y 412.
        /// </summary>
        private void InitializeComponent()
        {
            this.uiButtonReturn = new Resco.UIElements.UIButton();
            this.uiElementPanelControl1 = new Resco.UIElements.Controls.UIElementPanelControl();
            this.uiButtonPrintDiagnosticsLabels = new Resco.UIElements.UIButton();
            this.uiButtonFactoryReset = new Resco.UIElements.UIButton();
            this.uiButtonCopyToUSB = new Resco.UIElements.UIButton();
            this.uiLabelFormHeader = new Resco.UIElements.UILabel();
            this.uiButtonCalibrateTouchScreen = new Resco.UIElements.UIButton();
            this.uiButtonCalibrateSupply = new Resco.UIElements.UIButton();
            this.uiButtonCalibrateSensor = new Resco.UIElements.UIButton();
            this.uiElementPanelControl1.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // uiButtonReturn
            // 
            this.uiButtonReturn.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonReturn.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Center, Resco.UIElements.VAlignment.Top, 610, 412, 0, 0, 125, 45);
            this.uiButtonReturn.Name = "uiButtonReturn";
            this.uiButtonReturn.Text = "Return";
            this.uiButtonReturn.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonReturn_Click);
            // 
            // uiElementPanelControl1
            // 
            this.uiElementPanelControl1.Children.Add(this.uiButtonReturn);
            this.uiElementPanelControl1.Children.Add(this.uiButtonPrintDiagnosticsLabels);
            this.uiElementPanelControl1.Children.Add(this.uiButtonFactoryReset);
            this.uiElementPanelControl1.Children.Add(this.uiButtonCopyToUSB);
            this.uiElementPanelControl1.Children.Add(this.uiLabelFormHeader);
            this.uiElementPanelControl1.Children.Add(this.uiButtonCalibrateTouchScreen);
            this.uiElementPanelControl1.Children.Add(this.uiButtonCalibrateSupply);
            this.uiElementPanelControl1.Children.Add(this.uiButtonCalibrateSensor);
            this.uiElementPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiElementPanelControl1.Name = "uiElementPanelControl1";
            this.uiElementPanelControl1.Size = new System.Drawing.Size(800, 480);
            // 
            // uiButtonPrintDiagnosticsLabels
            // 
            this.uiButtonPrintDiagnosticsLabels.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonPrintDiagnosticsLabels.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 40, 125, 0, 0, 150, 100);
            this.uiButtonPrintDiagnosticsLabels.Name = "uiButtonPrintDiagnosticsLabels";
            this.uiButtonPrintDiagnosticsLabels.Padding = new Resco.UIElements.Thickness(3, 0, 3, 0);
            this.uiButtonPrintDiagnosticsLabels.TabIndex = 2;
            this.uiButtonPrintDiagnosticsLabels.Text = "Diagnostic Labels";
            this.uiButtonPrintDiagnosticsLabels.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonPrintDiagLabel_Click);
            // 
            // uiButtonFactoryReset
            // 
            this.uiButtonFactoryReset.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonFactoryReset.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 610, 125, 0, 0, 150, 100);
            this.uiButtonFactoryReset.Name = "uiButtonFactoryReset";
            this.uiButtonFactoryReset.Padding = new Resco.UIElements.Thickness(3, 0, 3, 0);
            this.uiButtonFactoryReset.TabIndex = 3;
            this.uiButtonFactoryReset.Text = "Factory Reset";
            this.uiButtonFactoryReset.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonFactoryReset_Click);
            // 
            // uiButtonCopyToUSB
            // 
            this.uiButtonCopyToUSB.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonCopyToUSB.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 230, 125, 0, 0, 150, 100);
            this.uiButtonCopyToUSB.Name = "uiButtonCopyToUSB";
            this.uiButtonCopyToUSB.Padding = new Resco.UIElements.Thickness(3, 0, 3, 0);
            this.uiButtonCopyToUSB.TabIndex = 4;
            this.uiButtonCopyToUSB.Text = "Copy To USB";
            this.uiButtonCopyToUSB.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonCopyToUSB_Click);
            // 
            // uiLabelFormHeader
            // 
            this.uiLabelFormHeader.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
            this.uiLabelFormHeader.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Center, Resco.UIElements.VAlignment.Top, 0, 15, 0, 0, 134, 29);
            this.uiLabelFormHeader.Name = "uiLabelFormHeader";
            this.uiLabelFormHeader.TabIndex = 5;
            this.uiLabelFormHeader.Text = "Maintenance";
            this.uiLabelFormHeader.TextAlignment = Resco.Drawing.Alignment.TopLeft;
            // 
            // uiButtonCalibrateTouchScreen
            // 
            this.uiButtonCalibrateTouchScreen.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonCalibrateTouchScreen.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 420, 125, 0, 0, 150, 100);
            this.uiButtonCalibrateTouchScreen.Name = "uiButtonCalibrateTouchScreen";
            this.uiButtonCalibrateTouchScreen.Padding = new Resco.UIElements.Thickness(3, 0, 3, 0);
            this.uiButtonCalibrateTouchScreen.TabIndex = 3;
            this.uiButtonCalibrateTouchScreen.Text = "Calibrate Touch Screen";
            this.uiButtonCalibrateTouchScreen.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonCalibrateTouchScreen_Click);
            // 
            // uiButtonCalibrateSupply
            // 
            this.uiButtonCalibrateSupply.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonCalibrateSupply.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 40, 265, 0, 0, 150, 100);
            this.uiButtonCalibrateSupply.Name = "uiButtonCalibrateSupply";
            this.uiButtonCalibrateSupply.Padding = new Resco.UIElements.Thickness(3, 0, 3, 0);
            this.uiButtonCalibrateSupply.TabIndex = 2;
            this.uiButtonCalibrateSupply.Text = "Calibrate Supply";
            this.uiButtonCalibrateSupply.TextPadding = new Resco.UIElements.Thickness(3, 0, 3, 0);
            this.uiButtonCalibrateSupply.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonCalibrateSupply_Click);
            // 
            // uiButtonCalibrateSensor
            // 
            this.uiButtonCalibrateSensor.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonCalibrateSensor.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 230, 265, 0, 0, 150, 100);
            this.uiButtonCalibrateSensor.Name = "uiButtonCalibrateSensor";
            this.uiButtonCalibrateSensor.Padding = new Resco.UIElements.Thickness(3, 0, 3, 0);
            this.uiButtonCalibrateSensor.TabIndex = 2;
            this.uiButtonCalibrateSensor.Text = "Calibrate Sensor";
            this.uiButtonCalibrateSensor.TextPadding = new Resco.UIElements.Thickness(3, 0, 3, 0);
            this.uiButtonCalibrateSensor.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonCalibrateSensor_Click);
            // 
            // FormMaintenance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(800, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormServiceMenu";
            this.Text = "FormServiceMenu";
            this.uiElementPanelControl1.ResumeElementLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
