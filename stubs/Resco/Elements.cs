// Stand-in for the Resco UI elements (Resco.UIElements), written for this port.
// Elements are plain objects; the UIElementPanelControl that hosts them lays them out, paints them and hit-tests taps.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using Resco.Drawing;
using Resco.UIElements.Controls;

namespace Resco.UIElements
{
    public enum HAlignment { Left, Center, Right, None, Near }
    public enum VAlignment { Top, Bottom, None }
    public enum ScrollDirection { None, Vertical }
    public enum TextImageRelation { ImageBeforeText, ImageAboveText }
    // Arrow and Left are the names two screens give their left-pointing buttons; they are drawn as ArrowLeft.
    public enum AdornmentType { None, ArrowRight, ArrowLeft, Minus, Arrow = ArrowLeft, Left = ArrowLeft }

    public struct Thickness
    {
        public int Left, Top, Right, Bottom;
        public Thickness(int all) : this(all, all, all, all) { }
        public Thickness(int left, int top, int right, int bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
        internal Rectangle Shrink(Rectangle r) { return new Rectangle(r.X + Left, r.Y + Top, Math.Max(0, r.Width - Left - Right), Math.Max(0, r.Height - Top - Bottom)); }
    }

    public class ElementLayout
    {
        internal HAlignment h;
        internal VAlignment v;
        internal int left, top, right, bottom, width, height;

        public ElementLayout(HAlignment h, VAlignment v, int left, int top, int right, int bottom, int width, int height)
        {
            this.h = h; this.v = v; this.left = left; this.top = top; this.right = right; this.bottom = bottom; this.width = width; this.height = height;
        }
    }

    public class UIMouseEventArgs : EventArgs { }
    public delegate void UIMouseEventHandler(object sender, UIMouseEventArgs e);
    public class UISpinChangedEventArgs : EventArgs { }
    public delegate void UISpinChangedEventHandler(object sender, UISpinChangedEventArgs e);

    public class ElementCollection : Collection<UIElement>
    {
        readonly UIElement owner;
        internal ElementCollection(UIElement owner) { this.owner = owner; }
        protected override void InsertItem(int index, UIElement item) { item.parent = owner; base.InsertItem(index, item); owner.Invalidate(); }
        protected override void SetItem(int index, UIElement item) { item.parent = owner; base.SetItem(index, item); owner.Invalidate(); }
        protected override void RemoveItem(int index) { this[index].parent = null; base.RemoveItem(index); owner.Invalidate(); }
        protected override void ClearItems() { foreach (UIElement e in this) e.parent = null; base.ClearItems(); owner.Invalidate(); }
    }

    /// <summary>Base of all elements: placement, visibility, taps.</summary>
    public class UIElement
    {
        internal UIElement parent;
        internal UIElementControl host;      // set on the root element of a control only
        internal ElementLayout layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 0, 0, 0, 0, 100, 30);
        internal bool pressed;
        bool visible = true, enabled = true;

        public string Name { get; set; }
        public object Tag { get; set; }
        public int TabIndex { get; set; }
        public bool IsFocusable { get; set; } = true;
        public event UIMouseEventHandler Click;
        public event UIMouseEventHandler MouseUp;

