/*
 * Presents a borderless menu screen with two buttons that each open FormFileViewer modally in
 * delete mode, one for videos and one for documents, plus a Return button that closes this form.
 * The constructor builds the designer controls, applies FMStyle to the panel and buttons, and then
 * replaces the designer's default captions with strings looked up through LS. Each viewer is
 * created per click and disposed as soon as its dialog returns, so no viewer state carries over
 * between clicks.
 */
namespace LandeLio
{
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Drawing;
    using Resco.UIElements;
    using Microsoft.WindowsCE.Forms;
    public class FormDelete : System.Windows.Forms.Form
    {
        #region Designer Members
        private System.ComponentModel.IContainer components;
        private Resco.UIElements.UIButton uiButtonReturn;
        private Resco.UIElements.Controls.UIElementPanelControl uiElementPanelControl1;
        private Resco.UIElements.UIButton uiButtonDeleteVideos;
        private Resco.UIElements.UIButton uiButtonDeleteDocuments;
        private Resco.UIElements.UILabel uiLabelFormHeader;
        #endregion

        #region Initialization
        public FormDelete()
        {
            InitializeComponent();
            // Styling runs after InitializeComponent because the controls are null until it has
            // created them; the header label is not passed to FMStyle.Init.
            FMStyle.Init(uiElementPanelControl1);
            FMStyle.Init(uiButtonDeleteVideos);
            FMStyle.Init(uiButtonDeleteDocuments);
            FMStyle.Init(uiButtonReturn);
            // LoadStrings must run last so the LS text replaces the English captions set in
            // InitializeComponent.
            LoadStrings();
        }
        private void LoadStrings()
        {
            this.uiLabelFormHeader.Text = LS.Get(LS.Str.DeleteFiles);
            this.uiButtonDeleteVideos.Text = LS.Get(LS.Str.DeleteVideos);
            this.uiButtonDeleteDocuments.Text = LS.Get(LS.Str.DeleteDocuments);
            this.uiButtonReturn.Text = LS.Get(LS.Str.Return);
        }
        #endregion

        #region Event Handlers
        private void uiButtonDeleteVideos_Click(object sender, Resco.UIElements.UIMouseEventArgs e)
        {
            FormFileViewer formFileViewer = new FormFileViewer();
            formFileViewer.Header = LS.Get(LS.Str.DeleteVideoFiles);
            formFileViewer.VideoSelected = true;
            formFileViewer.DeleteFiles = true;
            // ShowDialog blocks until the viewer closes, so the Dispose on the next line runs only
            // after the user is finished with it.
            formFileViewer.ShowDialog();
            formFileViewer.Dispose();
        }
        private void uiButtonDeleteDocuments_Click(object sender, Resco.UIElements.UIMouseEventArgs e)
        {
            FormFileViewer formFileViewer = new FormFileViewer();
            formFileViewer.Header = LS.Get(LS.Str.DeleteDocuments);
            formFileViewer.VideoSelected = false;
            formFileViewer.DeleteFiles = true;
            formFileViewer.ShowDialog();
            formFileViewer.Dispose();
        }

        private void uiButtonReturn_Click(object sender, Resco.UIElements.UIMouseEventArgs e)
        {
            this.Close();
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
            this.uiButtonReturn = new Resco.UIElements.UIButton();
            this.uiElementPanelControl1 = new Resco.UIElements.Controls.UIElementPanelControl();
            this.uiButtonDeleteVideos = new Resco.UIElements.UIButton();
            this.uiButtonDeleteDocuments = new Resco.UIElements.UIButton();
            this.uiLabelFormHeader = new Resco.UIElements.UILabel();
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
            this.uiElementPanelControl1.Children.Add(this.uiButtonDeleteVideos);
            this.uiElementPanelControl1.Children.Add(this.uiButtonDeleteDocuments);
            this.uiElementPanelControl1.Children.Add(this.uiLabelFormHeader);
            this.uiElementPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiElementPanelControl1.Name = "uiElementPanelControl1";
            this.uiElementPanelControl1.Size = new System.Drawing.Size(800, 480);
            // 
            // uiButtonDeleteVideos
            // 
            this.uiButtonDeleteVideos.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonDeleteVideos.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 203, 175, 0, 0, 150, 100);
            this.uiButtonDeleteVideos.Name = "uiButtonDeleteVideos";
            this.uiButtonDeleteVideos.Padding = new Resco.UIElements.Thickness(3, 0, 3, 0);
            this.uiButtonDeleteVideos.TabIndex = 2;
            this.uiButtonDeleteVideos.Text = "Delete Videos";
            this.uiButtonDeleteVideos.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonDeleteVideos_Click);
            // 
            // uiButtonDeleteDocuments
            // 
            this.uiButtonDeleteDocuments.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonDeleteDocuments.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Right, Resco.UIElements.VAlignment.Top, 0, 175, 217, 0, 150, 100);
            this.uiButtonDeleteDocuments.Name = "uiButtonDeleteDocuments";
            this.uiButtonDeleteDocuments.Padding = new Resco.UIElements.Thickness(3, 0, 3, 0);
            this.uiButtonDeleteDocuments.TabIndex = 4;
            this.uiButtonDeleteDocuments.Text = "Delete Documents";
            this.uiButtonDeleteDocuments.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonDeleteDocuments_Click);
            // 
            // uiLabelFormHeader
            // 
            this.uiLabelFormHeader.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
            this.uiLabelFormHeader.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Center, Resco.UIElements.VAlignment.Top, 0, 15, 0, 0, 123, 29);
            this.uiLabelFormHeader.Name = "uiLabelFormHeader";
            this.uiLabelFormHeader.TabIndex = 5;
            this.uiLabelFormHeader.Text = "Delete Files";
            this.uiLabelFormHeader.TextAlignment = Resco.Drawing.Alignment.TopLeft;
            // 
            // FormDelete
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(800, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormDelete";
            this.Text = "FormServiceMenu";
            this.uiElementPanelControl1.ResumeElementLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
