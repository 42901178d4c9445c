/*
 * Drives one printer operation from a timer so the screen can show progress and still respond to
 * Cancel. Load picks the printer, sets the labels, and starts the timer. Each tick runs one
 * printer call. A print job keeps ticking until PrintQuantity labels succeed, while every other
 * operation closes after its one call. A non-zero result stops the timer and asks the user to
 * retry or cancel.
 */
using System;
using System.Windows.Forms;
using Resco.UIElements;
using Resco.UIElements.Controls;
using Resco.Controls.MessageBox;
using NetAPI;

namespace LandeLio
{
	/// <summary>
	/// Runs one operation on a printer (a print job, a feed, a supply calibration or a test pattern),
	/// shows its progress and closes when it is done. Cancel stops the job and sets PrintCancelled;
	/// a printer error asks to retry or cancel.
	/// </summary>
	public class FormPrint : Form
	{
		public enum Operation { PrintJob, Feed, Calibrate, DiagGrayScale, DiagCheckerboard }

		private System.ComponentModel.IContainer components = null;
		private UIElementPanelControl uiElementPanelControl1;
		private UILabel uiLabelPrinter;
		private UILabel uiLabelJobName;
		private UILabel uiLabelStatus;
		private UIProgressBar uiProgressBarPrint;
		private UIButton uiButtonCancel;
		private System.Windows.Forms.Timer timerPrint;

		// 1 = left (apiPrinter1), 2 = right (apiPrinter2)
		public int Printer { get; set; }
		public Operation PrintOperation { get; set; }
		public int PrintQuantity { get; set; }
		// Name of a label format registered with SaveLNT
		public string Format { get; set; }
		// One string per print field, in order
		public string[] PrintData { get; set; }
		public string JobName { get; set; }
		// Labels of the batch printed before this job, and the batch total
		public int InitialBatchQuantity { get; set; }
		public int TotalBatchQuantity { get; set; }
		public bool PrintCancelled { get; private set; }
		public bool UseManagerBackgroundGradient { get; set; }

		/// <summary>
		/// Set in Load. Any Printer value other than 2 selects apiPrinter1.
		/// </summary>
		private PrinterAPI printer;
		/// <summary>
		/// Labels of this job printed successfully. A failed print does not count, so a retry
		/// prints the same label again.
		/// </summary>
		private int printed;

