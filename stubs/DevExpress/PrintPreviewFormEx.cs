// Stand-in for DevExpress XtraPrinting (DevExpress.XtraPrinting.Preview.PrintPreviewFormEx),
// written for this project from its callers: a plain preview window. It shows the report's
// picture (such as a logo) and text lines (such as its filter) above a read-only grid of the
// report's rows; it draws no paper page and does not print.
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraPrinting.Preview
{
    public class PrintPreviewFormEx : Form
    {
        private readonly Label labelLines;
        private readonly PictureBox pictureBox;
        private readonly DataGridView gridRows;
        private bool saveState;

        public PrintPreviewFormEx()
        {
            gridRows = new DataGridView();
            gridRows.Dock = DockStyle.Fill;
            gridRows.ReadOnly = true;
            gridRows.AllowUserToAddRows = false;
            gridRows.AllowUserToDeleteRows = false;
            gridRows.AllowUserToResizeRows = false;
            gridRows.RowHeadersVisible = false;
            gridRows.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gridRows.BackgroundColor = SystemColors.Window;

            labelLines = new Label();
            labelLines.Dock = DockStyle.Top;
            labelLines.AutoSize = false;
            labelLines.Padding = new Padding(6, 4, 6, 4);
            labelLines.Visible = false;

            pictureBox = new PictureBox();
            pictureBox.Dock = DockStyle.Top;
            pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox.Visible = false;

            // The grid is added first so that the docked-top label keeps its strip above it, and
            // the picture its strip above the label.
            Controls.Add(gridRows);
            Controls.Add(labelLines);
            Controls.Add(pictureBox);
            Text = "Print Preview";
            ClientSize = new Size(800, 560);
            StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>
        /// Whether the window should remember its layout. Kept only: this window has no layout
        /// to remember.
        /// </summary>
        public bool SaveState
        {
            get { return saveState; }
            set { saveState = value; }
        }

        /// <summary>
        /// Shows the picture (none when null), then lines, one under the other, above the rows of
        /// dataSource: a DataView, a DataTable (dataMember is then its own name), or anything a
        /// DataGridView binds to through DataSource and DataMember.
        /// </summary>
        internal void ShowReport(string[] lines, Image picture, object dataSource, string dataMember)
        {
            pictureBox.Image = picture;
            pictureBox.Visible = picture != null;
            if (picture != null)
            {
                pictureBox.Height = Math.Min(picture.Height, 100);
            }
            labelLines.Text = string.Join(Environment.NewLine, lines);
            labelLines.Visible = lines.Length > 0;
            FitLines();

            DataView view = dataSource as DataView;
            DataTable table = dataSource as DataTable;
            if (view == null && table != null)
            {
                view = table.DefaultView;
            }
            if (view != null)
            {
                gridRows.DataMember = string.Empty;
                gridRows.DataSource = view;
            }
            else
            {
                gridRows.DataSource = dataSource;
                gridRows.DataMember = dataMember ?? string.Empty;
            }
        }

        /// <summary>
        /// Fits the columns to their contents once the window is up and the rows are in.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            gridRows.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
        }

        protected override void OnClientSizeChanged(EventArgs e)
        {
            base.OnClientSizeChanged(e);
            if (labelLines != null)
            {
                FitLines();
            }
        }

        /// <summary>
        /// Makes the text strip as high as its lines need at the window's width, long lines
        /// wrapped.
        /// </summary>
        private void FitLines()
        {
            int width = Math.Max(1, ClientSize.Width - labelLines.Padding.Horizontal);
            Size size = TextRenderer.MeasureText(labelLines.Text, labelLines.Font, new Size(width, int.MaxValue),
                TextFormatFlags.WordBreak);
            labelLines.Height = size.Height + labelLines.Padding.Vertical;
        }
    }
}
