/*
 * Tests the setup wizard on a first start, on a later start where it's already done, and when it
 * is opened from system settings. Boot restarts the product screen with the wizard flag written
 * and the test's answers registered first, because the wizard screens appear while the new screen
 * starts. Answers for one screen type are used in the order they were given, so repeated answers
 * walk the Back and Cancel paths. Clock changes run inside SettingsTests.KeepingClock.
 */
using System;
using LandeLio;
using Resco.UIElements;
using Seltara;
using Xunit;

namespace LandeLio.Tests
{
	public class WizardTests
	{
		[Fact]
		public void FirstStartRunsTheWizardOnceAndLoadsProductDataFromUSB()
		{
			Device.Start();
			FormMain.pd.SetProductField(0, 0, "lang1_btn_name", "Soup");
			// A copy of the product data holding Soup goes to the drive as MENU.DAT for the wizard
			// to load.
			FormMain.pd.SaveCopyAs(@"\USB Storage\MENU.DAT");
			SettingsTests.KeepingClock(() => {
				DateTime before = TimeAPI.Now;
				bool backEnabled = true, finished = false, askedInWizard = false;
				// Employee login is turned on inside the answers, after Boot has written it off.
				FormMain main = Boot(false, () => {
					UserSettings.EmployeeLogin = UserSettings.LoginType.Simple;
					// askedInWizard stays false only if the employee prompt comes after the exit
					// page's Finish.
					Ui.When<FormKeyboard>(k => { askedInWizard = !finished; Ui.Enter(k, "42"); });
					Ui.When<FormWizardWelcome>(f => {
						backEnabled = Ui.Get<UIButton>(f, "uiButtonBack").Enabled;
						Ui.Tap(f, "uiButtonNext");
					});
					Ui.When<FormFormatTimeDate>(f => {
						Ui.Tap(f, "uiCheckBox24HourTime");
						Ui.Tap(f, "uiButtonOK");
					});
					Ui.When<FormSelectTimeDate>(f => {
						// One year up, so after the wizard the clock sits a year ahead, within -2
						// to 60 s.
						Ui.Tap(SettingsTests.Spin(f, "Year", +1));
						Ui.Tap(f, "uiButtonOK");
					});
					Ui.When<FormWizardProductData>(f => {
						Ui.When<FormFileSelect>(s => Ui.Tap(s, "uiButtonOK"));
						Ui.Answer();
						Ui.Tap(f, "uiButtonYes");
					});
					Ui.When<FormWizardExit>(f => {
						finished = true;
						Ui.Tap(f, "uiButtonFinish");
					});
				});
				for (int i = 0; i < 20 && Ui.Find(main, "Soup") == null; i++)
					Ui.Pump();
				Assert.False(backEnabled);
				Assert.False(askedInWizard);
				Assert.Equal(new[] { "File MENU.DAT successfully loaded." }, Ui.Messages);
				Assert.NotNull(Ui.Find(main, "Soup"));
				Assert.InRange((TimeAPI.Now - before.AddYears(1)).TotalSeconds, -2, 60);
				UserSettings.ResetClass();
				Assert.True(UserSettings.Use24HourClock);
				Assert.True(UserSettings.SetupWizardExecuted);

				bool again = false;
				// A second boot with the wizard done: the welcome answer must stay unused.
				Boot(true, () => {
					Ui.When<FormWizardWelcome>(f => {
						again = true;
						Ui.Tap(f, "uiButtonNext");
					});
					Ui.When<FormFormatTimeDate>(f => Ui.Tap(f, "uiButtonOK"));
					Ui.When<FormSelectTimeDate>(f => Ui.Tap(f, "uiButtonOK"));
					Ui.When<FormWizardProductData>(f => Ui.Tap(f, "uiButtonNext"));
					Ui.When<FormWizardExit>(f => Ui.Tap(f, "uiButtonFinish"));
				});
				Assert.False(again);
			});
			Ui.CloseAll();
		}

