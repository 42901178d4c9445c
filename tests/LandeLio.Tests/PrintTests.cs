/*
 * Drives label printing on the simulated device and checks the text each printer received. Most
 * tests set the device clock to a fixed morning time and put fields into the shared product data
 * FormMain.pd. They then open a product's quantity keypad and compare Device.Printed with the
 * expected lines. The rest call PrintVars, Formats and ProductData directly, to check expiry
 * arithmetic and how map files are read. A screen that a tap opens is driven by a handler set up
 * beforehand with Ui.When, message boxes are closed by Ui.Answer calls queued ahead of them, and
 * Ui.Messages records the texts shown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using LandeLio;
using Resco.UIElements;
using Seltara;
using Xunit;

namespace LandeLio.Tests
{
	/// <summary>
	/// xUnit makes a new instance for each test and calls Dispose after it, so the cleanup below
	/// runs after every test, whether it passed or failed.
	/// </summary>
	public class PrintTests : IDisposable
	{
		// A Thursday; the device clock is set to it for each label.
		static readonly DateTime Prep = new DateTime(2026, 3, 5, 10, 0, 0);

		public void Dispose()
		{
			Ui.CloseAll();
			// Clock.Set changed the device's local time; this writes the host's current UTC time
			// back as the system time.
			Clock.Reset();
			// Only the use-by override test writes this file; File.Delete does not throw when the
			// file is absent, so the other tests pass through.
			File.Delete(Clock.NetApiIni);
		}

		/// <summary>The product screen with one product on the first button, its fields given as name, value pairs.</summary>
		static FormMain StartWithProduct(params string[] fields)
		{
			FormMain main = Device.Start();
			Clock.Set(Prep);
			// Takes an even number of strings, read as name, value pairs; each pair goes to
			// category 0, product button 0.
			for (int i = 0; i < fields.Length; i += 2)
				FormMain.pd.SetProductField(0, 0, fields[i], fields[i + 1]);
			// Moving to the second category and back shows the first category again, with the
			// fields just set.
			Ui.Tap(main, "uiButtonCategory2");
			Ui.Tap(main, "uiButtonCategory1");
			return main;
		}

		static void PrintProduct(FormMain main, string product, params string[] keys)
		{
			// The keypad handler is set before the tap that opens the keypad; its keys are tapped
			// in the given order, usually digits and then uiButtonEnter or uiButtonCancel.
			Ui.When<FormPrintQuantity>(f => { foreach (string key in keys) Ui.Tap(f, key); });
			Ui.Tap(Ui.Find(main, product));
		}

		/// <summary>
		/// Regex.Escape makes the text literal, and matches do not overlap: Count("aaa", "aa") is
		/// 1.
		/// </summary>
		static int Count(string text, string what) { return Regex.Matches(text, Regex.Escape(what)).Count; }

		/// <summary>
		/// Every line, the last one included, ends in "\n", so Lines("a", "") is "a\n\n" and an
		/// expected empty line must be followed by another line break in the printout.
		/// </summary>
		static string Lines(params string[] lines) { return string.Join("\n", lines) + "\n"; }

		[Fact]
		public void ProductLabelPrintsEveryFieldOfItsFormat()
		{
			FormMain main = StartWithProduct("lang1_btn_name", "Chicken", "desc1", "Chicken breast", "desc2", "Grilled",
				"exp1", "120", "use_thru", "Use by", "shelf_life", "2 days");
			// uiButton3 sets the quantity to 3, which is why the format header appears three
			// times.
			PrintProduct(main, "Chicken", "uiButton3", "uiButtonEnter");

			string printed = Device.Printed(1);
			Assert.Equal(3, Count(printed, "label PrepLabel"));
			// With the clock at 10:00, an exp1 of 120 minutes gives 12:00 PM the same day, printed
			// after the use_thru text; the final empty line must follow the shelf life.
			Assert.Contains(Lines("Chicken breast", "Grilled", Text.Of("Label_Prep") + " 10:00 AM 03/05/26", "Use by 12:00 PM 03/05/26",
				Text.Of("THURSDAY"), Text.Of("Label_ShelfLife") + " 2 days", ""), printed);
			Assert.Empty(Ui.Messages);
		}

		[Fact]
		public void UseFirstLabelPrintsFromTheTools()
		{
			FormMain main = Device.Start();
			Clock.Set(Prep);
			// Three words of use-first text.
			FormMain.pd.SetUseFirstField("use_first", "Thaw Chicken Wings");
			// The option menu opens the tools screen. Its Use First button opens the quantity
			// keypad, where 2 copies are entered, and Return then closes the tools screen.
			Ui.When<FormPrintModeTools>(t => {
				Ui.When<FormPrintQuantity>(f => { Ui.Tap(f, "uiButton2"); Ui.Tap(f, "uiButtonEnter"); });
				Ui.Tap(t, "uiButtonUseFirst");
				Ui.Tap(t, "uiButtonReturn");
			});
			Ui.Tap(main, "uiButtonOptionMenu");

			string printed = Device.Printed(1);
			// The three-word text selects format UseFirst4, which puts each word on its own line
			// below the heading.
			Assert.Equal(2, Count(printed, "label UseFirst4"));
			Assert.Contains(Lines(Text.Of("Label_Use") + " " + Text.Of("Label_First"), "Thaw", "Chicken", "Wings", "", "03/05/26  10:00 AM", ""), printed);
			Assert.Empty(Ui.Messages);
		}

		[Fact]
		public void LabelFieldsComeFromProductDataConstantsLanguageStringsAndSystemVariables()
		{
			FormMain main = StartWithProduct("lang1_btn_name", "Soup", "exp1", "90", "net_weight", "12 oz", "price", "3.50", "ingredients", "Tomato, basil");
			// A format_number of 1 on the category switches its products to the item label, as the
			// single ItemLabel header below confirms.
			FormMain.pd.SetCategoryField(0, "format_number", "1");
			// Only Enter is tapped, so one label prints; an exp1 of 90 minutes after 10:00 gives
			// the 11:30 AM use-by.
			PrintProduct(main, "Soup", "uiButtonEnter");

			// Item label: the description falls back to the button name and the use-by text to the category's default.
			Assert.Contains(Lines("Soup", Text.Of("Label_Item") + " Soup", Text.Of("Label_NetWeight") + " 12 oz", Text.Of("Label_Price") + " 3.50",
				Text.Of("MustUseBy") + " 03/05/26 11:30 AM", Text.Of("Label_Ingredients") + " Tomato, basil", "Keep refrigerated", "03/05/26  10:00 AM"),
				Device.Printed(1));
			Assert.Equal(1, Count(Device.Printed(1), "label ItemLabel"));
		}

		[Fact]
		public void WholeDayExpiryPrintsEndOfDayInsteadOfTimes()
		{
			// 1440 minutes is exactly one day, which the end-of-day expiry below needs.
			FormMain main = StartWithProduct("lang1_btn_name", "Rice", "exp1", "1440");
			UserSettings.UseEndOfDayExpiration = true;
			// Simple login puts employee ID 77 on the label's last line.
			UserSettings.EmployeeLogin = UserSettings.LoginType.Simple;
			FormMain.EmployeeID = "77";
			PrintProduct(main, "Rice", "uiButtonEnter");
			// The second print drops the end-of-day word but keeps the spaces on both sides of it,
			// so two spaces remain.
			UserSettings.PrintEndOfDayText = false;
			PrintProduct(main, "Rice", "uiButtonEnter");

			string printed = Device.Printed(1);
			string tail = Lines(Text.Of("FRIDAY"), Text.Of("Label_ShelfLife") + " ", Text.Of("Label_Emp") + " 77");
			// Whole-day expiry drops both times. The prep line keeps only its date after two
			// spaces, the use-by shows the following day, and the weekday line names that day. The
			// shelf life is empty because none was set.
			Assert.Contains(Lines("Rice", "", "  03/05/26", Text.Of("MustUseBy") + " " + Text.Of("EndOfDay") + " 03/06/26") + tail, printed);
			Assert.Contains(Lines("Rice", "", "  03/05/26", Text.Of("MustUseBy") + "  03/06/26") + tail, printed);
		}

		[Fact]
		public void QuantityKeypadClampsToTheMaximumPrintsAtLeastOneAndCancels()
		{
			FormMain main = StartWithProduct("lang1_btn_name", "Chicken");
			List<string> shown = new List<string>();
			Ui.When<FormPrintQuantity>(f => {
				// The text box is read after every key, the back key and the clear key included.
				Action<string> tap = key => { Ui.Tap(f, key); shown.Add(Ui.Get<UITextBox>(f, "uiTextData").Text); };
				tap("uiButton2"); tap("uiButton5"); tap("uiButtonBack");
				tap("uiButton9"); tap("uiButton9");
				tap("uiTextBoxButton1"); tap("uiButton0");
				Ui.Tap(f, "uiButtonEnter");
			});
			Ui.Tap(Ui.Find(main, "Chicken"));
			// This second print enters 5 and cancels, so the total count stays at one label.
			PrintProduct(main, "Chicken", "uiButton5", "uiButtonCancel");

			// Traced: 2, then 25, back to 2, then 29, and a further 9 that would make 299 is
			// clamped to 200. The clear key empties the box and a 0 leaves it empty. Enter on the
			// empty box still printed one label.
			Assert.Equal(new[] { "2", "25", "2", "29", "200", "", "" }, shown);
			Assert.Equal(1, Count(Device.Printed(1), "label PrepLabel"));
		}

		[Fact]
		public void UseByOverrideIsMarkedAndTheChosenPrinterPrints()
		{
			// Declares two printers, so that the keypad can send the label to the second one.
			File.WriteAllText(Clock.NetApiIni, "PrinterCount=2\n");
			FormMain main = StartWithProduct("lang1_btn_name", "Chicken", "exp1", "120", "use_thru", "Use by");
			UserSettings.AllowExpirationOverride = true;
			Ui.When<FormPrintQuantity>(f => {
				Ui.When<FormSelectTimeDate>(t => { t.Value = new DateTime(2026, 3, 6, 9, 30, 0); Ui.Tap(t, "uiButtonOK"); });
				Ui.Tap(f, "uiButtonUseBy");
				Ui.Tap(f, "uiButtonRightPrinter");
				Ui.Tap(f, "uiButtonEnter");
			});
			Ui.Tap(Ui.Find(main, "Chicken"));

			Assert.Equal("", Device.Printed(1));
			// The picked time replaces the 12:00 PM use-by, and both its time and its date carry a
			// "*".
			Assert.Contains("\nUse by 9:30 AM* 03/06/26*\n", Device.Printed(2));
			// The choice of printer 2 stays in UserSettings after the print.
			Assert.Equal(2, UserSettings.UserSelectedPrinter);
		}

		[Fact]
		public void APrinterErrorRetriesTheSameLabelOrCancelsThePrint()
		{
			FormMain main = StartWithProduct("lang1_btn_name", "Chicken");
			// The printer has lost the format's LNT file, so it answers 2, until Retry is tapped with the file back.
			System.Collections.IDictionary layouts = (System.Collections.IDictionary)typeof(NetAPI.ResourcesAPI)
				.GetField("Layouts", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
			object layout = layouts["PrepLabel"];
			layouts.Remove("PrepLabel");
			// The callback runs when Retry is answered, so the layout is back before the label is
			// retried.
			Ui.Answer(Text.Of("Retry"), () => layouts["PrepLabel"] = layout);
			PrintProduct(main, "Chicken", "uiButton2", "uiButtonEnter");
			// Quantity 2 gives exactly two labels: the failed first label is printed again on
			// Retry, neither skipped nor doubled.
			Assert.Equal(2, Count(Device.Printed(1), "label PrepLabel"));

			layouts.Remove("PrepLabel");
			// This time Retry fails again, because the layout stays out, and CancelPrint then ends
			// the run with no label printed.
			Ui.Answer(Text.Of("Retry"));
			Ui.Answer(Text.Of("CancelPrint"));
			PrintProduct(main, "Chicken", "uiButton2", "uiButtonEnter");
			Assert.Equal(2, Count(Device.Printed(1), "label PrepLabel"));
			string error = Text.Of("Error") + " 2";
			// One error in the first run, two in the second.
			Assert.Equal(new[] { error, error, error }, Ui.Messages);
		}

		[Fact]
		public void UseFirstFormatFollowsTheWordCountOfTheText()
		{
			Device.Start();
			Clock.Set(Prep);
			// One word has its own format; five words have none, so format 1 prints the first word.
			foreach (string text in new[] { "Thaw", "Thaw the big chicken wings" }) {
				FormMain.pd.SetUseFirstField("use_first", text);
				Ui.When<FormPrintQuantity>(f => Ui.Tap(f, "uiButtonEnter"));
				// Print.UseFirst opens the quantity keypad without going through the tools screen.
				Print.UseFirst();
			}
			FormMain.pd.SetUseFirstField("use_first", "Thaw wings");
			Ui.When<FormPrintQuantity>(f => Ui.Tap(f, "uiButtonEnter"));
			Print.UseFirst();

			string printed = Device.Printed(1);
			string useFirst = Text.Of("Label_Use") + " " + Text.Of("Label_First");
			Assert.Equal(2, Count(printed, "label UseFirst1 (X 0, Y 0, contrast 0) ----\n" + Lines(useFirst, "Thaw", "", "03/05/26  10:00 AM", "")));
			// Two words select UseFirst4, with one line for each word.
			Assert.Contains("label UseFirst4 (X 0, Y 0, contrast 0) ----\n" + Lines(useFirst, "Thaw", "wings", "", "", "03/05/26  10:00 AM", ""), printed);
		}

		[Fact]
		public void ExpiryMovesByTheDaylightBiasAcrossAChangeButNotWhenEndOfDay()
		{
			Device.Start();
			using (Zone.Eastern()) {
				// Noon plus 1440 minutes across the spring change ends at 13:00 the next day,
				// because the expiry moves by the 60-minute daylight bias; across the autumn
				// change it ends at 11:00.
				Assert.Equal(new DateTime(2026, 3, 8, 13, 0, 0), new PrintVars(new DateTime(2026, 3, 7, 12, 0, 0), 1440).Exp1DateTime);
				Assert.Equal(new DateTime(2026, 11, 1, 11, 0, 0), new PrintVars(new DateTime(2026, 10, 31, 12, 0, 0), 1440).Exp1DateTime);
				// 1530 minutes, that is 25 hours 30, crosses no change, so the expiry is 13:30 the
				// next day.
				Assert.Equal(new DateTime(2026, 3, 6, 13, 30, 0), new PrintVars(new DateTime(2026, 3, 5, 12, 0, 0), 1530).Exp1DateTime);
				UserSettings.UseEndOfDayExpiration = true;
				PrintVars endOfDay = new PrintVars(new DateTime(2026, 3, 7, 12, 0, 0), 2880);
				PrintVars hours = new PrintVars(new DateTime(2026, 3, 7, 12, 0, 0), 1500);
				// 2880 minutes is two whole days, so end-of-day applies and the time stays at
				// noon, with no daylight shift even across the change.
				Assert.True(endOfDay.EndOfDay);
				Assert.Equal(new DateTime(2026, 3, 9, 12, 0, 0), endOfDay.Exp1DateTime);
				// 1500 minutes is not a whole number of days: 25 hours from noon is 13:00, and the
				// hour of the change makes it 14:00.
				Assert.False(hours.EndOfDay);
				Assert.Equal(new DateTime(2026, 3, 8, 14, 0, 0), hours.Exp1DateTime);
			}
		}

		[Fact]
		public void FormatsMapErrorsSkipTheBrokenFormatsAndFields()
		{
			Device.Start();
			string map = Path.GetTempFileName();
			try {
				File.WriteAllText(map, "[General]\nFormatCount=4\nUseFirstCount=3\n" +
					"[Format1]\nFormatName=Good\nPrintCount=6\nPrint1=CS:Fresh: daily\nPrint2=PD:no_such_field\nPrint3=LS:NoSuchString\n" +
					"Print4=SV:NoSuchVariable\nPrint5=UV:EmployeeID\nPrint6=XX:what\nEditCount=0\n" +
					"[Format2]\nFormatName=NoPrintCount\nEditCount=0\n" +
					"[Format3]\nPrintCount=0\nEditCount=0\n" +
					"[Format4]\nFormatName=NoEditCount\nPrintCount=0\n" +
					"[UseFirst1]\nFormatName=Short\nWordCount=1\nPrintCount=3\nPrint1=PD:lang1_btn_name\nPrint2=SV:EmployeeID\nPrint3=no colon\n" +
					"[UseFirst2]\nPrintCount=0\n");
				// The map should raise 13 messages; each queued answer closes one of them.
				for (int i = 0; i < 13; i++)
					Ui.Answer();
				Formats formats = new Formats();
				formats.LoadConfiguration(FormMain.pd, map);

				Format good = formats.GetFormat(1);
				Assert.Equal(6, good.PrintFieldCount);
				// Only the first colon separates the source tag, so "CS:Fresh: daily" keeps its
				// own colon.
				Assert.Equal("Fresh: daily", good.GetPrintField(0).ConstantString);
				for (int i = 1; i < 6; i++)
					Assert.Equal(PrintField.DataSourceType.DoesNotExist, good.GetPrintField(i).DataSource);
				// Formats 2 to 4 each lack a print count, a name or an edit count, and none of
				// them is loaded.
				Assert.Equal(new Format[] { null, null, null }, new[] { formats.GetFormat(2), formats.GetFormat(3), formats.GetFormat(4) });
				Format shortFormat = formats.GetUseFirstFormat(1);
				for (int i = 0; i < 3; i++)
					Assert.Equal(PrintField.DataSourceType.DoesNotExist, shortFormat.GetPrintField(i).DataSource);
				Assert.Null(formats.GetUseFirstFormat(2));
				Assert.Equal(1, formats.GetUseFirstFormatNo(3));
				Assert.Equal(13, Ui.Messages.Count);
				Assert.DoesNotContain(Ui.Messages, m => m.StartsWith("unexpected"));

				// No file, no format count, a zero count: no formats at all.
				Ui.Messages.Clear();
				// A missing file, a General section without FormatCount, and a FormatCount of
				// zero. Each loads no format, not even the UseFirst1 that the third map defines,
				// and each raises one message.
				foreach (string text in new[] { null, "[General]\n", "[General]\nFormatCount=0\nUseFirstCount=1\n[UseFirst1]\nFormatName=A\nPrintCount=0\n" }) {
					if (text == null) File.Delete(map); else File.WriteAllText(map, text);
					Ui.Answer();
					formats = new Formats();
					formats.LoadConfiguration(FormMain.pd, map);
					Assert.Null(formats.GetFormat(1));
					Assert.Null(formats.GetUseFirstFormat(1));
				}
				Assert.Equal(3, Ui.Messages.Count);
			}
			finally {
				File.Delete(map);
			}
		}

		[Fact]
		public void ProdDataMapGivesNamesDefaultsAndFormatsAndSkipsWhatItCannotRead()
		{
			Device.Start();
			string map = Path.GetTempFileName();
			try {
				// Entries read as "name | default | format", trimmed at the bars; entry 3 is empty
				// and entry 4 lies beyond FieldCount.
				File.WriteAllText(map, "[General]\nFieldCount=3\nFieldSeparator=,\n" +
					"[Product]\n1=\"name | Unnamed\"\n2=\" weight | 0 | {0} oz\"\n3=\n4=\"beyond_count\"\n" +
					"[Category]\n1=\"cat_name | LS:MustUseBy\"\n[UseFirst]\n1=\"uf_name | LS:UseFirst\"\n");
				ProductData pd = new ProductData();
				pd.LoadConfiguration(map);
				pd.New(1, 1);
				pd.SetProductField(0, 0, "weight", "2.5");

				Assert.Equal(',', ProductData.FieldSeparator);
				Assert.Equal("Unnamed", pd.GetProductField(0, 0, "name"));
				// The format "{0} oz" wraps the stored 2.5 as "2.5 oz".
				Assert.Equal("2.5 oz", pd.GetFormattedProductField(0, 0, "weight"));
				Assert.Equal(new[] { -1, -1 }, new[] { FieldNo(pd, "beyond_count"), FieldNo(pd, "") });
				// An "LS:" default is read as the program's language string of that name.
				Assert.Equal(Text.Of("MustUseBy"), pd.GetCategoryField(0, "cat_name"));
				Assert.Equal(Text.Of("UseFirst"), pd.GetUseFirstField("uf_name"));

				File.Delete(map);
				// A missing map shows one message and leaves no product fields, so even "name" is
				// no longer found.
				Ui.Answer();
				pd.LoadConfiguration(map);
				Assert.Equal(-1, FieldNo(pd, "name"));
				Assert.Single(Ui.Messages);
			}
			finally {
				File.Delete(map);
				// Loads the device's own map into the shared FormMain.pd again, so later tests
				// find the usual fields.
				FormMain.pd.LoadConfiguration(FormMain.ConfigFolder + @"\proddata.map");
			}
		}

		/// <summary>
		/// Wraps GetProductFieldNo and drops the default that it returns through the out parameter;
		/// -1 means no such field.
		/// </summary>
		static int FieldNo(ProductData pd, string name) { string def; return pd.GetProductFieldNo(name, out def); }

		/// <summary>The program's own text (LS, internal to it) for the string's name.</summary>
		internal static class Text
		{
			public static string Of(string name)
			{
				Type ls = typeof(FormMain).Assembly.GetType("LandeLio.LS");
				Type str = ls.GetNestedType("Str");
				// Finds LS and its nested Str enum by name and calls LS.Get(Str); Enum.Parse
				// throws for a name that Str lacks.
				return (string)ls.GetMethod("Get", new[] { str }).Invoke(null, new[] { Enum.Parse(str, name) });
			}
		}

		/// <summary>Daylight time as the device (its time zone's bias) and the runtime (DateTime's own rules) see it, for a test.</summary>
		internal class Zone : IDisposable
		{
			static readonly Type Info = typeof(TimeAPI).Assembly.GetType("Seltara.TIME_ZONE_INFORMATION");
			readonly object saved;
			readonly string tz = Environment.GetEnvironmentVariable("TZ");

			Zone(object zone)
			{
				// The reflective call fills the out parameter into this array slot.
				object[] args = { null };
				typeof(TimeAPI).GetMethod("GetTimeZoneInformation", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, args);
				// The device's zone is saved before Set, so that Dispose can put it back.
				saved = args[0];
				Set(zone);
			}

			/// <summary>US Eastern daylight rules with a bias of -60 minutes (no change of the device's clock).</summary>
			public static Zone Eastern()
			{
				// A fresh zone record with only DaylightBias set; every other field keeps its
				// default value.
				object zone = Activator.CreateInstance(Info);
				Info.GetField("DaylightBias").SetValue(zone, -60);
				Zone set = new Zone(zone);
				// TZ makes the runtime apply New York rules, and ClearCachedData drops the local
				// zone that the runtime had already read.
				Environment.SetEnvironmentVariable("TZ", "America/New_York");
				TimeZoneInfo.ClearCachedData();
				return set;
			}

			static void Set(object zone)
			{
				typeof(TimeAPI).GetMethod("SetTimeZoneInformation", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new[] { zone });
			}

			public void Dispose()
			{
				Set(saved);
				Environment.SetEnvironmentVariable("TZ", tz);
				// Clearing the cache again lets later tests see the host's own zone.
				TimeZoneInfo.ClearCachedData();
			}
		}

		/// <summary>The device's clock and printer count, set for a test and put back after it.</summary>
		internal static class Clock
		{
			public const string NetApiIni = "/Windows/NetAPI.ini";

			public static void Set(DateTime t)
			{
				SYSTEMTIME st = new SYSTEMTIME { wYear = (short)t.Year, wMonth = (short)t.Month, wDay = (short)t.Day, wHour = (short)t.Hour, wMinute = (short)t.Minute, wSecond = (short)t.Second };
				TimeAPI.SetLocalTime(ref st);
			}

			public static void Reset()
			{
				// Writes the host's UTC time as the system time, not as local time, so the device
				// zone gives the local time from it.
				DateTime t = DateTime.UtcNow;
				SYSTEMTIME st = new SYSTEMTIME { wYear = (short)t.Year, wMonth = (short)t.Month, wDay = (short)t.Day, wHour = (short)t.Hour, wMinute = (short)t.Minute, wSecond = (short)t.Second };
				TimeAPI.SetSystemTime(ref st);
			}
		}
	}
}
