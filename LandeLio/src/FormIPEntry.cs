/*
 * A full-screen keypad dialog for entering a dotted IPv4 address. Digit and point buttons append
 * to a read-only text box capped at 15 characters, and the back button removes the last character.
 * Enter closes with OK when the text is empty, or when it holds exactly four dot-separated
 * integers each from 0 to 255. Otherwise Enter shows a localized error naming ValueDescription and
 * leaves the dialog open. Cancel closes with Cancel.
 */
using System;
using System.Collections.Generic;
using Resco.UIElements;
using Resco.UIElements.Controls;
using Resco.Controls.MessageBox;

namespace LandeLio {
	public class FormIPEntry : System.Windows.Forms.Form 
	{
		private System.ComponentModel.IContainer components;
		private Resco.UIElements.Controls.UIElementPanelControl uiElementPanelControl1;
		private Resco.UIElements.UILabel uiLabelFormHeader;
		private Resco.UIElements.UITextBox uiTextData;
		private Resco.UIElements.UITextBoxButton uiTextBoxButton1;
		private Resco.UIElements.UIPanel uiPanel1;
		private Resco.UIElements.UIButton uiButton0;
		private Resco.UIElements.UIButton uiButton1;
		private Resco.UIElements.UIButton uiButton2;
		private Resco.UIElements.UIButton uiButton3;
		private Resco.UIElements.UIButton uiButton4;
		private Resco.UIElements.UIButton uiButton5;
		private Resco.UIElements.UIButton uiButton6;
		private Resco.UIElements.UIButton uiButton7;
		private Resco.UIElements.UIButton uiButton8;
		private Resco.UIElements.UIButton uiButton9;
		private Resco.UIElements.UIButton uiButtonDecimalPoint;
		private Resco.UIElements.UIButton uiButtonBack;
		private Resco.UIElements.UIButton uiButtonCancel;
		private Resco.UIElements.UIButton uiButtonEnter;

		/// <summary>
		/// Reads and writes the text box directly, so text set before showing becomes the starting
		/// entry and the result is read back here.
		/// </summary>
		public string Value
		{
			get { return uiTextData.Text; }
			set { uiTextData.Text = value; }
		}

		public string ValueDescription { get; set; }

		public string Header
		{
			set { this.uiLabelFormHeader.Text = value; }
		}

		public FormIPEntry() {
            InitializeComponent();
			FMStyle.Init(this.uiElementPanelControl1);
			FMStyle.Init(this.uiTextData);

            // Replaces the designer's fixed caption with the localized string.
            uiButtonCancel.Text = LS.Get(LS.Str.Cancel);
		}

		private void NumericAndDecimalButtonClick(object sender, Resco.UIElements.UIMouseEventArgs e)
		{
			// One handler serves all ten digits and the point, and each button's own Text is the
			// character appended.
			UIButton senderButton = (UIButton)sender;
			if (uiTextData.Text.Length < uiTextData.MaxLength)
			{
				uiTextData.Text += senderButton.Text;
			}
		}

		private void uiButtonBack_Click(object sender, Resco.UIElements.UIMouseEventArgs e)
		{
			// Needed because Remove with index -1 would throw on empty text.
			if (uiTextData.Text.Length == 0)
			{
				return;
			}
			uiTextData.Text = uiTextData.Text.Remove(uiTextData.Text.Length - 1, 1);
		}

		private void uiButtonCancel_Click(object sender, Resco.UIElements.UIMouseEventArgs e)
		{
			this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Close();
		}

