/*
 * Covers how the program starts: the product screen built from the product data file, the splash
 * screen and its one-copy lock, employee login and alternate-language names, reloading when
 * product data changes, handling of an arriving CAB, and reading of the config and user settings
 * files. Two tests start LandeLio.exe under mono as a separate process and check the files it
 * leaves or its exit code. WriteProductData writes a fresh product data file, which FormMain reads
 * on start or on reload.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using LandeLio;
using Resco.UIElements;
using Seltara;
using Xunit;

namespace LandeLio.Tests
{
	public class StartTests
	{
		[Fact]
		public void ProductScreenStartsWithCategoriesAndProductButtons()
		{
			FormMain main = Device.Start();
			Assert.True(File.Exists(FormMain.ProdDataFile));
			UITabPanel tabs = Ui.Get<UITabPanel>(main, "uiTabPanel1");
			// One tab per 16 buttons, at most 6: 96 buttons per category give 6 tabs.
			Assert.Equal(System.Math.Min(6, CustomConfig.ButtonsPerCategory / 16), tabs.TabPages.Cast<UITabPage>().Count());

			main = StartWith("Meats", "Beef", "Brisket");
			// With login off, Activate asks for no ID.
			UserSettings.EmployeeLogin = UserSettings.LoginType.None;
			Ui.Activate(main);
			Assert.Equal("Meats", Ui.Get<UIButton>(main, "uiButtonCategory1").Text);
			tabs = Ui.Get<UITabPanel>(main, "uiTabPanel1");
			Assert.Equal("Beef", tabs.TabPages[0].Text);
			Assert.Equal("Brisket", tabs.TabPages[0].Children.OfType<UIButton>().First().Text);
			Assert.False(Ui.Get<UIButton>(main, "uiButtonLang").Visible);
			string clock = Ui.Get<UILabel>(main, "uiLabelTime").Text;
			// The clock label parses with the program's own date and time format and lies within
			// seconds of the device time.
			DateTime shown = DateTime.ParseExact(clock, UserSettings.DateTimeFormatString(UserSettings.TFSMode.WithSeconds), CultureInfo.CurrentCulture);
			Assert.InRange((TimeAPI.Now - shown).TotalSeconds, -1, 5);

			Ui.CloseAll();
		}

		[Fact]
		public void SplashShowsBrandingThenTheProductScreenAndASecondCopyDoesNotStart()
		{
			Device.Start().Close();
			WriteProductData("Meats", "Beef", "Brisket");
			string cfg = Device.ExeFolder + "/Config/telterex.cfg";
			string saved = File.ReadAllText(cfg);
			try {
				// A General section is put ahead of the shipped settings, so its names show on the
				// splash.
				File.WriteAllText(cfg, "[General]\r\nCustomName=Harbor Kitchens\r\n9417CustomNumber=C-77\r\n\r\n" + saved);
				FormSplash splash = new FormSplash();
				Assert.Equal("Harbor Kitchens", Ui.Get<UILabel>(splash, "uiLabelCustomer").Text);
				Assert.Equal("130444  C-77", Ui.Get<UILabel>(splash, "uiLabelCustomNumber").Text);
				Assert.Equal("Version 3.1", Ui.Get<UILabel>(splash, "uiLabelApplicationVersion").Text);
				Assert.Equal("Copyright © TelteRex", Ui.Get<UILabel>(splash, "uiLabelCopyright").Text);
				Assert.NotEqual("", Ui.Get<UILabel>(splash, "uiLabelTimeDate").Text);
				Assert.True(Ui.Get<UIImage>(splash, "uiImageSplashTelteRex").Visible);
				Assert.False(Ui.Get<UIPanel>(splash, "uiPanelOEMInfo").Visible);

				// The splash above holds the one-copy lock, so a second copy must exit by itself
				// with code 0.
				using (Process copy = Process.Start(new ProcessStartInfo("mono", "\"" + Device.ExeFolder + "/LandeLio.exe\"") { UseShellExecute = false })) {
					bool ended = copy.WaitForExit(30000);
					if (!ended)
						copy.Kill();
					Assert.True(ended && copy.ExitCode == 0, "a second copy kept running");
				}

				// The splash's timer opens the product screen.
				string category = null;
				Ui.When<FormMain>(m => { category = Ui.Get<UIButton>(m, "uiButtonCategory1").Text; m.Close(); });
				splash.Show();
				// Pumps until the splash's timer has opened the product screen and the splash is
				// disposed, at most 100 times.
				for (int i = 0; i < 100 && !splash.IsDisposed; i++)
					Ui.Pump();
				Assert.Equal("Meats", category);
				Assert.True(splash.IsDisposed);
			}
			finally {
				File.WriteAllText(cfg, saved);
				// Frees the lock the splash took, so later tests can start the program as a child.
				ReleaseInstanceLock();
				Ui.CloseAll();
			}
		}

		[Fact]
		public void EmployeeLoginAsksForAnIdAndTheLanguageButtonShowsAlternateNames()
		{
			FormMain main = StartWith("Meats", "Beef", "Brisket", "Viandes", "Boeuf");
			UserSettings.AlternateButtonNames = true;

			// With employee login on, one letter is too short for an ID.
			UserSettings.EmployeeLogin = UserSettings.LoginType.Simple;
			Ui.When<FormKeyboard>(k => {
				// "7" is refused with a message containing 2, and then "42" is taken.
				Ui.Answer();
				Ui.Enter(k, "7");
				Ui.Enter(k, "42");
			});
			Ui.Activate(main);
			Assert.Equal("42", FormMain.EmployeeID);
			Assert.EndsWith(" 42", Ui.Get<UILabel>(main, "uiLabelEmployeeID").Text);
			Assert.Contains("2", Ui.Messages.Single());

			// The language button switches the category and tab names to the alternate language,
			// and a second tap switches them back.
			Ui.Tap(main, "uiButtonLang");
			Assert.Equal("Viandes", Ui.Get<UIButton>(main, "uiButtonCategory1").Text);
			Assert.Equal("Boeuf", Ui.Get<UITabPanel>(main, "uiTabPanel1").TabPages[0].Text);
			Ui.Tap(main, "uiButtonLang");
			Assert.Equal("Meats", Ui.Get<UIButton>(main, "uiButtonCategory1").Text);

			// With employee login off nobody is asked and no ID is kept.
			UserSettings.EmployeeLogin = UserSettings.LoginType.None;
			UserSettings.AlternateButtonNames = false;
			// This handler is set, but no prompt comes, and the ID is cleared.
			Ui.When<FormKeyboard>(k => Ui.Enter(k, "99"));
			Ui.Activate(main);
			Assert.Equal("", FormMain.EmployeeID);
			Assert.Equal("", Ui.Get<UILabel>(main, "uiLabelEmployeeID").Text);
			Assert.False(Ui.Get<UIButton>(main, "uiButtonLang").Visible);
			Ui.CloseAll();
		}

		[Fact]
		public void NewProductDataReloadsTheProductScreenButNotInEditMode()
		{
			FormMain main = Device.Start();
			UIButton category1 = Ui.Get<UIButton>(main, "uiButtonCategory1");
			try {
				// In edit mode new product data is not loaded; 1.5 seconds of pumping leave the
				// button empty.
				FormMain.ModeUponReturn(FormMain.MainFormMode.EditMode);
				WriteProductData("Soups", "Hot", "Chowder");
				Ui.Pump(1500);
				Assert.Equal("", category1.Text);
			}
			finally {
				FormMain.ModeUponReturn(FormMain.MainFormMode.PrintMode);
			}
			WriteProductData("Salads", "Cold", "Caesar");
			// Back in print mode, the file is loaded within 50 pumps.
			for (int i = 0; i < 50 && category1.Text != "Salads"; i++)
				Ui.Pump();
			Assert.Equal("Salads", category1.Text);
			Assert.Equal("Caesar", Ui.Get<UITabPanel>(main, "uiTabPanel1").TabPages[0].Children.OfType<UIButton>().First().Text);
			Ui.CloseAll();
		}

		[Fact]
		public void CabArrivingInApplicationDataMovesToFMInstallAndRestartsTheDevice()
		{
			Device.Start().Close();
			const string reset = "/Windows/reset.request", cab = Device.AppData + "/Update.CAB", moved = "/FMInstall/Update.CAB";
			File.Delete(reset);
			try {
				using (Process landelio = Process.Start(new ProcessStartInfo("mono", "\"" + Device.ExeFolder + "/LandeLio.exe\"") { UseShellExecute = false })) {
					// Written until the running program's watch has seen it.
					for (int i = 0; i < 30 && !landelio.HasExited; i++) {
						if (!File.Exists(moved))
							File.WriteAllText(cab, "cab");
						landelio.WaitForExit(2000);
					}
					if (!landelio.HasExited)
						landelio.Kill();
				}
				Assert.Equal("cab", File.ReadAllText(moved));
				Assert.False(File.Exists(cab));
				// The program moved the CAB out of application data and asked for a restart.
				Assert.True(File.Exists(reset));
			}
			finally {
				File.Delete(reset);
				Device.Clean();
			}
		}

		[Fact]
		public void SettingsFilesGiveDefaultsForWhatIsMissingOrUnreadable()
		{
			Device.Clean();
			string cfg = Device.AppData + "/custom.cfg";
			try {
				// Without a file, every value keeps its built-in default.
				CustomConfig.LoadConfig(cfg);
				Assert.Equal("Northwind Labeling", CustomConfig.Brand);
				Assert.Equal(6, CustomConfig.CategoryCount);
				Assert.False(CustomConfig.OEM);

				// Keys match regardless of case, quotes are removed, "//" lines are skipped, and
				// the unreadable "lots" leaves CategoryCount at 6.
				File.WriteAllText(cfg, "// a comment\r\n[general]\r\nBrand = \"Fresh Co\"\r\nCategoryCount=lots\r\nbuttonsPerCategory=96\r\nOEM=1\r\n// Model=M1\r\n[Wizard]\r\nEnabled=maybe\r\nLanguage=False\r\n");
				CustomConfig.LoadConfig(cfg);
				Assert.Equal("Fresh Co", CustomConfig.Brand);
				Assert.Equal(6, CustomConfig.CategoryCount);
				Assert.Equal(96, CustomConfig.ButtonsPerCategory);
				Assert.True(CustomConfig.OEM);
				Assert.Equal("M9417", CustomConfig.Model);
				Assert.True(CustomConfig.WizardEnabled);
				Assert.False(CustomConfig.WizardLanguage);
				Assert.False(CustomConfig.EditMode);
			}
			finally {
				// Reloads the device's own settings for later tests.
				CustomConfig.LoadConfig(Device.ExeFolder + @"\Config\telterex.cfg");
			}

			// Settings are written where none were and read back on the next start.
			UserSettings.ResetClass();
			Assert.Equal("1234", UserSettings.ManagerPassword);
			UserSettings.ManagerPassword = "4321";
			UserSettings.WriteChanges();
			Assert.Contains("[Manager]\r\nPassword=4321\r\n", File.ReadAllText(FormMain.UserSettingsFile));
			UserSettings.ResetClass();
			Assert.Equal("4321", UserSettings.ManagerPassword);
			Device.Clean();
		}

		/// <summary>Starts the device again, now with product data of its own.</summary>
		static FormMain StartWith(string category, string tab, string product, string altCategory = "", string altTab = "")
		{
			Device.Start().Close();
			WriteProductData(category, tab, product, altCategory, altTab);
			// A new FormMain reads the product data just written.
			FormMain main = new FormMain();
			main.Show();
			Ui.Pump();
			return main;
		}

		/// <summary>Writes product data with names in both languages for the first category, tab and product.</summary>
		internal static void WriteProductData(string category, string tab, string product, string altCategory = "", string altTab = "")
		{
			// Builds empty data for every category and button from the device's map before setting
			// the first names.
			ProductData pd = new ProductData(Device.ExeFolder + @"\Config\proddata.map");
			pd.New(CustomConfig.CategoryCount, CustomConfig.ButtonsPerCategory);
			pd.SetCategoryField(0, "lang1_btn_name", category);
			pd.SetCategoryField(0, "lang2_btn_name", altCategory);
			pd.SetCategoryField(0, "lang1_tab1", tab);
			pd.SetCategoryField(0, "lang2_tab1", altTab);
			pd.SetProductField(0, 0, "lang1_btn_name", product);
			pd.SetProductField(0, 0, "lang2_btn_name", product);
			pd.SaveAs(FormMain.ProdDataFile);
		}

		/// <summary>Lets go of the one-copy lock a splash made in this process, so that LandeLio can be started as a child.</summary>
		internal static void ReleaseInstanceLock()
		{
			// OneInstance keeps its lock as a private static FileStream; closing it and clearing
			// the field lets a new lock be taken.
			FieldInfo lockFile = typeof(FormSplash).Assembly.GetType("OneInstance").GetField("lockFile", BindingFlags.Static | BindingFlags.NonPublic);
			FileStream stream = (FileStream)lockFile.GetValue(null);
			if (stream != null)
				stream.Close();
			lockFile.SetValue(null, null);
		}
	}
}
