namespace LandeLio {

	partial class FormMain {

		private System.ComponentModel.IContainer components = null;

		private Resco.UIElements.UITabPanel uiTabPanel1;
		private Resco.UIElements.Controls.UIElementPanelControl uiElementPanelControl1;
		private Resco.UIElements.UIButton uiButtonLang;
		private Resco.UIElements.UIButton uiButtonOptionMenu;
		private Resco.UIElements.UIButton uiButtonCategory1;
		private Resco.UIElements.UIButton uiButtonCategory2;
		private Resco.UIElements.UIButton uiButtonCategory3;
		private Resco.UIElements.UIButton uiButtonCategory4;
		private Resco.UIElements.UIButton uiButtonCategory5;
		private Resco.UIElements.UIButton uiButtonCategory6;
		private Resco.UIElements.UIButton uiButtonUseFirst;
		private Resco.UIElements.UILabel uiLabelTime;
		private Resco.UIElements.UILabel uiLabelEmployeeID;
		private System.Windows.Forms.Timer timer1;
		private Resco.UIElements.UIImage uiImageTimersActive;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
			this.uiTabPanel1 = new Resco.UIElements.UITabPanel();
			this.uiElementPanelControl1 = new Resco.UIElements.Controls.UIElementPanelControl();
			this.uiButtonLang = new Resco.UIElements.UIButton();
			this.uiButtonOptionMenu = new Resco.UIElements.UIButton();
			this.uiButtonCategory1 = new Resco.UIElements.UIButton();
			this.uiButtonCategory2 = new Resco.UIElements.UIButton();
			this.uiButtonCategory3 = new Resco.UIElements.UIButton();
			this.uiButtonCategory4 = new Resco.UIElements.UIButton();
			this.uiButtonCategory5 = new Resco.UIElements.UIButton();
			this.uiButtonCategory6 = new Resco.UIElements.UIButton();
			this.uiButtonUseFirst = new Resco.UIElements.UIButton();
			this.uiLabelTime = new Resco.UIElements.UILabel();
			this.uiLabelEmployeeID = new Resco.UIElements.UILabel();
			this.uiImageTimersActive = new Resco.UIElements.UIImage();
			this.timer1 = new System.Windows.Forms.Timer();
			this.uiElementPanelControl1.SuspendElementLayout();
			this.SuspendLayout();
			// 
			// uiTabPanel1
			// 
			this.uiTabPanel1.BorderColor = System.Drawing.Color.DimGray;
			this.uiTabPanel1.BorderThickness = 2;
			this.uiTabPanel1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.uiTabPanel1.ForeColor = System.Drawing.Color.Black;
			this.uiTabPanel1.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 19, 22, 0, 0, 621, 436);
			this.uiTabPanel1.Name = "uiTabPanel1";
			this.uiTabPanel1.TabPagesMode = Resco.UIElements.UITabPanelMode.Fixed;
			this.uiTabPanel1.TabPagesGesturesEnabled = false;
			this.uiTabPanel1.Toolbar.BackgroundGradient = new Resco.Drawing.GradientColor(System.Drawing.Color.FromArgb(135, 135, 135), System.Drawing.Color.FromArgb(57, 57, 57), System.Drawing.Color.FromArgb(24, 24, 24), System.Drawing.Color.FromArgb(74, 77, 78), 50, 50, Resco.Drawing.FillDirection.Vertical);
			this.uiTabPanel1.Toolbar.BorderColor = System.Drawing.Color.DimGray;
			this.uiTabPanel1.Toolbar.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.uiTabPanel1.Toolbar.ItemTemplate.PressedBackground.Gradient = new Resco.Drawing.GradientColor(System.Drawing.Color.White, System.Drawing.Color.LightGray, System.Drawing.Color.Silver, System.Drawing.Color.LightGray, 50, 50, Resco.Drawing.FillDirection.Vertical);
			this.uiTabPanel1.Toolbar.ItemTemplate.PressedText.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.uiTabPanel1.Toolbar.ItemTemplate.PressedText.ForeColor = System.Drawing.Color.Black;
			this.uiTabPanel1.Toolbar.SeparatorThickness = 2;
			this.uiTabPanel1.Toolbar.Click += new Resco.UIElements.UIMouseEventHandler(this.uiTabPanel1_Toolbar_Click);
			// 
			// uiElementPanelControl1
			// 
			this.uiElementPanelControl1.BackColor = System.Drawing.Color.Gainsboro;
			this.uiElementPanelControl1.BorderColor = System.Drawing.Color.Transparent;
			this.uiElementPanelControl1.Children.Add(this.uiTabPanel1);
			this.uiElementPanelControl1.Children.Add(this.uiButtonLang);
			this.uiElementPanelControl1.Children.Add(this.uiButtonOptionMenu);
			this.uiElementPanelControl1.Children.Add(this.uiButtonCategory1);
			this.uiElementPanelControl1.Children.Add(this.uiButtonCategory2);
			this.uiElementPanelControl1.Children.Add(this.uiButtonCategory3);
			this.uiElementPanelControl1.Children.Add(this.uiButtonCategory4);
			this.uiElementPanelControl1.Children.Add(this.uiButtonCategory5);
			this.uiElementPanelControl1.Children.Add(this.uiButtonCategory6);
			this.uiElementPanelControl1.Children.Add(this.uiButtonUseFirst);
			this.uiElementPanelControl1.Children.Add(this.uiLabelTime);
			this.uiElementPanelControl1.Children.Add(this.uiLabelEmployeeID);
			this.uiElementPanelControl1.Children.Add(this.uiImageTimersActive);
			this.uiElementPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uiElementPanelControl1.Name = "uiElementPanelControl1";
			this.uiElementPanelControl1.Size = new System.Drawing.Size(800, 480);
			// 
			// uiButtonLang
			// 
			this.uiButtonLang.Image = ((System.Drawing.Image)(resources.GetObject("uiButtonLang.Image")));
			this.uiButtonLang.ImageTransparentColor = System.Drawing.Color.Fuchsia;
			this.uiButtonLang.IsFocusable = false;
			this.uiButtonLang.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 726, 22, 0, 0, 55, 45);
			this.uiButtonLang.Name = "uiButtonLang";
			this.uiButtonLang.PressedImage.Image = ((System.Drawing.Image)(resources.GetObject("uiButtonLang.PressedImage.Image")));
			this.uiButtonLang.TabIndex = 1;
			this.uiButtonLang.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonLang_Click);
			// 
			// uiButtonOptionMenu
			// 
			this.uiButtonOptionMenu.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
			this.uiButtonOptionMenu.Image = ((System.Drawing.Image)(resources.GetObject("uiButtonOptionMenu.Image")));
			this.uiButtonOptionMenu.ImageTransparentColor = System.Drawing.Color.Fuchsia;
			this.uiButtonOptionMenu.IsFocusable = false;
			this.uiButtonOptionMenu.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 656, 22, 0, 0, 55, 45);
			this.uiButtonOptionMenu.Name = "uiButtonOptionMenu";
			this.uiButtonOptionMenu.TabIndex = 2;
			this.uiButtonOptionMenu.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonOptionMenu_Click);
			// 
			// uiButtonCategory1
			// 
			this.uiButtonCategory1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.uiButtonCategory1.IsFocusable = false;
			this.uiButtonCategory1.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 656, 88, 0, 0, 125, 45);
			this.uiButtonCategory1.Name = "uiButtonCategory1";
			this.uiButtonCategory1.PressedBackground.Gradient = new Resco.Drawing.GradientColor(System.Drawing.Color.FromArgb(255, 255, 192), System.Drawing.Color.FromArgb(255, 255, 128), System.Drawing.Color.FromArgb(255, 255, 128), System.Drawing.Color.Yellow, 50, 50, Resco.Drawing.FillDirection.Vertical);
			this.uiButtonCategory1.PressedText.ForeColor = System.Drawing.Color.Black;
			this.uiButtonCategory1.TabIndex = 3;
			this.uiButtonCategory1.Tag = "10";
			this.uiButtonCategory1.Text = "Category 1";
			this.uiButtonCategory1.Click += new Resco.UIElements.UIMouseEventHandler(this.CategoryClick);
			// 
			// uiButtonCategory2
			// 
			this.uiButtonCategory2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.uiButtonCategory2.IsFocusable = false;
			this.uiButtonCategory2.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 656, 153, 0, 0, 125, 45);
			this.uiButtonCategory2.Name = "uiButtonCategory2";
			this.uiButtonCategory2.PressedBackground.Gradient = new Resco.Drawing.GradientColor(System.Drawing.Color.FromArgb(255, 192, 192), System.Drawing.Color.FromArgb(255, 128, 128), System.Drawing.Color.FromArgb(255, 128, 128), System.Drawing.Color.Red, 50, 50, Resco.Drawing.FillDirection.Vertical);
			this.uiButtonCategory2.PressedText.ForeColor = System.Drawing.Color.Black;
			this.uiButtonCategory2.TabIndex = 4;
			this.uiButtonCategory2.Tag = "11";
			this.uiButtonCategory2.Text = "Category 2";
			this.uiButtonCategory2.Click += new Resco.UIElements.UIMouseEventHandler(this.CategoryClick);
			// 
			// uiButtonCategory3
			// 
			this.uiButtonCategory3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.uiButtonCategory3.IsFocusable = false;
			this.uiButtonCategory3.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 656, 218, 0, 0, 125, 45);
			this.uiButtonCategory3.Name = "uiButtonCategory3";
			this.uiButtonCategory3.PressedBackground.Gradient = new Resco.Drawing.GradientColor(System.Drawing.Color.FromArgb(192, 255, 192), System.Drawing.Color.FromArgb(128, 255, 128), System.Drawing.Color.FromArgb(128, 255, 128), System.Drawing.Color.FromArgb(0, 192, 0), 50, 50, Resco.Drawing.FillDirection.Vertical);
			this.uiButtonCategory3.PressedText.ForeColor = System.Drawing.SystemColors.ControlText;
			this.uiButtonCategory3.TabIndex = 5;
			this.uiButtonCategory3.Tag = "12";
			this.uiButtonCategory3.Text = "Category 3";
			this.uiButtonCategory3.Click += new Resco.UIElements.UIMouseEventHandler(this.CategoryClick);
			// 
			// uiButtonCategory4
			// 
			this.uiButtonCategory4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.uiButtonCategory4.IsFocusable = false;
			this.uiButtonCategory4.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 656, 283, 0, 0, 125, 45);
			this.uiButtonCategory4.Name = "uiButtonCategory4";
			this.uiButtonCategory4.PressedBackground.Gradient = new Resco.Drawing.GradientColor(System.Drawing.Color.FromArgb(192, 255, 255), System.Drawing.Color.FromArgb(128, 255, 255), System.Drawing.Color.FromArgb(128, 255, 255), System.Drawing.Color.Cyan, 50, 50, Resco.Drawing.FillDirection.Vertical);
			this.uiButtonCategory4.PressedText.ForeColor = System.Drawing.Color.Black;
			this.uiButtonCategory4.TabIndex = 6;
			this.uiButtonCategory4.Tag = "13";
			this.uiButtonCategory4.Text = "Category 4";
			this.uiButtonCategory4.Click += new Resco.UIElements.UIMouseEventHandler(this.CategoryClick);
			// 
			// uiButtonCategory5
			// 
			this.uiButtonCategory5.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.uiButtonCategory5.IsFocusable = false;
			this.uiButtonCategory5.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 656, 348, 0, 0, 125, 45);
			this.uiButtonCategory5.Name = "uiButtonCategory5";
			this.uiButtonCategory5.PressedBackground.Gradient = new Resco.Drawing.GradientColor(System.Drawing.Color.NavajoWhite, System.Drawing.Color.Orange, System.Drawing.Color.Orange, System.Drawing.Color.DarkOrange, 50, 50, Resco.Drawing.FillDirection.Vertical);
			this.uiButtonCategory5.PressedText.ForeColor = System.Drawing.Color.Black;
			this.uiButtonCategory5.TabIndex = 7;
			this.uiButtonCategory5.Tag = "14";
			this.uiButtonCategory5.Text = "Category 5";
			this.uiButtonCategory5.Click += new Resco.UIElements.UIMouseEventHandler(this.CategoryClick);
			// 
			// uiButtonCategory6
			// 
			this.uiButtonCategory6.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.uiButtonCategory6.IsFocusable = false;
			this.uiButtonCategory6.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 656, 413, 0, 0, 125, 45);
			this.uiButtonCategory6.Name = "uiButtonCategory6";
			this.uiButtonCategory6.PressedBackground.Gradient = new Resco.Drawing.GradientColor(System.Drawing.Color.NavajoWhite, System.Drawing.Color.Orange, System.Drawing.Color.Orange, System.Drawing.Color.DarkOrange, 50, 50, Resco.Drawing.FillDirection.Vertical);
			this.uiButtonCategory6.PressedText.ForeColor = System.Drawing.Color.Black;
			this.uiButtonCategory6.TabIndex = 7;
			this.uiButtonCategory6.Tag = "15";
			this.uiButtonCategory6.Text = "Category 6";
			this.uiButtonCategory6.Click += new Resco.UIElements.UIMouseEventHandler(this.CategoryClick);
			// 
			// uiButtonUseFirst
			// 
			this.uiButtonUseFirst.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.uiButtonUseFirst.IsFocusable = false;
			this.uiButtonUseFirst.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 656, 460, 0, 0, 125, 45);
			this.uiButtonUseFirst.Name = "uiButtonUseFirst";
			this.uiButtonUseFirst.TabIndex = 8;
			this.uiButtonUseFirst.Text = "Use First";
			this.uiButtonUseFirst.Visible = false;
			this.uiButtonUseFirst.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonUseFirst_Click);
			// 
			// uiLabelTime
			// 
			this.uiLabelTime.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.uiLabelTime.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 19, 460, 0, 0, 142, 17);
			this.uiLabelTime.Name = "uiLabelTime";
			this.uiLabelTime.TabIndex = 9;
			this.uiLabelTime.Text = "12:00 AM   01/04/13";
			// 
			// uiLabelEmployeeID
			// 
			this.uiLabelEmployeeID.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.uiLabelEmployeeID.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Right, Resco.UIElements.VAlignment.Top, 0, 460, 160, 0, 86, 17);
			this.uiLabelEmployeeID.Name = "uiLabelEmployeeID";
			this.uiLabelEmployeeID.TabIndex = 10;
			this.uiLabelEmployeeID.Text = "Employee ID";
			// 
			// uiImageTimersActive
			// 
			this.uiImageTimersActive.Image = ((System.Drawing.Image)(resources.GetObject("uiImageTimersActive.Image")));
			this.uiImageTimersActive.ImageTransparentColor = System.Drawing.Color.Fuchsia;
			this.uiImageTimersActive.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 176, 460, 0, 0, 18, 18);
			this.uiImageTimersActive.Name = "uiImageTimersActive";
			this.uiImageTimersActive.TabIndex = 11;
			// 
			// timer1
			// 
			this.timer1.Enabled = true;
			this.timer1.Interval = 1000;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// FormMain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(800, 480);
			this.ControlBox = false;
			this.Controls.Add(this.uiElementPanelControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FormMain";
			this.Text = "TelteRex";
			this.Deactivate += new System.EventHandler(this.FormMain_Deactivate);
			this.Load += new System.EventHandler(this.FormMain_Load);
			this.Activated += new System.EventHandler(this.FormMain_Activated);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormMain_Closing);
			this.uiElementPanelControl1.ResumeElementLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
	}
}
