using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using TelreRo.TrainingManager.BLL;

namespace TelreRo.TrainingManager.Forms
{
    /// <summary>
    /// A drop-down list of status values that draws a coloured square before each value: green for
    /// completed and exempt, yellow for enrolled, pending and wait-listed, red for failed, cancelled
    /// and no show, and for an inactive course.
    /// </summary>
    public class KZStatusComboBox : KryptonComboBox
    {
        private string pickListValueFieldName;
        private Hashtable colors = new Hashtable();

        public KZStatusComboBox()
        {
            this.DrawMode = DrawMode.OwnerDrawFixed;
        }

        /// <summary>
        /// The selected status id; -1 when nothing is selected.
        /// </summary>
        public new int SelectedValue
        {
            get
            {
                object value = base.SelectedValue;
                return value == null || value == DBNull.Value ? -1 : Convert.ToInt32(value);
            }
            set { base.SelectedValue = value; }
        }

        /// <summary>
        /// The column of the bound rows that holds the status id.
        /// </summary>
        public string PickListValueFieldName
        {
            get { return pickListValueFieldName; }
            set { pickListValueFieldName = value; }
        }

        /// <summary>
        /// Builds the colour of each bound row from its status id; run after DataSource is set.
        /// </summary>
        public void LoadColors()
        {
            colors.Clear();
            string fieldName = String.IsNullOrEmpty(pickListValueFieldName) ? this.ValueMember : pickListValueFieldName;
            foreach (object item in this.Items)
            {
                DataRowView row = item as DataRowView;
                if (row != null && row[fieldName] != DBNull.Value)
                {
                    int statusID = Convert.ToInt32(row[fieldName]);
                    colors[statusID] = statusColor(statusID);
                }
            }
            this.Invalidate();
        }

        private static Color statusColor(int statusID)
        {
            if (statusID == (int)TrainingStatus.Complete || statusID == PickListValues.TrainingStatusExempt)
            {
                return Color.Green;
            }
            if (statusID == (int)TrainingStatus.Enrolled || statusID == PickListValues.TrainingStatusPending
                || statusID == PickListValues.TrainingStatusWaitListed)
            {
                return Color.Gold;
            }
            if (statusID == (int)Courses.Status.Deactivated || statusID == (int)TrainingStatus.Cancelled
                || statusID == (int)TrainingStatus.Failed || statusID == (int)TrainingStatus.NoShow)
            {
                return Color.Red;
            }
            return Color.Green;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                DataRowView row = this.Items[e.Index] as DataRowView;
                object key = row == null || colors.Count == 0 ? null : row[String.IsNullOrEmpty(pickListValueFieldName) ? this.ValueMember : pickListValueFieldName];
                int left = e.Bounds.Left + 2;
                if (key != null && key != DBNull.Value && colors.ContainsKey(Convert.ToInt32(key)))
                {
                    using (SolidBrush brush = new SolidBrush((Color)colors[Convert.ToInt32(key)]))
                    {
                        e.Graphics.FillRectangle(brush, left, e.Bounds.Top + (e.Bounds.Height - 10) / 2, 10, 10);
                    }
                    left += 14;
                }
                using (SolidBrush textBrush = new SolidBrush(e.ForeColor))
                {
                    e.Graphics.DrawString(this.GetItemText(this.Items[e.Index]), e.Font, textBrush, left, e.Bounds.Top + 1);
                }
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }
}
