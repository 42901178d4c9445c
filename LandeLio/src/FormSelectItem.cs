/*
 * Shows a full-screen product picker: a column of category buttons, a tab panel holding a 4x4 grid
 * of product buttons on each tab, a language toggle, an option-menu button, and a clock and status
 * line. Load builds the tabs and grid once; LoadControls then fills labels, colours and enabled
 * states from FormMain.pd for the current category, tab group and language. Category clicks,
 * language toggles and activation reuse the same refresh chain: UpdateTabs, then
 * LoadButtonDescriptions, with each product button's text loaded before its enabled state is
 * decided. Picking a product closes the form with OK and the Button, Tab and Category properties
 * set, while the option-menu button closes it with Cancel.
 */
namespace LandeLio
{
    using NetAPI;
    using Resco.Drawing;
    using Resco.UIElements;
    using Resco.UIElements.Controls;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Resources;
    using System.Windows.Forms;

    public class FormSelectItem : Form
    {
        /// <summary>
        /// Grid geometry in pixels: one product cell is 125 wide plus a 25 gap (a 150 pitch) and 68
        /// high plus a 25 gap (a 93 pitch). There are 16 cells per tab and at most 6 tabs, so 96
        /// buttons make up one tab set.
        /// </summary>
        private const int first_button_y = 25;
        private const int button_width = 125;
        private const int button_height = 68;
        private const int buttons_per_col = 4;
        private const int buttons_per_row = 4;
        private const int buttons_per_tab = 0x10;
        private const int button_vert_gap = 0x19;
        private const int button_horz_gap = 0x19;
        private const int tab_count = 6;
        private const int tabPageWidth = 0x271;
        private const int tabPageHeight = 0x18d;
        private IContainer components;
        private UITabPanel uiTabPanel1;
        private UIElementPanelControl uiElementPanelControl1;
        private UIButton uiButtonLang;
        private UIButton uiButtonOptionMenu;
        private UIButton uiButtonCategory1;
        private UIButton uiButtonCategory2;
        private UIButton uiButtonCategory3;
        private UIButton uiButtonCategory4;
        private UIButton uiButtonCategory5;
        private UILabel uiLabelTime;
        private UILabel uiLabelStatus;
        private System.Windows.Forms.Timer timer1;
        private UIButton uiButtonCategory6;
        private FMStyle.FMBackground fmBackground;
        private bool disableEmptyButtons;
        private bool disableTimedButtons;
        private FMDialogResult fmDialogResult;
        private int button;
        private int tab;
        /// <summary>
        /// This is static, so the language chosen persists across instances; every new form resets
        /// it to Primary.
        /// </summary>
        public static OpLang OperatorLanguage;
        private int category;
        /// <summary>
        /// The tab set shown: 0 is set A (absolute buttons 0-95) and 1 is set B (absolute buttons
        /// 96-191).
        /// </summary>
        private int tabGroup;
        private string timeDateFormat;
        private string statusText = "";
        private int first_button_x = 25;
        /// <summary>
        /// The number of tabs holding at least one named product, indexed by category number. It is
        /// filled by DetermineTabsNeeded.
        /// </summary>
        private List<int> tabsNeeded = new List<int>();

        /// <summary>
        /// Builds the static controls, then replaces the designer's string tags on the category
        /// buttons with ints. CategoryClick unboxes Tag with (int), which would throw on a string
        /// tag.
        /// </summary>
        public FormSelectItem()
        {
            this.InitializeComponent();
            this.category = 0;
            this.tab = 0;
            OperatorLanguage = OpLang.Primary;
            FMStyle.Init(this.uiButtonOptionMenu);
            FMStyle.Init(this.uiButtonLang);
            FMStyle.Init(this.uiButtonCategory1);
            FMStyle.Init(this.uiButtonCategory2);
            FMStyle.Init(this.uiButtonCategory3);
            FMStyle.Init(this.uiButtonCategory4);
            FMStyle.Init(this.uiButtonCategory5);
            FMStyle.Init(this.uiButtonCategory6);
            this.uiButtonCategory1.Tag = 10;
            this.uiButtonCategory2.Tag = 11;
            this.uiButtonCategory3.Tag = 12;
            this.uiButtonCategory4.Tag = 13;
            this.uiButtonCategory5.Tag = 14;
            this.uiButtonCategory6.Tag = 15;
            this.uiTabPanel1.Toolbar.Height = 40;
        }

        /// <summary>
        /// Adds tabCount pages labelled "1".."N". UpdateTabs later replaces these captions with the
        /// server tab names.
        /// </summary>
        private void AddTabPages(int tabCount)
        {
            for (int tabNum = 0; tabNum < tabCount; tabNum++)
            {
                UITabPage newTabPage = new UITabPage();
                newTabPage.Name = $"uiTabPage{tabNum + 1}";
                newTabPage.Text = $"{tabNum+1}";
                this.uiTabPanel1.TabPages.Add(newTabPage);
      
            }
        }

        /// <summary>
        /// Scales a luminance value and clamps it to 0..1. For example, 0.8 with a factor of 1.5
        /// gives 1.2, which is clamped to 1.0, and a negative product becomes 0.0.
        /// </summary>
        private double calcLum(double baseLum, double scalingFactor)
        {
            double lum = baseLum * scalingFactor;
            if (lum > 1.0)
            {
                lum = 1.0;
            }
            else if (lum < 0.0)
            {
                lum = 0.0;
            }
            return lum;
        }

