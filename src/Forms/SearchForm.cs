/*
 * Shows the rows of a DataView either as a list that a search box narrows, or as an expanded tree,
 * and returns the value the user picked. The constructor builds its own view over the same table,
 * keeping the caller's filter and sort and dropping rows with no value. When the dialog is shown,
 * the value in SelectedValue is selected in the active control. On every close, including cancel,
 * FormClosing copies the current selection back into SelectedValue.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TelreRo.Common;
using TelreRo.Common.Forms;

namespace TelreRo.TrainingManager.Forms
{
    /// <summary>
    /// The search dialog of SearchFormPresenter. It shows the items of a pick list, narrowed to
    /// those whose text contains what is typed, or, for a list with a parent column, as a tree.
    /// </summary>
    public class SearchForm : TwoPanelFormBase
    {
        private TextBox textBoxSearch;
        private ListBox listBoxItems;
        private KZTreeView treeViewItems;
        /// <summary>
        /// This is a separate view, so typing in the search box never changes the RowFilter of the
        /// caller's DataView.
        /// </summary>
        private DataView items;
        /// <summary>
        /// Set only in tree mode; it decides whether currentValue and the Shown handler use the
        /// tree or the list box.
        /// </summary>
        private bool hierarchical;
        private object selectedValue;
        /// <summary>
        /// Kept apart so that each search appends its own condition to it instead of replacing it.
        /// </summary>
        private string baseFilter;
        private string displayMember;

        /// <param name="parentMember">The column holding each item's parent (-1 at the top level),
        /// or null for a flat list.</param>
        public SearchForm(string title, DataView list, string displayMember, string valueMember, string parentMember)
        {
            InitializeComponent();
            this.Text = title;
            this.displayMember = displayMember;
            // Rows the list itself hides, and blank rows, are not offered.
            baseFilter = valueMember + " IS NOT NULL" + (String.IsNullOrEmpty(list.RowFilter) ? string.Empty : " AND (" + list.RowFilter + ")");
            // For valueMember "ID" and a caller filter "Active = 1", the view filter is "ID IS NOT
            // NULL AND (Active = 1)".
            items = new DataView(list.Table, baseFilter, list.Sort, DataViewRowState.CurrentRows);
            if (parentMember == null)
            {
                listBoxItems.DisplayMember = displayMember;
                listBoxItems.ValueMember = valueMember;
                listBoxItems.DataSource = items;
            }
            else
            {
                hierarchical = true;
                textBoxSearch.Visible = false;
                listBoxItems.Visible = false;
                treeViewItems.Visible = true;
                treeViewItems.ContextMenuStrip = null;
                // The tree is filled from a table copy of the filtered view, so later filter
                // changes do not reach it. This is why the search box is hidden in tree mode.
                treeViewItems.FillRecursiveTreeView(items.ToTable(), null, -1, parentMember, valueMember, displayMember, true);
                treeViewItems.ExpandAll();
            }
        }

        /// <summary>
        /// The chosen item's value. Set before the dialog opens, that item is shown selected.
        /// </summary>
        public object SelectedValue
        {
            get { return selectedValue; }
            set { selectedValue = value; }
        }

        private object currentValue
        {
            get
            {
                if (hierarchical)
                {
                    // In tree mode the selected node's Tag is returned as the value, and it is
                    // null when no node is selected.
                    return treeViewItems.SelectedNode == null ? null : treeViewItems.SelectedNode.Tag;
                }
                return listBoxItems.SelectedValue;
            }
        }

        private void SearchForm_Shown(object sender, EventArgs e)
        {
            if (selectedValue == null)
            {
                return;
            }
            if (hierarchical)
            {
                // Find compares node names with the value's text at all depths. When nothing
                // matches, no node is selected.
                TreeNode[] found = treeViewItems.Nodes.Find(selectedValue.ToString(), true);
                if (found.Length > 0)
                {
                    treeViewItems.SelectedNode = found[0];
                }
            }
            else
            {
                listBoxItems.SelectedValue = selectedValue;
            }
        }

        private void SearchForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Read while the lists still hold their selection.
            selectedValue = currentValue;
        }

        private void textBoxSearch_TextChanged(object sender, EventArgs e)
        {
            // Typing " ab " with displayMember "Name" gives the base filter followed by " AND Name
            // LIKE '%ab%'", after the trimmed text has passed through
            // Utilities.EscapeSpecialCharactersFilter.
            items.RowFilter = baseFilter + " AND " + displayMember + " LIKE '%" + Utilities.EscapeSpecialCharactersFilter(textBoxSearch.Text.Trim()) + "%'";
        }

        private void item_DoubleClick(object sender, EventArgs e)
        {
            // A double-click with no item selected leaves the dialog open.
            if (currentValue != null)
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.textBoxSearch = new System.Windows.Forms.TextBox();
            this.listBoxItems = new System.Windows.Forms.ListBox();
            this.treeViewItems = new TelreRo.Common.Forms.KZTreeView();
            ((System.ComponentModel.ISupportInitialize)(this.panelMiddle)).BeginInit();
            this.panelMiddle.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMiddle
            // 
            this.panelMiddle.Controls.Add(this.listBoxItems);
            this.panelMiddle.Controls.Add(this.treeViewItems);
            this.panelMiddle.Controls.Add(this.textBoxSearch);
            this.panelMiddle.Padding = new System.Windows.Forms.Padding(8);
            this.panelMiddle.Size = new System.Drawing.Size(320, 330);
            // 
            // panelBottom
            // 
            this.panelBottom.Location = new System.Drawing.Point(0, 330);
            this.panelBottom.Size = new System.Drawing.Size(320, 50);
            // 
            // textBoxSearch
            // 
            this.textBoxSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBoxSearch.Name = "textBoxSearch";
            this.textBoxSearch.TabIndex = 0;
            this.textBoxSearch.TextChanged += new System.EventHandler(this.textBoxSearch_TextChanged);
            // 
            // listBoxItems
            // 
            this.listBoxItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxItems.IntegralHeight = false;
            this.listBoxItems.Name = "listBoxItems";
            this.listBoxItems.TabIndex = 1;
            this.listBoxItems.DoubleClick += new System.EventHandler(this.item_DoubleClick);
            // 
            // treeViewItems
            // 
            this.treeViewItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewItems.HideSelection = false;
            this.treeViewItems.Name = "treeViewItems";
            this.treeViewItems.TabIndex = 2;
            this.treeViewItems.Visible = false;
            this.treeViewItems.DoubleClick += new System.EventHandler(this.item_DoubleClick);
            // 
            // SearchForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 380);
            this.Name = "SearchForm";
            this.Text = "Search";
            this.Shown += new System.EventHandler(this.SearchForm_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SearchForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.panelMiddle)).EndInit();
            this.panelMiddle.ResumeLayout(false);
            this.panelMiddle.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
