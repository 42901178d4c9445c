/*
 * Shows a modal full-screen text-entry dialog. The caller sets the public properties, shows the
 * form, then reads Value, DialogResult and ShowPassword. On Load the form switches the system
 * input panel to a named IME for the Chinese, Korean and Japanese layouts. If that fails, or
 * another layout is chosen, it configures the KeyboardPro on-screen keyboard instead. Enter on
 * either keyboard runs the same min/max/URL validation before closing with OK, and the cancel key
 * clears Value and closes with Cancel. Before either close, a held Shift key is released through
 * SendInput.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Resco.UIElements;
using Resco.UIElements.Controls;
using Resco.Controls.KeyboardPro;
using Microsoft.WindowsCE.Forms;
using Resco.Controls.MessageBox;
using System.Text.RegularExpressions;

namespace LandeLio
{
    public class FormKeyboard : System.Windows.Forms.Form
    {
        /// <summary>
        /// Virtual-key code of Shift, used both to query its state and in the synthetic key-up
        /// event.
        /// </summary>
        private const short VK_SHIFT = 0x10;

        /// <summary>
        /// Each name is also passed as the KeyboardPro language when the on-screen keyboard is
        /// used, so renaming a member changes the language requested.
        /// </summary>
        public enum KeyboardLayout { GardevanDefault, GardevanAZERTY, GardevanChineseSimplified, GardevanChineseTraditional, GardevanKorean, GardevanJapanese, GardevanRussian, GardevanQWERTZ }

        #region KeyboardShiftFix DLL Definitions

        private const uint INPUT_KEYBOARD = 1;
        private const uint KEYEVENTF_KEYUP = 0x0002;

        /// <summary>
        /// Field sizes 4+2+2+4+4+4+4+4 add up to the 28 bytes passed as cbSize in ShiftUp, so
        /// adding, removing or resizing fields would no longer match that call.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        struct INPUT
        {
            public uint type;
            public ushort wVk;
            ushort wScan;
            public uint dwFlags;
            uint time;
            uint dwExtraInfo;
            uint unused1;
            uint unused2;
        }

        [DllImport("coredll.dll")]
        static extern short GetKeyState(int nVirtKey);
        [DllImport("coredll.dll", SetLastError = true)]
        static extern uint SendInput(uint cInputs, INPUT[] inputs, int cbSize);

        #endregion

        #region Properties

        /// <summary>
        /// Read once on Load: true applies the manager gradient to the panel, false the plain user
        /// colour.
        /// </summary>
        public bool UseManagerBackgroundGradient { get; set; }
        /// <summary>
        /// Inclusive length bounds checked in HandleOKButtonClick; MaxLen is also copied to the
        /// text box's MaxLength on Load.
        /// </summary>
        public int MinLen { get; set; }
        public int MaxLen { get; set; }
        public string Header { get; set; }
        public bool IsPasswordForm { get; set; }
        public bool ShowPassword { get; set; }
        /// <summary>
        /// When true, OK also requires the text to consist only of letters, digits, dash and
        /// period.
        /// </summary>
        public bool IsURLForm { get; set; }
        public bool AllowCancel { get; set; }
        public KeyboardLayout Layout { get; set; }
        /// <summary>
        /// Compared exactly with InputMethod.Name on Load; if no name matches, the form falls back
        /// to KeyboardPro.
        /// </summary>
        public string SimplifiedChineseIME { get; set; }
        public string TraditionalChineseIME { get; set; }
        public string KoreanIME { get; set; }
        public string JapaneseIME { get; set; }

        /// <summary>
        /// Reads and writes the text box directly, so it reflects edits as they happen and is
        /// cleared on cancel.
        /// </summary>
        public string Value
        {
            get { return uiTextBox.Text; }

            set { uiTextBox.Text = value; }
        }



        #endregion

        private Resco.UIElements.Controls.UIElementPanelControl uiElementPanelControl1;
        private Resco.UIElements.UILabel uiLabelHeader;
        private Resco.UIElements.UICheckBox uiCheckBoxShowPassword;
        private Resco.Controls.KeyboardPro.KeyboardPro keyboardPro1;
        private Resco.UIElements.UITextBox uiTextBox;
        private Resco.UIElements.UITextBoxButton uiTextBoxButton1;

        private InputPanel inputPanel1;
        /// <summary>
        /// Set only when a matching IME was found. It decides which keyboard is shown and whether
        /// the input panel is toggled around validation.
        /// </summary>
        private bool CustomKeyboardEnabled = false;

        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Properties must be set after construction and before the form loads, because Load reads
        /// them once; MaxLen defaults to 35 and MinLen to 0.
        /// </summary>
        public FormKeyboard()
        {
            InitializeComponent();

            this.uiCheckBoxShowPassword.Text = LS.Get(LS.Str.ShowPassword);
            this.UseManagerBackgroundGradient = false;
            this.MinLen = 0;
            this.MaxLen = 35;
            this.uiTextBox.Text = "";
            this.IsPasswordForm = false;
            this.ShowPassword = false;
            this.IsURLForm = false; ;
            this.AllowCancel = true;
            this.Layout = KeyboardLayout.GardevanDefault;
            this.SimplifiedChineseIME = "多文输入法-2.4R";
            this.TraditionalChineseIME = "多文輸入法-2.4R";
            this.KoreanIME = "한국의 2.4R";
            this.JapaneseIME = "日本语ローマ字 2.4R";

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void FormKeyboard_Load(object sender, EventArgs e)
        {
            
            if (UseManagerBackgroundGradient)
            {
                FMStyle.Init(this.uiElementPanelControl1);
            }
            else
            {
                this.uiElementPanelControl1.BackColor = FMStyle.UserBackColor;
            }

            this.uiLabelHeader.Text = this.Header;
            FMStyle.Init(this.uiTextBox);
            

            // Only these four layouts try an IME; every other layout goes straight to KeyboardPro.
            if (Layout == KeyboardLayout.GardevanChineseSimplified || Layout == KeyboardLayout.GardevanChineseTraditional
                || Layout == KeyboardLayout.GardevanKorean || Layout == KeyboardLayout.GardevanJapanese)
            {
                string IMEDescription = "";

                if (Layout == KeyboardLayout.GardevanChineseSimplified)
                {
                    IMEDescription = SimplifiedChineseIME;
                }
                else if (Layout == KeyboardLayout.GardevanChineseTraditional)
                {
                    IMEDescription = TraditionalChineseIME;
                }
                else if (Layout == KeyboardLayout.GardevanKorean)
                {
                    IMEDescription = KoreanIME;
                }
                else if (Layout == KeyboardLayout.GardevanJapanese)
                {
                    IMEDescription = JapaneseIME;
                }

                // Created with the components container, so it is disposed with the form. The loop
                // takes the first method whose name matches exactly. With no match, the panel
                // stays disabled and CustomKeyboardEnabled stays false.
                this.inputPanel1 = new InputPanel(this.components);
                foreach (InputMethod method in this.inputPanel1.InputMethods)
                {
                    if (method.Name == IMEDescription)
                    {
                        this.inputPanel1.CurrentInputMethod = method;
                        this.inputPanel1.Enabled = true;
                        this.CustomKeyboardEnabled = true;
                        break;
                    }
                }
            }

            if (this.CustomKeyboardEnabled == true)
            {
                this.keyboardPro1.Visible = false;
                // KeyPreview lets FormKeyboard_KeyUp see Enter and F1 typed through the IME.
                this.KeyPreview = true;
            }
            else
            {

                // For example, GardevanKorean without a matching IME becomes Language
                // "GardevanKorean" on the on-screen keyboard.
                this.keyboardPro1.Language = this.Layout.ToString();

                if (this.Layout == KeyboardLayout.GardevanRussian)
                    this.keyboardPro1.Skin = "KeyboardSkinRussian";
                else
                    this.keyboardPro1.Skin = "KeyboardSkin";

                this.keyboardPro1.TapNotification = "";

                // Placed from y 190 with height 290, so it ends at 480, the bottom of the 800 by
                // 480 client area.
                this.keyboardPro1.Size = new Size(800, 290);
                this.keyboardPro1.Location = new Point(0, 190);

                SkinButton skinButton;

                // User_1 acts as cancel. With AllowCancel it gets a label and the shared callback;
                // otherwise it is blanked and disabled, and no callback is attached.
                skinButton = this.keyboardPro1.SkinButtons["User_1"];
                if (true == AllowCancel)
                {

                    skinButton.Label = LS.Get(LS.Str.Cancel);

                    skinButton.SetCallback(new KeyboardPro.ButtonCallbackEx(KeyboardButtonCallback));
                    skinButton.DisablePreview = true;
                }
                else
                {
                    skinButton.Label = "";
                    skinButton.Enabled = false;
                }

                skinButton = this.keyboardPro1.SkinButtons["Key_Return"];
                skinButton.SetCallback(new KeyboardPro.ButtonCallbackEx(KeyboardButtonCallback));
            
            }

            this.uiTextBox.MaxLength = this.MaxLen;

            if (false == this.IsPasswordForm)
            {
                this.uiCheckBoxShowPassword.Visible = false;
            }
            else
            {
                this.uiCheckBoxShowPassword.Visible = true;
                // PasswordChar '\0' shows plain text, and the check box is set to match so
                // toggling it later starts from the right state.
                if (true == this.ShowPassword)
                {
                    this.uiCheckBoxShowPassword.Checked = this.ShowPassword;
                    this.uiTextBox.PasswordChar = '\0';
                }
                else
                {
                    this.uiTextBox.PasswordChar = '●';
                }
            }

            this.uiTextBox.Focus();
            // Moves the caret to the end so typing appends to any preset Value.
            this.uiTextBox.SelectionStart = this.uiTextBox.Text.Length;
            this.uiTextBox.ScrollToCaret();
        }

        /// <summary>
        /// Handles the logic when the OK button is pressed. 
        /// </summary>
        private void HandleOKButtonClick()
        {

            // The input panel is disabled while a validation message may be shown. It is
            // re-enabled at the end only when validation fails, because on success the method
            // returns first.
            if (this.CustomKeyboardEnabled == true)
            {
                if (this.inputPanel1 != null)
                {
                    this.inputPanel1.Enabled = false;
                }
            }

            // Checks run in order and stop at the first failure. For example, MinLen 4 with "abc"
            // (length 3) shows the minimum-length message and leaves the form open.
            if (this.uiTextBox.Text.Length < this.MinLen)
            {
                MessageBoxEx.Show(string.Format(LS.Get(LS.Str.MustBeAtLeastNCharacters), this.MinLen));
            }
            else if(this.uiTextBox.Text.Length > this.MaxLen)
            {
                MessageBoxEx.Show(string.Format(LS.Get(LS.Str.MustBeNoMoreThanNCharacters), this.MaxLen));
            }
            else if (this.IsURLForm && false == Regex.IsMatch(this.uiTextBox.Text, @"^[a-zA-Z0-9-.]+$"))
            {
                // "my-host.local" passes the pattern, while "my host" fails on the space, and so
                // does an empty string, since + needs at least one character.
                MessageBoxEx.Show(LS.Get(LS.Str.OnlyAlphanumericPeriodAndDashAreAllowed));
            }
            else
            {
                ForceShiftUp();
                
                // ShowPassword is written back only on OK.
                this.ShowPassword = this.uiCheckBoxShowPassword.Checked;

                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();

                return;
            }

            if (this.CustomKeyboardEnabled == true)
            {
                if (this.inputPanel1 != null)
                {
                    this.inputPanel1.Enabled = true;
                }
            }

        }

        private Resco.Controls.KeyboardPro.ButtonCallbackResult KeyboardButtonCallback(string button, ButtonPressType pressType)
        {
            switch (button)
            {
                case "Key_Return":
                    {
                        HandleOKButtonClick();
                        return ButtonCallbackResult.KeyboardHandlesDefaultAction;
                    }
                case "User_1":
                    {
                        // Cancel clears Value, so a caller reading it after Cancel gets an empty
                        // string.
                        this.Value = "";
                        ForceShiftUp();

                        this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                        this.Close();

                        return ButtonCallbackResult.KeyboardHandlesDefaultAction;
                    }
            }

            return ButtonCallbackResult.KeyboardHandlesDefaultAction;
        }

        private void uiCheckBoxShowPassword_CheckedChanged(object sender, EventArgs e)
        {
            if (this.uiCheckBoxShowPassword.Checked)
            {
                this.uiTextBox.PasswordChar = '\0';
            }
            else
            {
                this.uiTextBox.PasswordChar = '●';
               
            }

            
        }

        /// <summary>
        /// Receives keys at form level when KeyPreview is on (the IME path). Enter mirrors the
        /// Return key, and F1, when AllowCancel is set, mirrors the User_1 cancel key.
        /// </summary>
        private void FormKeyboard_KeyUp(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == (Keys.Enter))
            {
                e.Handled = true;

                this.HandleOKButtonClick();
            }

            else if (e.KeyCode == (Keys.F1) && this.AllowCancel == true)
            {
                e.Handled = true;

                // Unlike the User_1 path, this one also disables the input panel before closing.
                if (this.inputPanel1 != null)
                {
                    this.inputPanel1.Enabled = false;
                }

                this.Value = "";
                ForceShiftUp();

                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.Close();

            }
          
        }

        /// <summary>
        /// Called before every close, so a Shift held on the keyboard is not left down after the
        /// form closes.
        /// </summary>
        private void ForceShiftUp()
        {
            if (IsShiftDown())
                ShiftUp();
        }

        private bool IsShiftDown()
        {
            if (GetKeyState(VK_SHIFT) != 0)
                return true;
    
            return false;
        }

        private void ShiftUp()
        {
            INPUT[] input = new INPUT[1];
            input[0].type = FormKeyboard.INPUT_KEYBOARD;
            input[0].wVk = (ushort)FormKeyboard.VK_SHIFT; // Virtual Key (VK)
            input[0].dwFlags = FormKeyboard.KEYEVENTF_KEYUP;
            // Only type, key and the key-up flag are set, and the other fields stay zero; 28 is
            // the INPUT size worked out on the struct.
            SendInput(1, input, 28);
        }

        

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.uiElementPanelControl1 = new Resco.UIElements.Controls.UIElementPanelControl();
            this.uiLabelHeader = new Resco.UIElements.UILabel();
            this.uiCheckBoxShowPassword = new Resco.UIElements.UICheckBox();
            this.uiTextBox = new Resco.UIElements.UITextBox();
            this.uiTextBoxButton1 = new Resco.UIElements.UITextBoxButton();
            this.keyboardPro1 = new Resco.Controls.KeyboardPro.KeyboardPro(this, this.components);
            this.uiElementPanelControl1.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControl1
            // 
            this.uiElementPanelControl1.Children.Add(this.uiLabelHeader);
            this.uiElementPanelControl1.Children.Add(this.uiCheckBoxShowPassword);
            this.uiElementPanelControl1.Children.Add(this.uiTextBox);
            this.uiElementPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiElementPanelControl1.Name = "uiElementPanelControl1";
            this.uiElementPanelControl1.Size = new System.Drawing.Size(800, 480);
            this.uiElementPanelControl1.TabIndex = 1;
            // 
            // uiLabelHeader
            // 
            this.uiLabelHeader.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
            this.uiLabelHeader.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Center, Resco.UIElements.VAlignment.Top, 325, 38, 0, 0, 395, 29);
            this.uiLabelHeader.Name = "uiLabelHeader";
            this.uiLabelHeader.Text = "Dev: Set Header Value Before Calling";
            this.uiLabelHeader.TextAlignment = Resco.Drawing.Alignment.TopLeft;
            // 
            // uiCheckBoxShowPassword
            // 
            this.uiCheckBoxShowPassword.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiCheckBoxShowPassword.IsFocusable = false;
            this.uiCheckBoxShowPassword.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Center, Resco.UIElements.VAlignment.Top, 167, 147, 0, 0, 140, 29);
            this.uiCheckBoxShowPassword.Name = "uiCheckBoxShowPassword";
            this.uiCheckBoxShowPassword.TabIndex = 999;
            this.uiCheckBoxShowPassword.Text = "Show Password";
            this.uiCheckBoxShowPassword.CheckedChanged += new System.EventHandler(this.uiCheckBoxShowPassword_CheckedChanged);
            // 
            // uiTextBox
            // 
            this.uiTextBox.BorderColor = System.Drawing.Color.DimGray;
            this.uiTextBox.Buttons.Add(this.uiTextBoxButton1);
            this.uiTextBox.FocusedBackground.BorderColor = System.Drawing.Color.DimGray;
            this.uiTextBox.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.uiTextBox.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Center, Resco.UIElements.VAlignment.Top, 228, 86, 0, 0, 478, 42);
            this.uiTextBox.Name = "uiTextBox";
            this.uiTextBox.TabIndex = 998;
            this.uiTextBox.TabStop = false;
            this.uiTextBox.TextSelectionMode = Resco.UIElements.UITextBoxSelectionMode.TextCursorVisible;
            // 
            // uiTextBoxButton1
            // 
            this.uiTextBoxButton1.Action = Resco.UIElements.TextBoxAction.ClearText;
            this.uiTextBoxButton1.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton1.BorderThickness = 0;
            this.uiTextBoxButton1.HorizontalAlignment = Resco.UIElements.HAlignment.Right;
            this.uiTextBoxButton1.Name = "uiTextBoxButton1";
            this.uiTextBoxButton1.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton1.Size = new System.Drawing.Size(18, 18);
            this.uiTextBoxButton1.StateIcon = Resco.UIElements.StateIcon.Close;
            this.uiTextBoxButton1.VisibleMode = Resco.UIElements.UITextBoxButtonVisibleMode.WhenHasText;
            // 
            // keyboardPro1
            // 
            this.keyboardPro1.DisableFxEdit = true;
            this.keyboardPro1.GestureMode = Resco.Controls.KeyboardPro.GestureModeType.BuildInGestures;
            this.keyboardPro1.Language = "GardevanDefault";
            this.keyboardPro1.Skin = "KeyboardSkin";
            this.keyboardPro1.TapNotification = "No Sound";
            this.keyboardPro1.Visible = true;
            // 
            // FormKeyboard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(800, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FormKeyboard";
            this.Text = "FormKeyboard";
            this.Load += new System.EventHandler(this.FormKeyboard_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FormKeyboard_KeyUp);
            this.uiElementPanelControl1.ResumeElementLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

       

    }
}
