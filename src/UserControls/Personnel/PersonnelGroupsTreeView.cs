/*
 * Wraps a personnel group tree and a toolbar in one control and turns the tree's gestures into
 * database changes and events of its own. The constructor wires the inner tree's drop and
 * item-click events. Row drops of either kind go through movePersonnel, which loads each person by
 * the PersonnelID of the row's bound DataRowView, sets the new group, saves and then raises
 * PersonnelGroupChanged. Node drops reparent a group. New, edit and delete clicks are re-raised
 * unchanged for the hosting form to handle, and a selection change also raises
 * PersonnelGroupChanged.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TelreRo.TrainingManager.BLL;

namespace TelreRo.TrainingManager.UserControls.Personnel
{
    /// <summary>
    /// The personnel group tree. The root "All Personnel Groups" is tagged -1. Dragging a group
    /// onto another makes it a child of that group; dropping personnel rows on a group moves the
    /// people into it.
    /// </summary>
    public class PersonnelGroupsTreeView : UserControl
    {
        /// <summary>
        /// The inner tree; each node's Tag holds its group ID, read with Convert.ToInt32, and the
        /// designer gives the root the Tag "-1".
        /// </summary>
        private Common.Forms.KZTreeView treeView1;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButtonNewPersonnelGroup;

        /// <summary>
        /// Raised with the sender and arguments of the tree or button event that caused them,
        /// passed through as they came.
        /// </summary>
        public event EventHandler NewPersonnelGroupClicked;
        public event EventHandler EditPersonnelGroupClicked;
        public event EventHandler DeletePersonnelGroupClicked;
        public event EventHandler PersonnelGroupChanged;

        public PersonnelGroupsTreeView()
        {
            InitializeComponent();

            // AfterSelect is wired in InitializeComponent; only the tree's own custom events are
            // hooked here.
            treeView1.DataGridViewRowDropped += new EventHandler(treeView1_DataGridViewRowDropped);
            treeView1.DataGridViewSelectedRowCollectionDropped += new EventHandler(treeView1_DataGridViewSelectedRowCollectionDropped);
            treeView1.TreeViewNodeDropped += new Common.Forms.TreeNodeDroppedEventHandler(treeView1_TreeViewNodeDropped);
            // The tree's new-item command reuses the toolbar button's handler, so both raise
            // NewPersonnelGroupClicked.
            treeView1.NewItemClicked += new EventHandler(toolStripButtonNewPersonnelGroup_Click);
            treeView1.EditItemClicked += new EventHandler(treeView1_EditItemClicked);
            treeView1.DeleteItemClicked += new EventHandler(treeView1_DeleteItemClicked);
        }

        /// <summary>
        /// -1 when the root or nothing is selected. Setting an ID that is not in the tree leaves
        /// the selection as it is.
        /// </summary>
        public int SelectedGroupID
        {
            get
            {
                if (treeView1.SelectedNode == null)
                {
                    return -1;
                }
                // The root's Tag is the string "-1", which Convert.ToInt32 turns into -1.
                return Convert.ToInt32(treeView1.SelectedNode.Tag);
            }
            set
            {
                // Nodes.Find matches on the node Name and, with true, searches all levels, so
                // nested groups are found; the first match wins if Names repeat. The root is named
                // "-1", so setting -1 selects it.
                TreeNode[] found = treeView1.Nodes.Find(value.ToString(), true);
                if (found.Length > 0)
                {
                    treeView1.SelectedNode = found[0];
                }
            }
        }

        public string SelectedGroupText
        {
            get { return treeView1.SelectedNode == null ? string.Empty : treeView1.SelectedNode.Text; }
        }

        public void FillRecursiveTreeView(DataTable dt, TreeNode node, int parentId, string parentKey, string childKey, string childName)
        {
            treeView1.FillRecursiveTreeView(dt, node, parentId, parentKey, childKey, childName, true);
        }

        private void movePersonnel(DataGridViewRow[] rows)
        {
            // Read once before the loop, so every dropped row goes to the same group.
            int newGroupID = Convert.ToInt32(treeView1.DestinationNode.Tag);
            try
            {
                foreach (DataGridViewRow row in rows)
                {
                    BLL.Personnel person = new BLL.Personnel();
                    // The dropped rows must be bound to DataRowView items that have a PersonnelID
                    // column, or the cast or lookup throws.
                    person.LoadByPrimaryKey(Convert.ToInt32(((DataRowView)row.DataBoundItem)["PersonnelID"]));
                    // A person that no longer loads is skipped and the others are still moved.
                    if (person.RowCount == 0)
                    {
                        continue;
                    }
                    // The root stands for no group.
                    person.NullablePersonnelGroupID = newGroupID == -1 ? (int?)null : newGroupID;
                    // Each person is saved on its own, so an access denial stops the loop with
                    // earlier people already moved and later ones left where they were.
                    person.Save();
                }
            }
            catch (TrainingRecordAccessDeniedException)
            {
                Authorization.DisplayAccessDeniedMessage();
            }
            // The moved people may have left the listed group, so the list is reloaded.
            if (PersonnelGroupChanged != null)
            {
                PersonnelGroupChanged(this, EventArgs.Empty);
            }
        }

        private void treeView1_TreeViewNodeDropped(object sender, Common.Forms.TreeNodeDroppedEventArgs e)
        {
            // The root (-1) cannot be moved, and a node dropped on itself is ignored.
            int groupID = Convert.ToInt32(e.SourceNode.Tag);
            if (e.DestinationNode == e.SourceNode || groupID == -1)
            {
                return;
            }
            try
            {
                PersonnelGroups group = new PersonnelGroups();
                group.LoadByPrimaryKey(groupID);
                // A drop on the root stores its Tag as it is, giving the parent ID -1.
                group.ParentPersonnelGroup_ID = Convert.ToInt32(e.DestinationNode.Tag);
                group.Save();
            }
            catch (TrainingRecordAccessDeniedException)
            {
                Authorization.DisplayAccessDeniedMessage();
            }
        }

        private void treeView1_DataGridViewSelectedRowCollectionDropped(object sender, EventArgs e)
        {
            // The sender is the dropped selection itself; it is copied into an array so
            // movePersonnel takes one shape for both kinds of drop.
            DataGridViewSelectedRowCollection selected = (DataGridViewSelectedRowCollection)sender;
            DataGridViewRow[] rows = new DataGridViewRow[selected.Count];
            selected.CopyTo(rows, 0);
            movePersonnel(rows);
        }

        private void treeView1_DataGridViewRowDropped(object sender, EventArgs e)
        {
            // A single dropped row is wrapped in a one-element array.
            movePersonnel(new DataGridViewRow[] { (DataGridViewRow)sender });
        }

        private void toolStripButtonNewPersonnelGroup_Click(object sender, EventArgs e)
        {
            if (NewPersonnelGroupClicked != null)
            {
                NewPersonnelGroupClicked(sender, e);
            }
        }

        private void treeView1_EditItemClicked(object sender, EventArgs e)
        {
            if (EditPersonnelGroupClicked != null)
            {
                EditPersonnelGroupClicked(sender, e);
            }
        }

        private void treeView1_DeleteItemClicked(object sender, EventArgs e)
        {
            if (DeletePersonnelGroupClicked != null)
            {
                DeletePersonnelGroupClicked(sender, e);
            }
        }

        /// <summary>
        /// The TreeViewEventArgs are passed on as plain EventArgs; subscribers read the new
        /// selection through SelectedGroupID.
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (PersonnelGroupChanged != null)
            {
                PersonnelGroupChanged(sender, e);
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// Adds the root node with Name and Tag "-1": the Name is the key SelectedGroupID's setter
        /// finds, and the Tag is the ID the getter reads.
        /// </summary>
        private void InitializeComponent()
        {
            TreeNode treeNode1 = new TreeNode("All Personnel Groups");
            this.treeView1 = new Common.Forms.KZTreeView();
            this.toolStrip1 = new ToolStrip();
            this.toolStripButtonNewPersonnelGroup = new ToolStripButton();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.AllowDrop = true;
            this.treeView1.AllowNodeDrag = true;
            this.treeView1.Dock = DockStyle.Fill;
            this.treeView1.FullRowSelect = true;
            this.treeView1.HideSelection = false;
            this.treeView1.Location = new System.Drawing.Point(0, 25);
            this.treeView1.Name = "treeView1";
            treeNode1.Name = "-1";
            treeNode1.Tag = "-1";
            treeNode1.Text = "All Personnel Groups";
            this.treeView1.Nodes.AddRange(new TreeNode[] { treeNode1 });
            this.treeView1.Size = new System.Drawing.Size(211, 205);
            this.treeView1.TabIndex = 1;
            this.treeView1.AfterSelect += new TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripButtonNewPersonnelGroup });
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(211, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // toolStripButtonNewPersonnelGroup
            // 
            this.toolStripButtonNewPersonnelGroup.Image = global::TelreRo.TrainingManager.Properties.Resources.NewFolderHS;
            this.toolStripButtonNewPersonnelGroup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonNewPersonnelGroup.Name = "toolStripButtonNewPersonnelGroup";
            this.toolStripButtonNewPersonnelGroup.Text = "New Personnel Group";
            this.toolStripButtonNewPersonnelGroup.Click += new EventHandler(this.toolStripButtonNewPersonnelGroup_Click);
            // 
            // PersonnelGroupsTreeView
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.treeView1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "PersonnelGroupsTreeView";
            this.Size = new System.Drawing.Size(211, 230);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
