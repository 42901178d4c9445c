namespace LandeLio
{
    partial class FormVersionInfo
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormVersionInfo));
            this.uiImageGardevanIxrirel = new Resco.UIElements.UIImage();
            this.uiElementPanelControl1 = new Resco.UIElements.Controls.UIElementPanelControl();
            this.uiImageConfidential = new Resco.UIElements.UIImage();
            this.uiImageTelteRex = new Resco.UIElements.UIImage();
            this.uiImageIndustries = new Resco.UIElements.UIImage();
            this.uiButtonOK = new Resco.UIElements.UIButton();
            this.uiLabelFormHeader = new Resco.UIElements.UILabel();
            this.uiPanelVersions = new Resco.UIElements.UIPanel();
            this.uiLabelSerialNumber = new Resco.UIElements.UILabel();
            this.uiLabelUnitSerialNumber = new Resco.UIElements.UILabel();
            this.uiLabelMotherboard = new Resco.UIElements.UILabel();
            this.uiLabelRevMotherboard = new Resco.UIElements.UILabel();
            this.uiLabelMainboard = new Resco.UIElements.UILabel();
            this.uiLabelRevMainboard = new Resco.UIElements.UILabel();
            this.uiLabelDaughterboard = new Resco.UIElements.UILabel();
            this.uiLabelRevDaughterboard = new Resco.UIElements.UILabel();
            this.uiLabelCPLD = new Resco.UIElements.UILabel();
            this.uiLabelRevCPLD = new Resco.UIElements.UILabel();
            this.uiLabelBootloader = new Resco.UIElements.UILabel();
            this.uiLabelVerBootloader = new Resco.UIElements.UILabel();
            this.uiLabelPrintEngine = new Resco.UIElements.UILabel();
            this.uiLabelVerPrintEngine = new Resco.UIElements.UILabel();
            this.uiLabelCore = new Resco.UIElements.UILabel();
            this.uiLabelVerCore = new Resco.UIElements.UILabel();
            this.uiLabelIME = new Resco.UIElements.UILabel();
            this.uiLabelFont = new Resco.UIElements.UILabel();
            this.uiLabelIMEDetails = new Resco.UIElements.UILabel();
            this.uiLabelFontDetails = new Resco.UIElements.UILabel();
            this.uiElementPanelControl1.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // uiImageGardevanIxrirel
            // 
            this.uiImageGardevanIxrirel.Image = ((System.Drawing.Image)(resources.GetObject("uiImageGardevanIxrirel.Image")));
            this.uiImageGardevanIxrirel.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 78, 35, 0, 0, 191, 64);
            this.uiImageGardevanIxrirel.Name = "uiImageGardevanIxrirel";
            this.uiImageGardevanIxrirel.Visible = false;
            // 
            // uiElementPanelControl1
            // 
            this.uiElementPanelControl1.Children.Add(this.uiImageGardevanIxrirel);
            this.uiElementPanelControl1.Children.Add(this.uiImageConfidential);
            this.uiElementPanelControl1.Children.Add(this.uiImageTelteRex);
            this.uiElementPanelControl1.Children.Add(this.uiImageIndustries);
            this.uiElementPanelControl1.Children.Add(this.uiButtonOK);
            this.uiElementPanelControl1.Children.Add(this.uiLabelFormHeader);
            this.uiElementPanelControl1.Children.Add(this.uiPanelVersions);
            this.uiElementPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiElementPanelControl1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiElementPanelControl1.Name = "uiElementPanelControl1";
            this.uiElementPanelControl1.Size = new System.Drawing.Size(800, 480);
            // 
            // uiImageConfidential
            // 
            this.uiImageConfidential.Image = ((System.Drawing.Image)(resources.GetObject("uiImageConfidential.Image")));
            this.uiImageConfidential.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 78, 127, 0, 0, 130, 92);
            this.uiImageConfidential.Name = "uiImageConfidential";
            this.uiImageConfidential.TabIndex = 1;
            this.uiImageConfidential.Visible = false;
            // 
            // uiImageTelteRex
            // 
            this.uiImageTelteRex.Image = ((System.Drawing.Image)(resources.GetObject("uiImageTelteRex.Image")));
            this.uiImageTelteRex.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 392, 38, 0, 0, 329, 55);
            this.uiImageTelteRex.Name = "uiImageTelteRex";
            this.uiImageTelteRex.TabIndex = 2;
            this.uiImageTelteRex.Visible = false;
            // 
            // uiImageIndustries
            // 
            this.uiImageIndustries.Image = ((System.Drawing.Image)(resources.GetObject("uiImageIndustries.Image")));
            this.uiImageIndustries.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 0, 305, 0, 0, 800, 124);
            this.uiImageIndustries.Name = "uiImageIndustries";
            this.uiImageIndustries.TabIndex = 3;
            this.uiImageIndustries.Visible = false;
            // 
            // uiButtonOK
            // 
            this.uiButtonOK.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Center, Resco.UIElements.VAlignment.Top, 350, 412, 0, 0, 125, 45);
            this.uiButtonOK.Name = "uiButtonOK";
            this.uiButtonOK.TabIndex = 18;
            this.uiButtonOK.Text = "Return";
            this.uiButtonOK.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonOK_Click);
            // 
            // uiLabelFormHeader
            // 
            this.uiLabelFormHeader.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
            this.uiLabelFormHeader.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Center, Resco.UIElements.VAlignment.Top, 0, 15, 0, 0, 322, 29);
            this.uiLabelFormHeader.Name = "uiLabelFormHeader";
            this.uiLabelFormHeader.TabIndex = 7;
            this.uiLabelFormHeader.Text = "Additional Version Information";
            this.uiLabelFormHeader.TextAlignment = Resco.Drawing.Alignment.TopLeft;
            this.uiLabelFormHeader.Visible = false;
            // 
            // uiPanelVersions
            // 
            this.uiPanelVersions.AutoSize = true;
            this.uiPanelVersions.Children.Add(this.uiLabelSerialNumber);
            this.uiPanelVersions.Children.Add(this.uiLabelUnitSerialNumber);
            this.uiPanelVersions.Children.Add(this.uiLabelMotherboard);
            this.uiPanelVersions.Children.Add(this.uiLabelRevMotherboard);
            this.uiPanelVersions.Children.Add(this.uiLabelMainboard);
            this.uiPanelVersions.Children.Add(this.uiLabelRevMainboard);
            this.uiPanelVersions.Children.Add(this.uiLabelDaughterboard);
            this.uiPanelVersions.Children.Add(this.uiLabelRevDaughterboard);
            this.uiPanelVersions.Children.Add(this.uiLabelCPLD);
            this.uiPanelVersions.Children.Add(this.uiLabelRevCPLD);
            this.uiPanelVersions.Children.Add(this.uiLabelBootloader);
            this.uiPanelVersions.Children.Add(this.uiLabelVerBootloader);
            this.uiPanelVersions.Children.Add(this.uiLabelPrintEngine);
            this.uiPanelVersions.Children.Add(this.uiLabelVerPrintEngine);
            this.uiPanelVersions.Children.Add(this.uiLabelCore);
            this.uiPanelVersions.Children.Add(this.uiLabelVerCore);
            this.uiPanelVersions.Children.Add(this.uiLabelIME);
            this.uiPanelVersions.Children.Add(this.uiLabelFont);
            this.uiPanelVersions.Children.Add(this.uiLabelIMEDetails);
            this.uiPanelVersions.Children.Add(this.uiLabelFontDetails);
            this.uiPanelVersions.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 394, 120, 0, 0, 219, 245);
            this.uiPanelVersions.Name = "uiPanelVersions";
            this.uiPanelVersions.TabIndex = 19;
            // 
            // uiLabelSerialNumber
            // 
            this.uiLabelSerialNumber.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiLabelSerialNumber.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 0, 0, 0, 0, 106, 20);
            this.uiLabelSerialNumber.Name = "uiLabelSerialNumber";
            this.uiLabelSerialNumber.TabIndex = 4;
            this.uiLabelSerialNumber.Text = "Serial Number:";
            // 
            // uiLabelUnitSerialNumber
            // 
            this.uiLabelUnitSerialNumber.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiLabelUnitSerialNumber.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 135, 0, 0, 0, 70, 20);
            this.uiLabelUnitSerialNumber.Name = "uiLabelUnitSerialNumber";
            this.uiLabelUnitSerialNumber.TabIndex = 11;
            this.uiLabelUnitSerialNumber.Text = "00000000";
            // 
            // uiLabelMotherboard
            // 
            this.uiLabelMotherboard.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiLabelMotherboard.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 0, 25, 0, 0, 96, 20);
            this.uiLabelMotherboard.Name = "uiLabelMotherboard";
            this.uiLabelMotherboard.TabIndex = 4;
            this.uiLabelMotherboard.Text = "Motherboard:";
            // 
            // uiLabelRevMotherboard
            // 
            this.uiLabelRevMotherboard.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiLabelRevMotherboard.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 135, 25, 0, 0, 82, 20);
            this.uiLabelRevMotherboard.Name = "uiLabelRevMotherboard";
            this.uiLabelRevMotherboard.TabIndex = 11;
            this.uiLabelRevMotherboard.Text = "Revision XX";
            // 
            // uiLabelMainboard
            // 
            this.uiLabelMainboard.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiLabelMainboard.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 0, 50, 0, 0, 80, 20);
            this.uiLabelMainboard.Name = "uiLabelMainboard";
            this.uiLabelMainboard.TabIndex = 5;
            this.uiLabelMainboard.Text = "Mainboard:";
            // 
            // uiLabelRevMainboard
            // 
            this.uiLabelRevMainboard.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiLabelRevMainboard.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 135, 50, 0, 0, 82, 20);
            this.uiLabelRevMainboard.Name = "uiLabelRevMainboard";
            this.uiLabelRevMainboard.TabIndex = 12;
            this.uiLabelRevMainboard.Text = "Revision XX";
            // 
            // uiLabelDaughterboard
            // 
            this.uiLabelDaughterboard.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiLabelDaughterboard.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 0, 75, 0, 0, 112, 20);
            this.uiLabelDaughterboard.Name = "uiLabelDaughterboard";
            this.uiLabelDaughterboard.TabIndex = 6;
            this.uiLabelDaughterboard.Text = "Daughterboard:";
            // 
            // uiLabelRevDaughterboard
            // 
            this.uiLabelRevDaughterboard.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiLabelRevDaughterboard.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 135, 75, 0, 0, 82, 20);
            this.uiLabelRevDaughterboard.Name = "uiLabelRevDaughterboard";
            this.uiLabelRevDaughterboard.TabIndex = 13;
            this.uiLabelRevDaughterboard.Text = "Revision XX";
            // 
            // uiLabelCPLD
            // 
            this.uiLabelCPLD.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiLabelCPLD.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 0, 100, 0, 0, 43, 20);
            this.uiLabelCPLD.Name = "uiLabelCPLD";
            this.uiLabelCPLD.TabIndex = 7;
            this.uiLabelCPLD.Text = "CPLD:";
            // 
            // uiLabelRevCPLD
            // 
            this.uiLabelRevCPLD.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiLabelRevCPLD.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 135, 100, 0, 0, 82, 20);
            this.uiLabelRevCPLD.Name = "uiLabelRevCPLD";
            this.uiLabelRevCPLD.TabIndex = 14;
            this.uiLabelRevCPLD.Text = "Revision XX";
            // 
            // uiLabelBootloader
            // 
            this.uiLabelBootloader.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiLabelBootloader.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 0, 125, 0, 0, 82, 20);
            this.uiLabelBootloader.Name = "uiLabelBootloader";
            this.uiLabelBootloader.TabIndex = 8;
            this.uiLabelBootloader.Text = "Bootloader:";
            // 
            // uiLabelVerBootloader
            // 
            this.uiLabelVerBootloader.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiLabelVerBootloader.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 135, 125, 0, 0, 80, 20);
            this.uiLabelVerBootloader.Name = "uiLabelVerBootloader";
            this.uiLabelVerBootloader.TabIndex = 15;
            this.uiLabelVerBootloader.Text = "Version 0.0";
            // 
            // uiLabelPrintEngine
            // 
            this.uiLabelPrintEngine.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiLabelPrintEngine.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 0, 150, 0, 0, 91, 20);
            this.uiLabelPrintEngine.Name = "uiLabelPrintEngine";
            this.uiLabelPrintEngine.TabIndex = 9;
            this.uiLabelPrintEngine.Text = "Print Engine:";
            // 
            // uiLabelVerPrintEngine
            // 
            this.uiLabelVerPrintEngine.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiLabelVerPrintEngine.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 135, 150, 0, 0, 81, 20);
            this.uiLabelVerPrintEngine.Name = "uiLabelVerPrintEngine";
            this.uiLabelVerPrintEngine.TabIndex = 16;
            this.uiLabelVerPrintEngine.Text = "P0.0.0.0.00";
            // 
            // uiLabelCore
            // 
            this.uiLabelCore.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiLabelCore.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 0, 175, 0, 0, 39, 20);
            this.uiLabelCore.Name = "uiLabelCore";
            this.uiLabelCore.TabIndex = 10;
            this.uiLabelCore.Text = "Core:";
            // 
            // uiLabelVerCore
            // 
            this.uiLabelVerCore.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiLabelVerCore.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 135, 175, 0, 0, 84, 20);
            this.uiLabelVerCore.Name = "uiLabelVerCore";
            this.uiLabelVerCore.TabIndex = 17;
            this.uiLabelVerCore.Text = "Build 00000";
            // 
            // uiLabelIME
            // 
            this.uiLabelIME.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiLabelIME.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 0, 200, 0, 0, 33, 20);
            this.uiLabelIME.Name = "uiLabelIME";
            this.uiLabelIME.TabIndex = 10;
            this.uiLabelIME.Text = "IME:";
            // 
            // uiLabelFont
            // 
            this.uiLabelFont.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiLabelFont.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 0, 225, 0, 0, 37, 20);
            this.uiLabelFont.Name = "uiLabelFont";
            this.uiLabelFont.TabIndex = 10;
            this.uiLabelFont.Text = "Font:";
            // 
            // uiLabelIMEDetails
            // 
            this.uiLabelIMEDetails.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiLabelIMEDetails.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 135, 200, 0, 0, 37, 20);
            this.uiLabelIMEDetails.Name = "uiLabelIMEDetails";
            this.uiLabelIMEDetails.TabIndex = 17;
            this.uiLabelIMEDetails.Text = "None";
            // 
            // uiLabelFontDetails
            // 
            this.uiLabelFontDetails.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiLabelFontDetails.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 135, 225, 0, 0, 37, 20);
            this.uiLabelFontDetails.Name = "uiLabelFontDetails";
            this.uiLabelFontDetails.TabIndex = 17;
            this.uiLabelFontDetails.Text = "None";
            // 
            // FormVersionInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(800, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormVersionInfo";
            this.Text = "FormVersionInfo";
            this.Load += new System.EventHandler(this.FormVersionInfo_Load);
            this.uiElementPanelControl1.ResumeElementLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        private Resco.UIElements.UIImage uiImageGardevanIxrirel;
        private Resco.UIElements.Controls.UIElementPanelControl uiElementPanelControl1;
        private Resco.UIElements.UIImage uiImageConfidential;
        private Resco.UIElements.UIImage uiImageTelteRex;
        private Resco.UIElements.UIImage uiImageIndustries;
        private Resco.UIElements.UIButton uiButtonOK;
        private Resco.UIElements.UILabel uiLabelFormHeader;
        private Resco.UIElements.UIPanel uiPanelVersions;
        private Resco.UIElements.UILabel uiLabelSerialNumber;
        private Resco.UIElements.UILabel uiLabelUnitSerialNumber;
        private Resco.UIElements.UILabel uiLabelMotherboard;
        private Resco.UIElements.UILabel uiLabelRevMotherboard;
        private Resco.UIElements.UILabel uiLabelMainboard;
        private Resco.UIElements.UILabel uiLabelRevMainboard;
        private Resco.UIElements.UILabel uiLabelDaughterboard;
        private Resco.UIElements.UILabel uiLabelRevDaughterboard;
        private Resco.UIElements.UILabel uiLabelCPLD;
        private Resco.UIElements.UILabel uiLabelRevCPLD;
        private Resco.UIElements.UILabel uiLabelBootloader;
        private Resco.UIElements.UILabel uiLabelVerBootloader;
        private Resco.UIElements.UILabel uiLabelPrintEngine;
        private Resco.UIElements.UILabel uiLabelVerPrintEngine;
        private Resco.UIElements.UILabel uiLabelCore;
        private Resco.UIElements.UILabel uiLabelVerCore;
        private Resco.UIElements.UILabel uiLabelIME;
        private Resco.UIElements.UILabel uiLabelFont;
        private Resco.UIElements.UILabel uiLabelIMEDetails;
        private Resco.UIElements.UILabel uiLabelFontDetails;
    }
}
