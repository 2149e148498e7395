// Stand-in for the Krypton toolkit (ComponentFactory.Krypton.Toolkit), written for this project
// from its callers: the panel, the split container with its panels and the group box with its
// panel. Each is a WinForms container; the designers cast them to ISupportInitialize, whose
// BeginInit and EndInit have nothing to do here.
using System.ComponentModel;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    /// <summary>
    /// A container. Its palette styles are kept but not painted: it shows the ambient colours.
    /// </summary>
    public class KryptonPanel : Panel, ISupportInitialize
    {
        private readonly PaletteBack stateNormal = new PaletteBack();
        private PaletteBackStyle panelBackStyle;
        private PaletteMode paletteMode;

        public PaletteBackStyle PanelBackStyle
        {
            get { return panelBackStyle; }
            set { panelBackStyle = value; }
        }

        public PaletteBack StateNormal
        {
            get { return stateNormal; }
        }

        public PaletteMode PaletteMode
        {
            get { return paletteMode; }
            set { paletteMode = value; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>
    /// One side of a KryptonSplitContainer, filling the WinForms splitter panel it sits in.
    /// </summary>
    public class KryptonSplitterPanel : KryptonPanel
    {
    }

    /// <summary>
    /// A SplitContainer whose Panel1 and Panel2 are KryptonSplitterPanels docked inside the
    /// WinForms panels, so that callers can cast them to ISupportInitialize.
    /// </summary>
    public class KryptonSplitContainer : SplitContainer
    {
        private readonly KryptonSplitterPanel panel1;
        private readonly KryptonSplitterPanel panel2;

        public KryptonSplitContainer()
        {
            panel1 = new KryptonSplitterPanel();
            panel1.Dock = DockStyle.Fill;
            panel2 = new KryptonSplitterPanel();
            panel2.Dock = DockStyle.Fill;
            base.Panel1.Controls.Add(panel1);
            base.Panel2.Controls.Add(panel2);
        }

        public new KryptonSplitterPanel Panel1
        {
            get { return panel1; }
        }

        public new KryptonSplitterPanel Panel2
        {
            get { return panel2; }
        }
    }

    /// <summary>
    /// The client area of a KryptonGroupBox, which holds its children.
    /// </summary>
    public class KryptonGroupBoxPanel : KryptonPanel
    {
    }

    /// <summary>
    /// A captioned frame (Values.Heading is its Text) whose Panel fills the client area.
    /// </summary>
    public class KryptonGroupBox : GroupBox, ISupportInitialize
    {
        private readonly KryptonGroupBoxPanel panel;
        private readonly CaptionValues values;
        private PaletteBackStyle groupBackStyle;
        private PaletteBorderStyle groupBorderStyle;

        public KryptonGroupBox()
        {
            values = new CaptionValues(this);
            panel = new KryptonGroupBoxPanel();
            panel.Dock = DockStyle.Fill;
            Controls.Add(panel);
        }

        public KryptonGroupBoxPanel Panel
        {
            get { return panel; }
        }

        public PaletteBackStyle GroupBackStyle
        {
            get { return groupBackStyle; }
            set { groupBackStyle = value; }
        }

        public PaletteBorderStyle GroupBorderStyle
        {
            get { return groupBorderStyle; }
            set { groupBorderStyle = value; }
        }

        public CaptionValues Values
        {
            get { return values; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
