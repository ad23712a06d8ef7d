// Stand-in for the maker's ColorBar control: a bar that fills Value/Maximum of its area.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace UniExpControls
{
    public class ColorBarData
    {
        private Control Owner;
        private int BarValue = 0;

        public bool IfVertical = false;
        public bool IfBottomToUp = false;
        public int Maximum = 100;

        public ColorBarData(Control Owner)
        {
            this.Owner = Owner;
        }

        public int Value
        {
            get { return BarValue; }
            set { BarValue = Math.Max(0, Math.Min(value, Maximum)); Owner.Invalidate(); }
        }
    }

    public class ColorBar : Control
    {
        public ColorBarData Bar;

        public ColorBar()
        {
            Bar = new ColorBarData(this);
            DoubleBuffered = true;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle Area = ClientRectangle;
            e.Graphics.DrawRectangle(Pens.Gray, Area.X, Area.Y, Area.Width - 1, Area.Height - 1);
            if (Bar.Maximum <= 0) return;
            float Share = (float)Bar.Value / Bar.Maximum;
            Rectangle Fill;
            if (Bar.IfVertical)
            {
                int Height = (int)(Area.Height * Share);
                Fill = new Rectangle(Area.X, Bar.IfBottomToUp ? Area.Bottom - Height : Area.Y, Area.Width, Height);
            }
            else
            {
                int Width = (int)(Area.Width * Share);
                bool FromRight = RightToLeft == RightToLeft.Yes;
                Fill = new Rectangle(FromRight ? Area.Right - Width : Area.X, Area.Y, Width, Area.Height);
            }
            e.Graphics.FillRectangle(Brushes.LimeGreen, Fill);
        }
    }
}
