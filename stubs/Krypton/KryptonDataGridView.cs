// Stand-in for the Krypton toolkit (ComponentFactory.Krypton.Toolkit), written for this project
// from its callers: the data grid and its text column. The grid is a WinForms DataGridView; of
// its palette states only the normal background colour (StateNormal.Background.Color1) is shown.
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public class KryptonDataGridView : DataGridView
    {
        private readonly PaletteDataGridViewRedirect stateCommon;
        private readonly PaletteDataGridViewAll stateNormal;
        private readonly PaletteDataGridViewAll stateDisabled;

        public KryptonDataGridView()
        {
            stateCommon = new PaletteDataGridViewRedirect();
            stateNormal = new PaletteDataGridViewAll(this);
            stateDisabled = new PaletteDataGridViewAll();
        }

        public PaletteDataGridViewRedirect StateCommon
        {
            get { return stateCommon; }
        }

        public PaletteDataGridViewAll StateNormal
        {
            get { return stateNormal; }
        }

        public PaletteDataGridViewAll StateDisabled
        {
            get { return stateDisabled; }
        }
    }

    public class KryptonDataGridViewTextBoxColumn : DataGridViewTextBoxColumn
    {
    }
}
