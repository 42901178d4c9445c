/*
 * Tests the options-menu tools, the timers screen and employee logout by tapping through real
 * screens with the Ui helpers. Each test starts through the local Start, which gives the test a
 * new shared timers screen and turns employee login off. xUnit calls Dispose after each test, and
 * Dispose stops that screen's timer, deletes every timer and closes all forms. Answers for modal
 * screens are registered with Ui.When before the tap that opens them. Sound and host logs are read
 * only from a length taken before the action, so lines left by earlier tests don't count.
 */
using System;
using System.IO;
using LandeLio;
using Resco.UIElements;
using Xunit;

namespace LandeLio.Tests
{
	public class ToolsTests : IDisposable
	{
		const string SoundLog = "/Windows/coredll.log";
		const string HostLog = "/Windows/host.log";
		const string SdCard = "/Storage Card";

		[Fact]
		public void TimerProductCountsDownSoundsTheAlarmAndIsRemoved()
		{
			FormMain main = Start();
			// Eggs gets a timer of 3, so its remaining label starts with 00:00:0 and it runs out
			// within the five-second pump below.
			SetProduct(main, 0, 0, "Eggs", "T", 3);
			long logStart = LogLength(SoundLog);
			Ui.Tap(Ui.Find(main, "Eggs"));
			// The tap opens the shared timers screen; Activate then does what the window system
			// does when a screen is shown.
			FormViewTimers view = FormMain.formViewTimers;
			Ui.Activate(view);
			Assert.Equal(1, Timers.Count);
			Assert.Equal("Eggs", view.uiLabelItem1.Text);
			Assert.StartsWith("00:00:0", view.uiLabelRemainingItem1.Text);
			Ui.Tap(view, "uiButtonReturn");
			Assert.False(view.Visible);

			// shown is read inside the answer, while the modal tools screen is still open above
			// the product screen.
			bool shown = false;
			Ui.When<FormPrintModeTools>(t => {
				Ui.Tap(t, "uiButtonViewTimers");
				shown = view.Visible && view.Enabled;
				if (shown)
					Ui.Tap(view, "uiButtonReturn");
				Ui.Tap(t, "uiButtonReturn");
			});
			Ui.Tap(main, "uiButtonOptionMenu");
			// After the tools close, the timers screen comes to the front again.
			Ui.Activate(view);
			Assert.True(shown);
			Assert.DoesNotContain("timer_beep.wav", LogSince(SoundLog, logStart));
			// 5000 ms outlasts the timer: the expired screen stays up, shows zero and logs the
			// alarm sound with those flags.
			Ui.Pump(5000);
			Assert.True(view.Visible);
			Assert.Equal("00:00:00", view.uiLabelRemainingItem1.Text);
			Assert.Contains("timer_beep.wav 0x20009", LogSince(SoundLog, logStart));

			// Removing the expired timer logs PlaySound (null), which stops the alarm, and the
			// empty screen closes.
			Ui.Tap(view, "uiButtonRemoveItem1");
			Assert.Equal(0, Timers.Count);
			Assert.False(view.Visible);
			Assert.Contains("PlaySound (null)", LogSince(SoundLog, logStart));
			Ui.CloseAll();
		}

