/*
 * Shows a borderless 800x480 menu of printer help topics and closes with a result that a caller
 * reads from FMDialogResult and GoHome. The constructor styles the buttons and picks a language
 * from the operator setting. Load then applies the mode-dependent background and bottom-button
 * labels, fills in localized texts and, on single-printer machines, hides and repositions topics.
 * FMFormMode must be set between construction and showing, because Load and both bottom-button
 * handlers read it. The langSelect field is shared by LoadStrings and ShowQuickTip, so Load must
 * finish choosing it first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Resco.UIElements;
using Resco.UIElements.Controls;

namespace LandeLio
{
    /// <summary>
    /// A quick-tips menu where each topic button opens a modal FormTipViewer. In Wizard mode the
    /// bottom buttons become Back and Finish.
    /// </summary>
    public class FormQuickTips : Form
    {
        private IContainer components = null;
        private UIElementPanelControl uiElementPanelControl1;
        private UIButton uiButtonSupplyLoadingP1;
        private UILabel uiLabelFormHeader;
        private UIButton uiButtonClearingJams;
        private UIButton uiButtonCleaningPlaten;
        private UIButton uiButtonCleaningSystem;
        private UIButton uiButtonSupplyLoadingP2;
        private UIButton uiButtonTroubleshooting;
        private UIButton uiButtonCancel;
        private UIButton uiButtonOK;

        /// <summary>
        /// Read in Load, in both bottom-button handlers and in ShowQuickTip, which passes it on to
        /// each tip viewer.
        /// </summary>
        public FMFormMode FMFormMode { get; set; }
        /// <summary>
        /// Set only by the two bottom-button handlers. When the form closes because a viewer asked
        /// to go home, this form does not assign it.
        /// </summary>
        public FMDialogResult FMDialogResult { get; set; }
        public bool GoHome
        {
            get { return goHome; }
        }

        /// <summary>
        /// It is overwritten after every viewer closes, so it reflects only the most recent one.
        /// </summary>
        private bool goHome;
        /// <summary>
        /// Chosen in the constructor and possibly replaced in Load. LoadStrings and ShowQuickTip
        /// both read it.
        /// </summary>
        private LS.Selector langSelect;

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so this check skips it and only the
            // base disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Topic buttons are placed 50 pixels apart at Y 80 to 330, with the right-printer button
        /// at 130 between the left-printer button and Clearing Jams. The English texts set here are
        /// replaced by LoadStrings during Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.uiElementPanelControl1 = new UIElementPanelControl();
            this.uiButtonSupplyLoadingP1 = new UIButton();
            this.uiLabelFormHeader = new UILabel();
            this.uiButtonClearingJams = new UIButton();
            this.uiButtonCleaningPlaten = new UIButton();
            this.uiButtonCleaningSystem = new UIButton();
            this.uiButtonSupplyLoadingP2 = new UIButton();
            this.uiButtonTroubleshooting = new UIButton();
            this.uiButtonCancel = new UIButton();
            this.uiButtonOK = new UIButton();
            this.uiElementPanelControl1.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControl1
            // 
            this.uiElementPanelControl1.Children.Add(this.uiButtonSupplyLoadingP1);
            this.uiElementPanelControl1.Children.Add(this.uiLabelFormHeader);
            this.uiElementPanelControl1.Children.Add(this.uiButtonClearingJams);
            this.uiElementPanelControl1.Children.Add(this.uiButtonCleaningPlaten);
            this.uiElementPanelControl1.Children.Add(this.uiButtonCleaningSystem);
            this.uiElementPanelControl1.Children.Add(this.uiButtonSupplyLoadingP2);
            this.uiElementPanelControl1.Children.Add(this.uiButtonTroubleshooting);
            this.uiElementPanelControl1.Children.Add(this.uiButtonCancel);
            this.uiElementPanelControl1.Children.Add(this.uiButtonOK);
            this.uiElementPanelControl1.Dock = DockStyle.Fill;
            this.uiElementPanelControl1.Name = "uiElementPanelControl1";
            this.uiElementPanelControl1.Padding = new Thickness(1);
            this.uiElementPanelControl1.Size = new Size(800, 480);
            // 
            // uiButtonSupplyLoadingP1
            // 
            this.uiButtonSupplyLoadingP1.Font = new Font("Tahoma", 12F, FontStyle.Regular);
            this.uiButtonSupplyLoadingP1.ForeColor = SystemColors.ControlText;
            this.uiButtonSupplyLoadingP1.ImageTransparentColor = Color.Fuchsia;
            this.uiButtonSupplyLoadingP1.IsFocusable = false;
            this.uiButtonSupplyLoadingP1.Layout = new ElementLayout(HAlignment.Center, VAlignment.Top, 65, 80, 0, 0, 301, 33);
            this.uiButtonSupplyLoadingP1.Name = "uiButtonSupplyLoadingP1";
            this.uiButtonSupplyLoadingP1.PressedBackground.Gradient = new Resco.Drawing.GradientColor(Color.Silver, Color.Gray, Color.Gray, Color.FromArgb(64, 64, 64), 50, 50, Resco.Drawing.FillDirection.Vertical);
            this.uiButtonSupplyLoadingP1.TabIndex = 6;
            this.uiButtonSupplyLoadingP1.Text = "Supply Loading - Left Printer";
            this.uiButtonSupplyLoadingP1.TextAlignment = Resco.Drawing.Alignment.MiddleLeft;
            this.uiButtonSupplyLoadingP1.TextImageRelation = Resco.UIElements.TextImageRelation.ImageBeforeText;
            this.uiButtonSupplyLoadingP1.TextPadding = new Thickness(10, 0, 0, 0);
            this.uiButtonSupplyLoadingP1.Click += new UIMouseEventHandler(this.uiButtonSupplyLoadingP1_Click);
            // 
            // uiLabelFormHeader
            // 
            this.uiLabelFormHeader.Font = new Font("Tahoma", 18F, FontStyle.Regular);
            this.uiLabelFormHeader.Layout = new ElementLayout(HAlignment.Center, VAlignment.Top, 285, 15, 0, 0, 110, 29);
            this.uiLabelFormHeader.Name = "uiLabelFormHeader";
            this.uiLabelFormHeader.TabIndex = 7;
            this.uiLabelFormHeader.Text = "Quick Tips";
            // 
            // uiButtonClearingJams
            // 
            this.uiButtonClearingJams.Font = new Font("Tahoma", 12F, FontStyle.Regular);
            this.uiButtonClearingJams.ForeColor = SystemColors.ControlText;
            this.uiButtonClearingJams.ImageTransparentColor = Color.Fuchsia;
            this.uiButtonClearingJams.IsFocusable = false;
            this.uiButtonClearingJams.Layout = new ElementLayout(HAlignment.Center, VAlignment.Top, 65, 180, 0, 0, 301, 33);
            this.uiButtonClearingJams.Name = "uiButtonClearingJams";
            this.uiButtonClearingJams.PressedBackground.Gradient = new Resco.Drawing.GradientColor(Color.Silver, Color.Gray, Color.Gray, Color.FromArgb(64, 64, 64), 50, 50, Resco.Drawing.FillDirection.Vertical);
            this.uiButtonClearingJams.TabIndex = 6;
            this.uiButtonClearingJams.Text = "Clearing Jams";
            this.uiButtonClearingJams.TextAlignment = Resco.Drawing.Alignment.MiddleLeft;
            this.uiButtonClearingJams.TextImageRelation = Resco.UIElements.TextImageRelation.ImageBeforeText;
            this.uiButtonClearingJams.TextPadding = new Thickness(10, 0, 0, 0);
            this.uiButtonClearingJams.Click += new UIMouseEventHandler(this.uiButtonClearingJams_Click);
            // 
            // uiButtonCleaningPlaten
            // 
            this.uiButtonCleaningPlaten.Font = new Font("Tahoma", 12F, FontStyle.Regular);
            this.uiButtonCleaningPlaten.ForeColor = SystemColors.ControlText;
            this.uiButtonCleaningPlaten.ImageTransparentColor = Color.Fuchsia;
            this.uiButtonCleaningPlaten.IsFocusable = false;
            this.uiButtonCleaningPlaten.Layout = new ElementLayout(HAlignment.Center, VAlignment.Top, 65, 230, 0, 0, 301, 33);
            this.uiButtonCleaningPlaten.Name = "uiButtonCleaningPlaten";
            this.uiButtonCleaningPlaten.PressedBackground.Gradient = new Resco.Drawing.GradientColor(Color.Silver, Color.Gray, Color.Gray, Color.FromArgb(64, 64, 64), 50, 50, Resco.Drawing.FillDirection.Vertical);
            this.uiButtonCleaningPlaten.TabIndex = 6;
            this.uiButtonCleaningPlaten.Text = "Cleaning Platen and Printhead";
            this.uiButtonCleaningPlaten.TextAlignment = Resco.Drawing.Alignment.MiddleLeft;
            this.uiButtonCleaningPlaten.TextImageRelation = Resco.UIElements.TextImageRelation.ImageBeforeText;
            this.uiButtonCleaningPlaten.TextPadding = new Thickness(10, 0, 0, 0);
            this.uiButtonCleaningPlaten.Click += new UIMouseEventHandler(this.uiButtonCleaningPlaten_Click);
            // 
            // uiButtonCleaningSystem
            // 
            this.uiButtonCleaningSystem.Font = new Font("Tahoma", 12F, FontStyle.Regular);
            this.uiButtonCleaningSystem.ForeColor = SystemColors.ControlText;
            this.uiButtonCleaningSystem.ImageTransparentColor = Color.Fuchsia;
            this.uiButtonCleaningSystem.IsFocusable = false;
            this.uiButtonCleaningSystem.Layout = new ElementLayout(HAlignment.Center, VAlignment.Top, 65, 280, 0, 0, 301, 33);
            this.uiButtonCleaningSystem.Name = "uiButtonCleaningSystem";
            this.uiButtonCleaningSystem.PressedBackground.Gradient = new Resco.Drawing.GradientColor(Color.Silver, Color.Gray, Color.Gray, Color.FromArgb(64, 64, 64), 50, 50, Resco.Drawing.FillDirection.Vertical);
            this.uiButtonCleaningSystem.TabIndex = 6;
            this.uiButtonCleaningSystem.Text = "Cleaning the System";
            this.uiButtonCleaningSystem.TextAlignment = Resco.Drawing.Alignment.MiddleLeft;
            this.uiButtonCleaningSystem.TextImageRelation = Resco.UIElements.TextImageRelation.ImageBeforeText;
            this.uiButtonCleaningSystem.TextPadding = new Thickness(10, 0, 0, 0);
            this.uiButtonCleaningSystem.Click += new UIMouseEventHandler(this.uiButtonCleaningSystem_Click);
            // 
            // uiButtonSupplyLoadingP2
            // 
            this.uiButtonSupplyLoadingP2.Font = new Font("Tahoma", 12F, FontStyle.Regular);
            this.uiButtonSupplyLoadingP2.ForeColor = SystemColors.ControlText;
            this.uiButtonSupplyLoadingP2.ImageTransparentColor = Color.Fuchsia;
            this.uiButtonSupplyLoadingP2.IsFocusable = false;
            this.uiButtonSupplyLoadingP2.Layout = new ElementLayout(HAlignment.Center, VAlignment.Top, 65, 130, 0, 0, 301, 33);
            this.uiButtonSupplyLoadingP2.Name = "uiButtonSupplyLoadingP2";
            this.uiButtonSupplyLoadingP2.PressedBackground.Gradient = new Resco.Drawing.GradientColor(Color.Silver, Color.Gray, Color.Gray, Color.FromArgb(64, 64, 64), 50, 50, Resco.Drawing.FillDirection.Vertical);
            this.uiButtonSupplyLoadingP2.TabIndex = 6;
            this.uiButtonSupplyLoadingP2.Text = "Supply Loading - Right Printer";
            this.uiButtonSupplyLoadingP2.TextAlignment = Resco.Drawing.Alignment.MiddleLeft;
            this.uiButtonSupplyLoadingP2.TextImageRelation = Resco.UIElements.TextImageRelation.ImageBeforeText;
            this.uiButtonSupplyLoadingP2.TextPadding = new Thickness(10, 0, 0, 0);
            this.uiButtonSupplyLoadingP2.Click += new UIMouseEventHandler(this.uiButtonSupplyLoadingP2_Click);
            // 
            // uiButtonTroubleshooting
            // 
            this.uiButtonTroubleshooting.Font = new Font("Tahoma", 12F, FontStyle.Regular);
            this.uiButtonTroubleshooting.ForeColor = SystemColors.ControlText;
            this.uiButtonTroubleshooting.ImageTransparentColor = Color.Fuchsia;
            this.uiButtonTroubleshooting.IsFocusable = false;
            this.uiButtonTroubleshooting.Layout = new ElementLayout(HAlignment.Center, VAlignment.Top, 65, 330, 0, 0, 301, 33);
            this.uiButtonTroubleshooting.Name = "uiButtonTroubleshooting";
            this.uiButtonTroubleshooting.PressedBackground.Gradient = new Resco.Drawing.GradientColor(Color.Silver, Color.Gray, Color.Gray, Color.FromArgb(64, 64, 64), 50, 50, Resco.Drawing.FillDirection.Vertical);
            this.uiButtonTroubleshooting.TabIndex = 6;
            this.uiButtonTroubleshooting.Text = "Troubleshooting";
            this.uiButtonTroubleshooting.TextAlignment = Resco.Drawing.Alignment.MiddleLeft;
            this.uiButtonTroubleshooting.TextImageRelation = Resco.UIElements.TextImageRelation.ImageBeforeText;
            this.uiButtonTroubleshooting.TextPadding = new Thickness(10, 0, 0, 0);
            this.uiButtonTroubleshooting.Click += new UIMouseEventHandler(this.uiButtonTroubleshooting_Click);
            // 
            // uiButtonCancel
            // 
            this.uiButtonCancel.Font = new Font("Tahoma", 12F, FontStyle.Regular);
            this.uiButtonCancel.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 225, 412, 0, 0, 125, 45);
            this.uiButtonCancel.Name = "uiButtonCancel";
            this.uiButtonCancel.TabIndex = 2;
            this.uiButtonCancel.Text = "Cancel";
            this.uiButtonCancel.Click += new UIMouseEventHandler(this.uiButtonCancel_Click);
            // 
            // uiButtonOK
            // 
            this.uiButtonOK.Font = new Font("Tahoma", 12F, FontStyle.Regular);
            this.uiButtonOK.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 450, 412, 0, 0, 125, 45);
            this.uiButtonOK.Name = "uiButtonOK";
            this.uiButtonOK.TabIndex = 7;
            this.uiButtonOK.Text = "OK";
            this.uiButtonOK.Click += new UIMouseEventHandler(this.uiButtonOK_Click);
            // 
            // FormQuickTips
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(800, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FormQuickTips";
            this.Load += new EventHandler(this.FormQuickTips_Load);
            this.uiElementPanelControl1.ResumeElementLayout(false);
            this.ResumeLayout(false);
        }

        public FormQuickTips()
        {
            // This must come first, because the FMStyle.Init calls below need the button objects
            // it creates.
            this.InitializeComponent();
            // Normal is the default. A caller switches to Wizard after constructing the form and
            // before showing it.
            this.FMFormMode = FMFormMode.Normal;
            goHome = false;

            // Any operator language other than Primary uses the alternate strings.
            if (FormMain.OperatorLanguage == FormMain.OpLang.Primary)
            {
                langSelect = LS.Selector.Primary;
            }
            else
            {
                langSelect = LS.Selector.Alternate;
            }
            // Only the buttons are styled here. The panel background depends on FMFormMode, so it
            // waits for Load.
            FMStyle.Init(uiButtonSupplyLoadingP1);
            FMStyle.Init(uiButtonSupplyLoadingP2);
            FMStyle.Init(uiButtonClearingJams);
            FMStyle.Init(uiButtonCleaningPlaten);
            FMStyle.Init(uiButtonCleaningSystem);
            FMStyle.Init(uiButtonTroubleshooting);
            FMStyle.Init(uiButtonOK);
            FMStyle.Init(uiButtonCancel);
        }

        /// <summary>
        /// Mode-dependent styling waits until Load because callers set FMFormMode after
        /// construction.
        /// </summary>
        private void FormQuickTips_Load(object sender, EventArgs e)
        {
            if (this.FMFormMode == FMFormMode.Wizard)
            {
                FMStyle.Init(uiElementPanelControl1, FMStyle.FMBackground.Wizard);
                // Unlike the normal-mode Return label, these lookups pass no language selector.
                uiButtonCancel.Text = LS.Get(LS.Str.Back);
                uiButtonOK.Text = LS.Get(LS.Str.Finish);
                // The wizard always uses the primary language, which overrides the choice made in
                // the constructor. It has to be set before LoadStrings below runs.
                langSelect = LS.Selector.Primary;
            }
            else
            {
                FMStyle.Init(uiElementPanelControl1, FMStyle.FMBackground.Operator);
                // Normal mode offers a single exit button, centred and labelled Return.
                uiButtonCancel.Visible = false;
                // This uses the selector chosen in the constructor from the operator language.
                uiButtonOK.Text = LS.Get(langSelect, LS.Str.Return);
                uiButtonOK.HorizontalAlignment = HAlignment.Center;
            }
            // This runs after langSelect is final and before the single-printer block, which then
            // overwrites the first button's text.
            LoadStrings();

            if (FormMain.PrinterCount == FormMain.PrinterType.SinglePrinter)
            {
                // On a single-printer machine the first button gets the generic supply-loading text instead
                // of "Left Printer", and the same string becomes the form title.
                uiButtonSupplyLoadingP1.Text = this.Text = LS.Get(langSelect, LS.Str.SupplyLoading);
                // Hiding the right-printer button leaves a gap at Y 130, which the repositioning
                // below removes.
                uiButtonSupplyLoadingP2.Visible = false;

                // Move quick tips to better locations for single-printer machine
                Point pt = new Point(uiButtonSupplyLoadingP1.Location.X, 100);
                // The Y values become 100, 150, 200, 250 and 300, closing the gap left by the
                // hidden right-printer button. The designer values are 80 to 330. X is kept.
                uiButtonSupplyLoadingP1.Location = pt;
                // Each following topic moves 50 pixels lower, matching the designer spacing.
                pt.Y += 50;
                uiButtonClearingJams.Location = pt;
                pt.Y += 50;
                uiButtonCleaningPlaten.Location = pt;
                pt.Y += 50;
                uiButtonCleaningSystem.Location = pt;
                pt.Y += 50;
                uiButtonTroubleshooting.Location = pt;
            }
        }

        private void LoadStrings()
        {
            uiLabelFormHeader.Text = LS.Get(langSelect, LS.Str.QuickTips);
            uiButtonSupplyLoadingP1.Text = LS.Get(langSelect, LS.Str.SupplyLoadingLeftPrinter);
            uiButtonSupplyLoadingP2.Text = LS.Get(langSelect, LS.Str.SupplyLoadingRightPrinter);
            uiButtonClearingJams.Text = LS.Get(langSelect, LS.Str.ClearingJams);
            uiButtonCleaningPlaten.Text = LS.Get(langSelect, LS.Str.CleaningPlatenAndPrinthead);
            uiButtonCleaningSystem.Text = LS.Get(langSelect, LS.Str.CleaningTheSystem);
            uiButtonTroubleshooting.Text = LS.Get(langSelect, LS.Str.Troubleshooting);
        }

        private void uiButtonCancel_Click(object sender, UIMouseEventArgs e)
        {
            // The result follows the mode, so a wizard caller can step back while a normal caller
            // sees Cancel.
            this.FMDialogResult = 
                (this.FMFormMode == FMFormMode.Wizard) ? 
                FMDialogResult.Previous : FMDialogResult.Cancel;
            this.Close();
        }

        private void uiButtonOK_Click(object sender, UIMouseEventArgs e)
        {
            // Wizard mode maps to Next and normal mode to OK, so the same button advances a wizard
            // or confirms a plain menu.
            this.FMDialogResult =
                (this.FMFormMode == FMFormMode.Wizard) ?
                FMDialogResult.Next : FMDialogResult.OK;
            this.Close();
        }

        private void uiButtonSupplyLoadingP1_Click(object sender, UIMouseEventArgs e)
        {
            ShowQuickTip(FormTipViewer.Tips.SupplyLoadingP1);
        }

        private void uiButtonSupplyLoadingP2_Click(object sender, UIMouseEventArgs e)
        {
            ShowQuickTip(FormTipViewer.Tips.SupplyLoadingP2);
        }

        private void uiButtonClearingJams_Click(object sender, UIMouseEventArgs e)
        {
            ShowQuickTip(FormTipViewer.Tips.ClearingJams);
        }

        private void uiButtonCleaningPlaten_Click(object sender, UIMouseEventArgs e)
        {
            ShowQuickTip(FormTipViewer.Tips.CleaningPlaten);
        }

        private void uiButtonCleaningSystem_Click(object sender, UIMouseEventArgs e)
        {
            ShowQuickTip(FormTipViewer.Tips.CleaningSystem);
        }

        private void uiButtonTroubleshooting_Click(object sender, UIMouseEventArgs e)
        {
            ShowQuickTip(FormTipViewer.Tips.Troubleshooting);
        }

        private void ShowQuickTip(FormTipViewer.Tips tip)
        {
            FormTipViewer.Selector selectLang;
            // Any selector other than Primary maps to the viewer's Alternate.
            if (langSelect == LS.Selector.Primary)
            {
                selectLang = FormTipViewer.Selector.Primary;
            }
            else
            {
                selectLang = FormTipViewer.Selector.Alternate;
            }

            // A new viewer is created for each tip and disposed after it closes, so no viewer
            // state carries over between tips.
            FormTipViewer ftip = new FormTipViewer();
            // The viewer runs in the same mode as this menu.
            ftip.FMFormMode = this.FMFormMode;
            ftip.Tip = tip;
            ftip.LangSelect = selectLang;
            // ShowDialog blocks until the viewer closes, so its GoHome value can be read right
            // after this call.
            ftip.ShowDialog();

            // GoHome is copied before the viewer is disposed. When it is set, this menu closes too
            // and exposes it through GoHome, so the request passes up to the caller. Otherwise the
            // menu stays open for another tip.
            goHome = ftip.GoHome;
            ftip.Dispose();

            if (goHome)
            {
                // FMDialogResult is not set on this path, so the caller has to check GoHome to
                // tell this close apart from OK or Cancel.
                this.Close();
            }
        }
    }
}
