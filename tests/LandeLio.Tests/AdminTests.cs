/*
 * Drives the admin login, the About and version screens and the service tools through the Ui and
 * Device helpers, then asserts what each screen showed and what the device logs recorded. Ui.When
 * registers a handler for the next form of a type, and Ui.Answer queues a reply to a message box.
 * Both must be set up before the tap that opens that form or box. Each test starts the main form
 * with Device.Start and ends with Ui.CloseAll. Tests that change shared state (the password file,
 * the OEM config, the exitApp field) put it back before they end, two of them in finally blocks.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using LandeLio;
using Resco.UIElements;
using Xunit;

namespace LandeLio.Tests
{
	public class AdminTests
	{
		[Fact]
		public void AdminPasswordOpensAdminToolsAndAWrongOneOpensNothing()
		{
			FormMain main = Device.Start();
			// The default password 1234 opens the tools, while a wrong or null password returns
			// false. Neither raises a message box, since Messages stays empty.
			Assert.True(Ui.AdminLogin(main, "1234"));
			Assert.False(Ui.AdminLogin(main, "4321"));
			Assert.False(Ui.AdminLogin(main, null));
			Assert.Empty(Ui.Messages);
			Ui.CloseAll();
		}

		[Fact]
		public void PasswordFileOverridesTheAdminPasswordAndABadOneAcceptsNothing()
		{
			FormMain main = Device.Start();
			// The file's trailing CR LF is not part of the password: 5678 matches, and the default
			// 1234 stops working while the file exists.
			File.WriteAllText(FormMain.AdminPwdFile, "5678\r\n");
			Assert.False(Ui.AdminLogin(main, "1234"));
			Assert.True(Ui.AdminLogin(main, "5678"));

			// An empty or too long file is reported at each login and accepts nothing.
			foreach (string bad in new[] { "", "123456789012345678901" }) {
				File.WriteAllText(FormMain.AdminPwdFile, bad);
				Ui.Messages.Clear();
				// A bad file raises one error box per login attempt, so an Answer is queued before
				// each login, and the count of 2 checks one error per attempt.
				Ui.Answer();
				Assert.False(Ui.AdminLogin(main, "1234"));
				Ui.Answer();
				// Tries the file's own content cut to 20 characters: an empty string for the empty
				// file and the first 20 digits of the 21-digit one. Neither is accepted.
				Assert.False(Ui.AdminLogin(main, bad.Substring(0, Math.Min(20, bad.Length))));
				Assert.Equal(2, Ui.Messages.Count(m => m.StartsWith("TelteRex Error")));
			}
			File.Delete(FormMain.AdminPwdFile);
			// With the file deleted, the password comes from UserSettings.ManagerPassword, which
			// then replaces the default 1234.
			UserSettings.ManagerPassword = "2468";
			Assert.False(Ui.AdminLogin(main, "1234"));
			Assert.True(Ui.AdminLogin(main, "2468"));
			Ui.CloseAll();
		}

		[Fact]
		public void AboutShowsVersionsWithStandardAndOemBranding()
		{
			FormMain main = Device.Start();
			FormSplash splash = new FormSplash();
			// The splash timer is disabled before the form is disposed, so it cannot fire
			// afterwards. The instance lock is then released through StartTests.
			Ui.Get<System.Windows.Forms.Timer>(splash, "timer1").Enabled = false;
			splash.Dispose();
			StartTests.ReleaseInstanceLock();
			string version = null, core = null, serial = null;
			bool logo = false;
			// Handlers nest in the order the screens open: About registers the version-info
			// handler, then taps Version Info and OK. The admin handler taps About last.
			Action<FormAdminTools> about = admin => {
				Ui.When<FormAbout>(a => {
					version = Ui.Get<UILabel>(a, "uiLabelApplicationVersion").Text;
					logo = Ui.Get<UIImage>(a, "uiImageSplashTelteRex").Visible;
					Ui.When<FormVersionInfo>(v => {
						core = Ui.Get<UILabel>(v, "uiLabelVerCore").Text;
						serial = Ui.Get<UILabel>(v, "uiLabelUnitSerialNumber").Text;
						Ui.Tap(v, "uiButtonOK");
					});
					Ui.Tap(a, "uiButtonVersionInfo");
					Ui.Tap(a, "uiButtonOK");
				});
				Ui.Tap(admin, "uiButtonAbout");
			};
			Ui.AdminLogin(main, "1234", about);
			Assert.Equal("Version 3.1", version);
			Assert.True(logo);
			Assert.Equal("Build 8844", core);
			Assert.Equal("00000001", serial);

			// The OEM flag comes from a separate cfg loaded through CustomConfig, and the branding
			// text from oeminfo.dat in the config folder. The finally block deletes that file and
			// reloads the shipped config so later tests see standard branding.
			string oemInfo = FormMain.ConfigFolder + @"\oeminfo.dat", cfg = Device.AppData + "/oem.cfg";
			try {
				File.WriteAllText(cfg, "[General]\r\nOEM=true\r\n");
				CustomConfig.LoadConfig(cfg);
				// The vendor name is quoted in the file, and the test expects it shown without the
				// quotes.
				File.WriteAllText(oemInfo, "[OEMInfo]\r\nProductName=Chef Label 5\r\nVendorName=\"Acme Foods\"\r\n");
				string product = null, vendor = null, header = null;
				bool panel = false;
				Ui.AdminLogin(main, "1234", admin => {
					Ui.When<FormAbout>(a => {
						product = Ui.Get<UILabel>(a, "uiLabelOEMProductName").Text;
						vendor = Ui.Get<UILabel>(a, "uiLabelOEMVendorName").Text;
						logo = Ui.Get<UIImage>(a, "uiImageSplashTelteRex").Visible;
						panel = Ui.Get<UIPanel>(a, "uiPanelOEMInfo").Visible;
						Ui.When<FormVersionInfo>(v => {
							// Takes the header text only when the header is visible, otherwise an
							// empty string, so the NotEqual below checks a visible, non-empty
							// header.
							header = Ui.Get<UILabel>(v, "uiLabelFormHeader").Visible ? Ui.Get<UILabel>(v, "uiLabelFormHeader").Text : "";
							// logo is or-ed across both screens, so the False assert means the
							// standard logo is hidden on About and on the version screen.
							logo |= Ui.Get<UIImage>(v, "uiImageTelteRex").Visible;
							Ui.Tap(v, "uiButtonOK");
						});
						Ui.Tap(a, "uiButtonVersionInfo");
						Ui.Tap(a, "uiButtonOK");
					});
					Ui.Tap(admin, "uiButtonAbout");
				});
				Assert.Equal("Chef Label 5", product);
				Assert.Equal("Acme Foods", vendor);
				Assert.True(panel);
				Assert.False(logo);
				Assert.NotEqual("", header);
			}
			finally {
				File.Delete(oemInfo);
				CustomConfig.LoadConfig(Device.ExeFolder + @"\Config\telterex.cfg");
				Ui.CloseAll();
			}
		}

		[Fact]
		public void ServiceToolsRunPrinterDiagnosticsToggleTheTaskbarAndExit()
		{
			// The asserts look only at the log lines appended after the counts taken below.
			const string coreLog = "/Windows/coredll.log", hostLog = "/Windows/host.log";
			FormMain main = Device.Start();
			FormMain.EmployeeID = "42";
			// Deleting any earlier request lets the final assert show that answering No to Restart
			// wrote none.
			File.Delete("/Windows/reset.request");
			int core = Lines(coreLog).Length, host = Lines(hostLog).Length;
			bool open = false;
			Ui.When<FormServiceTools>(s => {
				Ui.Tap(s, "uiButtonShowTaskbar");
				Ui.Tap(s, "uiButtonShowTaskbar");
				Ui.Tap(s, "uiButtonPrinterDiagnostics");
				// No answers the Restart question, so the tools stay visible, which open records.
				// Yes then answers the exit question.
				Ui.Answer("No");
				Ui.Tap(s, "uiButtonRestart");
				open = s.Visible;
				Ui.Answer("Yes");
				Ui.Tap(s, "uiButtonExitTelteRex");
			});
			try {
				using (FormServiceTools tools = new FormServiceTools())
					tools.ShowDialog(main);
				Ui.Activate(main);
				Assert.True(main.IsDisposed);
			}
			finally {
				// Clears the private static exitApp flag left by the exit path, so later tests can
				// start FormMain again in this process.
				typeof(FormMain).GetField("exitApp", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, false);
			}
			Assert.True(open);
			Assert.False(File.Exists("/Windows/reset.request"));
			// Only ShowWindow lines written since the start are compared, and they must appear in
			// this order.
			Assert.Equal(new[] { "ShowWindow 1", "ShowWindow 0", "ShowWindow 1", "ShowWindow 0" }, Lines(coreLog).Skip(core).Where(l => l.StartsWith("ShowWindow")));
			// Pumps up to 50 times until the host log gains a line, then requires exactly one new
			// line, for the diagnostics program.
			for (int i = 0; i < 50 && Lines(hostLog).Length == host; i++)
				Ui.Pump();
			Assert.StartsWith("PrinterDiag.cpl", Lines(hostLog).Skip(host).Single());
			Assert.Equal(new[] { "Are you sure you want to Restart?", "Are you sure you want to exit TelteRex?" }, Ui.Messages);
			Ui.CloseAll();
		}

		static string[] Lines(string file)
		{
			// A missing log counts as empty, so the starting counts are 0 on a fresh device.
			return File.Exists(file) ? File.ReadAllLines(file) : new string[0];
		}
	}
}
