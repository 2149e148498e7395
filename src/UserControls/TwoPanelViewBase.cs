/*
 * Builds in code a split container whose panes each hold a 26-pixel header over a filling panel.
 * It puts an optional 30-pixel instruction label above them and exposes the headers, the
 * instruction text and a settable search box.
 */
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using TelreRo.Common.Forms;

namespace TelreRo.TrainingManager.UserControls
{
    /// <summary>
    /// A view of two panes side by side: on the left a header over kryptonPanel2 (a tree), on the
    /// right a header over kryptonPanel1 (a toolbar and a list). An instruction line above both
    /// shows InstructionText; an empty text hides it.
    /// </summary>
    public class TwoPanelViewBase : UserControl
    {
        protected KryptonSplitContainer kryptonSplitContainer1;
        protected KryptonHeader kryptonHeaderLeftPane;
        protected KryptonHeader kryptonHeaderRightPane;
        protected KryptonPanel kryptonPanel1;
        protected KryptonPanel kryptonPanel2;
        private Label labelInstructions;
        private ToolStripTextSearchBox searchBox;

        public TwoPanelViewBase()
        {
            InitializeComponent();
        }

        public string InstructionText
        {
            get { return labelInstructions.Text; }
            set
            {
                labelInstructions.Text = value;
                // A null or empty text hides the label, and the fill-docked split container then
                // takes over its 30-pixel strip.
                labelInstructions.Visible = !string.IsNullOrEmpty(value);
            }
        }

        public ToolStripTextSearchBox SearchBox
        {
            get { return searchBox; }
            set { searchBox = value; }
        }

        public KryptonHeader LeftHeader
        {
            get { return kryptonHeaderLeftPane; }
        }

        public KryptonHeader RightHeader
        {
            get { return kryptonHeaderRightPane; }
        }

        /// <summary>
        /// Each fill-docked control is added before the top-docked one beside it, because WinForms
        /// docks the last-added control first; headers and label claim their strips, then the fill
        /// control takes the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.kryptonSplitContainer1 = new KryptonSplitContainer();
            this.kryptonHeaderLeftPane = new KryptonHeader();
            this.kryptonHeaderRightPane = new KryptonHeader();
            this.kryptonPanel1 = new KryptonPanel();
            this.kryptonPanel2 = new KryptonPanel();
            this.labelInstructions = new Label();
            this.kryptonSplitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonSplitContainer1
            // 
            this.kryptonSplitContainer1.Dock = DockStyle.Fill;
            this.kryptonSplitContainer1.Name = "kryptonSplitContainer1";
            this.kryptonSplitContainer1.Panel1.Controls.Add(this.kryptonPanel2);
            this.kryptonSplitContainer1.Panel1.Controls.Add(this.kryptonHeaderLeftPane);
            this.kryptonSplitContainer1.Panel2.Controls.Add(this.kryptonPanel1);
            this.kryptonSplitContainer1.Panel2.Controls.Add(this.kryptonHeaderRightPane);
            this.kryptonSplitContainer1.TabIndex = 1;
            // 
            // kryptonHeaderLeftPane
            // 
            this.kryptonHeaderLeftPane.Dock = DockStyle.Top;
            this.kryptonHeaderLeftPane.Name = "kryptonHeaderLeftPane";
            this.kryptonHeaderLeftPane.Height = 26;
            // 
            // kryptonHeaderRightPane
            // 
            this.kryptonHeaderRightPane.Dock = DockStyle.Top;
            this.kryptonHeaderRightPane.Name = "kryptonHeaderRightPane";
            this.kryptonHeaderRightPane.Height = 26;
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Dock = DockStyle.Fill;
            this.kryptonPanel1.Name = "kryptonPanel1";
            // 
            // kryptonPanel2
            // 
            this.kryptonPanel2.Dock = DockStyle.Fill;
            this.kryptonPanel2.Name = "kryptonPanel2";
            // 
            // labelInstructions
            // 
            this.labelInstructions.Dock = DockStyle.Top;
            this.labelInstructions.Height = 30;
            this.labelInstructions.Name = "labelInstructions";
            this.labelInstructions.Visible = false;
            // 
            // TwoPanelViewBase
            // 
            this.Controls.Add(this.kryptonSplitContainer1);
            this.Controls.Add(this.labelInstructions);
            this.Name = "TwoPanelViewBase";
            this.kryptonSplitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
