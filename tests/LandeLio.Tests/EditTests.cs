/*
 * Covers edit mode: changing a product button, a category and the use-first tile through their
 * editor screens, and the edit timeout. It also covers the ProductData file that stores these
 * edits. Tests reach edit mode through the admin tools or FormMain.ModeUponReturn, and those using
 * ModeUponReturn switch back to print mode in a finally block. Keyboard text is queued with
 * EditInput.Type before the field button it belongs to is tapped. The last two tests drive
 * ProductData directly against the shipped map, checking save, reopen, resize and the handling of
 * a malformed line.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using LandeLio;
using Resco.UIElements;
using Xunit;

namespace LandeLio.Tests
{
	public class EditTests
	{
		/// <summary>
		/// The shipped field map that each ProductData below is built with.
		/// </summary>
		static readonly string Map = Device.ExeFolder + "/Config/proddata.map";

		[Fact]
		public void EditModeEditsAButtonACategoryAndTheUseFirstRecord()
		{
			FormMain main = Device.Start();
			FormMain.EmployeeID = "42";
			// EmployeeID is set first, because the header shows it once edit mode ends, as the
			// timeout test checks.
			EditInput.EnterEditMode(main);

			Ui.When<FormEditButton>(f => {
				// Each Type answers the keyboard opened by the next field tap, so Chili becomes
				// the button name.
				EditInput.Type("Chili");
				Ui.Tap(f, "uiButton1");
				// One top plus and one middle plus are read back as exp1 = 24*60+60 = 1500, so top
				// steps by days and middle by hours, both counted in minutes.
				Ui.When<FormEditExpiration>(x => { Ui.Tap(x, "uiSpinButtonTopPlus"); Ui.Tap(x, "uiSpinButtonMiddlePlus"); Ui.Tap(x, "uiButtonOK"); });
				Ui.Tap(f, "uiButton5");
				Ui.Tap(f, "uiButtonOK");
			});
			// In edit mode, tapping the product opens its editor instead of printing.
			Ui.Tap(EditInput.Product(main, 0));

			// The second tap on the shown category steps past its last tab group into the category editor.
			Ui.When<FormEditCategory>(c => {
				EditInput.Type("Soups");
				// Sets the category name, the first tab name and one format step, which is read
				// back as format_number 1.
				Ui.Tap(c, "uiButtonName1");
				EditInput.Type("Hot");
				Ui.Tap(c, "uiButtonTabName1A");
				Ui.Tap(c, "uiSpinButtonFormatUp");
				Ui.Tap(c, "uiButtonOK");
			});
			Ui.Tap(main, "uiButtonCategory1");
			Ui.Tap(main, "uiButtonCategory1");

			string caption = null;
			Ui.When<FormEditModeTools>(t => {
				Ui.When<FormEditUseFirst>(u => {
					EditInput.Type("Thaw");
					Ui.Tap(u, "uiButton1");
					EditInput.Type("Thaw the wings");
					Ui.Tap(u, "uiButton3");
					Ui.Tap(u, "uiButtonOK");
				});
				Ui.Tap(t, "uiButtonUseFirst");
				// Read after the use-first editor closes, so the caption already shows the new
				// name.
				caption = Ui.Get<UIButton>(t, "uiButtonUseFirst").Text;
				Ui.Tap(t, "uiButtonExit");
			});
			Ui.Tap(main, "uiButtonOptionMenu");

			Assert.False(Ui.Get<bool>(main, "editMode"));
			Assert.Equal("Thaw", caption);
			Assert.Equal("Chili", EditInput.Product(main, 0).Text);
			Assert.Equal("Soups", Ui.Get<UIButton>(main, "uiButtonCategory1").Text);
			Assert.Equal("Hot", Ui.Get<UITabPanel>(main, "uiTabPanel1").TabPages[0].Text);
			// A fresh ProductData opened from the file shows that each edit reached the disk, not
			// just the shared data in memory.
			ProductData saved = new ProductData(Map);
			saved.Open(FormMain.ProdDataFile);
			Assert.Equal("Chili", saved.GetProductField(0, 0, "lang1_btn_name"));
			Assert.Equal(24 * 60 + 60, saved.GetProductFieldInt(0, 0, "exp1"));
			Assert.Equal("Soups", saved.GetCategoryField(0, "lang1_btn_name"));
			Assert.Equal("Hot", saved.GetCategoryField(0, "lang1_tab1"));
			Assert.Equal(1, saved.GetCategoryFieldInt(0, "format_number"));
			Assert.Equal("Thaw", saved.GetUseFirstField("lang1_btn_name"));
			Assert.Equal("Thaw the wings", saved.GetUseFirstField("use_first"));
			Assert.Empty(Ui.Messages);
			Ui.CloseAll();
		}

		[Fact]
		public void TimerModeKeepsItsDurationAndClearAllEmptiesTheFields()
		{
			FormMain main = Device.Start();
			// Switches straight to edit mode, without the admin login.
			FormMain.ModeUponReturn(FormMain.MainFormMode.EditMode);
			try {
				bool descriptionHidden = false;
				Ui.When<FormEditButton>(f => {
					EditInput.Type("Fries");
					Ui.Tap(f, "uiButton1");
					EditInput.Type("Crispy");
					Ui.Tap(f, "uiButton2");
					// Timer mode hides the description button. The description was typed before
					// the switch, and the test checks that it is kept.
					Ui.Tap(f, "uiRadioButtonTimerMode");
					descriptionHidden = !Ui.Get<UIButton>(f, "uiButton2").Visible;
					Ui.When<FormEditExpiration>(x => {
						// One middle plus and five bottom plus give timer1_exp = 65, that is 60 +
						// 5, shown as one minute and five seconds, so middle steps minutes and
						// bottom seconds.
						Ui.Tap(x, "uiSpinButtonMiddlePlus");
						for (int i = 0; i < 5; i++)
							Ui.Tap(x, "uiSpinButtonBottomPlus");
						Ui.Tap(x, "uiButtonOK");
					});
					Ui.Tap(f, "uiButtonTimerDuration");
					Ui.Tap(f, "uiButtonOK");
				});
				Ui.Tap(EditInput.Product(main, 0));
				Assert.True(descriptionHidden);
				Assert.Equal("Fries", FormMain.pd.GetProductField(0, 0, "lang1_btn_name"));
				Assert.Equal("Crispy", FormMain.pd.GetProductField(0, 0, "desc1"));
				Assert.Equal("T", FormMain.pd.GetProductField(0, 0, "button_mode"));
				Assert.Equal(65, FormMain.pd.GetProductFieldInt(0, 0, "timer1_exp"));

				string duration = null;
				Ui.When<FormEditButton>(f => {
					duration = Ui.Get<UIButton>(f, "uiButtonTimerDuration").Text;
					// Clear All empties the name and the description but keeps the button mode and
					// the timer duration.
					Ui.Tap(f, "uiButtonClearAll");
					Ui.Tap(f, "uiButtonOK");
				});
				Ui.Tap(EditInput.Product(main, 0));
				Assert.Equal(LS.Get(LS.Str.OneMinute) + "; " + string.Format(LS.Get(LS.Str.nSeconds), 5), duration);
				Assert.Equal("", EditInput.Product(main, 0).Text);
				Assert.Equal("", FormMain.pd.GetProductField(0, 0, "desc1"));
				Assert.Equal("T", FormMain.pd.GetProductField(0, 0, "button_mode"));
				Assert.Equal(65, FormMain.pd.GetProductFieldInt(0, 0, "timer1_exp"));
			}
			finally {
				FormMain.ModeUponReturn(FormMain.MainFormMode.PrintMode);
				Ui.CloseAll();
			}
		}

		[Fact]
		public void AButtonWhoseFormatHasNoS2FieldCanBeEdited()
		{
			FormMain main = Device.Start();
			// A one-format map whose edit list has only two S1 fields, so the editor has nothing
			// to put on its third button.
			string map = Path.Combine(Path.GetTempPath(), "formats-s1.map");
			File.WriteAllText(map, "[General]\r\nFormatCount=1\r\nUseFirstCount=0\r\n[Format1]\r\nFormatName=PrepLabel\r\nPrintCount=1\r\nPrint1=PD:lang1_btn_name\r\n"
				+ "EditCount=2\r\nEdit1=lang1_btn_name|LS:PD_Lang1ButtonName|B|1|20|S1\r\nEdit2=desc1|LS:PD_Description1|P||35|S1\r\n");
			// FormMain.formats is static and shared, so the shipped formats are kept here and
			// restored in finally.
			Formats shipped = FormMain.formats;
			FormMain.formats = new Formats();
			FormMain.formats.LoadConfiguration(FormMain.pd, map);
			FormMain.ModeUponReturn(FormMain.MainFormMode.EditMode);
			try {
				bool[] shown = null;
				int lastFieldY = 0, modeY = 0;
				Ui.When<FormEditButton>(f => {
					Ui.Tap(f, "uiRadioButtonTimerMode");
					// Third field hidden, the other two and the timer duration shown, matching the
					// two-field format.
					shown = new[] { "uiButton1", "uiButton2", "uiButton3", "uiButtonTimerDuration" }.Select(b => Ui.Get<UIButton>(f, b).Visible).ToArray();
					lastFieldY = Ui.Get<UIButton>(f, "uiButton2").Location.Y;
					modeY = Ui.Get<UIPanel>(f, "uiPanelButtonMode").Location.Y;
					EditInput.Type("Lentil soup");
					Ui.Tap(f, "uiButton2");
					Ui.Tap(f, "uiButtonOK");
				});
				Ui.Tap(EditInput.Product(main, 0));
				Assert.Equal(new[] { true, true, false, true }, shown);
				// The mode panel sits below the last shown field.
				Assert.True(modeY > lastFieldY);
				Assert.Equal("Lentil soup", FormMain.pd.GetProductField(0, 0, "desc1"));
				Assert.Equal("T", FormMain.pd.GetProductField(0, 0, "button_mode"));
			}
			finally {
				FormMain.formats = shipped;
				FormMain.ModeUponReturn(FormMain.MainFormMode.PrintMode);
				Ui.CloseAll();
			}
		}

		[Fact]
		public void UseFirstTileShowsTheEditedNameAndItsTextKeepsFourWords()
		{
			// The first start sets the device up. The new main form then reads a config whose 5
			// categories of 96 buttons show the use-first tile.
			Device.Start().Close();
			string cfg = Path.Combine(Path.GetTempPath(), "telterex-5.cfg");
			// Puts a new [General] section ahead of the shipped config's text.
			File.WriteAllText(cfg, "[General]\r\nCategoryCount=5\r\nButtonsPerCategory=96\r\n\r\n" + File.ReadAllText(Device.ExeFolder + "/Config/telterex.cfg"));
			CustomConfig.LoadConfig(cfg);
			FormMain main = new FormMain();
			main.Show();
			Ui.Pump();
			UIButton tile = Ui.Get<UIButton>(main, "uiButtonUseFirst");
			Assert.True(tile.Visible);
			FormMain.ModeUponReturn(FormMain.MainFormMode.EditMode);
			try {
				Ui.When<FormEditUseFirst>(u => {
					EditInput.Type("Thaw");
					Ui.Tap(u, "uiButton1");
					// Queued for the message raised by the second entry below: five words are cut
					// to the first four, 'Thaw the wings for'.
					Ui.Answer();
					EditInput.Type("Thaw the wings for lunch");
					Ui.Tap(u, "uiButton3");
					Ui.Tap(u, "uiButtonOK");
				});
				Ui.Tap(tile);
				Assert.Equal("Thaw", tile.Text);
				Assert.Equal("Thaw the wings for", FormMain.pd.GetUseFirstField("use_first"));
				Assert.Equal(LS.Get(LS.Str.UseFirstFieldIsLimitedTo4Words), Ui.Messages.Single());
			}
			finally {
				FormMain.ModeUponReturn(FormMain.MainFormMode.PrintMode);
				Ui.CloseAll();
			}
		}

		[Fact]
		public void EditModeTimeoutReturnsToPrintMode()
		{
			// The device starts again with a two-second edit timeout in its settings.
			Device.Start().Close();
			// The two-second timeout is written to settings before a new main form is built, so
			// the new form starts with it.
			UserSettings.EditModeTimeout = 2;
			UserSettings.WriteChanges();
			FormMain.EmployeeID = "42";
			FormMain main = new FormMain();
			main.Show();
			Ui.Pump();
			EditInput.EnterEditMode(main);
			UILabel label = Ui.Get<UILabel>(main, "uiLabelEmployeeID");
			// While edit mode is on, the header shows the edit title followed by the remaining
			// time.
			Assert.StartsWith(LS.Get(LS.Str.EditProductData) + " (0:0", label.Text);

			// Pumps 3.5 seconds, past the two-second timeout.
			Ui.Pump(3500);
			Assert.False(Ui.Get<bool>(main, "editMode"));
			Assert.EndsWith(" 42", label.Text);
			bool printTools = false;
			Ui.When<FormPrintModeTools>(p => { printTools = true; Ui.Tap(p, "uiButtonReturn"); });
			Ui.Tap(main, "uiButtonOptionMenu");
			Assert.True(printTools);
			Ui.CloseAll();
		}

		[Fact]
		public void ProductDataSavesOpensAndResizes()
		{
			Device.Clean();
			string file = Device.AppData + "/proddata.dat";
			ProductData pd = new ProductData(Map);
			// 6 categories of 192 buttons, so (5, 191) is the last product slot.
			pd.New(6, 192);
			// Saved and reopened, ' Chili; hot\r\n' reads back as 'Chili hot': the leading space,
			// the ';' and the CR LF are gone.
			pd.SetProductField(0, 0, "lang1_btn_name", " Chili; hot\r\n");
			pd.SetProductField(5, 191, "lang1_btn_name", "Last");
			pd.SetCategoryField(0, "lang1_btn_name", "Soups");
			pd.SetUseFirstField("use_first", "Thaw");
			pd.SaveAs(file);
			// The file is UTF-16, and its first line begins with this fixed text.
			Assert.StartsWith(">)*%?%@@@@@%?%*(<", File.ReadLines(file, Encoding.Unicode).First());

			ProductData read = new ProductData(Map);
			read.Open(file);
			// A freshly opened, well-formed file is not marked changed.
			Assert.False(read.FileChanged);
			Assert.Equal("Chili hot", read.GetProductField(0, 0, "lang1_btn_name"));
			Assert.Equal("Last", read.GetProductField(5, 191, "lang1_btn_name"));

			// Shrinking to 5 categories of 96 marks the data changed. Slot (0, 0), category 0 and
			// the use-first text survive the save and reopen.
			read.Resize(5, 96);
			Assert.True(read.FileChanged);
			read.Save();
			read = new ProductData(Map);
			read.Open(file);
			Assert.Equal(5, read.CategoryCount);
			Assert.Equal(96, read.ButtonsPerCategory);
			Assert.Equal("Chili hot", read.GetProductField(0, 0, "lang1_btn_name"));
			Assert.Equal("Soups", read.GetCategoryField(0, "lang1_btn_name"));
			Assert.Equal("Thaw", read.GetUseFirstField("use_first"));
		}

		[Fact]
		public void ProductDataReplacesAMalformedLineWithAnEmptyRecord()
		{
			Device.Clean();
			string file = Device.AppData + "/proddata.dat";
			ProductData pd = new ProductData(Map);
			pd.New(5, 48);
			pd.SetProductField(0, 0, "lang1_btn_name", "Chili");
			pd.SetProductField(0, 1, "lang1_btn_name", "Beans");
			pd.SetProductField(0, 2, "lang1_btn_name", "Rice");
			pd.SaveAs(file);
			string[] lines = File.ReadAllLines(file, Encoding.Unicode);
			// The asserts show that this line held the Beans record at (0, 1). It is replaced by a
			// line with too few fields.
			lines[1] = "Beans;with;too;few;fields";
			File.WriteAllLines(file, lines, Encoding.Unicode);

			ProductData read = new ProductData(Map);
			read.Open(file);
			// Open swaps the bad record for an empty one and marks the data changed. The
			// neighbouring records and the button count are kept.
			Assert.True(read.FileChanged);
			Assert.Equal(48, read.ButtonsPerCategory);
			Assert.Equal("Chili", read.GetProductField(0, 0, "lang1_btn_name"));
			Assert.Equal("", read.GetProductField(0, 1, "lang1_btn_name"));
			Assert.Equal("Rice", read.GetProductField(0, 2, "lang1_btn_name"));
		}
	}

	/// <summary>What a finger does on the keyboard, on list rows, and on the way to the admin tools.</summary>
	static class EditInput
	{
		/// <summary>Answers the next keyboard screen with the text and its Enter key.</summary>
		public static void Type(string text)
		{
			// Queued before the tap that opens the keyboard.
			Ui.When<FormKeyboard>(k => Ui.Enter(k, text));
		}

		/// <summary>Taps the button that should close the screen; a screen still open then is cancelled, so that
		/// the test fails rather than hangs.</summary>
		public static void Close(System.Windows.Forms.Form f, string button)
		{
			Ui.Tap(f, button);
			if (f.Visible)
				Ui.Tap(f, "uiButtonCancel");
		}

		/// <summary>A tap on the given row of a list.</summary>
		public static void TapRow(UIListView list, int row)
		{
			BindingFlags any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
			// Reads the list's screen bounds and row height by reflection, then releases 20 pixels
			// in from the left edge, halfway down the row, below the border. With h = 30, row 2
			// gives Y + border + 75.
			System.Drawing.Rectangle r = (System.Drawing.Rectangle)typeof(UIElement).GetProperty("ScreenBounds", any).GetValue(list);
			int h = (int)typeof(UIListView).GetProperty("RowHeight", any).GetValue(list);
			typeof(UIElement).GetMethod("OnRelease", any).Invoke(list, new object[] { new System.Drawing.Point(r.X + 20, r.Y + list.BorderThickness + row * h + h / 2), true });
			Ui.Pump();
		}

		/// <summary>The product button at the given place on the first tab.</summary>
		public static UIButton Product(FormMain main, int place)
		{
			// Product buttons carry Tag 100 plus their place, so place 0 is the button tagged 100.
			return Ui.Get<UITabPanel>(main, "uiTabPanel1").TabPages[0].Children.OfType<UIButton>().First(b => (int)b.Tag == 100 + place);
		}

		public static void EnterEditMode(FormMain main)
		{
			// Logs in with the default password and taps Edit Mode in the admin tools.
			Ui.AdminLogin(main, "1234", a => Ui.Tap(a, "uiButtonEditMode"));
		}
	}
}
