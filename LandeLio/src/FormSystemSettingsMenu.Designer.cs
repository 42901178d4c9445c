namespace LandeLio
{
    partial class FormSystemSettingsMenu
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
            this.uiButtonSetupWizard = new Resco.UIElements.UIButton();
            this.uiElementPanelControl1 = new Resco.UIElements.Controls.UIElementPanelControl();
            this.uiButtonPrintSettings = new Resco.UIElements.UIButton();
            this.uiButtonChangeAdminPassword = new Resco.UIElements.UIButton();
            this.uiButtonNetworkSettings = new Resco.UIElements.UIButton();
            this.uiButtonOptions = new Resco.UIElements.UIButton();
            this.uiLabelFormHeader = new Resco.UIElements.UILabel();
            this.uiButtonDisplaySettings = new Resco.UIElements.UIButton();
            this.uiButtonFormatTimeDate = new Resco.UIElements.UIButton();
            this.uiButtonLanguageSettings = new Resco.UIElements.UIButton();
            this.uiButtonReturn = new Resco.UIElements.UIButton();
            this.uiElementPanelControl1.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // uiButtonSetupWizard
            // 
            this.uiButtonSetupWizard.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonSetupWizard.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 610, 265, 0, 0, 150, 100);
            this.uiButtonSetupWizard.Name = "uiButtonSetupWizard";
            this.uiButtonSetupWizard.Text = "Setup Wizard";
            this.uiButtonSetupWizard.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonSetupWizard_Click);
            // 
            // uiElementPanelControl1
            // 
            this.uiElementPanelControl1.Children.Add(this.uiButtonSetupWizard);
            this.uiElementPanelControl1.Children.Add(this.uiButtonPrintSettings);
            this.uiElementPanelControl1.Children.Add(this.uiButtonChangeAdminPassword);
            this.uiElementPanelControl1.Children.Add(this.uiButtonNetworkSettings);
            this.uiElementPanelControl1.Children.Add(this.uiButtonOptions);
            this.uiElementPanelControl1.Children.Add(this.uiLabelFormHeader);
            this.uiElementPanelControl1.Children.Add(this.uiButtonDisplaySettings);
            this.uiElementPanelControl1.Children.Add(this.uiButtonFormatTimeDate);
            this.uiElementPanelControl1.Children.Add(this.uiButtonLanguageSettings);
            this.uiElementPanelControl1.Children.Add(this.uiButtonReturn);
            this.uiElementPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiElementPanelControl1.Name = "uiElementPanelControl1";
            this.uiElementPanelControl1.Size = new System.Drawing.Size(800, 480);
            // 
            // uiButtonPrintSettings
            // 
            this.uiButtonPrintSettings.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonPrintSettings.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 40, 125, 0, 0, 150, 100);
            this.uiButtonPrintSettings.Name = "uiButtonPrintSettings";
            this.uiButtonPrintSettings.TabIndex = 1;
            this.uiButtonPrintSettings.Text = "Print Settings";
            this.uiButtonPrintSettings.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonPrintSettings_Click);
            // 
            // uiButtonChangeAdminPassword
            // 
            this.uiButtonChangeAdminPassword.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonChangeAdminPassword.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 610, 125, 0, 0, 150, 100);
            this.uiButtonChangeAdminPassword.Name = "uiButtonChangeAdminPassword";
            this.uiButtonChangeAdminPassword.TabIndex = 3;
            this.uiButtonChangeAdminPassword.Text = "Change Admin Password";
            this.uiButtonChangeAdminPassword.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonChangeManagerPassword_Click);
            // 
            // uiButtonNetworkSettings
            // 
            this.uiButtonNetworkSettings.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonNetworkSettings.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 40, 265, 0, 0, 150, 100);
            this.uiButtonNetworkSettings.Name = "uiButtonNetworkSettings";
            this.uiButtonNetworkSettings.TabIndex = 1;
            this.uiButtonNetworkSettings.Text = "Network Settings";
            this.uiButtonNetworkSettings.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonNetworkSettings_Click);
            // 
            // uiButtonOptions
            // 
            this.uiButtonOptions.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonOptions.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 230, 265, 0, 0, 150, 100);
            this.uiButtonOptions.Name = "uiButtonOptions";
            this.uiButtonOptions.TabIndex = 1;
            this.uiButtonOptions.Text = "Options";
            this.uiButtonOptions.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonOptions_Click);
            // 
            // uiLabelFormHeader
            // 
            this.uiLabelFormHeader.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
            this.uiLabelFormHeader.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Center, Resco.UIElements.VAlignment.Top, 0, 15, 0, 0, 170, 29);
            this.uiLabelFormHeader.Name = "uiLabelFormHeader";
            this.uiLabelFormHeader.TabIndex = 5;
            this.uiLabelFormHeader.Text = "System Settings";
            this.uiLabelFormHeader.TextAlignment = Resco.Drawing.Alignment.TopLeft;
            // 
            // uiButtonDisplaySettings
            // 
            this.uiButtonDisplaySettings.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonDisplaySettings.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 230, 125, 0, 0, 150, 100);
            this.uiButtonDisplaySettings.Name = "uiButtonDisplaySettings";
            this.uiButtonDisplaySettings.TabIndex = 1;
            this.uiButtonDisplaySettings.Text = "Display Settings";
            this.uiButtonDisplaySettings.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonDisplaySettings_Click);
            // 
            // uiButtonFormatTimeDate
            // 
            this.uiButtonFormatTimeDate.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonFormatTimeDate.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 420, 125, 0, 0, 150, 100);
            this.uiButtonFormatTimeDate.Name = "uiButtonFormatTimeDate";
            this.uiButtonFormatTimeDate.TabIndex = 1;
            this.uiButtonFormatTimeDate.Text = "Format Time / Date";
            this.uiButtonFormatTimeDate.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonFormatTimeDate_Click);
            // 
            // uiButtonLanguageSettings
            // 
            this.uiButtonLanguageSettings.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonLanguageSettings.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 420, 265, 0, 0, 150, 100);
            this.uiButtonLanguageSettings.Name = "uiButtonLanguageSettings";
            this.uiButtonLanguageSettings.TabIndex = 1;
            this.uiButtonLanguageSettings.Text = "Language Settings";
            this.uiButtonLanguageSettings.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonLanguageSettings_Click);
            // 
            // uiButtonReturn
            // 
            this.uiButtonReturn.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonReturn.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Center, Resco.UIElements.VAlignment.Top, 343, 412, 0, 0, 125, 45);
            this.uiButtonReturn.Name = "uiButtonReturn";
            this.uiButtonReturn.TabIndex = 7;
            this.uiButtonReturn.Text = "Return";
            this.uiButtonReturn.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonReturn_Click);
            // 
            // FormSystemSettingsMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(800, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormSystemSettingsMenu";
            this.Text = "FormSystemSettingsMenu";
            this.Load += new System.EventHandler(this.FormSystemSettingsMenu_Load);
            this.uiElementPanelControl1.ResumeElementLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Resco.UIElements.UIButton uiButtonSetupWizard;
        private Resco.UIElements.Controls.UIElementPanelControl uiElementPanelControl1;
        private Resco.UIElements.UIButton uiButtonPrintSettings;
        private Resco.UIElements.UIButton uiButtonChangeAdminPassword;
        private Resco.UIElements.UIButton uiButtonNetworkSettings;
        private Resco.UIElements.UIButton uiButtonOptions;
        private Resco.UIElements.UILabel uiLabelFormHeader;
        private Resco.UIElements.UIButton uiButtonDisplaySettings;
        private Resco.UIElements.UIButton uiButtonFormatTimeDate;
        private Resco.UIElements.UIButton uiButtonLanguageSettings;
        private Resco.UIElements.UIButton uiButtonReturn;
    }
}
