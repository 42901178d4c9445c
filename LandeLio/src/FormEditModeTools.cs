/*
 * Shows an edit-mode menu with three buttons. Continue closes the dialog, and Save and Exit first
 * calls FormMain.ModeUponReturn with print mode and then closes. A third "use first" button opens
 * FormEditUseFirst on FormMain.pd. Both closing buttons return DialogResult.OK, so only the mode
 * request tells them apart.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Resco.UIElements.Controls;

namespace LandeLio
{
	public class FormEditModeTools : Form
	{
		private IContainer components;

		private UIElementPanelControl uiElementPanelControl1;

		private Resco.UIElements.UIButton uiButtonExit;

		private Resco.UIElements.UILabel uiLabelFormHeader;

		private Resco.UIElements.UIButton uiButtonContinue;

		private Resco.UIElements.UIButton uiButtonUseFirst;

		public FormEditModeTools()
		{
			InitializeComponent();

			FMStyle.Init(uiElementPanelControl1);
			FMStyle.Init(uiButtonUseFirst);
			FMStyle.Init(uiButtonContinue);
			FMStyle.Init(uiButtonExit);

			uiLabelFormHeader.Text = LS.Get(LS.Str.EditProductData);
			
			uiButtonContinue.Text = LS.Get(LS.Str.ContinueEditing);
			uiButtonExit.Text = LS.Get(LS.Str.SaveAndExit);
			LoadUseFirstButtonDescription();
			// The use-first button is hidden with 5 or fewer categories or when
			// CustomConfig.EditUseFirst is off; the other two buttons then move left to fill its
			// place.
			if (FormMain.pd.CategoryCount <= 5 || !CustomConfig.EditUseFirst)
			{
				uiButtonUseFirst.Visible = false;
				uiButtonContinue.Location = new Point(200 + 1, 181 + 1);
				uiButtonExit.Location = new Point(433 + 1, 181 + 1);
			}
		}

		private void uiButtonContinue_Click(object sender, Resco.UIElements.UIMouseEventArgs e)
		{
			DialogResult = DialogResult.OK;
			Close();
		}

		private void uiButtonExit_Click(object sender, Resco.UIElements.UIMouseEventArgs e)
		{
			FormMain.ModeUponReturn(FormMain.MainFormMode.PrintMode);
			DialogResult = DialogResult.OK;
			Close();
		}

		private void uiButtonUseFirst_Click(object sender, Resco.UIElements.UIMouseEventArgs e)
		{
			FormEditUseFirst _Form;

			_Form = new FormEditUseFirst();
			_Form.ProdData = FormMain.pd;
			_Form.ShowDialog();
			bool recordChanged = _Form.RecordChanged;
			bool altNameChanged = _Form.AlternateNameChanged;
			_Form.Dispose();
			// The label is re-read only when the dialog reports a record or alternate-name change.
			if (recordChanged || altNameChanged)
			{
				LoadUseFirstButtonDescription();
			}
		}

		private void LoadUseFirstButtonDescription()
		{
			// The label text comes from the product data's use-first record, in the operator's
			// current language.
			if (FormMain.OperatorLanguage == FormMain.OpLang.Primary)
			{
				uiButtonUseFirst.Text = FormMain.pd.GetUseFirstField("lang1_btn_name");
			}
			else
			{
				uiButtonUseFirst.Text = FormMain.pd.GetUseFirstField("lang2_btn_name");
			}
		}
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
			this.uiButtonExit = new Resco.UIElements.UIButton();
			this.uiLabelFormHeader = new Resco.UIElements.UILabel();
			this.uiButtonContinue = new Resco.UIElements.UIButton();
			this.uiButtonUseFirst = new Resco.UIElements.UIButton();
			this.uiElementPanelControl1.SuspendElementLayout();
			base.SuspendLayout();
			this.uiElementPanelControl1.Children.Add(this.uiButtonExit);
			this.uiElementPanelControl1.Children.Add(this.uiLabelFormHeader);
			this.uiElementPanelControl1.Children.Add(this.uiButtonContinue);
			this.uiElementPanelControl1.Children.Add(this.uiButtonUseFirst);
			this.uiElementPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uiElementPanelControl1.Name = "uiElementPanelControl1";
			this.uiElementPanelControl1.Size = new System.Drawing.Size(800, 480);
			this.uiButtonExit.Font = new System.Drawing.Font("Tahoma", 12f, System.Drawing.FontStyle.Regular);
			this.uiButtonExit.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 525, 182, 0, 0, 150, 100);
			this.uiButtonExit.Name = "uiButtonExit";
			this.uiButtonExit.TabIndex = 3;
			this.uiButtonExit.Text = "Exit";
			this.uiButtonExit.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonExit_Click);
			this.uiLabelFormHeader.Font = new System.Drawing.Font("Tahoma", 18f, System.Drawing.FontStyle.Regular);
			this.uiLabelFormHeader.ForeColor = System.Drawing.Color.Black;
			this.uiLabelFormHeader.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Center, Resco.UIElements.VAlignment.Top, 10, 15, 0, 0, 186, 29);
			this.uiLabelFormHeader.Name = "uiLabelFormHeader";
			this.uiLabelFormHeader.TabIndex = 11;
			this.uiLabelFormHeader.Text = "Edit Product Data";
			this.uiLabelFormHeader.TextAlignment = Resco.Drawing.Alignment.Left;
			this.uiButtonContinue.Font = new System.Drawing.Font("Tahoma", 12f, System.Drawing.FontStyle.Regular);
			this.uiButtonContinue.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 325, 182, 0, 0, 150, 100);
			this.uiButtonContinue.Name = "uiButtonContinue";
			this.uiButtonContinue.TabIndex = 2;
			this.uiButtonContinue.Text = "Continue";
			this.uiButtonContinue.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonContinue_Click);
			this.uiButtonUseFirst.Font = new System.Drawing.Font("Tahoma", 12f, System.Drawing.FontStyle.Regular);
			this.uiButtonUseFirst.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 125, 182, 0, 0, 150, 100);
			this.uiButtonUseFirst.Name = "uiButtonUseFirst";
			this.uiButtonUseFirst.TabIndex = 2;
			this.uiButtonUseFirst.Text = "Use First";
			this.uiButtonUseFirst.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonUseFirst_Click);
			base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			base.ClientSize = new System.Drawing.Size(800, 480);
			base.ControlBox = false;
			base.Controls.Add(this.uiElementPanelControl1);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			base.Name = "FormEditModeTools";
			this.Text = "FormButtonEditor";
			this.uiElementPanelControl1.ResumeElementLayout(false);
			base.ResumeLayout(false);
		}
	}
}
