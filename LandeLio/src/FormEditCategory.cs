/*
 * Lets the user edit one product category's two button names, its use-by description, label
 * format, printer and two rows of tab names, and writes differing values back to ProdData. Load
 * copies stored values into the buttons, the fields and the tabs1/tabs2 arrays. Each edit handler
 * changes only those working copies and then calls UpdateOKButtonText, which runs InspectForm in
 * Inspect mode to choose between Save and Return. OK runs InspectForm in Save mode, which writes
 * every differing field it checks, then calls ProdData.Save. ProdData and Category must be set
 * before the form is shown, because Load reads them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Resco.UIElements;
using Resco.Drawing;

namespace LandeLio {

	/// <summary>
	/// Edits one category's fields in ProdData. Nothing is written until OK is pressed and
	/// InspectForm reports a difference. The OK caption toggles between Save and Return, and Cancel
	/// is visible only while something differs.
	/// </summary>
	public class FormEditCategory : Form {
		/// <summary>
		/// Inspect only compares. Save also writes each differing field to ProdData.
		/// </summary>
		private enum IFMode {
			Inspect,
			Save
		}
		/// <summary>
		/// Gray means the button shows the default text, and an empty string is stored. Black means
		/// the button text is stored as typed.
		/// </summary>
		private enum UseThruDrawColor {
			Black,
			Gray
		}
		/// <summary>
		/// Load reads the form's values from this object and uiButtonOK_Click writes to it. The
		/// caller assigns it before showing the form.
		/// </summary>
		public ProductData ProdData;		
		/// <summary>
		/// Key passed to every ProdData get and set call made by this form.
		/// </summary>
		public int Category { get; set; }
		private bool recordChanged;
		/// <summary>
		/// True only after OK saved at least one field.
		/// </summary>
		public bool RecordChanged {
			get { return recordChanged; }
		}
		/// <summary>
		/// Captured in Load so uiButtonOK_Click can compare against it after saving.
		/// </summary>
		private string initialAlternateName;
		private bool alternateNameChanged;
		/// <summary>
		/// Stays false unless OK saved and the read-back lang2_btn_name differs from the value
		/// captured at load.
		/// </summary>
		public bool AlternateNameChanged {
			get { return alternateNameChanged; }
		}
		
		
		/// <summary>
		/// Text shown when the use-by field is empty. ButtonClick also compares against it to
		/// decide when to revert to gray.
		/// </summary>
		private string useThruDefault = string.Empty;
		private UseThruDrawColor useThruDrawColor = UseThruDrawColor.Gray;

	
		/// <summary>
		/// When true, the format selector is hidden and InspectForm skips format_number.
		/// </summary>
		private bool singleFormatCustomer;
		/// <summary>
		/// One-based format number shown on screen. Load and the spin handlers keep it within
		/// customerMinFormat..customerMaxFormat.
		/// </summary>
		private int formatNumber;

		/// <summary>
		/// Either 1 or 2, matching the checked printer radio. Load turns any other stored value
		/// into 1.
		/// </summary>
		private int printerID;

		/// <summary>
		/// Min and default are fixed at 1 in Load, and the max comes from
		/// FormMain.formats.FormatCount.
		/// </summary>
		private int customerMinFormat;
		private int customerMaxFormat;
		private int customerDefFormat;
		
		/// <summary>
		/// Working copies of the 12 tab names for each language. The tab-name handlers edit them,
		/// and InspectForm compares slot i with field i+1.
		/// </summary>
		private string[] tabs1 = new string[12];
		private string[] tabs2 = new string[12];
		/// <summary>
		/// Index-aligned with tabs1 and tabs2: element i is the field for tab i+1.
		/// </summary>
		private string[] lang1TabFieldNames = new string[] { "lang1_tab1", "lang1_tab2", "lang1_tab3", "lang1_tab4", "lang1_tab5", "lang1_tab6", "lang1_tab7", "lang1_tab8", "lang1_tab9", "lang1_tab10", "lang1_tab11", "lang1_tab12" };
		/// <summary>
		/// Same alignment as lang1TabFieldNames, used for tabs2.
		/// </summary>
		private string[] lang2TabFieldNames = new string[] { "lang2_tab1", "lang2_tab2", "lang2_tab3", "lang2_tab4", "lang2_tab5", "lang2_tab6", "lang2_tab7", "lang2_tab8", "lang2_tab9", "lang2_tab10", "lang2_tab11", "lang2_tab12" };
		/// <summary>
		/// Zero-based page of six tabs shown in each row. Both stay 0 until a spin arrow moves
		/// them, so Load shows page 0.
		/// </summary>
		private int tabGroup1;
		private int tabGroup2;
		/// <summary>
		/// Computed once in the constructor from FormMain.pd, not from ProdData.
		/// </summary>
		private int tabsNeeded;
		/// <summary>
		/// Number of six-tab pages. For example, 112 buttons give 7 tabs and (7+5)/6 = 2 pages.
		/// </summary>
		private int tabGroupCount;

		private System.ComponentModel.IContainer components = null;
		private Resco.UIElements.Controls.UIElementPanelControl uiElementPanelControl1;
		private UIButton uiButtonOK;
		private UIButton uiButtonCancel;
		private UILabel uiLabelLang1Caption;
		private UILabel uiLabelLang2Caption;
		private UILabel uiLabelUseThruDefault;
		private UILabel uiLabelLang2Tabs;
		private UILabel uiLabelLang1Tabs;
		private UIButton uiButtonName1;
		private UIButton uiButtonName2;
		private UIButton uiButton3UseByDescription;
		private UIButton uiButtonTabName1A;
		private UIButton uiButtonTabName1B;
		private UIButton uiButtonTabName1C;
		private UIButton uiButtonTabName1D;
		private UIButton uiButtonTabName1E;
		private UIButton uiButtonTabName1F;
		private UIButton uiButtonTabName2A;
		private UIButton uiButtonTabName2B;
		private UIButton uiButtonTabName2C;
		private UIButton uiButtonTabName2D;
		private UIButton uiButtonTabName2E;
		private UIButton uiButtonTabName2F;
		private UILabel uiLabelFormat;
		private UISpinButton uiSpinButtonFormatDown;
		private UISpinButton uiSpinButtonFormatUp;
		private UILabel uiLabelPrinter;
		private UIPanel uiPanelPrinter;
		private UIRadioButton uiRadioButtonPrinter1;
		private UIRadioButton uiRadioButtonPrinter2;
		private UILabel uiLabelFormatNumber;
		private UISpinButton uiSpinButtonTabs1Down;
		private UISpinButton uiSpinButtonTabs1Up;
		private UISpinButton uiSpinButtonTabs2Down;
		private UISpinButton uiSpinButtonTabs2Up;

		
		/// <summary>
		/// Only styling, captions and constants are set here. ProdData and Category can only be
		/// assigned after construction, so all data reading waits for Load.
		/// </summary>
		public FormEditCategory() {
			InitializeComponent();
		
			FMStyle.Init(uiElementPanelControl1);
			FMStyle.Init(uiButtonName1);
			FMStyle.Init(uiButtonName2);
			FMStyle.Init(uiButton3UseByDescription);
			FMStyle.Init(uiButtonTabName1A);
			FMStyle.Init(uiButtonTabName1B);
			FMStyle.Init(uiButtonTabName1C);
			FMStyle.Init(uiButtonTabName1D);
			FMStyle.Init(uiButtonTabName1E);
			FMStyle.Init(uiButtonTabName1F);
			FMStyle.Init(uiButtonTabName2A);
			FMStyle.Init(uiButtonTabName2B);
			FMStyle.Init(uiButtonTabName2C);
			FMStyle.Init(uiButtonTabName2D);
			FMStyle.Init(uiButtonTabName2E);
			FMStyle.Init(uiButtonTabName2F);
			FMStyle.Init(uiSpinButtonFormatDown);
			FMStyle.Init(uiSpinButtonFormatUp);
			// The number label between the format arrows gets the spin-label style rather than the
			// button style.
			FMStyle.InitSpinLabel(uiLabelFormatNumber);
			FMStyle.Init(uiSpinButtonTabs1Down);
			FMStyle.Init(uiSpinButtonTabs1Up);
			FMStyle.Init(uiSpinButtonTabs2Down);
			FMStyle.Init(uiSpinButtonTabs2Up);
			FMStyle.Init(uiButtonCancel);
			FMStyle.Init(uiButtonOK);

			// Language
			string t = LS.Get(LS.Str.PromptTerminator);
			uiLabelLang1Caption.Text = LS.Get(LS.Str.ButtonName) + t;
			uiLabelLang2Caption.Text = LS.Get(LS.Str.ButtonNameAlternate) + t;
			uiLabelFormat.Text = LS.Get(LS.Str.LabelFormat) + t;
			uiLabelPrinter.Text = LS.Get(LS.Str.Printer) + t;
			uiLabelUseThruDefault.Text = LS.Get(LS.Str.UseByDescription) + t;
			uiLabelLang1Tabs.Text = LS.Get(LS.Str.TabNames) + t;
			uiLabelLang2Tabs.Text = LS.Get(LS.Str.TabNamesAlternate) + t;
			uiRadioButtonPrinter1.Text = LS.Get(LS.Str.Left);
			uiRadioButtonPrinter2.Text = LS.Get(LS.Str.Right);
			uiButtonCancel.Text = LS.Get(LS.Str.Cancel);
			uiButtonOK.Text = LS.Get(LS.Str.OK);

			// Cancel starts hidden because nothing differs yet. Only UpdateOKButtonText shows it.
			recordChanged = false;
			alternateNameChanged = false;
			uiButtonCancel.Visible = false;
			// These are placeholders; Load replaces them from ProdData.
			formatNumber = 1;
			printerID = 1;
			// Integer division: 192 buttons per category give 12 tabs and 2 groups of six. 96 give
			// 6 tabs and 1 group.
			tabsNeeded=FormMain.pd.ButtonsPerCategory / 16;
			tabGroupCount = (tabsNeeded + 5) / 6;
		}

		private void FormButtonEditor_Load(object sender, System.EventArgs e) {

			// The default comes from FormMain.pd. It fills an empty use-by button and decides the
			// gray state in ButtonClick.
			useThruDefault = FormMain.pd.GetCategoryFieldDefault(Category, "use_thru_default");
			initialAlternateName = ProdData.GetCategoryField(Category, "lang2_btn_name");
			// Working copies of all 12 tab names per language. Edits change these arrays, and
			// InspectForm compares them with ProdData.
			tabs1[0] = ProdData.GetCategoryField(Category, "lang1_tab1");
			tabs1[1] = ProdData.GetCategoryField(Category, "lang1_tab2");
			tabs1[2] = ProdData.GetCategoryField(Category, "lang1_tab3");
			tabs1[3] = ProdData.GetCategoryField(Category, "lang1_tab4");
			tabs1[4] = ProdData.GetCategoryField(Category, "lang1_tab5");
			tabs1[5] = ProdData.GetCategoryField(Category, "lang1_tab6");
			tabs1[6] = ProdData.GetCategoryField(Category, "lang1_tab7");
			tabs1[7] = ProdData.GetCategoryField(Category, "lang1_tab8");
			tabs1[8] = ProdData.GetCategoryField(Category, "lang1_tab9");
			tabs1[9] = ProdData.GetCategoryField(Category, "lang1_tab10");
			tabs1[10] = ProdData.GetCategoryField(Category, "lang1_tab11");
			tabs1[11] = ProdData.GetCategoryField(Category, "lang1_tab12");
			tabs2[0] = ProdData.GetCategoryField(Category, "lang2_tab1");
			tabs2[1] = ProdData.GetCategoryField(Category, "lang2_tab2");
			tabs2[2] = ProdData.GetCategoryField(Category, "lang2_tab3");
			tabs2[3] = ProdData.GetCategoryField(Category, "lang2_tab4");
			tabs2[4] = ProdData.GetCategoryField(Category, "lang2_tab5");
			tabs2[5] = ProdData.GetCategoryField(Category, "lang2_tab6");
			tabs2[6] = ProdData.GetCategoryField(Category, "lang2_tab7");
			tabs2[7] = ProdData.GetCategoryField(Category, "lang2_tab8");
			tabs2[8] = ProdData.GetCategoryField(Category, "lang2_tab9");
			tabs2[9] = ProdData.GetCategoryField(Category, "lang2_tab10");
			tabs2[10] = ProdData.GetCategoryField(Category, "lang2_tab11");
			tabs2[11] = ProdData.GetCategoryField(Category, "lang2_tab12");


			// Set button states
			uiPanelPrinter.BackgroundGradient = FMStyle.ButtonBackgroundGradient;
			uiPanelPrinter.BorderColor = FMStyle.ButtonBorderColor;
			uiPanelPrinter.BorderThickness = 2;

			// The alternate-language controls are only hidden. Their values still come from
			// ProdData, so InspectForm finds no difference for them.
			if (UserSettings.AlternateButtonNames == false) {
				uiLabelLang2Caption.Visible = false;
				uiButtonName2.Visible = false;
				uiLabelLang2Tabs.Visible = false;
				uiButtonTabName2A.Visible = false;
				uiButtonTabName2B.Visible = false;
				uiButtonTabName2C.Visible = false;
				uiButtonTabName2D.Visible = false;
				uiButtonTabName2E.Visible = false;
				uiButtonTabName2F.Visible = false;
				uiSpinButtonTabs2Down.Visible = false;
				uiSpinButtonTabs2Up.Visible = false;
			}
			
			
			// The name and use-by buttons carry their ProdData field name in Tag, and ButtonClick
			// and InspectForm use it as the key.
			uiButtonName1.Text = ProdData.GetCategoryField(Category, "lang1_btn_name");
			uiButtonName1.Tag = "lang1_btn_name";
			
			uiButtonName2.Text = ProdData.GetCategoryField(Category, "lang2_btn_name");
			uiButtonName2.Tag = "lang2_btn_name";
			
			// Shows the value with its default applied. The style is chosen below from the stored
			// value without default.
			uiButton3UseByDescription.Text = ProdData.GetCategoryField(Category, "use_thru_default");
			uiButton3UseByDescription.Tag = "use_thru_default";
			
			uiButtonTabName1A.Text = ProdData.GetCategoryField(Category, "lang1_tab1");
			// Integer Tags are read by the tab-name handlers. ButtonClick casts Tag to string, so
			// these buttons must stay wired to uiButtonTabNames1_Click/2_Click.
			uiButtonTabName1A.Tag = 1;
			uiButtonTabName1B.Text = ProdData.GetCategoryField(Category, "lang1_tab2");
			uiButtonTabName1B.Tag = 2;
			uiButtonTabName1C.Text = ProdData.GetCategoryField(Category, "lang1_tab3");
			uiButtonTabName1C.Tag = 3;
			uiButtonTabName1D.Text = ProdData.GetCategoryField(Category, "lang1_tab4");
			uiButtonTabName1D.Tag = 4;
			uiButtonTabName1E.Text = ProdData.GetCategoryField(Category, "lang1_tab5");
			uiButtonTabName1E.Tag = 5;
			uiButtonTabName1F.Text = ProdData.GetCategoryField(Category, "lang1_tab6");
			uiButtonTabName1F.Tag = 6;
			uiButtonTabName2A.Text = ProdData.GetCategoryField(Category, "lang2_tab1");
			uiButtonTabName2A.Tag = 1;
			uiButtonTabName2B.Text = ProdData.GetCategoryField(Category, "lang2_tab2");
			uiButtonTabName2B.Tag = 2;
			uiButtonTabName2C.Text = ProdData.GetCategoryField(Category, "lang2_tab3");
			uiButtonTabName2C.Tag = 3;
			uiButtonTabName2D.Text = ProdData.GetCategoryField(Category, "lang2_tab4");
			uiButtonTabName2D.Tag = 4;
			uiButtonTabName2E.Text = ProdData.GetCategoryField(Category, "lang2_tab5");
			uiButtonTabName2E.Tag = 5;
			uiButtonTabName2F.Text = ProdData.GetCategoryField(Category, "lang2_tab6");
			uiButtonTabName2F.Tag = 6;

			customerMinFormat = 1;
			// For example, a FormatCount of 4 gives a selectable range of 1..4 with default 1.
			customerMaxFormat =FormMain.formats.FormatCount;
			customerDefFormat = 1;
			// With a FormatCount of 1, min, max and default are all 1, and the format selector is
			// hidden.
			if (customerMinFormat == customerMaxFormat && customerMaxFormat == customerDefFormat) {
				singleFormatCustomer = true;
			}
			else {
				singleFormatCustomer = false;
			}
			if (singleFormatCustomer) {
				uiLabelFormat.Visible = false;
				uiSpinButtonFormatDown.Visible = false;
				uiSpinButtonFormatUp.Visible = false;
				uiLabelFormatNumber.Visible = false;
			}
		
			// On a single-printer device the selector is hidden, and InspectForm never compares or
			// writes printer_id.
			if (FormMain.PrinterCount == FormMain.PrinterType.SinglePrinter) {
				uiLabelPrinter.Visible = false;
				uiPanelPrinter.Visible = false;
			}

			// format_number is stored zero-based but shown one-based, so a stored 0 displays as 1.
			// Anything outside customerMinFormat..customerMaxFormat falls back to
			// customerDefFormat.
			formatNumber = (int)ProdData.GetCategoryFieldInt(Category, "format_number")+1;
			if (formatNumber < customerMinFormat || formatNumber > customerMaxFormat) {
				formatNumber = customerDefFormat;
			}
			// printer_id is used as stored, with no offset, unlike format_number.
			printerID = (int)ProdData.GetCategoryFieldInt(Category, "printer_id");
			// A stored printer_id outside 1..2 shows as printer 1. On a dual-printer device,
			// InspectForm then sees it as differing from the stored value.
			if (printerID < 1 || printerID > 2) {
				printerID = 1;
			}
			if (printerID == 1) {
				uiRadioButtonPrinter1.Checked = true;
			}
			else {
				uiRadioButtonPrinter2.Checked = true;
			}

			// Set after the range check, so the label never shows an out-of-range number.
			uiLabelFormatNumber.Text = formatNumber.ToString();

			string tempUseThru = FormMain.pd.GetCategoryFieldWODefault(Category, "use_thru_default");
			// Stored text (without the default) decides the style: non-empty is user text in
			// black; empty is the default shown gray.
			useThruDrawColor = tempUseThru.Length > 0 ? UseThruDrawColor.Black : UseThruDrawColor.Gray;

			// Runs last so the buttons show the loaded values with the right style and arrow
			// states.
			UpdateTextBoxUseThru();
			UpdateMainTabs();
			UpdateAuxiliaryTabs();

		}

		/// <summary>
		/// Shared handler for the two name buttons and the use-by button. It opens the keyboard on
		/// the button's current text, copies the result back on OK and refreshes the Save state.
		/// </summary>
		private void ButtonClick(object sender, UIMouseEventArgs e) {
			UIButton b = (UIButton)sender;
			string title;
			int maxLen = 0;
			// Tag holds the ProdData field name. An unknown tag gets an empty title and MaxLen 0.
			switch ((string)b.Tag) {
					case "lang1_btn_name": title = LS.Get(LS.Str.ButtonName); maxLen = 30; break;
					case "lang2_btn_name": title = LS.Get(LS.Str.ButtonNameAlternate); maxLen = 30; break;
					case "use_thru_default": title = LS.Get(LS.Str.UseByDescription); maxLen = 30; break;
				default: title = ""; break;
			}
			
			FormKeyboard keyboard = new FormKeyboard();
			keyboard.UseManagerBackgroundGradient = true;
			keyboard.Header = title;
			// For an unset use-by field this starts the keyboard on the default text that
			// UpdateTextBoxUseThru put there.
			keyboard.Value = b.Text;
			keyboard.MaxLen = maxLen;
			keyboard.Layout = LS.DetermineKeyboardLayout();
			keyboard.ShowDialog();

			// A cancelled keyboard leaves the text and the color flag unchanged.
			if (keyboard.DialogResult == DialogResult.OK) {
				// The value is copied only when it differs. The color check below still runs on
				// every OK.
				if (keyboard.Value != b.Text) {
					b.Text = keyboard.Value;
				}
				if ((string)(b.Tag) == "use_thru_default") {
						// Clearing the text or typing exactly the default reverts to gray, so
						// InspectForm stores it as empty.
						if(b.Text == string.Empty || b.Text == useThruDefault) {
							useThruDrawColor = UseThruDrawColor.Gray;
						}
						else {
							useThruDrawColor = UseThruDrawColor.Black;
						}
						UpdateTextBoxUseThru();
				}
			
			}
			keyboard.Dispose();
			// Runs after both OK and cancel, so the Save/Return state always matches the current
			// screen values.
			UpdateOKButtonText();	
		}
		
		/// <summary>
		/// Closes without writing. InspectForm has only run in Inspect mode here, so ProdData holds
		/// no edits from this form.
		/// </summary>
		private void uiButtonCancel_Click(object sender, UIMouseEventArgs e) {
			this.DialogResult=DialogResult.Cancel;
			this.Close();
		}
		
		/// <summary>
		/// Called after every edit. Save plus a visible Cancel means at least one checked field
		/// differs; otherwise the form shows Return and no Cancel.
		/// </summary>
		private void UpdateOKButtonText() {
			// Inspect mode only reads ProdData, so this can run after every edit.
			bool needToSave = InspectForm(IFMode.Inspect);
			if (needToSave) {
				uiButtonOK.Text = LS.Get(LS.Str.Save);
				uiButtonCancel.Visible = true;
			}
			else {
				uiButtonOK.Text = LS.Get(LS.Str.Return);
				uiButtonCancel.Visible = false;
			}
		}
		
		/// <summary>
		/// Writes differing fields, then always closes with OK.
		/// </summary>
		private void uiButtonOK_Click(object sender, UIMouseEventArgs e) {
			// Save to the dataset, fill from screen
			if (InspectForm(IFMode.Save) == true) {
				// Reached only when at least one field was set, so an unchanged form never
				// triggers a save.
				ProdData.Save();
				recordChanged = true;
				// Read back after saving and compared with the value captured at load, so
				// AlternateNameChanged reports a real change of lang2_btn_name.
				string newAlternateName = ProdData.GetCategoryField(Category, "lang2_btn_name");
				if (newAlternateName != initialAlternateName) {
					alternateNameChanged = true;
				}
			}
			// OK is returned whether or not anything was saved. Callers tell the cases apart
			// through RecordChanged.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// Compares every screen value with ProdData without stopping at the first difference. In
		/// Save mode it therefore writes every differing field before returning true.
		/// </summary>
		private bool InspectForm(IFMode mode) {
			
			// saveNeeded only moves from false to true, and every check below runs whatever the
			// earlier results were.
			bool saveNeeded = false;
			
			// The Tag supplies the field name, so comparing and writing use the same key.
			if (uiButtonName1.Text != ProdData.GetCategoryField(Category, (string)uiButtonName1.Tag)) {
				if (mode == IFMode.Save) {
						ProdData.SetCategoryField(Category, (string)uiButtonName1.Tag, uiButtonName1.Text);
				}
				saveNeeded = true;
			}
			
			
			if (uiButtonName2.Text != ProdData.GetCategoryField(Category, (string)uiButtonName2.Tag)) {
				if (mode == IFMode.Save) {
						ProdData.SetCategoryField(Category, (string)uiButtonName2.Tag, uiButtonName2.Text);
				}
				saveNeeded = true;
			}

			// Gray means the button is showing the default, so an empty string is stored instead
			// of the default text. It is compared against the value without default, so merely
			// displaying the default never counts as a change.
			string newUseThru = useThruDrawColor == UseThruDrawColor.Black ? uiButton3UseByDescription.Text : string.Empty;
			if (newUseThru != ProdData.GetCategoryFieldWODefault(Category, (string)uiButton3UseByDescription.Tag)) {
				if (mode == IFMode.Save) {
						ProdData.SetCategoryField(Category, (string)uiButton3UseByDescription.Tag, newUseThru);
				}
				saveNeeded = true;
			}

			// All 12 slots are compared even when the category needs fewer tabs. Slots never
			// edited still hold their loaded values and so never differ.
			for(int i=0;i<12;i++) {
				if (tabs1[i] != ProdData.GetCategoryField(Category, lang1TabFieldNames[i])) {
					if (mode == IFMode.Save) {
							ProdData.SetCategoryField(Category, lang1TabFieldNames[i], tabs1[i]);
					}
					saveNeeded = true;
				}
			}
			
			for(int i=0;i<12;i++) {
				if (tabs2[i] != ProdData.GetCategoryField(Category, lang2TabFieldNames[i])) {
					if (mode == IFMode.Save) {
							ProdData.SetCategoryField(Category, lang2TabFieldNames[i], tabs2[i]);
					}
					saveNeeded = true;
				}
			}
			
			
			// This undoes the +1 from load, so format 3 is stored as 2. It is skipped for a
			// single-format customer, so the hidden setting is never written.
			if (!singleFormatCustomer && formatNumber != ProdData.GetCategoryFieldInt(Category, "format_number")+1) {
				if (mode == IFMode.Save) {
						ProdData.SetCategoryFieldInt(Category, "format_number", formatNumber-1);
				}
				saveNeeded = true;
			}

			


			// Printer choice is compared and written only on a dual-printer device, where the
			// selector is visible.
			if (FormMain.PrinterCount == FormMain.PrinterType.DualPrinter) {
				// For example, a stored printer_id of 3 loads as 1, so on a dual-printer device 1
				// differs from 3 and Save writes 1.
				if (printerID != ProdData.GetCategoryFieldInt(Category, "printer_id")) {
					if (mode == IFMode.Save) {
							ProdData.SetCategoryFieldInt(Category, "printer_id", printerID);
					}
					saveNeeded = true;
				}
			}

			return saveNeeded;
		}

		private void uiSpinButtonFormatDown_SpinChanged(object sender, UISpinChangedEventArgs e) {
			// Clamped to the customer range. The label and Save state update only when the number
			// actually moves.
			if (formatNumber > customerMinFormat) {
				formatNumber--;
				uiLabelFormatNumber.Text = formatNumber.ToString();
				UpdateOKButtonText();
			}
		}

		/// <summary>
		/// Clamped at customerMaxFormat. At the top, presses change nothing and skip the refresh.
		/// </summary>
		private void uiSpinButtonFormatUp_SpinChanged(object sender, UISpinChangedEventArgs e) {
			if (formatNumber < customerMaxFormat) {
				formatNumber++;
				uiLabelFormatNumber.Text = formatNumber.ToString();
				UpdateOKButtonText();
			}
		}

		/// <summary>
		/// Selecting printer 1 sets printerID and refreshes the Save state.
		/// </summary>
		private void uiRadioButtonPrinter1_CheckedChanged(object sender, EventArgs e) {
			if (uiRadioButtonPrinter1.Checked == true) {
				printerID = 1;
				// The two radios are kept exclusive by hand. Each handler acts only on becoming
				// checked, so clearing the other one does not reset printerID.
				uiRadioButtonPrinter2.Checked = false;
				UpdateOKButtonText();
			}
		}

		/// <summary>
		/// Mirror of the printer 1 handler, selecting printer 2.
		/// </summary>
		private void uiRadioButtonPrinter2_CheckedChanged(object sender, EventArgs e) {
			if (uiRadioButtonPrinter2.Checked == true) {
				printerID = 2;
				uiRadioButtonPrinter1.Checked = false;
				UpdateOKButtonText();
			}
		}


		/// <summary>
		/// Applies the use-by button's look from useThruDrawColor. It reads the flag but never sets
		/// it, so callers must set the flag first.
		/// </summary>
		private void UpdateTextBoxUseThru() {
			// An empty use-by button is refilled with the default text before styling. This is why
			// the gray state needs the color flag rather than the text.
			if (uiButton3UseByDescription.Text.Length == 0) {
				uiButton3UseByDescription.Text = useThruDefault;
			}
			// The style is read once, and a new Font is created only when the italic state has to
			// change.
			Font tempFont = uiButton3UseByDescription.Font;

			if (useThruDrawColor == UseThruDrawColor.Gray) {
				if (uiButton3UseByDescription.ForeColor != SystemColors.GrayText) {
					uiButton3UseByDescription.ForeColor = SystemColors.GrayText;
				}
				if ((tempFont.Style & FontStyle.Italic) != FontStyle.Italic) {
					// Keeps the current font name and size and changes only the style. It runs
					// only when the style is not already italic.
					uiButton3UseByDescription.Font = new Font(tempFont.Name, tempFont.Size, FontStyle.Italic);
				}
			}
			else {
				// Black state: user text in the WindowText color and a regular style.
				if (uiButton3UseByDescription.ForeColor != SystemColors.WindowText) {
					uiButton3UseByDescription.ForeColor = SystemColors.WindowText;
				}
				if ((tempFont.Style & FontStyle.Italic) == FontStyle.Italic) {
					uiButton3UseByDescription.Font = new Font(tempFont.Name, tempFont.Size, FontStyle.Regular);
				}
			}
		}
			

		private void uiSpinButtonTabs1Down_SpinChanged(object sender, UISpinChangedEventArgs e) {
			// The arrow stays disabled at the ends, but the bound is still checked here. The tab
			// buttons are redrawn either way.
			if (tabGroup1 > 0) {
				tabGroup1--;
			}
			UpdateMainTabs();
		}

		private void uiSpinButtonTabs1Up_SpinChanged(object sender, UISpinChangedEventArgs e) {
			// Upper bound is the last group index, tabGroupCount - 1.
			if (tabGroup1 < tabGroupCount - 1) {
				tabGroup1++;
			}
			UpdateMainTabs();
		}

		/// <summary>
		/// Alternate-row paging, with the same bounds as the main row but using tabGroup2 and
		/// UpdateAuxiliaryTabs.
		/// </summary>
		private void uiSpinButtonTabs2Down_SpinChanged(object sender, UISpinChangedEventArgs e) {
			if (tabGroup2 > 0) {
				tabGroup2--;
			}
			UpdateAuxiliaryTabs();
		}

		private void uiSpinButtonTabs2Up_SpinChanged(object sender, UISpinChangedEventArgs e) {
			if (tabGroup2 < tabGroupCount - 1) {
				tabGroup2++;
			}
			UpdateAuxiliaryTabs();
		}


		/// <summary>
		/// Fills the six main-row buttons from the page tabGroup1 selects: page 0 shows tabs1[0..5]
		/// and page 1 shows tabs1[6..11]. With tabGroupCount 1 both arrows are disabled, because
		/// page 0 is both the first and the last.
		/// </summary>
		private void UpdateMainTabs() {
			// Arrows are disabled at the first and last group.
			uiSpinButtonTabs1Down.Enabled = tabGroup1 == 0 ? false : true;
			uiSpinButtonTabs1Up.Enabled = tabGroup1 == tabGroupCount - 1 ? false : true;
			if(tabGroup1==0) {
				uiButtonTabName1A.Text = tabs1[0];
				uiButtonTabName1B.Text = tabs1[1];
				uiButtonTabName1C.Text = tabs1[2];
				uiButtonTabName1D.Text = tabs1[3];
				uiButtonTabName1E.Text = tabs1[4];
				uiButtonTabName1F.Text = tabs1[5];
				return;
			}
			
			if(tabGroup1==1) {
				uiButtonTabName1A.Text = tabs1[6];
				uiButtonTabName1B.Text = tabs1[7];
				uiButtonTabName1C.Text = tabs1[8];
				uiButtonTabName1D.Text = tabs1[9];
				uiButtonTabName1E.Text = tabs1[10];
				uiButtonTabName1F.Text = tabs1[11];
				return;
			}

			// Only groups 0 and 1 have names in the 12-slot arrays. Later groups show their tab
			// numbers instead, e.g. group 2 shows 13 to 18.
			uiButtonTabName1A.Text = "" + ((tabGroup1 * 6) + 1);
			uiButtonTabName1B.Text = "" + ((tabGroup1 * 6) + 2);
			uiButtonTabName1C.Text = "" + ((tabGroup1 * 6) + 3);
			uiButtonTabName1D.Text = "" + ((tabGroup1 * 6) + 4);
			uiButtonTabName1E.Text = "" + ((tabGroup1 * 6) + 5);
			uiButtonTabName1F.Text = "" + ((tabGroup1 * 6) + 6);
		}
		
		
		
		
		/// <summary>
		/// Alternate-row counterpart of UpdateMainTabs, reading tabs2 and tabGroup2.
		/// </summary>
		private void UpdateAuxiliaryTabs() {
			uiSpinButtonTabs2Down.Enabled = tabGroup2 == 0 ? false : true;
			uiSpinButtonTabs2Up.Enabled = tabGroup2 == tabGroupCount - 1 ? false : true;

			if(tabGroup2==0) {
				uiButtonTabName2A.Text = tabs2[0];
				uiButtonTabName2B.Text = tabs2[1];
				uiButtonTabName2C.Text = tabs2[2];
				uiButtonTabName2D.Text = tabs2[3];
				uiButtonTabName2E.Text = tabs2[4];
				uiButtonTabName2F.Text = tabs2[5];
				return;
			}
			
			if(tabGroup2==1) {
				uiButtonTabName2A.Text = tabs2[6];
				uiButtonTabName2B.Text = tabs2[7];
				uiButtonTabName2C.Text = tabs2[8];
				uiButtonTabName2D.Text = tabs2[9];
				uiButtonTabName2E.Text = tabs2[10];
				uiButtonTabName2F.Text = tabs2[11];
				return;
			}

			// Same number fallback as the main row for pages past the second.
			uiButtonTabName2A.Text = "" + ((tabGroup2 * 6) + 1);
			uiButtonTabName2B.Text = "" + ((tabGroup2 * 6) + 2);
			uiButtonTabName2C.Text = "" + ((tabGroup2 * 6) + 3);
			uiButtonTabName2D.Text = "" + ((tabGroup2 * 6) + 4);
			uiButtonTabName2E.Text = "" + ((tabGroup2 * 6) + 5);
			uiButtonTabName2F.Text = "" + ((tabGroup2 * 6) + 6);
		}
		
		
		/// <summary>
		/// Edits one main tab name through the on-screen keyboard. The sender's Tag must be an int
		/// from 1 to 6, set in Load.
		/// </summary>
		private void uiButtonTabNames1_Click(object sender, Resco.UIElements.UIMouseEventArgs e) {
			int specialIndex = (int)((UIButton)sender).Tag;
			// Tag is the 1-based position within the visible group, so group 1 with Tag 3 is tab
			// 9, held in tabs1[8].
			int index = (tabGroup1 * 6) + specialIndex;
			// Pages past the second give an index of 13 or more, which has no slot, so those
			// buttons do nothing. An index of 12 is still valid and maps to tabs1[11].
			if (index > tabs1.Length) {
				return;
			}
			
			FormKeyboard keyboard = new FormKeyboard();
			keyboard.UseManagerBackgroundGradient = true;
			keyboard.Header = string.Format("{0} {1}", LS.Get(LS.Str.TabName), index);
			// index is 1-based, so the array slot is index-1.
			keyboard.Value = tabs1[index-1];
			// Tab names are limited to 20 characters, while names and the use-by description allow
			// 30.
			keyboard.MaxLen = 20;
			keyboard.Layout = LS.DetermineKeyboardLayout();
			keyboard.ShowDialog();
			if (keyboard.DialogResult == DialogResult.OK) {
				// Only the working copy and the visible button change. ProdData is written later,
				// by InspectForm in Save mode.
				tabs1[index-1] = keyboard.Value;
				((UIButton)sender).Text = keyboard.Value;
			}
			keyboard.Dispose();
			// Re-evaluates Save/Return whether the keyboard was confirmed or cancelled.
			UpdateOKButtonText();	
		}

		/// <summary>
		/// Alternate-language version of uiButtonTabNames1_Click. It uses the TabNameAlternate
		/// header and writes into tabs2.
		/// </summary>
		private void uiButtonTabNames2_Click(object sender, Resco.UIElements.UIMouseEventArgs e) {
			int specialIndex = (int)((UIButton)sender).Tag;
			// Same mapping as the main tabs, but against tabGroup2 and tabs2.
			int index = (tabGroup2 * 6) + specialIndex;
			if (index > tabs2.Length) {
				return;
			}
			
			FormKeyboard keyboard = new FormKeyboard();
			keyboard.UseManagerBackgroundGradient = true;
			keyboard.Header = string.Format("{0} {1}", LS.Get(LS.Str.TabNameAlternate), index);
			// As in the main handler, the one-based index maps to slot index-1.
			keyboard.Value = tabs2[index-1];
			keyboard.MaxLen = 20;
			keyboard.Layout = LS.DetermineKeyboardLayout();
			keyboard.ShowDialog();
			if (keyboard.DialogResult == DialogResult.OK) {
				tabs2[index-1] = keyboard.Value;
				((UIButton)sender).Text = keyboard.Value;
			}
			keyboard.Dispose();
			UpdateOKButtonText();	
		}

		/// <summary>
		/// components is never assigned in InitializeComponent, so in practice only base.Dispose
		/// does work here.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the 800x480 layout, adds every element to the panel and wires the click, spin,
		/// checked-changed and Load handlers. Tags are not set here but in Load, so handlers that
		/// cast Tag depend on Load having run. The constructor replaces the designer captions with
		/// localized text.
		/// </summary>
		private void InitializeComponent() {
			this.uiElementPanelControl1 = new Resco.UIElements.Controls.UIElementPanelControl();
			this.uiButtonOK = new UIButton();
			this.uiButtonCancel = new UIButton();
			this.uiLabelLang1Caption = new UILabel();
			this.uiLabelLang2Caption = new UILabel();
			this.uiLabelUseThruDefault = new UILabel();
			this.uiLabelLang2Tabs = new UILabel();
			this.uiLabelLang1Tabs = new UILabel();
			this.uiButtonName1 = new UIButton();
			this.uiButtonName2 = new UIButton();
			this.uiButton3UseByDescription = new UIButton();
			this.uiButtonTabName1A = new UIButton();
			this.uiButtonTabName1B = new UIButton();
			this.uiButtonTabName1C = new UIButton();
			this.uiButtonTabName1D = new UIButton();
			this.uiButtonTabName1E = new UIButton();
			this.uiButtonTabName1F = new UIButton();
			this.uiButtonTabName2A = new UIButton();
			this.uiButtonTabName2B = new UIButton();
			this.uiButtonTabName2C = new UIButton();
			this.uiButtonTabName2D = new UIButton();
			this.uiButtonTabName2E = new UIButton();
			this.uiButtonTabName2F = new UIButton();
			this.uiLabelFormat = new UILabel();
			this.uiSpinButtonFormatDown = new UISpinButton();
			this.uiSpinButtonFormatUp = new UISpinButton();
			this.uiLabelPrinter = new UILabel();
			this.uiPanelPrinter = new UIPanel();
			this.uiRadioButtonPrinter1 = new UIRadioButton();
			this.uiRadioButtonPrinter2 = new UIRadioButton();
			this.uiLabelFormatNumber = new UILabel();
			this.uiSpinButtonTabs1Down = new UISpinButton();
			this.uiSpinButtonTabs1Up = new UISpinButton();
			this.uiSpinButtonTabs2Down = new UISpinButton();
			this.uiSpinButtonTabs2Up = new UISpinButton();
			this.uiElementPanelControl1.SuspendElementLayout();
			this.SuspendLayout();
			// 
			// uiElementPanelControl1
			// 
			this.uiElementPanelControl1.Children.Add(this.uiButtonOK);
			this.uiElementPanelControl1.Children.Add(this.uiButtonCancel);
			this.uiElementPanelControl1.Children.Add(this.uiLabelLang1Caption);
			this.uiElementPanelControl1.Children.Add(this.uiLabelLang2Caption);
			this.uiElementPanelControl1.Children.Add(this.uiLabelUseThruDefault);
			this.uiElementPanelControl1.Children.Add(this.uiLabelLang2Tabs);
			this.uiElementPanelControl1.Children.Add(this.uiLabelLang1Tabs);
			this.uiElementPanelControl1.Children.Add(this.uiButtonName1);
			this.uiElementPanelControl1.Children.Add(this.uiButtonName2);
			this.uiElementPanelControl1.Children.Add(this.uiButton3UseByDescription);
			this.uiElementPanelControl1.Children.Add(this.uiButtonTabName1A);
			this.uiElementPanelControl1.Children.Add(this.uiButtonTabName1B);
			this.uiElementPanelControl1.Children.Add(this.uiButtonTabName1C);
			this.uiElementPanelControl1.Children.Add(this.uiButtonTabName1D);
			this.uiElementPanelControl1.Children.Add(this.uiButtonTabName1E);
			this.uiElementPanelControl1.Children.Add(this.uiButtonTabName1F);
			this.uiElementPanelControl1.Children.Add(this.uiButtonTabName2A);
			this.uiElementPanelControl1.Children.Add(this.uiButtonTabName2B);
			this.uiElementPanelControl1.Children.Add(this.uiButtonTabName2C);
			this.uiElementPanelControl1.Children.Add(this.uiButtonTabName2D);
			this.uiElementPanelControl1.Children.Add(this.uiButtonTabName2E);
			this.uiElementPanelControl1.Children.Add(this.uiButtonTabName2F);
			this.uiElementPanelControl1.Children.Add(this.uiLabelFormat);
			this.uiElementPanelControl1.Children.Add(this.uiSpinButtonFormatDown);
			this.uiElementPanelControl1.Children.Add(this.uiSpinButtonFormatUp);
			this.uiElementPanelControl1.Children.Add(this.uiLabelPrinter);
			this.uiElementPanelControl1.Children.Add(this.uiPanelPrinter);
			this.uiElementPanelControl1.Children.Add(this.uiLabelFormatNumber);
			this.uiElementPanelControl1.Children.Add(this.uiSpinButtonTabs1Down);
			this.uiElementPanelControl1.Children.Add(this.uiSpinButtonTabs1Up);
			this.uiElementPanelControl1.Children.Add(this.uiSpinButtonTabs2Down);
			this.uiElementPanelControl1.Children.Add(this.uiSpinButtonTabs2Up);
			this.uiElementPanelControl1.Dock = DockStyle.Fill;
			this.uiElementPanelControl1.Name = "uiElementPanelControl1";
			this.uiElementPanelControl1.Padding = new Thickness(3, 0, 0, 0);
			this.uiElementPanelControl1.Size = new Size(800, 480);
			// 
			// uiButtonOK
			// 
			this.uiButtonOK.Font = new Font("Tahoma", 12F, FontStyle.Regular);
			this.uiButtonOK.IsFocusable = false;
			this.uiButtonOK.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 656, 400, 0, 0, 105, 50);
			this.uiButtonOK.Name = "uiButtonOK";
			this.uiButtonOK.TabIndex = 1;
			this.uiButtonOK.Text = "Return";
			this.uiButtonOK.Click += new UIMouseEventHandler(this.uiButtonOK_Click);
			// 
			// uiButtonCancel
			// 
			this.uiButtonCancel.Font = new Font("Tahoma", 12F, FontStyle.Regular);
			this.uiButtonCancel.IsFocusable = false;
			this.uiButtonCancel.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 656, 324, 0, 0, 105, 50);
			this.uiButtonCancel.Name = "uiButtonCancel";
			this.uiButtonCancel.TabIndex = 2;
			this.uiButtonCancel.Text = "Cancel";
			this.uiButtonCancel.Click += new UIMouseEventHandler(this.uiButtonCancel_Click);
			// 
			// uiLabelLang1Caption
			// 
			this.uiLabelLang1Caption.Font = new Font("Tahoma", 10F, FontStyle.Regular);
			this.uiLabelLang1Caption.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 38, 52, 0, 0, 82, 17);
			this.uiLabelLang1Caption.Name = "uiLabelLang1Caption";
			this.uiLabelLang1Caption.TabIndex = 3;
			this.uiLabelLang1Caption.Text = "Button Name:";
			// 
			// uiLabelLang2Caption
			// 
			this.uiLabelLang2Caption.Font = new Font("Tahoma", 10F, FontStyle.Regular);
			this.uiLabelLang2Caption.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 38, 99, 0, 0, 90, 17);
			this.uiLabelLang2Caption.Name = "uiLabelLang2Caption";
			this.uiLabelLang2Caption.TabIndex = 4;
			this.uiLabelLang2Caption.Text = "Button Name2:";
			// 
			// uiLabelUseThruDefault
			// 
			this.uiLabelUseThruDefault.Font = new Font("Tahoma", 10F, FontStyle.Regular);
			this.uiLabelUseThruDefault.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 38, 240, 0, 0, 115, 17);
			this.uiLabelUseThruDefault.Name = "uiLabelUseThruDefault";
			this.uiLabelUseThruDefault.TabIndex = 5;
			this.uiLabelUseThruDefault.Text = "Use By Description:";
			// 
			// uiLabelLang2Tabs
			// 
			this.uiLabelLang2Tabs.Font = new Font("Tahoma", 10F, FontStyle.Regular);
			this.uiLabelLang2Tabs.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 38, 381, 0, 0, 79, 17);
			this.uiLabelLang2Tabs.Name = "uiLabelLang2Tabs";
			this.uiLabelLang2Tabs.TabIndex = 6;
			this.uiLabelLang2Tabs.Text = "Tab Names2:";
			// 
			// uiLabelLang1Tabs
			// 
			this.uiLabelLang1Tabs.Font = new Font("Tahoma", 10F, FontStyle.Regular);
			this.uiLabelLang1Tabs.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 38, 287, 0, 0, 72, 17);
			this.uiLabelLang1Tabs.Name = "uiLabelLang1Tabs";
			this.uiLabelLang1Tabs.TabIndex = 7;
			this.uiLabelLang1Tabs.Text = "Tab Names:";
			// 
			// uiButtonName1
			// 
			this.uiButtonName1.Font = new Font("Tahoma", 10F, FontStyle.Regular);
			this.uiButtonName1.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 232, 42, 0, 0, 387, 32);
			this.uiButtonName1.Name = "uiButtonName1";
			this.uiButtonName1.Padding = new Thickness(3, 0, 0, 0);
			this.uiButtonName1.TabIndex = 11;
			this.uiButtonName1.TextAlignment = Alignment.MiddleLeft;
			this.uiButtonName1.Click += new UIMouseEventHandler(this.ButtonClick);
			// 
			// uiButtonName2
			// 
			this.uiButtonName2.Font = new Font("Tahoma", 10F, FontStyle.Regular);
			this.uiButtonName2.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 232, 89, 0, 0, 387, 32);
			this.uiButtonName2.Name = "uiButtonName2";
			this.uiButtonName2.Padding = new Thickness(3, 0, 0, 0);
			this.uiButtonName2.TabIndex = 12;
			this.uiButtonName2.TextAlignment = Alignment.MiddleLeft;
			this.uiButtonName2.Click += new UIMouseEventHandler(this.ButtonClick);
			// 
			// uiButton3UseByDescription
			// 
			this.uiButton3UseByDescription.Font = new Font("Tahoma", 10F, FontStyle.Regular);
			this.uiButton3UseByDescription.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 232, 230, 0, 0, 387, 32);
			this.uiButton3UseByDescription.Name = "uiButton3UseByDescription";
			this.uiButton3UseByDescription.Padding = new Thickness(3, 0, 0, 0);
			this.uiButton3UseByDescription.TabIndex = 13;
			this.uiButton3UseByDescription.TextAlignment = Alignment.MiddleLeft;
			this.uiButton3UseByDescription.Click += new UIMouseEventHandler(this.ButtonClick);
			// 
			// uiButtonTabName1A
			// 
			this.uiButtonTabName1A.Font = new Font("Tahoma", 10F, FontStyle.Regular);
			this.uiButtonTabName1A.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 277, 277, 0, 0, 89, 32);
			this.uiButtonTabName1A.Name = "uiButtonTabName1A";
			this.uiButtonTabName1A.Padding = new Thickness(3, 0, 0, 0);
			this.uiButtonTabName1A.TabIndex = 14;
			this.uiButtonTabName1A.Click += new UIMouseEventHandler(this.uiButtonTabNames1_Click);
			// 
			// uiButtonTabName1B
			// 
			this.uiButtonTabName1B.Font = new Font("Tahoma", 10F, FontStyle.Regular);
			this.uiButtonTabName1B.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 382, 277, 0, 0, 89, 32);
			this.uiButtonTabName1B.Name = "uiButtonTabName1B";
			this.uiButtonTabName1B.Padding = new Thickness(3, 0, 0, 0);
			this.uiButtonTabName1B.TabIndex = 15;
			this.uiButtonTabName1B.Click += new UIMouseEventHandler(this.uiButtonTabNames1_Click);
			// 
			// uiButtonTabName1C
			// 
			this.uiButtonTabName1C.Font = new Font("Tahoma", 10F, FontStyle.Regular);
			this.uiButtonTabName1C.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 485, 277, 0, 0, 89, 32);
			this.uiButtonTabName1C.Name = "uiButtonTabName1C";
			this.uiButtonTabName1C.Padding = new Thickness(3, 0, 0, 0);
			this.uiButtonTabName1C.TabIndex = 16;
			this.uiButtonTabName1C.Click += new UIMouseEventHandler(this.uiButtonTabNames1_Click);
			// 
			// uiButtonTabName1D
			// 
			this.uiButtonTabName1D.Font = new Font("Tahoma", 10F, FontStyle.Regular);
			this.uiButtonTabName1D.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 277, 324, 0, 0, 89, 32);
			this.uiButtonTabName1D.Name = "uiButtonTabName1D";
			this.uiButtonTabName1D.Padding = new Thickness(3, 0, 0, 0);
			this.uiButtonTabName1D.TabIndex = 17;
			this.uiButtonTabName1D.Click += new UIMouseEventHandler(this.uiButtonTabNames1_Click);
			// 
			// uiButtonTabName1E
			// 
			this.uiButtonTabName1E.Font = new Font("Tahoma", 10F, FontStyle.Regular);
			this.uiButtonTabName1E.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 382, 324, 0, 0, 89, 32);
			this.uiButtonTabName1E.Name = "uiButtonTabName1E";
			this.uiButtonTabName1E.Padding = new Thickness(3, 0, 0, 0);
			this.uiButtonTabName1E.TabIndex = 18;
			this.uiButtonTabName1E.Click += new UIMouseEventHandler(this.uiButtonTabNames1_Click);
			// 
			// uiButtonTabName1F
			// 
			this.uiButtonTabName1F.Font = new Font("Tahoma", 10F, FontStyle.Regular);
			this.uiButtonTabName1F.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 485, 324, 0, 0, 89, 32);
			this.uiButtonTabName1F.Name = "uiButtonTabName1F";
			this.uiButtonTabName1F.Padding = new Thickness(3, 0, 0, 0);
			this.uiButtonTabName1F.TabIndex = 18;
			this.uiButtonTabName1F.Click += new UIMouseEventHandler(this.uiButtonTabNames1_Click);
			// 
			// uiButtonTabName2A
			// 
			this.uiButtonTabName2A.Font = new Font("Tahoma", 10F, FontStyle.Regular);
			this.uiButtonTabName2A.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 277, 371, 0, 0, 89, 32);
			this.uiButtonTabName2A.Name = "uiButtonTabName2A";
			this.uiButtonTabName2A.Padding = new Thickness(3, 0, 0, 0);
			this.uiButtonTabName2A.TabIndex = 18;
			this.uiButtonTabName2A.Click += new UIMouseEventHandler(this.uiButtonTabNames2_Click);
			// 
			// uiButtonTabName2B
			// 
			this.uiButtonTabName2B.Font = new Font("Tahoma", 10F, FontStyle.Regular);
			this.uiButtonTabName2B.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 382, 371, 0, 0, 89, 32);
			this.uiButtonTabName2B.Name = "uiButtonTabName2B";
			this.uiButtonTabName2B.Padding = new Thickness(3, 0, 0, 0);
			this.uiButtonTabName2B.TabIndex = 18;
			this.uiButtonTabName2B.Click += new UIMouseEventHandler(this.uiButtonTabNames2_Click);
			// 
			// uiButtonTabName2C
			// 
			this.uiButtonTabName2C.Font = new Font("Tahoma", 10F, FontStyle.Regular);
			this.uiButtonTabName2C.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 485, 371, 0, 0, 89, 32);
			this.uiButtonTabName2C.Name = "uiButtonTabName2C";
			this.uiButtonTabName2C.Padding = new Thickness(3, 0, 0, 0);
			this.uiButtonTabName2C.TabIndex = 18;
			this.uiButtonTabName2C.Click += new UIMouseEventHandler(this.uiButtonTabNames2_Click);
			// 
			// uiButtonTabName2D
			// 
			this.uiButtonTabName2D.Font = new Font("Tahoma", 10F, FontStyle.Regular);
			this.uiButtonTabName2D.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 277, 418, 0, 0, 89, 32);
			this.uiButtonTabName2D.Name = "uiButtonTabName2D";
			this.uiButtonTabName2D.Padding = new Thickness(3, 0, 0, 0);
			this.uiButtonTabName2D.TabIndex = 18;
			this.uiButtonTabName2D.Click += new UIMouseEventHandler(this.uiButtonTabNames2_Click);
			// 
			// uiButtonTabName2E
			// 
			this.uiButtonTabName2E.Font = new Font("Tahoma", 10F, FontStyle.Regular);
			this.uiButtonTabName2E.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 382, 418, 0, 0, 89, 32);
			this.uiButtonTabName2E.Name = "uiButtonTabName2E";
			this.uiButtonTabName2E.Padding = new Thickness(3, 0, 0, 0);
			this.uiButtonTabName2E.TabIndex = 18;
			this.uiButtonTabName2E.Click += new UIMouseEventHandler(this.uiButtonTabNames2_Click);
			// 
			// uiButtonTabName2F
			// 
			this.uiButtonTabName2F.Font = new Font("Tahoma", 10F, FontStyle.Regular);
			this.uiButtonTabName2F.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 485, 418, 0, 0, 89, 32);
			this.uiButtonTabName2F.Name = "uiButtonTabName2F";
			this.uiButtonTabName2F.Padding = new Thickness(3, 0, 0, 0);
			this.uiButtonTabName2F.TabIndex = 18;
			this.uiButtonTabName2F.Click += new UIMouseEventHandler(this.uiButtonTabNames2_Click);
			// 
			// uiLabelFormat
			// 
			this.uiLabelFormat.Font = new Font("Tahoma", 10F, FontStyle.Regular);
			this.uiLabelFormat.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 38, 146, 0, 0, 82, 17);
			this.uiLabelFormat.Name = "uiLabelFormat";
			this.uiLabelFormat.TabIndex = 6;
			this.uiLabelFormat.Text = "Label Format:";
			// 
			// uiSpinButtonFormatDown
			// 
			this.uiSpinButtonFormatDown.AdornmentSize = 14;
			this.uiSpinButtonFormatDown.AdornmentType = AdornmentType.ArrowLeft;
			this.uiSpinButtonFormatDown.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 232, 136, 0, 0, 32, 32);
			this.uiSpinButtonFormatDown.Name = "uiSpinButtonFormatDown";
			this.uiSpinButtonFormatDown.RoundedCornerRadius = 5;
			this.uiSpinButtonFormatDown.RoundedCornerStyles = RoundedCornerStyles.TopLeft | RoundedCornerStyles.BottomLeft;
			this.uiSpinButtonFormatDown.TabIndex = 19;
			this.uiSpinButtonFormatDown.Text = "uiSpinButton1";
			this.uiSpinButtonFormatDown.SpinChanged += new UISpinChangedEventHandler(this.uiSpinButtonFormatDown_SpinChanged);
			// 
			// uiSpinButtonFormatUp
			// 
			this.uiSpinButtonFormatUp.AdornmentSize = 14;
			this.uiSpinButtonFormatUp.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 587, 136, 0, 0, 32, 32);
			this.uiSpinButtonFormatUp.Name = "uiSpinButtonFormatUp";
			this.uiSpinButtonFormatUp.RoundedCornerRadius = 5;
			this.uiSpinButtonFormatUp.RoundedCornerStyles = RoundedCornerStyles.TopRight | RoundedCornerStyles.BottomRight;
			this.uiSpinButtonFormatUp.TabIndex = 20;
			this.uiSpinButtonFormatUp.Text = "uiSpinButton2";
			this.uiSpinButtonFormatUp.SpinChanged += new UISpinChangedEventHandler(this.uiSpinButtonFormatUp_SpinChanged);
			// 
			// uiLabelPrinter
			// 
			this.uiLabelPrinter.Font = new Font("Tahoma", 10F, FontStyle.Regular);
			this.uiLabelPrinter.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 38, 193, 0, 0, 44, 17);
			this.uiLabelPrinter.Name = "uiLabelPrinter";
			this.uiLabelPrinter.TabIndex = 6;
			this.uiLabelPrinter.Text = "Printer:";
			// 
			// uiPanelPrinter
			// 
			this.uiPanelPrinter.BorderColor = Color.DimGray;
			this.uiPanelPrinter.Children.Add(this.uiRadioButtonPrinter1);
			this.uiPanelPrinter.Children.Add(this.uiRadioButtonPrinter2);
			this.uiPanelPrinter.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 232, 183, 0, 0, 387, 32);
			this.uiPanelPrinter.Name = "uiPanelPrinter";
			this.uiPanelPrinter.Padding = new Thickness(1);
			this.uiPanelPrinter.RoundedCornerRadius = 2;
			this.uiPanelPrinter.TabIndex = 22;
			// 
			// uiRadioButtonPrinter1
			// 
			this.uiRadioButtonPrinter1.Font = new Font("Tahoma", 10F, FontStyle.Regular);
			this.uiRadioButtonPrinter1.IsFocusable = false;
			this.uiRadioButtonPrinter1.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 7, 0, 0, 0, 51, 28);
			this.uiRadioButtonPrinter1.Name = "uiRadioButtonPrinter1";
			this.uiRadioButtonPrinter1.Text = "Left";
			this.uiRadioButtonPrinter1.CheckedChanged += new EventHandler(this.uiRadioButtonPrinter1_CheckedChanged);
			// 
			// uiRadioButtonPrinter2
			// 
			this.uiRadioButtonPrinter2.Font = new Font("Tahoma", 10F, FontStyle.Regular);
			this.uiRadioButtonPrinter2.IsFocusable = false;
			this.uiRadioButtonPrinter2.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 143, 0, 0, 0, 59, 28);
			this.uiRadioButtonPrinter2.Name = "uiRadioButtonPrinter2";
			this.uiRadioButtonPrinter2.TabIndex = 1;
			this.uiRadioButtonPrinter2.Text = "Right";
			this.uiRadioButtonPrinter2.CheckedChanged += new EventHandler(this.uiRadioButtonPrinter2_CheckedChanged);
			// 
			// uiLabelFormatNumber
			// 
			this.uiLabelFormatNumber.AutoSize = false;
			this.uiLabelFormatNumber.BorderThickness = 1;
			this.uiLabelFormatNumber.Font = new Font("Tahoma", 10F, FontStyle.Regular);
			this.uiLabelFormatNumber.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 264, 136, 0, 0, 323, 32);
			this.uiLabelFormatNumber.Name = "uiLabelFormatNumber";
			this.uiLabelFormatNumber.TabIndex = 23;
			this.uiLabelFormatNumber.Text = "uiLabelFormatNumber";
			this.uiLabelFormatNumber.TextAlignment = Alignment.MiddleCenter;
			// 
			// uiSpinButtonTabs1Down
			// 
			this.uiSpinButtonTabs1Down.AdornmentSize = 14;
			this.uiSpinButtonTabs1Down.AdornmentType = AdornmentType.ArrowLeft;
			this.uiSpinButtonTabs1Down.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 232, 277, 0, 0, 32, 79);
			this.uiSpinButtonTabs1Down.Name = "uiSpinButtonTabs1Down";
			this.uiSpinButtonTabs1Down.TabIndex = 24;
			this.uiSpinButtonTabs1Down.Text = "uiSpinButton1";
			this.uiSpinButtonTabs1Down.SpinChanged += new UISpinChangedEventHandler(this.uiSpinButtonTabs1Down_SpinChanged);
			// 
			// uiSpinButtonTabs1Up
			// 
			this.uiSpinButtonTabs1Up.AdornmentSize = 14;
			this.uiSpinButtonTabs1Up.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 587, 277, 0, 0, 32, 79);
			this.uiSpinButtonTabs1Up.Name = "uiSpinButtonTabs1Up";
			this.uiSpinButtonTabs1Up.TabIndex = 25;
			this.uiSpinButtonTabs1Up.Text = "uiSpinButton2";
			this.uiSpinButtonTabs1Up.SpinChanged += new UISpinChangedEventHandler(this.uiSpinButtonTabs1Up_SpinChanged);
			// 
			// uiSpinButtonTabs2Down
			// 
			this.uiSpinButtonTabs2Down.AdornmentSize = 14;
			this.uiSpinButtonTabs2Down.AdornmentType = AdornmentType.ArrowLeft;
			this.uiSpinButtonTabs2Down.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 232, 371, 0, 0, 32, 79);
			this.uiSpinButtonTabs2Down.Name = "uiSpinButtonTabs2Down";
			this.uiSpinButtonTabs2Down.TabIndex = 26;
			this.uiSpinButtonTabs2Down.Text = "uiSpinButton3";
			this.uiSpinButtonTabs2Down.SpinChanged += new UISpinChangedEventHandler(this.uiSpinButtonTabs2Down_SpinChanged);
			// 
			// uiSpinButtonTabs2Up
			// 
			this.uiSpinButtonTabs2Up.AdornmentSize = 14;
			this.uiSpinButtonTabs2Up.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 587, 371, 0, 0, 32, 79);
			this.uiSpinButtonTabs2Up.Name = "uiSpinButtonTabs2Up";
			this.uiSpinButtonTabs2Up.TabIndex = 27;
			this.uiSpinButtonTabs2Up.Text = "uiSpinButton4";
			this.uiSpinButtonTabs2Up.SpinChanged += new UISpinChangedEventHandler(this.uiSpinButtonTabs2Up_SpinChanged);
			// 
			// FormEditCategory
			// 
			this.AutoScaleDimensions = new SizeF(96F, 96F);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.ClientSize = new Size(800, 480);
			this.ControlBox = false;
			this.Controls.Add(this.uiElementPanelControl1);
			this.FormBorderStyle = FormBorderStyle.None;
			this.Name = "FormEditCategory";
			this.Text = "FormButtonEditor";
			this.Load += new EventHandler(this.FormButtonEditor_Load);
			this.uiElementPanelControl1.ResumeElementLayout(false);
			this.ResumeLayout(false);
		}
	}
}
