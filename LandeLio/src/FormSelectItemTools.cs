/*
 * Provides a generic OK/Cancel confirmation screen whose header, button captions and background
 * the caller supplies through write-only properties before the form is shown. The constructor
 * fills in a default header text and LS-localised OK/Cancel captions, and it applies a Manager
 * background. The Load handler then reapplies the background chosen by the caller and copies the
 * stored strings into the controls. Clicking either button records the choice in FMDialogResult
 * and closes the form, so the caller reads FMDialogResult after the dialog returns.
 */
namespace LandeLio
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Resco.UIElements;

    public class FormSelectItemTools : System.Windows.Forms.Form
    {
        #region Sptr Methods
        public FMStyle.FMBackground FMBackground {
            set { this.fmBackground = value; }
        }
        public FMDialogResult FMDialogResult
        {
            get { return this.fmDialogResult; }
        }
        public string FormHeaderText
        {
            set { this.formHeaderText = value; }
        }
        public string OKText
        {
            set { this.okText = value; }
        }
        public string CancelText
        {
            set { this.cancelText = value; }
        }
        #endregion

        #region Variables
        /// <summary>
        /// Keeps the enum's default value if the form closes without either button being clicked.
        /// </summary>
        private FMDialogResult fmDialogResult;
        private FMStyle.FMBackground fmBackground = FMStyle.FMBackground.Manager;
        private string formHeaderText;
        private string okText;
        private string cancelText;
        #endregion

        #region Designer Members
        private System.ComponentModel.IContainer components;
        private Resco.UIElements.Controls.UIElementPanelControl uiElementPanelControl1;
        private Resco.UIElements.UILabel uiLabelFormHeader;
        private Resco.UIElements.UIButton uiButtonCancel;
        private Resco.UIElements.UIButton uiButtonOK;
        #endregion

        #region Initialization Methods
        public FormSelectItemTools()
        {
            InitializeComponent();
            // This placeholder header appears if the caller never sets FormHeaderText. The setters
            // take effect only because LoadStrings runs at Load, after the caller has configured
            // the form.
            this.formHeaderText = "Dev: Set Header Value Before Calling";
            this.okText = LS.Get(LS.Str.OK);
            this.cancelText = LS.Get(LS.Str.Cancel);
            FMStyle.Init(uiElementPanelControl1, FMStyle.FMBackground.Manager);
            FMStyle.Init(uiButtonOK);
            FMStyle.Init(uiButtonCancel);
        }
        private void FormSelectItemTools_Load(object sender, EventArgs e)
        {
            // The background is reapplied here and not only in the constructor because
            // FMBackground can be set only after construction.
            FMStyle.Init(uiElementPanelControl1, this.fmBackground);
            LoadStrings();
        }
        private void LoadStrings()
        {
            uiLabelFormHeader.Text = formHeaderText;
            uiButtonOK.Text = okText;
            uiButtonCancel.Text = cancelText;
        }
        #endregion

        #region Event Handlers
        private void uiButtonOK_Click(object sender, Resco.UIElements.UIMouseEventArgs e)
        {
            this.fmDialogResult = FMDialogResult.OK;
            this.Close();
        }
        private void uiButtonCancel_Click(object sender, Resco.UIElements.UIMouseEventArgs e)
        {
            this.fmDialogResult = FMDialogResult.Cancel;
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
            this.uiElementPanelControl1 = new Resco.UIElements.Controls.UIElementPanelControl();
            this.uiLabelFormHeader = new Resco.UIElements.UILabel();
            this.uiButtonCancel = new Resco.UIElements.UIButton();
            this.uiButtonOK = new Resco.UIElements.UIButton();
            this.uiElementPanelControl1.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControl1
            // 
            this.uiElementPanelControl1.Children.Add(this.uiLabelFormHeader);
            this.uiElementPanelControl1.Children.Add(this.uiButtonCancel);
            this.uiElementPanelControl1.Children.Add(this.uiButtonOK);
            this.uiElementPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiElementPanelControl1.Name = "uiElementPanelControl1";
            this.uiElementPanelControl1.Size = new System.Drawing.Size(800, 480);
            // 
            // uiLabelFormHeader
            // 
            this.uiLabelFormHeader.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
            this.uiLabelFormHeader.ForeColor = System.Drawing.Color.Black;
            this.uiLabelFormHeader.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Center, Resco.UIElements.VAlignment.Top, 245, 15, 0, 0, 395, 29);
            this.uiLabelFormHeader.Name = "uiLabelFormHeader";
            this.uiLabelFormHeader.TabIndex = 11;
            this.uiLabelFormHeader.Text = "Dev: Set Header Value Before Calling";
            this.uiLabelFormHeader.TextAlignment = Resco.Drawing.Alignment.TopLeft;
            // 
            // uiButtonCancel
            // 
            this.uiButtonCancel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonCancel.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 434, 182, 0, 0, 150, 100);
            this.uiButtonCancel.Name = "uiButtonCancel";
            this.uiButtonCancel.TabIndex = 3;
            this.uiButtonCancel.Text = "Cancel";
            this.uiButtonCancel.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonCancel_Click);
            // 
            // uiButtonOK
            // 
            this.uiButtonOK.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonOK.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 201, 182, 0, 0, 150, 100);
            this.uiButtonOK.Name = "uiButtonOK";
            this.uiButtonOK.TabIndex = 2;
            this.uiButtonOK.Text = "OK";
            this.uiButtonOK.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonOK_Click);
            // 
            // FormSelectItemTools
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(800, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormSelectItemTools";
            this.Text = "FormSelectItemTools";
            this.Load += new System.EventHandler(this.FormSelectItemTools_Load);
            this.uiElementPanelControl1.ResumeElementLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
