// Stand-in for the Resco on-screen keyboard (Resco.Controls.KeyboardPro), written for this port.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Resco.UIElements.Controls;

namespace Resco.Controls.KeyboardPro
{
    public enum GestureModeType { BuildInGestures }
    public enum ButtonPressType { Click }
    public enum ButtonCallbackResult { KeyboardHandlesDefaultAction }

    /// <summary>One key. A key with a callback calls it with its name before its own action.</summary>
    public class SkinButton
    {
        internal string name, type;
        internal RectangleF rect;
        internal KeyboardPro.ButtonCallbackEx callback;
        internal KeyboardPro owner;
        string label;
        bool enabled = true;

        public string Label { get { return label; } set { label = value; owner.Redraw(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; owner.Redraw(); } }
        public bool DisablePreview { get; set; }
        public void SetCallback(KeyboardPro.ButtonCallbackEx callback) { this.callback = callback; }
    }

    /// <summary>
    /// Draws a keyboard on its owner form (QWERTY, AZERTY or Russian by Language) and types into the focused UITextBox
    /// of the form's element panels. Keys: letters, digits, Key_Back, Key_Shift, Key_Space, Key_Return and User_1.
    /// </summary>
    public class KeyboardPro : Component
    {
        public delegate ButtonCallbackResult ButtonCallbackEx(string buttonName, ButtonPressType pressType);

        readonly Form owner;
        readonly KeyboardControl control;
        string language;
        bool shift;

        public KeyboardPro(Form owner, IContainer container)
        {
            this.owner = owner;
            if (container != null) container.Add(this);
            control = new KeyboardControl(this) { Visible = false };
            owner.Controls.Add(control);
            Language = "GardevanDefault";
        }

        public Dictionary<string, SkinButton> SkinButtons { get; } = new Dictionary<string, SkinButton>();
        public bool DisableFxEdit { get; set; }
        public GestureModeType GestureMode { get; set; }
        public string Skin { get; set; }
        public string TapNotification { get; set; }
        public bool Visible { get { return control.Visible; } set { control.Visible = value; control.BringToFront(); } }
        public Size Size { get { return control.Size; } set { control.Size = value; Layout(); } }
        public Point Location { get { return control.Location; } set { control.Location = value; control.BringToFront(); } }

        public string Language
        {
            get { return language; }
            set
            {
                language = value;
                string[] rows;
                if (value == "GardevanAZERTY")
                    rows = new[] { "1234567890 Key_Back", "azertyuiop-", "qsdfghjklm Key_Return", "Key_Shift wxcvbn,.@_", "User_1 Key_Space /:" };
                else if (value == "GardevanRussian")
                    rows = new[] { "1234567890 Key_Back", "йцукенгшщзхъ", "фывапролджэ Key_Return", "Key_Shift ячсмитьбю.", "User_1 Key_Space -@" };
                else
                    rows = new[] { "1234567890 Key_Back", "qwertyuiop-", "asdfghjkl Key_Return", "Key_Shift zxcvbnm,.@_", "User_1 Key_Space /:" };
                Dictionary<string, SkinButton> old = new Dictionary<string, SkinButton>(SkinButtons);
                SkinButtons.Clear();
                keys.Clear();
                foreach (string row in rows)
                {
                    List<SkinButton> line = new List<SkinButton>();
                    foreach (string part in row.Split(' '))
                    {
                        if (part.StartsWith("Key_") || part.StartsWith("User_"))
                            line.Add(Key(part, part, old));
                        else
                            foreach (char c in part) line.Add(Key("Key_" + c, c.ToString(), old));
                    }
                    keys.Add(line);
                }
                Layout();
            }
        }

        readonly List<List<SkinButton>> keys = new List<List<SkinButton>>();

        SkinButton Key(string name, string type, Dictionary<string, SkinButton> old)
        {
            SkinButton b;
            if (!old.TryGetValue(name, out b))
            {
                string label = type == "Key_Back" ? "Back" : type == "Key_Return" ? "Enter" : type == "Key_Shift" ? "Shift" : type.Length == 1 ? type : "";
                b = new SkinButton { name = name, owner = this };
                b.Label = label;
            }
            b.type = type;
            SkinButtons[name] = b;
            return b;
        }

        static float Units(SkinButton b)
        {
            return b.type == "Key_Space" ? 6 : b.type.Length > 1 ? 2 : 1;
        }

        void Layout()
        {
            if (control == null || keys.Count == 0) return;
            float unit = control.Width / 13f, h = control.Height / (float)keys.Count;
            for (int r = 0; r < keys.Count; r++)
            {
                float total = 0;
                foreach (SkinButton b in keys[r]) total += Units(b);
                float x = (control.Width - total * unit) / 2;
                foreach (SkinButton b in keys[r])
                {
                    b.rect = new RectangleF(x + 2, r * h + 2, Units(b) * unit - 4, h - 4);
                    x += Units(b) * unit;
                }
            }
            Redraw();
        }

        internal void Redraw() { if (control != null) control.Invalidate(); }

        internal SkinButton At(Point p)
        {
            foreach (SkinButton b in SkinButtons.Values)
                if (b.rect.Contains(p)) return b;
            return null;
        }

        internal bool Shifted { get { return shift; } }

        internal void Press(SkinButton b)
        {
            if (!b.Enabled) return;
            if (b.callback != null)
            {
                b.callback(b.name, ButtonPressType.Click);
                if (control.IsDisposed || owner.IsDisposed) return;
            }
            if (b.type == "Key_Shift") { shift = !shift; Redraw(); return; }
            char c = b.type == "Key_Back" ? '\b' : b.type == "Key_Space" ? ' ' : b.type.Length == 1 ? b.type[0] : '\0';
            if (c == '\0') return;
            if (shift && char.IsLetter(c)) { c = char.ToUpper(c); shift = false; Redraw(); }
            UITextBoxTarget(owner)?.Type(c);
        }

        static Resco.UIElements.UITextBox UITextBoxTarget(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                UIElementControl host = c as UIElementControl;
                if (host != null && host.focused != null) return host.focused;
                Resco.UIElements.UITextBox t = UITextBoxTarget(c);
                if (t != null) return t;
            }
            return null;
        }

        class KeyboardControl : Control
        {
            readonly KeyboardPro kb;
            SkinButton down;

            internal KeyboardControl(KeyboardPro kb)
            {
                this.kb = kb;
                BackColor = Color.FromArgb(64, 64, 64);
                Font = new Font("Tahoma", 14F, FontStyle.Regular);
                SetStyle(ControlStyles.Selectable, false);
                SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                using (StringFormat f = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                    foreach (SkinButton b in kb.SkinButtons.Values)
                    {
                        e.Graphics.FillRectangle(b == down ? Brushes.Gray : b.Enabled ? Brushes.WhiteSmoke : Brushes.DarkGray, b.rect);
                        string label = b.Label ?? "";
                        if (kb.Shifted && label.Length == 1) label = label.ToUpper();
                        e.Graphics.DrawString(label, Font, b.Enabled ? Brushes.Black : Brushes.Gray, b.rect, f);
                    }
            }

            protected override void OnMouseDown(MouseEventArgs e)
            {
                base.OnMouseDown(e);
                down = kb.At(e.Location);
                Invalidate();
            }

            protected override void OnMouseUp(MouseEventArgs e)
            {
                base.OnMouseUp(e);
                SkinButton b = down;
                down = null;
                Invalidate();
                if (b != null && b.rect.Contains(e.Location)) kb.Press(b);
            }
        }
    }
}
