/*
 * A read-only dialog that shows the whole system log file. On load it reads the file named by
 * SystemLog.LogFilePath into a monospace text box and scrolls to its end, or shows a short message
 * when the file does not exist. The path is shown in a bottom panel, and the Close button serves
 * as both accept and cancel button, so Enter or Escape closes the dialog.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using TelreRo.Common.BLL;

namespace TelreRo.Common.Forms
{
    /// <summary>
    /// Shows the system log (BLL.SystemLog) read-only, newest entries at the end.
    /// </summary>
    public class SystemLogViewer : KryptonForm
    {
        private TextBox textBoxLog;
        private KryptonPanel panelBottom;
        private KryptonButton buttonClose;
        private Label labelLogFile;

        #region Constructors
        public SystemLogViewer()
        {
            initializeComponent();
        }
        #endregion

        #region Layout
        private void initializeComponent()
        {
            this.textBoxLog = new TextBox();
            this.panelBottom = new KryptonPanel();
            this.labelLogFile = new Label();
            this.buttonClose = new KryptonButton();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxLog
            // 
            this.textBoxLog.BackColor = SystemColors.Window;
            this.textBoxLog.Dock = DockStyle.Fill;
            // A monospace font keeps the columns of the log lines aligned.
            this.textBoxLog.Font = new Font(FontFamily.GenericMonospace, 9F);
            this.textBoxLog.Multiline = true;
            this.textBoxLog.Name = "textBoxLog";
            this.textBoxLog.ReadOnly = true;
            this.textBoxLog.ScrollBars = ScrollBars.Both;
            this.textBoxLog.TabIndex = 1;
            // With word wrap off and both scroll bars, long log lines stay on one row and scroll
            // sideways.
            this.textBoxLog.WordWrap = false;
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.labelLogFile);
            this.panelBottom.Controls.Add(this.buttonClose);
            this.panelBottom.Dock = DockStyle.Bottom;
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new Size(640, 44);
            this.panelBottom.TabIndex = 0;
            // 
            // labelLogFile
            // 
            this.labelLogFile.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
            this.labelLogFile.AutoEllipsis = true;
            this.labelLogFile.BackColor = Color.Transparent;
            this.labelLogFile.Location = new Point(12, 15);
            this.labelLogFile.Name = "labelLogFile";
            this.labelLogFile.Size = new Size(520, 16);
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = AnchorStyles.Right | AnchorStyles.Top;
            // Clicking the button sets the dialog's result to Cancel, which closes a modal dialog.
            this.buttonClose.DialogResult = DialogResult.Cancel;
            this.buttonClose.Location = new Point(550, 10);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new Size(78, 25);
            this.buttonClose.TabIndex = 0;
            this.buttonClose.Values.Text = "Close";
            // 
            // SystemLogViewer
            // 
            this.AcceptButton = this.buttonClose;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new Size(640, 400);
            // The text box is added before the bottom panel. Docking handles the last-added
            // control first, so the panel takes the bottom strip and the text box fills what
            // remains.
            this.Controls.Add(this.textBoxLog);
            this.Controls.Add(this.panelBottom);
            this.MinimizeBox = false;
            this.Name = "SystemLogViewer";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "System Log";
            this.panelBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Reads the log when the viewer opens.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            string path = SystemLog.LogFilePath;
            labelLogFile.Text = path;
            // ReadAllText reads the whole file at once; an error while reading is not caught here
            // and leaves OnLoad.
            if (File.Exists(path))
            {
                textBoxLog.Text = File.ReadAllText(path);
                // Putting the caret after the last character and scrolling to it brings the newest
                // entries into view.
                textBoxLog.SelectionStart = textBoxLog.TextLength;
                textBoxLog.ScrollToCaret();
            }
            else
            {
                textBoxLog.Text = "The system log has no entries yet.";
            }
            // The base call comes last, so Load handlers already see the filled text box.
            base.OnLoad(e);
        }
    }
}
