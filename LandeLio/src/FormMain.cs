/*
 * Runs the main touch screen of a label-printing program. It builds a grid of product buttons on
 * tab pages and switches between categories and groups of tabs. A button press prints a label,
 * starts a countdown timer or, in edit mode, opens an editor dialog. FormMain_Load prepares
 * folders, languages, product data and label formats, then starts a native directory monitor; its
 * callback reloads product data or installs an update cabinet. Other forms leave mode requests
 * through ModeUponReturn, FormMain_Activated applies them, and a one-second timer keeps the clock
 * and the edit-mode idle timeout. Product data, formats, the employee ID and the operator language
 * are static and shared with other forms; category and tabGroup choose which products the pages
 * show.
 */
using System;
using Resco.Controls.MessageBox;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Resco.UIElements;
using Resco.UIElements.Controls;
using Resco.Drawing;
using Seltara;
using NetAPI;
using System.Drawing;
using System.Collections.Generic;
using Microsoft.Win32;
using System.Reflection;
using System.Linq;

namespace LandeLio {
	public partial class FormMain : Form {

		/// <summary>
		/// Shared product database. Other forms reach it as FormMain.pd, and every caption, print
		/// field and category setting on this screen is read from it.
		/// </summary>
		public static ProductData pd = new ProductData();
		/// <summary>
		/// Label format table loaded from formats.map in FormMain_Load; GetFormat and
		/// GetUseFirstFormat index it from 1.
		/// </summary>
		public static Formats formats = new Formats();
		public static string strSoundFile = @"\Program Files\LandeLio\Double.wav";

		/// <summary>
		/// Logged-in employee; empty means nobody is logged in. FormMain_Activated prompts for it
		/// when login is required and it is empty, and the print code copies it onto labels.
		/// </summary>
		public static string EmployeeID = "";

		// Constants
		const int SW_HIDE = 0;
		/// <summary>
		/// ShowWindow commands used by HideTaskbar and ShowTaskbar.
		/// </summary>
		const int SW_SHOW = 1;
		/// <summary>
		/// These place 16 buttons on a page in 4 columns of 4: x = 25 + 150 × column and y = 25 +
		/// 93 × row. So columns start at 25, 175, 325 and 475, and rows start at 25, 118, 211 and
		/// 304.
		/// </summary>
		const int first_button_y = 25;                                          // vertical offset of first button
		const int button_width = 125;                                           // each button is 125 wide
		const int button_height = 68;                                           // and 68 tall
		const int buttons_per_col = 4;                                          // there are 4 buttons in each column
		const int buttons_per_row = 4;                                          // buttons per row
		const int buttons_per_tab = 16;                                         // 16 products per tab
		const int button_vert_gap = 25;
		const int button_horz_gap = 25;                                         // for total of 100 for 4 across

		const int tab_count = 6;                                                // maximum number of product screens

		const int tabPageWidth  = 625;
		const int tabPageHeight = 397;

		/// <summary>
		/// Flag passed to SetSystemPowerState to restart the device once an update cabinet has been
		/// moved into place.
		/// </summary>
		const int POWER_STATE_RESET = unchecked((int)0x800000);


		// Public
		public enum MainFormMode {
			/// <summary>
			/// Requests passed to ModeUponReturn. PrintMode falls to its default branch and only
			/// clears edit mode; each of the other three raises one flag.
			/// </summary>
			PrintMode,
			EditMode,
			EmployeeLogout,
			ExitApp
		};

		// Language selector for operator labels and fields
		public enum OpLang { Primary, Alternate };
		/// <summary>
		/// Chooses which caption set, the lang1_* or lang2_* fields, the screen shows. It is static
		/// so other forms see the same choice, and it is forced back to Primary when the language
		/// button is switched off.
		/// </summary>
		public  static OpLang OperatorLanguage;

		// Command Line Option Printer Type (not intended for user selected options)
		public enum PrinterType {
			SinglePrinter,
			DualPrinter
		};
		/// <summary>
		/// Set once in the constructor from the OS build revision and the printer API.
		/// SinglePrinter makes GetCategorysPrinter return printer 1 and turns off user printer
		/// selection.
		/// </summary>
		public static PrinterType PrinterCount = PrinterType.SinglePrinter;

		/// <summary>
		/// Native API wrappers created in the constructor; apiResources receives the LNT label
		/// layouts through SaveLNT.
		/// </summary>
		public static NetAPI.SystemAPI      apiSystem;
		public static NetAPI.ResourcesAPI   apiResources;
		public static NetAPI.PrinterAPI     apiPrinter1;
		public static NetAPI.PrinterAPI     apiPrinter2;



		// Private
		private int category = 0;                                               // which category is currently displayed, 0 thru 5
		/// <summary>
		/// With six pages, group 0 shows tabs 1–6 and product numbers 0–95, and group 1 shows tabs
		/// 7–12 and product numbers 96–191.
		/// </summary>
		private int tabGroup = 0;                                               // which group of tabs is being displayed (groups of 6 tabs per category)
		/// <summary>
		/// Set when a product button is edited, so the next return to print mode recounts the tabs
		/// each category needs.
		/// </summary>
		private bool productDataModifiedDuringEdit = false;
		
		/// <summary>
		/// Clock format read on every activation and reused by each timer tick.
		/// </summary>
		private string timeDateFormat;
		/// <summary>
		/// One entry per category, filled by DetermineTabsNeeded: the number of 16-button tabs up
		/// to and including the last labelled button. FixTabGroup and print-mode CategoryClick
		/// index it by category.
		/// </summary>
		private List<int> tabsNeeded = new List<int>();

        private int first_button_x = 25;

		// Fixed Folder Locations
		public static string AppUpdateFolder = @"\FMInstall";

		/// <summary>
		/// Static initializers run in the order written, so this is set before ProdDataFile and the
		/// other paths below that are built from it.
		/// </summary>
		public static string AppDataFolder  = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
		/// <summary>
		/// This and the two folders below are null until FormMain_Load computes them from the
		/// running assembly's location; LoadFormats and the box graphic paths depend on them.
		/// </summary>
		public static string AppExeFolder;
		public static string ConfigFolder;
		public static string LNTFolder;

		public static string StorageCard = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);

		// Data storage filenames
		public static string ProdDataFile = AppDataFolder + @"\proddata.dat";
		public static string UserSettingsFile = AppDataFolder + @"\TelteRex.ini";
		public static string LogFile = AppDataFolder + @"\TelteRex.log";
		public static string AdminPwdFile = AppDataFolder + @"\admin.pwd";
		public static string VersionStringsFile = AppDataFolder + @"\VersionStrings.ini";

		// Miscellaneous State Variables
		private static bool editMode = false;                           // true = edit button information
		/// <summary>
		/// editMode and these flags are static so that ModeUponReturn, itself static, can set them
		/// from other forms; FormMain_Activated acts on them when this form regains focus.
		/// </summary>
		private static bool employeeLogout = false;                     // true = clear EmployeeID on return
		private static bool exitApp = false;                            // true = exit application on return
		private static bool isLoggingOn = false;                        // true = login is active, so inactive for other uses

		/// <summary>
		/// Seconds of inactivity in edit mode: timer1_Tick counts it up and ResetEditModeTimeout
		/// zeroes it. Edit mode ends when it reaches editModeTimeout, and a timeout of 0 turns the
		/// limit off.
		/// </summary>
		private int editModeTimer = 0;
		private int editModeTimeout = 0;
		/// <summary>
		/// Event codes of the native directory monitor. They are combined as bit flags when it
		/// starts (1 | 2 = 3 watches both) and compared one by one with the eventType the callback
		/// receives.
		/// </summary>
		private static readonly int FILE_CHANGED = 1;
		private static readonly int FILE_CREATED = 2;

		/// <summary>
		/// One timer list window shared by the whole program; ButtonClick adds timers to it and
		/// shows it.
		/// </summary>
		public static FormViewTimers formViewTimers = new FormViewTimers();

		/// <summary>
		/// Builds the controls, styles the fixed buttons, creates the native API objects and
		/// decides the printer setup from the OS build revision before the form is shown.
		/// </summary>
		public FormMain()
		{
			// Must run first, because every later line touches controls it creates.
			InitializeComponent();
			OperatorLanguage = OpLang.Primary;
			FMStyle.Init(uiButtonOptionMenu);
			FMStyle.Init(uiButtonLang);
			FMStyle.Init(uiButtonCategory1);
			FMStyle.Init(uiButtonCategory2);
			FMStyle.Init(uiButtonCategory3);
			FMStyle.Init(uiButtonCategory4);
			FMStyle.Init(uiButtonCategory5);
			FMStyle.Init(uiButtonCategory6);
			FMStyle.Init(uiButtonUseFirst);

			apiSystem = new SystemAPI();
			apiResources = new ResourcesAPI("eTelteRex");
			apiPrinter1 = new PrinterAPI(PrinterAPI.PrinterNum.Printer_1);
			apiPrinter2 = new PrinterAPI(PrinterAPI.PrinterNum.Printer_2);

            int buildRevision;

            try {
				// GetValue returns null when the key is missing and the default 0, an int, when
				// the value is missing. The string cast or int.Parse then throws, and the catch
				// treats the build as revision 0, which picks the single-printer path below.
				string strBuildRevision = (string)Registry.GetValue(@"HKEY_LOCAL_MACHINE\System\Versions", "Build Revision", 0);
				buildRevision = int.Parse(strBuildRevision);
			} catch {
				buildRevision = 0;
			}


			// Builds below 8216 always count as single printer. Newer builds ask the printer API:
			// a count of 1 gives SinglePrinter, any other count gives DualPrinter.
			if (buildRevision < 8216) {
				// old release (8196)
				PrinterCount = PrinterType.SinglePrinter;
			} else if (apiPrinter1.PrinterCount == 1) {
				// new release with single printer command line
				PrinterCount = PrinterType.SinglePrinter;
				
            } else {
				// new release with dual printer command line
				PrinterCount = PrinterType.DualPrinter;

			}
            if (buildRevision < 8844) {
                // this version fixes custom time zones
                TimeAPI.FixTimeZone();
            }

			// The designer stores these tags as strings. CategoryClick unboxes the tag with (int),
			// which throws on a string, so they are replaced here with boxed ints 10–15; the
			// category index is the tag minus 10.
			uiButtonCategory1.Tag = 10;
			uiButtonCategory2.Tag = 11;
			uiButtonCategory3.Tag = 12;
			uiButtonCategory4.Tag = 13;
			uiButtonCategory5.Tag = 14;
			uiButtonCategory6.Tag = 15;

			uiTabPanel1.Toolbar.Height = 40;

		}



