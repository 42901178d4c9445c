/*
 * Builds and runs an operator tools menu for a fixed 800 by 480 borderless screen. The constructor
 * styles each button and sets its caption for the operator language chosen in FormMain. The Load
 * handler then hides buttons that do not apply and re-centers the two rows that remain: the second
 * feed button on a single printer, batch printing with no batches, timers when none are set up,
 * and logout when employee login is off. Activated re-checks only the timers button each time the
 * form is re-entered. Most click handlers open a modal form, dispose it, and for some outcomes
 * close this menu.
 */
using System.IO;
using System;
using System.Drawing;
using System.Windows.Forms;
using Resco.UIElements;
using Resco.UIElements.Controls;

using Resco.Controls.MessageBox;



namespace LandeLio
{
    public partial class FormPrintModeTools : Form
    {
        public String FolderDescription { get; set; }
        public String FolderDescription2 { get; set; }

        /// <summary>
        /// Field names looked up per product by DisplayViewTimers; a product counts as timed when
        /// its mode field is "T" in any letter case and its timer field is above zero.
        /// </summary>
        const string PDFN_ButtonMode = "button_mode";
        const string PDFN_Timer1Exp = "timer1_exp";

        //USB drive letter designations
        const string usbFolder = @"\USB Storage";

        //Memory Storage
        const string sdCardFolder = @"\Storage Card";

        /// <summary>
        /// Set once in the constructor and used by every caption lookup there, while the click
        /// handlers call LS.Get without a selector.
        /// </summary>
        LS.Selector langSelect;

        public FormPrintModeTools()
        {
            InitializeComponent();

            // Any language setting other than Primary falls back to the alternate strings.
            if (FormMain.OperatorLanguage == FormMain.OpLang.Primary)
                langSelect = LS.Selector.Primary;
            else
                langSelect = LS.Selector.Alternate;

            uiElementPanelControl1.BackColor = FMStyle.UserBackColor;
            uiElementPanelControl1.AllowedScrollDirection = ScrollDirection.None;
            // Styling is applied to all eleven buttons before their captions are replaced below.
            FMStyle.Init(uiButtonQuickTips);
            FMStyle.Init(uiButtonVideoTips);
            FMStyle.Init(uiButtonUseFirst);
            FMStyle.Init(uiButtonFeed1);
            FMStyle.Init(uiButtonFeed2);
            FMStyle.Init(uiButtonPrintBatch);
            FMStyle.Init(uiButtonViewTimers);
            FMStyle.Init(uiButtonEmployeeLogout);
            FMStyle.Init(uiButtonAdmin);
            FMStyle.Init(uiButtonReturn);
            FMStyle.Init(uiButtonDocumentViewer);
        
            uiButtonQuickTips.Text   = LS.Get(langSelect, LS.Str.QuickTips);
            // The Use First caption comes from the product data rather than the string table, from
            // the field matching the operator language.
            if (langSelect == LS.Selector.Primary)
                uiButtonUseFirst.Text = FormMain.pd.GetUseFirstField("lang1_btn_name");
            else
                uiButtonUseFirst.Text = FormMain.pd.GetUseFirstField("lang2_btn_name");
            uiButtonFeed1.Text       = LS.Get(langSelect, LS.Str.Feed);
            // Both feed buttons get the same caption; they differ only in the printer number their
            // click handlers pass.
            uiButtonFeed2.Text       = LS.Get(langSelect, LS.Str.Feed);
            uiButtonPrintBatch.Text  = LS.Get(langSelect, LS.Str.PrintBatch);
            uiButtonViewTimers.Text  = LS.Get(langSelect, LS.Str.ViewTimers);
            uiButtonEmployeeLogout.Text = LS.Get(langSelect, LS.Str.EmployeeLogout);
            uiButtonAdmin.Text       = LS.Get(langSelect, LS.Str.Admin);
            uiButtonReturn.Text      = LS.Get(langSelect, LS.Str.Return);
            uiButtonVideoTips.Text = LS.Get(langSelect, LS.Str.VideoTips);
            uiButtonDocumentViewer.Text = LS.Get(langSelect, LS.Str.DocumentViewer);

            //support upto 5 categories
            uiButtonUseFirst.Visible = (FormMain.pd.CategoryCount > 5);
        }


