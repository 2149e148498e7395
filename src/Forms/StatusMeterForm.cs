/*
 * A progress window with no control box that shows a header message above a progress bar. The
 * caller passes a maximum, calls Increment as work advances, and can reset the maximum or change
 * the header at any time. Each change calls Refresh, so it is painted at once instead of waiting
 * for the message loop.
 */
using System.Drawing;
using System.Windows.Forms;

namespace TelreRo.TrainingManager.Forms
{
    /// <summary>
    /// A small progress window, shown without a modal loop while a long load or calculation runs:
    /// a message above a progress bar.
    /// </summary>
    public class StatusMeterForm : Form
    {
        private Label labelHeader;
        private ProgressBar progressBar;

        public StatusMeterForm(int maximum, string headerText)
        {
            InitializeComponent();
            HeaderText = headerText;
            Maximum = maximum;
        }

        public string HeaderText
        {
            set
            {
                labelHeader.Text = value;
                labelHeader.Refresh();
            }
        }

        public int Maximum
        {
            set
            {
                // Value is set to 0 before the new Maximum, so each new maximum starts the bar
                // empty.
                progressBar.Value = 0;
                progressBar.Maximum = value;
            }
        }

        public void Increment(int step)
        {
            // A step that would go past Maximum is dropped whole, not clipped. For example, with
            // Maximum 10 and Value 8, Increment(3) leaves the bar at 8.
            if (progressBar.Value + step <= progressBar.Maximum)
            {
                progressBar.Increment(step);
                progressBar.Refresh();
            }
        }

        private void InitializeComponent()
        {
            this.labelHeader = new Label();
            this.progressBar = new ProgressBar();
            this.SuspendLayout();
            // 
            // labelHeader
            // 
            this.labelHeader.Location = new Point(12, 12);
            this.labelHeader.Name = "labelHeader";
            this.labelHeader.Size = new Size(360, 36);
            // 
            // progressBar
            // 
            this.progressBar.Location = new Point(12, 54);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new Size(360, 20);
            // 
            // StatusMeterForm
            // 
            this.ClientSize = new Size(384, 90);
            this.Controls.Add(this.labelHeader);
            this.Controls.Add(this.progressBar);
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "StatusMeterForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Training Manager";
            this.ResumeLayout(false);
        }
    }
}
