/*
 * Shows one help topic as a series of full-screen pictures, one page at a time, with Back and Next
 * to step through them. The caller sets Tip, LangSelect, ShowHomeButton and FMFormMode before the
 * form loads, because Load reads them once. Load counts the topic's pages, hides controls that
 * don't apply, sets the captions and shows the first page. Each Back or Next step changes
 * currentPage and calls UpdateDisplay again, which finds the picture file and centres it above the
 * button row. Home and Return both close the form, but only Home sets GoHome.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Resco.UIElements;
using Resco.UIElements.Controls;

namespace LandeLio
{
    /// <summary>
    /// An 800 x 480 borderless form; the caller reads GoHome after it closes to tell which button
    /// ended it.
    /// </summary>
    public class FormTipViewer : Form
    {
        /// <summary>
        /// Each value's integer is the row index into screenFilename.
        /// </summary>
        public enum Tips
        {
            SupplyLoadingP1 = 0,
            SupplyLoadingP2 = 1,
            ClearingJams = 2,
            CleaningPlaten = 3,
            CleaningSystem = 4,
            USBUpdate = 5,
            Troubleshooting = 6
        }

        /// <summary>
        /// LangSelect maps Primary to LS.Selector.Primary and every other value to
        /// LS.Selector.Alternate.
        /// </summary>
        public enum Selector
        {
            Primary = 0,
            Alternate = 1
        }

        /// <summary>
        /// Starts false and only the Home click sets it true.
        /// </summary>
        bool goHome;
        bool showHomeButton;
        Tips tip;
        LS.Selector langSelect;
        /// <summary>
        /// Zero-based index into the current tip's row of file names; it stays in the range 0 to
        /// pageCount - 1.
        /// </summary>
        int currentPage;
        /// <summary>
        /// Set only in Load, from the length of the tip's row.
        /// </summary>
        int pageCount;

        private System.ComponentModel.IContainer components = null;
        private UIImage uiImage1;
        private UIElementPanelControl uiElementPanelControl1;
        private UIButton uiButtonReturn;
        private UISpinButton uiSpinButtonBack;
        private UISpinButton uiSpinButtonNext;
        private UIButton uiButtonHome;
        private UIButton uiButton1;

        /// <summary>
        /// Rows are indexed by (int)Tips, so row order must match the Tips enum values and each row
        /// needs at least one file name.
        /// </summary>
        string[][] screenFilename = new string[][] {
            new string[] {
                "9417supply1.png",
                "9417supply2.png",
                "9417supply3.png",
                "9417supply3-2.png",
                "9417supply4.png",
                "9417supply6.png",
                "9417supply7.png",
                "9417supply8.png"
            },
            new string[] {
                "9417RPsupply1.png",
                "9417RPsupply2.png",
                "9417RPsupply3.png",
                "9417RPsupply4.png",
                "9417RPsupply5.png",
                "9417RPsupply6.png",
                "9417RPsupply7.png",
                "9417RPsupply8.png",
                "9417RPsupply9.png",
                "9417RPsupply10.png"
            },
            new string[] {
                "9417clearjams.png"
            },
            new string[] {
                "9417cleaning.png",
                "9417cleaning2.png"
            },
            new string[] {
                "9417syscleaning.png",
                "9417syscleaning2.png"
            },
            new string[] {
                "9417usb.png"
            },
            new string[] {
                "9417trouble.png"
            }
        };

        /// <summary>
        /// Read in Load: Wizard forces Home hidden and picks the wizard background, and any other
        /// mode picks the operator background.
        /// </summary>
        public FMFormMode FMFormMode { get; set; }
        public FMDialogResult FMDialogResult { get; set; }

        public bool GoHome { get { return goHome; } }

        /// <summary>
        /// Write-only, and ignored in Wizard mode.
        /// </summary>
        public bool ShowHomeButton { set { showHomeButton = value; } }

        public Tips Tip { set { tip = value; } }

        /// <summary>
        /// Maps this form's Selector onto LS.Selector, which the string and folder lookups use.
        /// </summary>
        public Selector LangSelect { set { langSelect = (value == Selector.Primary) ? LS.Selector.Primary : LS.Selector.Alternate; } }

        public FormTipViewer()
        {
            InitializeComponent();
            FMFormMode = FMFormMode.Normal;
            // The styled controls are created by InitializeComponent, so these calls must come
            // after it.
            FMStyle.Init(uiButtonHome);
            FMStyle.Init(uiSpinButtonBack);
            FMStyle.Init(uiSpinButtonNext);
            FMStyle.Init(uiButtonReturn);
            currentPage = 0;
            goHome = false;
            showHomeButton = true;  // default to TRUE for now
            tip = Tips.SupplyLoadingP1;
            langSelect = LS.Selector.Primary;
        }

        private void FormTipViewer_Load(object sender, EventArgs e)
        {
            // Wizard mode always hides Home, whatever ShowHomeButton was set to.
            if (FMFormMode == FMFormMode.Wizard)
            {
                showHomeButton = false;
                FMStyle.Init(uiElementPanelControl1, FMStyle.FMBackground.Wizard);
            }
            else
            {
                FMStyle.Init(uiElementPanelControl1, FMStyle.FMBackground.Operator);
            }

            // Home is only ever hidden here, never shown again.
            if (!showHomeButton)
            {
                uiButtonHome.Visible = false;
            }

            // Tip is read only here, so it must be set before the form loads; changing it
            // afterwards leaves pageCount stale.
            pageCount = screenFilename[(int)tip].Length;

            // A single page needs no paging, so Back and Next are hidden rather than just
            // disabled.
            if (pageCount == 1)
            {
                uiSpinButtonBack.Visible = false;
                uiSpinButtonNext.Visible = false;
            }

            // Replaces the designer's English captions, so it must run after langSelect has its
            // final value.
            LoadStrings();
            // Shows page 0 and sets the starting enabled state of Back and Next.
            UpdateDisplay();
        }

        private void LoadStrings()
        {
            uiButtonHome.Text = LS.Get(langSelect, LS.Str.Home);
            uiSpinButtonBack.Text = LS.Get(langSelect, LS.Str.Back);
            uiSpinButtonNext.Text = LS.Get(langSelect, LS.Str.Next);
            uiButtonReturn.Text = LS.Get(langSelect, LS.Str.Return);
        }

        /// <summary>
        /// Closes through the same path as Return; the goHome flag is the only difference.
        /// </summary>
        private void uiButtonHome_Click(object sender, UIMouseEventArgs e)
        {
            // GoHome tells the caller that Home closed the form, not Return.
            goHome = true;
            Close();
        }

        /// <summary>
        /// Each spin step moves back by exactly one page.
        /// </summary>
        private void uiSpinButtonBack_SpinChanged(object sender, UISpinChangedEventArgs e)
        {
            // Guards against stepping below the first page; UpdateDisplay also disables Back
            // there.
            if (currentPage > 0)
            {
                currentPage--;
                UpdateDisplay();
            }

        }

        private void uiSpinButtonNext_SpinChanged(object sender, UISpinChangedEventArgs e)
        {
            // Stops at the last page, pageCount - 1.
            if (currentPage < pageCount - 1)
            {
                currentPage++;
                UpdateDisplay();
            }

        }

        private void uiButtonReturn_Click(object sender, UIMouseEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Called on load and after every page change, so it must work for any currentPage from 0
        /// to pageCount - 1.
        /// </summary>
        private void UpdateDisplay()
        {
            // enable/disable back and next buttons as needed - will get disabled at this point if there's only 1 page.
            uiSpinButtonBack.Enabled = (currentPage > 0) ? true : false;
            // With 3 pages, page 2 gives 2 < 2, which is false, so Next is disabled on the last
            // page.
            uiSpinButtonNext.Enabled = (currentPage < pageCount - 1) ? true : false;

            string langFolder, filename, fileNameFull;

            langFolder = FormMain.ConfigFolder + @"\QuickTips\";
            // currentPage is always below pageCount, so this index stays within the row.
            filename = screenFilename[(int)tip][currentPage];
            // For example, this gives ConfigFolder\QuickTips\<language folder>\9417usb.png.
            fileNameFull = langFolder + LS.LangFileName(langSelect) + "\\" + filename;

            // A missing localized picture falls back to the en-us folder with the same file name.
            if (!File.Exists(fileNameFull))
            {
                fileNameFull = langFolder + @"en-us\" + filename;
            }

            // If neither file exists, the previous picture and its placement stay on screen.
            if (File.Exists(fileNameFull))
            {
                // GetFullPath turns a relative ConfigFolder into an absolute path before the
                // Bitmap opens the file.
                Bitmap tempBitmap = new Bitmap(System.IO.Path.GetFullPath(fileNameFull));
                uiImage1.Image = (Image)tempBitmap;

                // figure routine for centering

                int x, y, width, height;

                // The picture area is 800 wide and 412 high, because the button row starts at y =
                // 412. A 600 x 300 picture lands at x = 100, y = 56.
                if ((tempBitmap).Width > 800)
                {
                    // A wider picture is cut to 800 and pinned to the left edge instead of being
                    // centered.
                    width = 800;
                    x = 0;
                }
                else
                {
                    width = tempBitmap.Width;
                    // Integer division rounds down: a 601-wide picture gives x = 99.
                    x = (800 - tempBitmap.Width) / 2;
                }

                // Height follows the same rule as width, limited to 412 so the picture stays above
                // the buttons.
                if (tempBitmap.Height > 412)
                {
                    height = 412;
                    y = 0;
                }
                else
                {
                    height = tempBitmap.Height;
                    y = (412 - tempBitmap.Height) / 2;
                }


                // Size and Location replace the designer layout of uiImage1 each time a picture
                // loads.
                uiImage1.Size = new Size(width, height);
                uiImage1.Location = new System.Drawing.Point(x, y);

            }

        }

        /// <summary>
        /// components is never assigned in this class, so only base.Dispose does any work here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the buttons on one row at y = 412, each 125 x 45: Home at x = 20, Back at 255,
        /// Next at 420 and Return at 656. The captions set here are replaced by LoadStrings when
        /// the form loads.
        /// </summary>
        private void InitializeComponent()
        {
            this.uiImage1 = new UIImage();
            this.uiElementPanelControl1 = new UIElementPanelControl();
            this.uiButtonReturn = new UIButton();
            this.uiSpinButtonBack = new UISpinButton();
            this.uiSpinButtonNext = new UISpinButton();
            this.uiButtonHome = new UIButton();
            this.uiButton1 = new UIButton();
            this.uiElementPanelControl1.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // uiImage1
            // 
            this.uiImage1.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 0, 0, 0, 0, 53, 60);
            this.uiImage1.Name = "uiImage1";
            // 
            // uiElementPanelControl1
            // 
            this.uiElementPanelControl1.AllowedScrollDirection = ScrollDirection.None;
            this.uiElementPanelControl1.Children.Add(this.uiImage1);
            this.uiElementPanelControl1.Children.Add(this.uiButtonReturn);
            this.uiElementPanelControl1.Children.Add(this.uiSpinButtonBack);
            this.uiElementPanelControl1.Children.Add(this.uiSpinButtonNext);
            this.uiElementPanelControl1.Children.Add(this.uiButtonHome);
            this.uiElementPanelControl1.Dock = DockStyle.Fill;
            this.uiElementPanelControl1.Name = "uiElementPanelControl1";
            this.uiElementPanelControl1.Size = new Size(800, 480);
            // 
            // uiButtonReturn
            // 
            this.uiButtonReturn.Font = new Font("Tahoma", 12F, FontStyle.Regular);
            this.uiButtonReturn.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 656, 412, 0, 0, 125, 45);
            this.uiButtonReturn.Name = "uiButtonReturn";
            this.uiButtonReturn.TabIndex = 1;
            this.uiButtonReturn.Text = "Return";
            this.uiButtonReturn.Click += new UIMouseEventHandler(this.uiButtonReturn_Click);
            // 
            // uiSpinButtonBack
            // 
            this.uiSpinButtonBack.AdornmentType = AdornmentType.None;
            this.uiSpinButtonBack.Font = new Font("Tahoma", 12F, FontStyle.Regular);
            this.uiSpinButtonBack.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 255, 412, 0, 0, 125, 45);
            this.uiSpinButtonBack.Name = "uiSpinButtonBack";
            this.uiSpinButtonBack.TabIndex = 2;
            this.uiSpinButtonBack.Text = "< Back";
            this.uiSpinButtonBack.SpinChanged += new UISpinChangedEventHandler(this.uiSpinButtonBack_SpinChanged);
            // 
            // uiSpinButtonNext
            // 
            this.uiSpinButtonNext.AdornmentType = AdornmentType.None;
            this.uiSpinButtonNext.Font = new Font("Tahoma", 12F, FontStyle.Regular);
            this.uiSpinButtonNext.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 420, 412, 0, 0, 125, 45);
            this.uiSpinButtonNext.Name = "uiSpinButtonNext";
            this.uiSpinButtonNext.TabIndex = 3;
            this.uiSpinButtonNext.Text = "Next >";
            this.uiSpinButtonNext.SpinChanged += new UISpinChangedEventHandler(this.uiSpinButtonNext_SpinChanged);
            // 
            // uiButtonHome
            // 
            this.uiButtonHome.Font = new Font("Tahoma", 12F, FontStyle.Regular);
            this.uiButtonHome.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 20, 412, 0, 0, 125, 45);
            this.uiButtonHome.Name = "uiButtonHome";
            this.uiButtonHome.TabIndex = 1;
            this.uiButtonHome.Text = "Home";
            this.uiButtonHome.Click += new UIMouseEventHandler(this.uiButtonHome_Click);
            // 
            // uiButton1
            // 
            this.uiButton1.Font = new Font("Tahoma", 12F, FontStyle.Regular);
            this.uiButton1.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 338, 218, 0, 0, 125, 45);
            this.uiButton1.Name = "uiButton1";
            this.uiButton1.TabIndex = 1;
            this.uiButton1.Text = "Return";
            // 
            // FormTipViewer
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(800, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FormTipViewer";
            this.Text = "HelpLoadSupply";
            this.Load += new EventHandler(this.FormTipViewer_Load);
            this.uiElementPanelControl1.ResumeElementLayout(false);
            this.ResumeLayout(false);
        }
    }
}
