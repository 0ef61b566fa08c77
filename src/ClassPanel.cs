using System;
using System.Drawing;
using System.Windows.Forms;

namespace CyveTix
{
    /// <summary>
    /// Column headings of a main panel. It covers only the band above the first row of strips
    /// (y below 60), so strips added after it stay clickable.
    /// </summary>
    public class ClassPanel : Control
    {
        private static readonly int[] columnX = { 20, 285, 555 };
        private const int bandHeight = 60;

        /// <summary>
        /// Headings of the three columns; the first image of each pair is not drawn.
        /// </summary>
        private readonly Image[] headings;

        public ClassPanel(Image unused1, Image heading1, Image unused2, Image heading2, Image unused3, Image heading3)
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.Selectable, false);
            BackColor = Color.Transparent;
            headings = new Image[] { heading1, heading2, heading3 };
            Location = new Point(0, 0);
            Size = new Size(800, bandHeight);
            TabStop = false;
        }

        /// <summary>
        /// Each heading sits at its column's x, centred in the band when it is lower than the
        /// band; missing headings are skipped.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            for (int i = 0; i < headings.Length; i++)
            {
                Image img = headings[i];
                if (img == null)
                {
                    continue;
                }
                int h = Math.Min(img.Height, bandHeight);
                int w = img.Height > bandHeight ? img.Width * bandHeight / img.Height : img.Width;
                e.Graphics.DrawImage(img, new Rectangle(columnX[i], (bandHeight - h) / 2, w, h));
            }
        }
    }
}
