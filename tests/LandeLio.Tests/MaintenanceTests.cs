/*
 * Drives the maintenance screen: diagnostic labels, supply and sensor calibration, copying product
 * data to USB, touch calibration and factory reset. Open starts the device and shows the screen,
 * keeping the main form, which the reset test closes. Dispose closes all forms, deletes the NetApi
 * ini that sets the printer count, and recreates the USB folder a test may remove. The reset test
 * runs its Yes branch in a child process, since that branch ends the process.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using LandeLio;
using Xunit;

namespace LandeLio.Tests
{
	public class MaintenanceTests : IDisposable
	{
		const string Usb = "/USB Storage";
		const string CoreLog = "/Windows/coredll.log";
		const string ResetRequest = "/Windows/reset.request";

		FormMain main;

		public void Dispose()
		{
			Ui.CloseAll();
			File.Delete(PrintTests.Clock.NetApiIni);
			Directory.CreateDirectory(Usb);
		}

		FormMaintenance Open()
		{
			main = Device.Start();
			FormMaintenance maintenance = new FormMaintenance();
			maintenance.Show();
			Ui.Pump();
			return maintenance;
		}

		/// <summary>
		/// Counts the literal text in a file, or 0 when the file is missing.
		/// </summary>
		static int Count(string file, string what) { return File.Exists(file) ? Regex.Matches(File.ReadAllText(file), Regex.Escape(what)).Count : 0; }

		[Fact]
		public void MaintenancePrintsDiagnosticLabelsCalibratesAndCopiesProductDataToUsb()
		{
			// Two printers are configured, so the right-printer labels and the right supply
			// calibration print on printer 2.
			File.WriteAllText(PrintTests.Clock.NetApiIni, "PrinterCount=2\n");
			FormMaintenance maintenance = Open();
			int touch = Count(CoreLog, "TouchCalibrate");

			Ui.When<FormDiagnosticLabels>(d => {
				Ui.Tap(d, "uiButtonVersionInfo");
				Ui.Tap(d, "uiButtonRightPrinter");
				Ui.Tap(d, "uiButtonNetworkInfo");
				Ui.Tap(d, "uiButtonGrayScale");
				Ui.Tap(d, "uiButtonCheckerboard");
				Ui.Tap(d, "uiButtonReturn");
			});
			Ui.Tap(maintenance, "uiButtonPrintDiagnosticsLabels");
			Ui.When<FormCalibrateSupply>(c => Ui.Tap(c, "uiButtonCalibrateRightSupply"));
			Ui.Tap(maintenance, "uiButtonCalibrateSupply");
			// The Answer is queued for the sensor result message, before the calibration tap.
			Ui.When<FormCalibrateSensor>(c => { Ui.Answer(); Ui.Tap(c, "uiButtonCalibrateLeftSensor"); });
			Ui.Tap(maintenance, "uiButtonCalibrateSensor");
			// Queued for the copy result message.
			Ui.Answer();
			Ui.Tap(maintenance, "uiButtonCopyToUSB");
			Ui.Tap(maintenance, "uiButtonCalibrateTouchScreen");

			string left = Device.Printed(1), right = Device.Printed(2);
			Assert.Contains("label DiagLabel", left);
			Assert.Contains("\nP/N " + CustomConfig.PartNumber, left);
			Assert.Contains("sensor calibration", left);
			Assert.Contains("\nIP Method: ", right);
			Assert.Contains("gray scale", right);
			Assert.Contains("checkerboard", right);
			Assert.Contains("supply calibration", right);
			Assert.Equal(2, Ui.Messages.Count);
			Assert.Contains(PrintTests.Text.Of("SensorCalibrationSuccessful"), Ui.Messages[0]);
			Assert.Contains(PrintTests.Text.Of("FileSuccessfullyCopiedToUSBDrive"), Ui.Messages[1]);
			Assert.Equal(File.ReadAllBytes(FormMain.ProdDataFile), File.ReadAllBytes(Usb + "/proddata.dat"));
			// Touch calibration adds exactly one call to the core log.
			Assert.Equal(touch + 1, Count(CoreLog, "TouchCalibrate"));
		}

		[Fact]
		public void CopyToUsbSaysWhenThereIsNoProductDataOrNoDrive()
		{
			FormMaintenance maintenance = Open();
			File.Delete(FormMain.ProdDataFile);
			Ui.Answer();
			Ui.Tap(maintenance, "uiButtonCopyToUSB");
			Assert.Contains(PrintTests.Text.Of("NoFileAvailableToCopy"), Ui.Messages[0]);

			// Removing the USB folder makes the copy report no drive.
			Directory.Delete(Usb, true);
			Ui.Answer();
			Ui.Tap(maintenance, "uiButtonCopyToUSB");
			Assert.Contains(PrintTests.Text.Of("USBDriveNotConnected"), Ui.Messages[1]);
			Assert.DoesNotContain(Ui.Messages, m => m.StartsWith("unexpected"));
		}

		[Fact]
		public void FactoryResetAsksFirstThenDeletesTheDataAndRestarts()
		{
			string batch = Device.AppData + "/Lunch.bch";
			// In the child process this branch answers Yes and returns. The parent then checks
			// what the reset left behind.
			if (Device.InChild) {
				// In the child process: the reset ends the process as the device restarts.
				FormMaintenance reset = Open();
				File.WriteAllText(batch, "");
				Ui.Answer(PrintTests.Text.Of("Yes"));
				Ui.Tap(reset, "uiButtonFactoryReset");
				return;
			}

			FormMaintenance maintenance = Open();
			File.WriteAllText(batch, "");
			// No keeps the product data and the batch file.
			Ui.Answer(PrintTests.Text.Of("No"));
			Ui.Tap(maintenance, "uiButtonFactoryReset");
			Assert.True(File.Exists(FormMain.ProdDataFile) && File.Exists(batch));
			Assert.Contains(PrintTests.Text.Of("PrinterWillRestart").Replace("\\n", "\n"), Ui.Messages[0]);

			main.Close();
			Ui.CloseAll();
			File.Delete(ResetRequest);
			// Reruns this same method in a child process. The child's output is attached to each
			// assert.
			string output = Device.RunInChild(GetType(), MethodBase.GetCurrentMethod().Name);
			try {
				Assert.True(File.Exists(ResetRequest), output);
				// After the reset, the product data, the user settings and the batch are all
				// deleted.
				Assert.False(File.Exists(FormMain.ProdDataFile) || File.Exists(FormMain.UserSettingsFile) || File.Exists(batch), output);
			}
			finally {
				File.Delete(ResetRequest);
			}
		}
	}
}
