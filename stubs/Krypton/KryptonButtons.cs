// Stand-in for the Krypton toolkit (ComponentFactory.Krypton.Toolkit), written for this project
// from its callers: the push button and the drop button. Both are WinForms buttons whose
// Values.Text is their Text and whose Values.Image is the image they show.
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    /// <summary>
    /// A push button. ButtonStyle LowProfile draws it flat and borderless (the help buttons).
    /// </summary>
    public class KryptonButton : Button
    {
        private readonly ButtonValues values;
        private ButtonStyle buttonStyle;
        private PaletteMode paletteMode;

        public KryptonButton()
        {
            values = new ButtonValues(this);
            TextImageRelation = TextImageRelation.ImageBeforeText;
        }

        public ButtonStyle ButtonStyle
        {
            get { return buttonStyle; }
            set
            {
                buttonStyle = value;
                if (value == ButtonStyle.LowProfile)
                {
                    FlatStyle = FlatStyle.Flat;
                    FlatAppearance.BorderSize = 0;
                }
            }
        }

        public ButtonValues Values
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
    /// A button with a drop-down arrow. Clicking it shows its KryptonContextMenu below it; the
    /// work is done by the menu items' Click events.
    /// </summary>
    public class KryptonDropButton : Button
    {
        private const int ArrowWidth = 7;

        private readonly ButtonValues values;
        private KryptonContextMenu kryptonContextMenu;
        private bool splitter;

        public KryptonDropButton()
        {
            values = new ButtonValues(this);
            TextImageRelation = TextImageRelation.ImageBeforeText;
            // Room on the right for the arrow, also when the button sizes itself to its text.
            Padding = new Padding(0, 0, ArrowWidth + 8, 0);
        }

        public KryptonContextMenu KryptonContextMenu
        {
            get { return kryptonContextMenu; }
            set { kryptonContextMenu = value; }
        }

        /// <summary>
        /// Kept only: the whole button opens the menu.
        /// </summary>
        public bool Splitter
        {
            get { return splitter; }
            set { splitter = value; }
        }

        public ButtonValues Values
        {
            get { return values; }
        }

        protected override void OnClick(System.EventArgs e)
        {
            base.OnClick(e);
            if (kryptonContextMenu != null)
            {
                kryptonContextMenu.Show(this, new Point(0, Height));
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int x = Width - ArrowWidth - 8;
            int y = (Height - 4) / 2;
            Color color = Enabled ? ForeColor : SystemColors.GrayText;
            using (SolidBrush brush = new SolidBrush(color))
            {
                e.Graphics.FillPolygon(brush, new Point[] {
                    new Point(x, y),
                    new Point(x + ArrowWidth, y),
                    new Point(x + ArrowWidth / 2, y + 4) });
            }
        }
    }
}
