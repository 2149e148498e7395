// Stand-in for the Krypton toolkit (ComponentFactory.Krypton.Toolkit), written for this project
// from its callers: a plain form that keeps its palette mode.
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public class KryptonForm : Form
    {
        private PaletteMode paletteMode;

        public PaletteMode PaletteMode
        {
            get { return paletteMode; }
            set { paletteMode = value; }
        }
    }
}
