namespace LandeLio
{
    partial class FormOptions
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.uiButtonCancel = new Resco.UIElements.UIButton();
            this.uiElementPanelControl1 = new Resco.UIElements.Controls.UIElementPanelControl();
            this.uiLabelFormHeader = new Resco.UIElements.UILabel();
            this.uiCheckBoxEnableLogin = new Resco.UIElements.UICheckBox();
            this.uiCheckBoxAllowExpirationOverride = new Resco.UIElements.UICheckBox();
            this.uiCheckBoxUseEndOfDayExpiration = new Resco.UIElements.UICheckBox();
            this.uiCheckBoxPrintEndOfDayText = new Resco.UIElements.UICheckBox();
            this.uiButtonOK = new Resco.UIElements.UIButton();
            this.uiElementPanelControl1.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // uiButtonCancel
            // 
            this.uiButtonCancel.Font = new System.Drawing.Font("Tahoma", 12F);
            this.uiButtonCancel.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 225, 412, 0, 0, 125, 45);
            this.uiButtonCancel.Name = "uiButtonCancel";
            this.uiButtonCancel.Text = "Cancel";
            this.uiButtonCancel.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonCancel_Click);
            // 
            // uiElementPanelControl1
            // 
            this.uiElementPanelControl1.Children.Add(this.uiButtonCancel);
            this.uiElementPanelControl1.Children.Add(this.uiLabelFormHeader);
            this.uiElementPanelControl1.Children.Add(this.uiCheckBoxEnableLogin);
            this.uiElementPanelControl1.Children.Add(this.uiCheckBoxAllowExpirationOverride);
            this.uiElementPanelControl1.Children.Add(this.uiCheckBoxUseEndOfDayExpiration);
            this.uiElementPanelControl1.Children.Add(this.uiCheckBoxPrintEndOfDayText);
            this.uiElementPanelControl1.Children.Add(this.uiButtonOK);
            this.uiElementPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiElementPanelControl1.Name = "uiElementPanelControl1";
            this.uiElementPanelControl1.Size = new System.Drawing.Size(800, 480);
            // 
            // uiLabelFormHeader
            // 
            this.uiLabelFormHeader.AutoSize = false;
            this.uiLabelFormHeader.Font = new System.Drawing.Font("Tahoma", 18F);
            this.uiLabelFormHeader.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 0, 15, 0, 0, 800, 30);
            this.uiLabelFormHeader.Name = "uiLabelFormHeader";
            this.uiLabelFormHeader.TabIndex = 5;
            this.uiLabelFormHeader.Text = "Options";
            this.uiLabelFormHeader.TextAlignment = Resco.Drawing.Alignment.CenterLeft;
            // 
            // uiCheckBoxEnableLogin
            // 
            this.uiCheckBoxEnableLogin.Font = new System.Drawing.Font("Tahoma", 12F);
            this.uiCheckBoxEnableLogin.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 128, 100, 0, 0, 188, 29);
            this.uiCheckBoxEnableLogin.Name = "uiCheckBoxEnableLogin";
            this.uiCheckBoxEnableLogin.TabIndex = 6;
            this.uiCheckBoxEnableLogin.Text = "Enable employee login";
            // 
            // uiCheckBoxAllowExpirationOverride
            // 
            this.uiCheckBoxAllowExpirationOverride.Font = new System.Drawing.Font("Tahoma", 12F);
            this.uiCheckBoxAllowExpirationOverride.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 128, 150, 0, 0, 477, 29);
            this.uiCheckBoxAllowExpirationOverride.Name = "uiCheckBoxAllowExpirationOverride";
            this.uiCheckBoxAllowExpirationOverride.TabIndex = 7;
            this.uiCheckBoxAllowExpirationOverride.Text = "Allow user to recreate an old label by overriding \"Use By\" value";
            // 
            // uiCheckBoxUseEndOfDayExpiration
            // 
            this.uiCheckBoxUseEndOfDayExpiration.Font = new System.Drawing.Font("Tahoma", 12F);
            this.uiCheckBoxUseEndOfDayExpiration.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 128, 200, 0, 0, 270, 29);
            this.uiCheckBoxUseEndOfDayExpiration.Name = "uiCheckBoxUseEndOfDayExpiration";
            this.uiCheckBoxUseEndOfDayExpiration.TabIndex = 8;
            this.uiCheckBoxUseEndOfDayExpiration.Text = "Use \"End of Day\" expiration mode";
            this.uiCheckBoxUseEndOfDayExpiration.CheckedChanged += new System.EventHandler(this.uiCheckBoxUseEndOfDayExpiration_CheckedChanged);
            // 
            // uiCheckBoxPrintEndOfDayText
            // 
            this.uiCheckBoxPrintEndOfDayText.Font = new System.Drawing.Font("Tahoma", 12F);
            this.uiCheckBoxPrintEndOfDayText.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 156, 243, 0, 0, 218, 29);
            this.uiCheckBoxPrintEndOfDayText.Name = "uiCheckBoxPrintEndOfDayText";
            this.uiCheckBoxPrintEndOfDayText.TabIndex = 8;
            this.uiCheckBoxPrintEndOfDayText.Text = "Print \"End of Day\" on label";
            // 
            // uiButtonOK
            // 
            this.uiButtonOK.Font = new System.Drawing.Font("Tahoma", 12F);
            this.uiButtonOK.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 450, 412, 0, 0, 125, 45);
            this.uiButtonOK.Name = "uiButtonOK";
            this.uiButtonOK.TabIndex = 10;
            this.uiButtonOK.Text = "OK";
            this.uiButtonOK.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonOK_Click);
            // 
            // FormOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(800, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormOptions";
            this.Text = "FormOptions";
            this.Load += new System.EventHandler(this.FormOptions_Load);
            this.uiElementPanelControl1.ResumeElementLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Resco.UIElements.UIButton uiButtonCancel;
        private Resco.UIElements.Controls.UIElementPanelControl uiElementPanelControl1;
        private Resco.UIElements.UILabel uiLabelFormHeader;
        private Resco.UIElements.UICheckBox uiCheckBoxEnableLogin;
        private Resco.UIElements.UICheckBox uiCheckBoxAllowExpirationOverride;
        private Resco.UIElements.UICheckBox uiCheckBoxUseEndOfDayExpiration;
        private Resco.UIElements.UIButton uiButtonOK;
        private Resco.UIElements.UICheckBox uiCheckBoxPrintEndOfDayText;
    }
}