		[Fact]
		public void TimersScreenPagesRemovesAndReturnDropsOnlyExpiredTimers()
		{
			Start();
			FormViewTimers view = FormMain.formViewTimers;
			// Six timers of 600 to 3600 are added, plus one already five below zero; after 1500 ms
			// the expired one is listed first.
			for (int i = 1; i <= 6; i++)
				view.AddTimer("T" + i, "A" + i, i * 600);
			view.AddTimer("Done", "Fini", -5);
			view.Show();
			Ui.Activate(view);
			Ui.Pump(1500);
			Assert.Equal("Done", view.uiLabelItem1.Text);
			Assert.Equal("00:00:00", view.uiLabelRemainingItem1.Text);
			Assert.True(view.uiSpinButtonNext.Visible);

			// Seven timers overflow the first page, and the second page shows only T6.
			Ui.Tap(view, "uiSpinButtonNext");
			Assert.Equal("T6", view.uiLabelItem1.Text);
			Assert.False(view.uiPanelItem2.Visible);
			// Removing T6 leaves six, which fit on one page, so the Next spin button hides.
			Ui.Tap(view, "uiButtonRemoveItem1");
			Assert.Equal(6, Timers.Count);
			Assert.Equal("Done", view.uiLabelItem1.Text);
			Assert.False(view.uiSpinButtonNext.Visible);

			// Return drops only the expired timer: five remain in order T1 to T5, and
			// GetTimerName's second index picks the first name (0) or the second one, A1 to A5
			// (1).
			Ui.Tap(view, "uiButtonReturn");
			Assert.False(view.Visible);
			Assert.Equal(5, Timers.Count);
			Assert.Equal("T1", Timers.GetTimerName(0, 0));
			Assert.Equal("A5", Timers.GetTimerName(4, 1));
			Ui.CloseAll();
		}

		[Fact]
		public void ToolsFeedEachPrinterShowTipPagesAndPlayAVideo()
		{
			FormMain main = Start();
			// Two printers, so Feed2 writes to the second printer file.
			FormMain.PrinterCount = FormMain.PrinterType.DualPrinter;
			// Empty files are enough, because only their names have to reach the host log.
			File.WriteAllText(SdCard + "/intro.mpg", "");
			File.WriteAllText(SdCard + "/menu.pdf", "");
			long hostStart = LogLength(HostLog);
			int tipPage = -1;
			bool nextOnLastPage = true;
			Ui.When<FormPrintModeTools>(t => {
				Ui.Tap(t, "uiButtonFeed1");
				Ui.Tap(t, "uiButtonFeed2");
				// A nested answer is registered inside its parent's answer, while the parent
				// screen is still modal, and before the tap that opens it.
				Ui.When<FormQuickTips>(q => {
					Ui.When<FormTipViewer>(v => {
						Ui.Tap(v, "uiSpinButtonNext");
						// One Next from the first page gives page 1, where Next is disabled, so
						// the cleaning tip has two pages.
						tipPage = Ui.Get<int>(v, "currentPage");
						nextOnLastPage = Ui.Get<UISpinButton>(v, "uiSpinButtonNext").Enabled;
						Ui.Tap(v, "uiButtonReturn");
					});
					Ui.Tap(q, "uiButtonCleaningPlaten");
					Ui.Tap(q, "uiButtonOK");
				});
				Ui.Tap(t, "uiButtonQuickTips");
				// Each answer serves one screen and is then removed, so a FormFileViewer answer is
				// registered before each of the two taps.
				Ui.When<FormFileViewer>(v => { Ui.Tap(v, "uiButtonAction"); Ui.Tap(v, "uiButtonReturn"); });
				Ui.Tap(t, "uiButtonVideoTips");
				Ui.When<FormFileViewer>(v => { Ui.Tap(v, "uiButtonAction"); Ui.Tap(v, "uiButtonReturn"); });
				Ui.Tap(t, "uiButtonDocumentViewer");
				Ui.Tap(t, "uiButtonReturn");
			});
			Ui.Tap(main, "uiButtonOptionMenu");
			Ui.Pump(500);
			Assert.Contains("printer 1: feed", Device.Printed(1));
			Assert.Contains("printer 2: feed", Device.Printed(2));
			Assert.Equal(1, tipPage);
			Assert.False(nextOnLastPage);
			string host = LogSince(HostLog, hostStart);
			Assert.Contains("intro.mpg", host);
			Assert.Contains("menu.pdf", host);
			Assert.Empty(Ui.Messages);
			Ui.CloseAll();
		}

