/*
 * Exercises batches: named lists of print jobs built on the batch screens, stored as .bch files in
 * the app data folder and printed from the print-mode tools. Each test gets its main form from
 * Start, whose first category holds the named products. xUnit calls Dispose after each test, which
 * deletes every batch and closes all forms. A batch file is one line of ';' plus the name, then
 * one line per job: five '|'-separated numbers followed by the product record. Batches finds names
 * in any case, and the option screens refuse empty or taken names.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using LandeLio;
using Resco.UIElements;
using Xunit;

namespace LandeLio.Tests
{
	public class BatchTests : IDisposable
	{
		[Fact]
		public void BatchIsMadeFromPickedItemsAndPrintedFromTheTools()
		{
			FormMain main = Start("Soup", "Rice");
			int tab = 0;
			FormBatchOptions options = new FormBatchOptions();
			options.Show();
			// Answers the name prompt that Create Batch opens, before the batch editor appears.
			Ui.When<FormKeyboard>(k => Ui.Enter(k, "Lunch"));
			Ui.When<FormBatchEdit>(e => {
				// uiButton3 and uiButton2 are quantity digits: Soup starts at 3 and the spin up
				// raises it to 4, while Rice gets 2.
				AddItem(e, "Soup", "uiButton3");
				Ui.Tap(e, "uiSpinButtonItem1QuantityUp");
				AddItem(e, "Rice", "uiButton2");
				// Add Item opens again on the tab page where the last one was left.
				Ui.When<FormSelectItem>(s => { Ui.Get<UITabPanel>(s, "uiTabPanel1").SelectedIndex = 1; Ui.Tap(s, "uiButtonOptionMenu"); });
				Ui.Tap(e, "uiButtonAddItem");
				// The second Add Item only records which tab the picker opened on. Leaving through
				// the option menu button adds no job, so the file holds two.
				Ui.When<FormSelectItem>(s => { tab = Ui.Get<UITabPanel>(s, "uiTabPanel1").SelectedIndex; Ui.Tap(s, "uiButtonOptionMenu"); });
				Ui.Tap(e, "uiButtonAddItem");
				Ui.Tap(e, "uiButtonOK");
			});
			Ui.Tap(options, "uiButtonCreateBatch");
			string file = Directory.GetFiles(Device.AppData, "*.bch").Single();
			Assert.Equal(1, tab);
			// The first two fields match the category and place given to GetRecord, the third is
			// the quantity, and two zeros come before the record.
			Assert.Equal(new[] { ";Lunch", "0|0|4|0|0|" + FormMain.pd.GetRecord(0, 0), "0|1|2|0|0|" + FormMain.pd.GetRecord(0, 1) }, File.ReadAllLines(file));

			Ui.When<FormPrintModeTools>(t => {
				Ui.When<FormBatchSelect>(s => Ui.Tap(Ui.Find(s, "Lunch")));
				Ui.Tap(t, "uiButtonPrintBatch");
				Ui.Tap(t, "uiButtonReturn");
			});
			Ui.Tap(main, "uiButtonOptionMenu");
			// Splits printer 1's output on its label marker and drops the text before the first
			// label. 4 Soup labels plus 2 Rice labels give 6.
			string[] labels = Regex.Split(Device.Printed(1), "---- printer 1: label ").Skip(1).ToArray();
			Assert.Equal(6, labels.Length);
			Assert.All(labels.Take(4), l => Assert.Contains("Soup", l));
			Assert.All(labels.Skip(4), l => Assert.Contains("Rice", l));
			Assert.Empty(Ui.Messages);
			Ui.CloseAll();
		}

		[Fact]
		public void BatchFileKeepsWellFormedJobsAndSurvivesABadOrMissingFile()
		{
			Start();
			string file = Device.AppData + "/hand.bch";
			// Only the first and last job lines are kept: '1|2' has too few fields, and the 'x'
			// line has a non-numeric first field.
			File.WriteAllLines(file, new[] { ";Dinner", "0|1|5|0|0|A;B|C", "1|2", "x|1|1|0|0|Z", "2|3|1|0|0" });
			Batch b = new Batch(Batch.BatchType.LoadFromFile, file);
			Assert.Equal("Dinner", b.Name);
			Assert.Equal(2, b.JobCount);
			Assert.Equal(5, b.GetJob(0).Quantity);
			b.SaveToFile();
			// Saving writes only the kept jobs. A record with ';' and '|' in it survives
			// unchanged, and the job with no record gains a trailing '|'.
			Assert.Equal(new[] { ";Dinner", "0|1|5|0|0|A;B|C", "2|3|1|0|0|" }, File.ReadAllLines(file));

			File.WriteAllText(file, "");
			// An empty file and a missing file both load as a batch with no jobs.
			Assert.Equal(0, new Batch(Batch.BatchType.LoadFromFile, file).JobCount);
			Assert.Equal(0, new Batch(Batch.BatchType.LoadFromFile, Device.AppData + "/none.bch").JobCount);
			Ui.CloseAll();
		}

		[Fact]
		public void BatchesAreRenamedAndDeletedWithTheirFilesAndNamesMatchInAnyCase()
		{
			Start("Soup");
			Batches.NewBatch("Lunch");
			// lunch and LUNCH both find the batch created as Lunch, and APPLE counts as taken by
			// apple.
			Batches.GetBatch("lunch").AddJob(0, 0, 2, 0, 0, FormMain.pd.GetRecord(0, 0));
			Batches.GetBatch("LUNCH").SaveToFile();
			Batches.NewBatch("apple");
			Assert.False(Batches.UniqueBatchName("APPLE"));

			// The renamed batch keeps its job in a file whose first line is the new name. The file
			// count of two shows no copy under the old name is left.
			Batches.Rename("LUNCH", "Dinner");
			Assert.Equal(new[] { "apple", "Dinner" }, Batches.AllNames);
			string dinner = Directory.GetFiles(Device.AppData, "*.bch").Single(f => File.ReadAllLines(f)[0] == ";Dinner");
			Assert.Equal("0|0|2|0|0|" + FormMain.pd.GetRecord(0, 0), File.ReadAllLines(dinner)[1]);
			Assert.Equal(2, Directory.GetFiles(Device.AppData, "*.bch").Length);

			// Deleting by a differently cased name removes the file as well as the batch.
			Batches.Delete("dinner");
			Assert.False(File.Exists(dinner));
			Assert.Null(Batches.GetBatch("Dinner"));
			Assert.Equal(1, Batches.Count);
			Ui.CloseAll();
		}

		[Fact]
		public void BatchOptionsRefuseEmptyOrTakenNamesAndAskBeforeDeleting()
		{
			Start("Soup");
			foreach (string name in new[] { "Lunch", "Breakfast" }) {
				Batches.NewBatch(name);
				Batches.GetBatch(name).AddJob(0, 0, 1, 0, 0, FormMain.pd.GetRecord(0, 0));
				Batches.GetBatch(name).SaveToFile();
			}
			FormBatchOptions options = new FormBatchOptions();
			options.Show();

			// Create Batch prompts again after each refusal. A blank name gives the required-name
			// message, and a taken name asks whether to edit that batch, answered No here. The
			// User_1 cancel then ends the prompting without creating a batch.
			Ui.When<FormKeyboard>(k => Ui.Enter(k, "  "));
			Ui.Answer();
			Ui.When<FormKeyboard>(k => Ui.Enter(k, "lunch"));
			Ui.Answer("No");
			Ui.When<FormKeyboard>(k => Cancel(k));
			Ui.Tap(options, "uiButtonCreateBatch");
			Assert.Equal(2, Batches.Count);

			// Rename first picks Lunch, then refuses an empty name and BREAKFAST, which matches
			// Breakfast, before accepting Supper.
			Ui.When<FormBatchSelect>(s => Ui.Tap(Ui.Find(s, "Lunch")));
			Ui.When<FormKeyboard>(k => Ui.Enter(k, ""));
			Ui.Answer();
			Ui.When<FormKeyboard>(k => Ui.Enter(k, "BREAKFAST"));
			Ui.Answer();
			Ui.When<FormKeyboard>(k => Ui.Enter(k, "Supper"));
			Ui.Tap(options, "uiButtonRenameBatch");
			Assert.Equal(new[] { "Breakfast", "Supper" }, Batches.AllNames);

			// Delete runs twice on Breakfast: No keeps it and Yes removes it, so the same question
			// appears twice in Messages.
			for (int i = 0; i < 2; i++) {
				Ui.When<FormBatchSelect>(s => Ui.Tap(Ui.Find(s, "Breakfast")));
				Ui.Answer(i == 0 ? "No" : "Yes");
				Ui.Tap(options, "uiButtonDeleteBatch");
			}
			Assert.Equal(new[] { "Supper" }, Batches.AllNames);
			Assert.Single(Directory.GetFiles(Device.AppData, "*.bch"));
			// The expected texts turn the literal \n sequences of the string table into line
			// breaks, as the messages shown contain them.
			Assert.Equal(new[] {
				LS.Get(LS.Str.BatchNameRequired),
				string.Format(LS.Get(LS.Str.EditExistingBatch), "Lunch").Replace(@"\n", "\n"),
				LS.Get(LS.Str.BatchNameRequired),
				string.Format(LS.Get(LS.Str.ExistingBatch), "BREAKFAST"),
				string.Format(LS.Get(LS.Str.AreYouSureYouWantToDeleteBatch), "Breakfast").Replace(@"\n", "\n"),
				string.Format(LS.Get(LS.Str.AreYouSureYouWantToDeleteBatch), "Breakfast").Replace(@"\n", "\n") }, Ui.Messages);
			Ui.CloseAll();
		}

		[Fact]
		public void BatchEditPagesKeepsQuantitiesInRangeShowsTheOtherLanguageAndCancelUndoes()
		{
			Start("P1", "P2", "P3", "P4", "P5", "P6");
			// With alternate names on, the Lang button switches item labels to the lang2 names A1
			// to A6 that Start set.
			UserSettings.AlternateButtonNames = true;
			Batches.NewBatch("Big");
			Batch big = Batches.GetBatch("Big");
			for (int i = 0; i < 6; i++)
				big.AddJob(0, i, i == 1 ? 200 : 1, 0, 0, FormMain.pd.GetRecord(0, i));
			big.SaveToFile();
			FormBatchOptions options = new FormBatchOptions();
			options.Show();

			string[] seen = new string[6];
			Ui.When<FormBatchSelect>(s => Ui.Tap(Ui.Find(s, "Big")));
			Ui.When<FormBatchEdit>(e => {
				Ui.Tap(e, "uiSpinButtonItem1QuantityDown");
				Ui.Tap(e, "uiSpinButtonItem2QuantityUp");
				seen[0] = Ui.Get<UILabel>(e, "uiLabelItem1Quantity").Text + " " + Ui.Get<UILabel>(e, "uiLabelItem2Quantity").Text;
				// The second page shows P6 in row 1 and hides row 2, so one page holds five items.
				Ui.Tap(e, "uiSpinButtonNext");
				seen[1] = Ui.Get<UILabel>(e, "uiLabelItem1").Text;
				seen[2] = Ui.Get<UIPanel>(e, "uiPanelItem2").Visible.ToString();
				Ui.Tap(e, "uiButtonLang");
				seen[3] = Ui.Get<UILabel>(e, "uiLabelItem1").Text;
				// Deleting the only item on page two goes back to page one, where row 5 reads A5
				// and Next is hidden. JobCount drops to 5 at once, yet Cancel restores all 6 jobs.
				Ui.Tap(e, "uiButtonDeleteItem1");
				seen[4] = Ui.Get<UILabel>(e, "uiLabelItem5").Text + " " + Ui.Get<UISpinButton>(e, "uiSpinButtonNext").Visible;
				seen[5] = big.JobCount.ToString();
				Ui.Tap(e, "uiButtonCancel");
			});
			Ui.Tap(options, "uiButtonEditBatch");
			Assert.Equal(new[] { "1 200", "P6", "False", "A6", "A5 False", "5" }, seen);
			Assert.Equal(6, big.JobCount);

			Ui.When<FormBatchSelect>(s => Ui.Tap(Ui.Find(s, "Big")));
			Ui.When<FormBatchEdit>(e => {
				// Deleting all six jobs through row 1 and pressing OK removes the batch and its
				// file, and Edit Batch is then disabled.
				for (int i = 0; i < 6; i++)
					Ui.Tap(e, "uiButtonDeleteItem1");
				Ui.Tap(e, "uiButtonOK");
			});
			Ui.Tap(options, "uiButtonEditBatch");
			Assert.Equal(0, Batches.Count);
			Assert.Empty(Directory.GetFiles(Device.AppData, "*.bch"));
			Assert.False(Ui.Get<UIButton>(options, "uiButtonEditBatch").Enabled);
			Ui.CloseAll();
		}

		// A clean device whose first category holds the given products (other-language names A1, A2, ...).
		static FormMain Start(params string[] products)
		{
			// Employee login is turned off and every batch is deleted before the products are
			// named.
			FormMain main = Device.Start();
			UserSettings.EmployeeLogin = UserSettings.LoginType.None;
			Batches.DeleteAll();
			for (int i = 0; i < products.Length; i++) {
				FormMain.pd.SetProductField(0, i, "lang1_btn_name", products[i]);
				FormMain.pd.SetProductField(0, i, "lang2_btn_name", "A" + (i + 1));
			}
			FormMain.pd.Save();
			// Calls the main form's new-data handler directly after saving, so its buttons show
			// the new names.
			main.ProcessNewProdData(null, EventArgs.Empty);
			return main;
		}

		public void Dispose()
		{
			Batches.DeleteAll();
			Ui.CloseAll();
		}

		// Add Item: pick the product, key its quantity.
		static void AddItem(FormBatchEdit edit, string product, string digit)
		{
			// Both handlers are queued before Add Item is tapped, and they run in the order the
			// screens open.
			Ui.When<FormSelectItem>(s => Ui.Tap(Ui.Find(s, product)));
			Ui.When<FormPrintQuantity>(q => { Ui.Tap(q, digit); Ui.Tap(q, "uiButtonEnter"); });
			Ui.Tap(edit, "uiButtonAddItem");
		}

		static void Cancel(FormKeyboard keyboard)
		{
			// Invokes the keyboard's private button callback with the User_1 key, which ends the
			// create prompts in the test above.
			typeof(FormKeyboard).GetMethod("KeyboardButtonCallback", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(keyboard, new object[] { "User_1", null });
		}
	}
}
