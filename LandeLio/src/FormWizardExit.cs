/*
 * Final page of the setup wizard, reporting the user's choice through FMDialogResult. Back returns
 * Previous. Finish, or a Next result from the Quick Tips dialog, returns Next, marks the wizard as
 * executed and persists the user settings before the form closes. The Quick Tips line and button
 * are hidden when CustomConfig.WizardQuickTips is false. The panel background comes from
 * FMBackground and is applied at Load.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Resco.UIElements;

namespace LandeLio {
  public class FormWizardExit : System.Windows.Forms.Form {

    public FMDialogResult FMDialogResult { get; set; }
    /// <summary>
    /// Write-only; the value must be assigned before the form loads, and it defaults to Wizard when
    /// it is not set.
    /// </summary>
    public FMStyle.FMBackground FMBackground { set { fmBackground = value; } }

    private FMStyle.FMBackground fmBackground = FMStyle.FMBackground.Wizard;


    public FormWizardExit() {
      InitializeComponent();

      FMStyle.Init(uiButtonQuickTips);
      FMStyle.Init(uiButtonBack);
      FMStyle.Init(uiButtonFinish);

      //  translate
      uiLabelFormHeader.Text = LS.Get(LS.Str.BeforeYouGo);
      uiLabelLine1.Text = LS.Get(LS.Str.ToExploreOnlineHelp);
      // The localized text holds line breaks as the two characters backslash and n; this turns
      // them into real newlines for the two-line label.
      uiLabelLine2.Text = LS.Get(LS.Str.ForAdvancedSettingsOrToRestartThisWizard).Replace("\\n", "\n");
      uiButtonQuickTips.Text = LS.Get(LS.Str.QuickTips);
      uiButtonBack.Text = LS.Get(LS.Str.Back);
      uiButtonFinish.Text = LS.Get(LS.Str.Finish);

      if (!CustomConfig.WizardQuickTips) {
        uiLabelLine1.Visible = false;
        uiButtonQuickTips.Visible = false;
      }
    }


    private void FormWizardExit_Load(object sender, EventArgs e) {
      // Styling is done at Load rather than in the constructor, so a background assigned after
      // construction still takes effect.
      FMStyle.Init(uiElementPanelControl1, fmBackground);
    }


    private void uiButtonQuickTips_Click(object sender, UIMouseEventArgs e) {
      FormQuickTips f = new FormQuickTips();
      f.FMFormMode = FMFormMode.Wizard;
      f.ShowDialog();
      FMDialogResult res = f.FMDialogResult;
      f.Dispose();
      //  previous not allowed in wizard
      if (res == FMDialogResult.Next) {
        FMDialogResult = FMDialogResult.Next;
        UserSettings.SetupWizardExecuted = true;
        UserSettings.WriteChanges();
        Close();
      }
    }


    private void uiButtonBack_Click(object sender, UIMouseEventArgs e) {
      FMDialogResult = FMDialogResult.Previous;
      Close();
    }


    private void uiButtonFinish_Click(object sender, UIMouseEventArgs e) {
      FMDialogResult = FMDialogResult.Next;
      UserSettings.SetupWizardExecuted = true;
      UserSettings.WriteChanges();
      Close();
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
      this.uiButtonBack = new Resco.UIElements.UIButton();
      this.uiButtonFinish = new Resco.UIElements.UIButton();
      this.uiLabelLine1 = new Resco.UIElements.UILabel();
      this.uiLabelLine2 = new Resco.UIElements.UILabel();
      this.uiLabelFormHeader = new Resco.UIElements.UILabel();
      this.uiButtonQuickTips = new Resco.UIElements.UIButton();
      this.uiElementPanelControl1.SuspendElementLayout();
      this.SuspendLayout();
      // 
      // uiElementPanelControl1
      // 
      this.uiElementPanelControl1.Children.Add(this.uiButtonBack);
      this.uiElementPanelControl1.Children.Add(this.uiButtonFinish);
      this.uiElementPanelControl1.Children.Add(this.uiLabelLine1);
      this.uiElementPanelControl1.Children.Add(this.uiLabelLine2);
      this.uiElementPanelControl1.Children.Add(this.uiLabelFormHeader);
      this.uiElementPanelControl1.Children.Add(this.uiButtonQuickTips);
      this.uiElementPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.uiElementPanelControl1.Name = "uiElementPanelControl1";
      this.uiElementPanelControl1.Size = new System.Drawing.Size(800, 480);
      // 
      // uiButtonBack
      // 
      this.uiButtonBack.Font = new System.Drawing.Font("Tahoma", 12F);
      this.uiButtonBack.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 225, 412, 0, 0, 125, 45);
      this.uiButtonBack.Name = "uiButtonBack";
      this.uiButtonBack.Text = "< Back";
      this.uiButtonBack.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonBack_Click);
      // 
      // uiButtonFinish
      // 
      this.uiButtonFinish.Font = new System.Drawing.Font("Tahoma", 12F);
      this.uiButtonFinish.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 450, 412, 0, 0, 125, 45);
      this.uiButtonFinish.Name = "uiButtonFinish";
      this.uiButtonFinish.TabIndex = 1;
      this.uiButtonFinish.Text = "Finish";
      this.uiButtonFinish.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonFinish_Click);
      // 
      // uiLabelLine1
      // 
      this.uiLabelLine1.AutoSize = false;
      this.uiLabelLine1.Font = new System.Drawing.Font("Tahoma", 12F);
      this.uiLabelLine1.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 105, 110, 0, 0, 590, 24);
      this.uiLabelLine1.Name = "uiLabelLine1";
      this.uiLabelLine1.TabIndex = 2;
      this.uiLabelLine1.Text = "To explore Online Help:";
      // 
      // uiLabelLine2
      // 
      this.uiLabelLine2.AutoSize = false;
      this.uiLabelLine2.Font = new System.Drawing.Font("Tahoma", 12F);
      this.uiLabelLine2.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 105, 238, 0, 0, 590, 68);
      this.uiLabelLine2.Name = "uiLabelLine2";
      this.uiLabelLine2.TabIndex = 3;
      this.uiLabelLine2.Text = "For advanced settings or to restart this Wizard, select Tools > Admin > System Se" +
          "ttings";
      // 
      // uiLabelFormHeader
      // 
      this.uiLabelFormHeader.Font = new System.Drawing.Font("Tahoma", 18F);
      this.uiLabelFormHeader.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Center, Resco.UIElements.VAlignment.Top, 176, 15, 0, 0, 175, 29);
      this.uiLabelFormHeader.Name = "uiLabelFormHeader";
      this.uiLabelFormHeader.TabIndex = 7;
      this.uiLabelFormHeader.Text = "Before You Go...";
      // 
      // uiButtonQuickTips
      // 
      this.uiButtonQuickTips.Font = new System.Drawing.Font("Tahoma", 12F);
      this.uiButtonQuickTips.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 336, 161, 0, 0, 125, 45);
      this.uiButtonQuickTips.Name = "uiButtonQuickTips";
      this.uiButtonQuickTips.TabIndex = 8;
      this.uiButtonQuickTips.Text = "Quick Tips";
      this.uiButtonQuickTips.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonQuickTips_Click);
      // 
      // FormWizardExit
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.AutoScroll = true;
      this.ClientSize = new System.Drawing.Size(800, 480);
      this.ControlBox = false;
      this.Controls.Add(this.uiElementPanelControl1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Name = "FormWizardExit";
      this.Text = "FormWizardExit";
      this.Load += new System.EventHandler(this.FormWizardExit_Load);
      this.uiElementPanelControl1.ResumeElementLayout(false);
      this.ResumeLayout(false);

    }
    #endregion

    private System.ComponentModel.IContainer components;
    private Resco.UIElements.Controls.UIElementPanelControl uiElementPanelControl1;
    private Resco.UIElements.UIButton uiButtonBack;
    private Resco.UIElements.UIButton uiButtonFinish;
    private Resco.UIElements.UILabel uiLabelLine1;
    private Resco.UIElements.UILabel uiLabelLine2;
    private Resco.UIElements.UILabel uiLabelFormHeader;
    private Resco.UIElements.UIButton uiButtonQuickTips;
  }
}
