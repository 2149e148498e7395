// Stand-in for the Krypton toolkit (ComponentFactory.Krypton.Toolkit), written for this project
// from its callers: the caption label, the link label, the word-wrapping label and the border
// edge (a separator line).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    /// <summary>
    /// A caption that sizes itself to its text and lets the panel behind it show through.
    /// Values.Text is its Text.
    /// </summary>
    public class KryptonLabel : Label
    {
        private readonly LabelValues values;
        private PaletteMode paletteMode;

        public KryptonLabel()
        {
            values = new LabelValues(this);
            AutoSize = true;
            BackColor = Color.Transparent;
        }

        public LabelValues Values
        {
            get { return values; }
        }

        public PaletteMode PaletteMode
        {
            get { return paletteMode; }
            set { paletteMode = value; }
        }
    }

    /// <summary>
    /// A label drawn as a link (underlined, in the link colour, with the hand cursor). Clicking
    /// it raises Click and then LinkClicked.
    /// </summary>
    public class KryptonLinkLabel : KryptonLabel
    {
        public event EventHandler LinkClicked;

        public KryptonLinkLabel()
        {
            Cursor = Cursors.Hand;
            ForeColor = Color.Blue;
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (LinkClicked != null)
            {
                LinkClicked(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Draws the text and a line under it. The line is drawn by hand because Mono's text
        /// drawing leaves out the underline of an underlined font.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Color color = Enabled ? ForeColor : SystemColors.GrayText;
            TextFormatFlags flags = TextFormatFlags.Left | TextFormatFlags.Top | TextFormatFlags.SingleLine;
            TextRenderer.DrawText(g, Text, Font, ClientRectangle, color, flags);
            string text = Text.Trim();
            if (text.Length > 0)
            {
                FontFamily family = Font.FontFamily;
                float ascent = Font.GetHeight(g) * family.GetCellAscent(Font.Style) / family.GetLineSpacing(Font.Style);
                int width = Math.Min(TextRenderer.MeasureText(g, Text, Font, Size.Empty, flags).Width, ClientSize.Width);
                int y = (int)Math.Ceiling(ascent) + 1;
                using (Pen pen = new Pen(color))
                {
                    g.DrawLine(pen, 0, y, width - 1, y);
                }
            }
        }
    }

    /// <summary>
    /// A label that word-wraps when it does not size itself; StateNormal.TextColor is its
    /// ForeColor.
    /// </summary>
    public class KryptonWrapLabel : Label
    {
        private readonly PaletteWrapLabel stateNormal;

        public KryptonWrapLabel()
        {
            stateNormal = new PaletteWrapLabel(this);
            AutoSize = true;
            BackColor = Color.Transparent;
        }

        public PaletteWrapLabel StateNormal
        {
            get { return stateNormal; }
        }
    }

    /// <summary>
    /// A separator: the control's area filled with the border colour (the designers make it
    /// one pixel high). Its Text is not drawn.
    /// </summary>
    public class KryptonBorderEdge : Control
    {
        private PaletteMode paletteMode;

        public KryptonBorderEdge()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public PaletteMode PaletteMode
        {
            get { return paletteMode; }
            set { paletteMode = value; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            using (SolidBrush brush = new SolidBrush(SystemColors.ControlDark))
            {
                e.Graphics.FillRectangle(brush, ClientRectangle);
            }
            base.OnPaint(e);
        }
    }
}
