/*
 * Puts a personnel grid and a group tree into a two-pane view, and turns their events and the
 * toolbar clicks into the view's own public events for subscribers to handle. The Active, Inactive
 * and All header buttons work as one exclusive choice: each click unchecks the other two, sets the
 * search box placeholder and raises NewFilterSelected. ActiveFilter reads that choice back. An
 * idle handler keeps Edit and Delete enabled in line with the grid selection. ShowNoResultsMessage
 * picks its wording from whether a real search term has been typed.
 */
using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace TelreRo.TrainingManager.UserControls.Personnel
{
    public partial class PersonnelView : TwoPanelViewBase
    {
        public PersonnelView()
        {
            InitializeComponent();
            InstructionText = string.Empty;
            Grid.ItemClicked += new EventHandler(Grid_ItemClicked);
            Grid.NewItemClicked += new EventHandler(Grid_NewItemClicked);
            Grid.RowCountChanged += new EventHandler(Grid_RowCountChanged);
            personnelGroupsTreeView1.PersonnelGroupChanged += new EventHandler(personnelGroupsTreeView1_PersonnelGroupChanged);
            // The Load handler, the filter buttons and ShowNoResultsMessage all read SearchBox, so
            // it must point at the toolbar search box before any of them can run.
            SearchBox = toolStripTextBoxSearch;
            // Application.Idle is a static event, so the handler is removed again in Dispose.
            Application.Idle += new EventHandler(Application_Idle);
        }

        public PersonnelGrid Grid
        {
            get { return personnelGrid1; }
        }

        public int SelectedPersonnelGroupID
        {
            get { return personnelGroupsTreeView1.SelectedGroupID; }
        }

        public PersonnelGroupsTreeView PersonnelTreeView
        {
            get { return personnelGroupsTreeView1; }
        }

        /// <summary>
        /// Checks Inactive first, then Active, then All, so Inactive wins if several are checked;
        /// returns an empty string when none is checked.
        /// </summary>
        public string ActiveFilter
        {
            get
            {
                if (buttonSpecInactive.Checked == ButtonCheckState.Checked)
                {
                    return "Inactive Personnel";
                }
                if (buttonSpecActive.Checked == ButtonCheckState.Checked)
                {
                    return "Active Personnel";
                }
                if (buttonSpecAll.Checked == ButtonCheckState.Checked)
                {
                    return "All Personnel";
                }
                return string.Empty;
            }
        }

        private void Grid_RowCountChanged(object sender, EventArgs e)
        {
            if (PersonnelListRowCountChanged != null)
            {
                PersonnelListRowCountChanged(sender, e);
            }
        }

        /// <summary>
        /// Forwards the click as PersonClicked with null event args instead of the grid's, so
        /// subscribers can rely only on the sender.
        /// </summary>
        private void Grid_ItemClicked(object sender, EventArgs e)
        {
            if (PersonClicked != null)
            {
                PersonClicked(sender, null);
            }
        }

        private void toolStripButtonNewPersonnel_Click(object sender, EventArgs e)
        {
            if (NewPersonClicked != null)
            {
                NewPersonClicked(sender, e);
            }
        }

        /// <summary>
        /// The toolbar button and the grid's own new-item request both raise NewPersonClicked, and
        /// only the sender tells them apart.
        /// </summary>
        private void Grid_NewItemClicked(object sender, EventArgs e)
        {
            if (NewPersonClicked != null)
            {
                NewPersonClicked(sender, e);
            }
        }

        private void toolStripButtonEditPersonnel_Click(object sender, EventArgs e)
        {
            if (EditPersonClicked != null)
            {
                EditPersonClicked(sender, e);
            }
        }

        private void toolStripButtonDeletePersonnel_Click(object sender, EventArgs e)
        {
            if (DeletePersonClicked != null)
            {
                DeletePersonClicked(sender, e);
            }
        }

        private void toolStripButtonExport_Click(object sender, EventArgs e)
        {
            if (ExportPersonnelClicked != null)
            {
                ExportPersonnelClicked(sender, e);
            }
        }

        private void personnelGroupsTreeView1_PersonnelGroupChanged(object sender, EventArgs e)
        {
            if (SelectedPersonnelGroupChanged != null)
            {
                SelectedPersonnelGroupChanged(sender, e);
            }
        }

        /// <summary>
        /// Trimming both sides lets text like " Search Active Personnel" match its placeholder. A
        /// typed term such as "smith" gives No matches found for "smith". A blank box or the
        /// placeholder gives the empty-group text. Hiding the label leaves its last text in place.
        /// </summary>
        public void ShowNoResultsMessage(bool displayMessage)
        {
            labelNoResults.Visible = displayMessage;
            if (displayMessage)
            {
                if (SearchBox.Text.Trim() != string.Empty && SearchBox.Text.Trim() != SearchBox.DefaultText.Trim())
                {
                    labelNoResults.Text = "No matches found for \"" + SearchBox.Text + "\"";
                    return;
                }
                labelNoResults.Text = "There are no personnel in the current group.";
            }
        }

        /// <summary>
        /// Runs each time the message loop goes idle. Delete needs at least one selected row and
        /// Edit exactly one, so with 3 rows selected Delete is enabled and Edit is disabled.
        /// </summary>
        private void Application_Idle(object sender, EventArgs e)
        {
            toolStripButtonDeletePersonnel.Enabled = Grid.GridView.SelectedRows.Count > 0;
            toolStripButtonEditPersonnel.Enabled = Grid.GridView.SelectedRows.Count == 1;
        }

        /// <summary>
        /// Resets the placeholder to the Active wording, which matches the Active button the
        /// designer starts out checked.
        /// </summary>
        private void PersonnelView_Load(object sender, EventArgs e)
        {
            SearchBox.DefaultText = " Search Active Personnel";
            Grid.FillColumnsEvenly();
        }

        /// <summary>
        /// Compares without trimming, so only the exact placeholder is ignored. Nothing is raised
        /// before the grid has a data source.
        /// </summary>
        private void toolStripTextBoxSearch_TextChanged(object sender, EventArgs e)
        {
            if (SearchBox.Text != SearchBox.DefaultText && personnelGrid1.GridView.DataSource != null && NewFilterSelected != null)
            {
                NewFilterSelected(sender, e);
            }
        }

        /// <summary>
        /// Unchecks the other two buttons and checks the sender, so only one filter stays checked.
        /// The placeholder changes before NewFilterSelected fires, so subscribers see the new mode
        /// through ActiveFilter.
        /// </summary>
        private void buttonSpecActive_Click(object sender, EventArgs e)
        {
            buttonSpecInactive.Checked = ButtonCheckState.Unchecked;
            buttonSpecAll.Checked = ButtonCheckState.Unchecked;
            ((ButtonSpecAny)sender).Checked = ButtonCheckState.Checked;
            SearchBox.DefaultText = " Search Active Personnel";
            if (NewFilterSelected != null)
            {
                NewFilterSelected(sender, e);
            }
        }

        /// <summary>
        /// Same steps as the Active button, with the Inactive placeholder.
        /// </summary>
        private void buttonSpecInactive_Click(object sender, EventArgs e)
        {
            buttonSpecActive.Checked = ButtonCheckState.Unchecked;
            buttonSpecAll.Checked = ButtonCheckState.Unchecked;
            ((ButtonSpecAny)sender).Checked = ButtonCheckState.Checked;
            SearchBox.DefaultText = " Search Inactive Personnel";
            if (NewFilterSelected != null)
            {
                NewFilterSelected(sender, e);
            }
        }

        /// <summary>
        /// Same steps as the Active button, with the All placeholder.
        /// </summary>
        private void buttonSpecAll_Click(object sender, EventArgs e)
        {
            buttonSpecInactive.Checked = ButtonCheckState.Unchecked;
            buttonSpecActive.Checked = ButtonCheckState.Unchecked;
            ((ButtonSpecAny)sender).Checked = ButtonCheckState.Checked;
            SearchBox.DefaultText = " Search All Personnel";
            if (NewFilterSelected != null)
            {
                NewFilterSelected(sender, e);
            }
        }

        private void toolStripButtonHelp_Click(object sender, EventArgs e)
        {
            Program.OpenHelp(string.Empty);
        }

        /// <summary>
        /// Raises RefreshClicked with a null sender and null args, so subscribers get no source
        /// information.
        /// </summary>
        private void toolStripButtonRefresh_Click(object sender, EventArgs e)
        {
            if (RefreshClicked != null)
            {
                RefreshClicked(null, null);
            }
        }
    }
}