		public FormPrint()
		{
			InitializeComponent();
			FMStyle.Init(uiButtonCancel);
			FMStyle.Init(uiProgressBarPrint);
			uiButtonCancel.Text = LS.Get(LS.Str.CancelPrint);
			Printer = 1;
			PrintQuantity = 1;
			JobName = string.Empty;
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
			this.components = new System.ComponentModel.Container();
			this.uiElementPanelControl1 = new UIElementPanelControl();
			this.uiLabelPrinter = new UILabel();
			this.uiLabelJobName = new UILabel();
			this.uiLabelStatus = new UILabel();
			this.uiProgressBarPrint = new UIProgressBar();
			this.uiButtonCancel = new UIButton();
			this.timerPrint = new System.Windows.Forms.Timer(this.components);
			this.uiElementPanelControl1.SuspendElementLayout();
			this.SuspendLayout();
			// 
			// uiElementPanelControl1
			// 
			this.uiElementPanelControl1.Children.Add(this.uiLabelPrinter);
			this.uiElementPanelControl1.Children.Add(this.uiLabelJobName);
			this.uiElementPanelControl1.Children.Add(this.uiLabelStatus);
			this.uiElementPanelControl1.Children.Add(this.uiProgressBarPrint);
			this.uiElementPanelControl1.Children.Add(this.uiButtonCancel);
			this.uiElementPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uiElementPanelControl1.Name = "uiElementPanelControl1";
			this.uiElementPanelControl1.Size = new System.Drawing.Size(800, 480);
			// 
			// uiLabelPrinter
			// 
			this.uiLabelPrinter.AutoSize = false;
			this.uiLabelPrinter.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
			this.uiLabelPrinter.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 30, 15, 0, 0, 740, 29);
			this.uiLabelPrinter.Name = "uiLabelPrinter";
			this.uiLabelPrinter.TextAlignment = Resco.Drawing.Alignment.Left;
			// 
			// uiLabelJobName
			// 
			this.uiLabelJobName.AutoSize = false;
			this.uiLabelJobName.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
			this.uiLabelJobName.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 100, 110, 0, 0, 600, 35);
			this.uiLabelJobName.Name = "uiLabelJobName";
			this.uiLabelJobName.TextAlignment = Resco.Drawing.Alignment.MiddleCenter;
			// 
			// uiLabelStatus
			// 
			this.uiLabelStatus.AutoSize = false;
			this.uiLabelStatus.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
			this.uiLabelStatus.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 100, 155, 0, 0, 600, 35);
			this.uiLabelStatus.Name = "uiLabelStatus";
			this.uiLabelStatus.TextAlignment = Resco.Drawing.Alignment.MiddleCenter;
			// 
			// uiProgressBarPrint
			// 
			this.uiProgressBarPrint.BackColor = System.Drawing.Color.White;
			this.uiProgressBarPrint.BarPadding = new Thickness(3, 6, 3, 6);
			this.uiProgressBarPrint.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.uiProgressBarPrint.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 150, 205, 0, 0, 500, 45);
			this.uiProgressBarPrint.Name = "uiProgressBarPrint";
			this.uiProgressBarPrint.ProgressFill.BackColor = System.Drawing.Color.CornflowerBlue;
			this.uiProgressBarPrint.ProgressFill.BorderColor = System.Drawing.Color.MediumBlue;
			this.uiProgressBarPrint.TextFormat = "{0:P0}";
			// 
			// uiButtonCancel
			// 
			this.uiButtonCancel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.uiButtonCancel.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 325, 300, 0, 0, 150, 60);
			this.uiButtonCancel.Name = "uiButtonCancel";
			this.uiButtonCancel.Text = "Cancel Print";
			this.uiButtonCancel.Click += new UIMouseEventHandler(this.uiButtonCancel_Click);
			// 
			// timerPrint
			// 
			this.timerPrint.Interval = 250;
			this.timerPrint.Tick += new System.EventHandler(this.timerPrint_Tick);
			// 
			// FormPrint
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(800, 480);
			this.ControlBox = false;
			this.Controls.Add(this.uiElementPanelControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FormPrint";
			this.Text = "FormPrint";
			this.Load += new System.EventHandler(this.FormPrint_Load);
			this.uiElementPanelControl1.ResumeElementLayout(false);
			this.ResumeLayout(false);
		}

		private void FormPrint_Load(object sender, EventArgs e)
		{
			// Applied here so a caller can set UseManagerBackgroundGradient before showing the form.
			FMStyle.Init(uiElementPanelControl1, UseManagerBackgroundGradient ? FMStyle.FMBackground.Manager : FMStyle.FMBackground.Operator);
			printer = (Printer == 2) ? FormMain.apiPrinter2 : FormMain.apiPrinter1;

			// The printer name is shown only on a dual-printer device.
			if (FormMain.PrinterCount == FormMain.PrinterType.DualPrinter) {
				uiLabelPrinter.Text = LS.Get((Printer == 2) ? LS.Str.RightPrinter : LS.Str.LeftPrinter);
			}
			uiLabelJobName.Text = JobName;
			uiProgressBarPrint.Visible = (PrintOperation == Operation.PrintJob);

			switch (PrintOperation) {
				case Operation.PrintJob:
					// A job outside a batch has TotalBatchQuantity 0, so Max(0, 3) = 3 gives
					// "printing 3 labels".
					int total = Math.Max(TotalBatchQuantity, PrintQuantity);
					uiLabelStatus.Text = (total == 1) ? LS.Get(LS.Str.Printing1Label) : string.Format(LS.Get(LS.Str.PrintingNLabels), total);
					ShowProgress();
					break;
				case Operation.Feed:
					uiLabelStatus.Text = LS.Get(LS.Str.Feeding);
					break;
				case Operation.Calibrate:
					uiLabelStatus.Text = LS.Get(LS.Str.CalibratingSupply);
					break;
				default:
					uiLabelStatus.Text = LS.Get(LS.Str.Printing1Label);
					break;
			}
			// The first operation runs on the first tick, about 250 ms later.
			timerPrint.Enabled = true;
		}

		// One label, feed, calibration or pattern a tick, so the screen shows progress and takes a Cancel.
		private void timerPrint_Tick(object sender, EventArgs e)
		{
			int result;
			switch (PrintOperation) {
				case Operation.PrintJob:
					result = printer.Print(Format, PrintData);
					if (result == 0)
						printed++;
					break;
				case Operation.Feed:
					result = printer.Feed();
					break;
				case Operation.Calibrate:
					result = printer.CalibrateSupply();
					break;
				case Operation.DiagGrayScale:
					result = printer.PrintTestPattern(PrinterAPI.TestPattern.GrayScale);
					break;
				default:
					result = printer.PrintTestPattern(PrinterAPI.TestPattern.Checkerboard);
					break;
			}

			// Only a successful print with labels still to go keeps the timer running. For
			// example, with PrintQuantity 3 and printed 3 it falls through and closes.
			if (result == 0 && PrintOperation == Operation.PrintJob && printed < PrintQuantity) {
				ShowProgress();
				return;
			}

			timerPrint.Enabled = false;
			if (result != 0) {
				// Retry goes on with the same label; Cancel Print stops as the Cancel button does.
				string[] buttons = { LS.Get(LS.Str.Retry), LS.Get(LS.Str.CancelPrint) };
				// The non-zero result is shown as the error number.
				if (MessageBoxEx.ShowYesCancel(string.Format("{0} {1}", LS.Get(LS.Str.Error), result), true, buttons)) {
					timerPrint.Enabled = true;
					return;
				}
				PrintCancelled = true;
			}
			Close();
		}

		private void ShowProgress()
		{
			int total = Math.Max(TotalBatchQuantity, PrintQuantity);
			// For example, InitialBatchQuantity 40, printed 5 and a total of 100 give (40 + 5) *
			// 100 / 100 = 45. Max(total, 1) keeps the divisor at least 1 when both quantities are
			// 0.
			uiProgressBarPrint.Value = (InitialBatchQuantity + printed) * 100 / Math.Max(total, 1);
		}

		private void uiButtonCancel_Click(object sender, UIMouseEventArgs e)
		{
			// The timer is stopped first so that no further tick sends another operation after
			// Cancel.
			timerPrint.Enabled = false;
			PrintCancelled = true;
			Close();
		}
	}
}
