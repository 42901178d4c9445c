/*
 * Wizard step that offers to install a product data file. The Yes button checks for the USB
 * folder, opens a file picker filtered to .DAT files, and copies the chosen file over the
 * program's product data file. Each button sets FMDialogResult and closes the form, so the caller
 * reads that property after the form shuts to decide whether to go forward or back. The background
 * given through FMBackground is only stored in a field and applied in the Load handler, so it must
 * be set before the form is shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using Resco.UIElements;
using Resco.UIElements.Controls;
using Resco.Controls.MessageBox;

namespace LandeLio
{
    public class FormWizardProductData : Form
    {
        #region Constants
        /// <summary>
        /// Root folder where the USB drive is expected; both the existence check and the file
        /// picker use it.
        /// </summary>
        private const string USBFolder = @"\USB Storage";
        #endregion // Constants

        #region Properties
        /// <summary>
        /// Set by the button handlers just before Close; a failed or cancelled Yes leaves it
        /// unchanged and the form open.
        /// </summary>
        public FMDialogResult FMDialogResult { get; set; }
        public FMStyle.FMBackground FMBackground { set { fmBackground = value; } }
        #endregion // Properties

        #region Private Fields
        private FMStyle.FMBackground fmBackground = FMStyle.FMBackground.Wizard;
        #endregion // Private Fields

        #region Designer Fields
        private System.ComponentModel.IContainer components;
        private UIElementPanelControl uiElementPanelControl1;
        private UIButton uiButtonNext;
        private UIButton uiButtonBack;
        private UIButton uiButtonYes;
        private UILabel uiLabelFormHeader;
        private UILabel uiLabelLine1;
        private UILabel uiLabelLine2;
        #endregion // Designer Fields

        #region Construct/Dispose
        public FormWizardProductData()
        {
            // Localized texts are assigned after InitializeComponent, replacing the English
            // placeholders the designer code sets.
            InitializeComponent();
            FMStyle.Init(uiButtonYes);
            FMStyle.Init(uiButtonBack);
            FMStyle.Init(uiButtonNext);
            uiLabelFormHeader.Text = LS.Get(LS.Str.ProductDataFile);
            // The localized string holds literal backslash-n pairs, which are turned into real
            // line breaks here.
            uiLabelLine1.Text = LS.Get(LS.Str.TheProductDataFileStoresTheInformation).Replace("\\n", "\n");
            uiLabelLine2.Text = LS.Get(LS.Str.YouCanCreateOneOnThePrinter);
            uiButtonYes.Text = LS.Get(LS.Str.Yes);
            uiButtonBack.Text = LS.Get(LS.Str.Back);
            uiButtonNext.Text = LS.Get(LS.Str.Next);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion // Construct/Dispose

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.uiElementPanelControl1 = new UIElementPanelControl();
            this.uiButtonNext = new UIButton();
            this.uiButtonBack = new UIButton();
            this.uiButtonYes = new UIButton();
            this.uiLabelFormHeader = new UILabel();
            this.uiLabelLine1 = new UILabel();
            this.uiLabelLine2 = new UILabel();
            this.uiElementPanelControl1.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControl1
            // 
            this.uiElementPanelControl1.Children.Add(this.uiButtonNext);
            this.uiElementPanelControl1.Children.Add(this.uiButtonBack);
            this.uiElementPanelControl1.Children.Add(this.uiButtonYes);
            this.uiElementPanelControl1.Children.Add(this.uiLabelFormHeader);
            this.uiElementPanelControl1.Children.Add(this.uiLabelLine1);
            this.uiElementPanelControl1.Children.Add(this.uiLabelLine2);
            this.uiElementPanelControl1.Dock = DockStyle.Fill;
            this.uiElementPanelControl1.Name = "uiElementPanelControl1";
            this.uiElementPanelControl1.Size = new Size(800, 480);
            // 
            // uiButtonNext
            // 
            this.uiButtonNext.Font = new Font("Tahoma", 12F, FontStyle.Regular);
            this.uiButtonNext.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 450, 412, 0, 0, 125, 45);
            this.uiButtonNext.Name = "uiButtonNext";
            this.uiButtonNext.Text = "Next >";
            this.uiButtonNext.Click += new UIMouseEventHandler(this.uiButtonNext_Click);
            // 
            // uiButtonBack
            // 
            this.uiButtonBack.Font = new Font("Tahoma", 12F, FontStyle.Regular);
            this.uiButtonBack.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 225, 412, 0, 0, 125, 45);
            this.uiButtonBack.Name = "uiButtonBack";
            this.uiButtonBack.TabIndex = 1;
            this.uiButtonBack.Text = "< Back";
            this.uiButtonBack.Click += new UIMouseEventHandler(this.uiButtonBack_Click);
            // 
            // uiButtonYes
            // 
            this.uiButtonYes.Font = new Font("Tahoma", 12F, FontStyle.Regular);
            this.uiButtonYes.Layout = new ElementLayout(HAlignment.Center, VAlignment.Top, 312, 202, 0, 0, 125, 45);
            this.uiButtonYes.Name = "uiButtonYes";
            this.uiButtonYes.TabIndex = 3;
            this.uiButtonYes.Text = "Yes";
            this.uiButtonYes.Click += new UIMouseEventHandler(this.uiButtonYes_Click);
            // 
            // uiLabelFormHeader
            // 
            this.uiLabelFormHeader.Font = new Font("Tahoma", 18F, FontStyle.Regular);
            this.uiLabelFormHeader.Layout = new ElementLayout(HAlignment.Center, VAlignment.Top, 176, 15, 0, 0, 182, 29);
            this.uiLabelFormHeader.Name = "uiLabelFormHeader";
            this.uiLabelFormHeader.TabIndex = 7;
            this.uiLabelFormHeader.Text = "Product Data File";
            // 
            // uiLabelLine1
            // 
            this.uiLabelLine1.AutoSize = false;
            this.uiLabelLine1.Font = new Font("Tahoma", 12F, FontStyle.Regular);
            this.uiLabelLine1.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 105, 84, 0, 0, 590, 105);
            this.uiLabelLine1.Name = "uiLabelLine1";
            this.uiLabelLine1.TabIndex = 2;
            this.uiLabelLine1.Text = "The product data file stores the information for the product/category buttons and printed labels. This file has a .DAT extension. Would you like to install a product data file?";
            // 
            // uiLabelLine2
            // 
            this.uiLabelLine2.AutoSize = false;
            this.uiLabelLine2.Font = new Font("Tahoma", 12F, FontStyle.Regular);
            this.uiLabelLine2.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 105, 286, 0, 0, 590, 82);
            this.uiLabelLine2.Name = "uiLabelLine2";
            this.uiLabelLine2.TabIndex = 8;
            this.uiLabelLine2.Text = "No?  You can create one on the printer (Tools > Admin > Edit Product Data) or on a PC using the Edit Utility.";
            // 
            // FormWizardProductData
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new Size(800, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "FormWizardProductData";
            this.Text = "FormWizardProductData";
            this.Load += new EventHandler(this.FormWizardProductData_Load);
            this.uiElementPanelControl1.ResumeElementLayout(false);
            this.ResumeLayout(false);
        }
        #endregion // Windows Form Designer generated code

        #region Event Handlers
        private void FormWizardProductData_Load(object sender, EventArgs e)
        {
            // Styling is applied here rather than in the constructor so a value set through
            // FMBackground after construction still takes effect.
            FMStyle.Init(uiElementPanelControl1, fmBackground);
        }

        /// <summary>
        /// Copies a user-chosen .DAT file from the USB drive into place as the product data file;
        /// only a completed copy closes the form with Next.
        /// </summary>
        private void uiButtonYes_Click(object sender, UIMouseEventArgs e)
        {
            bool success = false;

            if (!Directory.Exists(USBFolder))
                MessageBoxEx.Show(LS.Get(LS.Str.InsertUSBDriveIntoThePrinter));
            // Checked again after the prompt, so a drive inserted while the message was showing
            // lets the step continue; otherwise the handler just returns.
            if (!Directory.Exists(USBFolder))
                return;

            FormFileSelect frmFileSelect = new FormFileSelect();
            frmFileSelect.FMFormMode = FMFormMode.Wizard;
            frmFileSelect.FolderName = USBFolder;
            frmFileSelect.FolderDescription = LS.Get(LS.Str.USBDrive);
            frmFileSelect.Header = LS.Get(LS.Str.SelectProductDataUpdateFile);
            frmFileSelect.FileMask = "*.DAT";
            frmFileSelect.ShowDialog();
            if (frmFileSelect.DialogResult == DialogResult.OK)
            {
                // Repaints this form where the closed picker was before the copy runs.
                this.Refresh();
                try
                {
                    if (File.Exists(frmFileSelect.FullFileName))
                    {
                        // The old file is removed first, then Copy runs with overwrite on, so the
                        // copy still tries to replace the file if the delete failed.
                        DeleteFile(FormMain.ProdDataFile);
                        File.Copy(frmFileSelect.FullFileName, FormMain.ProdDataFile, true);
                        MessageBoxEx.Show(string.Format(LS.Get(LS.Str.FileSuccessfullyLoaded), frmFileSelect.FileName));
                        success = true;
                    }
                }
                catch (IOException ioe)
                {
                    // Only IOException is caught; its message is shown and success stays false, so
                    // the form stays open.
                    MessageBoxEx.Show(ioe.Message);
                }
            }
            // The picker is disposed whatever its result.
            frmFileSelect.Dispose(); frmFileSelect = null;
            if (success)
            {
                FMDialogResult = LandeLio.FMDialogResult.Next;
                Close();
            }
        }

        private void uiButtonBack_Click(object sender, UIMouseEventArgs e)
        {
            FMDialogResult = LandeLio.FMDialogResult.Previous;
            Close();
        }

        private void uiButtonNext_Click(object sender, UIMouseEventArgs e)
        {
            FMDialogResult = LandeLio.FMDialogResult.Next;
            Close();
        }
        #endregion // Event Handlers

        #region Private Methods
        /// <summary>
        /// Tries one delete; on failure it forces a garbage collection, waits half a second and
        /// retries, swallowing a second failure. Either way the file is then checked and an error
        /// is logged if it still exists.
        /// </summary>
        private void DeleteFile(string filename)
        {
            try { File.Delete(filename); }
            catch
            {
                GC.Collect();
                Thread.Sleep(500);
                try { File.Delete(filename); }
                catch { }
            }
            if (File.Exists(filename))
                AppLog.Message(AppLog.Target.Log, AppLog.Level.Error, "Wizard Load Product Data: Unable to delete file ({0}).", filename);
        }
        #endregion // Private Methods
    }
}
