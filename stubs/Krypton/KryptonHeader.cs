// Stand-in for the Krypton toolkit (ComponentFactory.Krypton.Toolkit), written for this project
// from its callers: the header strip and the buttons it carries (ButtonSpecAny). The header
// paints its image, its heading in bold and its description after it, and shows each button
// spec as a small button that raises the spec's Click.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    /// <summary>
    /// A button shown on a KryptonHeader: at its right edge, or at its left edge when Edge is
    /// Near. It is drawn pressed while Checked is Checked. A click raises Click with the spec as
    /// sender and leaves Checked alone; the handlers set it.
    /// </summary>
    public class ButtonSpecAny : Component
    {
        private ButtonCheckState checkState;
        private string text = string.Empty;
        private string uniqueName = string.Empty;
        private PaletteRelativeEdgeAlign edge;
        private bool edgeSet;

        public event EventHandler Click;

        /// <summary>
        /// Raised when something the header draws has changed.
        /// </summary>
        internal event EventHandler Changed;

        public ButtonCheckState Checked
        {
            get { return checkState; }
            set
            {
                if (checkState != value)
                {
                    checkState = value;
                    OnChanged();
                }
            }
        }

        public string Text
        {
            get { return text; }
            set
            {
                if (text != value)
                {
                    text = value;
                    OnChanged();
                }
            }
        }

        /// <summary>
        /// A designer identifier; it has no effect.
        /// </summary>
        public string UniqueName
        {
            get { return uniqueName; }
            set { uniqueName = value; }
        }

        public PaletteRelativeEdgeAlign Edge
        {
            get { return edge; }
            set
            {
                edge = value;
                edgeSet = true;
                OnChanged();
            }
        }

        /// <summary>
        /// True when the spec sits at the header's left edge. Only an Edge set to Near puts it
        /// there; by default specs sit at the right edge.
        /// </summary>
        internal bool IsNear
        {
            get { return edgeSet && edge == PaletteRelativeEdgeAlign.Near; }
        }

        internal void PerformClick()
        {
            if (Click != null)
            {
                Click(this, EventArgs.Empty);
            }
        }

        private void OnChanged()
        {
            if (Changed != null)
            {
                Changed(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>
    /// The button specs of a KryptonHeader; the header repaints when one is added, removed or
    /// changed.
    /// </summary>
    public class HeaderButtonSpecCollection : Collection<ButtonSpecAny>
    {
        private readonly KryptonHeader owner;

        internal HeaderButtonSpecCollection(KryptonHeader owner)
        {
            this.owner = owner;
        }

        public void AddRange(ButtonSpecAny[] specs)
        {
            foreach (ButtonSpecAny spec in specs)
            {
                Add(spec);
            }
        }

        protected override void InsertItem(int index, ButtonSpecAny item)
        {
            base.InsertItem(index, item);
            item.Changed += new EventHandler(spec_Changed);
            owner.Invalidate();
        }

        protected override void SetItem(int index, ButtonSpecAny item)
        {
            this[index].Changed -= new EventHandler(spec_Changed);
            base.SetItem(index, item);
            item.Changed += new EventHandler(spec_Changed);
            owner.Invalidate();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Changed -= new EventHandler(spec_Changed);
            base.RemoveItem(index);
            owner.Invalidate();
        }

        protected override void ClearItems()
        {
            foreach (ButtonSpecAny spec in this)
            {
                spec.Changed -= new EventHandler(spec_Changed);
            }
            base.ClearItems();
            owner.Invalidate();
        }

        private void spec_Changed(object sender, EventArgs e)
        {
            owner.Invalidate();
        }
    }

    /// <summary>
    /// A title strip: image, heading (its Text, in bold) and description, with the button specs
    /// at its edges.
    /// </summary>
    public class KryptonHeader : Control
    {
        private const int Gap = 4;

        /// <summary>
        /// These colours are fixed, so this stub always paints the same blue look, while a Krypton
        /// header takes its colours from its palette and HeaderStyle.
        /// </summary>
        private static readonly Color BackTop = Color.FromArgb(227, 239, 255);
        private static readonly Color BackBottom = Color.FromArgb(175, 206, 247);
        private static readonly Color BorderColor = Color.FromArgb(101, 147, 207);
        private static readonly Color HeadingColor = Color.FromArgb(21, 66, 139);
        private static readonly Color ButtonHotColor = Color.FromArgb(255, 231, 162);
        private static readonly Color ButtonCheckedColor = Color.FromArgb(255, 196, 116);
        private static readonly Color ButtonCheckedBorder = Color.FromArgb(194, 138, 48);

        private readonly HeaderValues values;
        private readonly HeaderButtonSpecCollection buttonSpecs;
        private HeaderStyle headerStyle;
        private Font headingFont;
        private ButtonSpecAny hotSpec;
        private ButtonSpecAny pressedSpec;

        public KryptonHeader()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            values = new HeaderValues(this);
            buttonSpecs = new HeaderButtonSpecCollection(this);
        }

        public HeaderStyle HeaderStyle
        {
            get { return headerStyle; }
            // Only stored in this stub; in Krypton the header style changes how the header is
            // drawn.
            set { headerStyle = value; }
        }

        public HeaderValues Values
        {
            get { return values; }
        }

        public HeaderButtonSpecCollection ButtonSpecs
        {
            get { return buttonSpecs; }
        }

        protected override Size DefaultSize
        {
            get { return new Size(150, 30); }
        }

        #region Painting

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            DisposeHeadingFont();
            base.OnFontChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle bounds = ClientRectangle;
            if (bounds.Width <= 0 || bounds.Height <= 0)
            {
                return;
            }
            using (LinearGradientBrush back = new LinearGradientBrush(bounds, BackTop, BackBottom, LinearGradientMode.Vertical))
            {
                g.FillRectangle(back, bounds);
            }
            using (Pen border = new Pen(BorderColor))
            {
                g.DrawLine(border, 0, bounds.Bottom - 1, bounds.Right, bounds.Bottom - 1);
            }

            Rectangle[] buttons = ArrangeButtons();
            int left = Gap;
            int right = bounds.Width - Gap;
            for (int i = 0; i < buttonSpecs.Count; i++)
            {
                DrawButton(g, buttonSpecs[i], buttons[i]);
                if (buttonSpecs[i].IsNear)
                {
                    left = Math.Max(left, buttons[i].Right + Gap);
                }
                else
                {
                    right = Math.Min(right, buttons[i].Left - Gap);
                }
            }

            Image image = values.Image;
            if (image != null)
            {
                Size size = image.Size;
                int room = bounds.Height - 4;
                if (size.Height > room && room > 0)
                {
                    size = new Size(size.Width * room / size.Height, room);
                }
                g.DrawImage(image, new Rectangle(left, (bounds.Height - size.Height) / 2, size.Width, size.Height));
                left += size.Width + Gap;
            }

            TextFormatFlags flags = TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine
                | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix;
            string heading = Text;
            if (!string.IsNullOrEmpty(heading) && right > left)
            {
                if (headingFont == null)
                {
                    headingFont = new Font(Font, FontStyle.Bold);
                }
                TextRenderer.DrawText(g, heading, headingFont, new Rectangle(left, 0, right - left, bounds.Height), HeadingColor, flags);
                left += TextRenderer.MeasureText(heading, headingFont, Size.Empty, flags).Width + Gap;
            }
            string description = values.Description;
            if (!string.IsNullOrEmpty(description) && right > left)
            {
                TextRenderer.DrawText(g, description, Font, new Rectangle(left, 0, right - left, bounds.Height), HeadingColor, flags);
            }
            base.OnPaint(e);
        }

        private void DrawButton(Graphics g, ButtonSpecAny spec, Rectangle rect)
        {
            bool down = spec.Checked == ButtonCheckState.Checked || (spec == pressedSpec && spec == hotSpec);
            Color fill;
            Color border;
            if (down)
            {
                fill = ButtonCheckedColor;
                border = ButtonCheckedBorder;
            }
            else if (spec == hotSpec)
            {
                fill = ButtonHotColor;
                border = ButtonCheckedBorder;
            }
            else
            {
                fill = Color.FromArgb(235, 243, 255);
                border = BorderColor;
            }
            using (SolidBrush brush = new SolidBrush(fill))
            {
                g.FillRectangle(brush, rect);
            }
            using (Pen pen = new Pen(border))
            {
                g.DrawRectangle(pen, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
                if (down)
                {
                    // A darker inner edge at the top and left makes the button look pushed in.
                    g.DrawLine(pen, rect.X + 1, rect.Y + 1, rect.Right - 2, rect.Y + 1);
                    g.DrawLine(pen, rect.X + 1, rect.Y + 1, rect.X + 1, rect.Bottom - 2);
                }
            }
            Rectangle textRect = rect;
            if (down)
            {
                textRect.Offset(1, 1);
            }
            TextRenderer.DrawText(g, spec.Text, Font, textRect, Color.Black,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix);
        }

        #endregion

        #region Button specs

        /// <summary>
        /// The bounds of each spec, in the order of ButtonSpecs. Right-edge specs are placed
        /// side by side against the right edge in collection order; Near specs likewise against
        /// the left edge.
        /// </summary>
        private Rectangle[] ArrangeButtons()
        {
            Rectangle[] rects = new Rectangle[buttonSpecs.Count];
            int height = Math.Max(0, Math.Min(Height - 6, Font.Height + 8));
            int top = (Height - height) / 2;
            int[] widths = new int[buttonSpecs.Count];
            int farWidth = 0;
            for (int i = 0; i < buttonSpecs.Count; i++)
            {
                widths[i] = TextRenderer.MeasureText(buttonSpecs[i].Text ?? string.Empty, Font).Width + 12;
                if (!buttonSpecs[i].IsNear)
                {
                    farWidth += widths[i] + 2;
                }
            }
            int nearX = Gap;
            int farX = Width - Gap - farWidth + 2;
            for (int i = 0; i < buttonSpecs.Count; i++)
            {
                if (buttonSpecs[i].IsNear)
                {
                    rects[i] = new Rectangle(nearX, top, widths[i], height);
                    nearX += widths[i] + 2;
                }
                else
                {
                    rects[i] = new Rectangle(farX, top, widths[i], height);
                    farX += widths[i] + 2;
                }
            }
            return rects;
        }

        private ButtonSpecAny SpecAt(Point location)
        {
            Rectangle[] rects = ArrangeButtons();
            for (int i = 0; i < rects.Length; i++)
            {
                if (rects[i].Contains(location))
                {
                    return buttonSpecs[i];
                }
            }
            return null;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            ButtonSpecAny spec = SpecAt(e.Location);
            if (spec != hotSpec)
            {
                hotSpec = spec;
                Invalidate();
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (hotSpec != null)
            {
                hotSpec = null;
                Invalidate();
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left)
            {
                pressedSpec = SpecAt(e.Location);
                hotSpec = pressedSpec;
                Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Left)
            {
                ButtonSpecAny spec = SpecAt(e.Location);
                ButtonSpecAny pressed = pressedSpec;
                pressedSpec = null;
                Invalidate();
                if (spec != null && spec == pressed)
                {
                    spec.PerformClick();
                }
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                buttonSpecs.Clear();
                DisposeHeadingFont();
            }
            base.Dispose(disposing);
        }

        private void DisposeHeadingFont()
        {
            if (headingFont != null)
            {
                headingFont.Dispose();
                headingFont = null;
            }
        }
    }
}
