namespace LandeLio
{
    partial class FormSelectLanguage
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
            this.uiLabelFormHeader = new Resco.UIElements.UILabel();
            this.uiElementPanelControl1 = new Resco.UIElements.Controls.UIElementPanelControl();
            this.uiButtonCancel = new Resco.UIElements.UIButton();
            this.uiButtonLang01 = new Resco.UIElements.UIButton();
            this.uiButtonLang03 = new Resco.UIElements.UIButton();
            this.uiButtonLang04 = new Resco.UIElements.UIButton();
            this.uiButtonLang05 = new Resco.UIElements.UIButton();
            this.uiButtonLang02 = new Resco.UIElements.UIButton();
            this.uiButtonLang06 = new Resco.UIElements.UIButton();
            this.uiButtonLang07 = new Resco.UIElements.UIButton();
            this.uiButtonLang08 = new Resco.UIElements.UIButton();
            this.uiButtonLang10 = new Resco.UIElements.UIButton();
            this.uiButtonLang11 = new Resco.UIElements.UIButton();
            this.uiButtonLang12 = new Resco.UIElements.UIButton();
            this.uiButtonLang09 = new Resco.UIElements.UIButton();
            this.uiButtonLang13 = new Resco.UIElements.UIButton();
            this.uiButtonLang14 = new Resco.UIElements.UIButton();
            this.uiButtonLang15 = new Resco.UIElements.UIButton();
            this.uiButtonLang17 = new Resco.UIElements.UIButton();
            this.uiButtonLang18 = new Resco.UIElements.UIButton();
            this.uiButtonLang19 = new Resco.UIElements.UIButton();
            this.uiButtonLang16 = new Resco.UIElements.UIButton();
            this.uiButtonLang20 = new Resco.UIElements.UIButton();
            this.uiButtonLang21 = new Resco.UIElements.UIButton();
            this.uiElementPanelControl1.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // uiLabelFormHeader
            // 
            this.uiLabelFormHeader.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
            this.uiLabelFormHeader.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Center, Resco.UIElements.VAlignment.Top, 290, 15, 0, 0, 206, 29);
            this.uiLabelFormHeader.Name = "uiLabelFormHeader";
            this.uiLabelFormHeader.Text = "_Select_Language_";
            // 
            // uiElementPanelControl1
            // 
            this.uiElementPanelControl1.Children.Add(this.uiLabelFormHeader);
            this.uiElementPanelControl1.Children.Add(this.uiButtonCancel);
            this.uiElementPanelControl1.Children.Add(this.uiButtonLang01);
            this.uiElementPanelControl1.Children.Add(this.uiButtonLang03);
            this.uiElementPanelControl1.Children.Add(this.uiButtonLang04);
            this.uiElementPanelControl1.Children.Add(this.uiButtonLang05);
            this.uiElementPanelControl1.Children.Add(this.uiButtonLang02);
            this.uiElementPanelControl1.Children.Add(this.uiButtonLang06);
            this.uiElementPanelControl1.Children.Add(this.uiButtonLang07);
            this.uiElementPanelControl1.Children.Add(this.uiButtonLang08);
            this.uiElementPanelControl1.Children.Add(this.uiButtonLang10);
            this.uiElementPanelControl1.Children.Add(this.uiButtonLang11);
            this.uiElementPanelControl1.Children.Add(this.uiButtonLang12);
            this.uiElementPanelControl1.Children.Add(this.uiButtonLang09);
            this.uiElementPanelControl1.Children.Add(this.uiButtonLang13);
            this.uiElementPanelControl1.Children.Add(this.uiButtonLang14);
            this.uiElementPanelControl1.Children.Add(this.uiButtonLang15);
            this.uiElementPanelControl1.Children.Add(this.uiButtonLang17);
            this.uiElementPanelControl1.Children.Add(this.uiButtonLang18);
            this.uiElementPanelControl1.Children.Add(this.uiButtonLang19);
            this.uiElementPanelControl1.Children.Add(this.uiButtonLang16);
            this.uiElementPanelControl1.Children.Add(this.uiButtonLang20);
            this.uiElementPanelControl1.Children.Add(this.uiButtonLang21);
            this.uiElementPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiElementPanelControl1.Name = "uiElementPanelControl1";
            this.uiElementPanelControl1.Size = new System.Drawing.Size(800, 480);
            // 
            // uiButtonCancel
            // 
            this.uiButtonCancel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonCancel.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Center, Resco.UIElements.VAlignment.Top, 225, 412, 0, 0, 125, 45);
            this.uiButtonCancel.Name = "uiButtonCancel";
            this.uiButtonCancel.TabIndex = 3;
            this.uiButtonCancel.Text = "Cancel";
            this.uiButtonCancel.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonCancel_Click);
            // 
            // uiButtonLang01
            // 
            this.uiButtonLang01.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonLang01.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uiButtonLang01.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.uiButtonLang01.IsFocusable = false;
            this.uiButtonLang01.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 20, 59, 0, 0, 240, 33);
            this.uiButtonLang01.Name = "uiButtonLang01";
            this.uiButtonLang01.PressedBackground.Gradient = new Resco.Drawing.GradientColor(System.Drawing.Color.Silver, System.Drawing.Color.Gray, System.Drawing.Color.Gray, System.Drawing.Color.FromArgb(64, 64, 64), 50, 50, Resco.Drawing.FillDirection.Vertical);
            this.uiButtonLang01.TabIndex = 6;
            this.uiButtonLang01.TextAlignment = Resco.Drawing.Alignment.MiddleLeft;
            this.uiButtonLang01.TextImageRelation = Resco.UIElements.TextImageRelation.ImageBeforeText;
            this.uiButtonLang01.TextPadding = new Resco.UIElements.Thickness(10, 0, 0, 0);
            this.uiButtonLang01.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonLang_Click);
            // 
            // uiButtonLang03
            // 
            this.uiButtonLang03.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonLang03.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uiButtonLang03.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.uiButtonLang03.IsFocusable = false;
            this.uiButtonLang03.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 20, 159, 0, 0, 240, 33);
            this.uiButtonLang03.Name = "uiButtonLang03";
            this.uiButtonLang03.PressedBackground.Gradient = new Resco.Drawing.GradientColor(System.Drawing.Color.Silver, System.Drawing.Color.Gray, System.Drawing.Color.Gray, System.Drawing.Color.FromArgb(64, 64, 64), 50, 50, Resco.Drawing.FillDirection.Vertical);
            this.uiButtonLang03.TabIndex = 6;
            this.uiButtonLang03.TextAlignment = Resco.Drawing.Alignment.MiddleLeft;
            this.uiButtonLang03.TextImageRelation = Resco.UIElements.TextImageRelation.ImageBeforeText;
            this.uiButtonLang03.TextPadding = new Resco.UIElements.Thickness(10, 0, 0, 0);
            this.uiButtonLang03.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonLang_Click);
            // 
            // uiButtonLang04
            // 
            this.uiButtonLang04.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonLang04.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uiButtonLang04.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.uiButtonLang04.IsFocusable = false;
            this.uiButtonLang04.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 20, 209, 0, 0, 240, 33);
            this.uiButtonLang04.Name = "uiButtonLang04";
            this.uiButtonLang04.PressedBackground.Gradient = new Resco.Drawing.GradientColor(System.Drawing.Color.Silver, System.Drawing.Color.Gray, System.Drawing.Color.Gray, System.Drawing.Color.FromArgb(64, 64, 64), 50, 50, Resco.Drawing.FillDirection.Vertical);
            this.uiButtonLang04.TabIndex = 6;
            this.uiButtonLang04.TextAlignment = Resco.Drawing.Alignment.MiddleLeft;
            this.uiButtonLang04.TextImageRelation = Resco.UIElements.TextImageRelation.ImageBeforeText;
            this.uiButtonLang04.TextPadding = new Resco.UIElements.Thickness(10, 0, 0, 0);
            this.uiButtonLang04.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonLang_Click);
            // 
            // uiButtonLang05
            // 
            this.uiButtonLang05.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonLang05.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uiButtonLang05.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.uiButtonLang05.IsFocusable = false;
            this.uiButtonLang05.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 20, 259, 0, 0, 240, 33);
            this.uiButtonLang05.Name = "uiButtonLang05";
            this.uiButtonLang05.PressedBackground.Gradient = new Resco.Drawing.GradientColor(System.Drawing.Color.Silver, System.Drawing.Color.Gray, System.Drawing.Color.Gray, System.Drawing.Color.FromArgb(64, 64, 64), 50, 50, Resco.Drawing.FillDirection.Vertical);
            this.uiButtonLang05.TabIndex = 6;
            this.uiButtonLang05.TextAlignment = Resco.Drawing.Alignment.MiddleLeft;
            this.uiButtonLang05.TextImageRelation = Resco.UIElements.TextImageRelation.ImageBeforeText;
            this.uiButtonLang05.TextPadding = new Resco.UIElements.Thickness(10, 0, 0, 0);
            this.uiButtonLang05.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonLang_Click);
            // 
            // uiButtonLang02
            // 
            this.uiButtonLang02.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonLang02.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uiButtonLang02.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.uiButtonLang02.IsFocusable = false;
            this.uiButtonLang02.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 20, 109, 0, 0, 240, 33);
            this.uiButtonLang02.Name = "uiButtonLang02";
            this.uiButtonLang02.PressedBackground.Gradient = new Resco.Drawing.GradientColor(System.Drawing.Color.Silver, System.Drawing.Color.Gray, System.Drawing.Color.Gray, System.Drawing.Color.FromArgb(64, 64, 64), 50, 50, Resco.Drawing.FillDirection.Vertical);
            this.uiButtonLang02.TabIndex = 6;
            this.uiButtonLang02.TextAlignment = Resco.Drawing.Alignment.MiddleLeft;
            this.uiButtonLang02.TextImageRelation = Resco.UIElements.TextImageRelation.ImageBeforeText;
            this.uiButtonLang02.TextPadding = new Resco.UIElements.Thickness(10, 0, 0, 0);
            this.uiButtonLang02.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonLang_Click);
            // 
            // uiButtonLang06
            // 
            this.uiButtonLang06.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonLang06.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uiButtonLang06.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.uiButtonLang06.IsFocusable = false;
            this.uiButtonLang06.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 20, 309, 0, 0, 240, 33);
            this.uiButtonLang06.Name = "uiButtonLang06";
            this.uiButtonLang06.PressedBackground.Gradient = new Resco.Drawing.GradientColor(System.Drawing.Color.Silver, System.Drawing.Color.Gray, System.Drawing.Color.Gray, System.Drawing.Color.FromArgb(64, 64, 64), 50, 50, Resco.Drawing.FillDirection.Vertical);
            this.uiButtonLang06.TabIndex = 6;
            this.uiButtonLang06.TextAlignment = Resco.Drawing.Alignment.MiddleLeft;
            this.uiButtonLang06.TextImageRelation = Resco.UIElements.TextImageRelation.ImageBeforeText;
            this.uiButtonLang06.TextPadding = new Resco.UIElements.Thickness(10, 0, 0, 0);
            this.uiButtonLang06.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonLang_Click);
            // 
            // uiButtonLang07
            // 
            this.uiButtonLang07.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonLang07.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uiButtonLang07.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.uiButtonLang07.IsFocusable = false;
            this.uiButtonLang07.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 20, 359, 0, 0, 240, 33);
            this.uiButtonLang07.Name = "uiButtonLang07";
            this.uiButtonLang07.PressedBackground.Gradient = new Resco.Drawing.GradientColor(System.Drawing.Color.Silver, System.Drawing.Color.Gray, System.Drawing.Color.Gray, System.Drawing.Color.FromArgb(64, 64, 64), 50, 50, Resco.Drawing.FillDirection.Vertical);
            this.uiButtonLang07.TabIndex = 6;
            this.uiButtonLang07.TextAlignment = Resco.Drawing.Alignment.MiddleLeft;
            this.uiButtonLang07.TextImageRelation = Resco.UIElements.TextImageRelation.ImageBeforeText;
            this.uiButtonLang07.TextPadding = new Resco.UIElements.Thickness(10, 0, 0, 0);
            this.uiButtonLang07.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonLang_Click);
            // 
            // uiButtonLang08
            // 
            this.uiButtonLang08.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonLang08.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uiButtonLang08.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.uiButtonLang08.IsFocusable = false;
            this.uiButtonLang08.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 280, 59, 0, 0, 240, 33);
            this.uiButtonLang08.Name = "uiButtonLang08";
            this.uiButtonLang08.PressedBackground.Gradient = new Resco.Drawing.GradientColor(System.Drawing.Color.Silver, System.Drawing.Color.Gray, System.Drawing.Color.Gray, System.Drawing.Color.FromArgb(64, 64, 64), 50, 50, Resco.Drawing.FillDirection.Vertical);
            this.uiButtonLang08.TabIndex = 6;
            this.uiButtonLang08.TextAlignment = Resco.Drawing.Alignment.MiddleLeft;
            this.uiButtonLang08.TextImageRelation = Resco.UIElements.TextImageRelation.ImageBeforeText;
            this.uiButtonLang08.TextPadding = new Resco.UIElements.Thickness(10, 0, 0, 0);
            this.uiButtonLang08.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonLang_Click);
            // 
            // uiButtonLang10
            // 
            this.uiButtonLang10.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonLang10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uiButtonLang10.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.uiButtonLang10.IsFocusable = false;
            this.uiButtonLang10.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 280, 159, 0, 0, 240, 33);
            this.uiButtonLang10.Name = "uiButtonLang10";
            this.uiButtonLang10.PressedBackground.Gradient = new Resco.Drawing.GradientColor(System.Drawing.Color.Silver, System.Drawing.Color.Gray, System.Drawing.Color.Gray, System.Drawing.Color.FromArgb(64, 64, 64), 50, 50, Resco.Drawing.FillDirection.Vertical);
            this.uiButtonLang10.TabIndex = 6;
            this.uiButtonLang10.TextAlignment = Resco.Drawing.Alignment.MiddleLeft;
            this.uiButtonLang10.TextImageRelation = Resco.UIElements.TextImageRelation.ImageBeforeText;
            this.uiButtonLang10.TextPadding = new Resco.UIElements.Thickness(10, 0, 0, 0);
            this.uiButtonLang10.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonLang_Click);
            // 
            // uiButtonLang11
            // 
            this.uiButtonLang11.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonLang11.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uiButtonLang11.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.uiButtonLang11.IsFocusable = false;
            this.uiButtonLang11.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 280, 209, 0, 0, 240, 33);
            this.uiButtonLang11.Name = "uiButtonLang11";
            this.uiButtonLang11.PressedBackground.Gradient = new Resco.Drawing.GradientColor(System.Drawing.Color.Silver, System.Drawing.Color.Gray, System.Drawing.Color.Gray, System.Drawing.Color.FromArgb(64, 64, 64), 50, 50, Resco.Drawing.FillDirection.Vertical);
            this.uiButtonLang11.TabIndex = 6;
            this.uiButtonLang11.TextAlignment = Resco.Drawing.Alignment.MiddleLeft;
            this.uiButtonLang11.TextImageRelation = Resco.UIElements.TextImageRelation.ImageBeforeText;
            this.uiButtonLang11.TextPadding = new Resco.UIElements.Thickness(10, 0, 0, 0);
            this.uiButtonLang11.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonLang_Click);
            // 
            // uiButtonLang12
            // 
            this.uiButtonLang12.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonLang12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uiButtonLang12.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.uiButtonLang12.IsFocusable = false;
            this.uiButtonLang12.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 280, 259, 0, 0, 240, 33);
            this.uiButtonLang12.Name = "uiButtonLang12";
            this.uiButtonLang12.PressedBackground.Gradient = new Resco.Drawing.GradientColor(System.Drawing.Color.Silver, System.Drawing.Color.Gray, System.Drawing.Color.Gray, System.Drawing.Color.FromArgb(64, 64, 64), 50, 50, Resco.Drawing.FillDirection.Vertical);
            this.uiButtonLang12.TabIndex = 6;
            this.uiButtonLang12.TextAlignment = Resco.Drawing.Alignment.MiddleLeft;
            this.uiButtonLang12.TextImageRelation = Resco.UIElements.TextImageRelation.ImageBeforeText;
            this.uiButtonLang12.TextPadding = new Resco.UIElements.Thickness(10, 0, 0, 0);
            this.uiButtonLang12.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonLang_Click);
            // 
            // uiButtonLang09
            // 
            this.uiButtonLang09.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonLang09.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uiButtonLang09.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.uiButtonLang09.IsFocusable = false;
            this.uiButtonLang09.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 280, 109, 0, 0, 240, 33);
            this.uiButtonLang09.Name = "uiButtonLang09";
            this.uiButtonLang09.PressedBackground.Gradient = new Resco.Drawing.GradientColor(System.Drawing.Color.Silver, System.Drawing.Color.Gray, System.Drawing.Color.Gray, System.Drawing.Color.FromArgb(64, 64, 64), 50, 50, Resco.Drawing.FillDirection.Vertical);
            this.uiButtonLang09.TabIndex = 6;
            this.uiButtonLang09.TextAlignment = Resco.Drawing.Alignment.MiddleLeft;
            this.uiButtonLang09.TextImageRelation = Resco.UIElements.TextImageRelation.ImageBeforeText;
            this.uiButtonLang09.TextPadding = new Resco.UIElements.Thickness(10, 0, 0, 0);
            this.uiButtonLang09.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonLang_Click);
            // 
            // uiButtonLang13
            // 
            this.uiButtonLang13.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonLang13.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uiButtonLang13.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.uiButtonLang13.IsFocusable = false;
            this.uiButtonLang13.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 280, 309, 0, 0, 240, 33);
            this.uiButtonLang13.Name = "uiButtonLang13";
            this.uiButtonLang13.PressedBackground.Gradient = new Resco.Drawing.GradientColor(System.Drawing.Color.Silver, System.Drawing.Color.Gray, System.Drawing.Color.Gray, System.Drawing.Color.FromArgb(64, 64, 64), 50, 50, Resco.Drawing.FillDirection.Vertical);
            this.uiButtonLang13.TabIndex = 6;
            this.uiButtonLang13.TextAlignment = Resco.Drawing.Alignment.MiddleLeft;
            this.uiButtonLang13.TextImageRelation = Resco.UIElements.TextImageRelation.ImageBeforeText;
            this.uiButtonLang13.TextPadding = new Resco.UIElements.Thickness(10, 0, 0, 0);
            this.uiButtonLang13.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonLang_Click);
            // 
            // uiButtonLang14
            // 
            this.uiButtonLang14.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonLang14.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uiButtonLang14.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.uiButtonLang14.IsFocusable = false;
            this.uiButtonLang14.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 280, 359, 0, 0, 240, 33);
            this.uiButtonLang14.Name = "uiButtonLang14";
            this.uiButtonLang14.PressedBackground.Gradient = new Resco.Drawing.GradientColor(System.Drawing.Color.Silver, System.Drawing.Color.Gray, System.Drawing.Color.Gray, System.Drawing.Color.FromArgb(64, 64, 64), 50, 50, Resco.Drawing.FillDirection.Vertical);
            this.uiButtonLang14.TabIndex = 6;
            this.uiButtonLang14.TextAlignment = Resco.Drawing.Alignment.MiddleLeft;
            this.uiButtonLang14.TextImageRelation = Resco.UIElements.TextImageRelation.ImageBeforeText;
            this.uiButtonLang14.TextPadding = new Resco.UIElements.Thickness(10, 0, 0, 0);
            this.uiButtonLang14.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonLang_Click);
            // 
            // uiButtonLang15
            // 
            this.uiButtonLang15.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonLang15.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uiButtonLang15.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.uiButtonLang15.IsFocusable = false;
            this.uiButtonLang15.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 540, 59, 0, 0, 240, 33);
            this.uiButtonLang15.Name = "uiButtonLang15";
            this.uiButtonLang15.PressedBackground.Gradient = new Resco.Drawing.GradientColor(System.Drawing.Color.Silver, System.Drawing.Color.Gray, System.Drawing.Color.Gray, System.Drawing.Color.FromArgb(64, 64, 64), 50, 50, Resco.Drawing.FillDirection.Vertical);
            this.uiButtonLang15.TabIndex = 6;
            this.uiButtonLang15.TextAlignment = Resco.Drawing.Alignment.MiddleLeft;
            this.uiButtonLang15.TextImageRelation = Resco.UIElements.TextImageRelation.ImageBeforeText;
            this.uiButtonLang15.TextPadding = new Resco.UIElements.Thickness(10, 0, 0, 0);
            this.uiButtonLang15.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonLang_Click);
            // 
            // uiButtonLang17
            // 
            this.uiButtonLang17.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonLang17.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uiButtonLang17.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.uiButtonLang17.IsFocusable = false;
            this.uiButtonLang17.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 540, 159, 0, 0, 240, 33);
            this.uiButtonLang17.Name = "uiButtonLang17";
            this.uiButtonLang17.PressedBackground.Gradient = new Resco.Drawing.GradientColor(System.Drawing.Color.Silver, System.Drawing.Color.Gray, System.Drawing.Color.Gray, System.Drawing.Color.FromArgb(64, 64, 64), 50, 50, Resco.Drawing.FillDirection.Vertical);
            this.uiButtonLang17.TabIndex = 6;
            this.uiButtonLang17.TextAlignment = Resco.Drawing.Alignment.MiddleLeft;
            this.uiButtonLang17.TextImageRelation = Resco.UIElements.TextImageRelation.ImageBeforeText;
            this.uiButtonLang17.TextPadding = new Resco.UIElements.Thickness(10, 0, 0, 0);
            this.uiButtonLang17.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonLang_Click);
            // 
            // uiButtonLang18
            // 
            this.uiButtonLang18.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonLang18.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uiButtonLang18.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.uiButtonLang18.IsFocusable = false;
            this.uiButtonLang18.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 540, 209, 0, 0, 240, 33);
            this.uiButtonLang18.Name = "uiButtonLang18";
            this.uiButtonLang18.PressedBackground.Gradient = new Resco.Drawing.GradientColor(System.Drawing.Color.Silver, System.Drawing.Color.Gray, System.Drawing.Color.Gray, System.Drawing.Color.FromArgb(64, 64, 64), 50, 50, Resco.Drawing.FillDirection.Vertical);
            this.uiButtonLang18.TabIndex = 6;
            this.uiButtonLang18.TextAlignment = Resco.Drawing.Alignment.MiddleLeft;
            this.uiButtonLang18.TextImageRelation = Resco.UIElements.TextImageRelation.ImageBeforeText;
            this.uiButtonLang18.TextPadding = new Resco.UIElements.Thickness(10, 0, 0, 0);
            this.uiButtonLang18.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonLang_Click);
            // 
            // uiButtonLang19
            // 
            this.uiButtonLang19.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonLang19.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uiButtonLang19.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.uiButtonLang19.IsFocusable = false;
            this.uiButtonLang19.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 540, 259, 0, 0, 240, 33);
            this.uiButtonLang19.Name = "uiButtonLang19";
            this.uiButtonLang19.PressedBackground.Gradient = new Resco.Drawing.GradientColor(System.Drawing.Color.Silver, System.Drawing.Color.Gray, System.Drawing.Color.Gray, System.Drawing.Color.FromArgb(64, 64, 64), 50, 50, Resco.Drawing.FillDirection.Vertical);
            this.uiButtonLang19.TabIndex = 6;
            this.uiButtonLang19.TextAlignment = Resco.Drawing.Alignment.MiddleLeft;
            this.uiButtonLang19.TextImageRelation = Resco.UIElements.TextImageRelation.ImageBeforeText;
            this.uiButtonLang19.TextPadding = new Resco.UIElements.Thickness(10, 0, 0, 0);
            this.uiButtonLang19.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonLang_Click);
            // 
            // uiButtonLang16
            // 
            this.uiButtonLang16.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonLang16.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uiButtonLang16.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.uiButtonLang16.IsFocusable = false;
            this.uiButtonLang16.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 540, 109, 0, 0, 240, 33);
            this.uiButtonLang16.Name = "uiButtonLang16";
            this.uiButtonLang16.PressedBackground.Gradient = new Resco.Drawing.GradientColor(System.Drawing.Color.Silver, System.Drawing.Color.Gray, System.Drawing.Color.Gray, System.Drawing.Color.FromArgb(64, 64, 64), 50, 50, Resco.Drawing.FillDirection.Vertical);
            this.uiButtonLang16.TabIndex = 6;
            this.uiButtonLang16.TextAlignment = Resco.Drawing.Alignment.MiddleLeft;
            this.uiButtonLang16.TextImageRelation = Resco.UIElements.TextImageRelation.ImageBeforeText;
            this.uiButtonLang16.TextPadding = new Resco.UIElements.Thickness(10, 0, 0, 0);
            this.uiButtonLang16.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonLang_Click);
            // 
            // uiButtonLang20
            // 
            this.uiButtonLang20.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonLang20.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uiButtonLang20.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.uiButtonLang20.IsFocusable = false;
            this.uiButtonLang20.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 540, 309, 0, 0, 240, 33);
            this.uiButtonLang20.Name = "uiButtonLang20";
            this.uiButtonLang20.PressedBackground.Gradient = new Resco.Drawing.GradientColor(System.Drawing.Color.Silver, System.Drawing.Color.Gray, System.Drawing.Color.Gray, System.Drawing.Color.FromArgb(64, 64, 64), 50, 50, Resco.Drawing.FillDirection.Vertical);
            this.uiButtonLang20.TabIndex = 6;
            this.uiButtonLang20.TextAlignment = Resco.Drawing.Alignment.MiddleLeft;
            this.uiButtonLang20.TextImageRelation = Resco.UIElements.TextImageRelation.ImageBeforeText;
            this.uiButtonLang20.TextPadding = new Resco.UIElements.Thickness(10, 0, 0, 0);
            this.uiButtonLang20.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonLang_Click);
            // 
            // uiButtonLang21
            // 
            this.uiButtonLang21.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonLang21.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uiButtonLang21.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.uiButtonLang21.IsFocusable = false;
            this.uiButtonLang21.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 540, 359, 0, 0, 240, 33);
            this.uiButtonLang21.Name = "uiButtonLang21";
            this.uiButtonLang21.PressedBackground.Gradient = new Resco.Drawing.GradientColor(System.Drawing.Color.Silver, System.Drawing.Color.Gray, System.Drawing.Color.Gray, System.Drawing.Color.FromArgb(64, 64, 64), 50, 50, Resco.Drawing.FillDirection.Vertical);
            this.uiButtonLang21.TabIndex = 6;
            this.uiButtonLang21.TextAlignment = Resco.Drawing.Alignment.MiddleLeft;
            this.uiButtonLang21.TextImageRelation = Resco.UIElements.TextImageRelation.ImageBeforeText;
            this.uiButtonLang21.TextPadding = new Resco.UIElements.Thickness(10, 0, 0, 0);
            this.uiButtonLang21.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonLang_Click);
            // 
            // FormSelectLanguage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(800, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormSelectLanguage";
            this.Text = "FormSelectLanguage";
            this.Load += new System.EventHandler(this.FormSelectLanguage_Load);
            this.uiElementPanelControl1.ResumeElementLayout(false);
            this.ResumeLayout(false);

        }

        private Resco.UIElements.UILabel uiLabelFormHeader;
        private Resco.UIElements.Controls.UIElementPanelControl uiElementPanelControl1;
        private Resco.UIElements.UIButton uiButtonCancel;
        private Resco.UIElements.UIButton uiButtonLang01;
        private Resco.UIElements.UIButton uiButtonLang03;
        private Resco.UIElements.UIButton uiButtonLang04;
        private Resco.UIElements.UIButton uiButtonLang05;
        private Resco.UIElements.UIButton uiButtonLang02;
        private Resco.UIElements.UIButton uiButtonLang06;
        private Resco.UIElements.UIButton uiButtonLang07;
        private Resco.UIElements.UIButton uiButtonLang08;
        private Resco.UIElements.UIButton uiButtonLang10;
        private Resco.UIElements.UIButton uiButtonLang11;
        private Resco.UIElements.UIButton uiButtonLang12;
        private Resco.UIElements.UIButton uiButtonLang09;
        private Resco.UIElements.UIButton uiButtonLang13;
        private Resco.UIElements.UIButton uiButtonLang14;
        private Resco.UIElements.UIButton uiButtonLang15;
        private Resco.UIElements.UIButton uiButtonLang17;
        private Resco.UIElements.UIButton uiButtonLang18;
        private Resco.UIElements.UIButton uiButtonLang19;
        private Resco.UIElements.UIButton uiButtonLang16;
        private Resco.UIElements.UIButton uiButtonLang20;
        private Resco.UIElements.UIButton uiButtonLang21;
    }
}
