// Stand-in for the Resco message box (Resco.Controls.MessageBox), written for this port.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Resco.Controls.MessageBox
{
    /// <summary>
    /// Modal boxes. Called from a thread other than the forms' own, the box is shown on the forms' thread
    /// (through Invoke on an open form) and the call waits for it.
    /// </summary>
    public static class MessageBoxEx
    {
        public static void Show(string text) { Run(text, null, new[] { "OK" }); }

        public static void Show(string text, string caption) { Run(text, caption, new[] { "OK" }); }

        /// <summary>True when the first of the two labelled buttons is tapped.</summary>
        public static bool ShowYesCancel(string text, bool unused, string[] labels) { return Run(text, null, labels) == 0; }

        static int Run(string text, string caption, string[] labels)
        {
            Form owner = null;
            foreach (Form f in Application.OpenForms)
                if (f.IsHandleCreated && !f.IsDisposed) owner = f;
            if (owner != null && owner.InvokeRequired)
                return (int)owner.Invoke(new Func<int>(() => Run(text, caption, labels)));
            using (Box box = new Box(text, caption, labels))
            {
                if (owner != null && owner.Visible) box.ShowDialog(owner); else box.ShowDialog();
                return box.result;
            }
        }

        class Box : Form
        {
            internal int result = -1;

            internal Box(string text, string caption, string[] labels)
            {
                FormBorderStyle = FormBorderStyle.None;
                StartPosition = FormStartPosition.CenterScreen;
                ClientSize = new Size(520, 260);
                BackColor = Color.WhiteSmoke;
                ShowInTaskbar = false;
                TopMost = true;
                Text = caption ?? "";
                Font = new Font("Tahoma", 14F, FontStyle.Regular);
                Label label = new Label
                {
                    Text = caption == null ? text : caption + "\n\n" + text,
                    TextAlign = ContentAlignment.MiddleCenter,
                    Bounds = new Rectangle(15, 15, 490, 160)
                };
                Controls.Add(label);
                int w = 150, gap = 30, x = (ClientSize.Width - labels.Length * w - (labels.Length - 1) * gap) / 2;
                for (int i = 0; i < labels.Length; i++)
                {
                    int index = i;
                    Button b = new Button { Text = labels[i], Bounds = new Rectangle(x + i * (w + gap), 190, w, 50), BackColor = Color.Gainsboro };
                    b.Click += (s, e) => { result = index; Close(); };
                    Controls.Add(b);
                }
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                using (Pen p = new Pen(Color.DimGray, 3)) e.Graphics.DrawRectangle(p, 1, 1, ClientSize.Width - 3, ClientSize.Height - 3);
            }
        }
    }
}