		/// <summary>
		/// Runs the startup sequence once. Registry and clock fixes come first because any of them
		/// can call for a reboot, which is offered before product data is touched. Folder paths are
		/// set before LoadDiagFormat and LoadFormats use them. Product data is opened or created
		/// before the pages and buttons are built and labelled, and the directory monitor starts
		/// only after that, so its callback finds a complete screen.
		/// </summary>
		private void FormMain_Load(object sender, EventArgs e) {
            bool WizardApplyPrinterDefaults;
			// A true out value makes the reboot form appear below, as does a true result from the
			// NTP or font-link checks.
			FMFTPConfig.SetupRegistry(out WizardApplyPrinterDefaults);
			bool resetNTPTime = TimeAPI.FixNTPRefresh();
			MiscAPI.DisableCEPopupError();

			AppLog.Filename = LogFile;

			// Determine process name currently executing
			AppExeFolder = new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath;

			// Extract path for currently executing process
			AppExeFolder = System.IO.Path.GetDirectoryName(AppExeFolder);

			// Save Program Files path
			ConfigFolder = AppExeFolder + @"\Config";
			// LoadFormats adds a language subfolder to this path to find each LNT layout.
			LNTFolder = ConfigFolder + @"\LNT";

            bool fontLinkDisabled;

            LS.InitClass();

            // Both language tables load now because captions and the employee label can switch
            // between them at run time.
            LS.LoadLanguage(LS.Selector.Primary, UserSettings.SystemLanguage);
			LS.LoadLanguage(LS.Selector.Alternate, UserSettings.AlternateSystemLanguage);
			FormLanguageSettings.ConfigureFontLink(out fontLinkDisabled);

			// The reboot form waits 5 seconds before rebooting.
			if (WizardApplyPrinterDefaults || resetNTPTime || fontLinkDisabled) {
				FormReboot f = new FormReboot();
                f.DelayBeforeReboot = 5;
                f.ShowDialog();
			}

			VersionFile.Update();

			// formats.LoadConfiguration takes pd, so the product data map must be loaded first.
			pd.LoadConfiguration(ConfigFolder + @"\proddata.map");
			formats.LoadConfiguration(pd, ConfigFolder + @"\formats.map");

			// Runs before the product data file is checked below, so that check sees the folder as
			// the reset leaves it.
			if (CustomConfig.PartNumber != UserSettings.PartNumberLastBoot) {
				// Reset files on application data folder, except UserSettingsFile (we just want UserSettings class reset)
				FormMaintenance.FactoryResetFileSystem();

				// Reset User Settings
				UserSettings.ResetClass();

				// Part number has changed, save it in .INI file
				UserSettings.PartNumberLastBoot = CustomConfig.PartNumber;
				UserSettings.WriteChanges();
			}

			// Open Product Data
			if (!File.Exists(ProdDataFile)) {
				// Creates a database sized from the custom configuration and writes it to disk, so
				// the next start takes the Open branch.
				pd.New(CustomConfig.CategoryCount, CustomConfig.ButtonsPerCategory);
				pd.SaveAs(ProdDataFile);
			} else {
				pd.Open(ProdDataFile);

				// A file made for another category or button count is resized and saved, so pd
				// matches CustomConfig after this block.
				if (pd.CategoryCount != CustomConfig.CategoryCount
					|| pd.ButtonsPerCategory != CustomConfig.ButtonsPerCategory)
				{
                    pd.Resize(CustomConfig.CategoryCount, CustomConfig.ButtonsPerCategory);
					pd.Save();
				}
			}

			editModeTimeout = UserSettings.EditModeTimeout;

			// Pages = buttons per category / 16, capped at six. For example 96 buttons give 6
			// pages; 192 give 12, capped at 6, and products 96–191 are then reached by changing
			// tabGroup, not through more pages.
			int tab_count = CustomConfig.ButtonsPerCategory / buttons_per_tab;
			if (tab_count > 6) {
				tab_count = 6;
			}

			AddTabPages(tab_count);

            UpdateLanguageToggleButton();

			// Create product buttons (1-16), (17-32) ... (81-96)
			for (int i = 0; i < (tab_count * buttons_per_tab); i++) {
				// Example: i = 21 lands on page 21 / 16 = 1. Its place on the page is 5, so it
				// goes in column 5 / 4 = 1 (x = 25 + 150 = 175) and row 21 % 4 = 1 (y = 25 + 93 =
				// 118), with Tag 121.
				int IndexTabPage = i / buttons_per_tab;
				UITabPage uiTabPage = uiTabPanel1.TabPages[IndexTabPage];

				int newButtonX = first_button_x + (button_width + button_horz_gap) * ((i % buttons_per_tab) / 4);
				int newButtonY = first_button_y + (button_height + button_vert_gap) * (i % buttons_per_col);

				UIButton uiButton = new UIButton();

				uiButton.Location = new Point(newButtonX, newButtonY);
				uiButton.BackgroundGradient = new GradientColor(Color.White, Color.White, Color.White, Color.Gainsboro, 50, 50, FillDirection.Vertical);

                uiButton.BorderColor = Color.DimGray;
                uiButton.BorderThickness = 2;
                
                uiButton.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, newButtonX, newButtonY, 0, 0, button_width, button_height);
				// Name and Text are placeholders; LoadControls replaces the text from product
				// data.
				uiButton.Name = String.Format("uiButton{0}", 100 + i);
                uiButton.RoundedCornerRadius = 5;
                uiButton.Text = String.Format("uiButton{0}", 100 + i);
				uiButton.Size = new Size(button_width, button_height);
                uiButton.Font = new Font("Tahoma", 12F, FontStyle.Regular);
                // Tag 100 + i records the button's place in the grid. ButtonClick and
                // LoadButtonDescriptions subtract 100 and add the tab group's offset to get the
                // product number.
                uiButton.Tag = 100 + i;
                uiButton.PressedBackground.Gradient = new GradientColor(Color.Silver, Color.Gray, Color.Gray, Color.FromArgb(64, 64, 64), 50, 50, FillDirection.Vertical);
                uiButton.PressedText.ForeColor = Color.White;
				uiButton.IsFocusable = false;
                uiButton.Padding = new Thickness(3, 0, 3, 0);
                uiButton.Click += new UIMouseEventHandler(this.ButtonClick);

				uiTabPage.Children.Add(uiButton);
			}

			category = 0;                           // Assume we want to display the 1st category
			tabGroup = 0;                           // And we want 1st group of 6 tabs, i.e. the first 6 product screens
			uiTabPanel1.SelectedIndex = 0;          // And, specifically, we want tab #1 selected

			// LoadControls also fills tabsNeeded, which FixTabGroup and print-mode CategoryClick
			// need.
			LoadControls();

			LoadDiagFormat();

			LoadFormats();

			// setup directory monitoring callback to know when new proddata.dat file or remote firmware upgrade cabs arrive
			// we are only monitoring the "\Application Data" directory.
			dirMonitorCallback = new DirectoryMonitorCallback(ProcessDirMonitorCallback);
            // Watches the folder for both changed and created files; ProcessDirMonitorCallback
            // filters the events again by type and file name.
            DirectoryMonitor_Init(@"\Application Data\", FILE_CHANGED | FILE_CREATED);
			DirectoryMonitor_RegisterCallback(dirMonitorCallback);
			DirectoryMonitor_Start();

			// handle the initial setup wizard
			if (CustomConfig.WizardEnabled && !UserSettings.SetupWizardExecuted) {
				// don't allow back out the first time thru the wizard
				SetupWizard.AllowBackOut = false;
				SetupWizard.RunWizard();
			}
		}



