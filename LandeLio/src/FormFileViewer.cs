/*
 * Lists the SD card's videos or documents, using the list helpers from FormFileSelect2. When
 * DeleteFiles is false, one row stays selected and the action button opens that file with the
 * viewer. When it is true, rows are ticked instead, and the action button asks for confirmation,
 * deletes the ticked files and rebuilds the list. DeleteFiles and VideoSelected must be set before
 * the form loads, because Load reads them to pick the background, the button text and the filter.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Resco.Controls.MessageBox;
using Resco.UIElements;
using Resco.UIElements.Controls;

namespace LandeLio
{
    /// <summary>
    /// Lists the videos or the documents on the SD card. It opens the chosen file with the viewer,
    /// or, with DeleteFiles, deletes the ticked files once the user confirms.
    /// </summary>
    public class FormFileViewer : Form
    {
        private const string sdCardFolder = @"\Storage Card";
        private const string viewer = @"\Windows\viewer";
        /// <summary>
        /// These arrays are shown joined in the description label and are also passed as the
        /// patterns to ListFiles.
        /// </summary>
        private static readonly string[] videoFilter = { "*.mpeg", "*.mpg" };
        private static readonly string[] documentFilter = { "*.pdf", "*.xls", "*.doc", "*.ppt" };

        private System.ComponentModel.IContainer components = null;
        private UIElementPanelControl uiElementPanelControl1;
        private UILabel uiLabelFormHeader;
        private UIListView uiListView1;
        private UIButton uiButtonReturn;
        private UIButton uiButtonAction;
        private UILabel uiLabelListDescription;

        private List<MultiSelectItem> items = new List<MultiSelectItem>();

        public string Header
        {
            set { uiLabelFormHeader.Text = value; }
        }
        /// <summary>
        /// True lists the videos, false the documents.
        /// </summary>
        public bool VideoSelected { get; set; }
        public bool DeleteFiles { get; set; }

        public FormFileViewer()
        {
            InitializeComponent();
            FMStyle.Init(uiButtonReturn);
            FMStyle.Init(uiButtonAction);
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
            this.uiButtonReturn = new UIButton();
            this.uiButtonAction = new UIButton();
            this.uiLabelListDescription = new UILabel();
            this.uiElementPanelControl1.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControl1
            // 
            this.uiElementPanelControl1.AllowedScrollDirection = ScrollDirection.None;
            this.uiElementPanelControl1.Children.Add(this.uiLabelFormHeader);
            this.uiElementPanelControl1.Children.Add(this.uiListView1);
            this.uiElementPanelControl1.Children.Add(this.uiButtonReturn);
            this.uiElementPanelControl1.Children.Add(this.uiButtonAction);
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
            // uiButtonReturn
            // 
            this.uiButtonReturn.Font = new Font("Tahoma", 12F, FontStyle.Regular);
            this.uiButtonReturn.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 225, 412, 0, 0, 125, 45);
            this.uiButtonReturn.Name = "uiButtonReturn";
            this.uiButtonReturn.TabIndex = 20;
            this.uiButtonReturn.Text = "Return";
            this.uiButtonReturn.Click += new UIMouseEventHandler(this.uiButtonReturn_Click);
            // 
            // uiButtonAction
            // 
            this.uiButtonAction.Font = new Font("Tahoma", 12F, FontStyle.Regular);
            this.uiButtonAction.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 450, 412, 0, 0, 125, 45);
            this.uiButtonAction.Name = "uiButtonAction";
            this.uiButtonAction.TabIndex = 18;
            this.uiButtonAction.Text = "View";
            this.uiButtonAction.Click += new UIMouseEventHandler(this.uiButtonAction_Click);
            // 
            // uiLabelListDescription
            // 
            this.uiLabelListDescription.Font = new Font("Tahoma", 11F, FontStyle.Regular);
            this.uiLabelListDescription.Layout = new ElementLayout(HAlignment.Center, VAlignment.Top, 195, 353, 0, 0, 99, 18);
            this.uiLabelListDescription.Name = "uiLabelListDescription";
            this.uiLabelListDescription.TabIndex = 21;
            this.uiLabelListDescription.Text = "List Description";
            // 
            // FormFileViewer
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(800, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FormFileViewer";
            this.Text = "FormFileViewer";
            this.Load += new EventHandler(this.FormFileViewer_Load);
            this.uiElementPanelControl1.ResumeElementLayout(false);
            this.ResumeLayout(false);
        }

        private void FormFileViewer_Load(object sender, EventArgs e)
        {
            if (DeleteFiles)
            {
                FMStyle.Init(uiElementPanelControl1, FMStyle.FMBackground.Manager);
                uiButtonAction.Text = LS.Get(LS.Str.Delete);
            }
            else
            {
                FMStyle.Init(uiElementPanelControl1, FMStyle.FMBackground.Operator);
                // VideoSelected chooses both the action text and, below, the filter, so the button
                // matches the kind of file listed.
                uiButtonAction.Text = LS.Get(VideoSelected ? LS.Str.PlayVideo : LS.Str.ViewFile);
            }
            uiButtonReturn.Text = LS.Get(LS.Str.Return);
            uiListView1.DataTemplate.Font = new Font("Tahoma", 10F, FontStyle.Regular);
            uiListView1.SelectedDataTemplate.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            string[] filter = VideoSelected ? videoFilter : documentFilter;
            // The patterns are shown as they are matched, e.g. "*.mpeg, *.mpg".
            uiLabelListDescription.Text = String.Format(LS.Get(LS.Str.FilesOnDrive), String.Join(", ", filter), LS.Get(LS.Str.SDCard));
            LoadList();
        }

        private void LoadList()
        {
            // Each call builds new, unticked items, so any earlier ticks are dropped.
            items = FormFileSelect2.ListFiles(sdCardFolder, VideoSelected ? videoFilter : documentFilter);
            if (DeleteFiles)
            {
                uiListView1.StringData = FormFileSelect2.RowTexts(items);
            }
            else
            {
                // Plain names without tick marks. The first row is preselected so View works
                // without a tap.
                uiListView1.StringData = items.ConvertAll(item => item.Name).ToArray();
                if (items.Count > 0) uiListView1.SelectedIndex = 0;
            }
        }

        private void uiListView1_Click(object sender, UIMouseEventArgs e)
        {
            // Without DeleteFiles the tapped row simply stays selected.
            if (DeleteFiles) FormFileSelect2.ToggleTapped(uiListView1, items);
        }

        private void uiButtonAction_Click(object sender, UIMouseEventArgs e)
        {
            if (DeleteFiles)
            {
                Delete();
                return;
            }
            // SelectedIndex is -1 when the list is empty or no row is selected, which would make
            // items unusable as an index.
            if (uiListView1.SelectedIndex < 0)
            {
                MessageBoxEx.Show(LS.Get(LS.Str.NoFileSelected));
                return;
            }
            try
            {
                // The path is quoted so that a file name with spaces reaches the viewer as one
                // argument.
                Process.Start(viewer, "\"" + sdCardFolder + "\\" + items[uiListView1.SelectedIndex].Name + "\"");
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(ex.Message, LS.Get(LS.Str.Error));
            }
        }

        private void Delete()
        {
            List<MultiSelectItem> chosen = items.FindAll(item => item.Selected);
            if (chosen.Count == 0)
            {
                MessageBoxEx.Show(LS.Get(LS.Str.NoFileSelected));
                return;
            }
            FormSelectItemTools confirm = new FormSelectItemTools();
            confirm.FMBackground = FMStyle.FMBackground.Manager;
            confirm.FormHeaderText = LS.Get(LS.Str.AreYouSure);
            confirm.OKText = LS.Get(LS.Str.Delete);
            confirm.CancelText = LS.Get(LS.Str.Cancel);
            confirm.ShowDialog();
            // The result is read before Dispose, which ends the use of the confirmation form.
            FMDialogResult result = confirm.FMDialogResult;
            confirm.Dispose();
            if (result != FMDialogResult.OK) return;
            foreach (MultiSelectItem item in chosen)
            {
                try
                {
                    // A failed delete shows its message and the loop goes on with the other ticked
                    // files.
                    File.Delete(sdCardFolder + "\\" + item.Name);
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show(ex.Message, LS.Get(LS.Str.Error));
                }
            }
            // The list is rebuilt from the card, so deleted files disappear and the rows line up
            // with items again.
            LoadList();
        }

        private void uiButtonReturn_Click(object sender, UIMouseEventArgs e)
        {
            this.Close();
        }
    }
}
