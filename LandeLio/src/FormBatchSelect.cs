/*
 * A full-screen dialog that lets the user pick one batch name from Batches.AllNames or cancel.
 * InitializeComponent lays out 21 batch buttons in three columns of seven, and the constructor
 * styles them and stores them in index order in the buttons list. On Load, slot i shows the i-th
 * batch name or is hidden, and small name sets are shifted right to sit centred. A batch click
 * stores that button's text in BatchName and sets OK, Return sets Cancel, and both close the form,
 * so callers read FMDialogResult and BatchName after it closes. Header and FMBackground only take
 * effect if set before the form loads, because only Load applies them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LandeLio
{
  public class FormBatchSelect : Form
  {
    //==========================================================================
    // GENERAL
    //--------------------------------------------------------------------------
    private String formHeader = "";
    private FMStyle.FMBackground fmBackground = FMStyle.FMBackground.Manager;
    /// <summary>
    /// Stays at the enum's default value unless one of the two click handlers runs before the form
    /// closes.
    /// </summary>
    private FMDialogResult fmDialogResult;
    public FMDialogResult FMDialogResult { get { return fmDialogResult; } }
    /// <summary>
    /// Remains empty unless a batch button is clicked.
    /// </summary>
    private String batchName = "";
    public String BatchName { get { return batchName; } }
    public String Header { set { formHeader = value; } }
    public FMStyle.FMBackground FMBackground { set { fmBackground = value; } }
    /// <summary>
    /// List index i is the slot for Batches.AllNames[i]; the order comes from the Add calls in the
    /// constructor, not from the order the buttons were added as panel children.
    /// </summary>
    private List<Resco.UIElements.UIButton> buttons = new List<Resco.UIElements.UIButton>();
    //==========================================================================

    private System.ComponentModel.IContainer components = null;
    private Resco.UIElements.Controls.UIElementPanelControl uiElementPanelControl1;
    private Resco.UIElements.UIButton uiButtonBatch01;
    private Resco.UIElements.UIButton uiButtonBatch03;
    private Resco.UIElements.UIButton uiButtonBatch04;
    private Resco.UIElements.UIButton uiButtonBatch05;
    private Resco.UIElements.UIButton uiButtonBatch02;
    private Resco.UIElements.UIButton uiButtonBatch06;
    private Resco.UIElements.UILabel uiLabelFormHeader;
    private Resco.UIElements.UIButton uiButtonReturn;
    private Resco.UIElements.UIButton uiButtonBatch07;
    private Resco.UIElements.UIButton uiButtonBatch08;
    private Resco.UIElements.UIButton uiButtonBatch10;
    private Resco.UIElements.UIButton uiButtonBatch11;
    private Resco.UIElements.UIButton uiButtonBatch12;
    private Resco.UIElements.UIButton uiButtonBatch09;
    private Resco.UIElements.UIButton uiButtonBatch13;
    private Resco.UIElements.UIButton uiButtonBatch14;
    private Resco.UIElements.UIButton uiButtonBatch15;
    private Resco.UIElements.UIButton uiButtonBatch17;
    private Resco.UIElements.UIButton uiButtonBatch18;
    private Resco.UIElements.UIButton uiButtonBatch19;
    private Resco.UIElements.UIButton uiButtonBatch16;
    private Resco.UIElements.UIButton uiButtonBatch20;
    private Resco.UIElements.UIButton uiButtonBatch21;

    public FormBatchSelect()
    {
      InitializeComponent();
      // Overrides the field initialiser; a Header set after construction replaces this again
      // before Load uses it.
      formHeader = LS.Get(LS.Str.SelectBatch);
      fmBackground = FMStyle.FMBackground.Manager;
      FMStyle.Init(uiButtonBatch01);
      FMStyle.Init(uiButtonBatch02);
      FMStyle.Init(uiButtonBatch03);
      FMStyle.Init(uiButtonBatch04);
      FMStyle.Init(uiButtonBatch05);
      FMStyle.Init(uiButtonBatch06);
      FMStyle.Init(uiButtonBatch07);
      FMStyle.Init(uiButtonBatch08);
      FMStyle.Init(uiButtonBatch09);
      FMStyle.Init(uiButtonBatch10);
      FMStyle.Init(uiButtonBatch11);
      FMStyle.Init(uiButtonBatch12);
      FMStyle.Init(uiButtonBatch13);
      FMStyle.Init(uiButtonBatch14);
      FMStyle.Init(uiButtonBatch15);
      FMStyle.Init(uiButtonBatch16);
      FMStyle.Init(uiButtonBatch17);
      FMStyle.Init(uiButtonBatch18);
      FMStyle.Init(uiButtonBatch19);
      FMStyle.Init(uiButtonBatch20);
      FMStyle.Init(uiButtonBatch21);
      FMStyle.Init(uiButtonReturn);
      // Sets the label directly, but Load later overwrites it with formHeader.
      LoadStrings();
      // Added in numeric order, so slots 0-6 are the first column (x 20), 7-13 the second (x 280)
      // and 14-20 the third (x 540).
      buttons.Add(uiButtonBatch01);
      buttons.Add(uiButtonBatch02);
      buttons.Add(uiButtonBatch03);
      buttons.Add(uiButtonBatch04);
      buttons.Add(uiButtonBatch05);
      buttons.Add(uiButtonBatch06);
      buttons.Add(uiButtonBatch07);
      buttons.Add(uiButtonBatch08);
      buttons.Add(uiButtonBatch09);
      buttons.Add(uiButtonBatch10);
      buttons.Add(uiButtonBatch11);
      buttons.Add(uiButtonBatch12);
      buttons.Add(uiButtonBatch13);
      buttons.Add(uiButtonBatch14);
      buttons.Add(uiButtonBatch15);
      buttons.Add(uiButtonBatch16);
      buttons.Add(uiButtonBatch17);
      buttons.Add(uiButtonBatch18);
      buttons.Add(uiButtonBatch19);
      buttons.Add(uiButtonBatch20);
      buttons.Add(uiButtonBatch21);
    }

    private void FormBatchSelect_Load(object sender, EventArgs e)
    {
      FMStyle.Init(uiElementPanelControl1, fmBackground);
      uiLabelFormHeader.Text = formHeader;
      // Names past the 21st have no slot and are not shown.
      String[] batchNames = Batches.AllNames;
      for (Int32 i = 0; i < buttons.Count; i++)
      {
        if (i < batchNames.Length)
        {
          buttons[i].Text = batchNames[i];
          buttons[i].Visible = true;
        }
        else
        {
          buttons[i].Visible = false;
        }
      }
      // Centring in the 800-wide panel. With up to 7 names only the first column is used, so it
      // shifts 260 from x 20 to 280, the middle column. With 8-14 names, columns at 20 and 280
      // shift 130 to 150 and 410, spanning 150-650.
      if (batchNames.Length <= 14)
      {
        Int32 deltaX = 130;
        if (batchNames.Length <= 7)
        {
          deltaX = 260;
        }
        for (Int32 i = 0; i < batchNames.Length; i++)
        {
          // Only visible buttons move, and the shift is added to their current X.
          buttons[i].Location = new System.Drawing.Point(buttons[i].Location.X + deltaX, buttons[i].Location.Y);
        }
      }
    }

    private void LoadStrings()
    {
      uiLabelFormHeader.Text = LS.Get(LS.Str.SelectBatch);
      uiButtonReturn.Text = LS.Get(LS.Str.Return);
    }

    private void uiButtonBatch_Click(object sender, Resco.UIElements.UIMouseEventArgs e)
    {
      // This handler is attached only to batch buttons by InitBatchButton, so the cast holds.
      Resco.UIElements.UIButton button = (Resco.UIElements.UIButton)sender;
      // The text was set from the name list on Load, so BatchName is an entry of Batches.AllNames.
      batchName = button.Text;
      fmDialogResult = FMDialogResult.OK;
      Close();
    }

    private void uiButtonReturn_Click(object sender, Resco.UIElements.UIMouseEventArgs e)
    {
      fmDialogResult = FMDialogResult.Cancel;
      Close();
    }

    /// <summary>
    /// Compares the primary language file name with "fr-fr" ignoring case, and returns the AZERTY
    /// layout on a match and the default layout otherwise.
    /// </summary>
    private FormKeyboard.KeyboardLayout DetermineKeyboardLayout()
    {
      if (String.Compare(LS.LangFileName(LS.Selector.Primary), "fr-fr", true) == 0)
      {
        return FormKeyboard.KeyboardLayout.GardevanAZERTY;
      }
      else
      {
        return FormKeyboard.KeyboardLayout.GardevanDefault;
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Applies the shared batch-button look: a 240x33 top-left-anchored box at (x, y), left-aligned
    /// text padded 10 pixels, and the common click handler. Rows are placed 50 pixels apart
    /// starting at y 59.
    /// </summary>
    private void InitBatchButton(Resco.UIElements.UIButton button, String name, String text, Int32 x, Int32 y)
    {
      button.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
      button.ForeColor = System.Drawing.SystemColors.ControlText;
      button.ImageTransparentColor = System.Drawing.Color.Fuchsia;
      button.IsFocusable = false;
      button.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, x, y, 0, 0, 240, 33);
      button.Name = name;
      button.PressedBackground.Gradient = new Resco.Drawing.GradientColor(System.Drawing.Color.Silver, System.Drawing.Color.Gray, System.Drawing.Color.Gray, System.Drawing.Color.FromArgb(64, 64, 64), 50, 50, Resco.Drawing.FillDirection.Vertical);
      button.TabIndex = 6;
      button.Text = text;
      button.TextAlignment = Resco.Drawing.Alignment.MiddleLeft;
      button.TextImageRelation = Resco.UIElements.TextImageRelation.ImageBeforeText;
      button.TextPadding = new Resco.UIElements.Thickness(10, 0, 0, 0);
      button.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonBatch_Click);
    }

    /// <summary>
    /// Layout stays suspended while all elements are created and configured, and is resumed once at
    /// the end.
    /// </summary>
    private void InitializeComponent()
    {
      this.uiElementPanelControl1 = new Resco.UIElements.Controls.UIElementPanelControl();
      this.uiButtonBatch01 = new Resco.UIElements.UIButton();
      this.uiButtonBatch03 = new Resco.UIElements.UIButton();
      this.uiButtonBatch04 = new Resco.UIElements.UIButton();
      this.uiButtonBatch05 = new Resco.UIElements.UIButton();
      this.uiButtonBatch02 = new Resco.UIElements.UIButton();
      this.uiButtonBatch06 = new Resco.UIElements.UIButton();
      this.uiLabelFormHeader = new Resco.UIElements.UILabel();
      this.uiButtonReturn = new Resco.UIElements.UIButton();
      this.uiButtonBatch07 = new Resco.UIElements.UIButton();
      this.uiButtonBatch08 = new Resco.UIElements.UIButton();
      this.uiButtonBatch10 = new Resco.UIElements.UIButton();
      this.uiButtonBatch11 = new Resco.UIElements.UIButton();
      this.uiButtonBatch12 = new Resco.UIElements.UIButton();
      this.uiButtonBatch09 = new Resco.UIElements.UIButton();
      this.uiButtonBatch13 = new Resco.UIElements.UIButton();
      this.uiButtonBatch14 = new Resco.UIElements.UIButton();
      this.uiButtonBatch15 = new Resco.UIElements.UIButton();
      this.uiButtonBatch17 = new Resco.UIElements.UIButton();
      this.uiButtonBatch18 = new Resco.UIElements.UIButton();
      this.uiButtonBatch19 = new Resco.UIElements.UIButton();
      this.uiButtonBatch16 = new Resco.UIElements.UIButton();
      this.uiButtonBatch20 = new Resco.UIElements.UIButton();
      this.uiButtonBatch21 = new Resco.UIElements.UIButton();
      this.uiElementPanelControl1.SuspendElementLayout();
      this.SuspendLayout();
      // 
      // uiElementPanelControl1
      // 
      this.uiElementPanelControl1.Children.Add(this.uiButtonBatch01);
      this.uiElementPanelControl1.Children.Add(this.uiButtonBatch03);
      this.uiElementPanelControl1.Children.Add(this.uiButtonBatch04);
      this.uiElementPanelControl1.Children.Add(this.uiButtonBatch05);
      this.uiElementPanelControl1.Children.Add(this.uiButtonBatch02);
      this.uiElementPanelControl1.Children.Add(this.uiButtonBatch06);
      this.uiElementPanelControl1.Children.Add(this.uiLabelFormHeader);
      this.uiElementPanelControl1.Children.Add(this.uiButtonReturn);
      this.uiElementPanelControl1.Children.Add(this.uiButtonBatch07);
      this.uiElementPanelControl1.Children.Add(this.uiButtonBatch08);
      this.uiElementPanelControl1.Children.Add(this.uiButtonBatch10);
      this.uiElementPanelControl1.Children.Add(this.uiButtonBatch11);
      this.uiElementPanelControl1.Children.Add(this.uiButtonBatch12);
      this.uiElementPanelControl1.Children.Add(this.uiButtonBatch09);
      this.uiElementPanelControl1.Children.Add(this.uiButtonBatch13);
      this.uiElementPanelControl1.Children.Add(this.uiButtonBatch14);
      this.uiElementPanelControl1.Children.Add(this.uiButtonBatch15);
      this.uiElementPanelControl1.Children.Add(this.uiButtonBatch17);
      this.uiElementPanelControl1.Children.Add(this.uiButtonBatch18);
      this.uiElementPanelControl1.Children.Add(this.uiButtonBatch19);
      this.uiElementPanelControl1.Children.Add(this.uiButtonBatch16);
      this.uiElementPanelControl1.Children.Add(this.uiButtonBatch20);
      this.uiElementPanelControl1.Children.Add(this.uiButtonBatch21);
      this.uiElementPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.uiElementPanelControl1.Name = "uiElementPanelControl1";
      this.uiElementPanelControl1.Size = new System.Drawing.Size(800, 480);
      // 
      // batch buttons, first column
      // 
      InitBatchButton(this.uiButtonBatch01, "uiButtonBatch01", "Batch 1", 20, 59);
      InitBatchButton(this.uiButtonBatch03, "uiButtonBatch03", "Batch 3", 20, 159);
      InitBatchButton(this.uiButtonBatch04, "uiButtonBatch04", "Batch 4", 20, 209);
      InitBatchButton(this.uiButtonBatch05, "uiButtonBatch05", "Batch 5", 20, 259);
      InitBatchButton(this.uiButtonBatch02, "uiButtonBatch02", "Batch 2", 20, 109);
      InitBatchButton(this.uiButtonBatch06, "uiButtonBatch06", "Batch 6", 20, 309);
      // 
      // uiLabelFormHeader
      // 
      this.uiLabelFormHeader.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
      this.uiLabelFormHeader.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Center, Resco.UIElements.VAlignment.Top, 265, 15, 0, 0, 130, 29);
      this.uiLabelFormHeader.Name = "uiLabelFormHeader";
      this.uiLabelFormHeader.TabIndex = 7;
      this.uiLabelFormHeader.Text = "Select Batch";
      // 
      // uiButtonReturn
      // 
      this.uiButtonReturn.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
      this.uiButtonReturn.ForeColor = System.Drawing.SystemColors.ControlText;
      this.uiButtonReturn.IsFocusable = false;
      this.uiButtonReturn.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Center, Resco.UIElements.VAlignment.Top, 349, 412, 0, 0, 125, 45);
      this.uiButtonReturn.Name = "uiButtonReturn";
      this.uiButtonReturn.PressedBackground.BackColor = System.Drawing.Color.Lime;
      this.uiButtonReturn.PressedBackground.Gradient = new Resco.Drawing.GradientColor(System.Drawing.Color.Silver, System.Drawing.Color.Gray, System.Drawing.Color.Gray, System.Drawing.Color.FromArgb(64, 64, 64), 50, 50, Resco.Drawing.FillDirection.Vertical);
      this.uiButtonReturn.TabIndex = 5;
      this.uiButtonReturn.Text = "Cancel";
      this.uiButtonReturn.TextImageRelation = Resco.UIElements.TextImageRelation.ImageBeforeText;
      this.uiButtonReturn.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonReturn_Click);
      // 
      // batch buttons, first to third column
      // 
      InitBatchButton(this.uiButtonBatch07, "uiButtonBatch07", "Batch 7", 20, 359);
      InitBatchButton(this.uiButtonBatch08, "uiButtonBatch08", "Batch 8", 280, 59);
      InitBatchButton(this.uiButtonBatch10, "uiButtonBatch10", "Batch 10", 280, 159);
      InitBatchButton(this.uiButtonBatch11, "uiButtonBatch11", "Batch 11", 280, 209);
      InitBatchButton(this.uiButtonBatch12, "uiButtonBatch12", "Batch 12", 280, 259);
      InitBatchButton(this.uiButtonBatch09, "uiButtonBatch09", "Batch 9", 280, 109);
      InitBatchButton(this.uiButtonBatch13, "uiButtonBatch13", "Batch 13", 280, 309);
      InitBatchButton(this.uiButtonBatch14, "uiButtonBatch14", "Batch 14", 280, 359);
      InitBatchButton(this.uiButtonBatch15, "uiButtonBatch15", "Batch 15", 540, 59);
      InitBatchButton(this.uiButtonBatch17, "uiButtonBatch17", "Batch 17", 540, 159);
      InitBatchButton(this.uiButtonBatch18, "uiButtonBatch18", "Batch 18", 540, 209);
      InitBatchButton(this.uiButtonBatch19, "uiButtonBatch19", "Batch 19", 540, 259);
      InitBatchButton(this.uiButtonBatch16, "uiButtonBatch16", "Batch 16", 540, 109);
      InitBatchButton(this.uiButtonBatch20, "uiButtonBatch20", "Batch 20", 540, 309);
      InitBatchButton(this.uiButtonBatch21, "uiButtonBatch21", "Batch 21", 540, 359);
      // 
      // FormBatchSelect
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.ClientSize = new System.Drawing.Size(800, 480);
      this.ControlBox = false;
      this.Controls.Add(this.uiElementPanelControl1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Name = "FormBatchSelect";
      this.Text = "FormBatchSelect";
      this.Load += new System.EventHandler(this.FormBatchSelect_Load);
      this.uiElementPanelControl1.ResumeElementLayout(false);
      this.ResumeLayout(false);
    }

  }
}
