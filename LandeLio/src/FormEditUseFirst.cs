/*
 * Lets the user edit three text fields of the "use first" record in ProdData (two button names and
 * a label data field), and ProdData must be set before the form loads. Each field is shown on a
 * button whose Tag holds the field key. Clicking a button opens a keyboard dialog and writes the
 * result into that button's text. InspectForm then compares the button texts with ProdData to
 * decide whether OK reads Save or Return. Pressing OK while something differs copies the changed
 * texts into ProdData, saves once, and sets the change flags that the caller reads after the
 * dialog closes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Resco.UIElements;
using Resco.Controls.MessageBox;

namespace LandeLio {
  public class FormEditUseFirst : System.Windows.Forms.Form {

    /// <summary>
    /// Inspect only reports whether any button text differs from ProdData; Save also writes each
    /// differing text into ProdData.
    /// </summary>
    private enum IFMode { Inspect, Save }

    /// <summary>Is true if OK button was pressed and changes were saved to product data</summary>
    public bool RecordChanged { get { return recordChanged; } }
    /// <summary>
    /// True only when OK saved changes and the stored "lang2_btn_name" value then differs from the
    /// value read at load.
    /// </summary>
    public bool AlternateNameChanged { get { return alternateNameChanged; } }


    public FormEditUseFirst() {
      InitializeComponent();

      FMStyle.Init(uiElementPanelControl1);
      FMStyle.Init(uiButton1);
      FMStyle.Init(uiButton2);
      FMStyle.Init(uiButton3);
      FMStyle.Init(uiButtonCancel);
      FMStyle.Init(uiButtonOK);

      //  translate form
      string prompt = LS.Get(LS.Str.PromptTerminator);
      uiLabelLang1Caption.Text = LS.Get(LS.Str.ButtonName) + prompt;
      uiLabelLang2Caption.Text = LS.Get(LS.Str.ButtonNameAlternate) + prompt;
      uiLabelData.Text = LS.Get(LS.Str.LabelData) + prompt;
      uiButtonCancel.Text = LS.Get(LS.Str.Cancel);
      uiButtonOK.Text = LS.Get(LS.Str.Return);

      recordChanged = false;
      alternateNameChanged = false;

      //  do not use cancel
      uiButtonCancel.Visible = false;
    }


   protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }


    #region Windows Form Designer generated code

    private void InitializeComponent() {
      this.uiElementPanelControl1 = new Resco.UIElements.Controls.UIElementPanelControl();
      this.uiButtonOK = new Resco.UIElements.UIButton();
      this.uiButtonCancel = new Resco.UIElements.UIButton();
      this.uiLabelLang1Caption = new Resco.UIElements.UILabel();
      this.uiLabelLang2Caption = new Resco.UIElements.UILabel();
      this.uiLabelData = new Resco.UIElements.UILabel();
      this.uiButton1 = new Resco.UIElements.UIButton();
      this.uiButton2 = new Resco.UIElements.UIButton();
      this.uiButton3 = new Resco.UIElements.UIButton();
      this.uiElementPanelControl1.SuspendElementLayout();
      this.SuspendLayout();
      // 
      // uiElementPanelControl1
      // 
      this.uiElementPanelControl1.Children.Add(this.uiButtonOK);
      this.uiElementPanelControl1.Children.Add(this.uiButtonCancel);
      this.uiElementPanelControl1.Children.Add(this.uiLabelLang1Caption);
      this.uiElementPanelControl1.Children.Add(this.uiLabelLang2Caption);
      this.uiElementPanelControl1.Children.Add(this.uiLabelData);
      this.uiElementPanelControl1.Children.Add(this.uiButton1);
      this.uiElementPanelControl1.Children.Add(this.uiButton2);
      this.uiElementPanelControl1.Children.Add(this.uiButton3);
      this.uiElementPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.uiElementPanelControl1.Name = "uiElementPanelControl1";
      this.uiElementPanelControl1.Padding = new Resco.UIElements.Thickness(3, 0, 0, 0);
      this.uiElementPanelControl1.Size = new System.Drawing.Size(800, 480);
      // 
      // uiButtonOK
      // 
      this.uiButtonOK.Font = new System.Drawing.Font("Tahoma", 12F);
      this.uiButtonOK.IsFocusable = false;
      this.uiButtonOK.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 609, 353, 0, 0, 105, 50);
      this.uiButtonOK.Name = "uiButtonOK";
      this.uiButtonOK.TabIndex = 1;
      this.uiButtonOK.Text = "Return";
      this.uiButtonOK.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonOK_Click);
      // 
      // uiButtonCancel
      // 
      this.uiButtonCancel.Font = new System.Drawing.Font("Tahoma", 12F);
      this.uiButtonCancel.IsFocusable = false;
      this.uiButtonCancel.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 609, 274, 0, 0, 105, 50);
      this.uiButtonCancel.Name = "uiButtonCancel";
      this.uiButtonCancel.TabIndex = 2;
      this.uiButtonCancel.Text = "Cancel";
      this.uiButtonCancel.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonCancel_Click);
      // 
      // uiLabelLang1Caption
      // 
      this.uiLabelLang1Caption.Font = new System.Drawing.Font("Tahoma", 10F);
      this.uiLabelLang1Caption.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 86, 49, 0, 0, 82, 17);
      this.uiLabelLang1Caption.Name = "uiLabelLang1Caption";
      this.uiLabelLang1Caption.TabIndex = 3;
      this.uiLabelLang1Caption.Text = "Button Name:";
      // 
      // uiLabelLang2Caption
      // 
      this.uiLabelLang2Caption.Font = new System.Drawing.Font("Tahoma", 10F);
      this.uiLabelLang2Caption.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 86, 98, 0, 0, 90, 17);
      this.uiLabelLang2Caption.Name = "uiLabelLang2Caption";
      this.uiLabelLang2Caption.TabIndex = 4;
      this.uiLabelLang2Caption.Text = "Button Name2:";
      // 
      // uiLabelData
      // 
      this.uiLabelData.Font = new System.Drawing.Font("Tahoma", 10F);
      this.uiLabelData.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 86, 145, 0, 0, 68, 17);
      this.uiLabelData.Name = "uiLabelData";
      this.uiLabelData.TabIndex = 5;
      this.uiLabelData.Text = "Label Data:";
      // 
      // uiButton1
      // 
      this.uiButton1.Font = new System.Drawing.Font("Tahoma", 10F);
      this.uiButton1.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 259, 42, 0, 0, 297, 32);
      this.uiButton1.Name = "uiButton1";
      this.uiButton1.Padding = new Resco.UIElements.Thickness(3, 0, 0, 0);
      this.uiButton1.TabIndex = 11;
      this.uiButton1.TextAlignment = Resco.Drawing.Alignment.Left;
      this.uiButton1.Click += new Resco.UIElements.UIMouseEventHandler(this.ButtonClick);
      // 
      // uiButton2
      // 
      this.uiButton2.Font = new System.Drawing.Font("Tahoma", 10F);
      this.uiButton2.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 259, 89, 0, 0, 297, 32);
      this.uiButton2.Name = "uiButton2";
      this.uiButton2.Padding = new Resco.UIElements.Thickness(3, 0, 0, 0);
      this.uiButton2.TabIndex = 12;
      this.uiButton2.TextAlignment = Resco.Drawing.Alignment.Left;
      this.uiButton2.Click += new Resco.UIElements.UIMouseEventHandler(this.ButtonClick);
      // 
      // uiButton3
      // 
      this.uiButton3.Font = new System.Drawing.Font("Tahoma", 10F);
      this.uiButton3.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 259, 136, 0, 0, 297, 32);
      this.uiButton3.Name = "uiButton3";
      this.uiButton3.Padding = new Resco.UIElements.Thickness(3, 0, 0, 0);
      this.uiButton3.TabIndex = 13;
      this.uiButton3.TextAlignment = Resco.Drawing.Alignment.Left;
      this.uiButton3.Click += new Resco.UIElements.UIMouseEventHandler(this.ButtonClick);
      // 
      // FormEditUseFirst
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.ClientSize = new System.Drawing.Size(800, 480);
      this.ControlBox = false;
      this.Controls.Add(this.uiElementPanelControl1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Name = "FormEditUseFirst";
      this.Text = "FormButtonEditor";
      this.Load += new System.EventHandler(this.FormButtonEditor_Load);
      this.uiElementPanelControl1.ResumeElementLayout(false);
      this.ResumeLayout(false);
    }
    #endregion

    private System.ComponentModel.IContainer components;
    private Resco.UIElements.Controls.UIElementPanelControl uiElementPanelControl1;
    private Resco.UIElements.UIButton uiButtonOK;
    private Resco.UIElements.UIButton uiButtonCancel;
    private Resco.UIElements.UILabel uiLabelLang1Caption;
    private Resco.UIElements.UILabel uiLabelLang2Caption;
    private Resco.UIElements.UILabel uiLabelData;
    private Resco.UIElements.UIButton uiButton1;
    private Resco.UIElements.UIButton uiButton2;
    private Resco.UIElements.UIButton uiButton3;


    /// <summary>
    /// Must be assigned before the form is shown, because Load and every comparison in InspectForm
    /// read it.
    /// </summary>
    public ProductData ProdData;
    private bool recordChanged;
    private string initialAlternateName;  //  use this to determine whether RestartRequired should be triggered
    private bool alternateNameChanged;

    private void FormButtonEditor_Load(object sender, EventArgs e) {
      // Captured before any edit so that uiButtonOK_Click can compare the saved value against what
      // the form started with.
      initialAlternateName = ProdData.GetUseFirstField("lang2_btn_name");
      // The second button is hidden but still filled and still checked by InspectForm; since the
      // user cannot edit it, it stays equal to ProdData and never counts as a change.
      if (!UserSettings.AlternateButtonNames) {
        uiLabelLang2Caption.Visible = false;
        uiButton2.Visible = false;
      }
      //  buttons
      uiButton1.Text = ProdData.GetUseFirstField("lang1_btn_name");
      // The Tag is the ProdData field key, and ButtonClick and InspectForm both dispatch on it, so
      // these strings must match the keys used there.
      uiButton1.Tag = "lang1_btn_name";
      uiButton2.Text = ProdData.GetUseFirstField("lang2_btn_name");
      uiButton2.Tag = "lang2_btn_name";
      uiButton3.Text = ProdData.GetUseFirstField("use_first");
      uiButton3.Tag = "use_first";
    }


    private void ButtonClick(object sender, UIMouseEventArgs e) {
      //  a shared event handler for a button to display a keyboard form
      UIButton button = (UIButton)sender;
      //  get string from keyboard
      string header;
      int maxLen = 0;
      switch (button.Tag.ToString()) {
        case "lang1_btn_name":
          header = LS.Get(LS.Str.ButtonName);
          maxLen = 30;
          break;
        case "lang2_btn_name":
          header = LS.Get(LS.Str.ButtonNameAlternate);
          maxLen = 30;
          break;
        case "use_first":
          header = LS.Get(LS.Str.LabelData);
          maxLen = 30;
          break;
        // Reached only for a button with an unknown Tag; this leaves maxLen at 0 and the header
        // empty.
        default:
          header = "";
          break;
      }
      //  display a keyboard
      FormKeyboard f = new FormKeyboard();
      f.UseManagerBackgroundGradient = true;
      f.Header = header;
      f.Value = button.Text;
      f.MaxLen = maxLen;
      f.Layout = LS.DetermineKeyboardLayout();
      f.ShowDialog();
      // Any result other than OK leaves the button text as it was.
      if (f.DialogResult == DialogResult.OK) {
        //  update button
        string newValue = f.Value;
        if (button.Tag.ToString() == "use_first") {
          // Only the use_first field has a word limit; the two name fields take the keyboard value
          // as entered.
          newValue = ValidateUseFirst(newValue);
        }
        if (newValue != button.Text) {
          button.Text = newValue;
        }
      }
      f.Dispose();
      // Runs even when the keyboard was cancelled, so the OK label always reflects the current
      // button texts.
      UpdateOKButtonText();
    }

    /// <summary>
    /// Trims the input, and if it has more than four space-separated words, warns the user and
    /// keeps only the first four. For example, "a b c d e" splits into 5 parts and becomes "a b c
    /// d". Splitting is on single spaces, so "a  b c d" gives 5 parts ("a", "", "b", "c", "d") and
    /// becomes "a  b c".
    /// </summary>
    private string ValidateUseFirst(string validate) {
      validate = validate.Trim();
      if (validate.Length > 0) {
        string[] words = validate.Split(' ');
        if (words.Length > 4) {
          MessageBoxEx.Show(LS.Get(LS.Str.UseFirstFieldIsLimitedTo4Words));
          validate = "";
          for(int i=0; i<4; i++) {
            validate += words[i] + " ";
          }
          validate = validate.Trim();
        }
      }
      return validate;
    }


    private void uiButtonCancel_Click(object sender, UIMouseEventArgs e) {
      //  return without saving to product data
      DialogResult = DialogResult.Cancel;
      Close();
    }


    /// <summary>
    /// Shows Save and the Cancel button only while at least one button differs from ProdData;
    /// otherwise it shows Return and hides Cancel.
    /// </summary>
    private void UpdateOKButtonText() {
      //  save button has more than just "Return" text
      bool hasChanged = InspectForm(IFMode.Inspect);
      if (hasChanged) {
        uiButtonOK.Text = LS.Get(LS.Str.Save);
        uiButtonCancel.Visible = true;
      } else {
        uiButtonOK.Text = LS.Get(LS.Str.Return);
        uiButtonCancel.Visible = false;
      }
    }


    private void uiButtonOK_Click(object sender, UIMouseEventArgs e) {
      //  if product data is changed, move changed form objects to product data and save, then return to caller with changed=true
      if (InspectForm(IFMode.Save)) {
        // InspectForm in Save mode has already written every differing field, so this one Save
        // persists all of them.
        ProdData.Save();  //  only save once
        recordChanged = true;
        string newName = ProdData.GetUseFirstField("lang2_btn_name");
        // The value is read back after saving, so the flag reflects what ProdData now holds rather
        // than the button text.
        if (newName != initialAlternateName) {
          alternateNameChanged = true;
        }
      }
      // OK is returned even when nothing changed; callers tell the two cases apart through
      // RecordChanged.
      DialogResult = DialogResult.OK;
      Close();
    }


    /// <summary>
    /// Checks all three buttons without stopping at the first difference, so in Save mode every
    /// changed field is written in the same pass.
    /// </summary>
    private bool InspectForm(IFMode mode) {
      //  mode Save = Move changed form objects to product data
      //  mode Inspect = test for form objects that have changed, as compared to product data
      //  returns changed = true if any form object was different than product data
      bool changed = false;

      //  buttons
      if (uiButton1.Text != ProdData.GetUseFirstField(uiButton1.Tag.ToString())) {
        if (mode == IFMode.Save) {
          ProdData.SetUseFirstField(uiButton1.Tag.ToString(), uiButton1.Text);
        }
        changed = true;
      }
      if (uiButton2.Text != ProdData.GetUseFirstField(uiButton2.Tag.ToString())) {
        if (mode == IFMode.Save) {
          ProdData.SetUseFirstField(uiButton2.Tag.ToString(), uiButton2.Text);
        }
        changed = true;
      }
      if (uiButton3.Text != ProdData.GetUseFirstField(uiButton3.Tag.ToString())) {
        if (mode == IFMode.Save) {
          ProdData.SetUseFirstField(uiButton3.Tag.ToString(), uiButton3.Text);
        }
        changed = true;
      }
      return changed;
    }

  }
}
