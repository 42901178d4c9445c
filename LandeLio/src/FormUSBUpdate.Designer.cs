namespace LandeLio
{
    partial class FormUSBUpdate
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
            this.uiButtonReturn = new Resco.UIElements.UIButton();
            this.uiElementPanelControl1 = new Resco.UIElements.Controls.UIElementPanelControl();
            this.uiLabelFormHeader = new Resco.UIElements.UILabel();
            this.uiButtonApplicationSoftware = new Resco.UIElements.UIButton();
            this.uiButtonProductData = new Resco.UIElements.UIButton();
            this.uiLabelUSBStatus = new Resco.UIElements.UILabel();
            this.uiButtonHelp = new Resco.UIElements.UIButton();
            this.uiButtonOtherFiles = new Resco.UIElements.UIButton();
            this.uiButtonVideoFiles = new Resco.UIElements.UIButton();
            this.timer1 = new System.Windows.Forms.Timer();
            this.uiElementPanelControl1.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // uiButtonReturn
            // 
            this.uiButtonReturn.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonReturn.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Center, Resco.UIElements.VAlignment.Top, 425, 412, 0, 0, 125, 45);
            this.uiButtonReturn.Name = "uiButtonReturn";
            this.uiButtonReturn.Text = "Return";
            this.uiButtonReturn.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonReturn_Click);
            // 
            // uiElementPanelControl1
            // 
            this.uiElementPanelControl1.Children.Add(this.uiButtonReturn);
            this.uiElementPanelControl1.Children.Add(this.uiLabelFormHeader);
            this.uiElementPanelControl1.Children.Add(this.uiButtonApplicationSoftware);
            this.uiElementPanelControl1.Children.Add(this.uiButtonProductData);
            this.uiElementPanelControl1.Children.Add(this.uiLabelUSBStatus);
            this.uiElementPanelControl1.Children.Add(this.uiButtonHelp);
            this.uiElementPanelControl1.Children.Add(this.uiButtonOtherFiles);
            this.uiElementPanelControl1.Children.Add(this.uiButtonVideoFiles);
            this.uiElementPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiElementPanelControl1.Name = "uiElementPanelControl1";
            this.uiElementPanelControl1.Size = new System.Drawing.Size(800, 480);
            // 
            // uiLabelFormHeader
            // 
            this.uiLabelFormHeader.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
            this.uiLabelFormHeader.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Center, Resco.UIElements.VAlignment.Top, 0, 15, 0, 0, 127, 29);
            this.uiLabelFormHeader.Name = "uiLabelFormHeader";
            this.uiLabelFormHeader.TabIndex = 1;
            this.uiLabelFormHeader.Text = "USB Update";
            this.uiLabelFormHeader.TextAlignment = Resco.Drawing.Alignment.TopLeft;
            // 
            // uiButtonApplicationSoftware
            // 
            this.uiButtonApplicationSoftware.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonApplicationSoftware.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 425, 125, 0, 0, 150, 100);
            this.uiButtonApplicationSoftware.Name = "uiButtonApplicationSoftware";
            this.uiButtonApplicationSoftware.Padding = new Resco.UIElements.Thickness(20);
            this.uiButtonApplicationSoftware.TabIndex = 2;
            this.uiButtonApplicationSoftware.Text = "Update Application Software";
            this.uiButtonApplicationSoftware.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonApplicationSoftware_Click);
            // 
            // uiButtonProductData
            // 
            this.uiButtonProductData.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonProductData.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 225, 125, 0, 0, 150, 100);
            this.uiButtonProductData.Name = "uiButtonProductData";
            this.uiButtonProductData.Padding = new Resco.UIElements.Thickness(20);
            this.uiButtonProductData.TabIndex = 3;
            this.uiButtonProductData.Text = "Update Product Data";
            this.uiButtonProductData.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonProductData_Click);
            // 
            // uiLabelUSBStatus
            // 
            this.uiLabelUSBStatus.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiLabelUSBStatus.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Center, Resco.UIElements.VAlignment.Top, 231, 64, 0, 0, 0, 0);
            this.uiLabelUSBStatus.Name = "uiLabelUSBStatus";
            this.uiLabelUSBStatus.TabIndex = 4;
            // 
            // uiButtonHelp
            // 
            this.uiButtonHelp.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonHelp.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 125, 265, 0, 0, 150, 100);
            this.uiButtonHelp.Name = "uiButtonHelp";
            this.uiButtonHelp.Padding = new Resco.UIElements.Thickness(20);
            this.uiButtonHelp.TabIndex = 5;
            this.uiButtonHelp.Text = "Help";
            this.uiButtonHelp.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonHelp_Click);
            // 
            // uiButtonOtherFiles
            // 
            this.uiButtonOtherFiles.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonOtherFiles.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 525, 265, 0, 0, 150, 100);
            this.uiButtonOtherFiles.Name = "uiButtonOtherFiles";
            this.uiButtonOtherFiles.Padding = new Resco.UIElements.Thickness(20);
            this.uiButtonOtherFiles.TabIndex = 3;
            this.uiButtonOtherFiles.Text = "Update Other Data Files";
            this.uiButtonOtherFiles.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonOtherFiles_Click);
            // 
            // uiButtonVideoFiles
            // 
            this.uiButtonVideoFiles.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonVideoFiles.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 325, 265, 0, 0, 150, 100);
            this.uiButtonVideoFiles.Name = "uiButtonVideoFiles";
            this.uiButtonVideoFiles.Padding = new Resco.UIElements.Thickness(20);
            this.uiButtonVideoFiles.TabIndex = 3;
            this.uiButtonVideoFiles.Text = "Update Video Files";
            this.uiButtonVideoFiles.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonVideoFiles_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FormUSBUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(800, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormUSBUpdate";
            this.Text = "FormUSBUpdate";
            this.Load += new System.EventHandler(this.FormUSBUpdate_Load);
            this.Closed += new System.EventHandler(this.FormUSBUpdate_Closed);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormUSBUpdate_Closing);
            this.uiElementPanelControl1.ResumeElementLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Resco.UIElements.UIButton uiButtonReturn;
        private Resco.UIElements.Controls.UIElementPanelControl uiElementPanelControl1;
        private Resco.UIElements.UILabel uiLabelFormHeader;
        private Resco.UIElements.UIButton uiButtonApplicationSoftware;
        private Resco.UIElements.UIButton uiButtonProductData;
        private System.Windows.Forms.Timer timer1;
        private Resco.UIElements.UILabel uiLabelUSBStatus;
        private Resco.UIElements.UIButton uiButtonHelp;
        private Resco.UIElements.UIButton uiButtonOtherFiles;
        private Resco.UIElements.UIButton uiButtonVideoFiles;
    }
}
