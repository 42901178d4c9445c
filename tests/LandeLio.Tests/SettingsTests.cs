/*
 * Exercises the admin system settings screens. Each test logs in as admin, opens a screen from the
 * system settings menu, taps its controls and then checks what changed: the device clock,
 * UserSettings, registry values, printed text or language strings. InSystemSettings wraps the
 * login and the menu steps. State shared with other tests, such as the clock file, registry keys,
 * printer offsets and language files, is put back in finally blocks, KeepingClock or WithGerman.
 * The static-address test runs its screens again in a child process, because confirming them
 * restarts the device.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using LandeLio;
using Microsoft.Win32;
using Resco.UIElements;
using Resco.UIElements.Controls;
using Seltara;
using Xunit;

namespace LandeLio.Tests
{
	public class SettingsTests
	{
		[Fact]
		public void SetTimeAndDateShowsOnTheProductClock()
		{
			FormMain main = Device.Start();
			KeepingClock(() => {
				DateTime before = TimeAPI.Now;
				Ui.AdminLogin(main, "1234", admin => {
					// The first picker adds a year and is confirmed; the second adds a year and is
					// cancelled, so the clock should end exactly one year later.
					Ui.When<FormSelectTimeDate>(f => {
						Ui.Tap(Spin(f, "Year", +1));
						Ui.Tap(f, "uiButtonOK");
					});
					Ui.Tap(admin, "uiButtonSetTimeDate");
					Ui.When<FormSelectTimeDate>(f => {
						Ui.Tap(Spin(f, "Year", +1));
						Ui.Tap(f, "uiButtonCancel");
					});
					Ui.Tap(admin, "uiButtonSetTimeDate");
				});
				DateTime now = TimeAPI.Now;
				// The range allows for the seconds the screens take; a second added year would
				// fall far outside it.
				Assert.InRange((now - before.AddYears(1)).TotalSeconds, -2, 30);
				FormMain.EmployeeID = "12";
				Ui.Activate(main);
				// The product screen's clock begins with the new date in the default format,
				// followed by two spaces.
				Assert.StartsWith(now.ToString("MM/dd/yy  "), Ui.Get<UILabel>(main, "uiLabelTime").Text);
			});
			Ui.CloseAll();
		}

		[Fact]
		public void TimeAndDateFormatAndTimeZoneShowOnTheProductClock()
		{
			FormMain main = Device.Start();
			KeepingClock(() => {
				SYSTEMTIME utc;
				TimeAPI.GetSystemTime(out utc);
				InSystemSettings(main, menu => {
					Ui.When<FormFormatTimeDate>(f => {
						Ui.Tap(f, "uiCheckBox24HourTime");
						Ui.Get<UIComboBox>(f, "uiComboBoxDateFormat").SelectedIndex = 1;
						Ui.Get<UIComboBox>(f, "uiComboBoxDateSeparator").SelectedIndex = 2;
						Ui.Get<UIComboBox>(f, "uiComboBoxTimeSeparator").SelectedIndex = 1;
						UITextBox zone = Ui.Get<UITextBox>(f, "uiTextBoxTimeZone");
						// At most 20 taps: ten down and then up, stopping as soon as the zone text
						// begins "(UTC+01:00)".
						for (int i = 0; i < 20 && !zone.Text.StartsWith("(UTC+01:00)"); i++)
							Ui.Tap(f, i < 10 ? "uiSpinButtonTZDown" : "uiSpinButtonTZUp");
						Ui.Tap(f, "uiButtonOK");
					});
					Ui.Tap(menu, "uiButtonFormatTimeDate");
				});
				// 24-hour time gives HH, and the chosen date order and separators give dd.MM.yy
				// and HH.mm.ss.
				Assert.Equal("dd.MM.yy", UserSettings.DateFormatString());
				Assert.Equal("HH.mm.ss", UserSettings.TimeFormatString(UserSettings.TFSMode.WithSeconds));
				SYSTEMTIME utcAfter;
				TimeAPI.GetSystemTime(out utcAfter);
				DateTime utcNow = new DateTime(utcAfter.wYear, utcAfter.wMonth, utcAfter.wDay, utcAfter.wHour, utcAfter.wMinute, utcAfter.wSecond);
				// Changing the zone leaves the UTC clock where it was, within the time the screens
				// take.
				Assert.InRange((utcNow - new DateTime(utc.wYear, utc.wMonth, utc.wDay, utc.wHour, utc.wMinute, utc.wSecond)).TotalSeconds, -2, 30);
				// Local time is one hour ahead of UTC, or two while daylight time is in force.
				Assert.Contains(Math.Round((TimeAPI.Now - utcNow).TotalMinutes), new[] { 60.0, 120.0 });
				FormMain.EmployeeID = "12";
				Ui.Activate(main);
				string clock = Ui.Get<UILabel>(main, "uiLabelTime").Text;
				Assert.Matches(@"^\d\d\.\d\d\.\d\d  \d\d\.\d\d\.\d\d$", clock);
				Assert.StartsWith(TimeAPI.Now.ToString("dd.MM.yy"), clock);
			});
			Ui.CloseAll();
		}

		[Fact]
		public void ChangedAdminPasswordIsTheOneTheLoginTakes()
		{
			FormMain main = Device.Start();
			InSystemSettings(main, menu => {
				Ui.When<FormKeyboard>(k => Ui.Enter(k, "4711"));
				Ui.Tap(menu, "uiButtonChangeAdminPassword");
			});
			// Only the new password opens the admin screen; the old default is refused.
			Assert.True(Ui.AdminLogin(main, "4711"));
			Assert.False(Ui.AdminLogin(main, "1234"));
			Ui.CloseAll();
		}

		[Fact]
		public void IPKeypadRefusesEmptyOrOutOfRangeParts()
		{
			FormMain main = Device.Start();
			string address = null;
			bool okEnabled = true;
			InSystemSettings(main, menu => {
				Ui.When<FormNetworkSettings>(net => {
					Ui.Tap(net, "uiRadioButtonStatic");
					Ui.When<FormIPEntry>(ip => {
						// An empty part, a part above 255 and a three-part address are each
						// refused with one message.
						foreach (string wrong in new[] { "10..0.1", "10.0.0.256", "10.0.0" }) {
							// The value is cleared before each address and an answer queued for
							// its message.
							ip.Value = "";
							Ui.Answer();
							KeyIn(ip, wrong);
							Ui.Tap(ip, "uiButtonEnter");
						}
						ip.Value = "";
						KeyIn(ip, "10.0.0.25");
						Ui.Tap(ip, "uiButtonEnter");
					});
					Ui.Tap(net, "uiButtonStaticIPAddress");
					// The accepted address becomes the button's text.
					address = Ui.Get<UIButton>(net, "uiButtonStaticIPAddress").Text;
					Ui.When<FormIPEntry>(ip => {
						ip.Value = "";
						Ui.Tap(ip, "uiButtonEnter");
					});
					Ui.Tap(net, "uiButtonStaticSubnetMask");
					// An empty subnet mask leaves OK disabled.
					okEnabled = Ui.Get<UIButton>(net, "uiButtonOK").Enabled;
					// Cancel leaves no reset request, which the assertion below confirms.
					Ui.Tap(net, "uiButtonCancel");
				});
				Ui.Tap(menu, "uiButtonNetworkSettings");
			});
			Assert.Equal(Enumerable.Repeat("Invalid value entered for IP Address.", 3), Ui.Messages);
			Assert.Equal("10.0.0.25", address);
			Assert.False(okEnabled);
			Assert.False(File.Exists("/Windows/reset.request"));
			Ui.CloseAll();
		}

		[Fact]
		public void StaticAddressesGoToTheAdapterKeyAndTheDeviceRestarts()
		{
			// OK restarts the device, which ends the program; so the screens run in a second test process.
			if (Device.InChild) {
				FormMain main = Device.Start();
				InSystemSettings(main, menu => {
					Ui.When<FormNetworkSettings>(net => {
						Ui.Tap(net, "uiRadioButtonStatic");
						EnterAddress(net, "uiButtonStaticIPAddress", "10.0.0.25");
						EnterAddress(net, "uiButtonStaticSubnetMask", "255.255.255.0");
						EnterAddress(net, "uiButtonStaticDefaultGateway", "10.0.0.1");
						EnterAddress(net, "uiButtonStaticSecondaryDNS", "10.0.0.2");
						// Answers the message box that OK shows before the restart.
						Ui.Answer();
						Ui.Tap(net, "uiButtonOK");
					});
					Ui.Tap(menu, "uiButtonNetworkSettings");
				});
				return;
			}
			NetInfo adapter = new NetInfo();
			Assert.True(adapter.Valid);
			string path = @"Comm\" + adapter.NetworkAdapterName + @"\Parms\TcpIp";
			string[] names = { "EnableDHCP", "IpAddress", "Subnetmask", "DefaultGateway", "DNS" };
			// Each read opens the key anew: Mono keeps what an open key read, and the second process writes it.
			object[] saved = TcpIp(path, names, null);
			try {
				// DHCP on and DNS absent, so the values checked afterwards can only have come from
				// the child.
				TcpIp(path, new[] { "EnableDHCP", "DNS" }, new object[] { 1, null });
				File.Delete("/Windows/reset.request");
				// The child runs this same test by name; its output becomes the failure message if
				// no reset request appears.
				string output = Device.RunInChild(typeof(SettingsTests), MethodBase.GetCurrentMethod().Name);
				Assert.True(File.Exists("/Windows/reset.request"), output);
				// DHCP is off and each address is a one-element multi-string; the secondary DNS
				// entered on the screen is the only DNS value.
				Assert.Equal(new object[] { 0, new[] { "10.0.0.25" }, new[] { "255.255.255.0" }, new[] { "10.0.0.1" }, new[] { "10.0.0.2" } }, TcpIp(path, names, null));
			} finally {
				File.Delete("/Windows/reset.request");
				// Puts the saved values back; a value that was absent was read as null and is now
				// deleted.
				TcpIp(path, names, saved);
			}
		}

		[Fact]
		public void NetworkTimeServersGoToTheTimeService()
		{
			FormMain main = Device.Start();
			const string timeSvc = @"HKEY_LOCAL_MACHINE\Services\TIMESVC";
			try {
				// A device without the time service: the interval steps up from nothing.
				Registry.LocalMachine.DeleteSubKeyTree(@"Services\TIMESVC");
				FormNetworkTime bare = new FormNetworkTime();
				bare.Show();
				Ui.Tap(bare, "uiCheckBoxNetworkUpdate");
				// With no time service key the interval starts empty, and one step up gives 1.
				Ui.Tap(bare, "uiButtonUpdateIntervalUp");
				Assert.Equal("1", bare.txtUpdateInterval.Text);
				bare.Close();
				// Known starting values: updating off, a refresh of 7200000 ms (120 minutes), no
				// servers.
				Registry.SetValue(timeSvc, "AutoUpdate", 0);
				Registry.SetValue(timeSvc, "refresh", 7200000);
				Registry.SetValue(timeSvc, "server", new string[0]);
				InSystemSettings(main, menu => {
					Ui.When<FormNetworkSettings>(net => {
						Ui.When<FormNetworkTime>(time => {
							Ui.Tap(time, "uiCheckBoxNetworkUpdate");
							Ui.When<FormKeyboard>(k => {
								// The name with spaces is refused with one message, and the
								// keyboard's second entry is taken.
								Ui.Answer();
								Ui.Enter(k, "pool ntp org");
								Ui.Enter(k, "pool.ntp.org");
							});
							Ui.Tap(time, "uiButtonAdd");
							Ui.Tap(time, "uiButtonUpdateIntervalDown");
							Ui.Tap(time, "uiButtonUpdateIntervalDown");
							// Two steps down from 120 minutes leave 59 minutes, stored as 59 *
							// 60000 ms.
							Ui.Tap(time, "uiButtonOK");
						});
						Ui.Tap(net, "uiButtonNetworkTimeSettings");
						// The network screen is cancelled, yet the time service values are kept,
						// so the time screen's OK writes them itself.
						Ui.Tap(net, "uiButtonCancel");
					});
					Ui.Tap(menu, "uiButtonNetworkSettings");
				});
				Assert.Equal(new[] { "Only letters, digits, period and dash are allowed." }, Ui.Messages);
				Assert.Equal(1, Registry.GetValue(timeSvc, "AutoUpdate", null));
				Assert.Equal(59 * 60000, Registry.GetValue(timeSvc, "refresh", null));
				Assert.Equal(new[] { "pool.ntp.org" }, Registry.GetValue(timeSvc, "server", null));
				Assert.False(File.Exists("/Windows/reset.request"));
			} finally {
				Registry.SetValue(timeSvc, "AutoUpdate", 0);
				Registry.SetValue(timeSvc, "refresh", 7200000);
				Registry.SetValue(timeSvc, "server", new string[0]);
			}
			Ui.CloseAll();
		}

		[Fact]
		public void OptionsTurnOffTheEmployeeLoginAndOnTheEndOfDay()
		{
			FormMain main = Device.Start();
			UserSettings.EmployeeLogin = UserSettings.LoginType.Simple;
			bool prompted = false, endOfDayTextEnabled = true;
			InSystemSettings(main, menu => {
				Ui.When<FormOptions>(f => {
					// The end-of-day text box is disabled while end-of-day expiry is off.
					endOfDayTextEnabled = Ui.Get<UICheckBox>(f, "uiCheckBoxPrintEndOfDayText").Enabled;
					// Each tap toggles a box: login off, override and end-of-day expiry on, and
					// the end-of-day text, now enabled, off.
					Ui.Tap(f, "uiCheckBoxEnableLogin");
					Ui.Tap(f, "uiCheckBoxAllowExpirationOverride");
					Ui.Tap(f, "uiCheckBoxUseEndOfDayExpiration");
					Ui.Tap(f, "uiCheckBoxPrintEndOfDayText");
					Ui.Tap(f, "uiButtonOK");
				});
				Ui.Tap(menu, "uiButtonOptions");
			});
			// The handler would record a login prompt; with login off none comes.
			Ui.When<FormKeyboard>(k => { prompted = true; Ui.Enter(k, "12"); });
			Ui.Activate(main);
			Assert.False(endOfDayTextEnabled);
			Assert.False(prompted);
			// ResetClass reads the settings again, so the assertions show what OK saved.
			UserSettings.ResetClass();
			Assert.Equal(UserSettings.LoginType.None, UserSettings.EmployeeLogin);
			Assert.True(UserSettings.AllowExpirationOverride);
			Assert.True(UserSettings.UseEndOfDayExpiration);
			Assert.False(UserSettings.PrintEndOfDayText);
			Ui.CloseAll();
		}

		[Fact]
		public void DisplayBrightnessStepsTheBacklightInTensWithinItsLimits()
		{
			FormMain main = Device.Start();
			const string backLight = @"HKEY_CURRENT_USER\ControlPanel\BackLight";
			try {
				// Starts at 95, which is not a multiple of ten.
				Registry.SetValue(backLight, "ActivePercent", 95);
				int[] seen = new int[4];
				InSystemSettings(main, menu => {
					Ui.When<FormDisplaySettings>(f => {
						seen[0] = Ui.Get<UIProgressBar>(f, "uiProgressBarBrightness").Value;
						Ui.Tap(f, "uiSpinBrightnessPlus");
						Ui.Tap(f, "uiSpinBrightnessPlus");
						seen[1] = (int)Registry.GetValue(backLight, "ActivePercent", 0);
						for (int i = 0; i < 10; i++)
							Ui.Tap(f, "uiSpinBrighnessMinus");
						seen[2] = (int)Registry.GetValue(backLight, "ActivePercent", 0);
						seen[3] = Ui.Get<UIProgressBar>(f, "uiProgressBarBrightness").Value;
						Ui.Tap(f, "uiButtonReturn");
					});
					Ui.Tap(menu, "uiButtonDisplaySettings");
				});
				// Traced: 95 shows as 90; two steps up reach 100 and stop there; ten steps down
				// from 100 stop at 10.
				Assert.Equal(new[] { 90, 100, 10, 10 }, seen);
			} finally {
				Registry.SetValue(backLight, "ActivePercent", 100);
			}
			Ui.CloseAll();
		}

		[Fact]
		public void PrintSettingsMoveAndDarkenTheTestPrint()
		{
			FormMain main = Device.Start();
			try {
				InSystemSettings(main, menu => {
					Ui.When<FormPrintSettings>(f => {
						// The three rows move X up, Y down and contrast up by one each, as the
						// header of the test print shows.
						Ui.Tap(Ui.Get<UISpinButton[]>(f, "spinPlus")[0]);
						Ui.Tap(Ui.Get<UISpinButton[]>(f, "spinMinus")[1]);
						Ui.Tap(Ui.Get<UISpinButton[]>(f, "spinPlus")[2]);
						Ui.Tap(f, "uiButtonTestPrintLeft");
						// Gives the test print time to reach the printer.
						Ui.Pump(1000);
						Ui.Tap(f, "uiButtonReturn");
					});
					Ui.Tap(menu, "uiButtonPrintSettings");
				});
				Assert.Contains("(X 1, Y -1, contrast 1)", Device.Printed(1));
			} finally {
				// The offsets stay on the shared printer object, so they are set back to 0.
				FormMain.apiPrinter1.XPosition = 0;
				FormMain.apiPrinter1.YPosition = 0;
				FormMain.apiPrinter1.Contrast = 0;
			}
			Ui.CloseAll();
		}

		[Fact]
		public void LanguageSettingsLoadTheChosenLanguageWithEnglishForMissingStrings()
		{
			FormMain main = Device.Start();
			WithGerman(() => {
				string header = null, back = null;
				InSystemSettings(main, menu => {
					Ui.When<FormLanguageSettings>(f => {
						// German as primary, alternate button names on, English as alternate.
						Ui.When<FormSelectLanguage>(s => Ui.Tap(Ui.Find(s, "Deutsch")));
						Ui.Tap(f, "uiButtonPrimaryLanguage");
						Ui.Tap(f, "uiCheckBoxAlternateButtonNames");
						Ui.When<FormSelectLanguage>(s => Ui.Tap(Ui.Find(s, "English")));
						Ui.Tap(f, "uiButtonAlternateLanguage");
						Ui.Tap(f, "uiButtonOK");
					});
					Ui.Tap(menu, "uiButtonLanguageSettings");
					header = Ui.Get<UILabel>(menu, "uiLabelFormHeader").Text;
					back = Ui.Get<UIButton>(menu, "uiButtonReturn").Text;
				});
				// The header comes from the German file; Return is missing there and falls back to
				// English.
				Assert.Equal("Systemeinstellungen", header);
				Assert.Equal("Return", back);
				// A number found in no file gives "String" followed by the number.
				Assert.Equal("String 9999", LS.Get(9999));
				UserSettings.ResetClass();
				Assert.Equal("Deutsch", UserSettings.SystemLanguage);
				Assert.Equal("English", UserSettings.AlternateSystemLanguage);
				FormMain.EmployeeID = "12";
				Ui.Activate(main);
				Assert.True(Ui.Get<UIButton>(main, "uiButtonLang").Visible);
				// An unknown language leaves the English strings in place.
				LS.LoadLanguage(LS.Selector.Primary, "Klingon");
				Assert.Equal("System Settings", LS.Get(LS.Str.SystemSettings));
			});
			Ui.CloseAll();
		}

		internal static void InSystemSettings(FormMain main, Action<FormSystemSettingsMenu> use)
		{
			// The menu handler is set before the tap that opens the menu; use runs first, then
			// Return closes the menu.
			Ui.AdminLogin(main, "1234", admin => {
				Ui.When<FormSystemSettingsMenu>(menu => {
					use(menu);
					Ui.Tap(menu, "uiButtonReturn");
				});
				Ui.Tap(admin, "uiButtonSystemSettings");
			});
		}

		static void EnterAddress(FormNetworkSettings net, string button, string address)
		{
			Ui.When<FormIPEntry>(ip => {
				ip.Value = "";
				KeyIn(ip, address);
				Ui.Tap(ip, "uiButtonEnter");
			});
			Ui.Tap(net, button);
		}

		// Reads the values of the adapter's key, or writes them (null deletes one).
		static object[] TcpIp(string path, string[] names, object[] values)
		{
			// The key is opened writable only when values are given; the values read back include
			// any writes made just before.
			using (RegistryKey key = Registry.LocalMachine.OpenSubKey(path, values != null)) {
				for (int i = 0; values != null && i < names.Length; i++)
					if (values[i] == null)
						key.DeleteValue(names[i], false);
					else
						key.SetValue(names[i], values[i]);
				return names.Select(n => key.GetValue(n)).ToArray();
			}
		}

		static void KeyIn(FormIPEntry f, string keys)
		{
			foreach (char c in keys)
				Ui.Tap(f, c == '.' ? "uiButtonDecimalPoint" : "uiButton" + c);
		}

		// The + (or -) button of the row with the caption on the time and date screen.
		internal static UIElement Spin(FormSelectTimeDate f, string caption, int sign)
		{
			ElementCollection rows = Ui.Get<UIElementPanelControl>(f, "uiElementPanelControl1").Children;
			// Counting in the panel's children, the minus button is the second element after the
			// caption and the plus the third.
			return rows[rows.IndexOf(Ui.Find(f, caption)) + (sign < 0 ? 2 : 3)];
		}

		// Runs the test with a German language file beside the English one, listed as the device lists them when it starts.
		internal static void WithGerman(Action test)
		{
			string file = FormMain.ConfigFolder + @"\Prompts\de-de.lng";
			// The first line names the language; each further line is a string number and its
			// text.
			File.WriteAllText(file, "!Deutsch\n47,Systemeinstellungen\n322,Spracheinstellungen\n353,Willkommen\n");
			try {
				ListLanguages();
				test();
			} finally {
				File.Delete(file);
				ListLanguages();
			}
		}

		static void ListLanguages()
		{
			((System.Collections.IDictionary)typeof(LS).GetField("languageDictionary", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null)).Clear();
			// Empties LS's private list of languages, so that InitClass scans the folder again.
			LS.InitClass();
		}

		// Runs the test on the device's clock as it comes (the host's time, UTC), then puts clock and time zone back as they were.
		internal static void KeepingClock(Action test)
		{
			const string clock = "/Windows/clock.dat";
			// The saved bytes, or null when there was no clock file, decide whether the finally
			// restores the file or deletes it.
			byte[] saved = File.Exists(clock) ? File.ReadAllBytes(clock) : null;
			try {
				// Without the clock file the device runs on the host's time.
				File.Delete(clock);
				test();
			} finally {
				if (saved == null)
					File.Delete(clock);
				else
					File.WriteAllBytes(clock, saved);
			}
		}
	}
}
