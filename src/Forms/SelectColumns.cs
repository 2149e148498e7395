/*
 * Lets the user choose which columns of one stored grid are shown and in what order. The
 * constructor loads that grid's UserGridColumns rows and lists their names sorted by ColumnOrder,
 * each ticked according to its Visible value. Move Up and Move Down shift the selected name one
 * place. OK writes every row's Visible from its tick and its ColumnOrder from its position in the
 * list, counting from 0, and then saves the rows.
 */
using System;
using System.Data;
using System.Windows.Forms;
using MyGeneration.dOOdads;
using TelreRo.Common.Forms;
using TelreRo.TrainingManager.BLL;

namespace TelreRo.TrainingManager.Forms
{
    /// <summary>
    /// Show Columns: ticks the columns of a configurable grid that are shown and sets their order.
    /// </summary>
    public class SelectColumns : TwoPanelFormBase
    {
        private CheckedListBox checkedListBoxColumns;
        private Panel panelMove;
        private Button buttonUp;
        private Button buttonDown;
        private UserGridColumns columns = new UserGridColumns();

        public SelectColumns(string recordType, int gridID)
        {
            InitializeComponent();

            // Only the rows whose UserGrid_ID equals gridID are loaded.
            columns.Where.UserGrid_ID.Value = gridID;
            columns.Where.UserGrid_ID.Operator = WhereParameter.Operand.Equal;
            columns.Query.Load();
            // The sort is set after loading, so DefaultView returns the rows in their stored
            // order.
            columns.Sort = UserGridColumns.ColumnNames.ColumnOrder + " ASC";
            for (int i = 0; i < columns.DefaultView.Count; i++)
            {
                checkedListBoxColumns.Items.Add(columns.DefaultView[i][UserGridColumns.ColumnNames.ColumnName],
                    Convert.ToBoolean(columns.DefaultView[i][UserGridColumns.ColumnNames.Visible]));
            }
            // A grid whose columns are not stored has nothing to choose.
            buttonOk.Enabled = checkedListBoxColumns.Items.Count > 0;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            foreach (DataRow column in columns.DefaultView.Table.Rows)
            {
                // Rows are matched to list items by column name. If two rows share a name, both
                // take the position and tick of the first match.
                int position = checkedListBoxColumns.Items.IndexOf(column[UserGridColumns.ColumnNames.ColumnName]);
                column[UserGridColumns.ColumnNames.Visible] = checkedListBoxColumns.GetItemChecked(position);
                // For example, the third name in the list is stored with ColumnOrder 2.
                column[UserGridColumns.ColumnNames.ColumnOrder] = (short)position;
            }
            columns.Save();
        }

        private void moveSelectedColumn(int step)
        {
            int index = checkedListBoxColumns.SelectedIndex;
            // Moving the first item up (index 0, step -1) or the last item down falls outside the
            // list, so nothing happens.
            if (index < 0 || index + step < 0 || index + step >= checkedListBoxColumns.Items.Count)
            {
                return;
            }
            object column = checkedListBoxColumns.Items[index];
            // The tick is read before the item is removed, because the re-inserted item comes back
            // unticked.
            bool visible = checkedListBoxColumns.GetItemChecked(index);
            checkedListBoxColumns.Items.RemoveAt(index);
            checkedListBoxColumns.Items.Insert(index + step, column);
            checkedListBoxColumns.SetItemChecked(index + step, visible);
            // The moved item stays selected, so repeated clicks keep moving the same column.
            checkedListBoxColumns.SelectedIndex = index + step;
        }

        private void buttonUp_Click(object sender, EventArgs e)
        {
            moveSelectedColumn(-1);
        }

        private void buttonDown_Click(object sender, EventArgs e)
        {
            moveSelectedColumn(1);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.checkedListBoxColumns = new System.Windows.Forms.CheckedListBox();
            this.panelMove = new System.Windows.Forms.Panel();
            this.buttonUp = new System.Windows.Forms.Button();
            this.buttonDown = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.panelMiddle)).BeginInit();
            this.panelMiddle.SuspendLayout();
            this.panelMove.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMiddle
            // 
            this.panelMiddle.Controls.Add(this.checkedListBoxColumns);
            this.panelMiddle.Controls.Add(this.panelMove);
            this.panelMiddle.Padding = new System.Windows.Forms.Padding(8);
            this.panelMiddle.Size = new System.Drawing.Size(340, 300);
            // 
            // panelBottom
            // 
            this.panelBottom.Location = new System.Drawing.Point(0, 300);
            this.panelBottom.Size = new System.Drawing.Size(340, 50);
            // 
            // buttonOk
            // 
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // checkedListBoxColumns
            // 
            this.checkedListBoxColumns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkedListBoxColumns.Name = "checkedListBoxColumns";
            this.checkedListBoxColumns.TabIndex = 0;
            // 
            // panelMove
            // 
            this.panelMove.Controls.Add(this.buttonUp);
            this.panelMove.Controls.Add(this.buttonDown);
            this.panelMove.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelMove.Name = "panelMove";
            this.panelMove.Size = new System.Drawing.Size(88, 284);
            this.panelMove.TabIndex = 1;
            // 
            // buttonUp
            // 
            this.buttonUp.Location = new System.Drawing.Point(8, 0);
            this.buttonUp.Name = "buttonUp";
            this.buttonUp.Size = new System.Drawing.Size(80, 24);
            this.buttonUp.TabIndex = 0;
            this.buttonUp.Text = "Move Up";
            this.buttonUp.Click += new System.EventHandler(this.buttonUp_Click);
            // 
            // buttonDown
            // 
            this.buttonDown.Location = new System.Drawing.Point(8, 30);
            this.buttonDown.Name = "buttonDown";
            this.buttonDown.Size = new System.Drawing.Size(80, 24);
            this.buttonDown.TabIndex = 1;
            this.buttonDown.Text = "Move Down";
            this.buttonDown.Click += new System.EventHandler(this.buttonDown_Click);
            // 
            // SelectColumns
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(340, 350);
            this.Name = "SelectColumns";
            this.Text = "Show Columns";
            ((System.ComponentModel.ISupportInitialize)(this.panelMiddle)).EndInit();
            this.panelMiddle.ResumeLayout(false);
            this.panelMove.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
