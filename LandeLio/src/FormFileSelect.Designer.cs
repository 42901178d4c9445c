namespace LandeLio
{
    partial class FormFileSelect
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
            this.uiElementPanelControl1 = new Resco.UIElements.Controls.UIElementPanelControl();
            this.uiLabelFormHeader = new Resco.UIElements.UILabel();
            this.uiListView1 = new Resco.UIElements.UIListView();
            this.uiButtonCancel = new Resco.UIElements.UIButton();
            this.uiButtonOK = new Resco.UIElements.UIButton();
            this.uiLabelListDescription = new Resco.UIElements.UILabel();
            this.uiElementPanelControl1.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControl1
            // 
            this.uiElementPanelControl1.AllowedScrollDirection = Resco.UIElements.ScrollDirection.None;
            this.uiElementPanelControl1.Children.Add(this.uiLabelFormHeader);
            this.uiElementPanelControl1.Children.Add(this.uiListView1);
            this.uiElementPanelControl1.Children.Add(this.uiButtonCancel);
            this.uiElementPanelControl1.Children.Add(this.uiButtonOK);
            this.uiElementPanelControl1.Children.Add(this.uiLabelListDescription);
            this.uiElementPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiElementPanelControl1.Name = "uiElementPanelControl1";
            this.uiElementPanelControl1.Size = new System.Drawing.Size(800, 480);
            // 
            // uiLabelFormHeader
            // 
            this.uiLabelFormHeader.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
            this.uiLabelFormHeader.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Center, Resco.UIElements.VAlignment.Top, 325, 15, 0, 0, 395, 29);
            this.uiLabelFormHeader.Name = "uiLabelFormHeader";
            this.uiLabelFormHeader.Text = "Dev: Set Header Value Before Calling";
            this.uiLabelFormHeader.TextAlignment = Resco.Drawing.Alignment.TopLeft;
            // 
            // uiListView1
            // 
            this.uiListView1.AllowedScrollDirection = Resco.UIElements.ScrollDirection.Vertical;
            this.uiListView1.BorderColor = System.Drawing.Color.DimGray;
            this.uiListView1.BorderThickness = 2;
            this.uiListView1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiListView1.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Center, Resco.UIElements.VAlignment.Top, 115, 80, 0, 0, 524, 265);
            this.uiListView1.Name = "uiListView1";
            this.uiListView1.Padding = new Resco.UIElements.Thickness(1);
            this.uiListView1.RoundedCornerRadius = 5;
            this.uiListView1.ScrollBarsMode = Resco.UIElements.ScrollBarsMode.Always;
            this.uiListView1.ScrollBarsVisibility = System.Windows.Forms.ScrollBars.Vertical;
            this.uiListView1.SelectedBackColor = System.Drawing.Color.Blue;
            this.uiListView1.TabIndex = 1;
            this.uiListView1.VerticalScrollBarSize = 18;
            // 
            // uiButtonCancel
            // 
            this.uiButtonCancel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonCancel.IsFocusable = false;
            this.uiButtonCancel.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 225, 412, 0, 0, 125, 45);
            this.uiButtonCancel.Name = "uiButtonCancel";
            this.uiButtonCancel.TabIndex = 20;
            this.uiButtonCancel.Text = "Cancel";
            this.uiButtonCancel.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonCancel_Click);
            // 
            // uiButtonOK
            // 
            this.uiButtonOK.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonOK.IsFocusable = false;
            this.uiButtonOK.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 450, 412, 0, 0, 125, 45);
            this.uiButtonOK.Name = "uiButtonOK";
            this.uiButtonOK.TabIndex = 18;
            this.uiButtonOK.Text = "OK";
            this.uiButtonOK.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonOK_Click);
            // 
            // uiLabelListDescription
            // 
            this.uiLabelListDescription.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.uiLabelListDescription.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Center, Resco.UIElements.VAlignment.Top, 195, 353, 0, 0, 99, 18);
            this.uiLabelListDescription.Name = "uiLabelListDescription";
            this.uiLabelListDescription.TabIndex = 21;
            this.uiLabelListDescription.Text = "List Description";
            // 
            // FormFileSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(800, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormFileSelect";
            this.Text = "FormFileSelect";
            this.Load += new System.EventHandler(this.FormFileSelect_Load);
            this.uiElementPanelControl1.ResumeElementLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Resco.UIElements.Controls.UIElementPanelControl uiElementPanelControl1;
        private Resco.UIElements.UILabel uiLabelFormHeader;
        private Resco.UIElements.UIListView uiListView1;
        private Resco.UIElements.UIButton uiButtonCancel;
        private Resco.UIElements.UIButton uiButtonOK;
        private Resco.UIElements.UILabel uiLabelListDescription;
    }
}