		/// <summary>
		/// Stops the native monitor when the form closes, so its callback no longer runs against a
		/// closing form.
		/// </summary>
		private void FormMain_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
            DirectoryMonitor_Stop();
		}



		// Create the specified number of tab pages for use in the product tabs
		// these pages are used to hold the 16 buttons each
		private void AddTabPages(int tabCount) {
			// Captions are the page numbers 1, 2, … until UpdateTabs replaces them with the
			// category's tab names.
			for (int j = 0; j < tabCount; j++) {
				UITabPage tabPage = new UITabPage();
				tabPage.Name = string.Format("uiTabPage{0}", j + 1);
				tabPage.Text = string.Format("{0}", j + 1);

				this.uiTabPanel1.TabPages.Add(tabPage);
			}
		}



		/// <summary>
		/// Other forms call this to leave a request; nothing changes on screen until
		/// FormMain_Activated reads the flags. EditMode sets editMode, ExitApp and EmployeeLogout
		/// set their own flag and leave editMode as it is, and PrintMode clears editMode.
		/// </summary>
		public static void ModeUponReturn(MainFormMode mode) {
			switch (mode) {
				case MainFormMode.EditMode:
					editMode = true;
					break;

				case MainFormMode.ExitApp:
					exitApp = true;
					break;

				case MainFormMode.EmployeeLogout:
					employeeLogout = true;
					break;

				default:
					editMode = false;
					break;
			}
		}



		/// <summary>
		/// Stopping the timer while another form is in front also freezes the edit-mode countdown;
		/// FormMain_Activated restarts the timer and rewrites the clock.
		/// </summary>
		private void FormMain_Deactivate(object sender, EventArgs e) {
            timer1.Enabled = false;
            uiLabelTime.Text = "";
		}



		/// <summary>
		/// Applies what other forms asked for while this form was hidden: it refreshes the language
		/// button, timer icon and clock, then either restarts the edit countdown or handles the
		/// employee login and any tab recount needed after edits.
		/// </summary>
		private void FormMain_Activated(object sender, EventArgs e) {
			if (exitApp) {
				Close();                // Exit application
			}

            UpdateLanguageToggleButton();

            // display lower cased h if there are timers active
            uiImageTimersActive.Visible = (Timers.Count > 0);

			// The format is read again on each activation, so a change made in a settings form
			// shows at once.
			timeDateFormat = UserSettings.DateTimeFormatString(UserSettings.TFSMode.WithSeconds);
			uiLabelTime.Text = TimeAPI.Now.ToString(timeDateFormat);

			editModeTimeout = UserSettings.EditModeTimeout;

			timer1.Enabled = true;

			// In edit mode the countdown restarts and the background changes to mark the mode, and
			// DisplayEditModeTimeout takes over the employee label.
			if (editMode) {
				uiButtonUseFirst.Enabled = true;

				ResetEditModeTimeout();

                uiElementPanelControl1.BackgroundGradient = FMStyle.ManagerBackgroundGradient;
			} else {
				uiButtonUseFirst.Enabled = true;

				// Skip (super) quick visits to this screen by looking at variable since it could be set in callback thread
				if (isLoggingOn) {
					return;
				}

				// A logout request empties the ID, so when login is required the check below
				// prompts for a new one at once.
				if (employeeLogout) {
					employeeLogout = false;
					EmployeeID = "";
				}

				// handle employee ID
				if (UserSettings.EmployeeLogin == UserSettings.LoginType.None) {
					// not prompting for employee login, make sure employee id if blank
					EmployeeID = "";
				} else if (string.IsNullOrEmpty(EmployeeID)) {
					// employee id should have existed by now.  should have been saved
					// at end of employee id & password page or keyboard simple employee prompt
					// if not in that case assume simple employee prompt wasn't done at login
					// or an employee was changed by the settings employee id change in option menu
					isLoggingOn = true;
					// isLoggingOn is raised around the modal keyboard prompt, so an Activated
					// event raised while the prompt is open or closing returns early and does not
					// open a second prompt.
					SimpleEmployeeLogin();
					isLoggingOn = false;
				}

                uiElementPanelControl1.ResetBackgroundGradient();

				UpdateEmployeeLabel();

				// After edits, the tabs each category needs are recounted. FixTabGroup drops back
				// to group 0 when the current group no longer exists, and only then are the tabs,
				// captions and selected page redone.
				if (productDataModifiedDuringEdit) {
					productDataModifiedDuringEdit = false;

					DetermineTabsNeeded();

					int oldTabGroup = tabGroup;
					FixTabGroup();
					int newTabGroup = tabGroup;

					if (oldTabGroup != newTabGroup) {
						UpdateTabs();
						LoadButtonDescriptions();
						uiTabPanel1.SelectedIndex = 0;
					}
				}
			}

			uiElementPanelControl1.Refresh();
		}



		/// <summary>
		/// The prompt takes 2 to 10 characters and has no cancel; EmployeeID takes the keyboard's
		/// Value once it closes.
		/// </summary>
		private void SimpleEmployeeLogin() {
			FormKeyboard frm = new FormKeyboard();

			frm.MinLen = 2;
			frm.MaxLen = 10;
			frm.Header = LS.Get(LS.Str.EnterEmployeeID);
			frm.AllowCancel = false;
			frm.Layout = LS.DetermineKeyboardLayout();

			frm.ShowDialog();

			EmployeeID = frm.Value;

			frm.Dispose();
		}



		/// <summary>
		/// Rebuilds everything on screen from pd, at startup and when a new product data file
		/// arrives. DetermineTabsNeeded must come before FixTabGroup, which indexes the list it
		/// fills by category.
		/// </summary>
		private void LoadControls() {
			uiTabPanel1.SelectedIndex = 0;

			DetermineTabsNeeded();
			FixTabGroup();

			LoadAuxiliaryButtonColors();
			LoadAuxiliaryButtonDescriptions();
			UpdateTabs();
			LoadButtonDescriptions();

			// hide buttons for categories that don't exist
			uiButtonCategory1.Visible = (pd.CategoryCount >= 1);
			// A category button shows only when pd has that many categories; for example, with 4
			// categories, buttons 5 and 6 are hidden.
			uiButtonCategory2.Visible = (pd.CategoryCount >= 2);
			uiButtonCategory3.Visible = (pd.CategoryCount >= 3);
			uiButtonCategory4.Visible = (pd.CategoryCount >= 4);
			uiButtonCategory5.Visible = (pd.CategoryCount >= 5);
			uiButtonCategory6.Visible = (pd.CategoryCount >= 6);

			// if 5 or fewer categories, place use first button
			// where next category would go
			if (pd.CategoryCount <= 5) {
			    // With five or fewer categories the sixth slot is free, so the use-first button is
			    // shown and moved there. With six it keeps the hidden state set in the designer.
			    uiButtonUseFirst.Visible = true;
			    uiButtonUseFirst.Location = uiButtonCategory6.Location;
			}
			// otherwise use first button is in settings page
		}



		/// <summary>
		/// Colours follow the category order Yellow, Red, Green, Cyan, Orange, Grape. UpdateTabs
		/// maps category indexes to the same order, so both places must be changed together. One
		/// FMColor object is reused and switched with NewColor.
		/// </summary>
		private void LoadAuxiliaryButtonColors() {
            FMColor fmc = new FMColor(FMColor.FMC.Yellow);

            uiButtonCategory1.BackgroundGradient = fmc.GetCategoryButtonGradient();
            uiButtonCategory1.PressedBackground.Gradient = fmc.GetCategoryButtonPressedGradient();
            uiButtonCategory1.ForeColor = fmc.GetCategoryButtonTextForeColor();
			uiButtonCategory1.PressedText.ForeColor = fmc.GetCategoryButtonPressedTextForeColor();

			fmc.NewColor(FMColor.FMC.Red);

            uiButtonCategory2.BackgroundGradient = fmc.GetCategoryButtonGradient();
            uiButtonCategory2.PressedBackground.Gradient = fmc.GetCategoryButtonPressedGradient();
            uiButtonCategory2.ForeColor = fmc.GetCategoryButtonTextForeColor();
            uiButtonCategory2.PressedText.ForeColor = fmc.GetCategoryButtonPressedTextForeColor();

            fmc.NewColor(FMColor.FMC.Green);
            
            uiButtonCategory3.BackgroundGradient = fmc.GetCategoryButtonGradient();
            uiButtonCategory3.PressedBackground.Gradient = fmc.GetCategoryButtonPressedGradient();
            uiButtonCategory3.ForeColor = fmc.GetCategoryButtonTextForeColor();
            uiButtonCategory3.PressedText.ForeColor = fmc.GetCategoryButtonPressedTextForeColor();

            fmc.NewColor(FMColor.FMC.Cyan);

            uiButtonCategory4.BackgroundGradient = fmc.GetCategoryButtonGradient();
            uiButtonCategory4.PressedBackground.Gradient = fmc.GetCategoryButtonPressedGradient();
            uiButtonCategory4.ForeColor = fmc.GetCategoryButtonTextForeColor();
            uiButtonCategory4.PressedText.ForeColor = fmc.GetCategoryButtonPressedTextForeColor();

            fmc.NewColor(FMColor.FMC.Orange);

            uiButtonCategory5.BackgroundGradient = fmc.GetCategoryButtonGradient();
            uiButtonCategory5.PressedBackground.Gradient = fmc.GetCategoryButtonPressedGradient();
            uiButtonCategory5.ForeColor = fmc.GetCategoryButtonTextForeColor();
            uiButtonCategory5.PressedText.ForeColor = fmc.GetCategoryButtonPressedTextForeColor();

            fmc.NewColor(FMColor.FMC.Grape);

            uiButtonCategory6.BackgroundGradient = fmc.GetCategoryButtonGradient();
            uiButtonCategory6.PressedBackground.Gradient = fmc.GetCategoryButtonPressedGradient();
            uiButtonCategory6.ForeColor = fmc.GetCategoryButtonTextForeColor();
            uiButtonCategory6.PressedText.ForeColor = fmc.GetCategoryButtonPressedTextForeColor();
		}



		/// <summary>
		/// Captions come from the lang1_btn_name or lang2_btn_name field of categories 0–5 and of
		/// the use-first record; all six are set even when some buttons are hidden.
		/// </summary>
		private void LoadAuxiliaryButtonDescriptions() {
			if (OperatorLanguage == OpLang.Primary) {
				uiButtonCategory1.Text = pd.GetCategoryField(0, "lang1_btn_name");
				uiButtonCategory2.Text = pd.GetCategoryField(1, "lang1_btn_name");
				uiButtonCategory3.Text = pd.GetCategoryField(2, "lang1_btn_name");
				uiButtonCategory4.Text = pd.GetCategoryField(3, "lang1_btn_name");
				uiButtonCategory5.Text = pd.GetCategoryField(4, "lang1_btn_name");
				uiButtonCategory6.Text = pd.GetCategoryField(5, "lang1_btn_name");
				uiButtonUseFirst.Text = pd.GetUseFirstField("lang1_btn_name");
			} else {
				uiButtonCategory1.Text = pd.GetCategoryField(0, "lang2_btn_name");
				uiButtonCategory2.Text = pd.GetCategoryField(1, "lang2_btn_name");
				uiButtonCategory3.Text = pd.GetCategoryField(2, "lang2_btn_name");
				uiButtonCategory4.Text = pd.GetCategoryField(3, "lang2_btn_name");
				uiButtonCategory5.Text = pd.GetCategoryField(4, "lang2_btn_name");
				uiButtonCategory6.Text = pd.GetCategoryField(5, "lang2_btn_name");
				uiButtonUseFirst.Text = pd.GetUseFirstField("lang2_btn_name");
			}
		}


		// Update tab panel background and tab navigator background
		// Update tab page names
		private void UpdateTabs() {

            // The panel colour follows the current category in the same order as
            // LoadAuxiliaryButtonColors; category 5 and any higher index use Grape.
            FMColor.FMC fmcColor;

            switch (category) {
                case 0:
                    fmcColor = FMColor.FMC.Yellow;
                    break;
                case 1:
                    fmcColor = FMColor.FMC.Red;
                    break;
                case 2:
                    fmcColor = FMColor.FMC.Green;
                    break;
                case 3:
                    fmcColor = FMColor.FMC.Cyan;
                    break;
                case 4:
                    fmcColor = FMColor.FMC.Orange;
                    break;
                default:
                    fmcColor = FMColor.FMC.Grape;
                    break;
            }

            FMColor fmc = new FMColor(fmcColor);

            this.uiTabPanel1.BackgroundGradient = fmc.GetTabPanelGradient();

            this.uiTabPanel1.Toolbar.ItemTemplate.PressedBackground.Gradient = fmc.GetToolbarPressedGradient();
			this.uiTabPanel1.Toolbar.ItemTemplate.BackgroundGradient = fmc.GetToolbarGradient();
			this.uiTabPanel1.Toolbar.ItemTemplate.ForeColor = fmc.GetToolbarTextForeColor();
			this.uiTabPanel1.Toolbar.ItemTemplate.PressedText.ForeColor = fmc.GetToolbarPressedTextForeColor();

			// Pages are numbered from 1 in group 0 and from 7 in any other group, so with six
			// pages group 1 shows the lang*_tab7 to lang*_tab12 captions. A page numbered above 12
			// shows only its number.
			int tab_number;
			if (tabGroup == 0) {
				tab_number = 1;
			} else {
				tab_number = 7;
			}

			foreach (UITabPage uiTabPage in this.uiTabPanel1.TabPages) {
				switch (tab_number) {
				    case 1:
				        if (OperatorLanguage == OpLang.Primary) {
				            uiTabPage.Text = pd.GetCategoryField(category, "lang1_tab1");
				        } else {
				            uiTabPage.Text = pd.GetCategoryField(category, "lang2_tab1");
				        }
				        break;
				    case 2:
				        if (OperatorLanguage == OpLang.Primary) {
				            uiTabPage.Text = pd.GetCategoryField(category, "lang1_tab2");
				        } else {
				            uiTabPage.Text = pd.GetCategoryField(category, "lang2_tab2");
				        }
				        break;
				    case 3:
				        if (OperatorLanguage == OpLang.Primary) {
				            uiTabPage.Text = pd.GetCategoryField(category, "lang1_tab3");
				        } else {
				            uiTabPage.Text = pd.GetCategoryField(category, "lang2_tab3");
				        }
				        break;
				    case 4:
				        if (OperatorLanguage == OpLang.Primary) {
				            uiTabPage.Text = pd.GetCategoryField(category, "lang1_tab4");
				        } else {
				            uiTabPage.Text = pd.GetCategoryField(category, "lang2_tab4");
				        }
				        break;
				    case 5:
				        if (OperatorLanguage == OpLang.Primary) {
				            uiTabPage.Text = pd.GetCategoryField(category, "lang1_tab5");
				        } else {
				            uiTabPage.Text = pd.GetCategoryField(category, "lang2_tab5");
				        }
				        break;
				    case 6:
				        if (OperatorLanguage == OpLang.Primary) {
				            uiTabPage.Text = pd.GetCategoryField(category, "lang1_tab6");
				        } else {
				            uiTabPage.Text = pd.GetCategoryField(category, "lang2_tab6");
				        }
				        break;
				    case 7:
				        if (OperatorLanguage == OpLang.Primary) {
                            uiTabPage.Text = pd.GetCategoryField(category, "lang1_tab7");
				        } else {
                            uiTabPage.Text = pd.GetCategoryField(category, "lang2_tab7");
				        }
				        break;
				    case 8:
				        if (OperatorLanguage == OpLang.Primary) {
				            uiTabPage.Text = pd.GetCategoryField(category, "lang1_tab8");
				        } else {
				            uiTabPage.Text = pd.GetCategoryField(category, "lang2_tab8");
				        }
				        break;
				    case 9:
				        if (OperatorLanguage == OpLang.Primary) {
				            uiTabPage.Text = pd.GetCategoryField(category, "lang1_tab9");
				        } else {
				            uiTabPage.Text = pd.GetCategoryField(category, "lang2_tab9");
				        }
				        break;
				    case 10:
				        if (OperatorLanguage == OpLang.Primary) {
				            uiTabPage.Text = pd.GetCategoryField(category, "lang1_tab10");
				        } else {
				            uiTabPage.Text = pd.GetCategoryField(category, "lang2_tab10");
				        }
				        break;
				    case 11:
				        if (OperatorLanguage == OpLang.Primary) {
				            uiTabPage.Text = pd.GetCategoryField(category, "lang1_tab11");
				        } else {
				            uiTabPage.Text = pd.GetCategoryField(category, "lang2_tab11");
				        }
				        break;
				    case 12:
				        if (OperatorLanguage == OpLang.Primary) {
				            uiTabPage.Text = pd.GetCategoryField(category, "lang1_tab12");
				        } else {
				            uiTabPage.Text = pd.GetCategoryField(category, "lang2_tab12");
				        }
				        break;
				    default:
				        uiTabPage.Text = string.Format("{0}", tab_number);
				        break;
				}

				tab_number++;
			}
		}
        
        /// <summary>
        /// Multiplies and clamps the result into 0–1: 0.8 × 1.5 = 1.2 becomes 1, and a negative
        /// product becomes 0.
        /// </summary>
        double calcLum (double baseLum, double scalingFactor) {
            double result = baseLum * scalingFactor;            
            
            if (result > 1) {
                result = 1;
            } else if (result < 0) {
                result = 0;
            }
            
            return result;
        }



		/// <summary>
		/// A button's product number is its tag minus 100, plus 96 in group 1. Tag 121 maps to
		/// product 21 in group 0 and to 117 in group 1. OfType skips children of a page that are
		/// not buttons.
		/// </summary>
		private void LoadButtonDescriptions() {
			foreach (UITabPage tabPage in this.uiTabPanel1.TabPages) {
				IEnumerable<UIButton> query = tabPage.Children.OfType<UIButton>();

				foreach (UIButton uiButton in query) {
				    int button_num = (int)uiButton.Tag - 100;

				    if (tabGroup == 1) {
				        button_num += 96;
				    }

				    LoadButtonText(uiButton, category, button_num);
				}
			}
		}



		private void LoadButtonText(UIButton uiButton, int category, int button) {
			if (OperatorLanguage == OpLang.Primary) {
				uiButton.Text = pd.GetProductField(category, button, "lang1_btn_name");
			} else {
				uiButton.Text = pd.GetProductField(category, button, "lang2_btn_name");
			}
		}



		/// <summary>
		/// id = tag − 100 + tabGroup × 96; for example, tag 103 in group 1 is product 99. The
		/// editor opens only when edit mode is on and button editing is allowed. Otherwise, even in
		/// edit mode, a press takes the print path.
		/// </summary>
		private void ButtonClick(object sender, UIMouseEventArgs e) {
			UIButton uiButton = (UIButton)sender;

			int id = (int)uiButton.Tag - 100;
			id += tabGroup * 96;

			if (editMode && CustomConfig.EditButtons) {
				ResetEditModeTimeout();

				FormEditButton frm = new FormEditButton();
				frm.ProdData = pd;
				frm.Category = category;
				frm.Button = id;
				frm.ShowDialog();
				bool recordChanged = frm.RecordChanged;
				bool alternateNameChanged = frm.AlternateNameChanged;
				frm.Dispose();

				// Only the pressed button's caption is refreshed now; the tab recount waits for
				// the return to print mode through productDataModifiedDuringEdit.
				if (recordChanged) {
					LoadButtonText(uiButton, category, id);
					productDataModifiedDuringEdit = true;
				}
			} else {
				// Edit not allowed and button empty, ignore
				if (uiButton.Text.Length == 0) {
					return;
				}

				// return false if not good
				if (!CheckClock()) {
					return;
				}

				// A button_mode of T, in either case, starts a countdown named in both languages
				// instead of printing. A timer1_exp of 0 or less makes such a press do nothing,
				// and any other mode prints a label.
				string buttonMode = pd.GetProductField(category, id, "button_mode");

				// Timer button
				if (String.Equals(buttonMode, "T", StringComparison.OrdinalIgnoreCase)) {
					int timerExp = pd.GetProductFieldInt(category, id, "timer1_exp");
					if (timerExp > 0) {
						string label1 = pd.GetProductField(category, id, "lang1_btn_name");
						string label2 = pd.GetProductField(category, id, "lang2_btn_name");

						formViewTimers.AddTimer(label1, label2, timerExp);
						formViewTimers.Show();
					}
				} else {
					// Normal food prep
					PrintLabel(category, id);
				}
			}
		}



        /// <summary>
        /// Acts only when the setting differs from the button's current visibility. Hiding the
        /// language button widens the option button to the category width (125 in the designer);
        /// showing it narrows the option button to the language button's width (55). Hiding it
        /// while in the alternate language also reloads every caption in the primary language.
        /// </summary>
        private void UpdateLanguageToggleButton()
        {
            // boolean to see if our visibility has changed
            bool show = UserSettings.AlternateButtonNames;

            if (show != uiButtonLang.Visible)
            {
                uiButtonLang.Visible = show;

                // if we are turning off the language button, resize the option menu button to match the category buttons
                int width;
                if (!show) {
                    // language is off
                    width = uiButtonCategory1.Size.Width;  
                } else {
                    // language is on, resize the language button
                    width = uiButtonLang.Size.Width;                    
                }

                uiButtonOptionMenu.Size = new Size(width, uiButtonOptionMenu.Size.Height);

                // if language is off, make sure we don't stay in alternate language mode, revert back to primary.
                if (!show && OperatorLanguage != OpLang.Primary)
                {
                	OperatorLanguage = OpLang.Primary;
	                LoadAuxiliaryButtonDescriptions();
                    UpdateTabs();
                    LoadButtonDescriptions();                
                }
            }            
        }
		/// <summary>
		/// Flips the operator language and reloads the category, tab, product and employee
		/// captions; in edit mode the press also counts as activity.
		/// </summary>
		private void uiButtonLang_Click(object sender, UIMouseEventArgs e) {
			if (editMode) {
				ResetEditModeTimeout();
			}

			if (OperatorLanguage == OpLang.Primary) {
				OperatorLanguage = OpLang.Alternate;
			} else {
				OperatorLanguage = OpLang.Primary;
			}

			LoadAuxiliaryButtonDescriptions();
			UpdateTabs();
			LoadButtonDescriptions();
			UpdateEmployeeLabel();
		}



		/// <summary>
		/// In edit mode the label shows the edit countdown from DisplayEditModeTimeout, so it is
		/// left alone. Otherwise it shows the word for employee in the operator's language followed
		/// by the ID, or nothing when no ID is set.
		/// </summary>
		private void UpdateEmployeeLabel() {
			if (editMode) {
				// Don't bother if mode is edit mode
				return;
			}

			if (string.IsNullOrEmpty(EmployeeID)) {
				uiLabelEmployeeID.Text = "";
				return;
			}

			if (OperatorLanguage == OpLang.Primary) {
				uiLabelEmployeeID.Text = LS.Get(LS.Selector.Primary, LS.Str.Employee) + " " + EmployeeID;
			} else {
				uiLabelEmployeeID.Text = LS.Get(LS.Selector.Alternate, LS.Str.Employee) + " " + EmployeeID;
			}
		}



		/// <summary>
		/// The category index is the tag minus 10. Pressing another category shows it from group 0
		/// and tab 1 in both modes. Pressing the current one steps through its tab groups. In edit
		/// mode, once the groups run out the category editor opens and the view returns to group 0.
		/// In print mode the groups wrap round and no editor opens.
		/// </summary>
		private void CategoryClick(object sender, UIMouseEventArgs e) {
			UIButton uiButton = (UIButton)sender;
			int category_id = (int)uiButton.Tag - 10;
			// Edit mode counts every configured page, not just labelled ones, so pages with no
			// labels yet can still be reached. For example, 192 buttons give 12 tabs and (12 + 5)
			// / 6 = 2 groups: the first press moves to group 1, and the second opens the editor.
			int tab_count = pd.ButtonsPerCategory / buttons_per_tab;

			if (editMode) {
				ResetEditModeTimeout();

				// do we have any tabs to switch to
				// if we hit this we don't warn about category edit
				if (this.category != category_id) {
					this.category = category_id;
					tabGroup = 0;
					UpdateTabs();
					LoadButtonDescriptions();
					uiTabPanel1.SelectedIndex = 0;
					return;
				}

				// maybe we want to switch tab groups

				// do we have any need for more multiple tab groups
				if (tab_count > 6) {
					// this is how many tab groups we have
					int tab_group_count = (tab_count + 5) / 6;

					// is our next tab group >= tab group count
					tabGroup++;
					if (tabGroup < tab_group_count) {
						// no it isn't
						UpdateTabs();
						LoadButtonDescriptions();
						uiTabPanel1.SelectedIndex = 0;
						return;
					}
				}
				
				// we now know that we are on the same tab and we don't need
				// to flip to any other tab group in this category, so edit the
				// category screen

				if (CustomConfig.EditCategories) {
					FormEditCategory frm = new FormEditCategory();
					frm.ProdData = pd;
					frm.Category = category;
					frm.ShowDialog();
					bool recordChanged = frm.RecordChanged;
					bool alternateNameChanged = frm.AlternateNameChanged;
					frm.Dispose();

					if (recordChanged) {
						LoadAuxiliaryButtonDescriptions();
					}
				}

				tabGroup = 0;

				UpdateTabs();
				LoadButtonDescriptions();
				uiTabPanel1.SelectedIndex = 0;
			} else {
				if (category != category_id) {
					category = category_id;
					tabGroup = 0;
					UpdateTabs();
					LoadButtonDescriptions();
					uiTabPanel1.SelectedIndex = 0;
				} else {
					// Print mode counts only pages up to the last labelled button: tabsNeeded 8
					// gives (8 + 5) / 6 = 2 groups, so repeated presses go 0, 1, 0.
					if (tabsNeeded[category] > 6) {
						int tabGroupCount = (tabsNeeded[category] + 5) / 6;
						tabGroup = (tabGroup + 1) % tabGroupCount;
						UpdateTabs();
						LoadButtonDescriptions();
					}
					uiTabPanel1.SelectedIndex = 0;
				}
			}
		}



		/// <summary>
		/// In edit mode this opens the use-first editor when the configuration allows it and
		/// refreshes the captions after a change. In print mode it skips an empty caption, checks
		/// the clock and prints through Print.UseFirst.
		/// </summary>
		private void uiButtonUseFirst_Click(object sender, UIMouseEventArgs e) {
			if (editMode) {
				ResetEditModeTimeout();

				if (!CustomConfig.EditUseFirst) {
					return;
				}

				FormEditUseFirst frm = new FormEditUseFirst();
				frm.ProdData = pd;
				frm.ShowDialog();
				bool recordChanged = frm.RecordChanged;
				bool alternateNameChanged = frm.AlternateNameChanged;
				frm.Dispose();

				if (recordChanged) {
					LoadAuxiliaryButtonDescriptions();
				}
			} else {
				// Edit not allowed and button empty, ignore
				if (uiButtonUseFirst.Text.Length == 0) {
					return;
				}

				if (!CheckClock()) {
					return;
				}

				Print.UseFirst();
			}
		}



		/// <summary>
		/// Opens the tools dialog for the current mode. Any mode request the dialog leaves through
		/// ModeUponReturn is applied by FormMain_Activated afterwards. The print-mode branch also
		/// reloads the category and use-first captions once the dialog closes.
		/// </summary>
		private void uiButtonOptionMenu_Click(object sender, UIMouseEventArgs e) {
			if (editMode) {
				ResetEditModeTimeout();

				FormEditModeTools frm = new FormEditModeTools();
				frm.ShowDialog();
				frm.Dispose();
			} else {
				FormPrintModeTools frm = new FormPrintModeTools();
				frm.ShowDialog();
				frm.Dispose();

				LoadAuxiliaryButtonDescriptions();
			}
		}


		/// <summary>
		/// Windows CE core library imports used by ShowTaskbar and HideTaskbar.
		/// </summary>
		[DllImport("coredll.dll", CharSet = CharSet.Auto)]
		private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

		[DllImport("coredll.dll", CharSet = CharSet.Auto)]
		private static extern bool ShowWindow(IntPtr hwnd, int nCmdShow);

		[DllImport("coredll.dll", CharSet = CharSet.Auto)]
		private static extern bool EnableWindow(IntPtr hwnd, bool enabled);

		// direction monitor related prototypes
		[DllImport("DirectoryMonitor.dll")]
		private static extern void DirectoryMonitor_Init(string dir, int filter);

		/// <summary>
		/// Signature the native monitor calls with the changed file's name and its event code.
		/// </summary>
		private delegate void DirectoryMonitorCallback(string filename, int eventType);
		/// <summary>
		/// Kept in a field for the life of the form because native code holds a pointer to the
		/// delegate; one referenced only by a local could be garbage-collected while the DLL still
		/// calls it.
		/// </summary>
		private DirectoryMonitorCallback dirMonitorCallback;

		[DllImport("DirectoryMonitor.dll")]
		private static extern bool DirectoryMonitor_RegisterCallback(DirectoryMonitorCallback callback);

		[DllImport("DirectoryMonitor.dll")]
		private static extern void DirectoryMonitor_DeregisterCallback();

		[DllImport("DirectoryMonitor.dll")]
		private static extern bool DirectoryMonitor_Start();

		[DllImport("DirectoryMonitor.dll")]
		private static extern bool DirectoryMonitor_Stop();

		[DllImport("coredll.dll")]
		public static extern int SetSystemPowerState(string psState, int StateFlags, int Options);



		/// <summary>
		/// Finds the taskbar window by its class name, then shows and enables it; HideTaskbar hides
		/// and disables it the same way.
		/// </summary>
		public static void ShowTaskbar() {
			IntPtr hTaskbar = FindWindow("HHTaskBar", "");
			ShowWindow(hTaskbar, SW_SHOW);
			EnableWindow(hTaskbar, true);
		}



		public static void HideTaskbar() {
			IntPtr hTaskbar = FindWindow("HHTaskBar", "");
			ShowWindow(hTaskbar, SW_HIDE);
			EnableWindow(hTaskbar, false);
		}

		
		/// <summary>
		/// Runs once a second on the UI thread: it refreshes the clock and the timer icon and, in
		/// edit mode with a timeout set, advances the idle count and ends edit mode when it runs
		/// out.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e) {
			timer1.Enabled = false;

			String timeNow = TimeAPI.Now.ToString(timeDateFormat);

            // display lower cased h if there are timers active
            uiImageTimersActive.Visible = (Timers.Count > 0);
            
            // The label is written only when the text changes, which avoids a redraw when the
            // format has no seconds.
            if (uiLabelTime.Text != timeNow) {
                uiLabelTime.Text = timeNow;
            }

			// decrement timeout in edit mode if timeout > 0
			if (editMode && editModeTimeout > 0) {
				// Ticks are one second apart, so editModeTimer counts seconds; with a 300-second
				// timeout, edit mode ends on the 300th tick with no activity.
				editModeTimer++;

				DisplayEditModeTimeout();

				// has the timer elapsed, kick out of edit mode
				if (editModeTimer >= editModeTimeout) {
					// Leaving edit mode here clears the flag and restores the normal background
					// and employee label; product and category captions stay as they are.
					editMode = false;
					uiElementPanelControl1.ResetBackgroundGradient();
					UpdateEmployeeLabel();
				}
			}
			
            // Re-enabling at the end restarts the 1000 ms interval, so the next tick counts from
            // the end of this one.
            timer1.Enabled = true;
            
		}



		/// <summary>
		/// A tab change in edit mode counts as activity and restarts the countdown.
		/// </summary>
		private void uiTabPanel1_Toolbar_Click(object sender, UIMouseEventArgs e) {
			if (editMode) {
				ResetEditModeTimeout();
			}
		}



		/// <summary>
		/// Called by the edit-mode branches of the button handlers, the tab toolbar and
		/// FormMain_Activated, so the timeout measures idle time, not time since edit mode began.
		/// </summary>
		private void ResetEditModeTimeout() {
			// Restart the timer for edit mode and display
			editModeTimer = 0;
			DisplayEditModeTimeout();
		}
		
		/// <summary>
		/// Shows the remaining seconds as minutes:seconds after the edit text: timeout 300 and
		/// timer 75 leave 225, shown as 3:45, and a negative remainder shows as 0:00. With no
		/// timeout the label shows only the edit text, written only when it differs.
		/// </summary>
		private void DisplayEditModeTimeout() {
			if (!editMode) {
				return;
			}

			// if timeout is zero, then we don't have a timeout in effect
			// otherwise update edit mode timeout on product screen
			if (editModeTimeout == 0) {
				// zero, not in effect
				if (uiLabelEmployeeID.Text != LS.Get(LS.Str.EditProductData)) {
					uiLabelEmployeeID.Text = LS.Get(LS.Str.EditProductData);
				}
			} else {
				// timeout is in effect, continue
				int timer = editModeTimeout - editModeTimer;
				if (timer < 0) {
					timer = 0;
				}
				int minutes = timer / 60;
				int seconds = timer % 60;

				string time = String.Format("{0} ({1}:{2:00})", LS.Get(LS.Str.EditProductData), minutes, seconds);
				uiLabelEmployeeID.Text = time;
			}
		}



		/// <summary>
		/// The EventHandler signature lets the directory-monitor callback run this on the UI thread
		/// through Invoke. It reopens the file, brings its size back to CustomConfig as startup
		/// does, and rebuilds every caption.
		/// </summary>
		public void ProcessNewProdData(object sender, EventArgs e) {
			pd.Open(ProdDataFile);

			if (pd.CategoryCount != CustomConfig.CategoryCount
			    || pd.ButtonsPerCategory != CustomConfig.ButtonsPerCategory)
			{
				pd.Resize(CustomConfig.CategoryCount, CustomConfig.ButtonsPerCategory);
				pd.Save();
			}

			LoadControls();
		}

		/// <summary>
		/// For each category, scans every button in the current operator language and keeps the
		/// page of the last non-empty label. If button 40 is the last labelled one, 40 / 16 + 1 = 3
		/// tabs; a category with no labels needs 0. Because it uses the current language, the count
		/// can differ between languages.
		/// </summary>
		private void DetermineTabsNeeded() {
			tabsNeeded.Clear();

			string fieldName = (OperatorLanguage == OpLang.Primary) ? "lang1_btn_name" : "lang2_btn_name";

			for (int category = 0; category < pd.CategoryCount; category++) {
				// Assume that we don't need a tab at all
				int tabsNeeded = 0;

				for (int i = 0; i < pd.ButtonsPerCategory; i++) {
					string lang = pd.GetProductField(category, i , fieldName);

					if (lang.Length > 0) {
						// Found a non-empty label, thus: buttons needed / tabs needed
						tabsNeeded = (i / buttons_per_tab) + 1;
					}
				}

				this.tabsNeeded.Add(tabsNeeded);
			}
		}



		// Make sure tab group isn't too high
		// If so, set to zero
		private void FixTabGroup() {
			// (n + 5) / 6 rounds up to whole groups of six: 7 tabs give 2 groups, 6 give 1 and 0
			// give 0, and with 0 groups the group resets to 0.
			int tabGroupCount = (tabsNeeded[category] + 5) / 6;
			if (tabGroup >= tabGroupCount) {
				tabGroup = 0;
			}
		}



		/// <summary>
		/// Matches filename, in upper case, as a bare name inside the application data folder. Log
		/// and INI writes, which include this program's own log and settings files, are ignored;
		/// only proddata.dat and cabinet files lead to action.
		/// </summary>
		private void ProcessDirMonitorCallback(string filename, int eventType) {
			if (eventType == FILE_CREATED || eventType == FILE_CHANGED) {
				string caps_filename = filename.ToUpper();

				// log file update?
				if (caps_filename.EndsWith(".LOG") || caps_filename.EndsWith(".INI")) {
					// Ignore
					return;
				}

				// new proddata?
				if (caps_filename.Equals("PRODDATA.DAT"))
				{
					// The callback can run off the UI thread, so the reload goes through Invoke;
					// in edit mode the new file is left unread.
					if (editMode) {
						// Can't update while edit mode is active, Label Printer will copy new file in later
						return;
					} else {
						// proddata changed underneath our feet
						Invoke(new EventHandler(ProcessNewProdData));
					}
				} else if (caps_filename.EndsWith(".CAB") ) {
					// Moves the cabinet into the update folder, copying over any older copy and
					// then deleting the original, and then resets the device. An IOException stops
					// the sequence before the reset and is shown to the operator; other exception
					// types are not caught here.
					try {
						// Create the FMInstall folder if it doesn't exist
						if (!Directory.Exists(AppUpdateFolder)) {
							Directory.CreateDirectory(AppUpdateFolder);
						}

						// Make sure the newly created file in the AppDataFolder is move to AppUpdateFolder folder.
						string sourceFile = AppDataFolder + @"\" + filename;
						string destFile = AppUpdateFolder + @"\" + filename;
						File.Copy(sourceFile, destFile,true);
						File.Delete(sourceFile);

						// restart after remote firmware upgrade cab file as arrived
						SetSystemPowerState(null, POWER_STATE_RESET, 0);
					}
					catch (IOException e) {
						// Show error message
						MessageBoxEx.Show(e.Message);
					}
				}
			}
		}

		// Returns true if the check passes, no errors are displyed or logged.
		// If the clock is before March 1, 2013, i.e. the RTC is way off,
		// displays error as warning; operator can continue or cancel.
		private bool CheckClock() {
			// Any time strictly after the cutoff passes with no prompt. At or before it, the
			// operator is asked whether to continue, and the answer becomes the result.
			DateTime firstUsableDateTime = new DateTime(2013, 3, 1);
			DateTime now = TimeAPI.Now;
			
			if (DateTime.Compare(now, firstUsableDateTime) > 0)
			{
				return true;
			}
			
			// Yes and No captions come in the operator language; the message puts the current
			// date, and the time without seconds, between the warning lines.
			string[] buttons = { LS.Get(LS.Str.Yes), LS.Get(LS.Str.No) };
			
			string msg = LS.Get(LS.Str.SystemDateWarning1) + "\n";
			msg += now.ToString(UserSettings.DateFormatString()) + " ";
			msg += now.ToString(UserSettings.TimeFormatString(UserSettings.TFSMode.WithoutSeconds)) + ".\n";
			msg += LS.Get(LS.Str.SystemDateWarning2) + "\n";
			msg += LS.Get(LS.Str.SystemDateWarning3);
			
			return MessageBoxEx.ShowYesCancel(msg, true, buttons);
		}



		#region Methods for Formatted labels
		//---------------------------------------------------------------------------
		// Methods related to Generic label formatting
		//---------------------------------------------------------------------------

		// Create default diagnostic format.  This is used to diagnose
		// errors relating to formatted label printing.
		private void LoadDiagFormat() {
			// The diagnostic layout is read from the program folder, not from the language LNT
			// folders LoadFormats uses. A non-zero result is shown with the format name and its
			// code.
			int retVal = apiResources.SaveLNT("DiagLabel", AppExeFolder + "\\" + "DiagLabel.LNT");
			if (retVal != 0) {
				MessageBoxEx.Show(String.Format(LS.Get(LS.Str.ErrorLoadingLNTFile), "DiagLabel", retVal));
			}
		}

		
		// Load all formats, set up printer, check load result and report
		public static void LoadFormats() {
			// Chooses one LNT folder for the configured languages and saves every normal and
			// use-first layout from it into the resource API, recording each outcome on the
			// format.
			int retVal;

			// Determine LNT file extension
			string lntExtension;
			// The first match wins, in the order ZH-CN, ZH-TW, KO-KR, JA-JP; the alternate
			// language counts only when alternate button names are on. Primary en-US with
			// alternate ja-JP selects JA-JP when alternate names are on and Default when they are
			// off.
			if (LS.LangFileName(LS.Selector.Primary).ToUpper() == "ZH-CN" ||
				(UserSettings.AlternateButtonNames && LS.LangFileName(LS.Selector.Alternate).ToUpper() == "ZH-CN"))
			{
				lntExtension = LNTFolder + @"\ZH-CN";
			}
            else if (LS.LangFileName(LS.Selector.Primary).ToUpper() == "ZH-TW" ||
				(UserSettings.AlternateButtonNames && LS.LangFileName(LS.Selector.Alternate).ToUpper() == "ZH-TW"))
			{
				lntExtension = LNTFolder + @"\ZH-TW";
			}
            else if (LS.LangFileName(LS.Selector.Primary).ToUpper() == "KO-KR" ||
				(UserSettings.AlternateButtonNames && LS.LangFileName(LS.Selector.Alternate).ToUpper() == "KO-KR"))
			{
				lntExtension = LNTFolder + @"\KO-KR";
			}
            else if (LS.LangFileName(LS.Selector.Primary).ToUpper() == "JA-JP" ||
				(UserSettings.AlternateButtonNames && LS.LangFileName(LS.Selector.Alternate).ToUpper() == "JA-JP"))
			{
				lntExtension = LNTFolder + @"\JA-JP";
			} else {
				lntExtension = LNTFolder + @"\Default";
			}

			// LoadFormats normal formats
			for (int i = 1; i <= formats.FormatCount; i++) {
				Format curFmt = formats.GetFormat(i);

				if (curFmt != null) {
					retVal = apiResources.SaveLNT(curFmt.FormatName, lntExtension + @"\" + curFmt.FormatName + ".LNT");

					if (retVal == 0) {
						curFmt.LoadError = false;
					} else {
						MessageBoxEx.Show(string.Format(LS.Get(LS.Str.ErrorLoadingLNTFile), curFmt.FormatName, retVal));
						curFmt.LoadError = true;
					}
				}
			}

			// LoadFormats use first formats
			// May be same format as already loaded
			for (int i = 1; i <= formats.UseFirstCount; i++) {
				// A use-first format may name a layout already loaded above; it is saved again
				// under the same name.
				Format curFmt = formats.GetUseFirstFormat(i);

				if (curFmt != null) {
					retVal = apiResources.SaveLNT(curFmt.FormatName, lntExtension + @"\" + curFmt.FormatName + ".LNT");

					if (retVal == 0) {
						curFmt.LoadError = false;
					} else {
						MessageBoxEx.Show(string.Format(LS.Get(LS.Str.ErrorLoadingLNTFile), curFmt.FormatName, retVal));
						curFmt.LoadError = true;
					}
				}
			}

		}



		// Formatted label is printed here (locally).
		private void PrintLabel(int category, int button) {
			// Resolves the category's format, asks for quantity (and, if configured, an expiration
			// override), then builds one string per print field and sends the job to the
			// category's printer.
			int expiration_days = 0;

			// Verify that it's OK to use the selected format number
			// Add one since zero-based
			int fmt_number = GetCategorysFormat(category);
            Format fmt = formats.GetFormat(fmt_number);

            if (fmt == null) {
				MessageBoxEx.Show(String.Format(LS.Get(LS.Str.ErrorInvalidFormat), fmt_number));
				return;
			}

            DateTime nowTimeDate = TimeAPI.Now;

			// If exp1 cannot be read, the label falls back to 0 expiration days.
			try {
				expiration_days = Convert.ToInt32(pd.GetProductFieldInt(category, button, "exp1"));
			} catch {
				expiration_days = 0;
			}

            PrintVars printVars = new PrintVars(TimeAPI.Now, expiration_days);

			// Displays print quantity box, allows user to adjust expiration date
			FormPrintQuantity frm = new FormPrintQuantity();
			frm.MaxQuantity = 200;
			if (CustomConfig.PromptAllowExpirationOverride || CustomConfig.DefAllowExpirationOverride) {
				frm.EnableExp1Display(UserSettings.AllowExpirationOverride, printVars);
			}
			frm.UserSelectsPrinter = UserSelectsPrinter();
			frm.UserSelectedPrinter = UserSettings.UserSelectedPrinter;
			frm.ShowDialog();

			// A quantity of 0 is raised to 1, so a confirmed dialog prints at least one label;
			// MaxQuantity was set to 200 above.
			int qty = frm.Quantity;

			// Ensure printing at least one label
			if (qty == 0) {
				qty = 1;
			}

			// Catch the "Done" button
			if (frm.DialogResult == DialogResult.OK) {
				// Only a confirmed dialog writes the chosen printer back to the settings, and only
				// when the operator is the one choosing printers.
				if (UserSelectsPrinter()) {
					UserSettings.UserSelectedPrinter = frm.UserSelectedPrinter;
					UserSettings.WriteChanges();
				}
			}

			DialogResult dr = frm.DialogResult;
			frm.Dispose();

			if (dr == DialogResult.Cancel) {
				return;
			}

			int printer_id = GetCategorysPrinter(category);

			// Collect formatted label print data from product data fields
			string[] labelPrintData = new string[fmt.PrintFieldCount];

			// One string per print field, in field order, filled by GetPrintData.
			for (int i = 0; i < fmt.PrintFieldCount; i++) {
				PrintField prtField = fmt.GetPrintField(i);
				labelPrintData[i] = GetPrintData(category, button, printVars, prtField);
			}

			// Print the formatted label and wait for it to complete
			PrintJob(fmt.FormatName, printer_id, qty, labelPrintData);
		}



		/// <summary>
		/// The print form is modal, so PrintLabel returns only after the job's form closes.
		/// </summary>
		private void PrintJob(string format, int printer, int quantity, string[] printData) {
			FormPrint frm = new FormPrint();
			frm.Printer = printer;
			frm.PrintOperation = FormPrint.Operation.PrintJob;
			frm.PrintQuantity = quantity;
			frm.Format = format;
			frm.PrintData = printData;
			frm.ShowDialog();
			frm.Dispose();
		}



		// Find format number in product data
		// Since format_number is zero-based, we must add one
		public static int GetCategorysFormat(int category) {
			// Falls back to format 1 when there is at most one format or the stored number is out
			// of range. format_number is stored from 0: with 4 formats, a stored 2 gives format 3,
			// while a stored 7 gives 8, above 4, so format 1.
			int format = 1;

			if (FormMain.formats.FormatCount > 1) {
				format = FormMain.pd.GetCategoryFieldInt(category, "format_number") + 1;
				if (format < 1 || format > FormMain.formats.FormatCount) {
					format = 1;
				}
			}
			return format;
		}



		// Find printer ID in product data
		public static int GetCategorysPrinter(int category) {
			// Single-printer hardware prints on printer 1. On dual-printer hardware the saved user
			// choice is used when UserSelectsPrinter holds; otherwise the category's printer_id is
			// used, with anything but 1 or 2 replaced by 1.
			int printer = 1;

			if (PrinterCount == PrinterType.SinglePrinter) {
				printer = 1;
			} else if (UserSelectsPrinter()) {
				// data already validated when configured
				printer = UserSettings.UserSelectedPrinter;
			} else {
				printer = FormMain.pd.GetCategoryFieldInt(category, "printer_id");
				// printer_id must be 1 or 2
				if (printer < 1 || printer > 2) {
					printer = 1;
				}
			}

			return printer;
		}



		// Return the data for each print field
		private string GetPrintData(int category, int button, PrintVars printVars, PrintField fld) {
			// Constant and localized strings come from the field itself, product data from pd, and
			// system variables from GetSystemVariable; an unknown source prints as empty.
			switch (fld.DataSource) {
				case PrintField.DataSourceType.ConstantString:
					return fld.ConstantString;

				case PrintField.DataSourceType.ProductData:
					return pd.GetFormattedProductField(category, button, fld.PDField);

				case PrintField.DataSourceType.LocalizedString:
					return fld.LocalizedString;

				case PrintField.DataSourceType.SystemVariable:
					return GetSystemVariable(category, button, printVars, fld);

				default:
					return string.Empty;
			}
		}



		// Return the data for a system variable
		private string GetSystemVariable(int category, int button, PrintVars printVars, PrintField fld) {
			// Builds runtime values: employee text, prep and expiry strings from printVars,
			// descriptions, box graphic paths and nutrition rows. Most rows put a localized
			// caption, a space and the value together; an unknown variable prints as empty.
			switch (fld.SVField) {
				case PrintField.SVFieldType.EmployeeID:
					return EmployeeID;

				case PrintField.SVFieldType.FMFmt4EmployeeID:
					if (EmployeeID.Length > 0) {
						return fld.GetLocalizedString(PrintField.LSFieldType.Emp) + " " + EmployeeID;
					} else {
						return string.Empty;
					}

				case PrintField.SVFieldType.FMFmt5EmployeeID:
					if (EmployeeID.Length > 0) {
						return fld.GetLocalizedString(PrintField.LSFieldType.Employee) + " " + EmployeeID;
					} else {
						return string.Empty;
					}

				case PrintField.SVFieldType.EOD_Prep:
					// The EOD_ variants print nothing on an end-of-day label. EOD_Exp1TimeString
					// instead prints the end-of-day text when that setting is on.
					if (printVars.EndOfDay == true) {
						return string.Empty;
					} else {
						return (fld.GetLocalizedString(PrintField.LSFieldType.Prep));
					}

				case PrintField.SVFieldType.UseThruText:
					return GetFMUseThru(category, button);

				case PrintField.SVFieldType.EOD_UseThruText:
					if (printVars.EndOfDay == true) {
						return string.Empty;
					} else {
						return GetFMUseThru(category, button);
					}

				case PrintField.SVFieldType.PrepTimeString:
					return (printVars.PrepTimeString);

				case PrintField.SVFieldType.EOD_PrepTimeString:
					if (printVars.EndOfDay == true) {
						return string.Empty;
					} else {
						return (printVars.PrepTimeString);
					}

				case PrintField.SVFieldType.PrepDateString:
					return (printVars.PrepDateString);

				case PrintField.SVFieldType.Exp1TimeString:
					return (printVars.Exp1TimeString);

				case PrintField.SVFieldType.EOD_Exp1TimeString:
					if (printVars.EndOfDay == true) {
						if (UserSettings.PrintEndOfDayText == false) {
							return string.Empty;
						} else {
							return LS.Get(LS.Str.EndOfDay);
						}
					} else {
						return (printVars.Exp1TimeString);
					}

				case PrintField.SVFieldType.Exp1DateString:
					return (printVars.Exp1DateString);

				case PrintField.SVFieldType.Exp1DayLang1:
                    return (printVars.Exp1DayLang1);
                    
				case PrintField.SVFieldType.Exp1DayLang2:
                    return (printVars.Exp1DayLang2);
                    
				case PrintField.SVFieldType.Exp1DayCombined:
					return (printVars.Exp1DayCombined);

				case PrintField.SVFieldType.Desc1:
					return GetFMDesc1(category, button);

				case PrintField.SVFieldType.FMFmt5Item:
					return fld.GetLocalizedString(PrintField.LSFieldType.Item) + " " + GetFMDesc1(category, button);

				case PrintField.SVFieldType.FMFmt5ShelfLife:
					return fld.GetLocalizedString(PrintField.LSFieldType.ShelfLife) + " " + pd.GetProductField(category, button, "shelf_life");

				case PrintField.SVFieldType.FMFmt6UseThru:
					return (GetFMUseThru(category, button) + " " + printVars.Exp1DateString);

				case PrintField.SVFieldType.FMFmt6NetWeight:
					return fld.GetLocalizedString(PrintField.LSFieldType.NetWeight) + " " + pd.GetProductField(category, button, "net_weight");

				case PrintField.SVFieldType.FMFmt6Price:
					return fld.GetLocalizedString(PrintField.LSFieldType.Price ) + " " + pd.GetProductField(category, button, "price");

				case PrintField.SVFieldType.FMFmt4BoxGraphic:
					// The graphic path is LNTFolder\Graphics\FMX_04_ (or FMX_08_ below) followed
					// by printVars.Exp1BoxDayString and .bmp.
					return LNTFolder + @"\Graphics\FMX_04_" + printVars.Exp1BoxDayString + ".bmp";

				case PrintField.SVFieldType.FMFmt8BoxGraphic:
					return LNTFolder + @"\Graphics\FMX_08_" + printVars.Exp1BoxDayString + ".bmp";

				case PrintField.SVFieldType.CurrentDateAndTime:
					return (TimeAPI.Now.ToString(UserSettings.DateTimeFormatString(UserSettings.TFSMode.WithoutSeconds)));

				case PrintField.SVFieldType.FMFmt7ServingSize:
					// Each nutrition row pairs its localized caption with the formatted product
					// field of the matching name.
					return fld.GetLocalizedString(PrintField.LSFieldType.ServingSize) + " " + pd.GetFormattedProductField(category, button, "serving_size");

				case PrintField.SVFieldType.FMFmt7ServingsPerContainer:
					return fld.GetLocalizedString(PrintField.LSFieldType.ServingsPerContainer) + " " + pd.GetFormattedProductField(category, button, "servings_per_container");

				case PrintField.SVFieldType.FMFmt7Calories:
					return fld.GetLocalizedString(PrintField.LSFieldType.Calories) + " " + pd.GetFormattedProductField(category, button, "calories");

				case PrintField.SVFieldType.FMFmt7CaloriesFromFat:
					return fld.GetLocalizedString(PrintField.LSFieldType.CaloriesFromFat) + " " + pd.GetFormattedProductField(category, button, "fat_calories");

				case PrintField.SVFieldType.FMFmt7TotalFat:
					return fld.GetLocalizedString(PrintField.LSFieldType.TotalFat) + " " + pd.GetFormattedProductField(category, button, "total_fat");

				case PrintField.SVFieldType.FMFmt7SaturatedFat:
					return fld.GetLocalizedString(PrintField.LSFieldType.SaturatedFat) + " " + pd.GetFormattedProductField(category, button, "sat_fat");

				case PrintField.SVFieldType.FMFmt7TransFat:
					return fld.GetLocalizedString(PrintField.LSFieldType.TransFat) + " " + pd.GetFormattedProductField(category, button, "trans_fat");

				case PrintField.SVFieldType.FMFmt7Cholesterol:
					return fld.GetLocalizedString(PrintField.LSFieldType.Cholesterol) + " " + pd.GetFormattedProductField(category, button, "cholesterol");

				case PrintField.SVFieldType.FMFmt7Sodium:
					return fld.GetLocalizedString(PrintField.LSFieldType.Sodium) + " " + pd.GetFormattedProductField(category, button, "sodium");

				case PrintField.SVFieldType.FMFmt7TotalCarbohydrate:
					return fld.GetLocalizedString(PrintField.LSFieldType.TotalCarbohydrate) + " " + pd.GetFormattedProductField(category, button, "total_carb");

				case PrintField.SVFieldType.FMFmt7DietaryFiber:
					return fld.GetLocalizedString(PrintField.LSFieldType.DietaryFiber) + " " + pd.GetFormattedProductField(category, button, "dietary_fiber");

				case PrintField.SVFieldType.FMFmt7Sugars:
					return fld.GetLocalizedString(PrintField.LSFieldType.Sugars) + " " + pd.GetFormattedProductField(category, button, "sugars");

				case PrintField.SVFieldType.FMFmt7Protein:
					return fld.GetLocalizedString(PrintField.LSFieldType.Protein) + " " + pd.GetFormattedProductField(category, button, "protein");

				case PrintField.SVFieldType.FMFmt7VitaminA:
					return fld.GetLocalizedString(PrintField.LSFieldType.VitaminA) + " " + pd.GetFormattedProductField(category, button, "vitamin_a");

				case PrintField.SVFieldType.FMFmt7VitaminC:
					return fld.GetLocalizedString(PrintField.LSFieldType.VitaminC) + " " + pd.GetFormattedProductField(category, button, "vitamin_c");

				case PrintField.SVFieldType.FMFmt7Calcium:
					return fld.GetLocalizedString(PrintField.LSFieldType.Calcium) + " " + pd.GetFormattedProductField(category, button, "calcium");

				case PrintField.SVFieldType.FMFmt7Iron:
					return fld.GetLocalizedString(PrintField.LSFieldType.Iron) + " " + pd.GetFormattedProductField(category, button, "iron");

				default:
					return string.Empty;
			}
		}



		/// <summary>
		/// Falls back to the category's use_thru_default when the product's use_thru is null or
		/// empty.
		/// </summary>
		private string GetFMUseThru(int category, int button) {
			string use_thru = pd.GetProductField(category, button, "use_thru");

			// Use default value?
			if (string.IsNullOrEmpty(use_thru)) {
				use_thru = pd.GetCategoryField(category, "use_thru_default");
			}

			return use_thru;
		}



		/// <summary>
		/// Falls back to the primary-language button name, whatever the operator language, when
		/// desc1 is null or empty.
		/// </summary>
		private string GetFMDesc1(int category, int button) {
			string desc1 = pd.GetProductField(category, button, "desc1");

			// Use default value?
			if (string.IsNullOrEmpty(desc1)) {
				desc1 = pd.GetProductField(category, button, "lang1_btn_name");
			}

			return desc1;
		}
		#endregion



		/// <summary>
		/// True only on dual-printer hardware where every category uses the same format and the
		/// same printer. The quantity dialog then lets the operator choose the printer, and
		/// GetCategorysPrinter uses that choice instead of printer_id.
		/// </summary>
		private static bool UserSelectsPrinter() {
			if (PrinterCount == PrinterType.DualPrinter && AllCategoriesMapToSameFormat() && AllCategoriesMapToSamePrinter()) {
				return true;
			}

			return false;
		}



		/// <summary>
		/// Compares categories 1 to CategoryCount − 1 with category 0 and stops at the first
		/// difference; with a single category it returns true.
		/// </summary>
		private static bool AllCategoriesMapToSameFormat() {
			// check the validity in ascending order, stopping at the first problem found

			int format_number = pd.GetCategoryFieldInt(0, "format_number");

			// check each category
			for (int i = 1; i < CustomConfig.CategoryCount; i++) {
				// check the format_number read from proddata
				if (pd.GetCategoryFieldInt(i, "format_number") != format_number) {
					return false;
				}
			}

			// no problems found
			return true;
		}



		/// <summary>
		/// Same check as AllCategoriesMapToSameFormat, applied to printer_id.
		/// </summary>
		private static bool AllCategoriesMapToSamePrinter() {
			// check the validity in ascending order, stopping at the first problem found

			int printer_id = pd.GetCategoryFieldInt(0, "printer_id");

			// check each category
			for (int i = 1; i < CustomConfig.CategoryCount; i++) {
				// check the printer_id read from proddata
				if (pd.GetCategoryFieldInt(i, "printer_id") != printer_id) {
					return false;
				}
			}

			// no problems found
			return true;
		}

	}
}
