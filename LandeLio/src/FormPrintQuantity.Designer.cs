namespace LandeLio
{
    partial class FormPrintQuantity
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

        private static Resco.Drawing.GradientColor DigitGradient()
        {
            return new Resco.Drawing.GradientColor(System.Drawing.Color.FromArgb(247, 247, 247), System.Drawing.Color.FromArgb(165, 166, 165), System.Drawing.Color.FromArgb(165, 166, 165), System.Drawing.Color.FromArgb(165, 166, 165), 100, 100, Resco.Drawing.FillDirection.Vertical);
        }

        private static Resco.Drawing.GradientColor BlueGradient()
        {
            return new Resco.Drawing.GradientColor(System.Drawing.Color.FromArgb(132, 174, 247), System.Drawing.Color.FromArgb(49, 101, 198), System.Drawing.Color.FromArgb(49, 101, 198), System.Drawing.Color.FromArgb(49, 101, 198), 100, 100, Resco.Drawing.FillDirection.Vertical);
        }

        private static Resco.Drawing.GradientColor PressedGradient()
        {
            return new Resco.Drawing.GradientColor(System.Drawing.Color.FromArgb(140, 146, 140), System.Drawing.Color.FromArgb(82, 85, 82), System.Drawing.Color.FromArgb(82, 85, 82), System.Drawing.Color.FromArgb(82, 85, 82), 100, 100, Resco.Drawing.FillDirection.Vertical);
        }

        private void InitDigitButton(Resco.UIElements.UIButton button, string name, string text, int x, int y, int width, int tabIndex)
        {
            button.BackgroundGradient = DigitGradient();
            button.BorderColor = System.Drawing.Color.Black;
            button.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            button.IsFocusable = false;
            button.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, x, y, 0, 0, width, 65);
            button.Name = name;
            button.PressedBackground.Gradient = PressedGradient();
            button.PressedText.ForeColor = System.Drawing.Color.Black;
            button.RoundedCornerRadius = 5;
            button.TabIndex = tabIndex;
            button.Text = text;
            button.Click += new Resco.UIElements.UIMouseEventHandler(this.DigitClick);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPrintQuantity));
            this.uiElementPanelControl1 = new Resco.UIElements.Controls.UIElementPanelControl();
            this.uiTextData = new Resco.UIElements.UITextBox();
            this.uiTextBoxButton1 = new Resco.UIElements.UITextBoxButton();
            this.uiLabelFormHeader = new Resco.UIElements.UILabel();
            this.uiButtonUseBy = new Resco.UIElements.UIButton();
            this.uiButtonLeftPrinter = new Resco.UIElements.UIButton();
            this.uiButtonRightPrinter = new Resco.UIElements.UIButton();
            this.uiPanel1 = new Resco.UIElements.UIPanel();
            this.uiButtonBack = new Resco.UIElements.UIButton();
            this.uiButtonEnter = new Resco.UIElements.UIButton();
            this.uiButtonCancel = new Resco.UIElements.UIButton();
            this.uiButton3 = new Resco.UIElements.UIButton();
            this.uiButton6 = new Resco.UIElements.UIButton();
            this.uiButton9 = new Resco.UIElements.UIButton();
            this.uiButton2 = new Resco.UIElements.UIButton();
            this.uiButton5 = new Resco.UIElements.UIButton();
            this.uiButton8 = new Resco.UIElements.UIButton();
            this.uiButton0 = new Resco.UIElements.UIButton();
            this.uiButton1 = new Resco.UIElements.UIButton();
            this.uiButton4 = new Resco.UIElements.UIButton();
            this.uiButton7 = new Resco.UIElements.UIButton();
            this.uiElementPanelControl1.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControl1
            // 
            this.uiElementPanelControl1.Children.Add(this.uiTextData);
            this.uiElementPanelControl1.Children.Add(this.uiLabelFormHeader);
            this.uiElementPanelControl1.Children.Add(this.uiButtonUseBy);
            this.uiElementPanelControl1.Children.Add(this.uiButtonLeftPrinter);
            this.uiElementPanelControl1.Children.Add(this.uiButtonRightPrinter);
            this.uiElementPanelControl1.Children.Add(this.uiPanel1);
            this.uiElementPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiElementPanelControl1.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.uiElementPanelControl1.Name = "uiElementPanelControl1";
            this.uiElementPanelControl1.Size = new System.Drawing.Size(800, 480);
            // 
            // uiTextData
            // 
            this.uiTextData.BorderColor = System.Drawing.Color.Black;
            this.uiTextData.Buttons.Add(this.uiTextBoxButton1);
            this.uiTextData.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.uiTextData.IsFocusable = false;
            this.uiTextData.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 162, 52, 0, 0, 476, 55);
            this.uiTextData.MaxLength = 8;
            this.uiTextData.Name = "uiTextData";
            this.uiTextData.ReadOnly = true;
            this.uiTextData.TabIndex = 10;
            this.uiTextData.TextAlignment = Resco.Drawing.Alignment.TopLeft;
            // 
            // uiTextBoxButton1
            // 
            this.uiTextBoxButton1.Action = Resco.UIElements.TextBoxAction.Clear;
            this.uiTextBoxButton1.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton1.BorderThickness = 0;
            this.uiTextBoxButton1.HorizontalAlignment = Resco.UIElements.HAlignment.Right;
            this.uiTextBoxButton1.Name = "uiTextBoxButton1";
            this.uiTextBoxButton1.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton1.Size = new System.Drawing.Size(18, 18);
            this.uiTextBoxButton1.StateIcon = Resco.UIElements.StateIcon.Clear;
            this.uiTextBoxButton1.VisibleMode = Resco.UIElements.UITextBoxButtonVisibleMode.NotEmpty;
            this.uiTextBoxButton1.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonClear_Click);
            // 
            // uiLabelFormHeader
            // 
            this.uiLabelFormHeader.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
            this.uiLabelFormHeader.ForeColor = System.Drawing.Color.Black;
            this.uiLabelFormHeader.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Center, Resco.UIElements.VAlignment.Top, 10, 15, 0, 0, 210, 29);
            this.uiLabelFormHeader.Name = "uiLabelFormHeader";
            this.uiLabelFormHeader.TabIndex = 11;
            this.uiLabelFormHeader.Text = "Enter Print Quantity";
            this.uiLabelFormHeader.TextAlignment = Resco.Drawing.Alignment.TopLeft;
            // 
            // uiButtonUseBy
            // 
            this.uiButtonUseBy.BorderColor = System.Drawing.Color.DimGray;
            this.uiButtonUseBy.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonUseBy.IsFocusable = false;
            this.uiButtonUseBy.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 671, 15, 0, 0, 103, 92);
            this.uiButtonUseBy.Name = "uiButtonUseBy";
            this.uiButtonUseBy.PressedText.ForeColor = System.Drawing.Color.Black;
            this.uiButtonUseBy.TabIndex = 9;
            this.uiButtonUseBy.Text = "Use By";
            this.uiButtonUseBy.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonUseBy_Click);
            // 
            // uiButtonLeftPrinter
            // 
            this.uiButtonLeftPrinter.BorderColor = System.Drawing.Color.DimGray;
            this.uiButtonLeftPrinter.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonLeftPrinter.Image = ((System.Drawing.Image)(resources.GetObject("uiButtonLeftPrinter.Image")));
            this.uiButtonLeftPrinter.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.uiButtonLeftPrinter.IsFocusable = false;
            this.uiButtonLeftPrinter.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 23, 373, 0, 0, 100, 80);
            this.uiButtonLeftPrinter.Name = "uiButtonLeftPrinter";
            this.uiButtonLeftPrinter.PressedText.ForeColor = System.Drawing.Color.Black;
            this.uiButtonLeftPrinter.TabIndex = 9;
            this.uiButtonLeftPrinter.Text = "Left";
            this.uiButtonLeftPrinter.TextAlignment = Resco.Drawing.Alignment.MiddleCenter;
            this.uiButtonLeftPrinter.TextImageRelation = Resco.UIElements.TextImageRelation.ImageAboveText;
            this.uiButtonLeftPrinter.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonLeftPrinter_Click);
            // 
            // uiButtonRightPrinter
            // 
            this.uiButtonRightPrinter.BorderColor = System.Drawing.Color.DimGray;
            this.uiButtonRightPrinter.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonRightPrinter.Image = ((System.Drawing.Image)(resources.GetObject("uiButtonRightPrinter.Image")));
            this.uiButtonRightPrinter.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.uiButtonRightPrinter.IsFocusable = false;
            this.uiButtonRightPrinter.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 674, 373, 0, 0, 100, 80);
            this.uiButtonRightPrinter.Name = "uiButtonRightPrinter";
            this.uiButtonRightPrinter.PressedText.ForeColor = System.Drawing.Color.Black;
            this.uiButtonRightPrinter.TabIndex = 9;
            this.uiButtonRightPrinter.Text = "Right";
            this.uiButtonRightPrinter.TextAlignment = Resco.Drawing.Alignment.MiddleCenter;
            this.uiButtonRightPrinter.TextImageRelation = Resco.UIElements.TextImageRelation.ImageAboveText;
            this.uiButtonRightPrinter.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonRightPrinter_Click);
            // 
            // uiPanel1
            // 
            this.uiPanel1.BackColor = System.Drawing.Color.FromArgb(99, 97, 99);
            this.uiPanel1.Children.Add(this.uiButtonBack);
            this.uiPanel1.Children.Add(this.uiButtonEnter);
            this.uiPanel1.Children.Add(this.uiButtonCancel);
            this.uiPanel1.Children.Add(this.uiButton3);
            this.uiPanel1.Children.Add(this.uiButton6);
            this.uiPanel1.Children.Add(this.uiButton9);
            this.uiPanel1.Children.Add(this.uiButton2);
            this.uiPanel1.Children.Add(this.uiButton5);
            this.uiPanel1.Children.Add(this.uiButton8);
            this.uiPanel1.Children.Add(this.uiButton0);
            this.uiPanel1.Children.Add(this.uiButton1);
            this.uiPanel1.Children.Add(this.uiButton4);
            this.uiPanel1.Children.Add(this.uiButton7);
            this.uiPanel1.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Center, Resco.UIElements.VAlignment.Top, 159, 137, 0, 0, 476, 316);
            this.uiPanel1.Name = "uiPanel1";
            this.uiPanel1.TabIndex = 12;
            // 
            // uiButtonBack
            // 
            this.uiButtonBack.BackgroundGradient = BlueGradient();
            this.uiButtonBack.BorderColor = System.Drawing.Color.Black;
            this.uiButtonBack.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonBack.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uiButtonBack.Image = ((System.Drawing.Image)(resources.GetObject("uiButtonBack.Image")));
            this.uiButtonBack.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.uiButtonBack.IsFocusable = false;
            this.uiButtonBack.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 360, 14, 0, 0, 103, 65);
            this.uiButtonBack.Name = "uiButtonBack";
            this.uiButtonBack.PressedBackground.Gradient = PressedGradient();
            this.uiButtonBack.PressedText.ForeColor = System.Drawing.Color.Black;
            this.uiButtonBack.RoundedCornerRadius = 5;
            this.uiButtonBack.TabIndex = 9;
            this.uiButtonBack.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonBack_Click);
            // 
            // uiButtonEnter
            // 
            this.uiButtonEnter.BackgroundGradient = BlueGradient();
            this.uiButtonEnter.BorderColor = System.Drawing.Color.Black;
            this.uiButtonEnter.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.uiButtonEnter.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uiButtonEnter.Image = ((System.Drawing.Image)(resources.GetObject("uiButtonEnter.Image")));
            this.uiButtonEnter.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.uiButtonEnter.IsFocusable = false;
            this.uiButtonEnter.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Bottom, 360, 0, 0, 12, 103, 140);
            this.uiButtonEnter.Name = "uiButtonEnter";
            this.uiButtonEnter.PressedBackground.Gradient = PressedGradient();
            this.uiButtonEnter.PressedText.ForeColor = System.Drawing.Color.Black;
            this.uiButtonEnter.RoundedCornerRadius = 5;
            this.uiButtonEnter.TabIndex = 1;
            this.uiButtonEnter.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonEnter_Click);
            // 
            // uiButtonCancel
            // 
            this.uiButtonCancel.BackgroundGradient = new Resco.Drawing.GradientColor(System.Drawing.Color.FromArgb(189, 190, 189), System.Drawing.Color.FromArgb(90, 93, 90), System.Drawing.Color.FromArgb(90, 93, 90), System.Drawing.Color.FromArgb(90, 93, 90), 100, 100, Resco.Drawing.FillDirection.Vertical);
            this.uiButtonCancel.BorderColor = System.Drawing.Color.Black;
            this.uiButtonCancel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonCancel.ForeColor = System.Drawing.Color.White;
            this.uiButtonCancel.IsFocusable = false;
            this.uiButtonCancel.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 245, 239, 0, 0, 103, 65);
            this.uiButtonCancel.Name = "uiButtonCancel";
            this.uiButtonCancel.PressedBackground.Gradient = PressedGradient();
            this.uiButtonCancel.PressedText.ForeColor = System.Drawing.Color.White;
            this.uiButtonCancel.RoundedCornerRadius = 5;
            this.uiButtonCancel.TabIndex = 9;
            this.uiButtonCancel.Text = "Cancel";
            this.uiButtonCancel.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonCancel_Click);
            // 
            // digit buttons
            // 
            InitDigitButton(this.uiButton3, "uiButton3", "3", 245, 164, 103, 3);
            InitDigitButton(this.uiButton6, "uiButton6", "6", 245, 89, 103, 6);
            InitDigitButton(this.uiButton9, "uiButton9", "9", 245, 14, 103, 9);
            InitDigitButton(this.uiButton2, "uiButton2", "2", 130, 164, 103, 2);
            InitDigitButton(this.uiButton5, "uiButton5", "5", 130, 89, 103, 5);
            InitDigitButton(this.uiButton8, "uiButton8", "8", 130, 14, 103, 8);
            InitDigitButton(this.uiButton0, "uiButton0", "0", 15, 239, 218, 10);
            InitDigitButton(this.uiButton1, "uiButton1", "1", 15, 164, 103, 1);
            InitDigitButton(this.uiButton4, "uiButton4", "4", 15, 89, 103, 4);
            InitDigitButton(this.uiButton7, "uiButton7", "7", 15, 14, 103, 7);
            // 
            // FormPrintQuantity
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(800, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormPrintQuantity";
            this.Text = "FormPriQty";
            this.Load += new System.EventHandler(this.FormPrintQuantity_Load);
            this.uiElementPanelControl1.ResumeElementLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Resco.UIElements.Controls.UIElementPanelControl uiElementPanelControl1;
        private Resco.UIElements.UITextBox uiTextData;
        private Resco.UIElements.UILabel uiLabelFormHeader;
        private Resco.UIElements.UIButton uiButtonUseBy;
        private Resco.UIElements.UIButton uiButtonLeftPrinter;
        private Resco.UIElements.UIButton uiButtonRightPrinter;
        private Resco.UIElements.UIPanel uiPanel1;
        private Resco.UIElements.UIButton uiButtonBack;
        private Resco.UIElements.UIButton uiButtonEnter;
        private Resco.UIElements.UIButton uiButtonCancel;
        private Resco.UIElements.UIButton uiButton3;
        private Resco.UIElements.UIButton uiButton6;
        private Resco.UIElements.UIButton uiButton9;
        private Resco.UIElements.UIButton uiButton2;
        private Resco.UIElements.UIButton uiButton5;
        private Resco.UIElements.UIButton uiButton8;
        private Resco.UIElements.UIButton uiButton0;
        private Resco.UIElements.UIButton uiButton1;
        private Resco.UIElements.UIButton uiButton4;
        private Resco.UIElements.UIButton uiButton7;
        private Resco.UIElements.UITextBoxButton uiTextBoxButton1;
    }
}