        private void FormOptionMenu_Load(object sender, EventArgs e)
        {
            //
            // Top line
            //
            int count = 0;
            // count and pixelsWanted track the visible buttons of the middle row so it can be
            // centered; Feed1 is always counted.
            int pixelsWanted = 0;

            if (uiButtonUseFirst.Visible)
            {
                count++;
                pixelsWanted += uiButtonUseFirst.Width;
            }

            count++;
            pixelsWanted += uiButtonFeed1.Width;

            //
            // Added for feed test purposes
            //
            if (FormMain.PrinterCount == FormMain.PrinterType.SinglePrinter)
            {
                // With a single printer, Feed1 gets the resource image and Feed2 is hidden and
                // left out of the row width.
                uiButtonFeed1.Image = LandeLio.Properties.Resources.Feed_Button;
                uiButtonFeed2.Visible = false;
            }
            else
            {
                count++;
                pixelsWanted += uiButtonFeed2.Width;
            }

            if (Batches.Count == 0)
                uiButtonPrintBatch.Visible = false;
            else
            {
                count++;
                pixelsWanted += uiButtonPrintBatch.Width;
            }

            // The timers button shows when any product is set up as a timer or timers already
            // exist; Activated later decides whether it is enabled.
            if (DisplayViewTimers() || Timers.Count > 0)
            {
                count++;
                pixelsWanted += uiButtonViewTimers.Width;
            }
            else
                uiButtonViewTimers.Visible = false;


            //
            // Show 2nd line
            //
            int spaces = (800 - (pixelsWanted + 30 * (count - 1))) / 2;
            // The left margin centers the row: the button widths plus 30-pixel gaps between them
            // are subtracted from 800 and the result is halved. With Feed1, Feed2 and Print Batch
            // at the designer's 100-pixel widths, 300 + 60 = 360 and (800 - 360) / 2 = 220,
            // placing them at 220, 350 and 480.
            Point pos = new Point(spaces, 145);
            // Each visible button is placed at pos, then pos advances by its width plus the gap,
            // in the same order the widths were summed, so hidden buttons leave no hole.
            if (uiButtonUseFirst.Visible)
            {
                uiButtonUseFirst.Location = pos;
                pos.X += uiButtonUseFirst.Width + 30;
            }

            uiButtonFeed1.Location = pos;
            pos.X += uiButtonFeed1.Size.Width + 30;

            if (uiButtonFeed2.Visible)
            {
                uiButtonFeed2.Location = pos;
                pos.X += uiButtonFeed2.Width + 30;
            }

            if (uiButtonPrintBatch.Visible)
            {
                uiButtonPrintBatch.Location = pos;
                pos.X += uiButtonPrintBatch.Width + 30;
            }

            // The last button in the row needs no gap after it.
            if (uiButtonViewTimers.Visible)
                uiButtonViewTimers.Location = pos;

            //
            // Calculate space for 3rd line buttons
            //
            count = 0;
            // The bottom row is centered the same way at y = 255; Admin is always counted.
            pixelsWanted = 0;

            //
            // By default EmployeeLogin is false!
            //

            if (UserSettings.EmployeeLogin == UserSettings.LoginType.None)
                uiButtonEmployeeLogout.Visible = false;
            else
            {
                count++;
                pixelsWanted += uiButtonEmployeeLogout.Width;
            }

            count++;
            pixelsWanted += uiButtonAdmin.Width;

            //
            // Show 3rd line
            //
            spaces = (800 - (pixelsWanted + 30 * (count - 1))) / 2;
            // With Employee Logout and Admin both visible, 200 + 30 = 230 and (800 - 230) / 2 =
            // 285; with Admin alone the margin is (800 - 100) / 2 = 350.
            pos = new Point(spaces, 255);

            if (uiButtonEmployeeLogout.Visible)
            {
                uiButtonEmployeeLogout.Location = pos;
                pos.X += uiButtonEmployeeLogout.Size.Width + 30;
            }

            uiButtonAdmin.Location = pos;
        }


