/*
 * Shows course categories as a tree under a fixed root node whose Tag is "-1", each node's Tag
 * holding a category ID that the code reads with Convert.ToInt32. Toolbar, selection, label-edit
 * and tree menu events are re-raised as this control's own events with the original sender and
 * args, leaving the work to the host. Drag-and-drop is handled here: dropping one node on another
 * makes the dragged category a child of the target, and dropping grid rows moves those courses
 * into the target's category, both saved through the BLL classes.
 */
using TelreRo.TrainingManager.BLL;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace TelreRo.TrainingManager.UserControls.Courses
{
    public partial class CourseCatalogGroupsTreeView : UserControl
    {
        /// <summary>
        /// Overwritten on every reparenting by updateCourseCategory; holds the last category loaded
        /// there.
        /// </summary>
        private CourseCategory courseCategory = null;

        public event EventHandler NewCourseCategoryClicked;
        public event EventHandler EditCourseCategoryClicked;
        public event EventHandler DeleteCourseCategoryClicked;
        public event EventHandler CourseCategoryChanged;
        public event EventHandler LabelEdited;

        public CourseCatalogGroupsTreeView()
        {
            InitializeComponent();

            treeView1.DataGridViewRowDropped += new EventHandler(treeView1_DataGridViewRowDropped);
            treeView1.DataGridViewSelectedRowCollectionDropped += new EventHandler(treeView1_DataGridViewSelectedRowCollectionDropped);
            treeView1.TreeViewNodeDropped += new Common.Forms.TreeNodeDroppedEventHandler(treeView1_TreeViewNodeDropped);
            treeView1.NewItemClicked += new EventHandler(treeView1_NewItemClicked);
            treeView1.EditItemClicked += new EventHandler(treeView1_EditItemClicked);
            treeView1.DeleteItemClicked += new EventHandler(treeView1_DeleteItemClicked);
        }

        /// <summary>
        /// Returns -1 both when nothing is selected and when the root is selected, since the root's
        /// Tag is "-1". The setter selects by tag text, so 12 becomes "12", and searches only the
        /// root's direct children.
        /// </summary>
        public int SelectedGroupID
        {
            get
            {
                if (treeView1.SelectedNode == null)
                {
                    return -1;
                }
                return Convert.ToInt32(treeView1.SelectedNode.Tag);
            }
            set
            {
                SelectByNodeTag(value.ToString());
            }
        }

        public string SelectedGroupText
        {
            get
            {
                // Requires a selected node; with none, SelectedNode is null and both this getter
                // and the setter throw NullReferenceException.
                return treeView1.SelectedNode.Text;
            }
            set
            {
                treeView1.SelectedNode.Text = value;
            }
        }

        /// <summary>
        /// Loads every course, then for each dropped row narrows the loaded set with a CourseID
        /// filter before assigning the new category; a single Save after the loop writes the
        /// changes. An access-denied exception shows a message instead of propagating, while other
        /// exceptions are not caught.
        /// </summary>
        private void updateCourseCategoryID(DataGridViewSelectedRowCollection dataGridViewRowCollection, Int32 newGroupID)
        {
            BLL.Courses courses;

            try
            {
                courses = new BLL.Courses();
                courses.LoadAll();
                foreach (DataGridViewRow item in dataGridViewRowCollection)
                {
                    // Each row must be bound to a DataRowView that has a CourseID column.
                    Int32 courseID = Convert.ToInt32(((DataRowView)item.DataBoundItem)["CourseID"]);
                    courses.Filter = "CourseID = " + courseID.ToString();
                    courses.CourseCategory_ID = newGroupID;
                }
                courses.Save();
            }
            catch (TrainingRecordAccessDeniedException)
            {
                Authorization.DisplayAccessDeniedMessage();
            }
        }

        private void updateCourseCategoryID(DataGridViewRow dataGridViewRow, Int32 newGroupID)
        {
            BLL.Courses coursesData;
            try
            {
                Int32 courseID = Convert.ToInt32(((DataRowView)dataGridViewRow.DataBoundItem)["CourseID"]);
                coursesData = new BLL.Courses();
                // Loads only the course whose CourseID equals the dropped row's; Load returns
                // false when no such course exists, which leads to a message instead of a save.
                coursesData.Where.CourseID.Value = courseID;
                coursesData.Where.CourseID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
                if (coursesData.Query.Load())
                {
                    coursesData.CourseCategory_ID = newGroupID;
                    coursesData.Save();
                }
                else
                {
                    TelreRo.Common.Forms.MessageBoxInformation.Show("The course could not be found. It may have been deleted by another user.", "Course not found");
                }
            }
            catch (TrainingRecordAccessDeniedException)
            {
                Authorization.DisplayAccessDeniedMessage();
            }
        }

        /// <summary>
        /// oldGroupID is the dragged category's own ID and newGroupID the target's; the dragged
        /// category gets the target as its parent, so dropping on the root sets the parent to -1.
        /// </summary>
        private void updateCourseCategory(int oldGroupID, int newGroupID)
        {
            if (oldGroupID == newGroupID)
            {
                return;
            }
            try
            {
                courseCategory = new CourseCategory();
                courseCategory.LoadByPrimaryKey(oldGroupID);
                courseCategory.ParentCourseCategory_ID = newGroupID;
                courseCategory.Save();
            }
            catch (TrainingRecordAccessDeniedException)
            {
                Authorization.DisplayAccessDeniedMessage();
            }
        }

        private void treeView1_DeleteItemClicked(object sender, EventArgs e)
        {
            if (DeleteCourseCategoryClicked != null)
            {
                DeleteCourseCategoryClicked.Invoke(sender, e);
            }
        }

        private void treeView1_EditItemClicked(object sender, EventArgs e)
        {
            if (EditCourseCategoryClicked != null)
            {
                EditCourseCategoryClicked.Invoke(sender, e);
            }
        }

        private void treeView1_NewItemClicked(object sender, EventArgs e)
        {
            if (NewCourseCategoryClicked != null)
            {
                NewCourseCategoryClicked.Invoke(sender, e);
            }
        }

        private void toolStripButtonNewPersonnelGroup_Click(object sender, EventArgs e)
        {
            if (NewCourseCategoryClicked != null)
            {
                NewCourseCategoryClicked.Invoke(sender, e);
            }
        }

        private void toolStripButtonNewCourseCategory_Click(object sender, EventArgs e)
        {
            if (NewCourseCategoryClicked != null)
            {
                NewCourseCategoryClicked.Invoke(sender, e);
            }
        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (CourseCategoryChanged != null)
            {
                // Passes the TreeViewEventArgs through as e, so subscribers can cast it to read
                // the selected node.
                CourseCategoryChanged.Invoke(sender, e);
            }
        }

        private void treeView1_TreeViewNodeDropped(object sender, Common.Forms.TreeNodeDroppedEventArgs e)
        {
            // Compares node references, so dropping a node on itself changes nothing.
            if (e.DestinationNode == e.SourceNode)
            {
                return;
            }
            updateCourseCategory(Convert.ToInt32(e.SourceNode.Tag), Convert.ToInt32(e.DestinationNode.Tag));
        }

        private void treeView1_DataGridViewSelectedRowCollectionDropped(object sender, EventArgs e)
        {
            // The target comes from the tree's DestinationNode, and sender is the dropped row
            // collection itself.
            Int32 newGroupID = Convert.ToInt32(treeView1.DestinationNode.Tag);
            updateCourseCategoryID((DataGridViewSelectedRowCollection)sender, newGroupID);
        }

        private void treeView1_DataGridViewRowDropped(object sender, EventArgs e)
        {
            Int32 newGroupID = Convert.ToInt32(treeView1.DestinationNode.Tag);
            // Same as above, but sender is a single row and that one course is reloaded by ID.
            updateCourseCategoryID((DataGridViewRow)sender, newGroupID);
        }

        private void treeView1_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            if (LabelEdited != null)
            {
                // e is the NodeLabelEditEventArgs, carrying the edited node and its new label.
                LabelEdited.Invoke(sender, e);
            }
        }

        public void FillRecursiveTreeView(DataTable dt, TreeNode node, int parentId, string parentKey, string childKey, string childName)
        {
            treeView1.FillRecursiveTreeView(dt, node, parentId, parentKey, childKey, childName, true);
        }

        /// <summary>
        /// Selects the root's first child when one exists, otherwise the root itself; the tree must
        /// still hold its root node.
        /// </summary>
        public void SelectFirstNode()
        {
            if (treeView1.Nodes[0].Nodes.Count > 0)
            {
                treeView1.SelectedNode = treeView1.Nodes[0].Nodes[0];
            }
            else
            {
                treeView1.SelectedNode = treeView1.Nodes[0];
            }
        }

        public void SelectByNodeName(string keyName)
        {
            // Searches names at every depth; with no match, indexing [0] throws
            // IndexOutOfRangeException, and with several matches the first found wins.
            treeView1.SelectedNode = treeView1.Nodes.Find(keyName, true)[0];
        }

        public void SelectByNodeTag(string nodeTag)
        {
            // Only first-level children are checked, compared by Tag text; with no match the
            // current selection stays.
            foreach (TreeNode node in treeView1.Nodes[0].Nodes)
            {
                if (node.Tag.ToString() == nodeTag)
                {
                    treeView1.SelectedNode = node;
                    return;
                }
            }
        }

        public void RemoveByNodeName(string keyName)
        {
            // Same lookup as SelectByNodeName, so a missing name throws; the node's children are
            // removed with it.
            treeView1.Nodes.Find(keyName, true)[0].Remove();
        }
    }
}
