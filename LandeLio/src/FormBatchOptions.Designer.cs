namespace LandeLio
{
    partial class FormBatchOptions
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
            this.uiLabelFormHeader = new Resco.UIElements.UILabel();
            this.uiButtonReturn = new Resco.UIElements.UIButton();
            this.uiButtonCreateBatch = new Resco.UIElements.UIButton();
            this.uiButtonEditBatch = new Resco.UIElements.UIButton();
            this.uiButtonDeleteBatch = new Resco.UIElements.UIButton();
            this.uiButtonRenameBatch = new Resco.UIElements.UIButton();
            this.uiElementPanelControl1.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControl1
            // 
            this.uiElementPanelControl1.Children.Add(this.uiLabelFormHeader);
            this.uiElementPanelControl1.Children.Add(this.uiButtonReturn);
            this.uiElementPanelControl1.Children.Add(this.uiButtonCreateBatch);
            this.uiElementPanelControl1.Children.Add(this.uiButtonEditBatch);
            this.uiElementPanelControl1.Children.Add(this.uiButtonDeleteBatch);
            this.uiElementPanelControl1.Children.Add(this.uiButtonRenameBatch);
            this.uiElementPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiElementPanelControl1.Name = "uiElementPanelControl1";
            this.uiElementPanelControl1.Size = new System.Drawing.Size(800, 480);
            // 
            // uiLabelFormHeader
            // 
            this.uiLabelFormHeader.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
            this.uiLabelFormHeader.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Center, Resco.UIElements.VAlignment.Top, 265, 15, 0, 0, 148, 29);
            this.uiLabelFormHeader.Name = "uiLabelFormHeader";
            this.uiLabelFormHeader.Text = "Batch Options";
            // 
            // uiButtonReturn
            // 
            this.uiButtonReturn.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonReturn.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Center, Resco.UIElements.VAlignment.Top, 349, 412, 0, 0, 125, 45);
            this.uiButtonReturn.Name = "uiButtonReturn";
            this.uiButtonReturn.TabIndex = 5;
            this.uiButtonReturn.Text = "Return";
            this.uiButtonReturn.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonReturn_Click);
            // 
            // uiButtonCreateBatch
            // 
            this.uiButtonCreateBatch.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonCreateBatch.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 40, 162, 0, 0, 150, 100);
            this.uiButtonCreateBatch.Name = "uiButtonCreateBatch";
            this.uiButtonCreateBatch.TabIndex = 8;
            this.uiButtonCreateBatch.Text = "Create Batch";
            this.uiButtonCreateBatch.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonCreateBatch_Click);
            // 
            // uiButtonEditBatch
            // 
            this.uiButtonEditBatch.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonEditBatch.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 230, 162, 0, 0, 150, 100);
            this.uiButtonEditBatch.Name = "uiButtonEditBatch";
            this.uiButtonEditBatch.TabIndex = 2;
            this.uiButtonEditBatch.Text = "Edit Batch";
            this.uiButtonEditBatch.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonEditBatch_Click);
            // 
            // uiButtonDeleteBatch
            // 
            this.uiButtonDeleteBatch.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonDeleteBatch.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 610, 162, 0, 0, 150, 100);
            this.uiButtonDeleteBatch.Name = "uiButtonDeleteBatch";
            this.uiButtonDeleteBatch.TabIndex = 3;
            this.uiButtonDeleteBatch.Text = "Delete Batch";
            this.uiButtonDeleteBatch.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonDeleteBatch_Click);
            // 
            // uiButtonRenameBatch
            // 
            this.uiButtonRenameBatch.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonRenameBatch.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 420, 162, 0, 0, 150, 100);
            this.uiButtonRenameBatch.Name = "uiButtonRenameBatch";
            this.uiButtonRenameBatch.TabIndex = 3;
            this.uiButtonRenameBatch.Text = "Rename Batch";
            this.uiButtonRenameBatch.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonRenameBatch_Click);
            // 
            // FormBatchOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(800, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormBatchOptions";
            this.Text = "FormBatchOptions";
            this.uiElementPanelControl1.ResumeElementLayout(false);
            this.ResumeLayout(false);
        }

        private Resco.UIElements.Controls.UIElementPanelControl uiElementPanelControl1;
        private Resco.UIElements.UILabel uiLabelFormHeader;
        private Resco.UIElements.UIButton uiButtonReturn;
        private Resco.UIElements.UIButton uiButtonCreateBatch;
        private Resco.UIElements.UIButton uiButtonEditBatch;
        private Resco.UIElements.UIButton uiButtonDeleteBatch;
        private Resco.UIElements.UIButton uiButtonRenameBatch;
    }
}