        /// <summary>
        /// Converts the pressed button's tag to an absolute button number within the category. For
        /// example, tag 117 on tab set B gives 17 + 96 = 113. The selected tab is recorded so the
        /// caller can reopen on the same page.
        /// </summary>
        private void ButtonClick(object sender, UIMouseEventArgs e)
        {
            UIButton btn = (UIButton) sender;
            this.button = (int)btn.Tag - 100;
            this.button += this.tabGroup * 0x60;    // 96 * tabGroup, as each tab set (A or B) has 96 buttons.
            this.tab = this.uiTabPanel1.SelectedIndex;
            this.fmDialogResult = FMDialogResult.OK;
            base.Close();
        }

        /// <summary>
        /// Category tags run from 10 to 15, so subtracting 10 gives a category index of 0-5.
        /// </summary>
        private void CategoryClick(object sender, UIMouseEventArgs e)
        {
            UIButton btn = (UIButton) sender;
            int selected_category = (int)btn.Tag-10;

            int tabCount = FormMain.pd.ButtonsPerCategory / buttons_per_tab;        // tab sets A and B

            // Choosing a new category always resets to tab set A and tab 1. Pressing the current
            // category again only changes the set when the category uses more than the 6 visible
            // tabs.
            if (this.category != selected_category)
            {
                this.category = selected_category;      // switch to new category
                this.tabGroup = 0;                      // default to A tab set
                UpdateTabs();
                LoadButtonDescriptions();
                this.uiTabPanel1.SelectedIndex = 0;     // select tab 1
            }
            else
            {
                // User pressed the same category button. Cycle tab set.
                if (tabsNeeded[category] > 6)
                {
                    // This is a ceiling division into groups of 6. For example, 8 tabs needed
                    // gives 13/6 = 2 sets, so tabGroup cycles 0, 1, 0.
                    int numTabSetsNeeded = (tabsNeeded[category] + 5) / 6;
                    this.tabGroup = (this.tabGroup + 1) % numTabSetsNeeded;
                    UpdateTabs();
                    LoadButtonDescriptions();
                }
                this.uiTabPanel1.SelectedIndex = 0;     // select tab 1
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Scans each category's product names in the current language and records the 1-based tab
        /// of the last non-empty one. For example, if the last named button is 37, the result is
        /// 37/16 + 1 = 3. A category with no names records 0.
        /// </summary>
        private void DetermineTabsNeeded()
        {
            tabsNeeded.Clear();

            string colName;
            if (OperatorLanguage == OpLang.Primary)
                colName = "lang1_btn_name";
            else
                colName = "lang2_btn_name";

            for (int catNum = 0; catNum < FormMain.pd.CategoryCount; catNum++)
            {
                int highestTabUsed = 0;
                for (int buttonNum = 0; buttonNum < FormMain.pd.ButtonsPerCategory; buttonNum++)
                {
                    string s = FormMain.pd.GetProductField(catNum, buttonNum, colName);
                    if (s.Length > 0)
                        highestTabUsed = buttonNum / 16 + 1;
                }
                tabsNeeded.Add(highestTabUsed);
            }
        }

        /// <summary>
        /// Restarts the clock each time the form comes to the front and reapplies the
        /// language-button setting, which may have changed while the form was hidden.
        /// </summary>
        private void FormSelectItem_Activated(object sender, EventArgs e)
        {
            UpdateLanguageToggleButton();
            this.timeDateFormat = UserSettings.DateTimeFormatString(UserSettings.TFSMode.WithSeconds);
            this.uiLabelTime.Text = Seltara.TimeAPI.Now.ToString(this.timeDateFormat);
            this.timer1.Enabled = true;
            this.uiElementPanelControl1.Refresh();
        }

        /// <summary>
        /// Stops the clock while the form is inactive and clears its text, so no stale time shows
        /// on the next activation.
        /// </summary>
        private void FormSelectItem_Deactivate(object sender, EventArgs e)
        {
            this.timer1.Enabled = false;
            this.uiLabelTime.Text = "";
        }

        /// <summary>
        /// One-time setup. It creates the tab pages and every product button with placeholder text,
        /// and LoadControls then overwrites that text with real data.
        /// </summary>
        private void FormSelectItem_Load(object sender, EventArgs e)
        {
            FMStyle.Init(this.uiElementPanelControl1, this.fmBackground);
            this.uiLabelStatus.Text = this.statusText;
            
            int tabCount = CustomConfig.ButtonsPerCategory / buttons_per_tab;        // tab sets A and B
            // The number of tab pages is capped at 6. For example, 128 buttons per category gives
            // 8, which is reduced to 6.
            if (tabCount > tab_count) tabCount = tab_count;    // Resco doesn't scroll tabs "next pressed" if there are more than 6,
            AddTabPages(tabCount);

            // Create up to 96 buttons, placed across in up to 6 tabs.
            for (int buttonIdx = 0; buttonIdx < (tabCount * buttons_per_tab); buttonIdx++)
            {
                // We are going to put 16 buttons on each tab page in a 4x4 grid.
                int tabIdx = buttonIdx / buttons_per_tab;
                // Buttons fill the grid column by column. buttonIdx 5 lands in column 5/4 = 1 and
                // row 5%4 = 1, which is x = 25 + 150 = 175 and y = 25 + 93 = 118. buttonIdx 21
                // lands at the same spot on the second tab.
                UITabPage tabPage = this.uiTabPanel1.TabPages[tabIdx];

                int buttonXIndex = buttonIdx % buttons_per_tab;
                int buttonX = first_button_x + (button_width + button_horz_gap) * ((buttonXIndex / buttons_per_row) % buttons_per_row);    // step rightwards in 4 steps, then back to leftmost
                int buttonY = first_button_y + (button_height + button_vert_gap) * (buttonIdx % buttons_per_col);      // step down in 4 steps, back to top
                UIButton newButton = new UIButton();   // A new UIButton object, called newButton
                newButton.Location = new Point(buttonX, buttonY);   // where the button will be placed in its parent container
                newButton.BackgroundGradient = new GradientColor(Color.White, Color.White, Color.White, Color.Gainsboro, 50, 50, FillDirection.TopToBottom);
                 newButton.BorderColor = Color.DimGray;
                newButton.BorderThickness = 2;
                newButton.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, buttonX, buttonY, 0, 0, button_width, button_height);
                newButton.Name = string.Format("uiButton{0}", 100 + buttonIdx);
                newButton.RoundedCornerRadius = 5;
                newButton.Text = string.Format("uiButton{0}", 100 + buttonIdx);
                newButton.Size = new Size(button_width, button_height);
                newButton.Font = new Font("Tahoma", 12F, FontStyle.Regular);
                // The tag holds 100 + grid index, and ButtonClick and LoadButtonDescriptions
                // subtract 100 to recover the button number. The tag is stored as an int so the
                // (int) unbox succeeds.
                newButton.Tag = (100 + buttonIdx);
                newButton.PressedBackground.Gradient = new GradientColor(Color.Silver, Color.Gray, Color.Gray, Color.FromArgb(64, 64, 64), 50, 50, FillDirection.TopToBottom);
                newButton.PressedText.ForeColor = Color.White;
                newButton.IsFocusable = false;
                newButton.Padding = new Thickness(3, 0, 3, 0);
                newButton.Click += new UIMouseEventHandler(this.ButtonClick);

                tabPage.Children.Add(newButton);   // Add the button to a control the user will see.
            }

            // Every load starts on the first category and tab set A. The Tab value supplied by the
            // caller is kept and applied to the tab panel.
            this.category = 0;
            this.tabGroup = 0;

            this.uiTabPanel1.SelectedIndex = this.tab;
            this.LoadControls();
        }

        /// <summary>
        /// The background is used only by FormSelectItem_Load, so it must be set before the form is
        /// shown.
        /// </summary>
        public FMStyle.FMBackground FMBackground
        {
            set
            {
                this.fmBackground = value;
            }
        }

        /// <summary>
        /// Creates the fixed controls, lays them out on an 800x480 borderless form, and wires the
        /// click, timer and form lifecycle events. The timer ticks every 1000 ms.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(FormSelectItem));
            this.uiTabPanel1 = new UITabPanel();
            this.uiElementPanelControl1 = new UIElementPanelControl();
            this.uiButtonLang = new UIButton();
            this.uiButtonOptionMenu = new UIButton();
            this.uiButtonCategory1 = new UIButton();
            this.uiButtonCategory2 = new UIButton();
            this.uiButtonCategory3 = new UIButton();
            this.uiButtonCategory4 = new UIButton();
            this.uiButtonCategory5 = new UIButton();
            this.uiLabelTime = new UILabel();
            this.uiLabelStatus = new UILabel();
            this.timer1 = new System.Windows.Forms.Timer();
            this.uiButtonCategory6 = new UIButton();
            this.uiElementPanelControl1.SuspendElementLayout();
            base.SuspendLayout();
            this.uiTabPanel1.BorderColor = Color.DimGray;
            this.uiTabPanel1.BorderThickness = 2;
            this.uiTabPanel1.Font = new Font("Tahoma", 9F, FontStyle.Regular);
            this.uiTabPanel1.ForeColor = Color.Black;
            this.uiTabPanel1.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 0x13, 0x16, 0, 0, 0x26d, 0x1b4);
            this.uiTabPanel1.Name = "uiTabPanel1";
            this.uiTabPanel1.TabPagesMode = UITabPanelMode.ScrollableToolbar;
            this.uiTabPanel1.Toolbar.BackgroundGradient = new GradientColor(Color.FromArgb(0x87, 0x87, 0x87), Color.FromArgb(0x39, 0x39, 0x39), Color.FromArgb(0x18, 0x18, 0x18), Color.FromArgb(0x4a, 0x4d, 0x4e), 50, 50, FillDirection.TopToBottom);
            this.uiTabPanel1.Toolbar.BorderColor = Color.DimGray;
            this.uiTabPanel1.Toolbar.Font = new Font("Tahoma", 12F, FontStyle.Regular);
            this.uiTabPanel1.Toolbar.ItemTemplate.PressedBackground.Gradient = new GradientColor(Color.White, Color.LightGray, Color.Silver, Color.LightGray, 50, 50, FillDirection.TopToBottom);
            this.uiTabPanel1.Toolbar.ItemTemplate.PressedText.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            this.uiTabPanel1.Toolbar.ItemTemplate.PressedText.ForeColor = Color.Black;
            this.uiTabPanel1.Toolbar.SeparatorThickness = 2;
            this.uiTabPanel1.Toolbar.Click += new UIMouseEventHandler(this.uiTabPanel1_Toolbar_Click);
            this.uiElementPanelControl1.BackColor = Color.Gainsboro;
            this.uiElementPanelControl1.BorderColor = Color.Transparent;
            this.uiElementPanelControl1.Children.Add(this.uiTabPanel1);
            this.uiElementPanelControl1.Children.Add(this.uiButtonLang);
            this.uiElementPanelControl1.Children.Add(this.uiButtonOptionMenu);
            this.uiElementPanelControl1.Children.Add(this.uiButtonCategory1);
            this.uiElementPanelControl1.Children.Add(this.uiButtonCategory2);
            this.uiElementPanelControl1.Children.Add(this.uiButtonCategory3);
            this.uiElementPanelControl1.Children.Add(this.uiButtonCategory4);
            this.uiElementPanelControl1.Children.Add(this.uiButtonCategory5);
            this.uiElementPanelControl1.Children.Add(this.uiLabelTime);
            this.uiElementPanelControl1.Children.Add(this.uiLabelStatus);
            this.uiElementPanelControl1.Children.Add(this.uiButtonCategory6);
            this.uiElementPanelControl1.Dock = DockStyle.Fill;
            this.uiElementPanelControl1.Name = "uiElementPanelControl1";
            this.uiElementPanelControl1.Size = new Size(800, 480);
            ((UILabel)this.uiButtonLang).Image = (Image) manager.GetObject("uiButtonLang.Image");
            ((UILabel)this.uiButtonLang).ImageTransparentColor = Color.Fuchsia;
            this.uiButtonLang.IsFocusable = false;
            this.uiButtonLang.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 0x2d6, 0x16, 0, 0, 0x37, 0x2d);
            this.uiButtonLang.Name = "uiButtonLang";
            this.uiButtonLang.PressedImage.Image = (Image) manager.GetObject("uiButtonLang.PressedImage.Image");
            this.uiButtonLang.TabIndex = 1;
            this.uiButtonLang.Click += new UIMouseEventHandler(this.uiButtonLang_Click);
            this.uiButtonOptionMenu.Font = new Font("Tahoma", 10F, FontStyle.Regular);
            ((UILabel)this.uiButtonOptionMenu).Image = (Image) manager.GetObject("uiButtonOptionMenu.Image");
            ((UILabel)this.uiButtonOptionMenu).ImageTransparentColor = Color.Fuchsia;
            this.uiButtonOptionMenu.IsFocusable = false;
            this.uiButtonOptionMenu.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 0x290, 0x16, 0, 0, 0x37, 0x2d);
            this.uiButtonOptionMenu.Name = "uiButtonOptionMenu";
            this.uiButtonOptionMenu.TabIndex = 2;
            this.uiButtonOptionMenu.Click += new UIMouseEventHandler(this.uiButtonOptionMenu_Click);
            this.uiButtonCategory1.Font = new Font("Tahoma", 12F, FontStyle.Regular);
            this.uiButtonCategory1.IsFocusable = false;
            this.uiButtonCategory1.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 0x290, 0x56, 0, 0, 0x7d, 0x2d);
            this.uiButtonCategory1.Name = "uiButtonCategory1";
            this.uiButtonCategory1.PressedBackground.Gradient = new GradientColor(Color.FromArgb(0xff, 0xff, 0xc0), Color.FromArgb(0xff, 0xff, 0x80), Color.FromArgb(0xff, 0xff, 0x80), Color.Yellow, 50, 50, FillDirection.TopToBottom);
            this.uiButtonCategory1.PressedText.ForeColor = Color.Black;
            this.uiButtonCategory1.TabIndex = 3;
            this.uiButtonCategory1.Tag = "10";
            this.uiButtonCategory1.Text = "Category 1";
            this.uiButtonCategory1.Click += new UIMouseEventHandler(this.CategoryClick);
            this.uiButtonCategory2.Font = new Font("Tahoma", 12F, FontStyle.Regular);
            this.uiButtonCategory2.IsFocusable = false;
            this.uiButtonCategory2.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 0x290, 0x98, 0, 0, 0x7d, 0x2d);
            this.uiButtonCategory2.Name = "uiButtonCategory2";
            this.uiButtonCategory2.PressedBackground.Gradient = new GradientColor(Color.FromArgb(0xff, 0xc0, 0xc0), Color.FromArgb(0xff, 0x80, 0x80), Color.FromArgb(0xff, 0x80, 0x80), Color.Red, 50, 50, FillDirection.TopToBottom);
            this.uiButtonCategory2.PressedText.ForeColor = Color.Black;
            this.uiButtonCategory2.TabIndex = 4;
            this.uiButtonCategory2.Tag = "11";
            this.uiButtonCategory2.Text = "Category 2";
            this.uiButtonCategory2.Click += new UIMouseEventHandler(this.CategoryClick);
            this.uiButtonCategory3.Font = new Font("Tahoma", 12F, FontStyle.Regular);
            this.uiButtonCategory3.IsFocusable = false;
            this.uiButtonCategory3.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 0x290, 0xd9, 0, 0, 0x7d, 0x2d);
            this.uiButtonCategory3.Name = "uiButtonCategory3";
            this.uiButtonCategory3.PressedBackground.Gradient = new GradientColor(Color.FromArgb(0xc0, 0xff, 0xc0), Color.FromArgb(0x80, 0xff, 0x80), Color.FromArgb(0x80, 0xff, 0x80), Color.FromArgb(0, 0xc0, 0), 50, 50, FillDirection.TopToBottom);
            this.uiButtonCategory3.PressedText.ForeColor = ((Color) SystemColors.ControlText);
            this.uiButtonCategory3.TabIndex = 5;
            this.uiButtonCategory3.Tag = "12";
            this.uiButtonCategory3.Text = "Category 3";
            this.uiButtonCategory3.Click += new UIMouseEventHandler(this.CategoryClick);
            this.uiButtonCategory4.Font = new Font("Tahoma", 12F, FontStyle.Regular);
            this.uiButtonCategory4.IsFocusable = false;
            this.uiButtonCategory4.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 0x290, 0x11b, 0, 0, 0x7d, 0x2d);
            this.uiButtonCategory4.Name = "uiButtonCategory4";
            this.uiButtonCategory4.PressedBackground.Gradient = new GradientColor(Color.FromArgb(0xc0, 0xff, 0xff), Color.FromArgb(0x80, 0xff, 0xff), Color.FromArgb(0x80, 0xff, 0xff), Color.Cyan, 50, 50, FillDirection.TopToBottom);
            this.uiButtonCategory4.PressedText.ForeColor = Color.Black;
            this.uiButtonCategory4.TabIndex = 6;
            this.uiButtonCategory4.Tag = "13";
            this.uiButtonCategory4.Text = "Category 4";
            this.uiButtonCategory4.Click += new UIMouseEventHandler(this.CategoryClick);
            this.uiButtonCategory5.Font = new Font("Tahoma", 12F, FontStyle.Regular);
            this.uiButtonCategory5.IsFocusable = false;
            this.uiButtonCategory5.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 0x290, 0x15c, 0, 0, 0x7d, 0x2d);
            this.uiButtonCategory5.Name = "uiButtonCategory5";
            this.uiButtonCategory5.PressedBackground.Gradient = new GradientColor(Color.NavajoWhite, Color.Orange, Color.Orange, Color.DarkOrange, 50, 50, FillDirection.TopToBottom);
            this.uiButtonCategory5.PressedText.ForeColor = Color.Black;
            this.uiButtonCategory5.TabIndex = 7;
            this.uiButtonCategory5.Tag = "14";
            this.uiButtonCategory5.Text = "Category 5";
            this.uiButtonCategory5.Click += new UIMouseEventHandler(this.CategoryClick);
            this.uiLabelTime.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            this.uiLabelTime.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 0x13, 460, 0, 0, 0x8e, 0x11);
            this.uiLabelTime.Name = "uiLabelTime";
            this.uiLabelTime.TabIndex = 9;
            this.uiLabelTime.Text = "12:00 AM   01/04/13";
            this.uiLabelStatus.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            this.uiLabelStatus.Layout = new ElementLayout(HAlignment.Right, VAlignment.Top, 0, 460, 160, 0, 0x2b, 0x11);
            this.uiLabelStatus.Name = "uiLabelStatus";
            this.uiLabelStatus.TabIndex = 10;
            this.uiLabelStatus.Text = "Status";
            this.timer1.Enabled = true;
            this.timer1.Interval = 0x3e8;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            this.uiButtonCategory6.Font = new Font("Tahoma", 12F, FontStyle.Regular);
            this.uiButtonCategory6.IsFocusable = false;
            this.uiButtonCategory6.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 0x290, 0x19d, 0, 0, 0x7d, 0x2d);
            this.uiButtonCategory6.Name = "uiButtonCategory6";
            this.uiButtonCategory6.PressedBackground.Gradient = new GradientColor(Color.NavajoWhite, Color.Orange, Color.Orange, Color.DarkOrange, 50, 50, FillDirection.TopToBottom);
            this.uiButtonCategory6.PressedText.ForeColor = Color.Black;
            this.uiButtonCategory6.TabIndex = 7;
            this.uiButtonCategory6.Tag = "14";
            this.uiButtonCategory6.Text = "Category 6";
            this.uiButtonCategory6.Click += new UIMouseEventHandler(this.CategoryClick);
            base.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            base.ClientSize = new Size(800, 480);
            base.ControlBox = false;
            base.Controls.Add(this.uiElementPanelControl1);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Name = "FormSelectItem";
            this.Text = "TelteRex";
            base.Deactivate += new EventHandler(this.FormSelectItem_Deactivate);
            base.Load += new EventHandler(this.FormSelectItem_Load);
            base.Activated += new EventHandler(this.FormSelectItem_Activated);
            this.uiElementPanelControl1.ResumeElementLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Gives the category buttons fixed colours by slot: yellow, red, green, cyan, orange and
        /// then grape. The same category-to-colour mapping appears in UpdateTabs, so the tab panel
        /// matches the selected category button.
        /// </summary>
        private void LoadAuxiliaryButtonColors()
        {
            FMColor fmColor = new FMColor(FMColor.FMC.Yellow);

            // custom category colors, by button number, from server. yellow = btn 1, red = btn 2, green = btn 3, cyan = btn 4... they are not customizable yet at that level.
            this.uiButtonCategory1.BackgroundGradient = fmColor.GetCategoryButtonGradient();
            this.uiButtonCategory1.PressedBackground.Gradient = fmColor.GetCategoryButtonPressedGradient();
            this.uiButtonCategory1.ForeColor = fmColor.GetCategoryButtonTextForeColor();
            this.uiButtonCategory1.PressedText.ForeColor = fmColor.GetCategoryButtonPressedTextForeColor();

            fmColor.NewColor(FMColor.FMC.Red);
            this.uiButtonCategory2.BackgroundGradient = fmColor.GetCategoryButtonGradient();
            this.uiButtonCategory2.PressedBackground.Gradient = fmColor.GetCategoryButtonPressedGradient();
            this.uiButtonCategory2.ForeColor = fmColor.GetCategoryButtonTextForeColor();
            this.uiButtonCategory2.PressedText.ForeColor = fmColor.GetCategoryButtonPressedTextForeColor();

            fmColor.NewColor(FMColor.FMC.Green);
            this.uiButtonCategory3.BackgroundGradient = fmColor.GetCategoryButtonGradient();
            this.uiButtonCategory3.PressedBackground.Gradient = fmColor.GetCategoryButtonPressedGradient();
            this.uiButtonCategory3.ForeColor = fmColor.GetCategoryButtonTextForeColor();
            this.uiButtonCategory3.PressedText.ForeColor = fmColor.GetCategoryButtonPressedTextForeColor();

            fmColor.NewColor(FMColor.FMC.Cyan);
            this.uiButtonCategory4.BackgroundGradient = fmColor.GetCategoryButtonGradient();
            this.uiButtonCategory4.PressedBackground.Gradient = fmColor.GetCategoryButtonPressedGradient();
            this.uiButtonCategory4.ForeColor = fmColor.GetCategoryButtonTextForeColor();
            this.uiButtonCategory4.PressedText.ForeColor = fmColor.GetCategoryButtonPressedTextForeColor();

            fmColor.NewColor(FMColor.FMC.Orange);
            this.uiButtonCategory5.BackgroundGradient = fmColor.GetCategoryButtonGradient();
            this.uiButtonCategory5.PressedBackground.Gradient = fmColor.GetCategoryButtonPressedGradient();
            this.uiButtonCategory5.ForeColor = fmColor.GetCategoryButtonTextForeColor();
            this.uiButtonCategory5.PressedText.ForeColor = fmColor.GetCategoryButtonPressedTextForeColor();

            fmColor.NewColor(FMColor.FMC.Grape);
            this.uiButtonCategory6.BackgroundGradient = fmColor.GetCategoryButtonGradient();
            this.uiButtonCategory6.PressedBackground.Gradient = fmColor.GetCategoryButtonPressedGradient();
            this.uiButtonCategory6.ForeColor = fmColor.GetCategoryButtonTextForeColor();
            this.uiButtonCategory6.PressedText.ForeColor = fmColor.GetCategoryButtonPressedTextForeColor();

        }
        /// <summary>
        /// Category captions come from the category field matching the current operator language.
        /// Slots 0-5 are always read, even when a button is later hidden by CategoryCount.
        /// </summary>
        private void LoadAuxiliaryButtonDescriptions()
        {
            // auxiliary button labels, from server
            if (OperatorLanguage == OpLang.Primary)
            {
                this.uiButtonCategory1.Text = FormMain.pd.GetCategoryField(0, "lang1_btn_name");
                this.uiButtonCategory2.Text = FormMain.pd.GetCategoryField(1, "lang1_btn_name");
                this.uiButtonCategory3.Text = FormMain.pd.GetCategoryField(2, "lang1_btn_name");
                this.uiButtonCategory4.Text = FormMain.pd.GetCategoryField(3, "lang1_btn_name");
                this.uiButtonCategory5.Text = FormMain.pd.GetCategoryField(4, "lang1_btn_name");
                this.uiButtonCategory6.Text = FormMain.pd.GetCategoryField(5, "lang1_btn_name");
            }
            else
            {
                this.uiButtonCategory1.Text = FormMain.pd.GetCategoryField(0, "lang2_btn_name");
                this.uiButtonCategory2.Text = FormMain.pd.GetCategoryField(1, "lang2_btn_name");
                this.uiButtonCategory3.Text = FormMain.pd.GetCategoryField(2, "lang2_btn_name");
                this.uiButtonCategory4.Text = FormMain.pd.GetCategoryField(3, "lang2_btn_name");
                this.uiButtonCategory5.Text = FormMain.pd.GetCategoryField(4, "lang2_btn_name");
                this.uiButtonCategory6.Text = FormMain.pd.GetCategoryField(5, "lang2_btn_name");
            }

        }

        /// <summary>
        /// Colours the tab panel to match the current category, then captions each tab page from
        /// "langN_tabM". M starts at 1 for set A or 7 for set B and rises by one per page. For
        /// example, on set B the third page reads "lang1_tab9". Any M past 12 shows the bare
        /// number.
        /// </summary>
        private void UpdateTabs()
        {
            // tab definitions, from server

            FMColor fmColor;
            switch (category)
            {
                case 0:
                    fmColor = new FMColor(FMColor.FMC.Yellow);
                    break;
                case 1:
                    fmColor = new FMColor(FMColor.FMC.Red);
                    break;
                case 2:
                    fmColor = new FMColor(FMColor.FMC.Green);
                    break;
                case 3:
                    fmColor = new FMColor(FMColor.FMC.Cyan);
                    break;
                case 4:
                    fmColor = new FMColor(FMColor.FMC.Orange);
                    break;
                default:
                    fmColor = new FMColor(FMColor.FMC.Grape);
                    break;
            }

            this.uiTabPanel1.BackgroundGradient = fmColor.GetTabPanelGradient();
            this.uiTabPanel1.Toolbar.ItemTemplate.PressedBackground.Gradient = fmColor.GetToolbarPressedGradient();
            this.uiTabPanel1.Toolbar.ItemTemplate.BackgroundGradient = fmColor.GetToolbarGradient();
    
            this.uiTabPanel1.Toolbar.ItemTemplate.ForeColor = fmColor.GetToolbarTextForeColor();
            this.uiTabPanel1.Toolbar.ItemTemplate.PressedText.ForeColor = fmColor.GetToolbarPressedTextForeColor();

            int tabNum;
            if (tabGroup == 0)
                tabNum = 1;          // Tab group A. Customer tab nums 1-6.
            else
                tabNum = 7;          // Tab group B. Customer tab nums 7-12.

            foreach (UITabPage tp in this.uiTabPanel1.TabPages)
            {
                switch (tabNum)
                {
                    case 1:
                        if (OperatorLanguage == OpLang.Primary)
                            tp.Text = FormMain.pd.GetCategoryField(category, "lang1_tab1");
                        else
                            tp.Text = FormMain.pd.GetCategoryField(category, "lang2_tab1");
                        break;

                    case 2:
                        if (OperatorLanguage == OpLang.Primary)
                            tp.Text = FormMain.pd.GetCategoryField(category, "lang1_tab2");
                        else
                            tp.Text = FormMain.pd.GetCategoryField(category, "lang2_tab2");
                        break;

                    case 3:
                        if (OperatorLanguage == OpLang.Primary)
                            tp.Text = FormMain.pd.GetCategoryField(category, "lang1_tab3");
                        else
                            tp.Text = FormMain.pd.GetCategoryField(category, "lang2_tab3");
                        break;

                    case 4:
                        if (OperatorLanguage == OpLang.Primary)
                            tp.Text = FormMain.pd.GetCategoryField(category, "lang1_tab4");
                        else
                            tp.Text = FormMain.pd.GetCategoryField(category, "lang2_tab4");
                        break;

                    case 5:
                        if (OperatorLanguage == OpLang.Primary)
                            tp.Text = FormMain.pd.GetCategoryField(category, "lang1_tab5");
                        else
                            tp.Text = FormMain.pd.GetCategoryField(category, "lang2_tab5");
                        break;

                    case 6:
                        if (OperatorLanguage == OpLang.Primary)
                            tp.Text = FormMain.pd.GetCategoryField(category, "lang1_tab6");
                        else
                            tp.Text = FormMain.pd.GetCategoryField(category, "lang2_tab6");
                        break;

                    case 7:
                        if (OperatorLanguage == OpLang.Primary)
                            tp.Text = FormMain.pd.GetCategoryField(category, "lang1_tab7");
                        else
                            tp.Text = FormMain.pd.GetCategoryField(category, "lang2_tab7");
                        break;

                    case 8:
                        if (OperatorLanguage == OpLang.Primary)
                            tp.Text = FormMain.pd.GetCategoryField(category, "lang1_tab8");
                        else
                            tp.Text = FormMain.pd.GetCategoryField(category, "lang2_tab8");
                        break;

                    case 9:
                        if (OperatorLanguage == OpLang.Primary)
                            tp.Text = FormMain.pd.GetCategoryField(category, "lang1_tab9");
                        else
                            tp.Text = FormMain.pd.GetCategoryField(category, "lang2_tab9");
                        break;

                    case 10:
                        if (OperatorLanguage == OpLang.Primary)
                            tp.Text = FormMain.pd.GetCategoryField(category, "lang1_tab10");
                        else
                            tp.Text = FormMain.pd.GetCategoryField(category, "lang2_tab10");
                        break;

                    case 11:
                        if (OperatorLanguage == OpLang.Primary)
                            tp.Text = FormMain.pd.GetCategoryField(category, "lang1_tab11");
                        else
                            tp.Text = FormMain.pd.GetCategoryField(category, "lang2_tab11");
                        break;

                    case 12:
                        if (OperatorLanguage == OpLang.Primary)
                            tp.Text = FormMain.pd.GetCategoryField(category, "lang1_tab12");
                        else
                            tp.Text = FormMain.pd.GetCategoryField(category, "lang2_tab12");
                        break;

                    default:
                        tp.Text = string.Format("{0}", tabNum);
                        break;
                }
                tabNum++;
            }
        }



        /// <summary>
        /// Refreshes every product button on every tab. The absolute button number is the grid
        /// index, plus 96 when set B is shown.
        /// </summary>
        private void LoadButtonDescriptions()
        {
            // product buttons, by action attribute from server
            // Each button carries its number (100 + index) in its tag.
            foreach (UITabPage theTab in this.uiTabPanel1.TabPages)
            {
                foreach (UIButton theControl in theTab.Children.OfType<UIButton>())
                {
                    int button = (int)theControl.Tag - 100;
                    if (tabGroup == 1)
                        button += 16*6;     // tab set B starts after the 96 buttons of tab set A.

                    // The text must be loaded first, because UpdateButtonEnable checks the
                    // button's text length to detect empty products.
                    LoadButtonText(theControl, category, button);
                    UpdateButtonEnable(theControl, category, button);
                }
            }
        }

        private void LoadButtonText(UIButton uiButton, int category, int button)
        {
            if (OperatorLanguage == OpLang.Primary)
                uiButton.Text = FormMain.pd.GetProductField(category, button, "lang1_btn_name");
            else
                uiButton.Text = FormMain.pd.GetProductField(category, button, "lang2_btn_name");
        }

        /// <summary>
        /// A button is disabled when it is empty and empty buttons are disabled, or when its
        /// button_mode is "T" (in any case) and timed buttons are disabled. Otherwise it is
        /// explicitly re-enabled, so a button disabled under one category becomes usable again
        /// after switching.
        /// </summary>
        private void UpdateButtonEnable(UIButton uiButton, int category, int button)
        {
            // disable empty buttons and timed buttons, for when they can't be used
            bool timed;
            string mode = FormMain.pd.GetProductField(category, button, "button_mode");
            if (String.Equals(mode, "T",StringComparison.OrdinalIgnoreCase))
                timed = true;
            else
                timed = false;

            if ((disableEmptyButtons && (uiButton.Text.Length==0)) || (disableTimedButtons && (timed==true)))
                uiButton.Enabled = false;
            else
                uiButton.Enabled = true;
        }

        /// <summary>
        /// Toggles the operator language and re-runs each label loader. This relabels the category
        /// buttons, tab captions and product buttons, and replaces the status line with the
        /// employee label.
        /// </summary>
        private void uiButtonLang_Click(object sender, UIMouseEventArgs e)
        {
            if (OperatorLanguage == OpLang.Primary)
                OperatorLanguage = OpLang.Alternate;
            else
                OperatorLanguage = OpLang.Primary;

            LoadAuxiliaryButtonDescriptions();
            UpdateTabs();
            LoadButtonDescriptions();
            UpdateEmployeeLabel();
        }

        /// <summary>
        /// Closes with Cancel but still records the current tab, so the caller can reopen on the
        /// same page.
        /// </summary>
        private void uiButtonOptionMenu_Click(object sender, UIMouseEventArgs e)
        {
            this.tab = this.uiTabPanel1.SelectedIndex;
            this.fmDialogResult = FMDialogResult.Cancel;  // cancelled by press of option menu button
            base.Close();
        }

        private void uiTabPanel1_Toolbar_Click(object sender, UIMouseEventArgs e)
        {
        }

        /// <summary>
        /// Overwrites the status line with the localized "Employee" text followed by the employee
        /// ID, which replaces any StatusText given before load.
        /// </summary>
        private void UpdateEmployeeLabel()
        {
            if (OperatorLanguage == OpLang.Primary)
                this.uiLabelStatus.Text = LS.Get(LS.Selector.Primary, LS.Str.Employee) + " " + FormMain.EmployeeID;
            else
                this.uiLabelStatus.Text = LS.Get(LS.Selector.Alternate, LS.Str.Employee) + " " + FormMain.EmployeeID;
        }

        /// <summary>
        /// Acts only when the AlternateButtonNames setting differs from the language button's
        /// visibility. When the toggle is hidden, the option-menu button widens to the
        /// category-button width to fill the gap. Hiding it while the alternate language is active
        /// forces Primary and reloads every label.
        /// </summary>
        private void UpdateLanguageToggleButton()
        {
            bool alternateButtonNames = UserSettings.AlternateButtonNames;

            if (alternateButtonNames != this.uiButtonLang.Visible)
            {
                this.uiButtonLang.Visible = alternateButtonNames;
                int width = ((!alternateButtonNames) ? this.uiButtonCategory1.Size. Width : this.uiButtonLang.Size.Width);
                this.uiButtonOptionMenu.Size = new Size(width, this.uiButtonOptionMenu.Size.Height);
                if ((!alternateButtonNames) && (OperatorLanguage != OpLang.Primary))
                {
                    OperatorLanguage = OpLang.Primary;
                    LoadAuxiliaryButtonDescriptions();
                    UpdateTabs();
                    LoadButtonDescriptions();
                }
            }
        }
        public enum OpLang
        {
            Primary,
            Alternate
        }
        /// <summary>
        /// This text is copied to the status label only during Load, so it must be set before the
        /// form is shown.
        /// </summary>
        public string StatusText
        {
            set
            {
                this.statusText = value;
            }
        }
        /// <summary>
        /// This flag and DisableTimedButtons are read during LoadButtonDescriptions. They take
        /// effect on the next refresh, not immediately.
        /// </summary>
        public bool DisableEmptyButtons
        {
            set
            {
                this.disableEmptyButtons = value;
            }
        }
        public bool DisableTimedButtons
        {
            set
            {
                this.disableTimedButtons = value;
            }
        }
        /// <summary>
        /// OK means a product was chosen, and then Button, Tab and Category describe it. Cancel
        /// means the option-menu button was pressed.
        /// </summary>
        public FMDialogResult FMDialogResult
        {
            get
            {
                return this.fmDialogResult;
            }
        }
        public int Category
        {
            get
            {
                return this.category;
            }
            set
            {
                this.category = value;
            }
        }
        public int Tab
        {
            get
            {
                return this.tab;
            }
            set
            {
                this.tab = value;
            }
        }
        /// <summary>
        /// The absolute button number within Category, including the 96 offset for tab set B. It is
        /// set only by ButtonClick.
        /// </summary>
        public int Button
        {
            get
            {
                return this.button;
            }
        }

        /// <summary>
        /// Fills the form from data in a fixed order. Tab usage is computed first so CategoryClick
        /// can cycle tab sets, and tab captions are set before the product buttons.
        /// </summary>
        private void LoadControls()
        {
            this.uiTabPanel1.SelectedIndex = this.tab;
            this.DetermineTabsNeeded();

            LoadAuxiliaryButtonColors();            // auxiliary buttons above product buttons, from server
            LoadAuxiliaryButtonDescriptions();      // auxiliary buttons above product buttons, from server

            UpdateTabs();
            LoadButtonDescriptions();               // product buttons, from server

            // Category buttons are shown only for existing categories. For example, with
            // CategoryCount 3, buttons 4-6 are hidden.
            this.uiButtonCategory1.Visible = (FormMain.pd.CategoryCount >= 1);
            this.uiButtonCategory2.Visible = (FormMain.pd.CategoryCount >= 2);
            this.uiButtonCategory3.Visible = (FormMain.pd.CategoryCount >= 3);
            this.uiButtonCategory4.Visible = (FormMain.pd.CategoryCount >= 4);
            this.uiButtonCategory5.Visible = (FormMain.pd.CategoryCount >= 5);
            this.uiButtonCategory6.Visible = (FormMain.pd.CategoryCount >= 6);
        }

        /// <summary>
        /// Pauses the timer while formatting the time, and assigns the label only when the
        /// formatted text changes, which avoids needless redraws once a second.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            this.timer1.Enabled = false;
            string s = Seltara.TimeAPI.Now.ToString(this.timeDateFormat);
            if (this.uiLabelTime.Text != s)
                this.uiLabelTime.Text = s;
            this.timer1.Enabled = true; 
        }
    }
}