		//
		// Required if the Timer1Exp field value changed as the result of
		// a transaction just performed.
		// 
		private void FormPrintModeTools_Activated(object sender, EventArgs e)
		{
			// Runs each time the form regains focus, so the button is disabled when no timers
			// exist, even if Load made it visible because of the product setup.
			uiButtonViewTimers.Enabled = (Timers.Count > 0);
		}


		private void uiButtonQuickTips_Click(object sender, UIMouseEventArgs e)
		{
			FormQuickTips formQuickTips = new FormQuickTips();
			formQuickTips.ShowDialog();
			// The flag is read before Dispose; when the tips form asks to go home, this menu
			// closes too.
			bool goHome = formQuickTips.GoHome;
			formQuickTips.Dispose();

			if (goHome)
				Close();
		}


		private void uiButtonUseFirst_Click(object sender, UIMouseEventArgs e)
		{
			Print.UseFirst();
		}


		private void uiButtonFeed1_Click(object sender, UIMouseEventArgs e)
		{
			FormPrint formPrint = new FormPrint();
			// Feed1 passes printer 1 and Feed2 passes printer 2; both otherwise open the same feed
			// dialog.
			formPrint.Printer = 1;
			formPrint.PrintOperation = FormPrint.Operation.Feed;
			formPrint.ShowDialog();
			formPrint.Dispose();
		}


		private void uiButtonFeed2_Click(object sender, UIMouseEventArgs e)
		{
			FormPrint formPrint = new FormPrint();
			formPrint.Printer = 2;
			formPrint.PrintOperation = FormPrint.Operation.Feed;
			formPrint.ShowDialog();
			formPrint.Dispose();
		}


		private void uiButtonPrintBatch_Click(object sender, UIMouseEventArgs e)
		{
			FormBatchSelect formBatchSelect = new FormBatchSelect();
			formBatchSelect.Header = LS.Get(LS.Str.PrintBatch);
			formBatchSelect.FMBackground = FMStyle.FMBackground.Operator;
			formBatchSelect.ShowDialog();

			// The result and batch name are copied out before the dialog is disposed; only an OK
			// result creates a PrintBatch with that name.
			bool batchSelected = (formBatchSelect.FMDialogResult == FMDialogResult.OK);
			String batchName = formBatchSelect.BatchName;

			formBatchSelect.Dispose();

			if (batchSelected)
				new PrintBatch(batchName);
		}


		private void uiButtonViewTimers_Click(object sender, UIMouseEventArgs e)
		{
			// Shows the timers form held by FormMain without waiting for it, so the same instance
			// is reused on every click.
			FormMain.formViewTimers.Show();
		}


		private void uiButtonEmployeeLogout_Click(object sender, UIMouseEventArgs e)
		{
			// Tells the main form which mode to enter once this menu closes.
			FormMain.ModeUponReturn(FormMain.MainFormMode.EmployeeLogout);
			Close();
		}


