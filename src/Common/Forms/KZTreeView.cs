using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace TelreRo.Common.Forms
{
    /// <summary>
    /// A tree view that takes drops of its own nodes and of grid rows, and has a New / Edit /
    /// Delete context menu.
    /// Dropping a node on another node moves it there and raises TreeViewNodeDropped. Dropping a
    /// DataGridViewRow raises DataGridViewRowDropped, and dropping a
    /// DataGridViewSelectedRowCollection raises DataGridViewSelectedRowCollectionDropped; for
    /// those two the sender is the dropped object and DestinationNode is the node it landed on.
    /// </summary>
    public class KZTreeView : TreeView
    {
        #region Events
        public event EventHandler DataGridViewRowDropped;
        public event EventHandler DataGridViewSelectedRowCollectionDropped;
        public event TreeNodeDroppedEventHandler TreeViewNodeDropped;
        public event EventHandler NewItemClicked;
        public event EventHandler EditItemClicked;
        public event EventHandler DeleteItemClicked;
        #endregion

        private bool allowNodeDrag;
        private TreeNode destinationNode;
        private TreeNode highlightedNode;
        private Color highlightedNodeBackColor;
        private Color highlightedNodeForeColor;
        private ContextMenuStrip contextMenuStripItems;
        private ToolStripMenuItem toolStripMenuItemNew;
        private ToolStripMenuItem toolStripMenuItemEdit;
        private ToolStripMenuItem toolStripMenuItemDelete;

        #region Constructors
        public KZTreeView()
        {
            this.contextMenuStripItems = new ContextMenuStrip();
            this.toolStripMenuItemNew = new ToolStripMenuItem("New...");
            this.toolStripMenuItemEdit = new ToolStripMenuItem("Edit...");
            this.toolStripMenuItemDelete = new ToolStripMenuItem("Delete");
            this.toolStripMenuItemNew.Click += new EventHandler(this.toolStripMenuItemNew_Click);
            this.toolStripMenuItemEdit.Click += new EventHandler(this.toolStripMenuItemEdit_Click);
            this.toolStripMenuItemDelete.Click += new EventHandler(this.toolStripMenuItemDelete_Click);
            this.contextMenuStripItems.Items.AddRange(new ToolStripItem[] {
                this.toolStripMenuItemNew,
                this.toolStripMenuItemEdit,
                this.toolStripMenuItemDelete});
            this.contextMenuStripItems.Opening += new CancelEventHandler(this.contextMenuStripItems_Opening);
            this.ContextMenuStrip = this.contextMenuStripItems;
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Whether the user may drag the tree's own nodes onto other nodes.
        /// </summary>
        [DefaultValue(false)]
        public bool AllowNodeDrag
        {
            get { return allowNodeDrag; }
            set { allowNodeDrag = value; }
        }

        /// <summary>
        /// The node the last drop landed on.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TreeNode DestinationNode
        {
            get { return destinationNode; }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Builds a hierarchy from a self-referencing table. Under parentNode, or when it is null
        /// under the top-level node whose Tag is parentId (the tree's root, such as "All
        /// Categories" tagged "-1"), or else at the top level, it adds one node for each row whose
        /// parentKeyColumn equals parentId, then the children of each node in turn. Each node gets
        /// Text = childNameColumn, Name = the key as text (for Nodes.Find) and Tag = the key.
        /// Rows with no parent (DBNull) count as children of -1. Siblings are in name order.
        /// </summary>
        /// <param name="clearExistingNodes">True to remove the parent's current child nodes first,
        /// so the fill replaces the tree's previous content.</param>
        public void FillRecursiveTreeView(DataTable table, TreeNode parentNode, int parentId, string parentKeyColumn,
                                          string childKeyColumn, string childNameColumn, bool clearExistingNodes)
        {
            if (table == null)
            {
                throw new ArgumentNullException("table");
            }

            TreeNodeCollection targetNodes;
            if (parentNode != null)
            {
                targetNodes = parentNode.Nodes;
            }
            else
            {
                parentNode = findTopLevelNodeByTag(parentId.ToString());
                targetNodes = (parentNode != null ? parentNode.Nodes : this.Nodes);
            }

            this.BeginUpdate();
            try
            {
                if (clearExistingNodes)
                {
                    targetNodes.Clear();
                }
                addChildNodes(table, targetNodes, parentId, parentKeyColumn, childKeyColumn, childNameColumn,
                    new Dictionary<int, bool>());
                if (parentNode != null)
                {
                    parentNode.Expand();
                }
            }
            finally
            {
                this.EndUpdate();
            }
        }
        #endregion

        #region Fill helpers
        private TreeNode findTopLevelNodeByTag(string tag)
        {
            foreach (TreeNode node in this.Nodes)
            {
                if (node.Tag != null && node.Tag.ToString() == tag)
                {
                    return node;
                }
            }
            return null;
        }

        private static void addChildNodes(DataTable table, TreeNodeCollection nodes, int parentId, string parentKeyColumn,
                                          string childKeyColumn, string childNameColumn, Dictionary<int, bool> added)
        {
            List<DataRow> children = new List<DataRow>();
            foreach (DataRow row in table.Rows)
            {
                if (row.RowState == DataRowState.Deleted)
                {
                    continue;
                }
                object parentValue = row[parentKeyColumn];
                int rowParentId = (parentValue == DBNull.Value ? -1 : Convert.ToInt32(parentValue));
                if (rowParentId == parentId)
                {
                    children.Add(row);
                }
            }
            children.Sort(delegate(DataRow a, DataRow b)
            {
                return String.Compare(Convert.ToString(a[childNameColumn]), Convert.ToString(b[childNameColumn]),
                    StringComparison.CurrentCultureIgnoreCase);
            });

            foreach (DataRow row in children)
            {
                int id = Convert.ToInt32(row[childKeyColumn]);
                // A row that is its own ancestor would loop for ever; each key is added once.
                if (added.ContainsKey(id))
                {
                    continue;
                }
                added.Add(id, true);

                TreeNode node = new TreeNode(Convert.ToString(row[childNameColumn]));
                node.Name = id.ToString();
                node.Tag = id;
                nodes.Add(node);
                addChildNodes(table, node.Nodes, id, parentKeyColumn, childKeyColumn, childNameColumn, added);
            }
        }
        #endregion

        #region Drag and drop
        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            base.OnItemDrag(e);
            TreeNode node = e.Item as TreeNode;
            if (allowNodeDrag && node != null && e.Button == MouseButtons.Left)
            {
                this.DoDragDrop(node, DragDropEffects.Move);
            }
        }

        protected override void OnDragEnter(DragEventArgs e)
        {
            base.OnDragEnter(e);
            e.Effect = dropEffect(e);
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);
            e.Effect = dropEffect(e);
            if (e.Effect != DragDropEffects.None)
            {
                highlightNode(nodeAtScreenPoint(e.X, e.Y));
            }
            else
            {
                highlightNode(null);
            }
        }

        protected override void OnDragLeave(EventArgs e)
        {
            highlightNode(null);
            base.OnDragLeave(e);
        }

        protected override void OnDragDrop(DragEventArgs e)
        {
            highlightNode(null);
            base.OnDragDrop(e);

            TreeNode target = nodeAtScreenPoint(e.X, e.Y);
            if (target == null || dropEffect(e) == DragDropEffects.None)
            {
                return;
            }
            destinationNode = target;

            if (e.Data.GetDataPresent(typeof(TreeNode)))
            {
                TreeNode source = (TreeNode)e.Data.GetData(typeof(TreeNode));
                if (TreeViewNodeDropped != null)
                {
                    TreeViewNodeDropped(this, new TreeNodeDroppedEventArgs(source, target));
                }
                // The node follows its new parent in the tree as well.
                if (source != target && source.TreeView == this)
                {
                    source.Remove();
                    target.Nodes.Add(source);
                    target.Expand();
                    this.SelectedNode = source;
                }
            }
            else if (e.Data.GetDataPresent(typeof(DataGridViewSelectedRowCollection)))
            {
                object rows = e.Data.GetData(typeof(DataGridViewSelectedRowCollection));
                if (DataGridViewSelectedRowCollectionDropped != null)
                {
                    DataGridViewSelectedRowCollectionDropped(rows, EventArgs.Empty);
                }
            }
            else if (e.Data.GetDataPresent(typeof(DataGridViewRow)))
            {
                object row = e.Data.GetData(typeof(DataGridViewRow));
                if (DataGridViewRowDropped != null)
                {
                    DataGridViewRowDropped(row, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Grid rows may be dropped on any node. A node of this tree may be dropped, when node
        /// dragging is on, on any node but itself and its own descendants.
        /// </summary>
        private DragDropEffects dropEffect(DragEventArgs e)
        {
            if (e.Data == null)
            {
                return DragDropEffects.None;
            }
            if (e.Data.GetDataPresent(typeof(TreeNode)))
            {
                TreeNode source = (TreeNode)e.Data.GetData(typeof(TreeNode));
                TreeNode target = nodeAtScreenPoint(e.X, e.Y);
                if (!allowNodeDrag || source == null || source.TreeView != this || target == null ||
                    isSelfOrDescendant(target, source))
                {
                    return DragDropEffects.None;
                }
                return DragDropEffects.Move;
            }
            if (e.Data.GetDataPresent(typeof(DataGridViewSelectedRowCollection)) ||
                e.Data.GetDataPresent(typeof(DataGridViewRow)))
            {
                return ((e.AllowedEffect & DragDropEffects.Move) == DragDropEffects.Move ?
                    DragDropEffects.Move : e.AllowedEffect & DragDropEffects.Copy);
            }
            return DragDropEffects.None;
        }

        private static bool isSelfOrDescendant(TreeNode node, TreeNode ancestor)
        {
            while (node != null)
            {
                if (node == ancestor)
                {
                    return true;
                }
                node = node.Parent;
            }
            return false;
        }

        private TreeNode nodeAtScreenPoint(int x, int y)
        {
            Point clientPoint = this.PointToClient(new Point(x, y));
            return this.GetNodeAt(clientPoint);
        }

        /// <summary>
        /// Marks the node under the pointer during a drag without selecting it, since selecting
        /// would raise AfterSelect.
        /// </summary>
        private void highlightNode(TreeNode node)
        {
            if (node == highlightedNode)
            {
                return;
            }
            if (highlightedNode != null)
            {
                highlightedNode.BackColor = highlightedNodeBackColor;
                highlightedNode.ForeColor = highlightedNodeForeColor;
            }
            highlightedNode = node;
            if (node != null)
            {
                highlightedNodeBackColor = node.BackColor;
                highlightedNodeForeColor = node.ForeColor;
                node.BackColor = SystemColors.Highlight;
                node.ForeColor = SystemColors.HighlightText;
            }
        }
        #endregion

        #region Context menu
        /// <summary>
        /// A right click selects the node under the pointer, so the menu acts on it.
        /// </summary>
        protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Right && e.Node != null)
            {
                this.SelectedNode = e.Node;
            }
            base.OnNodeMouseClick(e);
        }

        private void contextMenuStripItems_Opening(object sender, CancelEventArgs e)
        {
            bool nodeSelected = (this.SelectedNode != null);
            toolStripMenuItemEdit.Enabled = nodeSelected;
            toolStripMenuItemDelete.Enabled = nodeSelected;
        }

        private void toolStripMenuItemNew_Click(object sender, EventArgs e)
        {
            if (NewItemClicked != null)
            {
                NewItemClicked(this, e);
            }
        }

        private void toolStripMenuItemEdit_Click(object sender, EventArgs e)
        {
            if (EditItemClicked != null)
            {
                EditItemClicked(this, e);
            }
        }

        private void toolStripMenuItemDelete_Click(object sender, EventArgs e)
        {
            if (DeleteItemClicked != null)
            {
                DeleteItemClicked(this, e);
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && contextMenuStripItems != null)
            {
                contextMenuStripItems.Dispose();
                contextMenuStripItems = null;
            }
            base.Dispose(disposing);
        }
    }
}
