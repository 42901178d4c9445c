using System;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

namespace LandeLio
{
    /// <summary>
    /// Form used to update data files from USB Storage Drive.
    /// </summary>
    public partial class FormUSBUpdate : Form
    {
        #region Constants
        /// <summary>
        /// Folder name of the USB drive.
        /// </summary>
        private const string usbFolder = @"\USB Storage";
        /// <summary>
        /// Folder name of the SD card drive.
        /// </summary>
        private const string sdCardFolder = @"\Storage Card";
        /// <summary>
        /// Power state controller to restart the PDA.
        /// </summary>
        private const int POWER_STATE_RESET = 0x00800000;
        #endregion // Constants

        #region Constructor
        public FormUSBUpdate()
        {
            // Must run first, since the style and text calls below use the controls it creates.
            InitializeComponent();

            // apply global style to all display object on the form
            FMStyle.Init(uiElementPanelControl1);
            // Styling is applied per element; a new button needs its own Init call here.
            FMStyle.Init(uiButtonProductData);
            FMStyle.Init(uiButtonApplicationSoftware);
            FMStyle.Init(uiButtonHelp);
            FMStyle.Init(uiButtonReturn);
            FMStyle.Init(uiButtonOtherFiles);
            FMStyle.Init(uiButtonVideoFiles);

            // populate the text strings
            uiLabelFormHeader.Text = LS.Get(LS.Str.USBUpdate);
            // The Other Data Files and Video Files buttons keep their designer text and are not
            // localized here.
            uiButtonProductData.Text = LS.Get(LS.Str.UpdateProductData);
            uiButtonApplicationSoftware.Text = LS.Get(LS.Str.UpdateApplicationSoftware);
            uiButtonHelp.Text = LS.Get(LS.Str.Help);
            uiButtonReturn.Text = LS.Get(LS.Str.Return);
        }
        #endregion // Constructor

        #region PInvoke declarations
        /// <summary>
        /// coredll.dll is the Windows CE system library; a null state name with POWER_STATE_RESET
        /// restarts the device.
        /// </summary>
        [DllImport("coredll.dll")]
        public static extern int SetSystemPowerState(string psState, int StateFlags, int Options);
        #endregion // PInvoke declarations

        #region Form events
        /// <summary>
        /// Called when the form is loaded.
        /// </summary>
        private void FormUSBUpdate_Load(object sender, EventArgs e)
        {
            // disable the buttons until the timer has checked
            // whether the USB drive is mounted
            uiButtonProductData.Enabled = false;
            // The designer enables timer1 with a 500 ms interval, so the first drive check runs
            // about half a second after load.
            uiButtonApplicationSoftware.Enabled = false;
            uiButtonOtherFiles.Enabled = false;
            uiButtonVideoFiles.Enabled = false;
        }
        /// <summary>
        /// Called when the form is about to close.
        /// </summary>
        private void FormUSBUpdate_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // disable and remote the timer to stop timer events
            timer1.Enabled = false;
            // Detaching the handler stops any later tick from running against a closing form.
            timer1.Tick -= new EventHandler(timer1_Tick);
        }
        /// <summary>
        /// Called when the form is actually closed.
        /// </summary>
        private void FormUSBUpdate_Closed(object sender, EventArgs e)
        {
            // get rid of the timer
            timer1.Dispose();
            // Nulling the field is what the guard at the top of timer1_Tick tests.
            timer1 = null;
        }
        #endregion // Form events

