namespace LandeLio
{
    partial class FormLanguageSettings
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
            this.uiLabelFormHeader = new Resco.UIElements.UILabel();
            this.uiElementPanelControl1 = new Resco.UIElements.Controls.UIElementPanelControl();
            this.uiLabelSelectSystemLang = new Resco.UIElements.UILabel();
            this.uiLabelSelectAltSystemLang = new Resco.UIElements.UILabel();
            this.uiButtonCancel = new Resco.UIElements.UIButton();
            this.uiButtonOK = new Resco.UIElements.UIButton();
            this.uiCheckBoxAlternateButtonNames = new Resco.UIElements.UICheckBox();
            this.uiButtonPrimaryLanguage = new Resco.UIElements.UIButton();
            this.uiButtonAlternateLanguage = new Resco.UIElements.UIButton();
            this.uiElementPanelControl1.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // uiLabelFormHeader
            // 
            this.uiLabelFormHeader.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
            this.uiLabelFormHeader.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Center, Resco.UIElements.VAlignment.Top, 421, 15, 0, 0, 188, 29);
            this.uiLabelFormHeader.Name = "uiLabelFormHeader";
            this.uiLabelFormHeader.Text = "System Language";
            // 
            // uiElementPanelControl1
            // 
            this.uiElementPanelControl1.Children.Add(this.uiLabelFormHeader);
            this.uiElementPanelControl1.Children.Add(this.uiLabelSelectSystemLang);
            this.uiElementPanelControl1.Children.Add(this.uiLabelSelectAltSystemLang);
            this.uiElementPanelControl1.Children.Add(this.uiButtonCancel);
            this.uiElementPanelControl1.Children.Add(this.uiButtonOK);
            this.uiElementPanelControl1.Children.Add(this.uiCheckBoxAlternateButtonNames);
            this.uiElementPanelControl1.Children.Add(this.uiButtonPrimaryLanguage);
            this.uiElementPanelControl1.Children.Add(this.uiButtonAlternateLanguage);
            this.uiElementPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiElementPanelControl1.Name = "uiElementPanelControl1";
            this.uiElementPanelControl1.Size = new System.Drawing.Size(800, 480);
            // 
            // uiLabelSelectSystemLang
            // 
            this.uiLabelSelectSystemLang.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiLabelSelectSystemLang.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 176, 87, 0, 0, 178, 20);
            this.uiLabelSelectSystemLang.Name = "uiLabelSelectSystemLang";
            this.uiLabelSelectSystemLang.TabIndex = 1;
            this.uiLabelSelectSystemLang.Text = "Select System Language:";
            // 
            // uiLabelSelectAltSystemLang
            // 
            this.uiLabelSelectAltSystemLang.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiLabelSelectAltSystemLang.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 204, 232, 0, 0, 247, 20);
            this.uiLabelSelectAltSystemLang.Name = "uiLabelSelectAltSystemLang";
            this.uiLabelSelectAltSystemLang.TabIndex = 2;
            this.uiLabelSelectAltSystemLang.Text = "Select Alternate System Language:";
            // 
            // uiButtonCancel
            // 
            this.uiButtonCancel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonCancel.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 225, 412, 0, 0, 125, 45);
            this.uiButtonCancel.Name = "uiButtonCancel";
            this.uiButtonCancel.TabIndex = 3;
            this.uiButtonCancel.Text = "Cancel";
            this.uiButtonCancel.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonCancel_Click);
            // 
            // uiButtonOK
            // 
            this.uiButtonOK.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonOK.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 450, 412, 0, 0, 125, 45);
            this.uiButtonOK.Name = "uiButtonOK";
            this.uiButtonOK.TabIndex = 10;
            this.uiButtonOK.Text = "OK";
            this.uiButtonOK.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonOK_Click);
            // 
            // uiCheckBoxAlternateButtonNames
            // 
            this.uiCheckBoxAlternateButtonNames.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiCheckBoxAlternateButtonNames.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 176, 192, 0, 0, 250, 29);
            this.uiCheckBoxAlternateButtonNames.Name = "uiCheckBoxAlternateButtonNames";
            this.uiCheckBoxAlternateButtonNames.TabIndex = 11;
            this.uiCheckBoxAlternateButtonNames.Text = "Enable Alternate Button Names";
            this.uiCheckBoxAlternateButtonNames.CheckedChanged += new System.EventHandler(this.uiCheckBoxAlternateButtonNames_CheckedChanged);
            // 
            // uiButtonPrimaryLanguage
            // 
            this.uiButtonPrimaryLanguage.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonPrimaryLanguage.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 176, 112, 0, 0, 448, 39);
            this.uiButtonPrimaryLanguage.Name = "uiButtonPrimaryLanguage";
            this.uiButtonPrimaryLanguage.TabIndex = 3;
            this.uiButtonPrimaryLanguage.Text = "_Primary_Language_";
            this.uiButtonPrimaryLanguage.TextAlignment = Resco.Drawing.Alignment.Left;
            this.uiButtonPrimaryLanguage.TextPadding = new Resco.UIElements.Thickness(10, 0, 0, 0);
            this.uiButtonPrimaryLanguage.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonPrimaryLanguage_Click);
            // 
            // uiButtonAlternateLanguage
            // 
            this.uiButtonAlternateLanguage.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonAlternateLanguage.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 204, 257, 0, 0, 420, 39);
            this.uiButtonAlternateLanguage.Name = "uiButtonAlternateLanguage";
            this.uiButtonAlternateLanguage.TabIndex = 3;
            this.uiButtonAlternateLanguage.Text = "_Alternate_Language_";
            this.uiButtonAlternateLanguage.TextAlignment = Resco.Drawing.Alignment.Left;
            this.uiButtonAlternateLanguage.TextPadding = new Resco.UIElements.Thickness(10, 0, 0, 0);
            this.uiButtonAlternateLanguage.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonAlternateLanguage_Click);
            // 
            // FormLanguageSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(800, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormLanguageSettings";
            this.Text = "FormLanguageSettings";
            this.Load += new System.EventHandler(this.FormLanguageSettings_Load);
            this.uiElementPanelControl1.ResumeElementLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Resco.UIElements.UILabel uiLabelFormHeader;
        private Resco.UIElements.Controls.UIElementPanelControl uiElementPanelControl1;
        private Resco.UIElements.UILabel uiLabelSelectSystemLang;
        private Resco.UIElements.UILabel uiLabelSelectAltSystemLang;
        private Resco.UIElements.UIButton uiButtonCancel;
        private Resco.UIElements.UIButton uiButtonOK;
        private Resco.UIElements.UICheckBox uiCheckBoxAlternateButtonNames;
        private Resco.UIElements.UIButton uiButtonPrimaryLanguage;
        private Resco.UIElements.UIButton uiButtonAlternateLanguage;

    }
}