		[Fact]
		public void WizardPagesGoBackWithoutSettingTheClockAndQuickTipsFinishIt()
		{
			Device.Start();
			SettingsTests.KeepingClock(() => {
				DateTime before = TimeAPI.Now;
				int welcomes = 0, formats = 0;
				Boot(false, () => {
					// The second welcome answer and the later format answers serve each return to
					// those pages.
					Ui.When<FormWizardWelcome>(f => {
						welcomes++;
						Ui.Tap(f, "uiButtonNext");
					});
					Ui.When<FormFormatTimeDate>(f => {
						formats++;
						Ui.Tap(f, "uiButtonCancel");
					});
					Ui.When<FormWizardWelcome>(f => {
						welcomes++;
						Ui.Tap(f, "uiButtonNext");
					});
					Ui.When<FormFormatTimeDate>(f => {
						formats++;
						Ui.Tap(f, "uiButtonOK");
					});
					Ui.When<FormSelectTimeDate>(f => {
						Ui.Tap(SettingsTests.Spin(f, "Year", +1));
						// Cancel on the date page goes back to the format page and drops the year
						// change, so the clock moves by less than 60 s.
						Ui.Tap(f, "uiButtonCancel");
					});
					Ui.When<FormFormatTimeDate>(f => {
						formats++;
						Ui.Tap(f, "uiButtonOK");
					});
					Ui.When<FormSelectTimeDate>(f => Ui.Tap(f, "uiButtonOK"));
					Ui.When<FormWizardProductData>(f => Ui.Tap(f, "uiButtonNext"));
					Ui.When<FormWizardExit>(f => {
						Ui.When<FormQuickTips>(q => Ui.Tap(q, "uiButtonOK"));
						// Quick tips on the exit page also ends the wizard.
						Ui.Tap(f, "uiButtonQuickTips");
					});
				});
				Assert.Equal(2, welcomes);
				Assert.Equal(3, formats);
				Assert.InRange((TimeAPI.Now - before).TotalSeconds, 0, 60);
				UserSettings.ResetClass();
				Assert.True(UserSettings.SetupWizardExecuted);
			});
			Ui.CloseAll();
		}

		[Fact]
		public void WizardFromSystemSettingsCanBeLeftAndKeepsItsLanguage()
		{
			FormMain main = Device.Start();
			SettingsTests.WithGerman(() => {
				bool backEnabled = false;
				string welcome = null, menuHeader = null;
				SettingsTests.InSystemSettings(main, menu => {
					// Opened from system settings, Back is enabled and leaves the wizard.
					Ui.When<FormWizardWelcome>(f => {
						backEnabled = Ui.Get<UIButton>(f, "uiButtonBack").Enabled;
						Ui.When<FormSelectLanguage>(s => Ui.Tap(Ui.Find(s, "Deutsch")));
						Ui.Tap(f, "uiButtonPrimaryLanguage");
						welcome = Ui.Get<UILabel>(f, "uiLabelFormHeader").Text;
						Ui.Tap(f, "uiButtonBack");
					});
					Ui.Tap(menu, "uiButtonSetupWizard");
					// Read after the wizard is left; the system settings header is still in
					// German.
					menuHeader = Ui.Get<UILabel>(menu, "uiLabelFormHeader").Text;
				});
				Assert.True(backEnabled);
				Assert.Equal("Willkommen", welcome);
				Assert.Equal("Systemeinstellungen", menuHeader);
				UserSettings.ResetClass();
				Assert.Equal("Deutsch", UserSettings.SystemLanguage);
			});
			Ui.CloseAll();
		}

		// The device starts again, with the setup wizard to run (or already done); its screens are answered as given.
		static FormMain Boot(bool wizardDone, Action answers)
		{
			// CloseAll drops leftover answers and messages before this boot's answers are added.
			Ui.CloseAll();
			UserSettings.EmployeeLogin = UserSettings.LoginType.None;
			UserSettings.SetupWizardExecuted = wizardDone;
			UserSettings.WriteChanges();
			answers();
			FormMain main = new FormMain();
			main.Show();
			Ui.Pump();
			return main;
		}
	}
}
