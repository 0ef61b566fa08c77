using System;
using System.Drawing;
using System.Windows.Forms;

namespace CyveTix
{
    /// <summary>
    /// One command of a main panel: the strip image with its caption drawn over it. A click
    /// anywhere on it runs the command.
    /// </summary>
    public class CommandStrip : Control
    {
        public CommandStrip(Image background, string caption, EventHandler click, Point location)
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.Selectable, false);
            BackColor = Color.Transparent;
            BackgroundImage = background;
            BackgroundImageLayout = ImageLayout.None;
            Size = background != null ? background.Size : new Size(240, 50);
            Location = location;
            Text = caption;
            AccessibleName = caption;
            AccessibleRole = AccessibleRole.PushButton;
            Cursor = Cursors.Hand;
            Font = common.ChineseFont(new Font(Font.FontFamily, 12F, FontStyle.Bold));
            if (click != null)
            {
                Click += click;
            }
        }

        /// <summary>
        /// The caption is centred, dark on a light outline, so it reads over light and dark
        /// strip images alike.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextFormatFlags flags = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter
                | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis;
            Rectangle r = ClientRectangle;
            Point[] around = { new Point(-1, 0), new Point(1, 0), new Point(0, -1), new Point(0, 1) };
            foreach (Point p in around)
            {
                Rectangle o = r;
                o.Offset(p);
                TextRenderer.DrawText(e.Graphics, Text, Font, o, Color.White, flags);
            }
            TextRenderer.DrawText(e.Graphics, Text, Font, r, Color.FromArgb(60, 30, 10), flags);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }
    }
}
