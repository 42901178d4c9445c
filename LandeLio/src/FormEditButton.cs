/*
 * Edits one product button's stored record, picked by Category and Button inside ProdData, and
 * shows its fields as up to eight label/button rows chosen by the category's format definition.
 * Load maps each shown format edit field to a row ("slot"). The parallel lists dbFieldName and
 * fmtClassEditFldIdx are indexed by slot. The use-thru, exp1 and exp2 slots keep their real values
 * in fields, not in button text. Every edit dialog ends with UpdateOKButtonText, which runs
 * InspectForm without writing to switch between Save and Return. OK runs InspectForm in save mode,
 * then ProdData.Save. The Label/Timer radio buttons choose whether the supporting (S2) rows or the
 * timer-duration row is visible.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Resco.UIElements;
using Resco.UIElements.Controls;
using Resco.Controls.MessageBox;
using Microsoft.WindowsCE.Forms;
using System.Drawing;

namespace LandeLio {
	public class FormEditButton : Form {

		// DB field names (MUST match those in C_PROD_DB)
		private const string PDFN_Lang2BtnName = "lang2_btn_name";
		private const string PDFN_ButtonMode = "button_mode";
		private const string PDFN_Timer1Exp = "timer1_exp";
        private const string PDFN_Ingredients = "ingredients";
		private const string PDFN_UseThru = "use_thru";
		private const string PDFN_Exp1 = "exp1";
		private const string PDFN_Exp2 = "exp2";

		// Category DB field names (MUST match those in C_CAT_DB)
		private const string PDCFN_UseThruDefault = "use_thru_default";
		/// <summary>
		/// Stored zero-based: Load adds one before looking the format up.
		/// </summary>
		private const string PDCFN_FormatNumber = "format_number";

        /// <summary>
        /// Rows are 47 pixels apart. Each label starts 7 pixels below its button (49 against 42).
        /// </summary>
        private const int yFirstLabel = 49;
        private const int yFirstButton = 42 ;
        private const int ySeparation = 47;
        private const int xLabels = 86;
        private const int xButtons = 259;

		private System.ComponentModel.IContainer components = null;
		private UIElementPanelControl uiElementPanelControl1;
		private UIButton uiButtonOK;
		private UIButton uiButtonCancel;
		private UILabel uiLabel1;
		private UILabel uiLabel2;
		private UILabel uiLabelButtonMode;
		private UILabel uiLabel4;
		private UILabel uiLabel3;
		private UILabel uiLabel5;
		private UILabel uiLabel6;
		private UILabel uiLabel7;
		private UILabel uiLabel8;
		private UIButton uiButton1;
		private UIButton uiButton2;
		private UIButton uiButton3;
		private UIButton uiButton4;
		private UIButton uiButton5;
		private UIButton uiButton6;
		private UIButton uiButton7;
		private UIButton uiButton8;
		private UIButton uiButtonClearAll;
		private UILabel uiLabelNotice;
		private UIPanel uiPanelButtonMode;
		private UIRadioButton uiRadioButtonLabelMode;
		private UIRadioButton uiRadioButtonTimerMode;
		private UILabel uiLabelTimerDuration;
		private UIButton uiButtonTimerDuration;

		/// <summary>
		/// Must be assigned, together with Category and Button, before the form loads, because Load
		/// reads from it straight away.
		/// </summary>
		public ProductData ProdData;

		public int Category { get; set; }
		public int Button { get; set; }
		public bool RecordChanged { get { return recordChanged; } }
		public bool AlternateNameChanged { get { return alternateNameChanged; } }

		/// <summary>
		/// Lets InspectForm use one comparison pass both for the dirty check and for writing
		/// changes.
		/// </summary>
		private enum IFMode { Inspect, Save }
		/// <summary>
		/// Empty means "no override": the category default is shown and an empty string is what
		/// gets stored.
		/// </summary>
		private string useThruButton = string.Empty;
		private string useThruCategoryDefault = string.Empty;
		/// <summary>
		/// A value of -1 means the format has no such field; slot indices start at 0, so -1 never
		/// matches a slot.
		/// </summary>
		private int exp1ControlIndex = -1;
		private int exp2ControlIndex = -1;
		private int useThruControlIndex = -1;
		/// <summary>
		/// Slot index where S2 fields begin; after Load it equals controlCount when the format has
		/// none.
		/// </summary>
		private int firstS2ControlIndex = -1;
		private List<UILabel> labels = new List<UILabel>();
		private List<UIButton> buttons = new List<UIButton>();
		/// <summary>
		/// Slot i's database field name; it lines up with fmtClassEditFldIdx, which holds the
		/// format edit field index for the same slot.
		/// </summary>
		private List<string> dbFieldName = new List<string>();
		private List<int> fmtClassEditFldIdx = new List<int>();
		/// <summary>
		/// exp1Value and exp2Value are formatted as minutes; timerExp1Value is formatted as
		/// seconds.
		/// </summary>
		private int exp1Value = 0;
		private int exp2Value = 0;
		private int timerExp1Value = 0;
		private bool recordChanged = false;
		private string initialAlternateName = null;
		private bool alternateNameChanged = false;
		/// <summary>
		/// Number of slots filled by Load; InspectForm only checks slots below this.
		/// </summary>
		private int controlCount;
		private Format format;

		public FormEditButton() {
			InitializeComponent();
            InitializeControlStyles();

            // initialize localized text for managed controls
            uiLabelButtonMode.Text = LS.Get(LS.Str.ButtonMode) + LS.Get(LS.Str.PromptTerminator);
            uiLabelTimerDuration.Text = LS.Get(LS.Str.TimerDuration) + LS.Get(LS.Str.PromptTerminator);
            uiRadioButtonLabelMode.Text = LS.Get(LS.Str.Label);
            uiRadioButtonTimerMode.Text = LS.Get(LS.Str.Timer);
            uiButtonClearAll.Text = LS.Get(LS.Str.ClearAll);
            uiButtonCancel.Text = LS.Get(LS.Str.Cancel);
            uiButtonOK.Text = LS.Get(LS.Str.Return);

			// the user can either Cancel, or it's assumed to be OK
			// even if the user hits the X in the Titlebar
			recordChanged = false;
			alternateNameChanged = false;

            // UpdateOKButtonText shows Cancel once InspectForm reports a difference and hides it
            // again when there is none.
            uiButtonCancel.Visible = false;     // hide until an actual change occurs                        
		}

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Positions for the eight rows, the mode row and the timer row set here are overwritten by
		/// LocateControls on load, and the timer button's placeholder text is replaced by Load.
		/// </summary>
		private void InitializeComponent() {
			this.uiElementPanelControl1 = new UIElementPanelControl();
			this.uiButtonOK = new UIButton();
			this.uiButtonCancel = new UIButton();
			this.uiLabel1 = new UILabel();
			this.uiLabel2 = new UILabel();
			this.uiLabelButtonMode = new UILabel();
			this.uiLabel4 = new UILabel();
			this.uiLabel3 = new UILabel();
			this.uiLabel5 = new UILabel();
			this.uiLabel6 = new UILabel();
			this.uiLabel7 = new UILabel();
			this.uiLabel8 = new UILabel();
			this.uiButton1 = new UIButton();
			this.uiButton2 = new UIButton();
			this.uiButton3 = new UIButton();
			this.uiButton4 = new UIButton();
			this.uiButton5 = new UIButton();
			this.uiButton6 = new UIButton();
			this.uiButton7 = new UIButton();
			this.uiButton8 = new UIButton();
			this.uiButtonClearAll = new UIButton();
			this.uiLabelNotice = new UILabel();
			this.uiPanelButtonMode = new UIPanel();
			this.uiRadioButtonLabelMode = new UIRadioButton();
			this.uiRadioButtonTimerMode = new UIRadioButton();
			this.uiLabelTimerDuration = new UILabel();
			this.uiButtonTimerDuration = new UIButton();
			this.uiElementPanelControl1.SuspendElementLayout();
			this.SuspendLayout();
			// 
			// uiElementPanelControl1
			// 
			this.uiElementPanelControl1.AllowedScrollDirection = ScrollDirection.None;
			this.uiElementPanelControl1.Children.Add(this.uiButtonOK);
			this.uiElementPanelControl1.Children.Add(this.uiButtonCancel);
			this.uiElementPanelControl1.Children.Add(this.uiLabel1);
			this.uiElementPanelControl1.Children.Add(this.uiLabel2);
			this.uiElementPanelControl1.Children.Add(this.uiLabelButtonMode);
			this.uiElementPanelControl1.Children.Add(this.uiLabel4);
			this.uiElementPanelControl1.Children.Add(this.uiLabel3);
			this.uiElementPanelControl1.Children.Add(this.uiLabel5);
			this.uiElementPanelControl1.Children.Add(this.uiLabel6);
			this.uiElementPanelControl1.Children.Add(this.uiLabel7);
			this.uiElementPanelControl1.Children.Add(this.uiLabel8);
			this.uiElementPanelControl1.Children.Add(this.uiButton1);
			this.uiElementPanelControl1.Children.Add(this.uiButton2);
			this.uiElementPanelControl1.Children.Add(this.uiButton3);
			this.uiElementPanelControl1.Children.Add(this.uiButton4);
			this.uiElementPanelControl1.Children.Add(this.uiButton5);
			this.uiElementPanelControl1.Children.Add(this.uiButton6);
			this.uiElementPanelControl1.Children.Add(this.uiButton7);
			this.uiElementPanelControl1.Children.Add(this.uiButton8);
			this.uiElementPanelControl1.Children.Add(this.uiButtonClearAll);
			this.uiElementPanelControl1.Children.Add(this.uiLabelNotice);
			this.uiElementPanelControl1.Children.Add(this.uiPanelButtonMode);
			this.uiElementPanelControl1.Children.Add(this.uiLabelTimerDuration);
			this.uiElementPanelControl1.Children.Add(this.uiButtonTimerDuration);
			this.uiElementPanelControl1.Dock = DockStyle.Fill;
			this.uiElementPanelControl1.Name = "uiElementPanelControl1";
			this.uiElementPanelControl1.Padding = new Thickness(3, 0, 0, 0);
			this.uiElementPanelControl1.Size = new Size(800, 480);
			// 
			// uiButtonOK
			// 
			this.uiButtonOK.Font = new Font("Tahoma", 12F, FontStyle.Regular);
			this.uiButtonOK.IsFocusable = false;
			this.uiButtonOK.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 609, 400, 0, 0, 105, 50);
			this.uiButtonOK.Name = "uiButtonOK";
			this.uiButtonOK.TabIndex = 1;
			this.uiButtonOK.Text = "Return";
			this.uiButtonOK.Click += new UIMouseEventHandler(this.uiButtonOK_Click);
			// 
			// uiButtonCancel
			// 
			this.uiButtonCancel.Font = new Font("Tahoma", 12F, FontStyle.Regular);
			this.uiButtonCancel.IsFocusable = false;
			this.uiButtonCancel.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 609, 324, 0, 0, 105, 50);
			this.uiButtonCancel.Name = "uiButtonCancel";
			this.uiButtonCancel.TabIndex = 2;
			this.uiButtonCancel.Text = "Cancel";
			this.uiButtonCancel.Click += new UIMouseEventHandler(this.uiButtonCancel_Click);
			// 
			// uiLabel1
			// 
			this.uiLabel1.Font = new Font("Tahoma", 10F, FontStyle.Regular);
			this.uiLabel1.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 86, 49, 0, 0, 44, 17);
			this.uiLabel1.Name = "uiLabel1";
			this.uiLabel1.TabIndex = 3;
			this.uiLabel1.Tag = "";
			this.uiLabel1.Text = "Label1:";
			// 
			// uiLabel2
			// 
			this.uiLabel2.Font = new Font("Tahoma", 10F, FontStyle.Regular);
			this.uiLabel2.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 86, 98, 0, 0, 44, 17);
			this.uiLabel2.Name = "uiLabel2";
			this.uiLabel2.TabIndex = 4;
			this.uiLabel2.Tag = "";
			this.uiLabel2.Text = "Label2:";
			// 
			// uiLabelButtonMode
			// 
			this.uiLabelButtonMode.Font = new Font("Tahoma", 10F, FontStyle.Regular);
			this.uiLabelButtonMode.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 86, 145, 0, 0, 80, 17);
			this.uiLabelButtonMode.Name = "uiLabelButtonMode";
			this.uiLabelButtonMode.TabIndex = 5;
			this.uiLabelButtonMode.Tag = "";
			this.uiLabelButtonMode.Text = "Button Mode:";
			// 
			// uiLabel4
			// 
			this.uiLabel4.Font = new Font("Tahoma", 10F, FontStyle.Regular);
			this.uiLabel4.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 86, 239, 0, 0, 44, 17);
			this.uiLabel4.Name = "uiLabel4";
			this.uiLabel4.TabIndex = 6;
			this.uiLabel4.Tag = "";
			this.uiLabel4.Text = "Label4:";
			// 
			// uiLabel3
			// 
			this.uiLabel3.Font = new Font("Tahoma", 10F, FontStyle.Regular);
			this.uiLabel3.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 86, 192, 0, 0, 44, 17);
			this.uiLabel3.Name = "uiLabel3";
			this.uiLabel3.TabIndex = 7;
			this.uiLabel3.Tag = "";
			this.uiLabel3.Text = "Label3:";
			// 
			// uiLabel5
			// 
			this.uiLabel5.Font = new Font("Tahoma", 10F, FontStyle.Regular);
			this.uiLabel5.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 86, 286, 0, 0, 44, 17);
			this.uiLabel5.Name = "uiLabel5";
			this.uiLabel5.TabIndex = 8;
			this.uiLabel5.Tag = "";
			this.uiLabel5.Text = "Label5:";
			// 
			// uiLabel6
			// 
			this.uiLabel6.Font = new Font("Tahoma", 10F, FontStyle.Regular);
			this.uiLabel6.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 86, 333, 0, 0, 44, 17);
			this.uiLabel6.Name = "uiLabel6";
			this.uiLabel6.TabIndex = 9;
			this.uiLabel6.Tag = "";
			this.uiLabel6.Text = "Label6:";
			// 
			// uiLabel7
			// 
			this.uiLabel7.Font = new Font("Tahoma", 10F, FontStyle.Regular);
			this.uiLabel7.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 86, 380, 0, 0, 44, 17);
			this.uiLabel7.Name = "uiLabel7";
			this.uiLabel7.TabIndex = 9;
			this.uiLabel7.Tag = "";
			this.uiLabel7.Text = "Label7:";
			// 
			// uiLabel8
			// 
			this.uiLabel8.Font = new Font("Tahoma", 10F, FontStyle.Regular);
			this.uiLabel8.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 86, 427, 0, 0, 44, 17);
			this.uiLabel8.Name = "uiLabel8";
			this.uiLabel8.TabIndex = 10;
			this.uiLabel8.Tag = "";
			this.uiLabel8.Text = "Label8:";
			// 
			// uiButton1
			// 
			this.uiButton1.Font = new Font("Tahoma", 10F, FontStyle.Regular);
			this.uiButton1.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 259, 42, 0, 0, 300, 32);
			this.uiButton1.Name = "uiButton1";
			this.uiButton1.Padding = new Thickness(3, 0, 0, 0);
			this.uiButton1.TabIndex = 11;
			this.uiButton1.Tag = "";
			this.uiButton1.TextAlignment = Resco.Drawing.Alignment.MiddleLeft;
			this.uiButton1.Click += new UIMouseEventHandler(this.ButtonClick);
			// 
			// uiButton2
			// 
			this.uiButton2.Font = new Font("Tahoma", 10F, FontStyle.Regular);
			this.uiButton2.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 259, 89, 0, 0, 300, 32);
			this.uiButton2.Name = "uiButton2";
			this.uiButton2.Padding = new Thickness(3, 0, 0, 0);
			this.uiButton2.TabIndex = 12;
			this.uiButton2.Tag = "";
			this.uiButton2.TextAlignment = Resco.Drawing.Alignment.MiddleLeft;
			this.uiButton2.Click += new UIMouseEventHandler(this.ButtonClick);
			// 
			// uiButton3
			// 
			this.uiButton3.Font = new Font("Tahoma", 10F, FontStyle.Regular);
			this.uiButton3.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 259, 183, 0, 0, 300, 32);
			this.uiButton3.Name = "uiButton3";
			this.uiButton3.Padding = new Thickness(3, 0, 0, 0);
			this.uiButton3.TabIndex = 14;
			this.uiButton3.Tag = "";
			this.uiButton3.TextAlignment = Resco.Drawing.Alignment.MiddleLeft;
			this.uiButton3.Click += new UIMouseEventHandler(this.ButtonClick);
			// 
			// uiButton4
			// 
			this.uiButton4.Font = new Font("Tahoma", 10F, FontStyle.Regular);
			this.uiButton4.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 259, 230, 0, 0, 300, 32);
			this.uiButton4.Name = "uiButton4";
			this.uiButton4.Padding = new Thickness(3, 0, 0, 0);
			this.uiButton4.TabIndex = 15;
			this.uiButton4.Tag = "";
			this.uiButton4.TextAlignment = Resco.Drawing.Alignment.MiddleLeft;
			this.uiButton4.Click += new UIMouseEventHandler(this.ButtonClick);
			// 
			// uiButton5
			// 
			this.uiButton5.Font = new Font("Tahoma", 10F, FontStyle.Regular);
			this.uiButton5.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 259, 277, 0, 0, 300, 32);
			this.uiButton5.Name = "uiButton5";
			this.uiButton5.Padding = new Thickness(3, 0, 0, 0);
			this.uiButton5.TabIndex = 16;
			this.uiButton5.Tag = "";
			this.uiButton5.TextAlignment = Resco.Drawing.Alignment.MiddleLeft;
			this.uiButton5.Click += new UIMouseEventHandler(this.ButtonClick);
			// 
			// uiButton6
			// 
			this.uiButton6.Font = new Font("Tahoma", 10F, FontStyle.Regular);
			this.uiButton6.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 259, 324, 0, 0, 300, 32);
			this.uiButton6.Name = "uiButton6";
			this.uiButton6.Padding = new Thickness(3, 0, 0, 0);
			this.uiButton6.TabIndex = 17;
			this.uiButton6.Tag = "";
			this.uiButton6.TextAlignment = Resco.Drawing.Alignment.MiddleLeft;
			this.uiButton6.Click += new UIMouseEventHandler(this.ButtonClick);
			// 
			// uiButton7
			// 
			this.uiButton7.Font = new Font("Tahoma", 10F, FontStyle.Regular);
			this.uiButton7.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 259, 371, 0, 0, 300, 32);
			this.uiButton7.Name = "uiButton7";
			this.uiButton7.Padding = new Thickness(3, 0, 0, 0);
			this.uiButton7.TabIndex = 18;
			this.uiButton7.Tag = "";
			this.uiButton7.TextAlignment = Resco.Drawing.Alignment.MiddleLeft;
			this.uiButton7.Click += new UIMouseEventHandler(this.ButtonClick);
			// 
			// uiButton8
			// 
			this.uiButton8.Font = new Font("Tahoma", 10F, FontStyle.Regular);
			this.uiButton8.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 259, 418, 0, 0, 300, 32);
			this.uiButton8.Name = "uiButton8";
			this.uiButton8.Padding = new Thickness(3, 0, 0, 0);
			this.uiButton8.TabIndex = 16;
			this.uiButton8.Tag = "";
			this.uiButton8.TextAlignment = Resco.Drawing.Alignment.MiddleLeft;
			this.uiButton8.Click += new UIMouseEventHandler(this.ButtonClick);
			// 
			// uiButtonClearAll
			// 
			this.uiButtonClearAll.Font = new Font("Tahoma", 12F, FontStyle.Regular);
			this.uiButtonClearAll.IsFocusable = false;
			this.uiButtonClearAll.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 609, 42, 0, 0, 105, 50);
			this.uiButtonClearAll.Name = "uiButtonClearAll";
			this.uiButtonClearAll.TabIndex = 2;
			this.uiButtonClearAll.Text = "Clear All";
			this.uiButtonClearAll.Click += new UIMouseEventHandler(this.uiButtonClearAll_Click);
			// 
			// uiLabelNotice
			// 
			this.uiLabelNotice.Font = new Font("Tahoma", 9F, FontStyle.Regular);
			this.uiLabelNotice.Layout = new ElementLayout(HAlignment.Center, VAlignment.Top, 67, 458, 0, 0, 118, 15);
			this.uiLabelNotice.Name = "uiLabelNotice";
			this.uiLabelNotice.TabIndex = 10;
			this.uiLabelNotice.Text = " Note to Administrator";
			// 
			// uiPanelButtonMode
			// 
			this.uiPanelButtonMode.BorderColor = Color.DimGray;
			this.uiPanelButtonMode.Children.Add(this.uiRadioButtonLabelMode);
			this.uiPanelButtonMode.Children.Add(this.uiRadioButtonTimerMode);
			this.uiPanelButtonMode.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 259, 136, 0, 0, 300, 32);
			this.uiPanelButtonMode.Name = "uiPanelButtonMode";
			this.uiPanelButtonMode.Padding = new Thickness(1);
			this.uiPanelButtonMode.RoundedCornerRadius = 2;
			this.uiPanelButtonMode.TabIndex = 22;
			// 
			// uiRadioButtonLabelMode
			// 
			this.uiRadioButtonLabelMode.Checked = true;
			this.uiRadioButtonLabelMode.Font = new Font("Tahoma", 10F, FontStyle.Regular);
			this.uiRadioButtonLabelMode.IsFocusable = false;
			this.uiRadioButtonLabelMode.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 7, 0, 0, 0, 60, 28);
			this.uiRadioButtonLabelMode.Name = "uiRadioButtonLabelMode";
			this.uiRadioButtonLabelMode.Text = "Label";
			this.uiRadioButtonLabelMode.CheckedChanged += new EventHandler(this.uiRadioButtonLabelMode_CheckedChanged);
			// 
			// uiRadioButtonTimerMode
			// 
			this.uiRadioButtonTimerMode.Font = new Font("Tahoma", 10F, FontStyle.Regular);
			this.uiRadioButtonTimerMode.IsFocusable = false;
			this.uiRadioButtonTimerMode.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 150, 0, 0, 0, 62, 28);
			this.uiRadioButtonTimerMode.Name = "uiRadioButtonTimerMode";
			this.uiRadioButtonTimerMode.TabIndex = 1;
			this.uiRadioButtonTimerMode.Text = "Timer";
			this.uiRadioButtonTimerMode.CheckedChanged += new EventHandler(this.uiRadioButtonTimerMode_CheckedChanged);
			// 
			// uiLabelTimerDuration
			// 
			this.uiLabelTimerDuration.Font = new Font("Tahoma", 10F, FontStyle.Regular);
			this.uiLabelTimerDuration.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 86, 7, 0, 0, 94, 17);
			this.uiLabelTimerDuration.Name = "uiLabelTimerDuration";
			this.uiLabelTimerDuration.TabIndex = 3;
			this.uiLabelTimerDuration.Tag = "";
			this.uiLabelTimerDuration.Text = "Timer Duration:";
			// 
			// uiButtonTimerDuration
			// 
			this.uiButtonTimerDuration.Font = new Font("Tahoma", 10F, FontStyle.Regular);
			this.uiButtonTimerDuration.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 259, 0, 0, 0, 300, 32);
			this.uiButtonTimerDuration.Name = "uiButtonTimerDuration";
			this.uiButtonTimerDuration.Padding = new Thickness(3, 0, 0, 0);
			this.uiButtonTimerDuration.TabIndex = 11;
			this.uiButtonTimerDuration.Tag = "";
			this.uiButtonTimerDuration.Text = "THIS CONTROL IS LOCATED UPON FORM LOAD";
			this.uiButtonTimerDuration.TextAlignment = Resco.Drawing.Alignment.MiddleLeft;
			this.uiButtonTimerDuration.Click += new UIMouseEventHandler(this.uiButtonTimerDuration_Click);
			// 
			// FormEditButton
			// 
			this.AutoScaleDimensions = new SizeF(96F, 96F);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.ClientSize = new Size(800, 480);
			this.ControlBox = false;
			this.Controls.Add(this.uiElementPanelControl1);
			this.FormBorderStyle = FormBorderStyle.None;
			this.Name = "FormEditButton";
			this.Text = "FormButtonEditor";
			this.Load += new EventHandler(this.FormButtonEditor_Load);
			this.uiElementPanelControl1.ResumeElementLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Order matters here: the lists, slot mapping and firstS2ControlIndex must all exist
		/// before LocateControls and EnableControls run.
		/// </summary>
		private void FormButtonEditor_Load(object sender, EventArgs e) {
			// save the initial name, we need this to detect changes.
			// don't cache the product class because we don't expect this form to stay open forever
			initialAlternateName = ProdData.GetProductField(Category, Button, PDFN_Lang2BtnName);

			// Slot i is always uiLabel(i+1) and uiButton(i+1), because the rest of the class
			// indexes these lists by slot.
			InitializeLabelList();
			InitializeButtonList();

			// initialize all item settings (does not include button mode yet!)
			timerExp1Value = ProdData.GetProductFieldInt(Category, Button, PDFN_Timer1Exp);
            // Timer duration is held in seconds, so it uses the hours/minutes/seconds formatter.
            uiButtonTimerDuration.Text = CreatePrettyExpireString2(timerExp1Value);
            useThruCategoryDefault = ProdData.GetCategoryField(Category, PDCFN_UseThruDefault);

			// initialize controls based upon Format class definition
			int formatNumber = ProdData.GetCategoryFieldInt(Category, PDCFN_FormatNumber);

			format = FormMain.formats.GetFormat(formatNumber + 1);  // correct the index
			// The form closes before any slot is mapped, so no field of the record is touched.
			if (format == null) {
				MessageBoxEx.Show(string.Format(LS.Get(LS.Str.ErrorInvalidFormat), formatNumber + 1));
				this.Close();
				return;
			}

			// iterate the format class and find the fields to edit as dictated there
			int labelButtonIdx = 0;
			// i walks the format's edit fields while labelButtonIdx counts filled slots. They
			// drift apart when a field is skipped: if field 1 is the alternate name and that
			// option is off, field 2 goes to slot 1 and fmtClassEditFldIdx starts [0, 2, ...].
			for (int i = 0; i < format.EditFieldCount; i++) {

				// guard against incorrect format definitions
				if (i >= labels.Count || i >= buttons.Count)
					break;

				EditField editFld = format.GetEditField(i);
				// skip alternate name field if alternate button names are not enabled.
				if (!string.Equals(editFld.PDField, PDFN_Lang2BtnName, StringComparison.OrdinalIgnoreCase) || UserSettings.AlternateButtonNames) {
					// Fields marked invalid or for the Windows device take no slot.
					if (editFld.FieldValid && editFld.Device != EditField.DeviceType.Windows) {

						// save the control index of the first "supporting" field (i.e. not S1)
						if (editFld.Section == EditField.SectionType.S2 && firstS2ControlIndex == -1)
							firstS2ControlIndex = labelButtonIdx;

                        labels[labelButtonIdx].Text = editFld.Prompt + LS.Get(LS.Str.PromptTerminator);
						fmtClassEditFldIdx.Add(i);
						dbFieldName.Add(editFld.PDField);

						// Create the text in the buttons
						buttons[labelButtonIdx].Text = ProdData.GetProductField(Category, Button, editFld.PDField);
						// tag the button with its index so we know which button was pressed
						buttons[labelButtonIdx].Tag = labelButtonIdx;

						// check for the special fields UseThru and Exp1
						if (string.Equals(editFld.PDField, PDFN_UseThru, StringComparison.OrdinalIgnoreCase)) {
							// The stored value, which may be empty, becomes the override the slot
							// is compared against.
							useThruButton = ProdData.GetProductField(Category, Button, editFld.PDField);
							useThruControlIndex = labelButtonIdx;
						}
						else if (string.Equals(editFld.PDField, PDFN_Exp1, StringComparison.OrdinalIgnoreCase)) {
							exp1Value = ProdData.GetProductFieldInt(Category, Button, editFld.PDField);
							buttons[labelButtonIdx].Text = CreatePrettyExpireString(exp1Value);
							exp1ControlIndex = labelButtonIdx;
						}
						else if (string.Equals(editFld.PDField, PDFN_Exp2, StringComparison.OrdinalIgnoreCase)) {
							exp2Value = ProdData.GetProductFieldInt(Category, Button, editFld.PDField);
							buttons[labelButtonIdx].Text = CreatePrettyExpireString(exp2Value);
							exp2ControlIndex = labelButtonIdx;
						}
						labelButtonIdx++;
					}
				}
			}	// end of for-loop

			// to facilitate iteration in methods where this is used, store the count
			controlCount = labelButtonIdx;
			// A format with no S2 field: the button mode goes below the last field.
			if (firstS2ControlIndex == -1)
				firstS2ControlIndex = controlCount;

			// turn off the rest
			for (; labelButtonIdx < labels.Count; labelButtonIdx++) {
				labels[labelButtonIdx].Visible = false;
				buttons[labelButtonIdx].Visible = false;
			}
            
			UpdateUseThruButton();
            uiLabelNotice.Text = format.AdminNotice;
			// Requires firstS2ControlIndex to be final, because it decides where the mode and
			// timer rows go.
			LocateControls();

			// Runs with the designer default (Label checked), so visibility is set even if the
			// radio assignment below raises no change event.
			EnableControls();

			// now handle the button mode control
			if (string.Equals(ProdData.GetProductField(Category, Button, PDFN_ButtonMode), "L", StringComparison.OrdinalIgnoreCase)) {
				uiRadioButtonLabelMode.Checked = true;
			} else {
				uiRadioButtonTimerMode.Checked = true;
			}
		}

		// this is used after creating the controls so we can arrange the
		// secondary timer exp1 control below the button mode control
		private void LocateControls() {
			int yLabelPos = yFirstLabel;
			int yButtonPos = yFirstButton;

			for (int i = 0; i < labels.Count; i++) {

				if (i < firstS2ControlIndex) {
					// handle primary field
					labels[i].Location = new Point(xLabels,yLabelPos); 
					buttons[i].Location = new Point(xButtons, yButtonPos);
					yLabelPos += 47;
					yButtonPos += 47;
				}
				else {
					if (i == firstS2ControlIndex) {
						// arrange the button mode and timer exp
						uiLabelButtonMode.Location = new Point(xLabels, yLabelPos); 
						uiPanelButtonMode.Location = new Point(xButtons, yButtonPos);
						yLabelPos += 47;
						yButtonPos += 47;
						uiLabelTimerDuration.Location = new Point(xLabels, yLabelPos); 
						uiButtonTimerDuration.Location = new Point(xButtons, yButtonPos);
					}
												// handle secondary field
					labels[i].Location = new Point(xLabels, yLabelPos);
					buttons[i].Location = new Point(xButtons, yButtonPos);
					yLabelPos += 47;
					yButtonPos += 47;
				}
			}
		}

		// select from custom or product values
		private void ButtonClick(object sender, UIMouseEventArgs e) {
			UIButton b = (UIButton)sender;

			string promptText;
			int maxLen = 0;
			// Tag was set to the slot index in Load; only the mapped slots are visible and
			// clickable.
			int index = (int)b.Tag;

			int fmtIndex = fmtClassEditFldIdx[index];
			EditField editFld = format.GetEditField(fmtIndex);

			// handle fields that require special controls
			if (index == exp1ControlIndex) {
				HandleExp1FieldClick();
				return;
			}
			else if (index == exp2ControlIndex) {
				HandleExp2FieldClick();
				return;
			}
			maxLen = editFld.MaxLen;
			promptText = editFld.Prompt;

			// generically handle keyboard inputs
			FormKeyboard kb = new FormKeyboard();
			kb.UseManagerBackgroundGradient = true;
			kb.Header = promptText;
			// The keyboard opens with the current text; for use-thru without an override, that is
			// the category default on display.
			kb.Value = b.Text;
			kb.MaxLen = maxLen;
			kb.Layout = LS.DetermineKeyboardLayout();
			kb.ShowDialog();

			if (kb.DialogResult == DialogResult.OK) {
				// special case: UseThru buttons allows for blank fields (no change)
				if (index == useThruControlIndex) {
					if (kb.Value == useThruCategoryDefault) {
						useThruButton = string.Empty;
					}
					else {
						useThruButton = kb.Value;
					}
				}
				else if (kb.Value != buttons[index].Text) {
	                buttons[index].Text = kb.Value;
	            }
			}
            kb.Dispose();
            // update the UseThru button
			UpdateUseThruButton();
			UpdateOKButtonText();
		}

		private void HandleExp1FieldClick() {
            // Days/hours/minutes mode, bounded by CustomConfig.MaxExpire; the result is kept in
            // exp1Value as minutes.
            FormEditExpiration ee = new FormEditExpiration();

			EditField editFld = format.GetEditField(fmtClassEditFldIdx[exp1ControlIndex]);

			ee.Header = editFld.Prompt;
			ee.Mode = FormEditExpiration.EditMode.Mode_DHM;
			ee.MaxExpire = CustomConfig.MaxExpire;
			ee.ExpireValue = exp1Value;
			ee.ShowDialog();

			if (ee.DialogResult == DialogResult.OK) {
				exp1Value = ee.ExpireValue;
				buttons[exp1ControlIndex].Text = CreatePrettyExpireString(exp1Value);
			}

			ee.Dispose();
			UpdateOKButtonText();
		}

		// this does not use the overall bounds values, but imposes one on minutes and seconds
		private void HandleExp2FieldClick() {
            FormEditExpiration ee = new FormEditExpiration();

			EditField editFld = format.GetEditField(fmtClassEditFldIdx[exp2ControlIndex]);

			ee.Header = editFld.Prompt;

            // No Mode or MaxExpire is set here, so the dialog uses its own defaults.
            ee.ExpireValue = exp2Value;
			ee.ShowDialog();

			if (ee.DialogResult == DialogResult.OK) {
				exp2Value = ee.ExpireValue;
				buttons[exp2ControlIndex].Text = CreatePrettyExpireString(exp2Value);
			}

			ee.Dispose();
			UpdateOKButtonText();
		}

		private void uiButtonTimerDuration_Click(object sender, UIMouseEventArgs e){
            // Hours/minutes/seconds mode; the result is kept in timerExp1Value as seconds.
            FormEditExpiration ee = new FormEditExpiration();

			ee.Header = LS.Get(LS.Str.TimerDuration);
			ee.Mode = FormEditExpiration.EditMode.Mode_HMS;
			ee.MaxExpire = CustomConfig.MaxExpire;
			ee.ExpireValue = timerExp1Value;
			ee.ShowDialog();

			if (ee.DialogResult == DialogResult.OK) {
				timerExp1Value = ee.ExpireValue;
                uiButtonTimerDuration.Text = CreatePrettyExpireString2(timerExp1Value);
			}

			ee.Dispose();
			UpdateOKButtonText();
		}

		/// <summary>
		/// Blanks all eight buttons, hidden ones included, zeroes the exp values and drops the
		/// use-thru override. Button mode and timer duration stay as they are.
		/// CreatePrettyExpireString(0) is empty, so the blank exp buttons match their zeroed
		/// values.
		/// </summary>
		private void uiButtonClearAll_Click(object sender, UIMouseEventArgs e) {
			// zap the buttons with no prejudice
			for (int i=0; i<buttons.Count; i++) {
                buttons[i].Text = string.Empty;
            }

			exp1Value = 0;
			exp2Value = 0;
			useThruButton = string.Empty;
			UpdateOKButtonText();
			UpdateUseThruButton();
		}

		private void uiButtonCancel_Click(object sender, UIMouseEventArgs e) {
			this.DialogResult = DialogResult.Cancel;
			// No write happens on this path: only InspectForm in Save mode changes ProdData.
			this.Close();
		}

		/// <summary>
		/// Without an override, the slot shows the category default in gray italic. With one, it
		/// shows the override in normal colour and regular style. A new Font is created only when
		/// the current style differs.
		/// </summary>
		private void UpdateUseThruButton() {

			if (useThruControlIndex < 0)		// not found possibility
				return;

			Font buttonFont = buttons[useThruControlIndex].Font;

			// Default button behavior/appearance
			if (useThruButton == string.Empty) {
	            buttons[useThruControlIndex].Text = useThruCategoryDefault;
				buttons[useThruControlIndex].ForeColor = Color.DimGray;

				// italicize
				if ((buttonFont.Style &  FontStyle.Italic) != FontStyle.Italic)
					buttons[useThruControlIndex].Font = new Font(buttonFont.Name, buttonFont.Size, FontStyle.Italic);
	        }
			else {
	            buttons[useThruControlIndex].Text = useThruButton;
	            buttons[useThruControlIndex].ForeColor = SystemColors.ControlText;

	            // normalize
    			if ((buttonFont.Style & FontStyle.Italic) == FontStyle.Italic)
		            buttons[useThruControlIndex].Font = new Font(buttonFont.Name, buttonFont.Size, FontStyle.Regular);
	        }
		}

		private void UpdateOKButtonText() {

			// Runs a full comparison against ProdData without writing, so the buttons reflect
			// whether anything differs from what is stored now.
			bool bDirty = InspectForm(IFMode.Inspect);

			if (bDirty) {
                uiButtonOK.Text = LS.Get(LS.Str.Save);
                uiButtonCancel.Visible = true;
			}
			else {
                uiButtonOK.Text = LS.Get(LS.Str.Return);
                uiButtonCancel.Visible = false;
			}
		}
		// this button hit saves changes if any, and exits
		private void uiButtonOK_Click(object sender, UIMouseEventArgs e) {
			// Save and RecordChanged happen only when InspectForm wrote something; DialogResult is
			// OK either way.
			if (InspectForm(IFMode.Save)) {
				ProdData.Save();
				recordChanged = true;

				// Read after saving, so this is the value now stored, compared with what Load
				// captured.
				string alternateName = ProdData.GetProductField(Category, Button, PDFN_Lang2BtnName);
				if (alternateName != initialAlternateName)
					alternateNameChanged = true;
			}
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		// this method is used to see if anything has changed via bDirty flag, and optionally to save as well
		private bool InspectForm(IFMode mode) {
			// Every differing field is checked and, in Save mode, written; there is no early
			// return, so one call saves all changes.
			bool bDirty = false;

			// Check the button mode first
			string buttonMode = uiRadioButtonLabelMode.Checked ? "L" : "T";
			string dbCheckButtonMode = ProdData.GetProductField(Category, Button, PDFN_ButtonMode);
			if (!string.Equals(buttonMode, dbCheckButtonMode, StringComparison.OrdinalIgnoreCase)) {
				if (mode == IFMode.Save) {
					ProdData.SetProductField(Category, Button, PDFN_ButtonMode, buttonMode);
				}
				bDirty = true;
			}
			// now timer1_exp
			if (timerExp1Value != ProdData.GetProductFieldInt(Category, Button, PDFN_Timer1Exp)) {
				if (mode == IFMode.Save) {
					ProdData.SetProductFieldInt(Category, Button, PDFN_Timer1Exp, timerExp1Value);
				}
				bDirty = true;
			}

			// Check the other labels and buttons
			for (int idx=0; idx < controlCount; idx++) {

				// handle special cases first
				if (idx == exp1ControlIndex) {
					if (exp1Value != ProdData.GetProductFieldInt(Category, Button, dbFieldName[idx])) {
						if (mode == IFMode.Save) {
							ProdData.SetProductFieldInt(Category, Button, dbFieldName[idx], exp1Value);
						}
						bDirty = true;
					}
				}
				else if (idx == exp2ControlIndex) {
					if (exp2Value != ProdData.GetProductFieldInt(Category, Button, dbFieldName[idx])) {
						if (mode == IFMode.Save) {
							ProdData.SetProductFieldInt(Category, Button, dbFieldName[idx], exp2Value);
						}
						bDirty = true;
					}
				}
				else if (idx == useThruControlIndex) {
					// An empty override is compared directly against the stored string, so an
					// empty stored value counts as unchanged.
					if (useThruButton != ProdData.GetProductField(Category, Button, dbFieldName[idx])) {
						if (mode == IFMode.Save) {
							ProdData.SetProductField(Category, Button, dbFieldName[idx], useThruButton);
						}
						bDirty = true;
					}
				}
				// generic case now trivial!
				else {
					// Generic slots compare button text directly with the stored string.
					if (buttons[idx].Text != ProdData.GetProductField(Category, Button, dbFieldName[idx])) {
						if (mode == IFMode.Save) {
							ProdData.SetProductField(Category, Button, dbFieldName[idx], buttons[idx].Text);
						}
						bDirty = true;
					}
				}
			}	// end of for-loop

			return bDirty;
		}

		// Convert minutes to days, hours & minutes, or none
		private string CreatePrettyExpireString(int expire) {

			int days = expire / (24 * 60);
			int hours = (expire % (24 * 60)) / 60;
			int minutes = expire % 60;
			string prettyExpireString = string.Empty;
			string spacer = "; ";

			if (days == 1)
                prettyExpireString = LS.Get(LS.Str.OneDay);
			else if (days > 1)
                prettyExpireString = string.Format(LS.Get(LS.Str.nDays), days);

			if (hours > 0) {
				if(prettyExpireString.Length > 0)
					prettyExpireString += spacer;

				if (hours == 1)
                    prettyExpireString += LS.Get(LS.Str.OneHour);
				else if(hours > 1)
                    prettyExpireString += String.Format(LS.Get(LS.Str.nHours), hours);

			}

			if (minutes > 0) {
				if (prettyExpireString.Length > 0)
					prettyExpireString += spacer;

				if (minutes == 1)
                    prettyExpireString += LS.Get(LS.Str.OneMinute);
				else if(minutes > 1)
                    prettyExpireString += String.Format(LS.Get(LS.Str.nMinutes), minutes);

			}
			
			return prettyExpireString;
		}

		/// <summary>
		/// Treats the input as seconds. Example: 3725 gives hours 1, minutes 2, seconds 5, so the
		/// result is OneHour; 2 minutes; 5 seconds, each part from LS. Zero gives an empty string.
		/// </summary>
		private string CreatePrettyExpireString2(int expire) {
			int hours = expire / 3600;
			int minutes = expire % 3600 / 60;
			int seconds = expire % 60;
			string pretty = string.Empty;
			string spacer = "; ";

			if (hours > 0) {
                if (pretty.Length > 0)
                    pretty += spacer;

                if (hours == 1)
                    pretty += LS.Get(LS.Str.OneHour);
                else if (hours > 1)
                    pretty += String.Format(LS.Get(LS.Str.nHours), hours);
			}

			if (minutes > 0) {
                if (pretty.Length > 0)
                    pretty += spacer;

                if (minutes == 1)
                    pretty += LS.Get(LS.Str.OneMinute);
                else if (minutes > 1)
                    pretty += String.Format(LS.Get(LS.Str.nMinutes), minutes);
			}

            if (seconds > 0) {
                if (pretty.Length > 0)
                    pretty += spacer;

                if (seconds == 1)
                    pretty += LS.Get(LS.Str.OneSecond);
                else if (seconds > 1)
                    pretty += String.Format(LS.Get(LS.Str.nSeconds), seconds);
            }

			return pretty;
		}

		private void InitializeControlStyles() {

            FMStyle.Init(uiElementPanelControl1);

            FMStyle.Init(uiButton1);
            FMStyle.Init(uiButton2);
            FMStyle.Init(uiButton3);
            FMStyle.Init(uiButton4);
            FMStyle.Init(uiButton5);
            FMStyle.Init(uiButton6);
            FMStyle.Init(uiButton7);
            FMStyle.Init(uiButton8);
            FMStyle.Init(uiButtonTimerDuration);

            FMStyle.Init(uiButtonClearAll);
            FMStyle.Init(uiButtonCancel);
            FMStyle.Init(uiButtonOK);

            // don't derive this from the manager!
            uiPanelButtonMode.BackgroundGradient = FMStyle.ButtonBackgroundGradient;
            uiPanelButtonMode.BorderColor = FMStyle.ButtonBorderColor;
            uiPanelButtonMode.BorderThickness = 2;
        }

		private void InitializeLabelList() {
			// Add order fixes the slot-to-row order used by every index into this list.
			labels.Add(uiLabel1);
			labels.Add(uiLabel2);
			labels.Add(uiLabel3);
			labels.Add(uiLabel4);
			labels.Add(uiLabel5);
			labels.Add(uiLabel6);
			labels.Add(uiLabel7);
			labels.Add(uiLabel8);
		}

		private void InitializeButtonList() {
			buttons.Add(uiButton1);
			buttons.Add(uiButton2);
			buttons.Add(uiButton3);
			buttons.Add(uiButton4);
			buttons.Add(uiButton5);
			buttons.Add(uiButton6);
			buttons.Add(uiButton7);
			buttons.Add(uiButton8);
		}

		private void uiRadioButtonLabelMode_CheckedChanged(object sender, EventArgs e) {
			// Acts only when this radio becomes checked, which re-applies visibility and the dirty
			// state for the new mode.
			if (uiRadioButtonLabelMode.Checked) {
				EnableControls();
				UpdateOKButtonText();
			}
		}

		private void uiRadioButtonTimerMode_CheckedChanged(object sender, EventArgs e) {
			if (uiRadioButtonTimerMode.Checked) {
				EnableControls();
				UpdateOKButtonText();
			}
		}

		/// <summary>
		/// Timer mode shows the timer row and hides the notice and every row from
		/// firstS2ControlIndex on. Label mode hides the timer row and shows S2 rows only up to the
		/// number of mapped slots, because fmtClassEditFldIdx.Count equals controlCount.
		/// </summary>
		private void EnableControls() {
			if (uiRadioButtonTimerMode.Checked) {
                uiLabelTimerDuration.Visible = true;
                uiButtonTimerDuration.Visible = true;
                uiLabelNotice.Visible = false;

				// hide S2
				for (int i=firstS2ControlIndex; i<labels.Count; i++) {
					labels[i].Visible = false;
					buttons[i].Visible = false;
				}
			}
			else {
                uiLabelTimerDuration.Visible = false;
                uiButtonTimerDuration.Visible = false;
                uiLabelNotice.Visible = true;

				for (int i=firstS2ControlIndex; i<labels.Count; i++) {
					if (i < fmtClassEditFldIdx.Count) {
						labels[i].Visible = true;
						buttons[i].Visible = true;
					}
					else {
						labels[i].Visible = false;
						buttons[i].Visible = false;
					}
				}
			}
		}
	}
}
