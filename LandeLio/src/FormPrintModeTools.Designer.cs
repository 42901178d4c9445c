using System.ComponentModel;

namespace LandeLio
{
	public partial class FormPrintModeTools : global::System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private global::System.ComponentModel.IContainer components = null;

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

		/// <remarks>
		///   Required method for Designer support - do not modify
		///   the contents of this method with the code editor.
		/// </remarks>
		private void InitializeComponent()
		{
			global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(global::LandeLio.FormPrintModeTools));
			uiElementPanelControl1 = new global::Resco.UIElements.Controls.UIElementPanelControl();
			uiButtonFeed1 = new global::Resco.UIElements.UIButton();
			uiButtonAdmin = new global::Resco.UIElements.UIButton();
			uiButtonReturn = new global::Resco.UIElements.UIButton();
			uiButtonQuickTips = new global::Resco.UIElements.UIButton();
			uiButtonFeed2 = new global::Resco.UIElements.UIButton();
			uiButtonEmployeeLogout = new global::Resco.UIElements.UIButton();
			uiButtonPrintBatch = new global::Resco.UIElements.UIButton();
			uiButtonUseFirst = new global::Resco.UIElements.UIButton();
			uiButtonViewTimers = new global::Resco.UIElements.UIButton();
			uiButtonVideoTips = new global::Resco.UIElements.UIButton();
			uiButtonDocumentViewer = new global::Resco.UIElements.UIButton();
			this.uiElementPanelControl1.SuspendElementLayout();
			this.SuspendLayout();
			// 
			// uiElementPanelControl1
			// 
			this.uiElementPanelControl1.Children.Add(this.uiButtonFeed1);
			this.uiElementPanelControl1.Children.Add(this.uiButtonAdmin);
			this.uiElementPanelControl1.Children.Add(this.uiButtonReturn);
			this.uiElementPanelControl1.Children.Add(this.uiButtonQuickTips);
			this.uiElementPanelControl1.Children.Add(this.uiButtonFeed2);
			this.uiElementPanelControl1.Children.Add(this.uiButtonEmployeeLogout);
			this.uiElementPanelControl1.Children.Add(this.uiButtonPrintBatch);
			this.uiElementPanelControl1.Children.Add(this.uiButtonUseFirst);
			this.uiElementPanelControl1.Children.Add(this.uiButtonViewTimers);
			this.uiElementPanelControl1.Children.Add(this.uiButtonVideoTips);
			this.uiElementPanelControl1.Children.Add(this.uiButtonDocumentViewer);
			this.uiElementPanelControl1.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.uiElementPanelControl1.Name = "uiElementPanelControl1";
			this.uiElementPanelControl1.Padding = new global::Resco.UIElements.Thickness(1, 1, 1, 1);
			this.uiElementPanelControl1.Size = new global::System.Drawing.Size(800, 480);
			// 
			// uiButtonFeed1
			// 
			this.uiButtonFeed1.Font = new global::System.Drawing.Font("Tahoma", 12F, global::System.Drawing.FontStyle.Regular);
			this.uiButtonFeed1.ForeColor = global::System.Drawing.SystemColors.ControlText;
			this.uiButtonFeed1.Image = ((global::System.Drawing.Image)(resources.GetObject("uiButtonFeed1.Image")));
			this.uiButtonFeed1.ImageTransparentColor = global::System.Drawing.Color.Fuchsia;
			this.uiButtonFeed1.IsFocusable = false;
			this.uiButtonFeed1.Layout = new global::Resco.UIElements.ElementLayout(global::Resco.UIElements.HAlignment.Near, global::Resco.UIElements.VAlignment.Top, 220, 145, 0, 0, 100, 80);
			this.uiButtonFeed1.Name = "uiButtonFeed1";
			this.uiButtonFeed1.PressedBackground.Gradient = new global::Resco.Drawing.GradientColor(global::System.Drawing.Color.Silver, global::System.Drawing.Color.Gray, global::System.Drawing.Color.Gray, global::System.Drawing.Color.FromArgb(64, 64, 64), 50, 50, global::Resco.Drawing.FillDirection.Vertical);
			this.uiButtonFeed1.TabIndex = 1;
			this.uiButtonFeed1.Text = "Feed";
			this.uiButtonFeed1.TextAlignment = global::Resco.Drawing.Alignment.MiddleCenter;
			this.uiButtonFeed1.TextImageRelation = global::Resco.UIElements.TextImageRelation.ImageAboveText;
			this.uiButtonFeed1.Click += new global::Resco.UIElements.UIMouseEventHandler(this.uiButtonFeed1_Click);
			// 
			// uiButtonAdmin
			// 
			this.uiButtonAdmin.Font = new global::System.Drawing.Font("Tahoma", 12F, global::System.Drawing.FontStyle.Regular);
			this.uiButtonAdmin.ForeColor = global::System.Drawing.SystemColors.ControlText;
			this.uiButtonAdmin.Image = ((global::System.Drawing.Image)(resources.GetObject("uiButtonAdmin.Image")));
			this.uiButtonAdmin.ImageTransparentColor = global::System.Drawing.Color.Fuchsia;
			this.uiButtonAdmin.IsFocusable = false;
			this.uiButtonAdmin.Layout = new global::Resco.UIElements.ElementLayout(global::Resco.UIElements.HAlignment.Near, global::Resco.UIElements.VAlignment.Top, 413, 255, 0, 0, 100, 80);
			this.uiButtonAdmin.Name = "uiButtonAdmin";
			this.uiButtonAdmin.PressedBackground.Gradient = new global::Resco.Drawing.GradientColor(global::System.Drawing.Color.Silver, global::System.Drawing.Color.Gray, global::System.Drawing.Color.Gray, global::System.Drawing.Color.FromArgb(64, 64, 64), 50, 50, global::Resco.Drawing.FillDirection.Vertical);
			this.uiButtonAdmin.TabIndex = 4;
			this.uiButtonAdmin.Text = "Admin";
			this.uiButtonAdmin.TextAlignment = global::Resco.Drawing.Alignment.MiddleCenter;
			this.uiButtonAdmin.TextImageRelation = global::Resco.UIElements.TextImageRelation.ImageAboveText;
			this.uiButtonAdmin.Click += new global::Resco.UIElements.UIMouseEventHandler(this.uiButtonAdmin_Click);
			// 
			// uiButtonReturn
			// 
			this.uiButtonReturn.Font = new global::System.Drawing.Font("Tahoma", 12F, global::System.Drawing.FontStyle.Regular);
			this.uiButtonReturn.ForeColor = global::System.Drawing.SystemColors.ControlText;
			this.uiButtonReturn.IsFocusable = false;
			this.uiButtonReturn.Layout = new global::Resco.UIElements.ElementLayout(global::Resco.UIElements.HAlignment.Center, global::Resco.UIElements.VAlignment.Top, 664, 412, 0, 0, 125, 45);
			this.uiButtonReturn.Name = "uiButtonReturn";
			this.uiButtonReturn.PressedBackground.BackColor = global::System.Drawing.Color.Lime;
			this.uiButtonReturn.PressedBackground.Gradient = new global::Resco.Drawing.GradientColor(global::System.Drawing.Color.Silver, global::System.Drawing.Color.Gray, global::System.Drawing.Color.Gray, global::System.Drawing.Color.FromArgb(64, 64, 64), 50, 50, global::Resco.Drawing.FillDirection.Vertical);
			this.uiButtonReturn.TabIndex = 5;
			this.uiButtonReturn.Text = "Return";
			this.uiButtonReturn.TextImageRelation = global::Resco.UIElements.TextImageRelation.ImageAboveText;
			this.uiButtonReturn.Click += new global::Resco.UIElements.UIMouseEventHandler(this.uiButtonReturn_Click);
			// 
			// uiButtonQuickTips
			// 
			this.uiButtonQuickTips.Font = new global::System.Drawing.Font("Tahoma", 12F, global::System.Drawing.FontStyle.Regular);
			this.uiButtonQuickTips.ForeColor = global::System.Drawing.SystemColors.ControlText;
			this.uiButtonQuickTips.ImageTransparentColor = global::System.Drawing.Color.Fuchsia;
			this.uiButtonQuickTips.IsFocusable = false;
			this.uiButtonQuickTips.Layout = new global::Resco.UIElements.ElementLayout(global::Resco.UIElements.HAlignment.Near, global::Resco.UIElements.VAlignment.Top, 651, 23, 0, 0, 125, 45);
			this.uiButtonQuickTips.Name = "uiButtonQuickTips";
			this.uiButtonQuickTips.PressedBackground.Gradient = new global::Resco.Drawing.GradientColor(global::System.Drawing.Color.Silver, global::System.Drawing.Color.Gray, global::System.Drawing.Color.Gray, global::System.Drawing.Color.FromArgb(64, 64, 64), 50, 50, global::Resco.Drawing.FillDirection.Vertical);
			this.uiButtonQuickTips.TabIndex = 6;
			this.uiButtonQuickTips.Text = "Quick Tips";
			this.uiButtonQuickTips.TextImageRelation = global::Resco.UIElements.TextImageRelation.ImageAboveText;
			this.uiButtonQuickTips.Click += new global::Resco.UIElements.UIMouseEventHandler(this.uiButtonQuickTips_Click);
			// 
			// uiButtonFeed2
			// 
			this.uiButtonFeed2.Font = new global::System.Drawing.Font("Tahoma", 12F, global::System.Drawing.FontStyle.Regular);
			this.uiButtonFeed2.ForeColor = global::System.Drawing.SystemColors.ControlText;
			this.uiButtonFeed2.Image = ((global::System.Drawing.Image)(resources.GetObject("uiButtonFeed2.Image")));
			this.uiButtonFeed2.ImageTransparentColor = global::System.Drawing.Color.Fuchsia;
			this.uiButtonFeed2.IsFocusable = false;
			this.uiButtonFeed2.Layout = new global::Resco.UIElements.ElementLayout(global::Resco.UIElements.HAlignment.Near, global::Resco.UIElements.VAlignment.Top, 350, 145, 0, 0, 100, 80);
			this.uiButtonFeed2.Name = "uiButtonFeed2";
			this.uiButtonFeed2.PressedBackground.Gradient = new global::Resco.Drawing.GradientColor(global::System.Drawing.Color.Silver, global::System.Drawing.Color.Gray, global::System.Drawing.Color.Gray, global::System.Drawing.Color.FromArgb(64, 64, 64), 50, 50, global::Resco.Drawing.FillDirection.Vertical);
			this.uiButtonFeed2.TabIndex = 1;
			this.uiButtonFeed2.Text = "Feed";
			this.uiButtonFeed2.TextAlignment = global::Resco.Drawing.Alignment.MiddleCenter;
			this.uiButtonFeed2.TextImageRelation = global::Resco.UIElements.TextImageRelation.ImageAboveText;
			this.uiButtonFeed2.Click += new global::Resco.UIElements.UIMouseEventHandler(this.uiButtonFeed2_Click);
			// 
			// uiButtonEmployeeLogout
			// 
			this.uiButtonEmployeeLogout.Font = new global::System.Drawing.Font("Tahoma", 12F, global::System.Drawing.FontStyle.Regular);
			this.uiButtonEmployeeLogout.ForeColor = global::System.Drawing.SystemColors.ControlText;
			this.uiButtonEmployeeLogout.ImageTransparentColor = global::System.Drawing.Color.Fuchsia;
			this.uiButtonEmployeeLogout.IsFocusable = false;
			this.uiButtonEmployeeLogout.Layout = new global::Resco.UIElements.ElementLayout(global::Resco.UIElements.HAlignment.Near, global::Resco.UIElements.VAlignment.Top, 285, 255, 0, 0, 100, 80);
			this.uiButtonEmployeeLogout.Name = "uiButtonEmployeeLogout";
			this.uiButtonEmployeeLogout.PressedBackground.Gradient = new global::Resco.Drawing.GradientColor(global::System.Drawing.Color.Silver, global::System.Drawing.Color.Gray, global::System.Drawing.Color.Gray, global::System.Drawing.Color.FromArgb(64, 64, 64), 50, 50, global::Resco.Drawing.FillDirection.Vertical);
			this.uiButtonEmployeeLogout.TabIndex = 1;
			this.uiButtonEmployeeLogout.Text = "Employee Logout";
			this.uiButtonEmployeeLogout.TextImageRelation = global::Resco.UIElements.TextImageRelation.ImageAboveText;
			this.uiButtonEmployeeLogout.Click += new global::Resco.UIElements.UIMouseEventHandler(this.uiButtonEmployeeLogout_Click);
			// 
			// uiButtonPrintBatch
			// 
			this.uiButtonPrintBatch.Font = new global::System.Drawing.Font("Tahoma", 12F, global::System.Drawing.FontStyle.Regular);
			this.uiButtonPrintBatch.ForeColor = global::System.Drawing.SystemColors.ControlText;
			this.uiButtonPrintBatch.ImageTransparentColor = global::System.Drawing.Color.Fuchsia;
			this.uiButtonPrintBatch.IsFocusable = false;
			this.uiButtonPrintBatch.Layout = new global::Resco.UIElements.ElementLayout(global::Resco.UIElements.HAlignment.Near, global::Resco.UIElements.VAlignment.Top, 480, 145, 0, 0, 100, 80);
			this.uiButtonPrintBatch.Name = "uiButtonPrintBatch";
			this.uiButtonPrintBatch.PressedBackground.Gradient = new global::Resco.Drawing.GradientColor(global::System.Drawing.Color.Silver, global::System.Drawing.Color.Gray, global::System.Drawing.Color.Gray, global::System.Drawing.Color.FromArgb(64, 64, 64), 50, 50, global::Resco.Drawing.FillDirection.Vertical);
			this.uiButtonPrintBatch.TabIndex = 1;
			this.uiButtonPrintBatch.Text = "Print Batch";
			this.uiButtonPrintBatch.TextImageRelation = global::Resco.UIElements.TextImageRelation.ImageAboveText;
			this.uiButtonPrintBatch.Click += new global::Resco.UIElements.UIMouseEventHandler(this.uiButtonPrintBatch_Click);
			// 
			// uiButtonUseFirst
			// 
			this.uiButtonUseFirst.Font = new global::System.Drawing.Font("Tahoma", 12F, global::System.Drawing.FontStyle.Regular);
			this.uiButtonUseFirst.ForeColor = global::System.Drawing.SystemColors.ControlText;
			this.uiButtonUseFirst.ImageTransparentColor = global::System.Drawing.Color.Fuchsia;
			this.uiButtonUseFirst.IsFocusable = false;
			this.uiButtonUseFirst.Layout = new global::Resco.UIElements.ElementLayout(global::Resco.UIElements.HAlignment.Near, global::Resco.UIElements.VAlignment.Top, 90, 145, 0, 0, 100, 80);
			this.uiButtonUseFirst.Name = "uiButtonUseFirst";
			this.uiButtonUseFirst.PressedBackground.Gradient = new global::Resco.Drawing.GradientColor(global::System.Drawing.Color.Silver, global::System.Drawing.Color.Gray, global::System.Drawing.Color.Gray, global::System.Drawing.Color.FromArgb(64, 64, 64), 50, 50, global::Resco.Drawing.FillDirection.Vertical);
			this.uiButtonUseFirst.TabIndex = 1;
			this.uiButtonUseFirst.Text = "Use First";
			this.uiButtonUseFirst.TextImageRelation = global::Resco.UIElements.TextImageRelation.ImageAboveText;
			this.uiButtonUseFirst.Click += new global::Resco.UIElements.UIMouseEventHandler(this.uiButtonUseFirst_Click);
			// 
			// uiButtonViewTimers
			// 
			this.uiButtonViewTimers.Font = new global::System.Drawing.Font("Tahoma", 12F, global::System.Drawing.FontStyle.Regular);
			this.uiButtonViewTimers.ForeColor = global::System.Drawing.SystemColors.ControlText;
			this.uiButtonViewTimers.ImageTransparentColor = global::System.Drawing.Color.Fuchsia;
			this.uiButtonViewTimers.IsFocusable = false;
			this.uiButtonViewTimers.Layout = new global::Resco.UIElements.ElementLayout(global::Resco.UIElements.HAlignment.Near, global::Resco.UIElements.VAlignment.Top, 610, 145, 0, 0, 100, 80);
			this.uiButtonViewTimers.Name = "uiButtonViewTimers";
			this.uiButtonViewTimers.PressedBackground.Gradient = new global::Resco.Drawing.GradientColor(global::System.Drawing.Color.Silver, global::System.Drawing.Color.Gray, global::System.Drawing.Color.Gray, global::System.Drawing.Color.FromArgb(64, 64, 64), 50, 50, global::Resco.Drawing.FillDirection.Vertical);
			this.uiButtonViewTimers.TabIndex = 1;
			this.uiButtonViewTimers.Text = "View Timers";
			this.uiButtonViewTimers.TextImageRelation = global::Resco.UIElements.TextImageRelation.ImageAboveText;
			this.uiButtonViewTimers.Click += new global::Resco.UIElements.UIMouseEventHandler(this.uiButtonViewTimers_Click);
			// 
			// uiButtonVideoTips
			// 
			this.uiButtonVideoTips.Font = new global::System.Drawing.Font("Tahoma", 12F, global::System.Drawing.FontStyle.Regular);
			this.uiButtonVideoTips.ForeColor = global::System.Drawing.SystemColors.ControlText;
			this.uiButtonVideoTips.ImageTransparentColor = global::System.Drawing.Color.Fuchsia;
			this.uiButtonVideoTips.IsFocusable = false;
			this.uiButtonVideoTips.Layout = new global::Resco.UIElements.ElementLayout(global::Resco.UIElements.HAlignment.Near, global::Resco.UIElements.VAlignment.Top, 442, 23, 0, 0, 125, 45);
			this.uiButtonVideoTips.Name = "uiButtonVideoTips";
			this.uiButtonVideoTips.PressedBackground.Gradient = new global::Resco.Drawing.GradientColor(global::System.Drawing.Color.Silver, global::System.Drawing.Color.Gray, global::System.Drawing.Color.Gray, global::System.Drawing.Color.FromArgb(64, 64, 64), 50, 50, global::Resco.Drawing.FillDirection.Vertical);
			this.uiButtonVideoTips.TabIndex = 6;
			this.uiButtonVideoTips.Text = "Video\'s";
			this.uiButtonVideoTips.TextImageRelation = global::Resco.UIElements.TextImageRelation.ImageAboveText;
			this.uiButtonVideoTips.Click += new global::Resco.UIElements.UIMouseEventHandler(this.uiButtonVideoTips_Click);
			// 
			// uiButtonDocumentViewer
			// 
			this.uiButtonDocumentViewer.Font = new global::System.Drawing.Font("Tahoma", 12F, global::System.Drawing.FontStyle.Regular);
			this.uiButtonDocumentViewer.ForeColor = global::System.Drawing.SystemColors.ControlText;
			this.uiButtonDocumentViewer.ImageTransparentColor = global::System.Drawing.Color.Fuchsia;
			this.uiButtonDocumentViewer.IsFocusable = false;
			this.uiButtonDocumentViewer.Layout = new global::Resco.UIElements.ElementLayout(global::Resco.UIElements.HAlignment.Near, global::Resco.UIElements.VAlignment.Top, 551, 255, 0, 0, 100, 80);
			this.uiButtonDocumentViewer.Name = "uiButtonDocumentViewer";
			this.uiButtonDocumentViewer.PressedBackground.Gradient = new global::Resco.Drawing.GradientColor(global::System.Drawing.Color.Silver, global::System.Drawing.Color.Gray, global::System.Drawing.Color.Gray, global::System.Drawing.Color.FromArgb(64, 64, 64), 50, 50, global::Resco.Drawing.FillDirection.Vertical);
			this.uiButtonDocumentViewer.TabIndex = 1;
			this.uiButtonDocumentViewer.Text = "Document Viewer";
			this.uiButtonDocumentViewer.TextImageRelation = global::Resco.UIElements.TextImageRelation.ImageAboveText;
			this.uiButtonDocumentViewer.Click += new global::Resco.UIElements.UIMouseEventHandler(this.uiButtonDocumentViewer_Click);
			// 
			// FormPrintModeTools
			// 
			this.AutoScaleDimensions = new global::System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new global::System.Drawing.Size(800, 480);
			this.ControlBox = false;
			this.Controls.Add(this.uiElementPanelControl1);
			this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FormPrintModeTools";
			this.Load += new global::System.EventHandler(this.FormOptionMenu_Load);
			this.Activated += new global::System.EventHandler(this.FormPrintModeTools_Activated);
			this.uiElementPanelControl1.ResumeElementLayout(false);
			this.ResumeLayout(false);
		}
		private global::Resco.UIElements.Controls.UIElementPanelControl uiElementPanelControl1;
		private global::Resco.UIElements.UIButton uiButtonFeed1;
		private global::Resco.UIElements.UIButton uiButtonAdmin;
		private global::Resco.UIElements.UIButton uiButtonReturn;
		private global::Resco.UIElements.UIButton uiButtonQuickTips;
		private global::Resco.UIElements.UIButton uiButtonFeed2;
		private global::Resco.UIElements.UIButton uiButtonEmployeeLogout;
		private global::Resco.UIElements.UIButton uiButtonPrintBatch;
		private global::Resco.UIElements.UIButton uiButtonUseFirst;
		private global::Resco.UIElements.UIButton uiButtonViewTimers;
		private global::Resco.UIElements.UIButton uiButtonVideoTips;
		private global::Resco.UIElements.UIButton uiButtonDocumentViewer;
	}
}