        public bool Visible { get { return visible; } set { visible = value; Invalidate(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; Invalidate(); } }
        public ElementLayout Layout
        {
            get { return new ElementLayout(layout.h, layout.v, layout.left, layout.top, layout.right, layout.bottom, layout.width, layout.height); }
            set { layout = new ElementLayout(value.h, value.v, value.left, value.top, value.right, value.bottom, value.width, value.height); Invalidate(); }
        }
        public HAlignment HorizontalAlignment { get { return layout.h; } set { layout.h = value; Invalidate(); } }
        /// <summary>Setting the location places the element absolutely in its parent.</summary>
        public Point Location
        {
            get { return Bounds.Location; }
            set { layout.h = HAlignment.None; layout.v = VAlignment.None; layout.left = value.X; layout.top = value.Y; Invalidate(); }
        }
        public Size Size
        {
            get { return Bounds.Size; }
            set { layout.width = value.Width; layout.height = value.Height; Invalidate(); }
        }
        public int Width { get { return Bounds.Width; } }

        public void Refresh() { Invalidate(); }

        internal static bool binding;   // a list binding its template rows while it paints

        internal void Invalidate()
        {
            if (binding) return;
            UIElementControl c = Host;
            if (c != null && c.IsHandleCreated && !c.IsDisposed) c.Invalidate();
        }

        internal UIElementControl Host { get { UIElement e = this; while (e.parent != null) e = e.parent; return e.host; } }

        internal virtual Size ContentSize(Graphics g) { return new Size(layout.width, layout.height); }

        /// <summary>The bounds in the parent, from the layout and the parent's size.</summary>
        internal Rectangle Bounds
        {
            get
            {
                if (host != null) return host.ClientRectangle;
                if (parent != null) return parent.ChildBounds(this);
                return Place(Size.Empty);
            }
        }

        internal Rectangle Place(Size area)
        {
            Size s = new Size(layout.width, layout.height);
            if (AutoSized)
                lock (measure) s = ContentSize(measure);
            int x = layout.left, y = layout.top;
            if (layout.h == HAlignment.Right) x = area.Width - layout.right - s.Width;
            else if (layout.h == HAlignment.Center) x = (area.Width - s.Width) / 2;
            if (layout.v == VAlignment.Bottom) y = area.Height - layout.bottom - s.Height;
            return new Rectangle(x, y, s.Width, s.Height);
        }

        internal virtual bool AutoSized { get { return false; } }

        static readonly Graphics measure = Graphics.FromImage(new Bitmap(1, 1));

        internal virtual Rectangle ChildBounds(UIElement child) { return child.Place(Bounds.Size); }

        /// <summary>The bounds in the host control.</summary>
        internal Rectangle ScreenBounds
        {
            get
            {
                Rectangle r = Bounds;
                if (parent != null) { Rectangle p = parent.ScreenBounds; r.Offset(p.X, p.Y); }
                return r;
            }
        }

        internal virtual IEnumerable<UIElement> Items { get { yield break; } }

        internal bool EnabledInTree { get { for (UIElement e = this; e != null; e = e.parent) if (!e.enabled) return false; return true; } }

        internal virtual void Paint(Graphics g, Rectangle r)
        {
            foreach (UIElement c in Items)
                if (c.Visible) c.Paint(g, Offset(c.Bounds, r.Location));
        }

        internal static Rectangle Offset(Rectangle r, Point p) { r.Offset(p.X, p.Y); return r; }

        internal UIElement HitTest(Point p, Rectangle r)
        {
            if (!visible || !r.Contains(p)) return null;
            if (!enabled) return this;
            List<UIElement> items = new List<UIElement>(Items);
            for (int i = items.Count - 1; i >= 0; i--)
            {
                UIElement hit = items[i].HitTest(p, Offset(items[i].Bounds, r.Location));
                if (hit != null) return hit;
            }
            return this;
        }

        internal void OnPress() { pressed = true; Invalidate(); }

        /// <summary>Mouse up after a press on this element; inside is true when it ended on the element (a tap).</summary>
        internal void OnRelease(Point p, bool inside)
        {
            pressed = false;
            Invalidate();
            if (inside) OnTap(p);
            if (MouseUp != null) MouseUp(this, new UIMouseEventArgs());
            if (inside && Click != null) Click(this, new UIMouseEventArgs());
        }

        internal virtual void OnTap(Point p) { }
    }

    /// <summary>An element with a background and a border.</summary>
    public class UIRectangle : UIElement
    {
        Color backColor = Color.Transparent;
        GradientColor gradient;
        public Color BackColor { get { return backColor; } set { backColor = value; Invalidate(); } }
        public GradientColor BackgroundGradient { get { return gradient; } set { gradient = value; Invalidate(); } }
        public Color BorderColor { get; set; } = Color.Transparent;
        public int BorderThickness { get; set; } = 1;
        public int RoundedCornerRadius { get; set; }
        public RoundedCornerStyles RoundedCornerStyles { get; set; } = RoundedCornerStyles.All;
        public Thickness Padding { get; set; }

        internal void PaintFrame(Graphics g, Rectangle r, Color back, GradientColor grad)
        {
            Painter.Fill(g, r, back, grad, RoundedCornerRadius, RoundedCornerStyles);
            Painter.Border(g, r, BorderColor, BorderThickness, RoundedCornerRadius, RoundedCornerStyles);
        }

