/*
 * Shows a folder's matching files as a tickable list and copies the ticked ones to the SD card.
 * Load checks the folder, then fills the rows from ListFiles and RowTexts. Each tap goes through
 * ToggleTapped, which flips the item and redraws that one row. OK copies every ticked file,
 * reports the ones that failed and the ones that were copied, and closes. ListFiles, RowTexts and
 * ToggleTapped are static and internal so that FormFileViewer can build and tick its SD-card list
 * in the same way.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Resco.Controls.MessageBox;
using Resco.UIElements;
using Resco.UIElements.Controls;

namespace LandeLio
{
    /// <summary>
    /// Lists the files of a folder that match FileFilter, lets the user tick several, and copies
    /// the ticked ones to the SD card on OK.
    /// </summary>
    public class FormFileSelect2 : Form
    {
        private const string sdCardFolder = @"\Storage Card";

        private System.ComponentModel.IContainer components = null;
        private UIElementPanelControl uiElementPanelControl1;
        private UILabel uiLabelFormHeader;
        private UIListView uiListView1;
        private UIButton uiButtonCancel;
        private UIButton uiButtonOK;
        private UILabel uiLabelListDescription;

        /// <summary>
        /// Kept in the same order as uiListView1.StringData, so a row index from the list view is
        /// also an index into items.
        /// </summary>
        private List<MultiSelectItem> items = new List<MultiSelectItem>();

        public string FolderName { get; set; }
        public string FolderDescription { get; set; }
        /// <summary>
        /// The text shown for the kinds of files listed, e.g. "*.mpeg, *.mpg".
        /// </summary>
        public string FileMask { get; set; }
        /// <summary>
        /// The patterns listed, e.g. { "*.mpeg", "*.mpg" }; extensions match in any case.
        /// </summary>
        public string[] FileFilter { get; set; }
        public string Header
        {
            set { uiLabelFormHeader.Text = value; }
        }

        public FormFileSelect2()
        {
            InitializeComponent();
            FMStyle.Init(uiButtonCancel);
            FMStyle.Init(uiButtonOK);
            // With these defaults FileFilter is empty, so ListFiles lists nothing until the caller
            // sets patterns.
            FolderName = @"\USB Storage";
            FolderDescription = LS.Get(LS.Str.USBDrive);
            FileMask = "*.*";
            FileFilter = new string[0];
        }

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
            this.uiElementPanelControl1 = new UIElementPanelControl();
            this.uiLabelFormHeader = new UILabel();
            this.uiListView1 = new UIListView();
            this.uiButtonCancel = new UIButton();
            this.uiButtonOK = new UIButton();
            this.uiLabelListDescription = new UILabel();
            this.uiElementPanelControl1.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControl1
            // 
            this.uiElementPanelControl1.AllowedScrollDirection = ScrollDirection.None;
            this.uiElementPanelControl1.Children.Add(this.uiLabelFormHeader);
            this.uiElementPanelControl1.Children.Add(this.uiListView1);
            this.uiElementPanelControl1.Children.Add(this.uiButtonCancel);
            this.uiElementPanelControl1.Children.Add(this.uiButtonOK);
            this.uiElementPanelControl1.Children.Add(this.uiLabelListDescription);
            this.uiElementPanelControl1.Dock = DockStyle.Fill;
            this.uiElementPanelControl1.Name = "uiElementPanelControl1";
            this.uiElementPanelControl1.Size = new Size(800, 480);
            // 
            // uiLabelFormHeader
            // 
            this.uiLabelFormHeader.Font = new Font("Tahoma", 18F, FontStyle.Regular);
            this.uiLabelFormHeader.Layout = new ElementLayout(HAlignment.Center, VAlignment.Top, 325, 15, 0, 0, 395, 29);
            this.uiLabelFormHeader.Name = "uiLabelFormHeader";
            this.uiLabelFormHeader.Text = "Dev: Set Header Value Before Calling";
            this.uiLabelFormHeader.TextAlignment = Resco.Drawing.Alignment.TopLeft;
            // 
            // uiListView1
            // 
            this.uiListView1.AllowedScrollDirection = ScrollDirection.Vertical;
            this.uiListView1.BorderColor = Color.DimGray;
            this.uiListView1.BorderThickness = 2;
            this.uiListView1.DataTemplate = new Templates.NormalTemplate();
            this.uiListView1.SelectedDataTemplate = new Templates.SelectedTemplate();
            this.uiListView1.Font = new Font("Tahoma", 12F, FontStyle.Regular);
            this.uiListView1.Layout = new ElementLayout(HAlignment.Center, VAlignment.Top, 115, 80, 0, 0, 524, 265);
            this.uiListView1.Name = "uiListView1";
            this.uiListView1.Padding = new Thickness(1);
            this.uiListView1.RoundedCornerRadius = 5;
            this.uiListView1.ScrollBarsMode = ScrollBarsMode.Always;
            this.uiListView1.ScrollBarsVisibility = ScrollBars.Vertical;
            this.uiListView1.TabIndex = 1;
            this.uiListView1.VerticalScrollBarSize = 18;
            this.uiListView1.Click += new UIMouseEventHandler(this.uiListView1_Click);
            // 
            // uiButtonCancel
            // 
            this.uiButtonCancel.Font = new Font("Tahoma", 12F, FontStyle.Regular);
            this.uiButtonCancel.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 225, 412, 0, 0, 125, 45);
            this.uiButtonCancel.Name = "uiButtonCancel";
            this.uiButtonCancel.TabIndex = 20;
            this.uiButtonCancel.Text = "Cancel";
            this.uiButtonCancel.Click += new UIMouseEventHandler(this.uiButtonCancel_Click);
            // 
            // uiButtonOK
            // 
            this.uiButtonOK.Font = new Font("Tahoma", 12F, FontStyle.Regular);
            this.uiButtonOK.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 450, 412, 0, 0, 125, 45);
            this.uiButtonOK.Name = "uiButtonOK";
            this.uiButtonOK.TabIndex = 18;
            this.uiButtonOK.Text = "OK";
            this.uiButtonOK.Click += new UIMouseEventHandler(this.uiButtonOK_Click);
            // 
            // uiLabelListDescription
            // 
            this.uiLabelListDescription.Font = new Font("Tahoma", 11F, FontStyle.Regular);
            this.uiLabelListDescription.Layout = new ElementLayout(HAlignment.Center, VAlignment.Top, 195, 353, 0, 0, 99, 18);
            this.uiLabelListDescription.Name = "uiLabelListDescription";
            this.uiLabelListDescription.TabIndex = 21;
            this.uiLabelListDescription.Text = "List Description";
            // 
            // FormFileSelect2
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(800, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FormFileSelect2";
            this.Text = "FormFileSelect2";
            this.Load += new EventHandler(this.FormFileSelect2_Load);
            this.uiElementPanelControl1.ResumeElementLayout(false);
            this.ResumeLayout(false);
        }

        private void FormFileSelect2_Load(object sender, EventArgs e)
        {
            FMStyle.Init(uiElementPanelControl1, FMStyle.FMBackground.Operator);
            uiButtonCancel.Text = LS.Get(LS.Str.Cancel);
            uiButtonOK.Text = LS.Get(LS.Str.OK);
            uiListView1.DataTemplate.Font = new Font("Tahoma", 10F, FontStyle.Regular);
            uiListView1.SelectedDataTemplate.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            // An empty description falls back to the folder path, so the label and the error text
            // still name a place.
            if (FolderDescription.Length == 0) FolderDescription = FolderName;
            uiLabelListDescription.Text = String.Format(LS.Get(LS.Str.FilesOnDrive), FileMask, FolderDescription);
            // A missing folder shows the error and closes with Cancel from inside Load, and the
            // list is never filled.
            if (!Directory.Exists(FolderName))
            {
                MessageBoxEx.Show(String.Format(LS.Get(LS.Str.FileNotFound), FolderDescription), LS.Get(LS.Str.Error));
                this.DialogResult = DialogResult.Cancel;
                this.Close();
                return;
            }
            items = ListFiles(FolderName, FileFilter);
            uiListView1.StringData = RowTexts(items);
        }

        /// <summary>
        /// The files in folder whose extension matches one of the patterns ("*.mpg"), in any case,
        /// sorted by name.
        /// </summary>
        internal static List<MultiSelectItem> ListFiles(string folder, string[] patterns)
        {
            // Only the extensions are compared, so "Clip.MPG" matches "*.mpg" because ".MPG"
            // equals ".mpg" when case is ignored.
            List<string> names = new List<string>();
            foreach (string file in Directory.GetFiles(folder))
            {
                string name = Path.GetFileName(file);
                foreach (string pattern in patterns)
                {
                    if (String.Equals(Path.GetExtension(name), Path.GetExtension(pattern), StringComparison.OrdinalIgnoreCase))
                    {
                        names.Add(name);
                        // Stops at the first matching pattern, so a file that matches two patterns
                        // is added only once.
                        break;
                    }
                }
            }
            // Sorted ignoring case, so "b.mpg" comes before "C.mpg".
            names.Sort(StringComparer.OrdinalIgnoreCase);
            List<MultiSelectItem> list = new List<MultiSelectItem>();
            foreach (string name in names)
            {
                // Every item starts unticked.
                list.Add(new MultiSelectItem(name, false));
            }
            return list;
        }

        /// <summary>
        /// The list rows; a ticked item is marked.
        /// </summary>
        internal static string[] RowTexts(List<MultiSelectItem> list)
        {
            // An unticked row gets four spaces where a ticked row has the mark, so the names stay
            // roughly aligned when rows change.
            return list.ConvertAll(item => (item.Selected ? "\u2713 " : "    ") + item.Name).ToArray();
        }

        /// <summary>
        /// A tap on a row ticks or unticks it. The row is deselected again at once, so a second
        /// tap on it is seen and a tap on the scroll bar ticks nothing.
        /// </summary>
        internal static void ToggleTapped(UIListView listView, List<MultiSelectItem> list)
        {
            int i = listView.SelectedIndex;
            // A click that left no row selected returns without changing anything.
            if (i < 0) return;
            list[i].Selected = !list[i].Selected;
            // The whole row array is rebuilt, but only row i is written back, because only that
            // item changed.
            listView.StringData[i] = RowTexts(list)[i];
            listView.SelectedIndex = -1;
        }

        private void uiListView1_Click(object sender, UIMouseEventArgs e)
        {
            ToggleTapped(uiListView1, items);
        }

        private void uiButtonOK_Click(object sender, UIMouseEventArgs e)
        {
            List<MultiSelectItem> chosen = items.FindAll(item => item.Selected);
            if (chosen.Count == 0)
            {
                MessageBoxEx.Show(LS.Get(LS.Str.NoFileSelected));
                return;
            }
            // The card is checked once before any copy, so a missing card copies nothing.
            if (!Directory.Exists(sdCardFolder))
            {
                MessageBoxEx.Show(LS.Get(LS.Str.SDCARDNotFound), LS.Get(LS.Str.Error));
                return;
            }
            List<string> copied = new List<string>();
            Cursor.Current = Cursors.WaitCursor;
            foreach (MultiSelectItem item in chosen)
            {
                try
                {
                    // Overwrite is true, so a file of the same name on the card is replaced.
                    File.Copy(FolderName + "\\" + item.Name, sdCardFolder + "\\" + item.Name, true);
                    copied.Add(item.Name);
                }
                catch (Exception)
                {
                    // The cursor is reset so the message is not shown under the wait cursor. The
                    // loop then goes on with the next file.
                    Cursor.Current = Cursors.Default;
                    MessageBoxEx.Show(String.Format(LS.Get(LS.Str.UnableToCopyFile), item.Name));
                }
            }
            Cursor.Current = Cursors.Default;
            if (copied.Count > 0)
            {
                // Lists only the files that were copied, e.g. "a.mpg, b.mpg" when a third copy
                // failed.
                MessageBoxEx.Show(String.Format(LS.Get(LS.Str.FileSuccessfullyLoaded), String.Join(", ", copied.ToArray())));
            }
            // OK is returned whenever at least one file was ticked and the card exists, even if
            // some copies failed.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void uiButtonCancel_Click(object sender, UIMouseEventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
