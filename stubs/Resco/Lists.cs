// Stand-in for the Resco list view and combo box, written for this port.
using System;
using System.Drawing;
using System.Windows.Forms;
using Resco.Drawing;
using Resco.UIElements.Controls;

namespace Resco.UIElements
{
    public enum ScrollBarsMode { Always, Flat }

    /// <summary>
    /// Rows of StringData drawn through DataTemplate (SelectedDataTemplate for the selected row). A template with
    /// children gets their ElementBindings filled from the row; one without draws the row text in its font and padding.
    /// A tap selects a row; a tap on the scroll bar pages up or down.
    /// </summary>
    public class UIListView : UIControl
    {
        string[] data;
        int selected = -1, top;
        internal bool scrolled;
        UIUserPanel template, selectedTemplate;

        public UIListView()
        {
            DataTemplate = new UIUserPanel();
            SelectedDataTemplate = new UIUserPanel { BackColor = Color.Blue, ForeColor = Color.White };
        }

        public UIUserPanel DataTemplate { get { return template; } set { template = value; template.parent = this; } }
        public UIUserPanel SelectedDataTemplate { get { return selectedTemplate; } set { selectedTemplate = value; selectedTemplate.parent = this; } }
        public Color SelectedBackColor { get { return selectedTemplate.BackColor; } set { selectedTemplate.BackColor = value; } }
        public ElementBackground DisabledBackground { get; } = new ElementBackground();
        public ScrollDirection AllowedScrollDirection { get; set; }
        public ScrollBarsMode ScrollBarsMode { get; set; }
        public ScrollBars ScrollBarsVisibility { get; set; }
        public int VerticalScrollBarSize { get; set; } = 16;
        public event EventHandler SelectedItemChanged;

        public string[] StringData
        {
            get { return data; }
            set { data = value; top = 0; selected = -1; Invalidate(); }
        }

        public int SelectedIndex
        {
            get { return selected; }
            set
            {
                int v = data == null || value < 0 || value >= data.Length ? -1 : value;
                if (v == selected) return;
                selected = v;
                if (v >= 0)
                {
                    int per = Math.Max(1, Bounds.Height / RowHeight);
                    if (v < top) top = v; else if (v >= top + per) top = v - per + 1;
                }
                Invalidate();
                if (SelectedItemChanged != null) SelectedItemChanged(this, EventArgs.Empty);
            }
        }

        public object SelectedItem { get { return selected >= 0 ? data[selected] : null; } }

        internal int RowHeight
        {
            get
            {
                if (template.Children.Count > 0) return Math.Max(1, template.layout.height);
                return Math.Max(1, template.Font.Height + template.Padding.Top + template.Padding.Bottom);
            }
        }

        int Count { get { return data == null ? 0 : data.Length; } }

        bool Scrolls { get { return Count * RowHeight > Bounds.Height - 2 * BorderThickness; } }

        internal override void OnTap(Point p)
        {
            Rectangle r = new Thickness(BorderThickness).Shrink(ScreenBounds);
            int per = Math.Max(1, r.Height / RowHeight);
            scrolled = Scrolls && p.X >= r.Right - VerticalScrollBarSize;
            if (scrolled)
            {
                int thumb = r.Y + r.Height * top / Count;
                top = Math.Max(0, Math.Min(Count - per, p.Y < thumb ? top - per : top + per));
                Invalidate();
                return;
            }
            int row = top + (p.Y - r.Y) / RowHeight;
            if (row < Count) SelectedIndex = row;
        }

        internal override void Paint(Graphics g, Rectangle r)
        {
            PaintFrame(g, r, BackColor.A == 0 && BackgroundGradient == null ? Color.White : BackColor, BackgroundGradient);
            Rectangle inner = new Thickness(BorderThickness).Shrink(r);
            bool scrolls = Scrolls;
            if (scrolls) inner.Width -= VerticalScrollBarSize;
            Region old = g.Clip;
            g.SetClip(inner, System.Drawing.Drawing2D.CombineMode.Intersect);
            int h = RowHeight;
            for (int i = top; i < Count && (i - top) * h < inner.Height; i++)
            {
                UIUserPanel t = i == selected ? selectedTemplate : template;
                Rectangle row = new Rectangle(inner.X, inner.Y + (i - top) * h, inner.Width, h);
                t.PaintFrame(g, row, t.BackColor, t.BackgroundGradient);
                if (t.Children.Count == 0)
                    Painter.Text(g, data[i], t.Font, t.ForeColor, t.Padding.Shrink(row), Alignment.MiddleLeft, true, false);
                binding = true; t.Bind(data[i]); binding = false;
                foreach (UIElement c in t.Children)
                    if (c.Visible) c.Paint(g, Offset(c.Place(row.Size), row.Location));
            }
            g.Clip = old;
            if (scrolls)
            {
                Rectangle bar = new Rectangle(inner.Right, inner.Y, VerticalScrollBarSize, inner.Height);
                g.FillRectangle(Brushes.Gainsboro, bar);
                int per = Math.Max(1, inner.Height / h);
                g.FillRectangle(Brushes.Gray, bar.X + 2, bar.Y + bar.Height * top / Count, bar.Width - 4, Math.Max(8, bar.Height * Math.Min(per, Count) / Count));
            }
        }
    }

    /// <summary>Shows the selected string; a tap opens its ListView under it, and a tap on a row selects it and closes the list.</summary>
    public class UIComboBox : UIControl
    {
        public UIComboBox()
        {
            ListView = new UIListView { parent = this, BorderColor = Color.DimGray };
            ListView.SelectedItemChanged += (s, e) => { if (SelectedItemChanged != null) SelectedItemChanged(this, e); };
            ListView.Click += (s, e) => { if (!ListView.scrolled) Close(); };
        }

        public UIListView ListView { get; }
        public string[] StringData { get { return ListView.StringData; } set { ListView.StringData = value; } }
        public int SelectedIndex { get { return ListView.SelectedIndex; } set { ListView.SelectedIndex = value; Invalidate(); } }
        public event EventHandler SelectedItemChanged;

        void Close()
        {
            UIElementControl host = Host;
            if (host != null && host.popup == ListView) { host.popup = null; host.Invalidate(); }
        }

        internal override void OnTap(Point p)
        {
            UIElementControl host = Host;
            if (host == null || StringData == null) return;
            host.popup = ListView;
            host.Invalidate();
        }

        internal override Rectangle ChildBounds(UIElement child)
        {
            Rectangle me = ScreenBounds;
            int h = Math.Min(StringData == null ? 1 : StringData.Length, 6) * ListView.RowHeight + 2 * ListView.BorderThickness;
            int hostHeight = Host != null ? Host.ClientSize.Height : 480;
            int y = me.Bottom + h <= hostHeight ? me.Height : -h;
            return new Rectangle(0, y, me.Width, h);
        }

        internal override void Paint(Graphics g, Rectangle r)
        {
            PaintFrame(g, r, BackColor, BackgroundGradient);
            int a = Math.Min(r.Height / 3, 10);
            Rectangle text = new Rectangle(r.X + 8, r.Y, Math.Max(0, r.Width - 3 * a - 8), r.Height);
            Painter.Text(g, ListView.SelectedItem as string, Font, EnabledInTree ? ForeColor : Color.Gray, text, Alignment.MiddleLeft, true, false);
            int cx = r.Right - 2 * a, cy = r.Y + r.Height / 2;
            using (Brush b = new SolidBrush(ForeColor))
                g.FillPolygon(b, new[] { new Point(cx - a, cy - a / 2), new Point(cx + a, cy - a / 2), new Point(cx, cy + a / 2) });
        }
    }
}