        internal override void Paint(Graphics g, Rectangle r)
        {
            PaintFrame(g, r, BackColor, BackgroundGradient);
            base.Paint(g, r);
        }
    }

    public class ElementBinding
    {
        internal string property, member;
        public ElementBinding(string propertyName, string dataMember, DataSourceUpdateMode mode, bool formattingEnabled)
        {
            property = propertyName; member = dataMember;
        }
    }

    /// <summary>An element with text.</summary>
    public class UIControl : UIRectangle
    {
        string text = "";
        Font font;
        Color foreColor = Color.Empty;
        public string Text { get { return text; } set { text = value ?? ""; Invalidate(); OnTextChanged(); } }
        public Font Font { get { return font ?? (parent is UIControl ? ((UIControl)parent).Font : Host != null ? Host.Font : Control.DefaultFont); } set { font = value; Invalidate(); } }
        public Color ForeColor
        {
            get { return !foreColor.IsEmpty ? foreColor : parent is UIControl ? ((UIControl)parent).ForeColor : Color.Black; }
            set { foreColor = value; Invalidate(); }
        }
        public List<ElementBinding> DataBindings { get; } = new List<ElementBinding>();

        internal virtual void OnTextChanged() { }

        /// <summary>Sets each bound property to the row's value: the named member of the item, or the item itself.</summary>
        internal void Bind(object item)
        {
            foreach (ElementBinding b in DataBindings)
            {
                System.Reflection.PropertyInfo src = item == null ? null : item.GetType().GetProperty(b.member);
                object value = src != null ? src.GetValue(item, null) : item;
                System.Reflection.PropertyInfo dst = GetType().GetProperty(b.property);
                if (dst != null) dst.SetValue(this, dst.PropertyType == typeof(string) ? Convert.ToString(value) : value, null);
            }
            foreach (UIElement c in Items)
                if (c is UIControl) ((UIControl)c).Bind(item);
        }
    }

    public class PressedBackground
    {
        public GradientColor Gradient { get; set; }
        public Color BackColor { get; set; } = Color.Empty;
    }

    public class PressedText
    {
        public Font Font { get; set; }
        public Color ForeColor { get; set; } = Color.Empty;
    }

    public class PressedImage
    {
        public Image Image { get; set; }
    }

    public class UILabel : UIControl
    {
        Image image;
        bool autoSize = true;
        public bool AutoSize { get { return autoSize; } set { autoSize = value; Invalidate(); } }
        public bool AutoEllipsis { get; set; }
        public Alignment TextAlignment { get; set; } = Alignment.TopLeft;
        public Alignment ImageAlignment { get; set; } = Alignment.MiddleCenter;
        public Image Image { get { return image; } set { image = value; Invalidate(); } }
        public Color ImageTransparentColor { get; set; } = Color.Transparent;
        public TextImageRelation TextImageRelation { get; set; }
        public Thickness TextPadding { get; set; }

        internal override bool AutoSized { get { return autoSize; } }

        internal override Size ContentSize(Graphics g)
        {
            SizeF s;
            using (StringFormat f = Painter.Format(TextAlignment, false, false)) s = g.MeasureString(Text.Length == 0 ? " " : Text, Font, 10000, f);
            int w = (int)Math.Ceiling(s.Width) + 4 + 2 * BorderThickness + Padding.Left + Padding.Right + TextPadding.Left + TextPadding.Right;
            int h = (int)Math.Ceiling(s.Height) + 2 * BorderThickness + Padding.Top + Padding.Bottom + TextPadding.Top + TextPadding.Bottom;
            if (image != null) { w += image.Width; h = Math.Max(h, image.Height); }
            return new Size(w, h);
        }

        internal virtual bool Down { get { return false; } }

        internal override void Paint(Graphics g, Rectangle r)
        {
            PaintContent(g, r, Text);
        }