		[Fact]
		public void WithoutAnSdCardOrAFileVideosAndDocumentsSaySo()
		{
			FormMain main = Start();
			Ui.When<FormPrintModeTools>(t => {
				// With the card present but holding no file, the viewer's action shows
				// NoFileSelected.
				Ui.When<FormFileViewer>(v => { Ui.Answer(); Ui.Tap(v, "uiButtonAction"); Ui.Tap(v, "uiButtonReturn"); });
				Ui.Tap(t, "uiButtonVideoTips");
				Ui.Tap(t, "uiButtonReturn");
			});
			Ui.Tap(main, "uiButtonOptionMenu");
			// With no card folder, both buttons show messages ending in SDCARDNotFound; Dispose
			// makes the folder again.
			Directory.Delete(SdCard, true);
			Ui.When<FormPrintModeTools>(t => {
				Ui.Answer();
				Ui.Tap(t, "uiButtonVideoTips");
				Ui.Answer();
				Ui.Tap(t, "uiButtonDocumentViewer");
				Ui.Tap(t, "uiButtonReturn");
			});
			Ui.Tap(main, "uiButtonOptionMenu");
			Assert.Equal(3, Ui.Messages.Count);
			Assert.Equal(LS.Get(LS.Str.NoFileSelected), Ui.Messages[0]);
			Assert.EndsWith(LS.Get(LS.Str.SDCARDNotFound), Ui.Messages[1]);
			Assert.EndsWith(LS.Get(LS.Str.SDCARDNotFound), Ui.Messages[2]);
			Ui.CloseAll();
		}

		[Fact]
		public void EmployeeLogoutClearsTheIDAndAsksForTheNextOne()
		{
			FormMain main = Start();
			SetProduct(main, 0, 0, "Eggs", "T", 60);
			UserSettings.EmployeeLogin = UserSettings.LoginType.Simple;
			FormMain.EmployeeID = "12";
			Ui.Tap(Ui.Find(main, "Eggs"));
			Ui.Tap(FormMain.formViewTimers, "uiButtonReturn");
			bool asked = false;
			Ui.When<FormPrintModeTools>(t => Ui.Tap(t, "uiButtonEmployeeLogout"));
			// asked is true only if the ID was already cleared when the keyboard asked for the
			// next one.
			Ui.When<FormKeyboard>(k => { asked = FormMain.EmployeeID == ""; Ui.Enter(k, "34"); });
			Ui.Tap(main, "uiButtonOptionMenu");
			Assert.True(asked);
			Assert.Equal("34", FormMain.EmployeeID);
			Assert.Contains("34", Ui.Get<UILabel>(main, "uiLabelEmployeeID").Text);
			Ui.CloseAll();
		}

		static FormMain Start()
		{
			FormMain main = Device.Start();
			UserSettings.EmployeeLogin = UserSettings.LoginType.None;
			// Each test gets its own timers screen rather than one an earlier test closed.
			FormMain.formViewTimers = new FormViewTimers();
			return main;
		}

		// No timer or timers screen is left for the next test.
		public void Dispose()
		{
			// Remakes the card folder a test may have deleted, and stops the screen's timer so no
			// tick runs while the timers are deleted and the forms disposed.
			Directory.CreateDirectory(SdCard);
			FormMain.formViewTimers.timer1.Enabled = false;
			while (Timers.Count > 0)
				Timers.Delete(0);
			Ui.CloseAll();
			FormMain.formViewTimers = new FormViewTimers();
		}

		static void SetProduct(FormMain main, int category, int button, string name, string mode, int timer)
		{
			FormMain.pd.SetProductField(category, button, "lang1_btn_name", name);
			FormMain.pd.SetProductField(category, button, "button_mode", mode);
			FormMain.pd.SetProductFieldInt(category, button, "timer1_exp", timer);
			FormMain.pd.Save();
			// Saving and then calling ProcessNewProdData puts the product on the screen's buttons.
			main.ProcessNewProdData(null, EventArgs.Empty);
		}

		static long LogLength(string log) { return File.Exists(log) ? new FileInfo(log).Length : 0; }

		/// <summary>
		/// Returns only what was appended after start, or an empty string when the log doesn't
		/// exist.
		/// </summary>
		static string LogSince(string log, long start)
		{
			if (!File.Exists(log))
				return "";
			using (FileStream f = File.OpenRead(log)) {
				f.Seek(start, SeekOrigin.Begin);
				return new StreamReader(f).ReadToEnd();
			}
		}
	}
}
