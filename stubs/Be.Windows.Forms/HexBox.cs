// Stand-in for the hex view control of an outside hex-editor control library that no package
// registry serves: own code, with only the members this program calls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Be.Windows.Forms
{
    /// <summary>
    /// Shows a byte provider's bytes as offsets, hex pairs and characters, sixteen to a line.
    /// The caret is SelectionStart; typed hex digits overwrite the byte at the caret, two digits
    /// a byte.
    /// </summary>
    public class HexBox : Control
    {
        private const int BytesPerLine = 16;

        private readonly VScrollBar scrollBar = new VScrollBar();
        private IByteProvider byteProvider;
        private long selectionStart;
        private long selectionLength;
        private long topLine;
        // True once the first digit of the caret's byte has been typed.
        private bool lowNibble;
        private int charWidth;
        private int lineHeight;

        public HexBox()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            BackColor = SystemColors.Window;
            scrollBar.Dock = DockStyle.Right;
            scrollBar.Scroll += (sender, e) => { topLine = scrollBar.Value; Invalidate(); };
            Controls.Add(scrollBar);
            MeasureFont();
        }

        public event EventHandler SelectionStartChanged;

        public event EventHandler SelectionLengthChanged;

        public BorderStyle BorderStyle { get; set; }

        public bool ColumnInfoVisible { get; set; }

        public bool LineInfoVisible { get; set; }

        public bool StringViewVisible { get; set; }

        /// <summary>
        /// Lines always hold sixteen bytes here.
        /// </summary>
        public bool UseFixedBytesPerLine { get; set; }

        public bool VScrollBarVisible
        {
            get => scrollBar.Visible;
            set => scrollBar.Visible = value;
        }

        /// <summary>
        /// The colour the selected bytes are marked with.
        /// </summary>
        public Color ShadowSelectionColor { get; set; } = Color.FromArgb(100, 60, 188, 255);

        public IByteProvider ByteProvider
        {
            get => byteProvider;
            set
            {
                byteProvider = value;
                selectionStart = selectionLength = topLine = 0;
                lowNibble = false;
                UpdateScrollBar();
                Invalidate();
                SelectionStartChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public long SelectionStart
        {
            get => selectionStart;
            set
            {
                lowNibble = false;
                if (value == selectionStart)
                    return;
                selectionStart = value;
                ScrollToCaret();
                Invalidate();
                SelectionStartChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public long SelectionLength
        {
            get => selectionLength;
            set
            {
                if (value == selectionLength)
                    return;
                selectionLength = value;
                Invalidate();
                SelectionLengthChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The caret's line, counted from 1.
        /// </summary>
        public long CurrentLine => selectionStart / BytesPerLine + 1;

        /// <summary>
        /// The caret's column in its line, counted from 1.
        /// </summary>
        public long CurrentPositionInLine => selectionStart % BytesPerLine + 1;

        /// <summary>
        /// Looks for the options' bytes from the end of the selection on, selects the first match
        /// and returns where it starts, or -1.
        /// </summary>
        public long Find(FindOptions options)
        {
            byte[] pattern = options.Hex;
            if (byteProvider == null || pattern == null || pattern.Length == 0)
                return -1;

            for (long start = selectionStart + selectionLength; start + pattern.Length <= byteProvider.Length; start++)
            {
                int matched = 0;
                while (matched < pattern.Length && byteProvider.ReadByte(start + matched) == pattern[matched])
                    matched++;

                if (matched == pattern.Length)
                {
                    SelectionStart = start;
                    SelectionLength = pattern.Length;
                    return start;
                }
            }
            return -1;
        }

        private int HeaderHeight => ColumnInfoVisible ? lineHeight : 0;

        private int VisibleLines => Math.Max(1, (ClientSize.Height - HeaderHeight) / lineHeight);

        private long LineCount => byteProvider == null ? 0 : byteProvider.Length / BytesPerLine + 1;

        private int HexX(int column) => (LineInfoVisible ? 10 : 1) * charWidth + column * 3 * charWidth;

        private int StringX(int column) => HexX(BytesPerLine) + (column + 1) * charWidth;

        private void MeasureFont()
        {
            charWidth = TextRenderer.MeasureText("0", Font, Size.Empty, TextFormatFlags.NoPadding).Width;
            lineHeight = Font.Height;
        }

        private void ScrollToCaret()
        {
            long line = selectionStart / BytesPerLine;
            if (line < topLine)
                topLine = line;
            else if (line >= topLine + VisibleLines)
                topLine = line - VisibleLines + 1;
            UpdateScrollBar();
        }

        private void UpdateScrollBar()
        {
            topLine = Math.Max(0, Math.Min(topLine, LineCount - VisibleLines));
            scrollBar.Maximum = (int)Math.Max(0, LineCount - 1);
            scrollBar.LargeChange = VisibleLines;
            scrollBar.Value = (int)topLine;
        }

        private void DrawText(Graphics graphics, string text, int x, int y, Color color)
        {
            TextRenderer.DrawText(graphics, text, Font, new Point(x, y), color, TextFormatFlags.NoPadding);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics graphics = e.Graphics;
            if (BorderStyle != BorderStyle.None)
                ControlPaint.DrawBorder(graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);

            if (ColumnInfoVisible)
                for (int column = 0; column < BytesPerLine; column++)
                    DrawText(graphics, column.ToString("X2"), HexX(column), 0, SystemColors.GrayText);

            if (byteProvider == null)
                return;

            using (Brush selection = new SolidBrush(ShadowSelectionColor))
            {
                for (int row = 0; row < VisibleLines && (topLine + row) * BytesPerLine < byteProvider.Length; row++)
                {
                    long lineStart = (topLine + row) * BytesPerLine;
                    int y = HeaderHeight + row * lineHeight;
                    if (LineInfoVisible)
                        DrawText(graphics, lineStart.ToString("X8"), charWidth / 2, y, SystemColors.GrayText);

                    for (int column = 0; column < BytesPerLine && lineStart + column < byteProvider.Length; column++)
                    {
                        long index = lineStart + column;
                        byte value = byteProvider.ReadByte(index);
                        if (index >= selectionStart && index < selectionStart + selectionLength)
                        {
                            graphics.FillRectangle(selection, HexX(column), y, 2 * charWidth, lineHeight);
                            if (StringViewVisible)
                                graphics.FillRectangle(selection, StringX(column), y, charWidth, lineHeight);
                        }
                        DrawText(graphics, value.ToString("X2"), HexX(column), y, ForeColor);
                        if (StringViewVisible)
                            DrawText(graphics, (value >= 0x20 && value < 0x7F ? (char)value : '.').ToString(), StringX(column), y, ForeColor);
                    }
                }
            }

            long caretRow = selectionStart / BytesPerLine - topLine;
            if (caretRow >= 0 && caretRow < VisibleLines)
            {
                int caretX = HexX((int)(selectionStart % BytesPerLine)) + (lowNibble ? charWidth : 0);
                graphics.FillRectangle(SystemBrushes.WindowText, caretX, HeaderHeight + (int)caretRow * lineHeight, 2, lineHeight);
            }
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            MeasureFont();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            UpdateScrollBar();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            topLine -= e.Delta / 40;
            UpdateScrollBar();
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            if (byteProvider == null)
                return;

            long line = topLine + Math.Max(0, (e.Y - HeaderHeight) / lineHeight);
            int column = StringViewVisible && e.X >= StringX(0)
                ? (e.X - StringX(0)) / charWidth
                : (e.X - HexX(0) + charWidth / 2) / (3 * charWidth);
            MoveCaret(line * BytesPerLine + Math.Max(0, Math.Min(BytesPerLine - 1, column)));
        }

        protected override bool IsInputKey(Keys keyData)
        {
            return keyData == Keys.Left || keyData == Keys.Right || keyData == Keys.Up || keyData == Keys.Down || base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (byteProvider == null)
                return;

            switch (e.KeyCode)
            {
                case Keys.Left: MoveCaret(selectionStart - 1); break;
                case Keys.Right: MoveCaret(selectionStart + 1); break;
                case Keys.Up: MoveCaret(selectionStart - BytesPerLine); break;
                case Keys.Down: MoveCaret(selectionStart + BytesPerLine); break;
            }
        }

        private void MoveCaret(long index)
        {
            SelectionStart = Math.Max(0, Math.Min(byteProvider.Length, index));
            SelectionLength = 0;
            Invalidate();
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (byteProvider == null || !Uri.IsHexDigit(e.KeyChar) || selectionStart >= byteProvider.Length)
                return;

            int digit = Uri.FromHex(e.KeyChar);
            byte old = byteProvider.ReadByte(selectionStart);
            e.Handled = true;
            if (!lowNibble)
            {
                byteProvider.WriteByte(selectionStart, (byte)(digit << 4 | old & 0x0F));
                lowNibble = true;
                Invalidate();
            }
            else
            {
                byteProvider.WriteByte(selectionStart, (byte)(old & 0xF0 | digit));
                SelectionStart = selectionStart + 1;
            }
        }
    }
}