        internal void PaintContent(Graphics g, Rectangle r, string text)
        {
            UIButton b = this as UIButton;
            bool down = Down;
            Color back = down && !b.PressedBackground.BackColor.IsEmpty ? b.PressedBackground.BackColor : BackColor;
            GradientColor grad = down && b.PressedBackground.Gradient != null ? b.PressedBackground.Gradient : down && !b.PressedBackground.BackColor.IsEmpty ? null : BackgroundGradient;
            PaintFrame(g, r, back, grad);
            Rectangle inner = TextPadding.Shrink(Padding.Shrink(new Thickness(BorderThickness).Shrink(r)));
            Image img = down && b.PressedImage.Image != null ? b.PressedImage.Image : image;
            if (img != null)
            {
                Size s = img.Size;
                Rectangle ir;
                if (string.IsNullOrEmpty(text))
                    ir = new Rectangle(inner.X + (inner.Width - s.Width) / 2, inner.Y + (inner.Height - s.Height) / 2, s.Width, s.Height);
                else if (TextImageRelation == TextImageRelation.ImageAboveText)
                {
                    ir = new Rectangle(inner.X + (inner.Width - s.Width) / 2, inner.Y + 2, s.Width, s.Height);
                    inner = new Rectangle(inner.X, ir.Bottom, inner.Width, Math.Max(0, inner.Bottom - ir.Bottom));
                }
                else
                {
                    ir = new Rectangle(inner.X + 2, inner.Y + (inner.Height - s.Height) / 2, s.Width, s.Height);
                    inner = new Rectangle(ir.Right + 4, inner.Y, Math.Max(0, inner.Right - ir.Right - 4), inner.Height);
                }
                Painter.Image(g, img, ir, ImageTransparentColor);
            }
            Font f = down && b.PressedText.Font != null ? b.PressedText.Font : Font;
            Color fc = !EnabledInTree ? Color.Gray : down && !b.PressedText.ForeColor.IsEmpty ? b.PressedText.ForeColor : ForeColor;
            Painter.Text(g, text, f, fc, inner, TextAlignment, AutoEllipsis, !AutoSized);
        }
    }

    public class UIButton : UILabel
    {
        bool isChecked;
        public UIButton() { AutoSize = false; TextAlignment = Alignment.MiddleCenter; }
        public PressedBackground PressedBackground { get; } = new PressedBackground();
        public PressedText PressedText { get; } = new PressedText();
        public PressedImage PressedImage { get; } = new PressedImage();
        public bool AutoCheck { get; set; }
        public bool Check { set { isChecked = value; Invalidate(); } }
        public bool IsPressed { get { return AutoCheck ? isChecked : pressed; } }

        internal override bool Down { get { return pressed || isChecked; } }

        internal override void OnTap(Point p)
        {
            if (AutoCheck) isChecked = !isChecked;
        }
    }

    public class UISpinButton : UIButton
    {
        public AdornmentType AdornmentType { get; set; } = AdornmentType.ArrowRight;
        public int AdornmentSize { get; set; } = 10;
        public event UISpinChangedEventHandler SpinChanged;

        internal override void OnTap(Point p)
        {
            if (SpinChanged != null) SpinChanged(this, new UISpinChangedEventArgs());
        }

        internal override void Paint(Graphics g, Rectangle r)
        {
            if (AdornmentType == AdornmentType.None) { base.Paint(g, r); return; }
            PaintContent(g, r, "");
            int s = AdornmentSize, cx = r.X + r.Width / 2, cy = r.Y + r.Height / 2;
            Color fc = !EnabledInTree ? Color.Gray : Down && !PressedText.ForeColor.IsEmpty ? PressedText.ForeColor : ForeColor;
            using (Brush b = new SolidBrush(fc))
            {
                if (AdornmentType == AdornmentType.Minus) g.FillRectangle(b, cx - s / 2, cy - s / 8 - 1, s, s / 4 + 2);
                else if (AdornmentType == AdornmentType.ArrowLeft) g.FillPolygon(b, new[] { new Point(cx - s / 2, cy), new Point(cx + s / 2, cy - s / 2), new Point(cx + s / 2, cy + s / 2) });
                else g.FillPolygon(b, new[] { new Point(cx + s / 2, cy), new Point(cx - s / 2, cy - s / 2), new Point(cx - s / 2, cy + s / 2) });
            }
        }
    }

    /// <summary>A check box. Setting Checked to its current value raises nothing.</summary>
    public class UICheckBox : UIControl
    {
        bool isChecked;
        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                Invalidate();
                if (value) OnChecked();
                if (CheckedChanged != null) CheckedChanged(this, EventArgs.Empty);
            }
        }
        public int TextImageSpacing { get; set; } = 6;
        public event EventHandler CheckedChanged;

        internal virtual void OnChecked() { }

        internal override void OnTap(Point p) { Checked = !Checked; }

