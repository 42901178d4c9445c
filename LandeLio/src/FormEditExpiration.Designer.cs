namespace LandeLio
{
    partial class FormEditExpiration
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
            this.uiButtonOK = new Resco.UIElements.UIButton();
            this.uiButtonCancel = new Resco.UIElements.UIButton();
            this.uiLabelTop = new Resco.UIElements.UILabel();
            this.uiLabelMiddle = new Resco.UIElements.UILabel();
            this.uiLabelBottom = new Resco.UIElements.UILabel();
            this.uiSpinButtonTopMinus = new Resco.UIElements.UISpinButton();
            this.uiSpinButtonTopPlus = new Resco.UIElements.UISpinButton();
            this.uiSpinButtonMiddleMinus = new Resco.UIElements.UISpinButton();
            this.uiSpinButtonMiddlePlus = new Resco.UIElements.UISpinButton();
            this.uiSpinButtonBottomMinus = new Resco.UIElements.UISpinButton();
            this.uiSpinButtonBottomPlus = new Resco.UIElements.UISpinButton();
            this.uiLabelFormHeader = new Resco.UIElements.UILabel();
            this.uiLabelTopValue = new Resco.UIElements.UILabel();
            this.uiLabelMiddleValue = new Resco.UIElements.UILabel();
            this.uiLabelBottomValue = new Resco.UIElements.UILabel();
            this.uiElementPanelControl1.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControl1
            // 
            this.uiElementPanelControl1.Children.Add(this.uiButtonOK);
            this.uiElementPanelControl1.Children.Add(this.uiButtonCancel);
            this.uiElementPanelControl1.Children.Add(this.uiLabelTop);
            this.uiElementPanelControl1.Children.Add(this.uiLabelMiddle);
            this.uiElementPanelControl1.Children.Add(this.uiLabelBottom);
            this.uiElementPanelControl1.Children.Add(this.uiSpinButtonTopMinus);
            this.uiElementPanelControl1.Children.Add(this.uiSpinButtonTopPlus);
            this.uiElementPanelControl1.Children.Add(this.uiSpinButtonMiddleMinus);
            this.uiElementPanelControl1.Children.Add(this.uiSpinButtonMiddlePlus);
            this.uiElementPanelControl1.Children.Add(this.uiSpinButtonBottomMinus);
            this.uiElementPanelControl1.Children.Add(this.uiSpinButtonBottomPlus);
            this.uiElementPanelControl1.Children.Add(this.uiLabelFormHeader);
            this.uiElementPanelControl1.Children.Add(this.uiLabelTopValue);
            this.uiElementPanelControl1.Children.Add(this.uiLabelMiddleValue);
            this.uiElementPanelControl1.Children.Add(this.uiLabelBottomValue);
            this.uiElementPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiElementPanelControl1.Name = "uiElementPanelControl1";
            this.uiElementPanelControl1.Padding = new Resco.UIElements.Thickness(3, 0, 0, 0);
            this.uiElementPanelControl1.Size = new System.Drawing.Size(800, 480);
            // 
            // uiButtonOK
            // 
            this.uiButtonOK.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonOK.IsFocusable = false;
            this.uiButtonOK.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 676, 353, 0, 0, 75, 50);
            this.uiButtonOK.Name = "uiButtonOK";
            this.uiButtonOK.TabIndex = 1;
            this.uiButtonOK.Text = "OK";
            this.uiButtonOK.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonOK_Click);
            // 
            // uiButtonCancel
            // 
            this.uiButtonCancel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonCancel.IsFocusable = false;
            this.uiButtonCancel.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 676, 274, 0, 0, 75, 50);
            this.uiButtonCancel.Name = "uiButtonCancel";
            this.uiButtonCancel.TabIndex = 2;
            this.uiButtonCancel.Text = "Cancel";
            this.uiButtonCancel.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonCancel_Click);
            // 
            // uiLabelTop
            // 
            this.uiLabelTop.AutoSize = false;
            this.uiLabelTop.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiLabelTop.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Center, Resco.UIElements.VAlignment.Top, 348, 99, 0, 0, 89, 15);
            this.uiLabelTop.Name = "uiLabelTop";
            this.uiLabelTop.TabIndex = 4;
            this.uiLabelTop.Text = "Days";
            this.uiLabelTop.TextAlignment = Resco.Drawing.Alignment.Left;
            // 
            // uiLabelMiddle
            // 
            this.uiLabelMiddle.AutoSize = false;
            this.uiLabelMiddle.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiLabelMiddle.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Center, Resco.UIElements.VAlignment.Top, 348, 197, 0, 0, 89, 15);
            this.uiLabelMiddle.Name = "uiLabelMiddle";
            this.uiLabelMiddle.TabIndex = 4;
            this.uiLabelMiddle.Text = "Hours";
            this.uiLabelMiddle.TextAlignment = Resco.Drawing.Alignment.Left;
            // 
            // uiLabelBottom
            // 
            this.uiLabelBottom.AutoSize = false;
            this.uiLabelBottom.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiLabelBottom.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Center, Resco.UIElements.VAlignment.Top, 373, 294, 0, 0, 89, 15);
            this.uiLabelBottom.Name = "uiLabelBottom";
            this.uiLabelBottom.TabIndex = 4;
            this.uiLabelBottom.Text = "Minutes";
            this.uiLabelBottom.TextAlignment = Resco.Drawing.Alignment.Left;
            // 
            // uiSpinButtonTopMinus
            // 
            this.uiSpinButtonTopMinus.AdornmentSize = 14;
            this.uiSpinButtonTopMinus.AdornmentType = Resco.UIElements.AdornmentType.Minus;
            this.uiSpinButtonTopMinus.BorderThickness = 2;
            this.uiSpinButtonTopMinus.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 290, 124, 0, 0, 72, 45);
            this.uiSpinButtonTopMinus.Name = "uiSpinButtonTopMinus";
            this.uiSpinButtonTopMinus.RoundedCornerRadius = 5;
            this.uiSpinButtonTopMinus.RoundedCornerStyles = Resco.Drawing.RoundedCornerStyles.Left;
            this.uiSpinButtonTopMinus.TabIndex = 5;
            this.uiSpinButtonTopMinus.Text = "uiSpinButton1";
            this.uiSpinButtonTopMinus.SpinChanged += new Resco.UIElements.UISpinChangedEventHandler(this.uiSpinButtonTopMinus_SpinChanged);
            // 
            // uiSpinButtonTopPlus
            // 
            this.uiSpinButtonTopPlus.AdornmentSize = 14;
            this.uiSpinButtonTopPlus.BorderThickness = 2;
            this.uiSpinButtonTopPlus.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 434, 124, 0, 0, 72, 45);
            this.uiSpinButtonTopPlus.Name = "uiSpinButtonTopPlus";
            this.uiSpinButtonTopPlus.RoundedCornerRadius = 5;
            this.uiSpinButtonTopPlus.RoundedCornerStyles = Resco.Drawing.RoundedCornerStyles.Right;
            this.uiSpinButtonTopPlus.TabIndex = 6;
            this.uiSpinButtonTopPlus.Text = "uiSpinButton2";
            this.uiSpinButtonTopPlus.SpinChanged += new Resco.UIElements.UISpinChangedEventHandler(this.uiSpinButtonTopPlus_SpinChanged);
            // 
            // uiSpinButtonMiddleMinus
            // 
            this.uiSpinButtonMiddleMinus.AdornmentSize = 14;
            this.uiSpinButtonMiddleMinus.AdornmentType = Resco.UIElements.AdornmentType.Minus;
            this.uiSpinButtonMiddleMinus.BorderThickness = 2;
            this.uiSpinButtonMiddleMinus.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 290, 221, 0, 0, 72, 45);
            this.uiSpinButtonMiddleMinus.Name = "uiSpinButtonMiddleMinus";
            this.uiSpinButtonMiddleMinus.RoundedCornerRadius = 5;
            this.uiSpinButtonMiddleMinus.RoundedCornerStyles = Resco.Drawing.RoundedCornerStyles.Left;
            this.uiSpinButtonMiddleMinus.TabIndex = 7;
            this.uiSpinButtonMiddleMinus.Text = "uiSpinButton3";
            this.uiSpinButtonMiddleMinus.SpinChanged += new Resco.UIElements.UISpinChangedEventHandler(this.uiSpinButtonMiddleMinus_SpinChanged);
            // 
            // uiSpinButtonMiddlePlus
            // 
            this.uiSpinButtonMiddlePlus.AdornmentSize = 14;
            this.uiSpinButtonMiddlePlus.BorderThickness = 2;
            this.uiSpinButtonMiddlePlus.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 434, 221, 0, 0, 72, 45);
            this.uiSpinButtonMiddlePlus.Name = "uiSpinButtonMiddlePlus";
            this.uiSpinButtonMiddlePlus.RoundedCornerRadius = 5;
            this.uiSpinButtonMiddlePlus.RoundedCornerStyles = Resco.Drawing.RoundedCornerStyles.Right;
            this.uiSpinButtonMiddlePlus.TabIndex = 8;
            this.uiSpinButtonMiddlePlus.Text = "uiSpinButton4";
            this.uiSpinButtonMiddlePlus.SpinChanged += new Resco.UIElements.UISpinChangedEventHandler(this.uiSpinButtonMiddlePlus_SpinChanged);
            // 
            // uiSpinButtonBottomMinus
            // 
            this.uiSpinButtonBottomMinus.AdornmentSize = 14;
            this.uiSpinButtonBottomMinus.AdornmentType = Resco.UIElements.AdornmentType.Minus;
            this.uiSpinButtonBottomMinus.BorderThickness = 2;
            this.uiSpinButtonBottomMinus.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 290, 318, 0, 0, 72, 45);
            this.uiSpinButtonBottomMinus.Name = "uiSpinButtonBottomMinus";
            this.uiSpinButtonBottomMinus.RoundedCornerRadius = 5;
            this.uiSpinButtonBottomMinus.RoundedCornerStyles = Resco.Drawing.RoundedCornerStyles.Left;
            this.uiSpinButtonBottomMinus.TabIndex = 9;
            this.uiSpinButtonBottomMinus.Text = "uiSpinButton5";
            this.uiSpinButtonBottomMinus.SpinChanged += new Resco.UIElements.UISpinChangedEventHandler(this.uiSpinButtonBottomMinus_SpinChanged);
            // 
            // uiSpinButtonBottomPlus
            // 
            this.uiSpinButtonBottomPlus.AdornmentSize = 14;
            this.uiSpinButtonBottomPlus.BorderThickness = 2;
            this.uiSpinButtonBottomPlus.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 434, 318, 0, 0, 72, 45);
            this.uiSpinButtonBottomPlus.Name = "uiSpinButtonBottomPlus";
            this.uiSpinButtonBottomPlus.RoundedCornerRadius = 5;
            this.uiSpinButtonBottomPlus.RoundedCornerStyles = Resco.Drawing.RoundedCornerStyles.Right;
            this.uiSpinButtonBottomPlus.TabIndex = 10;
            this.uiSpinButtonBottomPlus.Text = "uiSpinButton6";
            this.uiSpinButtonBottomPlus.SpinChanged += new Resco.UIElements.UISpinChangedEventHandler(this.uiSpinButtonBottomPlus_SpinChanged);
            // 
            // uiLabelFormHeader
            // 
            this.uiLabelFormHeader.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
            this.uiLabelFormHeader.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Center, Resco.UIElements.VAlignment.Top, 325, 15, 0, 0, 395, 29);
            this.uiLabelFormHeader.Name = "uiLabelFormHeader";
            this.uiLabelFormHeader.TabIndex = 14;
            this.uiLabelFormHeader.Text = "Dev: Set Header Value Before Calling";
            this.uiLabelFormHeader.TextAlignment = Resco.Drawing.Alignment.Left;
            // 
            // uiLabelTopValue
            // 
            this.uiLabelTopValue.AutoSize = false;
            this.uiLabelTopValue.BorderThickness = 2;
            this.uiLabelTopValue.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiLabelTopValue.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 362, 124, 0, 0, 72, 45);
            this.uiLabelTopValue.Name = "uiLabelTopValue";
            this.uiLabelTopValue.TabIndex = 15;
            this.uiLabelTopValue.Text = "0";
            this.uiLabelTopValue.TextAlignment = Resco.Drawing.Alignment.Left;
            // 
            // uiLabelMiddleValue
            // 
            this.uiLabelMiddleValue.AutoSize = false;
            this.uiLabelMiddleValue.BorderThickness = 2;
            this.uiLabelMiddleValue.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiLabelMiddleValue.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 362, 221, 0, 0, 72, 45);
            this.uiLabelMiddleValue.Name = "uiLabelMiddleValue";
            this.uiLabelMiddleValue.TabIndex = 16;
            this.uiLabelMiddleValue.Text = "0";
            this.uiLabelMiddleValue.TextAlignment = Resco.Drawing.Alignment.Left;
            // 
            // uiLabelBottomValue
            // 
            this.uiLabelBottomValue.AutoSize = false;
            this.uiLabelBottomValue.BorderThickness = 2;
            this.uiLabelBottomValue.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiLabelBottomValue.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 362, 318, 0, 0, 72, 45);
            this.uiLabelBottomValue.Name = "uiLabelBottomValue";
            this.uiLabelBottomValue.TabIndex = 17;
            this.uiLabelBottomValue.Text = "0";
            this.uiLabelBottomValue.TextAlignment = Resco.Drawing.Alignment.Left;
            // 
            // FormEditExpiration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(800, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormEditExpiration";
            this.Text = "FormButtonEditor";
            this.Load += new System.EventHandler(this.FormEditExpiration_Load);
            this.uiElementPanelControl1.ResumeElementLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Resco.UIElements.Controls.UIElementPanelControl uiElementPanelControl1;
        private Resco.UIElements.UIButton uiButtonOK;
        private Resco.UIElements.UIButton uiButtonCancel;
        private Resco.UIElements.UILabel uiLabelTop;
        private Resco.UIElements.UILabel uiLabelMiddle;
        private Resco.UIElements.UILabel uiLabelBottom;
        private Resco.UIElements.UISpinButton uiSpinButtonTopMinus;
        private Resco.UIElements.UISpinButton uiSpinButtonTopPlus;
        private Resco.UIElements.UISpinButton uiSpinButtonMiddleMinus;
        private Resco.UIElements.UISpinButton uiSpinButtonMiddlePlus;
        private Resco.UIElements.UISpinButton uiSpinButtonBottomMinus;
        private Resco.UIElements.UISpinButton uiSpinButtonBottomPlus;
        private Resco.UIElements.UILabel uiLabelFormHeader;
        private Resco.UIElements.UILabel uiLabelTopValue;
        private Resco.UIElements.UILabel uiLabelMiddleValue;
        private Resco.UIElements.UILabel uiLabelBottomValue;

    }
}