        #region Button events
        /// <summary>
        /// Called when the Return button is clicked.
        /// </summary>
        private void uiButtonReturn_Click(object sender, Resco.UIElements.UIMouseEventArgs e)
        {
            // Close this form and return to parent
            this.Close();
        }
        /// <summary>
        /// Called when the help button is clicked.
        /// </summary>
        private void uiButtonHelp_Click(object sender, Resco.UIElements.UIMouseEventArgs e)
        {
            // A form shown with ShowDialog is not disposed when closed, so it is disposed
            // explicitly after it returns.
            FormTipViewer form = new FormTipViewer();
            form.Tip = FormTipViewer.Tips.USBUpdate;
            form.ShowHomeButton = false;
            form.ShowDialog();
            form.Dispose();
        }
        /// <summary>
        /// Called when the Application Software button is clicked.
        /// </summary>
        private void uiButtonApplicationSoftware_Click(object sender, Resco.UIElements.UIMouseEventArgs e)
        {
            FormFileSelect form = new FormFileSelect();
            form.FolderName = usbFolder;
            form.FolderDescription = LS.Get(LS.Str.USBDrive);
            form.Header = LS.Get(LS.Str.SelectApplicationSoftwareUpdateFile); 
            form.FileMask = "*.CAB";
            form.ShowDialog();
            if (form.DialogResult == DialogResult.OK)
            {
                // Refresh the screen
                this.Refresh();

                // Do nothing if the file doesn't exist
                if (!File.Exists(form.FullFileName)) return;

                // Copy the file to where it can be run on next reboot
                try
                {
                    // make sure the update folder exists
                    if (false == System.IO.Directory.Exists(FormMain.AppUpdateFolder))
                    {
                        // the folder doesn't exist, need to create it 
                        System.IO.Directory.CreateDirectory(FormMain.AppUpdateFolder);
                    }

                    // A CAB with the same name already in the update folder is overwritten by the
                    // copy below.
                    string dest = FormMain.AppUpdateFolder + @"\" + form.FileName;

                    Cursor.Current = Cursors.WaitCursor;
                    File.Copy(form.FullFileName, dest, true);
                    Cursor.Current = Cursors.Default;

                    // The message box blocks, so the restart only happens after the user dismisses
                    // it.
                    Resco.Controls.MessageBox.MessageBoxEx.Show(LS.Get(LS.Str.PrinterWillNowRestartToApplyChanges));

                    // reboot the PDA
                    SetSystemPowerState(null, POWER_STATE_RESET, 0);
                }
                catch (IOException ex)
                {
                    // Restores the cursor that the failed copy left as the wait cursor.
                    Cursor.Current = Cursors.Default;
                    Resco.Controls.MessageBox.MessageBoxEx.Show(ex.Message);
                }
            }
            // Runs whether the dialog returned OK or not.
            form.Dispose();
        }
        /// <summary>
        /// Called when the Product Data button is clicked.
        /// </summary>
        private void uiButtonProductData_Click(object sender, Resco.UIElements.UIMouseEventArgs e)
        {
            // Open the FormFileSelect screen, displaying only files with the
            // '.dat' extension, which is a sql database.
            FormFileSelect form = new FormFileSelect();
            form.FolderName = usbFolder;
            form.FolderDescription = LS.Get(LS.Str.USBDrive);
            form.Header = LS.Get(LS.Str.SelectProductDataUpdateFile);
            form.FileMask = "*.DAT";
            form.ShowDialog();
            if (form.DialogResult == DialogResult.OK)
            {
                // Yes!  Continue.

                // Refresh the screen
                Refresh();

                // If the selected file has vanished, nothing happens and no message is shown.
                try
                {
                    // Copy the file
                    if (File.Exists(form.FullFileName))
                    {
                        // The wait cursor must be reset in the catch as well, because an exception
                        // skips the reset below.
                        Cursor.Current = Cursors.WaitCursor;

                        // delay is required to let anything pending finish up
                        Thread.Sleep(250);

                        // delete the existing file
                        DeleteFile(FormMain.ProdDataFile);

                        // copy the new file over
                        File.Copy(form.FullFileName, FormMain.ProdDataFile, true);

                        Cursor.Current = Cursors.Default;

                        // tell user product data file was successfully updated
                        Resco.Controls.MessageBox.MessageBoxEx.Show(string.Format(LS.Get(LS.Str.FileSuccessfullyLoaded), form.FileName));
                    }
                }
                catch (IOException ex)
                {
                    Cursor.Current = Cursors.Default;
                    Resco.Controls.MessageBox.MessageBoxEx.Show(ex.Message);
                }
            }
            form.Dispose();
        }
        /// <summary>
        /// Called when the Other Data Files button is clicked.
        /// </summary>
        private void uiButtonOtherFiles_Click(object sender, Resco.UIElements.UIMouseEventArgs e)
        {
            // Note:  NO LS *.TEXT ALL STRINGS MUST BE HARD CODE -- CF3.5
            // MULTIPLE_EXT DOESN'T LIKE LS

            string[] fileFilter = { "*.pdf", "*.xls", "*.doc", "*.ppt" };
            // FileMask is the display text and FileFilter the patterns used; the two must list the
            // same extensions.
            FormFileSelect2 form = new FormFileSelect2();
            form.FolderName = usbFolder;
            form.FolderDescription = LS.Get(LS.Str.USBDrive);
            form.Header = "Select file(s) to add";
            // Must match fileFilter above.
            form.FileMask = "*.pdf, *.xls, *.doc, *.ppt";
            form.FileFilter = fileFilter;
            form.ShowDialog();
            form.Dispose();
        }
        /// <summary>
        /// Called when the Video Files button is clicked.
        /// </summary>
        private void uiButtonVideoFiles_Click(object sender, Resco.UIElements.UIMouseEventArgs e)
        {
            // Note:  NO LS *.TEXT ALL STRINGS MUST BE HARD CODE -- CF3.5
            // MULTIPLE_EXT DOESN'T LIKE LS

            string[] fileFilter = { "*.mpeg", "*.mpg" };
            // Same pattern as the other-files button: mask text and filter array have to be kept
            // in step.
            FormFileSelect2 form = new FormFileSelect2();
            form.FolderName = usbFolder;
            form.FolderDescription = LS.Get(LS.Str.USBDrive);
            form.Header = "Select file(s) to add";
            form.FileMask = "*.mpeg, *.mpg";
            form.FileFilter = fileFilter;
            form.ShowDialog();
            form.Dispose();
        }
        #endregion // Button events