		private void uiButtonEnter_Click(object sender, Resco.UIElements.UIMouseEventArgs e)
		{
			// Empty text skips validation, so the caller receives OK with an empty Value.
			if (uiTextData.Text.Length == 0)
			{
				this.DialogResult = System.Windows.Forms.DialogResult.OK;
				this.Close();
				return;
			}

			bool invalid = false;
			string[] octetStrings = uiTextData.Text.Split('.');
			int[] octets = new int[4];


			// Make sure the string is valid
			if (octetStrings.Length < 4 || octetStrings.Length > 4) { invalid = true; }
			// An empty piece such as in "1..2.3" makes int.Parse throw. Fewer than four pieces
			// throw an index error. The bare catch flags both as invalid.
			try
			{
				octets[0] = int.Parse(octetStrings[0]);
				octets[1] = int.Parse(octetStrings[1]);
				octets[2] = int.Parse(octetStrings[2]);
				octets[3] = int.Parse(octetStrings[3]);
			}
			catch
			{
				invalid = true;
			}

			if (!invalid)
			{
				if (!OctetValid(octets[0])) invalid = true;
				else if (!OctetValid(octets[1])) invalid = true;
				else if (!OctetValid(octets[2])) invalid = true;
				else if (!OctetValid(octets[3])) invalid = true;
			}

			if (invalid)
			{
				// The dialog stays open so the entry can be corrected.
				MessageBoxEx.Show(string.Format(LS.Get(LS.Str.InvalidValueEntered), ValueDescription));
				return;
			}


			this.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// A negative number can arrive only through the Value setter, since the keypad has no
		/// minus key.
		/// </summary>
		private bool OctetValid(int octet)
		{
			if (octet < 0) { return false; }
			if (octet > 255) { return false; }
			return true;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormIPEntry));
            this.uiElementPanelControl1 = new Resco.UIElements.Controls.UIElementPanelControl();
            this.uiTextData = new Resco.UIElements.UITextBox();
            this.uiTextBoxButton1 = new Resco.UIElements.UITextBoxButton();
            this.uiLabelFormHeader = new Resco.UIElements.UILabel();
            this.uiPanel1 = new Resco.UIElements.UIPanel();
            this.uiButton0 = new Resco.UIElements.UIButton();
            this.uiButton1 = new Resco.UIElements.UIButton();
            this.uiButton2 = new Resco.UIElements.UIButton();
            this.uiButton3 = new Resco.UIElements.UIButton();
            this.uiButton4 = new Resco.UIElements.UIButton();
            this.uiButton5 = new Resco.UIElements.UIButton();
            this.uiButton6 = new Resco.UIElements.UIButton();
            this.uiButton7 = new Resco.UIElements.UIButton();
            this.uiButton8 = new Resco.UIElements.UIButton();
            this.uiButton9 = new Resco.UIElements.UIButton();
            this.uiButtonDecimalPoint = new Resco.UIElements.UIButton();
            this.uiButtonBack = new Resco.UIElements.UIButton();
            this.uiButtonCancel = new Resco.UIElements.UIButton();
            this.uiButtonEnter = new Resco.UIElements.UIButton();
            this.uiElementPanelControl1.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControl1
            // 
            this.uiElementPanelControl1.Children.Add(this.uiTextData);
            this.uiElementPanelControl1.Children.Add(this.uiLabelFormHeader);
            this.uiElementPanelControl1.Children.Add(this.uiPanel1);
            this.uiElementPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiElementPanelControl1.Name = "uiElementPanelControl1";
            this.uiElementPanelControl1.Size = new System.Drawing.Size(800, 480);
            // 
            // uiTextData
            // 
            this.uiTextData.BorderColor = System.Drawing.Color.Black;
            this.uiTextData.Buttons.Add(this.uiTextBoxButton1);
            this.uiTextData.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.uiTextData.IsFocusable = false;
            this.uiTextData.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 162, 52, 0, 0, 476, 55);
            this.uiTextData.MaxLength = 15;
            this.uiTextData.Name = "uiTextData";
            this.uiTextData.ReadOnly = true;
            this.uiTextData.TabIndex = 10;
            this.uiTextData.TextAlignment = Resco.Drawing.Alignment.TopLeft;
            // 
            // uiTextBoxButton1
            // 
            this.uiTextBoxButton1.Action = Resco.UIElements.TextBoxAction.Clear;
            this.uiTextBoxButton1.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton1.BorderThickness = 0;
            this.uiTextBoxButton1.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.uiTextBoxButton1.HorizontalAlignment = Resco.UIElements.HAlignment.Right;
            this.uiTextBoxButton1.Name = "uiTextBoxButton1";
            this.uiTextBoxButton1.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton1.Size = new System.Drawing.Size(18, 18);
            this.uiTextBoxButton1.StateIcon = Resco.UIElements.StateIcon.StateDown;
            this.uiTextBoxButton1.VisibleMode = Resco.UIElements.UITextBoxButtonVisibleMode.OnlyButton;
            // 
            // uiLabelFormHeader
            // 
            this.uiLabelFormHeader.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
            this.uiLabelFormHeader.ForeColor = System.Drawing.Color.Black;
            this.uiLabelFormHeader.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Center, Resco.UIElements.VAlignment.Top, 10, 15, 0, 0, 395, 29);
            this.uiLabelFormHeader.Name = "uiLabelFormHeader";
            this.uiLabelFormHeader.TabIndex = 11;
            this.uiLabelFormHeader.Text = "Dev: Set Header Value Before Calling";
            this.uiLabelFormHeader.TextAlignment = Resco.Drawing.Alignment.TopLeft;
            // 
            // uiPanel1
            // 
            this.uiPanel1.BackColor = System.Drawing.Color.FromArgb(99, 97, 99);
            this.uiPanel1.Children.Add(this.uiButton0);
            this.uiPanel1.Children.Add(this.uiButton1);
            this.uiPanel1.Children.Add(this.uiButton2);
            this.uiPanel1.Children.Add(this.uiButton3);
            this.uiPanel1.Children.Add(this.uiButton4);
            this.uiPanel1.Children.Add(this.uiButton5);
            this.uiPanel1.Children.Add(this.uiButton6);
            this.uiPanel1.Children.Add(this.uiButton7);
            this.uiPanel1.Children.Add(this.uiButton8);
            this.uiPanel1.Children.Add(this.uiButton9);
            this.uiPanel1.Children.Add(this.uiButtonDecimalPoint);
            this.uiPanel1.Children.Add(this.uiButtonBack);
            this.uiPanel1.Children.Add(this.uiButtonCancel);
            this.uiPanel1.Children.Add(this.uiButtonEnter);
            this.uiPanel1.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Center, Resco.UIElements.VAlignment.Top, 159, 137, 0, 0, 476, 316);
            this.uiPanel1.Name = "uiPanel1";
            this.uiPanel1.TabIndex = 12;
            // 
            // uiButton0
            // 
            this.uiButton0.BackgroundGradient = new Resco.Drawing.GradientColor(System.Drawing.Color.FromArgb(247, 247, 247), System.Drawing.Color.FromArgb(165, 166, 165), System.Drawing.Color.FromArgb(165, 166, 165), System.Drawing.Color.FromArgb(165, 166, 165), 100, 100, Resco.Drawing.FillDirection.ToBottom);
            this.uiButton0.BorderColor = System.Drawing.Color.Black;
            this.uiButton0.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.uiButton0.IsFocusable = false;
            this.uiButton0.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 15, 239, 0, 0, 103, 65);
            this.uiButton0.Name = "uiButton0";
            this.uiButton0.PressedBackground.Gradient = new Resco.Drawing.GradientColor(System.Drawing.Color.FromArgb(140, 146, 140), System.Drawing.Color.FromArgb(82, 85, 82), System.Drawing.Color.FromArgb(82, 85, 82), System.Drawing.Color.FromArgb(82, 85, 82), 100, 100, Resco.Drawing.FillDirection.ToBottom);
            this.uiButton0.PressedText.ForeColor = System.Drawing.Color.Black;
            this.uiButton0.RoundedCornerRadius = 5;
            this.uiButton0.TabIndex = 10;
            this.uiButton0.Text = "0";
            this.uiButton0.Click += new Resco.UIElements.UIMouseEventHandler(this.NumericAndDecimalButtonClick);
            // 
            // uiButton1
            // 
            this.uiButton1.BackgroundGradient = new Resco.Drawing.GradientColor(System.Drawing.Color.FromArgb(247, 247, 247), System.Drawing.Color.FromArgb(165, 166, 165), System.Drawing.Color.FromArgb(165, 166, 165), System.Drawing.Color.FromArgb(165, 166, 165), 100, 100, Resco.Drawing.FillDirection.ToBottom);
            this.uiButton1.BorderColor = System.Drawing.Color.Black;
            this.uiButton1.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.uiButton1.IsFocusable = false;
            this.uiButton1.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 15, 164, 0, 0, 103, 65);
            this.uiButton1.Name = "uiButton1";
            this.uiButton1.PressedBackground.Gradient = new Resco.Drawing.GradientColor(System.Drawing.Color.FromArgb(140, 146, 140), System.Drawing.Color.FromArgb(82, 85, 82), System.Drawing.Color.FromArgb(82, 85, 82), System.Drawing.Color.FromArgb(82, 85, 82), 100, 100, Resco.Drawing.FillDirection.ToBottom);
            this.uiButton1.PressedText.ForeColor = System.Drawing.Color.Black;
            this.uiButton1.RoundedCornerRadius = 5;
            this.uiButton1.TabIndex = 1;
            this.uiButton1.Text = "1";
            this.uiButton1.Click += new Resco.UIElements.UIMouseEventHandler(this.NumericAndDecimalButtonClick);
            // 
            // uiButton2
            // 
            this.uiButton2.BackgroundGradient = new Resco.Drawing.GradientColor(System.Drawing.Color.FromArgb(247, 247, 247), System.Drawing.Color.FromArgb(165, 166, 165), System.Drawing.Color.FromArgb(165, 166, 165), System.Drawing.Color.FromArgb(165, 166, 165), 100, 100, Resco.Drawing.FillDirection.ToBottom);
            this.uiButton2.BorderColor = System.Drawing.Color.Black;
            this.uiButton2.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.uiButton2.IsFocusable = false;
            this.uiButton2.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 130, 164, 0, 0, 103, 65);
            this.uiButton2.Name = "uiButton2";
            this.uiButton2.PressedBackground.Gradient = new Resco.Drawing.GradientColor(System.Drawing.Color.FromArgb(140, 146, 140), System.Drawing.Color.FromArgb(82, 85, 82), System.Drawing.Color.FromArgb(82, 85, 82), System.Drawing.Color.FromArgb(82, 85, 82), 100, 100, Resco.Drawing.FillDirection.ToBottom);
            this.uiButton2.PressedText.ForeColor = System.Drawing.Color.Black;
            this.uiButton2.RoundedCornerRadius = 5;
            this.uiButton2.TabIndex = 2;
            this.uiButton2.Text = "2";
            this.uiButton2.Click += new Resco.UIElements.UIMouseEventHandler(this.NumericAndDecimalButtonClick);
            // 
            // uiButton3
            // 
            this.uiButton3.BackgroundGradient = new Resco.Drawing.GradientColor(System.Drawing.Color.FromArgb(247, 247, 247), System.Drawing.Color.FromArgb(165, 166, 165), System.Drawing.Color.FromArgb(165, 166, 165), System.Drawing.Color.FromArgb(165, 166, 165), 100, 100, Resco.Drawing.FillDirection.ToBottom);
            this.uiButton3.BorderColor = System.Drawing.Color.Black;
            this.uiButton3.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.uiButton3.IsFocusable = false;
            this.uiButton3.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 245, 164, 0, 0, 103, 65);
            this.uiButton3.Name = "uiButton3";
            this.uiButton3.PressedBackground.Gradient = new Resco.Drawing.GradientColor(System.Drawing.Color.FromArgb(140, 146, 140), System.Drawing.Color.FromArgb(82, 85, 82), System.Drawing.Color.FromArgb(82, 85, 82), System.Drawing.Color.FromArgb(82, 85, 82), 100, 100, Resco.Drawing.FillDirection.ToBottom);
            this.uiButton3.PressedText.ForeColor = System.Drawing.Color.Black;
            this.uiButton3.RoundedCornerRadius = 5;
            this.uiButton3.TabIndex = 3;
            this.uiButton3.Text = "3";
            this.uiButton3.Click += new Resco.UIElements.UIMouseEventHandler(this.NumericAndDecimalButtonClick);
            // 
            // uiButton4
            // 
            this.uiButton4.BackgroundGradient = new Resco.Drawing.GradientColor(System.Drawing.Color.FromArgb(247, 247, 247), System.Drawing.Color.FromArgb(165, 166, 165), System.Drawing.Color.FromArgb(165, 166, 165), System.Drawing.Color.FromArgb(165, 166, 165), 100, 100, Resco.Drawing.FillDirection.ToBottom);
            this.uiButton4.BorderColor = System.Drawing.Color.Black;
            this.uiButton4.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.uiButton4.IsFocusable = false;
            this.uiButton4.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 15, 89, 0, 0, 103, 65);
            this.uiButton4.Name = "uiButton4";
            this.uiButton4.PressedBackground.Gradient = new Resco.Drawing.GradientColor(System.Drawing.Color.FromArgb(140, 146, 140), System.Drawing.Color.FromArgb(82, 85, 82), System.Drawing.Color.FromArgb(82, 85, 82), System.Drawing.Color.FromArgb(82, 85, 82), 100, 100, Resco.Drawing.FillDirection.ToBottom);
            this.uiButton4.PressedText.ForeColor = System.Drawing.Color.Black;
            this.uiButton4.RoundedCornerRadius = 5;
            this.uiButton4.TabIndex = 4;
            this.uiButton4.Text = "4";
            this.uiButton4.Click += new Resco.UIElements.UIMouseEventHandler(this.NumericAndDecimalButtonClick);
            // 
            // uiButton5
            // 
            this.uiButton5.BackgroundGradient = new Resco.Drawing.GradientColor(System.Drawing.Color.FromArgb(247, 247, 247), System.Drawing.Color.FromArgb(165, 166, 165), System.Drawing.Color.FromArgb(165, 166, 165), System.Drawing.Color.FromArgb(165, 166, 165), 100, 100, Resco.Drawing.FillDirection.ToBottom);
            this.uiButton5.BorderColor = System.Drawing.Color.Black;
            this.uiButton5.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.uiButton5.IsFocusable = false;
            this.uiButton5.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 130, 89, 0, 0, 103, 65);
            this.uiButton5.Name = "uiButton5";
            this.uiButton5.PressedBackground.Gradient = new Resco.Drawing.GradientColor(System.Drawing.Color.FromArgb(140, 146, 140), System.Drawing.Color.FromArgb(82, 85, 82), System.Drawing.Color.FromArgb(82, 85, 82), System.Drawing.Color.FromArgb(82, 85, 82), 100, 100, Resco.Drawing.FillDirection.ToBottom);
            this.uiButton5.PressedText.ForeColor = System.Drawing.Color.Black;
            this.uiButton5.RoundedCornerRadius = 5;
            this.uiButton5.TabIndex = 5;
            this.uiButton5.Text = "5";
            this.uiButton5.Click += new Resco.UIElements.UIMouseEventHandler(this.NumericAndDecimalButtonClick);
            // 
            // uiButton6
            // 
            this.uiButton6.BackgroundGradient = new Resco.Drawing.GradientColor(System.Drawing.Color.FromArgb(247, 247, 247), System.Drawing.Color.FromArgb(165, 166, 165), System.Drawing.Color.FromArgb(165, 166, 165), System.Drawing.Color.FromArgb(165, 166, 165), 100, 100, Resco.Drawing.FillDirection.ToBottom);
            this.uiButton6.BorderColor = System.Drawing.Color.Black;
            this.uiButton6.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.uiButton6.IsFocusable = false;
            this.uiButton6.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 245, 89, 0, 0, 103, 65);
            this.uiButton6.Name = "uiButton6";
            this.uiButton6.PressedBackground.Gradient = new Resco.Drawing.GradientColor(System.Drawing.Color.FromArgb(140, 146, 140), System.Drawing.Color.FromArgb(82, 85, 82), System.Drawing.Color.FromArgb(82, 85, 82), System.Drawing.Color.FromArgb(82, 85, 82), 100, 100, Resco.Drawing.FillDirection.ToBottom);
            this.uiButton6.PressedText.ForeColor = System.Drawing.Color.Black;
            this.uiButton6.RoundedCornerRadius = 5;
            this.uiButton6.TabIndex = 6;
            this.uiButton6.Text = "6";
            this.uiButton6.Click += new Resco.UIElements.UIMouseEventHandler(this.NumericAndDecimalButtonClick);
            // 
            // uiButton7
            // 
            this.uiButton7.BackgroundGradient = new Resco.Drawing.GradientColor(System.Drawing.Color.FromArgb(247, 247, 247), System.Drawing.Color.FromArgb(165, 166, 165), System.Drawing.Color.FromArgb(165, 166, 165), System.Drawing.Color.FromArgb(165, 166, 165), 100, 100, Resco.Drawing.FillDirection.ToBottom);
            this.uiButton7.BorderColor = System.Drawing.Color.Black;
            this.uiButton7.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.uiButton7.IsFocusable = false;
            this.uiButton7.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 15, 14, 0, 0, 103, 65);
            this.uiButton7.Name = "uiButton7";
            this.uiButton7.PressedBackground.Gradient = new Resco.Drawing.GradientColor(System.Drawing.Color.FromArgb(140, 146, 140), System.Drawing.Color.FromArgb(82, 85, 82), System.Drawing.Color.FromArgb(82, 85, 82), System.Drawing.Color.FromArgb(82, 85, 82), 100, 100, Resco.Drawing.FillDirection.ToBottom);
            this.uiButton7.PressedText.ForeColor = System.Drawing.Color.Black;
            this.uiButton7.RoundedCornerRadius = 5;
            this.uiButton7.TabIndex = 7;
            this.uiButton7.Text = "7";
            this.uiButton7.Click += new Resco.UIElements.UIMouseEventHandler(this.NumericAndDecimalButtonClick);
            // 
            // uiButton8
            // 
            this.uiButton8.BackgroundGradient = new Resco.Drawing.GradientColor(System.Drawing.Color.FromArgb(247, 247, 247), System.Drawing.Color.FromArgb(165, 166, 165), System.Drawing.Color.FromArgb(165, 166, 165), System.Drawing.Color.FromArgb(165, 166, 165), 100, 100, Resco.Drawing.FillDirection.ToBottom);
            this.uiButton8.BorderColor = System.Drawing.Color.Black;
            this.uiButton8.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.uiButton8.IsFocusable = false;
            this.uiButton8.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 130, 14, 0, 0, 103, 65);
            this.uiButton8.Name = "uiButton8";
            this.uiButton8.PressedBackground.Gradient = new Resco.Drawing.GradientColor(System.Drawing.Color.FromArgb(140, 146, 140), System.Drawing.Color.FromArgb(82, 85, 82), System.Drawing.Color.FromArgb(82, 85, 82), System.Drawing.Color.FromArgb(82, 85, 82), 100, 100, Resco.Drawing.FillDirection.ToBottom);
            this.uiButton8.PressedText.ForeColor = System.Drawing.Color.Black;
            this.uiButton8.RoundedCornerRadius = 5;
            this.uiButton8.TabIndex = 8;
            this.uiButton8.Text = "8";
            this.uiButton8.Click += new Resco.UIElements.UIMouseEventHandler(this.NumericAndDecimalButtonClick);
            // 
            // uiButton9
            // 
            this.uiButton9.BackgroundGradient = new Resco.Drawing.GradientColor(System.Drawing.Color.FromArgb(247, 247, 247), System.Drawing.Color.FromArgb(165, 166, 165), System.Drawing.Color.FromArgb(165, 166, 165), System.Drawing.Color.FromArgb(165, 166, 165), 100, 100, Resco.Drawing.FillDirection.ToBottom);
            this.uiButton9.BorderColor = System.Drawing.Color.Black;
            this.uiButton9.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.uiButton9.IsFocusable = false;
            this.uiButton9.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 245, 14, 0, 0, 103, 65);
            this.uiButton9.Name = "uiButton9";
            this.uiButton9.PressedBackground.Gradient = new Resco.Drawing.GradientColor(System.Drawing.Color.FromArgb(140, 146, 140), System.Drawing.Color.FromArgb(82, 85, 82), System.Drawing.Color.FromArgb(82, 85, 82), System.Drawing.Color.FromArgb(82, 85, 82), 100, 100, Resco.Drawing.FillDirection.ToBottom);
            this.uiButton9.PressedText.ForeColor = System.Drawing.Color.Black;
            this.uiButton9.RoundedCornerRadius = 5;
            this.uiButton9.TabIndex = 9;
            this.uiButton9.Text = "9";
            this.uiButton9.Click += new Resco.UIElements.UIMouseEventHandler(this.NumericAndDecimalButtonClick);
            // 
            // uiButtonDecimalPoint
            // 
            this.uiButtonDecimalPoint.BackgroundGradient = new Resco.Drawing.GradientColor(System.Drawing.Color.FromArgb(247, 247, 247), System.Drawing.Color.FromArgb(165, 166, 165), System.Drawing.Color.FromArgb(165, 166, 165), System.Drawing.Color.FromArgb(165, 166, 165), 100, 100, Resco.Drawing.FillDirection.ToBottom);
            this.uiButtonDecimalPoint.BorderColor = System.Drawing.Color.Black;
            this.uiButtonDecimalPoint.Font = new System.Drawing.Font("Tahoma", 28F, System.Drawing.FontStyle.Regular);
            this.uiButtonDecimalPoint.IsFocusable = false;
            this.uiButtonDecimalPoint.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 130, 239, 0, 0, 103, 65);
            this.uiButtonDecimalPoint.Name = "uiButtonDecimalPoint";
            this.uiButtonDecimalPoint.PressedBackground.Gradient = new Resco.Drawing.GradientColor(System.Drawing.Color.FromArgb(140, 146, 140), System.Drawing.Color.FromArgb(82, 85, 82), System.Drawing.Color.FromArgb(82, 85, 82), System.Drawing.Color.FromArgb(82, 85, 82), 100, 100, Resco.Drawing.FillDirection.ToBottom);
            this.uiButtonDecimalPoint.PressedText.ForeColor = System.Drawing.Color.Black;
            this.uiButtonDecimalPoint.RoundedCornerRadius = 5;
            this.uiButtonDecimalPoint.TabIndex = 10;
            this.uiButtonDecimalPoint.Text = ".";
            this.uiButtonDecimalPoint.Click += new Resco.UIElements.UIMouseEventHandler(this.NumericAndDecimalButtonClick);
            // 
            // uiButtonBack
            // 
            this.uiButtonBack.BackgroundGradient = new Resco.Drawing.GradientColor(System.Drawing.Color.FromArgb(132, 174, 247), System.Drawing.Color.FromArgb(49, 101, 198), System.Drawing.Color.FromArgb(49, 101, 198), System.Drawing.Color.FromArgb(49, 101, 198), 100, 100, Resco.Drawing.FillDirection.ToBottom);
            this.uiButtonBack.BorderColor = System.Drawing.Color.Black;
            this.uiButtonBack.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonBack.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uiButtonBack.Image = ((System.Drawing.Image)(resources.GetObject("uiButtonBack.Image")));
            this.uiButtonBack.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.uiButtonBack.IsFocusable = false;
            this.uiButtonBack.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 360, 14, 0, 0, 103, 65);
            this.uiButtonBack.Name = "uiButtonBack";
            this.uiButtonBack.PressedBackground.Gradient = new Resco.Drawing.GradientColor(System.Drawing.Color.FromArgb(140, 146, 140), System.Drawing.Color.FromArgb(82, 85, 82), System.Drawing.Color.FromArgb(82, 85, 82), System.Drawing.Color.FromArgb(82, 85, 82), 100, 100, Resco.Drawing.FillDirection.ToBottom);
            this.uiButtonBack.PressedText.ForeColor = System.Drawing.Color.Black;
            this.uiButtonBack.RoundedCornerRadius = 5;
            this.uiButtonBack.TabIndex = 9;
            this.uiButtonBack.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonBack_Click);
            // 
            // uiButtonCancel
            // 
            this.uiButtonCancel.BackgroundGradient = new Resco.Drawing.GradientColor(System.Drawing.Color.FromArgb(189, 190, 189), System.Drawing.Color.FromArgb(90, 93, 90), System.Drawing.Color.FromArgb(90, 93, 90), System.Drawing.Color.FromArgb(90, 93, 90), 100, 100, Resco.Drawing.FillDirection.ToBottom);
            this.uiButtonCancel.BorderColor = System.Drawing.Color.Black;
            this.uiButtonCancel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiButtonCancel.ForeColor = System.Drawing.Color.White;
            this.uiButtonCancel.IsFocusable = false;
            this.uiButtonCancel.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 245, 239, 0, 0, 103, 65);
            this.uiButtonCancel.Name = "uiButtonCancel";
            this.uiButtonCancel.PressedBackground.Gradient = new Resco.Drawing.GradientColor(System.Drawing.Color.FromArgb(140, 146, 140), System.Drawing.Color.FromArgb(82, 85, 82), System.Drawing.Color.FromArgb(82, 85, 82), System.Drawing.Color.FromArgb(82, 85, 82), 100, 100, Resco.Drawing.FillDirection.ToBottom);
            this.uiButtonCancel.PressedText.ForeColor = System.Drawing.Color.White;
            this.uiButtonCancel.RoundedCornerRadius = 5;
            this.uiButtonCancel.TabIndex = 9;
            this.uiButtonCancel.Text = "Cancel";
            this.uiButtonCancel.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonCancel_Click);
            // 
            // uiButtonEnter
            // 
            this.uiButtonEnter.BackgroundGradient = new Resco.Drawing.GradientColor(System.Drawing.Color.FromArgb(132, 174, 247), System.Drawing.Color.FromArgb(49, 101, 198), System.Drawing.Color.FromArgb(49, 101, 198), System.Drawing.Color.FromArgb(49, 101, 198), 100, 100, Resco.Drawing.FillDirection.ToBottom);
            this.uiButtonEnter.BorderColor = System.Drawing.Color.Black;
            this.uiButtonEnter.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.uiButtonEnter.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uiButtonEnter.Image = ((System.Drawing.Image)(resources.GetObject("uiButtonEnter.Image")));
            this.uiButtonEnter.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.uiButtonEnter.IsFocusable = false;
            this.uiButtonEnter.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Bottom, 360, 0, 0, 12, 103, 140);
            this.uiButtonEnter.Name = "uiButtonEnter";
            this.uiButtonEnter.PressedBackground.Gradient = new Resco.Drawing.GradientColor(System.Drawing.Color.FromArgb(140, 146, 140), System.Drawing.Color.FromArgb(82, 85, 82), System.Drawing.Color.FromArgb(82, 85, 82), System.Drawing.Color.FromArgb(82, 85, 82), 100, 100, Resco.Drawing.FillDirection.ToBottom);
            this.uiButtonEnter.PressedText.ForeColor = System.Drawing.Color.Black;
            this.uiButtonEnter.RoundedCornerRadius = 5;
            this.uiButtonEnter.TabIndex = 1;
            this.uiButtonEnter.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonEnter_Click);
            // 
            // FormIPEntry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(800, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimizeBox = false;
            this.Name = "FormIPEntry";
            this.Text = "FormIPEntry";
            this.uiElementPanelControl1.ResumeElementLayout(false);
            this.ResumeLayout(false);

        }

		#endregion
	}
}
