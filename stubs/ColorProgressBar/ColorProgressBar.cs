// Stand-in for the third-party ColorProgressBar control, written for this project.
// It has only the members HID_DIAG uses: a bordered bar filled solid or in dashes.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ColorProgressBar
{
    public class ColorProgressBar : Control
    {
        private const int DashGap = 2;

        private int _value;
        private int _minimum;
        private int _maximum = 100;
        private Color _barColor = Color.Green;
        private Color _borderColor = Color.Black;
        private FillStyles _fillStyle = FillStyles.Solid;

        public ColorProgressBar()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        }

        public enum FillStyles
        {
            Solid,
            Dashed
        }

        /// <summary>Kept within [Minimum, Maximum].</summary>
        public int Value
        {
            get { return _value; }
            set
            {
                _value = Math.Min(_maximum, Math.Max(_minimum, value));
                Invalidate();
            }
        }

        public int Minimum
        {
            get { return _minimum; }
            set
            {
                _minimum = value;
                Value = _value;
            }
        }

        public int Maximum
        {
            get { return _maximum; }
            set
            {
                _maximum = value;
                Value = _value;
            }
        }

        /// <summary>Kept as set; the control does not step by itself.</summary>
        public int Step { get; set; } = 10;

        public Color BarColor
        {
            get { return _barColor; }
            set
            {
                _barColor = value;
                Invalidate();
            }
        }

        public Color BorderColor
        {
            get { return _borderColor; }
            set
            {
                _borderColor = value;
                Invalidate();
            }
        }

        public FillStyles FillStyle
        {
            get { return _fillStyle; }
            set
            {
                _fillStyle = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;

            // The bar lies inside the border, one pixel away from it.
            Rectangle inner = new Rectangle(2, 2, Width - 4, Height - 4);
            int range = _maximum - _minimum;
            int fillWidth = range > 0 ? (int)((long)inner.Width * (_value - _minimum) / range) : 0;
            if (inner.Height > 0 && fillWidth > 0)
            {
                using (SolidBrush brush = new SolidBrush(_barColor))
                {
                    if (_fillStyle == FillStyles.Solid)
                    {
                        g.FillRectangle(brush, inner.X, inner.Y, fillWidth, inner.Height);
                    }
                    else
                    {
                        // Stripes about half as wide as the bar is high, separated by small gaps.
                        int dash = Math.Max(3, inner.Height / 2);
                        for (int x = 0; x < fillWidth; x += dash + DashGap)
                        {
                            g.FillRectangle(brush, inner.X + x, inner.Y, Math.Min(dash, fillWidth - x), inner.Height);
                        }
                    }
                }
            }

            using (Pen pen = new Pen(_borderColor))
            {
                g.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
            }
        }
    }
}