        #region uiTimer events
        /// <summary>
        /// Starts at -1 so the first tick with status 0 or 1 always differs and sets the label and
        /// buttons.
        /// </summary>
        private int lastUSBTickStatus = -1; // init to invalid value
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Closed sets timer1 to null, so a tick that still arrives after the form has closed
            // returns here instead of dereferencing it.
            if (timer1 == null) return;

            // disable timer so timer event is not called again
            // while this event initiated
            timer1.Enabled = false;

            // timer event called to check if USB drive has been
            // connected or disconnected from device
            int usbTickStatus;

            // The timer stays off until the end of this handler, so a message box shown in the
            // catch cannot let further ticks run while it is open.
            try
            {
                // check if the USB strage folder exists in order to
                // determine whether the USB drive has been mounted to the device
                if (Directory.Exists(usbFolder))
                {
                    // the usb folder exists
                    usbTickStatus = 1;
                }
                else
                {
                    // the usb folder doesn't exist
                    usbTickStatus = 0;
                }
            }
            catch
            {
                // an exception occurred checking for the USB Drive
                Resco.Controls.MessageBox.MessageBoxEx.Show("Error: Exception occurred in timer event while looking for USB Drive");
                // -1 equals the starting value of lastUSBTickStatus, so an error on the first tick
                // changes nothing and the buttons stay disabled as Load left them.
                usbTickStatus = -1;
            }

            // only update if the current status is different from the previous status
            if (usbTickStatus != lastUSBTickStatus)
            {
                // USB Drive Status has changed, update as appropriate
                if (usbTickStatus == -1)
                {
                    // A failed check clears the status text rather than claiming the drive is
                    // absent.
                    uiLabelUSBStatus.Text = "";
                    uiButtonProductData.Enabled = false;
                    uiButtonApplicationSoftware.Enabled = false;
                    uiButtonOtherFiles.Enabled = false;
                    uiButtonVideoFiles.Enabled = false;
                }
                else if (usbTickStatus == 1)
                {
                    // Only the connected state enables the update buttons; both other states
                    // disable all four.
                    uiLabelUSBStatus.Text = LS.Get(LS.Str.USBDriveConnected);
                    uiButtonProductData.Enabled = true;
                    uiButtonApplicationSoftware.Enabled = true;
                    uiButtonOtherFiles.Enabled = true;
                    uiButtonVideoFiles.Enabled = true;
                }
                else
                {
                    uiLabelUSBStatus.Text = LS.Get(LS.Str.USBDriveNotConnected);
                    uiButtonProductData.Enabled = false;
                    uiButtonApplicationSoftware.Enabled = false;
                    uiButtonOtherFiles.Enabled = false;
                    uiButtonVideoFiles.Enabled = false;
                }

                // set last tick status to the updated value
                lastUSBTickStatus = usbTickStatus;
            }

            // re-enable the timer for the next event
            timer1.Enabled = true;
        }
        #endregion // uiTimer events

        #region Helper functions
        /// <summary>
        /// Deletes the specified file from disk.
        /// </summary>
        private void DeleteFile(string filename)
        {
            // File.Delete does not throw when the file is missing, so the first attempt only fails
            // on a real error such as a lock.
            try
            {
                File.Delete(filename);
            }
            catch
            {
                // On the device if the file has ever been open by SQL server 
                // CF it may get locked.  Deleting the SQL connection(s)
                // will cause garbage collection on the next rotation of the 
                // GC thread.  Hence this code here.
                GC.Collect();
                // Gives the collected connections' finalizers time to release the file before the
                // second attempt.
                Thread.Sleep(500);

                try
                {
                    // Errors are swallowed here because the File.Exists check below decides the
                    // outcome.
                    File.Delete(filename);
                }
                catch
                {
                    // ignore error type here, it'll be checked below
                }
            }

            // this should be enough, if not something seriously wrong
            // must have been the garbage collector
            if (File.Exists(filename))
            {
                // Failure is only logged; the caller still goes on to copy over the file.
                AppLog.Message(AppLog.Target.Log, AppLog.Level.Error,
                    "USB Update: Unable to delete file ({0}).", filename);
            }
        }
        #endregion // Helper functions
    }
}
