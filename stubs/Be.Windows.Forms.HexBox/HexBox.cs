// Stand-in for the Be.Windows.Forms.HexBox library, written for this project.
// It has only the members HID_DIAG uses: 16 bytes per line in hex, an optional offset column and
// character column, a vertical scroll bar, a caret and overwriting bytes by typing hex digits.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Be.Windows.Forms
{
    public class HexBox : Control
    {
        private const int BytesPerLine = 16;
        private const int TextMargin = 4;
        private const TextFormatFlags TextFlags =
            TextFormatFlags.NoPadding | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine;

        private readonly VScrollBar _vScrollBar;
        private IByteProvider _byteProvider;
        private bool _lineInfoVisible;
        private Color _lineInfoForeColor = Color.Gray;
        private bool _stringViewVisible;
        private bool _vScrollBarVisible;
        private long _caret;
        private bool _lowNibble;
        private long _topLine;
        private int _charWidth = 1;
        private int _lineHeight = 1;
        private bool _updatingScrollBar;

        public HexBox()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            BackColor = SystemColors.Window;
            _vScrollBar = new VScrollBar { Dock = DockStyle.Right, Visible = false };
            _vScrollBar.ValueChanged += VScrollBar_ValueChanged;
            Controls.Add(_vScrollBar);
            MeasureFont();
        }

        public event EventHandler ByteProviderChanged;

        /// <summary>The bytes shown; setting it resets the caret and the scroll position.</summary>
        public IByteProvider ByteProvider
        {
            get { return _byteProvider; }
            set
            {
                _byteProvider = value;
                _caret = 0;
                _lowNibble = false;
                _topLine = 0;
                UpdateScrollBar();
                Invalidate();
                ByteProviderChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public bool LineInfoVisible
        {
            get { return _lineInfoVisible; }
            set
            {
                _lineInfoVisible = value;
                Invalidate();
            }
        }

        public Color LineInfoForeColor
        {
            get { return _lineInfoForeColor; }
            set
            {
                _lineInfoForeColor = value;
                Invalidate();
            }
        }

        public bool StringViewVisible
        {
            get { return _stringViewVisible; }
            set
            {
                _stringViewVisible = value;
                Invalidate();
            }
        }

        public bool VScrollBarVisible
        {
            get { return _vScrollBarVisible; }
            set
            {
                _vScrollBarVisible = value;
                _vScrollBar.Visible = value;
                Invalidate();
            }
        }

        /// <summary>Kept as set; not used for drawing.</summary>
        public Color ShadowSelectionColor { get; set; } = Color.LightBlue;

        /// <summary>Kept as set; there are always 16 bytes per line.</summary>
        public bool UseFixedBytesPerLine { get; set; }

        private long Length
        {
            get { return _byteProvider == null ? 0 : _byteProvider.Length; }
        }

        private int VisibleLines
        {
            get { return Math.Max(1, ClientSize.Height / _lineHeight); }
        }

        private int HexX
        {
            get { return TextMargin + (_lineInfoVisible ? 10 * _charWidth : 0); }
        }

        private int StringX
        {
            get { return HexX + (3 * BytesPerLine + 1) * _charWidth; }
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.Up:
                case Keys.Down:
                case Keys.PageUp:
                case Keys.PageDown:
                case Keys.Home:
                case Keys.End:
                    return true;
                default:
                    return base.IsInputKey(keyData);
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            long page = (long)BytesPerLine * VisibleLines;
            long lineStart = _caret - _caret % BytesPerLine;
            long target;
            switch (e.KeyCode)
            {
                case Keys.Left: target = _caret - 1; break;
                case Keys.Right: target = _caret + 1; break;
                case Keys.Up: target = _caret - BytesPerLine; break;
                case Keys.Down: target = _caret + BytesPerLine; break;
                case Keys.PageUp: target = _caret - page; break;
                case Keys.PageDown: target = _caret + page; break;
                case Keys.Home: target = e.Control ? 0 : lineStart; break;
                case Keys.End: target = e.Control ? Length - 1 : lineStart + BytesPerLine - 1; break;
                // Any other key is left to the base control, so Insert, Delete, Backspace and
                // Shift with a move key do nothing here, unlike the library, which toggles insert
                // mode, can remove bytes and extends a selection.
                default: return;
            }
            e.Handled = true;
            MoveCaret(target, false);
        }

        /// <summary>A hex digit overwrites the high, then the low nibble at the caret.</summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            // Only hex digits edit, and always by overwriting, unlike the library, which can also
            // insert bytes and takes typed characters in its string view.
            if (!Uri.IsHexDigit(e.KeyChar) || Length == 0)
            {
                return;
            }
            e.Handled = true;
            int digit = Uri.FromHex(e.KeyChar);
            byte old = _byteProvider.ReadByte(_caret);
            byte value = _lowNibble
                ? (byte)((old & 0xF0) | digit)
                : (byte)((digit << 4) | (old & 0x0F));
            try
            {
                _byteProvider.WriteByte(_caret, value);
            }
            catch (NotSupportedException)
            {
                return; // the provider is read-only
            }

            if (_lowNibble)
            {
                MoveCaret(_caret + 1, false);
            }
            else
            {
                MoveCaret(_caret, true);
            }
        }

        /// <summary>
        /// A click only places the caret; unlike the library, there is no selection, so dragging
        /// selects nothing.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            int hexX = e.X - HexX;
            int stringX = e.X - StringX;
            int column;
            bool lowNibble = false;
            if (hexX >= 0 && hexX < 3 * BytesPerLine * _charWidth)
            {
                column = hexX / (3 * _charWidth);
                lowNibble = hexX % (3 * _charWidth) >= _charWidth;
            }
            else if (_stringViewVisible && stringX >= 0 && stringX < BytesPerLine * _charWidth)
            {
                column = stringX / _charWidth;
            }
            else
            {
                return;
            }

            long index = (_topLine + e.Y / _lineHeight) * BytesPerLine + column;
            if (index < Length)
            {
                MoveCaret(index, lowNibble);
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            ScrollTo(_topLine - (long)e.Delta * SystemInformation.MouseWheelScrollLines / 120);
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            MeasureFont();
            UpdateScrollBar();
            Invalidate();
        }

        protected override void OnClientSizeChanged(EventArgs e)
        {
            base.OnClientSizeChanged(e);
            UpdateScrollBar();
        }

        /// <summary>Draws only the visible lines.</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            long length = Length;
            Graphics g = e.Graphics;
            for (int row = 0; row <= VisibleLines; row++)
            {
                long start = (_topLine + row) * BytesPerLine;
                if (start >= length)
                {
                    break;
                }
                int y = row * _lineHeight;
                if (_lineInfoVisible)
                {
                    DrawText(g, start.ToString("X8"), TextMargin, y, _lineInfoForeColor);
                }
                for (int i = 0; i < BytesPerLine && start + i < length; i++)
                {
                    DrawByte(g, start + i, HexX + 3 * i * _charWidth, StringX + i * _charWidth, y);
                }
            }
        }

        private void DrawByte(Graphics g, long index, int hexX, int stringX, int y)
        {
            byte value = _byteProvider.ReadByte(index);
            string hex = value.ToString("X2");
            // Bytes from 0x7F up show as a dot, while the library's default converter shows 0xA0
            // to 0xFF as characters.
            string text = value >= 0x20 && value < 0x7F ? ((char)value).ToString() : ".";
            if (index != _caret)
            {
                DrawText(g, hex, hexX, y, ForeColor);
            }
            else
            {
                // The caret byte gets a light background, its active nibble a highlight.
                int nibbleX = hexX + (_lowNibble ? _charWidth : 0);
                g.FillRectangle(Brushes.LightSteelBlue, hexX, y, 2 * _charWidth, _lineHeight);
                g.FillRectangle(SystemBrushes.Highlight, nibbleX, y, _charWidth, _lineHeight);
                DrawText(g, hex.Substring(0, 1), hexX, y, _lowNibble ? ForeColor : SystemColors.HighlightText);
                DrawText(g, hex.Substring(1), hexX + _charWidth, y, _lowNibble ? SystemColors.HighlightText : ForeColor);
                if (_stringViewVisible)
                {
                    g.FillRectangle(Brushes.LightSteelBlue, stringX, y, _charWidth, _lineHeight);
                }
            }
            if (_stringViewVisible)
            {
                DrawText(g, text, stringX, y, ForeColor);
            }
        }

        private void DrawText(Graphics g, string text, int x, int y, Color color)
        {
            TextRenderer.DrawText(g, text, Font, new Point(x, y), color, TextFlags);
        }

        private void MeasureFont()
        {
            Size size = TextRenderer.MeasureText("00000000", Font, Size.Empty, TextFlags);
            _charWidth = Math.Max(1, (size.Width + 7) / 8);
            _lineHeight = Math.Max(1, size.Height);
        }

        private void MoveCaret(long index, bool lowNibble)
        {
            _caret = Math.Max(0, Math.Min(Length - 1, index));
            _lowNibble = lowNibble;
            long line = _caret / BytesPerLine;
            if (line < _topLine)
            {
                ScrollTo(line);
            }
            else if (line >= _topLine + VisibleLines)
            {
                ScrollTo(line - VisibleLines + 1);
            }
            Invalidate();
        }

        private void ScrollTo(long line)
        {
            _topLine = line;
            UpdateScrollBar();
            Invalidate();
        }

        /// <summary>Clamps the top line and sets the scroll bar to match it.</summary>
        private void UpdateScrollBar()
        {
            if (_vScrollBar == null)
            {
                return; // during the base constructor
            }
            long lines = (Length + BytesPerLine - 1) / BytesPerLine;
            int visible = VisibleLines;
            long maxTop = Math.Max(0, lines - visible);
            _topLine = Math.Max(0, Math.Min(maxTop, _topLine));

            // The scroll bar reaches Maximum - LargeChange + 1, that is maxTop.
            _updatingScrollBar = true;
            try
            {
                _vScrollBar.Value = 0;
                _vScrollBar.Maximum = (int)Math.Max(0, lines - 1);
                _vScrollBar.LargeChange = visible;
                _vScrollBar.Value = (int)_topLine;
                _vScrollBar.Enabled = maxTop > 0;
            }
            finally
            {
                _updatingScrollBar = false;
            }
        }

        private void VScrollBar_ValueChanged(object sender, EventArgs e)
        {
            if (!_updatingScrollBar)
            {
                _topLine = _vScrollBar.Value;
                Invalidate();
            }
        }
    }
}
