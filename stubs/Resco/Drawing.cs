// Stand-in for the Resco drawing types (Resco.Drawing), written for this port.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Resco.Drawing
{
    public enum FillDirection { Vertical, ToBottom, ToStraightBottom, TopToBottom }

    public enum Alignment { TopLeft, MiddleLeft, MiddleCenter, Left, Center, CenterLeft, FarBottom }

    [Flags]
    public enum RoundedCornerStyles { TopLeft = 1, TopRight = 2, BottomLeft = 4, BottomRight = 8, Left = 5, Right = 10, All = 15 }

    /// <summary>Four stops: the first pair fills the top part (down to the first percentage), the second pair the rest. Always drawn top to bottom.</summary>
    public class GradientColor
    {
        internal Color c1, c2, c3, c4;
        internal int split;

        /// <summary>
        /// The direction argument and middle1 are ignored in this stub, so every gradient is drawn
        /// top to bottom with its split at middle2 (clamped to 0–100), whereas the Resco class
        /// fills along the direction it is given.
        /// </summary>
        public GradientColor(Color c1, Color c2, Color c3, Color c4, int middle1, int middle2, FillDirection direction)
        {
            this.c1 = c1; this.c2 = c2; this.c3 = c3; this.c4 = c4;
            split = Math.Max(0, Math.Min(100, middle2));
        }

        public GradientColor(Color top, Color bottom, FillDirection direction) : this(top, top, bottom, bottom, 50, 50, direction)
        {
            c2 = c3 = Color.FromArgb((top.R + bottom.R) / 2, (top.G + bottom.G) / 2, (top.B + bottom.B) / 2);
        }

        public GradientColor(Color color, FillDirection direction) : this(color, color, color, color, 50, 50, direction)
        {
        }
    }

    /// <summary>Painting shared by the elements.</summary>
    internal static class Painter
    {
        internal static GraphicsPath Rounded(Rectangle r, int radius, RoundedCornerStyles corners)
        {
            GraphicsPath p = new GraphicsPath();
            int d = Math.Min(radius * 2, Math.Min(r.Width, r.Height));
            if (d <= 1) { p.AddRectangle(r); return p; }
            if ((corners & RoundedCornerStyles.TopLeft) != 0) p.AddArc(r.X, r.Y, d, d, 180, 90); else p.AddLine(r.X, r.Y, r.X, r.Y);
            if ((corners & RoundedCornerStyles.TopRight) != 0) p.AddArc(r.Right - d, r.Y, d, d, 270, 90); else p.AddLine(r.Right, r.Y, r.Right, r.Y);
            if ((corners & RoundedCornerStyles.BottomRight) != 0) p.AddArc(r.Right - d, r.Bottom - d, d, d, 0, 90); else p.AddLine(r.Right, r.Bottom, r.Right, r.Bottom);
            if ((corners & RoundedCornerStyles.BottomLeft) != 0) p.AddArc(r.X, r.Bottom - d, d, d, 90, 90); else p.AddLine(r.X, r.Bottom, r.X, r.Bottom);
            p.CloseFigure();
            return p;
        }

        internal static void Fill(Graphics g, Rectangle r, Color back, GradientColor grad, int radius, RoundedCornerStyles corners)
        {
            if (r.Width <= 0 || r.Height <= 0) return;
            using (GraphicsPath path = Rounded(r, radius, corners))
            {
                if (grad == null)
                {
                    if (back.A == 0) return;
                    using (Brush b = new SolidBrush(back)) g.FillPath(b, path);
                    return;
                }
                Region old = g.Clip;
                g.SetClip(path, CombineMode.Intersect);
                int h1 = r.Height * grad.split / 100;
                FillBand(g, new Rectangle(r.X, r.Y, r.Width, h1), grad.c1, grad.c2);
                FillBand(g, new Rectangle(r.X, r.Y + h1, r.Width, r.Height - h1), grad.c3, grad.c4);
                g.Clip = old;
            }
        }

        static void FillBand(Graphics g, Rectangle r, Color top, Color bottom)
        {
            if (r.Height <= 0 || r.Width <= 0) return;
            Rectangle br = new Rectangle(r.X, r.Y - 1, r.Width, r.Height + 2);
            using (LinearGradientBrush b = new LinearGradientBrush(br, top, bottom, LinearGradientMode.Vertical))
                g.FillRectangle(b, r);
        }

        internal static void Border(Graphics g, Rectangle r, Color color, int thickness, int radius, RoundedCornerStyles corners)
        {
            if (thickness <= 0 || color.A == 0 || r.Width <= 1 || r.Height <= 1) return;
            Rectangle br = new Rectangle(r.X + thickness / 2, r.Y + thickness / 2, r.Width - thickness, r.Height - thickness);
            using (GraphicsPath path = Rounded(br, radius, corners))
            using (Pen p = new Pen(color, thickness))
                g.DrawPath(p, path);
        }

        internal static StringFormat Format(Alignment a, bool ellipsis, bool wrap)
        {
            StringFormat f = new StringFormat();
            switch (a)
            {
                case Alignment.TopLeft: f.Alignment = StringAlignment.Near; f.LineAlignment = StringAlignment.Near; break;
                case Alignment.MiddleLeft: case Alignment.Left: case Alignment.CenterLeft:
                    f.Alignment = StringAlignment.Near; f.LineAlignment = StringAlignment.Center; break;
                case Alignment.FarBottom: f.Alignment = StringAlignment.Far; f.LineAlignment = StringAlignment.Far; break;
                default: f.Alignment = StringAlignment.Center; f.LineAlignment = StringAlignment.Center; break;
            }
            if (ellipsis) f.Trimming = StringTrimming.EllipsisCharacter;
            if (!wrap) f.FormatFlags |= StringFormatFlags.NoWrap | (ellipsis ? 0 : StringFormatFlags.NoClip);
            return f;
        }

        internal static void Text(Graphics g, string text, Font font, Color color, Rectangle r, Alignment a, bool ellipsis, bool wrap)
        {
            if (string.IsNullOrEmpty(text) || r.Width <= 0 || r.Height <= 0) return;
            using (StringFormat f = Format(a, ellipsis, wrap))
            using (Brush b = new SolidBrush(color))
                g.DrawString(text, font, b, r, f);
        }

        internal static void Image(Graphics g, Image img, Rectangle r, Color transparent)
        {
            if (img == null) return;
            if (transparent.A == 0 || transparent.IsEmpty) { g.DrawImage(img, r); return; }
            using (System.Drawing.Imaging.ImageAttributes ia = new System.Drawing.Imaging.ImageAttributes())
            {
                ia.SetColorKey(transparent, transparent);
                g.DrawImage(img, r, 0, 0, img.Width, img.Height, GraphicsUnit.Pixel, ia);
            }
        }
    }
}
