/*
 * Prints "use first" labels. The quantity dialog caps the count at 200 and, unless only one
 * printer is configured, also asks for a printer and saves that choice. A format is then chosen,
 * by the word count of the use_first field when several formats exist. Each print field is filled
 * from a constant, a localized string or a variable, such as the employee ID, the current time or
 * a word of use_first, and the filled values go to the print form.
 */
using System;
using System.Windows.Forms;
namespace LandeLio {
	public static class Print {
		public static void UseFirst() {
			FormPrintQuantity dlg = new FormPrintQuantity();
			dlg.MaxQuantity = 200;
			if(FormMain.PrinterCount == FormMain.PrinterType.SinglePrinter) {
				dlg.UserSelectsPrinter = false;
			} else {
				dlg.UserSelectsPrinter = true;
				dlg.UserSelectedPrinter = UserSettings.UseFirstPrinter;
			}
			dlg.ShowDialog();
			// Quantity and result are read here, before the dialog is disposed below.
			int quantity = (int)dlg.Quantity;
			// The printer choice is saved only on OK, so cancelling leaves the stored printer
			// unchanged.
			if(dlg.DialogResult == DialogResult.OK && dlg.UserSelectsPrinter) {
				UserSettings.UseFirstPrinter = dlg.UserSelectedPrinter;
				UserSettings.WriteChanges();
			}
			DialogResult dr = dlg.DialogResult;
			dlg.Dispose();
			if(dr == DialogResult.Cancel) {
				return;
			}
			// A zero quantity prints one label.
			if(quantity == 0) quantity = 1;
			
			int printer = 1;
			if(FormMain.PrinterCount == FormMain.PrinterType.DualPrinter) {
				printer = UserSettings.UseFirstPrinter;    // returns 1 or 2
			} 
			
			int formatNo = 1;
			if(FormMain.formats.UseFirstCount > 1) {
				// Get the use_first data
				// Use the number of "words" in the use_first data to determine which
				// use_first format to print
				string uf = FormMain.pd.GetUseFirstField("use_first");
				// Trimming makes an all-blank field count as zero words. Split(' ') keeps empty
				// entries, so "A  B" with two spaces counts 3 words.
				uf = uf.Trim();
				int word_count = 0;
				if (uf.Length > 0) {
					string[] ufwords = uf.Split(' ');
					word_count = ufwords.Length;
				}
				formatNo = FormMain.formats.GetUseFirstFormatNo(word_count);
			} 
			Format format = FormMain.formats.GetUseFirstFormat(formatNo);
			// If no format has this number, an error naming it is shown and nothing prints.
			if(format == null) {
				Resco.Controls.MessageBox.MessageBoxEx.Show(String.Format(LS.Get(LS.Str.ErrorInvalidFormat), formatNo));
				return;
			}
			// Entry i holds the value for print field i, keeping field order.
			string[] PrintData = new string[format.PrintFieldCount];
			for(int i=0; i < format.PrintFieldCount; i++) {
				PrintField pf = format.GetPrintField(i);
				PrintData[i] = GetUseFirstPrintData(pf);
			}
			PrintJob(format.FormatName, printer, quantity, PrintData);
		}

		private static string GetUseFirstPrintData(PrintField fld) {
			switch(fld.DataSource) {
				case PrintField.DataSourceType.ConstantString:
					return fld.ConstantString;
				case PrintField.DataSourceType.LocalizedString:
					return fld.LocalizedString;
				case PrintField.DataSourceType.UseFirstVariable:
					return GetUseFirstVariable(fld);
				default:
					return String.Empty;
			}
		}

		private static string GetUseFirstVariable(PrintField fld) {
			switch(fld.UVField) {
				case PrintField.UVFieldType.EmployeeID:
					return FormMain.EmployeeID;
				case PrintField.UVFieldType.CurrentDateAndTime:
					return Seltara.TimeAPI.Now.ToString(UserSettings.DateTimeFormatString(UserSettings.TFSMode.WithoutSeconds));
				case PrintField.UVFieldType.FMUseFirstWord1:
					return GetUseFirstWord(1);
				case PrintField.UVFieldType.FMUseFirstWord2:
					return GetUseFirstWord(2);
				case PrintField.UVFieldType.FMUseFirstWord3:
					return GetUseFirstWord(3);
				case PrintField.UVFieldType.FMUseFirstWord4:
					return GetUseFirstWord(4);
				default:
					return String.Empty;
			}
		}

		/// <summary>
		/// Words come from the untrimmed value, so a leading space makes word 1 empty. For "AB CD",
		/// word 2 is "CD" and word 3 is empty.
		/// </summary>
		private static string GetUseFirstWord(int wordNumber) {
			if(wordNumber < 1 || wordNumber > 4) {
				return String.Empty;
			}
			string uf = FormMain.pd.GetUseFirstField("use_first");
			string[] ufwords = uf.Split(' ');
			if(ufwords.Length >= wordNumber) {
				return ufwords[wordNumber-1];
			}
			return String.Empty;
		}

		/// <summary>
		/// The print form runs modally and is disposed once it closes.
		/// </summary>
		private static void PrintJob(string format, int printer, int quantity, string[] printData) {
			FormPrint p = new FormPrint();
			p.Printer = printer;
			p.PrintOperation = FormPrint.Operation.PrintJob;
			p.PrintQuantity = quantity;
			p.Format = format;
			p.PrintData = printData;
			p.ShowDialog();
			p.Dispose();
		}
	}
}
