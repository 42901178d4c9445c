/*
 * Tests the admin tools' USB update, software install, drive detection and video deletion. Each
 * test logs in with password 1234 and sets an employee ID. The files it needs are written to the
 * USB and card folders, and the update, delete and confirm screens are answered from inside the
 * admin tools' answer. The software install restarts the device, so that test runs its steps in a
 * second process and checks the files that process leaves behind.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using LandeLio;
using Resco.UIElements;
using Xunit;

namespace LandeLio.Tests
{
	public class UsbTests
	{
		const string Usb = "/USB Storage", Sd = "/Storage Card";

		/// <summary>Opens the USB update screen from the admin tools; the answer works in it and returns.</summary>
		static void UsbUpdate(FormMain main, Action<FormUSBUpdate> answer)
		{
			// The USB update answer is registered inside the admin tools' answer, before the tap
			// that opens it.
			Ui.AdminLogin(main, "1234", a => {
				Ui.When<FormUSBUpdate>(u => {
					// The drive is looked for every half second; the buttons wait for it.
					Ui.Pump(700);
					answer(u);
				});
				Ui.Tap(a, "uiButtonUSBUpdate");
				Ui.Tap(a, "uiButtonReturn");
			});
		}

		[Fact]
		public void UsbUpdateLoadsProductDataAndAddsFilesToTheSdCard()
		{
			FormMain main = Device.Start();
			FormMain.EmployeeID = "42";
			// The product data is built with the configured counts of categories and buttons and
			// saved to the drive.
			ProductData data = new ProductData(Device.ExeFolder + "/Config/proddata.map");
			data.New(CustomConfig.CategoryCount, CustomConfig.ButtonsPerCategory);
			data.SetCategoryField(0, "lang1_btn_name", "Poultry");
			data.SetProductField(0, 0, "lang1_btn_name", "Wings");
			data.SaveAs(Usb + "/proddata.dat");
			foreach (string file in new[] { "clean.mpg", "fryer.MPEG", "menu.pdf", "notes.txt" })
				File.WriteAllText(Usb + "/" + file, file);

			bool helpShown = false;
			UsbUpdate(main, u => {
				// The file select is closed with OK on the file it offers, and the success message
				// that follows is answered.
				Ui.When<FormFileSelect>(f => EditInput.Close(f, "uiButtonOK"));
				Ui.Answer();
				Ui.Tap(u, "uiButtonProductData");
				// Row 1 is fryer.MPEG, as the asserts show: it is copied to the card and clean.mpg
				// is not.
				Ui.When<FormFileSelect2>(f => { EditInput.TapRow(Ui.Get<UIListView>(f, "uiListView1"), 1); EditInput.Close(f, "uiButtonOK"); });
				Ui.Answer();
				Ui.Tap(u, "uiButtonVideoFiles");
				Ui.When<FormTipViewer>(t => { helpShown = Ui.Get<UIImage>(t, "uiImage1").Image != null; Ui.Tap(t, "uiButtonReturn"); });
				Ui.Tap(u, "uiButtonHelp");
				Ui.Tap(u, "uiButtonReturn");
			});
			UIButton category1 = Ui.Get<UIButton>(main, "uiButtonCategory1");
			// The loaded data reaches the buttons later, so the test waits for up to 50 pumps of
			// 100 ms.
			for (int i = 0; i < 50 && category1.Text != "Poultry"; i++)
				Ui.Pump();

			Assert.Equal("Poultry", category1.Text);
			Assert.Equal("Wings", EditInput.Product(main, 0).Text);
			Assert.Equal("fryer.MPEG", File.ReadAllText(Sd + "/fryer.MPEG"));
			Assert.False(File.Exists(Sd + "/clean.mpg"));
			Assert.True(helpShown);
			string loaded = LS.Get(LS.Str.FileSuccessfullyLoaded);
			// Exactly the two success messages, each formatted with its file name.
			Assert.Equal(new[] { string.Format(loaded, "proddata.dat"), string.Format(loaded, "fryer.MPEG") }, Ui.Messages);
			Ui.CloseAll();
		}

		[Fact]
		public void ApplicationSoftwareGoesToFMInstallAndTheDeviceRestarts()
		{
			// The restart ends the process, so the update runs in a second copy of this test.
			if (Device.InChild) {
				// Device.Start cleans the child's folders as well; the child taps Application
				// Software and goes no further, leaving the checks to the parent.
				FormMain main = Device.Start();
				FormMain.EmployeeID = "42";
				File.WriteAllText(Usb + "/LandeLio.CAB", "new software");
				UsbUpdate(main, u => {
					Ui.When<FormFileSelect>(f => EditInput.Close(f, "uiButtonOK"));
					Ui.Answer();
					Ui.Tap(u, "uiButtonApplicationSoftware");
				});
				return;
			}
			// The restart shows up as this request file, which is deleted before and after so that
			// an earlier run's file isn't counted.
			const string reset = "/Windows/reset.request";
			Device.Clean();
			File.Delete(reset);
			try {
				// The child's output goes into the failure message.
				string output = Device.RunInChild(typeof(UsbTests), MethodBase.GetCurrentMethod().Name);
				Assert.True(File.Exists(reset), "no restart: " + output);
				Assert.Equal("new software", File.ReadAllText("/FMInstall/LandeLio.CAB"));
			}
			finally {
				File.Delete(reset);
				Device.Clean();
			}
		}

		[Fact]
		public void MissingUsbDriveDisablesTheUpdatesUntilItIsConnected()
		{
			FormMain main = Device.Start();
			FormMain.EmployeeID = "42";
			string[] status = new string[2];
			bool[] enabled = new bool[2];
			// The drive is gone before the screen opens. Each pass reads the screen, then creates
			// the drive and pumps past the half-second poll, so pass 0 sees it missing and pass 1
			// sees it connected.
			Directory.Delete(Usb, true);
			try {
				UsbUpdate(main, u => {
					for (int i = 0; i < 2; i++) {
						status[i] = Ui.Get<UILabel>(u, "uiLabelUSBStatus").Text;
						enabled[i] = Ui.Get<UIButton>(u, "uiButtonProductData").Enabled && Ui.Get<UIButton>(u, "uiButtonVideoFiles").Enabled;
						Directory.CreateDirectory(Usb);
						Ui.Pump(700);
					}
					Ui.Tap(u, "uiButtonReturn");
				});
			}
			finally {
				// The drive folder comes back even if the test fails.
				Directory.CreateDirectory(Usb);
			}
			Assert.Equal(new[] { LS.Get(LS.Str.USBDriveNotConnected), LS.Get(LS.Str.USBDriveConnected) }, status);
			Assert.Equal(new[] { false, true }, enabled);
			Ui.CloseAll();
		}

		[Fact]
		public void DeleteFilesRemovesTheTickedVideosFromTheSdCard()
		{
			FormMain main = Device.Start();
			FormMain.EmployeeID = "42";
			foreach (string file in new[] { "clean.mpg", "fryer.MPEG", "menu.pdf" })
				File.WriteAllText(Sd + "/" + file, file);

			int confirmations = 0;
			Ui.AdminLogin(main, "1234", a => {
				Ui.When<FormDelete>(d => {
					Ui.When<FormFileViewer>(v => {
						// Action with nothing ticked gives NoFileSelected. Row 0, clean.mpg, is
						// then ticked: Cancel on the first confirmation keeps it, and OK on the
						// second deletes it.
						Ui.Answer();
						Ui.Tap(v, "uiButtonAction");
						EditInput.TapRow(Ui.Get<UIListView>(v, "uiListView1"), 0);
						Ui.When<FormSelectItemTools>(s => { confirmations++; Ui.Tap(s, "uiButtonCancel"); });
						Ui.Tap(v, "uiButtonAction");
						Ui.When<FormSelectItemTools>(s => { confirmations++; Ui.Tap(s, "uiButtonOK"); });
						Ui.Tap(v, "uiButtonAction");
						Ui.Tap(v, "uiButtonReturn");
					});
					Ui.Tap(d, "uiButtonDeleteVideos");
					Ui.Tap(d, "uiButtonReturn");
				});
				Ui.Tap(a, "uiButtonDeleteFiles");
				Ui.Tap(a, "uiButtonReturn");
			});

			Assert.Equal(2, confirmations);
			Assert.False(File.Exists(Sd + "/clean.mpg"));
			Assert.True(File.Exists(Sd + "/fryer.MPEG"));
			Assert.True(File.Exists(Sd + "/menu.pdf"));
			Assert.Equal(new[] { LS.Get(LS.Str.NoFileSelected) }, Ui.Messages);
			Ui.CloseAll();
		}
	}
}
