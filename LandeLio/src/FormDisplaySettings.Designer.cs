namespace LandeLio
{
    partial class FormDisplaySettings
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.uiButtonReturn = new Resco.UIElements.UIButton();
            this.uiElementPanelControl1 = new Resco.UIElements.Controls.UIElementPanelControl();
            this.uiSpinBrighnessMinus = new Resco.UIElements.UISpinButton();
            this.uiProgressBarBrightness = new Resco.UIElements.UIProgressBar();
            this.uiSpinBrightnessPlus = new Resco.UIElements.UISpinButton();
            this.uiPanel1 = new Resco.UIElements.UIPanel();
            this.uiButtonSample1 = new Resco.UIElements.UIButton();
            this.uiButtonSample2 = new Resco.UIElements.UIButton();
            this.uiButtonSample3 = new Resco.UIElements.UIButton();
            this.uiButtonSample4 = new Resco.UIElements.UIButton();
            this.uiButtonSample5 = new Resco.UIElements.UIButton();
            this.uiLabelScreenBrightness = new Resco.UIElements.UILabel();
            this.uiLabelFormHeader = new Resco.UIElements.UILabel();
            this.uiElementPanelControl1.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // uiButtonReturn
            // 
            this.uiButtonReturn.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonReturn.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Center, Resco.UIElements.VAlignment.Top, 267, 412, 0, 0, 125, 45);
            this.uiButtonReturn.Name = "uiButtonReturn";
            this.uiButtonReturn.Text = "Return";
            this.uiButtonReturn.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonReturn_Click);
            // 
            // uiElementPanelControl1
            // 
            this.uiElementPanelControl1.Children.Add(this.uiButtonReturn);
            this.uiElementPanelControl1.Children.Add(this.uiSpinBrighnessMinus);
            this.uiElementPanelControl1.Children.Add(this.uiProgressBarBrightness);
            this.uiElementPanelControl1.Children.Add(this.uiSpinBrightnessPlus);
            this.uiElementPanelControl1.Children.Add(this.uiPanel1);
            this.uiElementPanelControl1.Children.Add(this.uiLabelScreenBrightness);
            this.uiElementPanelControl1.Children.Add(this.uiLabelFormHeader);
            this.uiElementPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiElementPanelControl1.Name = "uiElementPanelControl1";
            this.uiElementPanelControl1.Size = new System.Drawing.Size(800, 480);
            // 
            // uiSpinBrighnessMinus
            // 
            this.uiSpinBrighnessMinus.AdornmentSize = 24;
            this.uiSpinBrighnessMinus.AdornmentType = Resco.UIElements.AdornmentType.Arrow;
            this.uiSpinBrighnessMinus.BorderThickness = 2;
            this.uiSpinBrighnessMinus.IsFocusable = false;
            this.uiSpinBrighnessMinus.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 30, 183, 0, 0, 65, 65);
            this.uiSpinBrighnessMinus.Name = "uiSpinBrighnessMinus";
            this.uiSpinBrighnessMinus.RoundedCornerRadius = 5;
            this.uiSpinBrighnessMinus.RoundedCornerStyles = ((Resco.Drawing.RoundedCornerStyles)((Resco.Drawing.RoundedCornerStyles.TopLeft | Resco.Drawing.RoundedCornerStyles.BottomLeft))); 
            this.uiSpinBrighnessMinus.TabIndex = 2;
            this.uiSpinBrighnessMinus.Text = "uiSpinButton1";
            this.uiSpinBrighnessMinus.SpinChanged += new Resco.UIElements.UISpinChangedEventHandler(this.uiSpinBrighnessMinus_SpinChanged);
            // 
            // uiProgressBarBrightness
            // 
            this.uiProgressBarBrightness.BackColor = System.Drawing.Color.White;
            this.uiProgressBarBrightness.BarPadding = new Resco.UIElements.Thickness(3, 6, 3, 6);
            this.uiProgressBarBrightness.BorderThickness = 2;
            this.uiProgressBarBrightness.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiProgressBarBrightness.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 95, 183, 0, 0, 436, 65);
            this.uiProgressBarBrightness.Name = "uiProgressBarBrightness";
            this.uiProgressBarBrightness.ProgressFill.BackColor = System.Drawing.Color.CornflowerBlue;
            this.uiProgressBarBrightness.ProgressFill.BorderColor = System.Drawing.Color.MediumBlue;
            this.uiProgressBarBrightness.TabIndex = 4;
            this.uiProgressBarBrightness.TextFormat = "{0:P0}";
            // 
            // uiSpinBrightnessPlus
            // 
            this.uiSpinBrightnessPlus.AdornmentSize = 24;
            this.uiSpinBrightnessPlus.BorderThickness = 2;
            this.uiSpinBrightnessPlus.IsFocusable = false;
            this.uiSpinBrightnessPlus.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 531, 183, 0, 0, 65, 65);
            this.uiSpinBrightnessPlus.Name = "uiSpinBrightnessPlus";
            this.uiSpinBrightnessPlus.RoundedCornerRadius = 5;
            this.uiSpinBrightnessPlus.RoundedCornerStyles = ((Resco.Drawing.RoundedCornerStyles)((Resco.Drawing.RoundedCornerStyles.TopRight | Resco.Drawing.RoundedCornerStyles.BottomRight))); 
            this.uiSpinBrightnessPlus.TabIndex = 3;
            this.uiSpinBrightnessPlus.Text = "uiSpinButton2";
            this.uiSpinBrightnessPlus.SpinChanged += new Resco.UIElements.UISpinChangedEventHandler(this.uiSpinBrightnessPlus_SpinChanged);
            // 
            // uiPanel1
            // 
            this.uiPanel1.BackColor = System.Drawing.Color.Gainsboro;
            this.uiPanel1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.uiPanel1.BorderThickness = 2;
            this.uiPanel1.Children.Add(this.uiButtonSample1);
            this.uiPanel1.Children.Add(this.uiButtonSample2);
            this.uiPanel1.Children.Add(this.uiButtonSample3);
            this.uiPanel1.Children.Add(this.uiButtonSample4);
            this.uiPanel1.Children.Add(this.uiButtonSample5);
            this.uiPanel1.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 618, 63, 0, 0, 165, 305);
            this.uiPanel1.Name = "uiPanel1";
            this.uiPanel1.Padding = new Resco.UIElements.Thickness(1, 1, 1, 1);
            this.uiPanel1.RoundedCornerRadius = 5;
            this.uiPanel1.TabIndex = 5;
            // 
            // uiButtonSample1
            // 
            this.uiButtonSample1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonSample1.IsFocusable = false;
            this.uiButtonSample1.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 17, 17, 0, 0, 125, 45);
            this.uiButtonSample1.Name = "uiButtonSample1";
            this.uiButtonSample1.PressedBackground.Gradient = new Resco.Drawing.GradientColor(
                System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192))))), 
                System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128))))), 
                System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128))))), 
                System.Drawing.Color.Yellow, 
                50, 50, (Resco.Drawing.FillDirection)(Resco.Drawing.FillDirection.Vertical));
            this.uiButtonSample1.PressedText.ForeColor = System.Drawing.Color.Black;
            this.uiButtonSample1.TabIndex = 3;
            this.uiButtonSample1.Tag = "10";
            this.uiButtonSample1.Text = "Sample Button";
            // 
            // uiButtonSample2
            // 
            this.uiButtonSample2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonSample2.IsFocusable = false;
            this.uiButtonSample2.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 17, 72, 0, 0, 125, 45);
            this.uiButtonSample2.Name = "uiButtonSample2";
            this.uiButtonSample2.PressedBackground.Gradient = new Resco.Drawing.GradientColor(
                System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192))))), 
                System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128))))), 
                System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128))))), 
                System.Drawing.Color.Red, 
                50, 50, (Resco.Drawing.FillDirection)(Resco.Drawing.FillDirection.Vertical));
            this.uiButtonSample2.PressedText.ForeColor = System.Drawing.Color.Black;
            this.uiButtonSample2.TabIndex = 4;
            this.uiButtonSample2.Tag = "11";
            this.uiButtonSample2.Text = "Sample Button";
            // 
            // uiButtonSample3
            // 
            this.uiButtonSample3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonSample3.IsFocusable = false;
            this.uiButtonSample3.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 17, 127, 0, 0, 125, 45);
            this.uiButtonSample3.Name = "uiButtonSample3";
            this.uiButtonSample3.PressedBackground.Gradient = new Resco.Drawing.GradientColor(
                System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192))))), 
                System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128))))), 
                System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128))))), 
                System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0))))), 
                50, 50, (Resco.Drawing.FillDirection)(Resco.Drawing.FillDirection.Vertical));
            this.uiButtonSample3.PressedText.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uiButtonSample3.TabIndex = 5;
            this.uiButtonSample3.Tag = "12";
            this.uiButtonSample3.Text = "Sample Button";
            // 
            // uiButtonSample4
            // 
            this.uiButtonSample4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonSample4.IsFocusable = false;
            this.uiButtonSample4.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 17, 182, 0, 0, 125, 45);
            this.uiButtonSample4.Name = "uiButtonSample4";
            this.uiButtonSample4.PressedBackground.Gradient = new Resco.Drawing.GradientColor(
                System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))), 
                System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))), 
                System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))), 
                System.Drawing.Color.Cyan, 
                50, 50, (Resco.Drawing.FillDirection)(Resco.Drawing.FillDirection.Vertical));
            this.uiButtonSample4.PressedText.ForeColor = System.Drawing.Color.Black;
            this.uiButtonSample4.TabIndex = 6;
            this.uiButtonSample4.Tag = "13";
            this.uiButtonSample4.Text = "Sample Button";
            // 
            // uiButtonSample5
            // 
            this.uiButtonSample5.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonSample5.IsFocusable = false;
            this.uiButtonSample5.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 17, 237, 0, 0, 125, 45);
            this.uiButtonSample5.Name = "uiButtonSample5";
            this.uiButtonSample5.PressedBackground.Gradient = new Resco.Drawing.GradientColor(
                System.Drawing.Color.NavajoWhite, 
                System.Drawing.Color.Orange, 
                System.Drawing.Color.Orange, 
                System.Drawing.Color.DarkOrange, 
                50, 50, (Resco.Drawing.FillDirection)(Resco.Drawing.FillDirection.Vertical));
            this.uiButtonSample5.PressedText.ForeColor = System.Drawing.Color.Black;
            this.uiButtonSample5.TabIndex = 7;
            this.uiButtonSample5.Tag = "14";
            this.uiButtonSample5.Text = "Sample Button";
            // 
            // uiLabelScreenBrightness
            // 
            this.uiLabelScreenBrightness.AutoSize = false;
            this.uiLabelScreenBrightness.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.uiLabelScreenBrightness.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 30, 147, 0, 0, 566, 26);
            this.uiLabelScreenBrightness.Name = "uiLabelScreenBrightness";
            this.uiLabelScreenBrightness.TabIndex = 6;
            this.uiLabelScreenBrightness.Text = "Screen Brightness";
            this.uiLabelScreenBrightness.TextAlignment = Resco.Drawing.Alignment.Left;
            // 
            // uiLabelFormHeader
            // 
            this.uiLabelFormHeader.AutoSize = false;
            this.uiLabelFormHeader.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
            this.uiLabelFormHeader.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 30, 15, 0, 0, 566, 29);
            this.uiLabelFormHeader.Name = "uiLabelFormHeader";
            this.uiLabelFormHeader.TabIndex = 7;
            this.uiLabelFormHeader.Text = "Display Settings";
            this.uiLabelFormHeader.TextAlignment = Resco.Drawing.Alignment.Left;
            // 
            // FormDisplaySettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(800, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormDisplaySettings";
            this.Text = "FormDisplaySettings";
            this.Load += new System.EventHandler(this.FormDisplaySettings_Load);
            this.uiElementPanelControl1.ResumeElementLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Resco.UIElements.UIButton uiButtonReturn;
        private Resco.UIElements.Controls.UIElementPanelControl uiElementPanelControl1;
        private Resco.UIElements.UISpinButton uiSpinBrighnessMinus;
        private Resco.UIElements.UIProgressBar uiProgressBarBrightness;
        private Resco.UIElements.UISpinButton uiSpinBrightnessPlus;
        private Resco.UIElements.UIButton uiButtonSample1;
        private Resco.UIElements.UIButton uiButtonSample2;
        private Resco.UIElements.UIButton uiButtonSample3;
        private Resco.UIElements.UIButton uiButtonSample4;
        private Resco.UIElements.UIButton uiButtonSample5;
        private Resco.UIElements.UIPanel uiPanel1;
        private Resco.UIElements.UILabel uiLabelScreenBrightness;
        private Resco.UIElements.UILabel uiLabelFormHeader;
    }
}