        internal override void Paint(Graphics g, Rectangle r)
        {
            PaintFrame(g, r, BackColor, BackgroundGradient);
            int s = Math.Min(r.Height - 4, Font.Height + 4);
            Rectangle box = new Rectangle(r.X + 2, r.Y + (r.Height - s) / 2, s, s);
            PaintMark(g, box);
            Rectangle t = new Rectangle(box.Right + TextImageSpacing, r.Y, Math.Max(0, r.Right - box.Right - TextImageSpacing), r.Height);
            Painter.Text(g, Text, Font, EnabledInTree ? ForeColor : Color.Gray, t, Alignment.MiddleLeft, false, false);
        }

        internal virtual void PaintMark(Graphics g, Rectangle box)
        {
            g.FillRectangle(Brushes.White, box);
            g.DrawRectangle(Pens.DimGray, box);
            if (Checked)
                using (Pen p = new Pen(ForeColor, 3))
                    g.DrawLines(p, new[] { new Point(box.X + 3, box.Y + box.Height / 2), new Point(box.X + box.Width / 2 - 1, box.Bottom - 4), new Point(box.Right - 3, box.Y + 3) });
        }
    }

    /// <summary>A radio button; checking one unchecks the radio buttons beside it in the same parent. A tap only checks.</summary>
    public class UIRadioButton : UICheckBox
    {
        internal override void OnChecked()
        {
            if (parent == null) return;
            foreach (UIElement e in parent.Items)
                if (e != this && e is UIRadioButton) ((UIRadioButton)e).Checked = false;
        }

        internal override void OnTap(Point p) { Checked = true; }

        internal override void PaintMark(Graphics g, Rectangle box)
        {
            g.FillEllipse(Brushes.White, box);
            g.DrawEllipse(Pens.DimGray, box);
            if (Checked)
                using (Brush b = new SolidBrush(ForeColor)) g.FillEllipse(b, Rectangle.Inflate(box, -box.Width / 4, -box.Height / 4));
        }
    }

    public class UIImage : UIRectangle
    {
        Image image;
        public Image Image { get { return image; } set { image = value; Invalidate(); } }
        public Color ImageTransparentColor { get; set; } = Color.Transparent;

        internal override void Paint(Graphics g, Rectangle r)
        {
            PaintFrame(g, r, BackColor, BackgroundGradient);
            if (image == null) return;
            Region old = g.Clip;
            g.SetClip(r, System.Drawing.Drawing2D.CombineMode.Intersect);
            Painter.Image(g, image, new Rectangle(r.Location, image.Size), ImageTransparentColor);
            g.Clip = old;
        }
    }

    /// <summary>A container; an AutoSize panel takes the extent of its visible children.</summary>
    public class UIPanel : UIControl
    {
        public UIPanel() { Children = new ElementCollection(this); }
        public ElementCollection Children { get; }
        public ScrollDirection AllowedScrollDirection { get; set; }
        public bool AutoSize { get; set; }

        internal override IEnumerable<UIElement> Items { get { return Children; } }
        internal override bool AutoSized { get { return AutoSize; } }

        internal override Size ContentSize(Graphics g)
        {
            int w = 0, h = 0;
            foreach (UIElement c in Children)
            {
                if (!c.Visible) continue;
                Rectangle b = c.Place(Size.Empty);
                w = Math.Max(w, Math.Max(c.layout.left, 0) + b.Width);
                h = Math.Max(h, Math.Max(c.layout.top, 0) + b.Height);
            }
            return new Size(w, h);
        }

        internal override void Paint(Graphics g, Rectangle r)
        {
            PaintFrame(g, r, BackColor, BackgroundGradient);
            Region old = g.Clip;
            g.SetClip(r, System.Drawing.Drawing2D.CombineMode.Intersect);
            foreach (UIElement c in Children)
                if (c.Visible) c.Paint(g, Offset(c.Bounds, r.Location));
            g.Clip = old;
        }
    }

    public class UITabPage : UIPanel { }

    /// <summary>A panel made in the designer, used as a list row template.</summary>
    public class UIUserPanel : UIPanel
    {
        public AutoScaleMode AutoScaleMode { get; set; }
        public void SuspendLayout() { }
        public void ResumeLayout() { Invalidate(); }
        protected virtual void Dispose(bool disposing) { }
    }
}
