/*
 * Lets the user pick one file from a folder, the USB storage folder by default, and hands the
 * choice back to the caller. The caller sets FolderName, FolderDescription, FileMask, Header and
 * FMFormMode after construction and before showing the form. The Load handler then styles the form
 * by mode, lists the matching files sorted by name and preselects the first one. OK stores the
 * selected name and its full path and closes with OK, Cancel closes with Cancel, and the caller
 * reads FileName, FullFileName and FMDialogResult afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Resco.Controls.MessageBox;
using Resco.UIElements;

namespace LandeLio
{
    public partial class FormFileSelect : Form
    {
        const string usbFolder = "\\USB Storage";
        private string fileName;
        private string fullFileName;

        public FMFormMode FMFormMode
        {
            get;
            set;
        }
        public FMDialogResult FMDialogResult
        {
            get;
            set;
        }
        public string FolderName
        {
            get;
            set;
        }
        public string FolderDescription
        {
            get;
            set;
        }
        public string FileMask
        {
            get;
            set;
        }
        /// <summary>
        /// This file name only, no path
        /// </summary>
        public string FileName
        {
            get {return fileName;}
        }
        public string FullFileName
        {
            get { return fullFileName; }
        }
        public string Header
        {
            // Write-only: the text goes straight into the header label, so the value cannot be
            // read back.
            set { uiLabelFormHeader.Text = value; }
        }

        public FormFileSelect()
        {
            InitializeComponent();
            // These defaults let the form run when the caller sets only Header: every file in the
            // USB folder, Normal mode.
            FMFormMode = FMFormMode.Normal;
            FMStyle.Init(uiButtonCancel);
            FMStyle.Init(uiButtonOK);
            FileMask = "*.*";
            fileName = "";
            fullFileName = "";
            FolderName = usbFolder;
            FolderDescription = LS.Get(LS.Str.USBDrive);
        }

        private void FormFileSelect_Load(object sender, EventArgs e)
        {
            // Normal mode gives the operator background with Cancel/OK captions. Any other mode
            // gives the wizard background with Back/Next captions.
            if (FMFormMode == FMFormMode.Normal)
            {
                FMStyle.Init(uiElementPanelControl1, FMStyle.FMBackground.Operator);
                uiButtonCancel.Text = LS.Get(LS.Str.Cancel);
                uiButtonOK.Text = LS.Get(LS.Str.OK);
            }
            else
            {
                FMStyle.Init(uiElementPanelControl1, FMStyle.FMBackground.Wizard);
                uiButtonCancel.Text = LS.Get(LS.Str.Back);
                uiButtonOK.Text = LS.Get(LS.Str.Next);
            }
            uiListView1.DataTemplate.Font = new Font("Tahoma", 12F, FontStyle.Regular);
            uiListView1.SelectedDataTemplate.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            uiListView1.DataTemplate.Padding = new Thickness(13);
            uiListView1.SelectedDataTemplate.Padding = new Thickness(13);
            uiListView1.SelectedDataTemplate.BackColor = Color.Blue;
            // In case there's no folder desctiption provided
            if (FolderDescription.Length == 0) FolderDescription = FolderName;
            // Refresh the language string
            uiLabelListDescription.Text = String.Format(LS.Get(LS.Str.FilesOnDrive), FileMask, FolderDescription);
            if (!Directory.Exists(FolderName))
            {
                // USB disk not mounted
                string msg = String.Format(LS.Get(LS.Str.FileNotFound), FolderDescription);
                MessageBoxEx.Show(msg, LS.Get(LS.Str.Error));
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            FileInfo[] files;
            DirectoryInfo dir;
            try
            {
                dir = new DirectoryInfo(FolderName);
                // Only the text after the last '*' in the mask is used, as a case-insensitive
                // suffix. "*.csv" gives ".csv", so "DATA.CSV" matches. "*.*" gives an empty
                // suffix, so every file matches. A mask with no '*' is used whole as the suffix.
                files = Array.FindAll(dir.GetFiles(), f => f.Name.EndsWith(FileMask.Substring(FileMask.LastIndexOf('*') + 1), StringComparison.OrdinalIgnoreCase));
            }
            catch
            {
                // If the folder cannot be read, the list is left empty and the form stays open.
                return;
            }
            List<string> fileNames = new List<string>();
            foreach (FileInfo fi in files)
            {
                fileNames.Add(fi.Name);
            }
            fileNames.Sort();
            uiListView1.StringData = fileNames.ToArray();
            //tell the list to select the first item
            if (fileNames.Count > 0)
            {
                // Preselecting the first name lets OK succeed without the user tapping a row.
                uiListView1.SelectedIndex = 0;
            }
        }

        private void uiButtonOK_Click(object sender, UIMouseEventArgs e)
        {
            // A negative index means nothing is selected, as with an empty folder. The user is
            // told and the form stays open.
            if (uiListView1.SelectedIndex < 0)
            {
                MessageBoxEx.Show(LS.Get(LS.Str.NoFileSelected));
                return;
            }
            fileName = (string)uiListView1.SelectedItem;
            // The path is joined with a single backslash, so FolderName must not end in one: "\USB
            // Storage" and "a.csv" give "\USB Storage\a.csv".
            fullFileName = FolderName + "\\" + FileName;
            FMDialogResult = FMDialogResult.OK;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void uiButtonCancel_Click(object sender, UIMouseEventArgs e)
        {
            FMDialogResult = FMDialogResult.Cancel;
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
