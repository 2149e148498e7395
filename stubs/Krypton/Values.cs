// Stand-in for the Krypton toolkit (ComponentFactory.Krypton.Toolkit), written for this project
// from its callers: the value and state holders that the designers reach through Values,
// StateNormal, StateDisabled and StateCommon. Texts and images map onto the WinForms control;
// palette colours and styles are kept but only approximated.
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    /// <summary>
    /// The checked-state images of a button. Callers only ever clear them.
    /// </summary>
    public class ButtonImageStates
    {
        private Image imageCheckedNormal;
        private Image imageCheckedPressed;
        private Image imageCheckedTracking;

        public Image ImageCheckedNormal
        {
            get { return imageCheckedNormal; }
            set { imageCheckedNormal = value; }
        }

        public Image ImageCheckedPressed
        {
            get { return imageCheckedPressed; }
            set { imageCheckedPressed = value; }
        }

        public Image ImageCheckedTracking
        {
            get { return imageCheckedTracking; }
            set { imageCheckedTracking = value; }
        }
    }

    /// <summary>
    /// Values of KryptonButton and KryptonDropButton: Text is the button's Text and Image is the
    /// image the button shows.
    /// </summary>
    public class ButtonValues
    {
        private readonly ButtonBase owner;
        private readonly ButtonImageStates imageStates = new ButtonImageStates();
        private string extraText = string.Empty;

        public ButtonValues(ButtonBase owner)
        {
            this.owner = owner;
        }

        public string Text
        {
            get { return owner.Text; }
            set { owner.Text = value; }
        }

        public string ExtraText
        {
            get { return extraText; }
            set { extraText = value; }
        }

        public Image Image
        {
            get { return owner.Image; }
            set { owner.Image = value; }
        }

        public ButtonImageStates ImageStates
        {
            get { return imageStates; }
        }
    }

    /// <summary>
    /// Values of the label-like controls: Text is the control's Text. ExtraText and Image are
    /// kept only (callers leave them blank).
    /// </summary>
    public class LabelValues
    {
        private readonly Control owner;
        private string extraText = string.Empty;
        private Image image;

        public LabelValues(Control owner)
        {
            this.owner = owner;
        }

        public string Text
        {
            get { return owner.Text; }
            set { owner.Text = value; }
        }

        public string ExtraText
        {
            get { return extraText; }
            set { extraText = value; }
        }

        public Image Image
        {
            get { return image; }
            set { image = value; }
        }
    }

    /// <summary>
    /// Values of KryptonHeader: Heading is the header's Text; a new Description or Image
    /// repaints the header.
    /// </summary>
    public class HeaderValues
    {
        private readonly Control owner;
        private string description = string.Empty;
        private Image image;

        public HeaderValues(Control owner)
        {
            this.owner = owner;
        }

        public string Heading
        {
            get { return owner.Text; }
            set { owner.Text = value; }
        }

        public string Description
        {
            get { return description; }
            set
            {
                description = value;
                owner.Invalidate();
            }
        }

        public Image Image
        {
            get { return image; }
            set
            {
                image = value;
                owner.Invalidate();
            }
        }
    }

    /// <summary>
    /// Values of KryptonGroupBox: Heading is the group box's Text.
    /// </summary>
    public class CaptionValues
    {
        private readonly Control owner;

        public CaptionValues(Control owner)
        {
            this.owner = owner;
        }

        public string Heading
        {
            get { return owner.Text; }
            set { owner.Text = value; }
        }
    }

    /// <summary>
    /// A background's colours. Only a grid's normal background is shown (Color1 becomes the
    /// grid's BackgroundColor); the rest is kept.
    /// </summary>
    public class PaletteBack
    {
        private readonly DataGridView grid;
        private Color color1 = Color.Empty;
        private Color color2 = Color.Empty;
        private PaletteColorStyle colorStyle;

        public PaletteBack()
        {
        }

        internal PaletteBack(DataGridView grid)
        {
            this.grid = grid;
        }

        public Color Color1
        {
            get { return color1; }
            set
            {
                color1 = value;
                if (grid != null && !value.IsEmpty)
                {
                    grid.BackgroundColor = value;
                }
            }
        }

        public Color Color2
        {
            get { return color2; }
            set { color2 = value; }
        }

        public PaletteColorStyle ColorStyle
        {
            get { return colorStyle; }
            set { colorStyle = value; }
        }
    }

    /// <summary>
    /// KryptonDataGridView.StateCommon.
    /// </summary>
    public class PaletteDataGridViewRedirect
    {
        private PaletteBackStyle backStyle;

        public PaletteBackStyle BackStyle
        {
            get { return backStyle; }
            set { backStyle = value; }
        }
    }

    /// <summary>
    /// KryptonDataGridView.StateNormal and StateDisabled.
    /// </summary>
    public class PaletteDataGridViewAll
    {
        private readonly PaletteBack background;

        public PaletteDataGridViewAll()
        {
            background = new PaletteBack();
        }

        internal PaletteDataGridViewAll(DataGridView grid)
        {
            background = new PaletteBack(grid);
        }

        public PaletteBack Background
        {
            get { return background; }
        }
    }

    /// <summary>
    /// KryptonWrapLabel.StateNormal: TextColor is the label's ForeColor.
    /// </summary>
    public class PaletteWrapLabel
    {
        private readonly Control owner;

        public PaletteWrapLabel(Control owner)
        {
            this.owner = owner;
        }

        public Color TextColor
        {
            get { return owner.ForeColor; }
            set { owner.ForeColor = value; }
        }
    }
}
