/*
 * Shows a minus, value and plus row for each of four settings per printer and stores every step at
 * once. X position, Y position and contrast go to that column's printer API object, and the format
 * number goes to this form's formatNumber array. AddSettingControls builds the rows and tags each
 * spin button with its flat index. Every handler maps that index back to a printer with index /
 * settingCount and to a setting with index % settingCount. Load hides the right column when there
 * is one printer, and a test print builds one label of the column's format and hands it to
 * FormPrint.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Resco.UIElements;
using Resco.UIElements.Controls;
using Resco.Controls.MessageBox;
using NetAPI;

namespace LandeLio
{
	/// <summary>
	/// Print settings: for each printer (Left and Right when there are two) the X and Y print
	/// position and the contrast, kept by the printer, and a format number for a test print.
	/// Each step is stored at once.
	/// </summary>
	public class FormPrintSettings : Form
	{
		private const int settingCount = 4;                 // X position, Y position, contrast, format number
		/// <summary>
		/// Inclusive limits for each setting, indexed by index % settingCount; a step that would
		/// leave the range is dropped, not clamped.
		/// </summary>
		private static readonly int[] minValue = { -50, -50, -10, 1 };
		private static readonly int[] maxValue = { 50, 50, 10, 99 };

		private System.ComponentModel.IContainer components = null;
		private UIElementPanelControl uiElementPanelControl1;
		private UILabel uiLabelFormHeader;
		private UILabel uiLabelXPrintPosition;
		private UILabel uiLabelYPrintPosition;
		private UILabel uiLabelContrast;
		private UILabel uiLabelFormat;
		private UILabel uiLabelLeft;
		private UILabel uiLabelRight;
		private UIButton uiButtonTestPrintLeft;
		private UIButton uiButtonTestPrintRight;
		private UIButton uiButtonReturn;

		// One row of minus, value and plus for each printer and setting, at [printer * settingCount + setting]
		private UISpinButton[] spinMinus = new UISpinButton[2 * settingCount];
		private UILabel[] values = new UILabel[2 * settingCount];
		private UISpinButton[] spinPlus = new UISpinButton[2 * settingCount];
		/// <summary>
		/// Format number for each printer, kept only in this form, so it starts at 1 each time the
		/// form is created and is never written to a printer object.
		/// </summary>
		private int[] formatNumber = { 1, 1 };

		public FormPrintSettings()
		{
			InitializeComponent();
			// Must follow InitializeComponent, because it adds children to uiElementPanelControl1,
			// which InitializeComponent creates.
			AddSettingControls();
			FMStyle.Init(uiElementPanelControl1);
			FMStyle.Init(uiButtonTestPrintLeft);
			FMStyle.Init(uiButtonTestPrintRight);
			FMStyle.Init(uiButtonReturn);

			uiLabelFormHeader.Text = LS.Get(LS.Str.PrintSettings);
			uiLabelXPrintPosition.Text = LS.Get(LS.Str.XPrintPosition);
			uiLabelYPrintPosition.Text = LS.Get(LS.Str.YPrintPosition);
			uiLabelContrast.Text = LS.Get(LS.Str.Contrast);
			uiLabelFormat.Text = LS.Get(LS.Str.Format);
			uiLabelLeft.Text = LS.Get(LS.Str.Left);
			uiLabelRight.Text = LS.Get(LS.Str.Right);
			uiButtonTestPrintLeft.Text = LS.Get(LS.Str.TestPrint);
			uiButtonTestPrintRight.Text = LS.Get(LS.Str.TestPrint);
			uiButtonReturn.Text = LS.Get(LS.Str.Return);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.uiElementPanelControl1 = new UIElementPanelControl();
			this.uiLabelFormHeader = new UILabel();
			this.uiLabelXPrintPosition = new UILabel();
			this.uiLabelYPrintPosition = new UILabel();
			this.uiLabelContrast = new UILabel();
			this.uiLabelFormat = new UILabel();
			this.uiLabelLeft = new UILabel();
			this.uiLabelRight = new UILabel();
			this.uiButtonTestPrintLeft = new UIButton();
			this.uiButtonTestPrintRight = new UIButton();
			this.uiButtonReturn = new UIButton();
			this.uiElementPanelControl1.SuspendElementLayout();
			this.SuspendLayout();
			// 
			// uiElementPanelControl1
			// 
			this.uiElementPanelControl1.Children.Add(this.uiLabelFormHeader);
			this.uiElementPanelControl1.Children.Add(this.uiLabelXPrintPosition);
			this.uiElementPanelControl1.Children.Add(this.uiLabelYPrintPosition);
			this.uiElementPanelControl1.Children.Add(this.uiLabelContrast);
			this.uiElementPanelControl1.Children.Add(this.uiLabelFormat);
			this.uiElementPanelControl1.Children.Add(this.uiLabelLeft);
			this.uiElementPanelControl1.Children.Add(this.uiLabelRight);
			this.uiElementPanelControl1.Children.Add(this.uiButtonTestPrintLeft);
			this.uiElementPanelControl1.Children.Add(this.uiButtonTestPrintRight);
			this.uiElementPanelControl1.Children.Add(this.uiButtonReturn);
			this.uiElementPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uiElementPanelControl1.Name = "uiElementPanelControl1";
			this.uiElementPanelControl1.Size = new System.Drawing.Size(800, 480);
			// 
			// uiLabelFormHeader
			// 
			this.uiLabelFormHeader.AutoSize = false;
			this.uiLabelFormHeader.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
			this.uiLabelFormHeader.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 30, 15, 0, 0, 566, 29);
			this.uiLabelFormHeader.Name = "uiLabelFormHeader";
			this.uiLabelFormHeader.Text = "Print Settings";
			this.uiLabelFormHeader.TextAlignment = Resco.Drawing.Alignment.Left;
			// 
			// uiLabelXPrintPosition
			// 
			this.uiLabelXPrintPosition.AutoSize = false;
			this.uiLabelXPrintPosition.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.uiLabelXPrintPosition.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 30, 100, 0, 0, 250, 45);
			this.uiLabelXPrintPosition.Name = "uiLabelXPrintPosition";
			this.uiLabelXPrintPosition.Text = "X Print Position";
			this.uiLabelXPrintPosition.TextAlignment = Resco.Drawing.Alignment.MiddleLeft;
			// 
			// uiLabelYPrintPosition
			// 
			this.uiLabelYPrintPosition.AutoSize = false;
			this.uiLabelYPrintPosition.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.uiLabelYPrintPosition.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 30, 160, 0, 0, 250, 45);
			this.uiLabelYPrintPosition.Name = "uiLabelYPrintPosition";
			this.uiLabelYPrintPosition.Text = "Y Print Position";
			this.uiLabelYPrintPosition.TextAlignment = Resco.Drawing.Alignment.MiddleLeft;
			// 
			// uiLabelContrast
			// 
			this.uiLabelContrast.AutoSize = false;
			this.uiLabelContrast.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.uiLabelContrast.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 30, 220, 0, 0, 250, 45);
			this.uiLabelContrast.Name = "uiLabelContrast";
			this.uiLabelContrast.Text = "Contrast";
			this.uiLabelContrast.TextAlignment = Resco.Drawing.Alignment.MiddleLeft;
			// 
			// uiLabelFormat
			// 
			this.uiLabelFormat.AutoSize = false;
			this.uiLabelFormat.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.uiLabelFormat.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 30, 280, 0, 0, 250, 45);
			this.uiLabelFormat.Name = "uiLabelFormat";
			this.uiLabelFormat.Text = "Format";
			this.uiLabelFormat.TextAlignment = Resco.Drawing.Alignment.MiddleLeft;
			// 
			// uiLabelLeft
			// 
			this.uiLabelLeft.AutoSize = false;
			this.uiLabelLeft.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.uiLabelLeft.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 300, 60, 0, 0, 180, 30);
			this.uiLabelLeft.Name = "uiLabelLeft";
			this.uiLabelLeft.Text = "Left";
			this.uiLabelLeft.TextAlignment = Resco.Drawing.Alignment.MiddleCenter;
			// 
			// uiLabelRight
			// 
			this.uiLabelRight.AutoSize = false;
			this.uiLabelRight.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.uiLabelRight.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 540, 60, 0, 0, 180, 30);
			this.uiLabelRight.Name = "uiLabelRight";
			this.uiLabelRight.Text = "Right";
			this.uiLabelRight.TextAlignment = Resco.Drawing.Alignment.MiddleCenter;
			// 
			// uiButtonTestPrintLeft
			// 
			this.uiButtonTestPrintLeft.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.uiButtonTestPrintLeft.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 300, 340, 0, 0, 180, 45);
			this.uiButtonTestPrintLeft.Name = "uiButtonTestPrintLeft";
			this.uiButtonTestPrintLeft.Tag = 0;
			this.uiButtonTestPrintLeft.Text = "Test Print";
			this.uiButtonTestPrintLeft.Click += new UIMouseEventHandler(this.uiButtonTestPrint_Click);
			// 
			// uiButtonTestPrintRight
			// 
			this.uiButtonTestPrintRight.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.uiButtonTestPrintRight.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 540, 340, 0, 0, 180, 45);
			this.uiButtonTestPrintRight.Name = "uiButtonTestPrintRight";
			this.uiButtonTestPrintRight.Tag = 1;
			this.uiButtonTestPrintRight.Text = "Test Print";
			this.uiButtonTestPrintRight.Click += new UIMouseEventHandler(this.uiButtonTestPrint_Click);
			// 
			// uiButtonReturn
			// 
			this.uiButtonReturn.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.uiButtonReturn.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 337, 412, 0, 0, 125, 45);
			this.uiButtonReturn.Name = "uiButtonReturn";
			this.uiButtonReturn.Text = "Return";
			this.uiButtonReturn.Click += new UIMouseEventHandler(this.uiButtonReturn_Click);
			// 
			// FormPrintSettings
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(800, 480);
			this.ControlBox = false;
			this.Controls.Add(this.uiElementPanelControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FormPrintSettings";
			this.Text = "FormPrintSettings";
			this.Load += new System.EventHandler(this.FormPrintSettings_Load);
			this.uiElementPanelControl1.ResumeElementLayout(false);
			this.ResumeLayout(false);
		}

		// The minus, value and plus of each setting, in a column for each printer
		private void AddSettingControls()
		{
			for (int i = 0; i < spinMinus.Length; i++) {
				// Column from the printer, row from the setting: index 6 gives x = 300 + 1*240 =
				// 540 and y = 100 + 2*60 = 220, the right printer's contrast row, level with
				// uiLabelContrast.
				int x = 300 + (i / settingCount) * 240;
				int y = 100 + (i % settingCount) * 60;

				spinMinus[i] = new UISpinButton();
				spinMinus[i].AdornmentSize = 14;
				spinMinus[i].AdornmentType = AdornmentType.ArrowLeft;
				spinMinus[i].Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, x, y, 0, 0, 45, 45);
				// This flat index is what the spin handlers pass to StepSetting.
				spinMinus[i].Tag = i;
				spinMinus[i].SpinChanged += new UISpinChangedEventHandler(this.uiSpinButtonMinus_SpinChanged);
				FMStyle.Init(spinMinus[i]);
				spinMinus[i].RoundedCornerStyles = Resco.Drawing.RoundedCornerStyles.Left;

				values[i] = new UILabel();
				values[i].AutoSize = false;
				values[i].Font = new Font("Tahoma", 14F, FontStyle.Regular);
				// The 90-wide value label sits between the 45-wide buttons: minus at x, value at
				// x+45, plus at x+135.
				values[i].Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, x + 45, y, 0, 0, 90, 45);
				values[i].TextAlignment = Resco.Drawing.Alignment.MiddleCenter;
				FMStyle.InitSpinLabel(values[i]);

				spinPlus[i] = new UISpinButton();
				spinPlus[i].AdornmentSize = 14;
				spinPlus[i].Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, x + 135, y, 0, 0, 45, 45);
				spinPlus[i].Tag = i;
				spinPlus[i].SpinChanged += new UISpinChangedEventHandler(this.uiSpinButtonPlus_SpinChanged);
				FMStyle.Init(spinPlus[i]);
				spinPlus[i].RoundedCornerStyles = Resco.Drawing.RoundedCornerStyles.Right;

				uiElementPanelControl1.Children.Add(spinMinus[i]);
				uiElementPanelControl1.Children.Add(values[i]);
				uiElementPanelControl1.Children.Add(spinPlus[i]);
			}
		}

		private void FormPrintSettings_Load(object sender, EventArgs e)
		{
			// With one printer only the left column shows, without its heading.
			bool dual = (FormMain.PrinterCount == FormMain.PrinterType.DualPrinter);
			uiLabelLeft.Visible = dual;
			uiLabelRight.Visible = dual;
			uiButtonTestPrintRight.Visible = dual;
			for (int i = 0; i < values.Length; i++) {
				// Indices below settingCount are the left printer, so with one printer only rows 0
				// to 3 show; the text of every row is filled either way.
				spinMinus[i].Visible = values[i].Visible = spinPlus[i].Visible = (dual || i < settingCount);
				values[i].Text = GetSetting(i).ToString();
			}
		}

		private PrinterAPI PrinterOf(int index)
		{
			// Indices 0 to 3 use apiPrinter1 and 4 to 7 use apiPrinter2.
			return (index < settingCount) ? FormMain.apiPrinter1 : FormMain.apiPrinter2;
		}

		private int GetSetting(int index)
		{
			// Setting 3 is read from formatNumber for that column rather than from the printer.
			switch (index % settingCount) {
				case 0: return PrinterOf(index).XPosition;
				case 1: return PrinterOf(index).YPosition;
				case 2: return PrinterOf(index).Contrast;
				default: return formatNumber[index / settingCount];
			}
		}

		private void StepSetting(int index, int step)
		{
			int value = GetSetting(index) + step;
			// An out-of-range step returns without touching the setting or its label; for example,
			// X at 50 plus one gives 51, which is above 50, so nothing changes.
			if (value < minValue[index % settingCount] || value > maxValue[index % settingCount]) {
				return;
			}
			switch (index % settingCount) {
				case 0: PrinterOf(index).XPosition = value; break;
				case 1: PrinterOf(index).YPosition = value; break;
				case 2: PrinterOf(index).Contrast = value; break;
				default: formatNumber[index / settingCount] = value; break;
			}
			// The label is set only after the store is written, so it shows the value that was
			// set.
			values[index].Text = value.ToString();
		}

		private void uiSpinButtonMinus_SpinChanged(object sender, UISpinChangedEventArgs e)
		{
			StepSetting((int)((UISpinButton)sender).Tag, -1);
		}

		private void uiSpinButtonPlus_SpinChanged(object sender, UISpinChangedEventArgs e)
		{
			StepSetting((int)((UISpinButton)sender).Tag, 1);
		}

		// Prints one label of the chosen format on that printer; each field shows its constant or
		// language text, or the name of its product field or system variable.
		private void uiButtonTestPrint_Click(object sender, UIMouseEventArgs e)
		{
			// Tag 0 or 1, set in InitializeComponent, selects the printer column and its format
			// number.
			int printer = (int)((UIButton)sender).Tag;
			Format fmt = FormMain.formats.GetFormat(formatNumber[printer]);
			// A format number that GetFormat does not resolve shows a message and prints nothing.
			if (fmt == null) {
				MessageBoxEx.Show(LS.Get(LS.Str.InvalidFormatNumber));
				return;
			}

			string[] data = new string[fmt.PrintFieldCount];
			// Builds one data string per print field, in field order; an unknown data source gets
			// an empty string.
			for (int i = 0; i < fmt.PrintFieldCount; i++) {
				PrintField fld = fmt.GetPrintField(i);
				switch (fld.DataSource) {
					case PrintField.DataSourceType.ConstantString: data[i] = fld.ConstantString; break;
					case PrintField.DataSourceType.LocalizedString: data[i] = fld.LocalizedString; break;
					case PrintField.DataSourceType.ProductData: data[i] = fld.PDField; break;
					case PrintField.DataSourceType.SystemVariable: data[i] = fld.SVField.ToString(); break;
					default: data[i] = string.Empty; break;
				}
			}

			FormPrint formPrint = new FormPrint();
			// FormPrint is given a 1-based printer number, so column 0 becomes printer 1.
			formPrint.Printer = printer + 1;
			formPrint.PrintOperation = FormPrint.Operation.PrintJob;
			formPrint.UseManagerBackgroundGradient = true;
			formPrint.PrintQuantity = 1;
			formPrint.Format = fmt.FormatName;
			formPrint.PrintData = data;
			// Runs modally; the dialog is disposed once it closes.
			formPrint.ShowDialog();
			formPrint.Dispose();
		}

		private void uiButtonReturn_Click(object sender, UIMouseEventArgs e)
		{
			this.Close();
		}
	}
}
