namespace LandeLio
{
    partial class FormCalibrateSensor
    {
        private System.ComponentModel.IContainer components = null;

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
            this.uiButtonCancel = new Resco.UIElements.UIButton();
            this.uiImage1 = new Resco.UIElements.UIImage();
            this.uiButtonCalibrateLeftSensor = new Resco.UIElements.UIButton();
            this.uiButtonCalibrateRightSensor = new Resco.UIElements.UIButton();
            this.uiElementPanelControl1.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControl1
            // 
            this.uiElementPanelControl1.Children.Add(this.uiButtonCancel);
            this.uiElementPanelControl1.Children.Add(this.uiImage1);
            this.uiElementPanelControl1.Children.Add(this.uiButtonCalibrateLeftSensor);
            this.uiElementPanelControl1.Children.Add(this.uiButtonCalibrateRightSensor);
            this.uiElementPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiElementPanelControl1.Name = "uiElementPanelControl1";
            this.uiElementPanelControl1.Size = new System.Drawing.Size(800, 480);
            // 
            // uiButtonCancel
            // 
            this.uiButtonCancel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonCancel.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 137, 412, 0, 0, 125, 45);
            this.uiButtonCancel.Name = "uiButtonCancel";
            this.uiButtonCancel.TabIndex = 1;
            this.uiButtonCancel.Text = "Cancel";
            this.uiButtonCancel.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonCancel_Click);
            // 
            // uiImage1
            // 
            this.uiImage1.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 0, 0, 0, 0, 53, 60);
            this.uiImage1.Name = "uiImage1";
            this.uiImage1.TabIndex = 2;
            // 
            // uiButtonCalibrateLeftSensor
            // 
            this.uiButtonCalibrateLeftSensor.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonCalibrateLeftSensor.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 362, 412, 0, 0, 125, 45);
            this.uiButtonCalibrateLeftSensor.Name = "uiButtonCalibrateLeftSensor";
            this.uiButtonCalibrateLeftSensor.TabIndex = 1;
            this.uiButtonCalibrateLeftSensor.Text = "Calibrate Left Sensor";
            this.uiButtonCalibrateLeftSensor.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonCalibrateLeftSensor_Click);
            // 
            // uiButtonCalibrateRightSensor
            // 
            this.uiButtonCalibrateRightSensor.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonCalibrateRightSensor.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 537, 412, 0, 0, 125, 45);
            this.uiButtonCalibrateRightSensor.Name = "uiButtonCalibrateRightSensor";
            this.uiButtonCalibrateRightSensor.TabIndex = 1;
            this.uiButtonCalibrateRightSensor.Text = "Calibrate Right Sensor";
            this.uiButtonCalibrateRightSensor.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonCalibrateRightSensor_Click);
            // 
            // FormCalibrateSensor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(800, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormCalibrateSensor";
            this.Text = "FormCalibrateSensor";
            this.Load += new System.EventHandler(this.FormCalibrateSensor_Load);
            this.uiElementPanelControl1.ResumeElementLayout(false);
            this.ResumeLayout(false);
        }

        private Resco.UIElements.Controls.UIElementPanelControl uiElementPanelControl1;
        private Resco.UIElements.UIButton uiButtonCancel;
        private Resco.UIElements.UIImage uiImage1;
        private Resco.UIElements.UIButton uiButtonCalibrateLeftSensor;
        private Resco.UIElements.UIButton uiButtonCalibrateRightSensor;
    }
}