		private void uiButtonAdmin_Click(object sender, UIMouseEventArgs e)
		{
			// Opens a password keyboard capped at 20 characters after the password file check; a
			// Cancel result disposes it and leaves this menu open.
			AdminPassword.ValidatePasswordFile();
			FormKeyboard formKeyboard = new FormKeyboard();
			formKeyboard.MaxLen = 20;
			formKeyboard.Header = LS.Get(LS.Str.AdminLogin);
			formKeyboard.IsPasswordForm = true;
			formKeyboard.ShowPassword = UserSettings.ShowAdminPassword;
			formKeyboard.Layout = LS.DetermineKeyboardLayout(true);
			formKeyboard.ShowDialog();

			if (formKeyboard.DialogResult == DialogResult.Cancel)
			{
				formKeyboard.Dispose();
				return;
			}

			String inputString = formKeyboard.Value;

			// Any non-cancel result saves the show-password choice, whether or not the entered
			// password is accepted below.
			UserSettings.ShowAdminPassword = formKeyboard.ShowPassword;
			UserSettings.WriteChanges();
			formKeyboard.Dispose();

			//This is a little goofy, but it allows us to check for both reg
			//admins, or a service tech with a backdoor password 
			//using one form's InitializeComponent(), as opposed
			//to two almost identical forms passing off to each other manually
			if (AdminPassword.IsValid(inputString) || AdminPassword.IsServiceBackdoor(inputString))
			{
				// Either accepted password opens the admin tools; the menu panel is hidden while
				// they run and this form closes when they return. An input that matches none of
				// the checks does nothing, and the menu stays open.
				FormAdminTools formAdminTools = new FormAdminTools();
				uiElementPanelControl1.Visible = false;
				formAdminTools.ShowDialog();
				formAdminTools.Dispose();
				Close();
			}
			else if (inputString == "<SERVICE_TOOLS_PASSWORD>")
			{
				// The service tools path is taken only for the one fixed input compared here and
				// behaves like the admin path.
				FormServiceTools formServiceTools = new FormServiceTools();
				uiElementPanelControl1.Visible = false;
				formServiceTools.ShowDialog();
				formServiceTools.Dispose();
				Close();
			}
		}


		private void uiButtonReturn_Click(object sender, UIMouseEventArgs e)
		{
			Close();
		}


		private Boolean DisplayViewTimers()
		{
			// Scans every index pair up to CategoryCount by ButtonsPerCategory, outer index passed
			// first, and stops at the first timed product; returns false when either count is
			// zero.
			for (int button = 0; button < FormMain.pd.CategoryCount; button++)
			{
				for (int category = 0; category < FormMain.pd.ButtonsPerCategory; category++)
				{
					if (String.Equals(FormMain.pd.GetProductField(button, category, PDFN_ButtonMode), "T", StringComparison.OrdinalIgnoreCase) &&
						FormMain.pd.GetProductFieldInt(button, category, PDFN_Timer1Exp) > 0)
					{
						return (true);
					}
				}
			}

			return (false);
		}

		private void uiButtonVideoTips_Click(object sender, UIMouseEventArgs e)
		{
			string USBFolderFinder;

			//normal mode
			USBFolderFinder = sdCardFolder;

			// The viewer looks only in the storage card folder; if that folder is missing, an
			// error box is shown and no viewer opens.
			if (Directory.Exists(USBFolderFinder) == false)
			{
				string message = LS.Get(LS.Str.SDCARDNotFound);
				MessageBoxEx.Show(message, LS.Get(LS.Str.Error));
			}

			else
			{
				FormFileViewer formFileViewer = new FormFileViewer();
				formFileViewer.Header = LS.Get(LS.Str.VideoPlayer);
				// This handler and the document viewer handler differ only in the header and
				// VideoSelected; both pass DeleteFiles as false.
				formFileViewer.VideoSelected = true;
				formFileViewer.DeleteFiles = false;
				formFileViewer.ShowDialog();
				formFileViewer.Dispose();
			}

		}

		private void uiButtonDocumentViewer_Click(object sender, UIMouseEventArgs e)
		{
			string USBFolderFinder;

			//normal mode
			USBFolderFinder = sdCardFolder;

			// Same storage card check as the video button, with the same error message when the
			// folder is absent.
			if (Directory.Exists(USBFolderFinder) == false)
			{
				string message = LS.Get(LS.Str.SDCARDNotFound);
				MessageBoxEx.Show(message, LS.Get(LS.Str.Error));
			}

			else
			{
				FormFileViewer formFileViewer = new FormFileViewer();
				formFileViewer.Header = LS.Get(LS.Str.FileViewer);
				formFileViewer.VideoSelected = false ;
				formFileViewer.DeleteFiles = false;
				formFileViewer.ShowDialog();
				formFileViewer.Dispose();
			}
		}
    }
}
