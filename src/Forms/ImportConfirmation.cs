/*
 * Shows each of the importer's SourceFileWarnings in a list. It closes with Yes or No as its
 * DialogResult, and AcceptButton and CancelButton map Enter to Yes and Esc to No.
 */
using System;
using ComponentFactory.Krypton.Toolkit;
using TelreRo.TrainingManager.BLL;

namespace TelreRo.TrainingManager.Forms
{
    /// <summary>
    /// Lists the warnings the importer found in the import file and asks whether to import
    /// anyway: Yes goes on, No stops.
    /// </summary>
    public class ImportConfirmation : KryptonForm
    {
        public ImportConfirmation(IBusinessEntityImporter importer)
        {
            InitializeComponent();
            foreach (object warning in importer.SourceFileWarnings)
            {
                // Warnings are added as plain objects, so the list shows the ToString text of
                // each.
                listBoxWarnings.Items.Add(warning);
            }
        }

        #region Designer generated code
        private KryptonLabel kryptonLabelMessage;
        private System.Windows.Forms.ListBox listBoxWarnings;
        private KryptonPanel kryptonPanelButtons;
        private KryptonButton kryptonButtonYes;
        private KryptonButton kryptonButtonNo;

        private void InitializeComponent()
        {
            this.kryptonLabelMessage = new KryptonLabel();
            this.listBoxWarnings = new System.Windows.Forms.ListBox();
            this.kryptonPanelButtons = new KryptonPanel();
            this.kryptonButtonYes = new KryptonButton();
            this.kryptonButtonNo = new KryptonButton();
            this.kryptonPanelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonLabelMessage
            // 
            this.kryptonLabelMessage.AutoSize = false;
            this.kryptonLabelMessage.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonLabelMessage.Name = "kryptonLabelMessage";
            this.kryptonLabelMessage.Size = new System.Drawing.Size(484, 40);
            this.kryptonLabelMessage.TabIndex = 0;
            this.kryptonLabelMessage.Values.Text = "The import file has the warnings listed below.  Records with a warning are skipped.  Do you want to import the other records?";
            // 
            // listBoxWarnings
            // 
            this.listBoxWarnings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxWarnings.HorizontalScrollbar = true;
            this.listBoxWarnings.Name = "listBoxWarnings";
            this.listBoxWarnings.TabIndex = 1;
            // 
            // kryptonPanelButtons
            // 
            this.kryptonPanelButtons.Controls.Add(this.kryptonButtonYes);
            this.kryptonPanelButtons.Controls.Add(this.kryptonButtonNo);
            this.kryptonPanelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.kryptonPanelButtons.Name = "kryptonPanelButtons";
            this.kryptonPanelButtons.Size = new System.Drawing.Size(484, 46);
            this.kryptonPanelButtons.TabIndex = 2;
            // 
            // kryptonButtonYes
            // 
            this.kryptonButtonYes.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.kryptonButtonYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.kryptonButtonYes.Location = new System.Drawing.Point(310, 11);
            this.kryptonButtonYes.Name = "kryptonButtonYes";
            this.kryptonButtonYes.Size = new System.Drawing.Size(78, 25);
            this.kryptonButtonYes.TabIndex = 0;
            this.kryptonButtonYes.Values.Text = "Yes";
            // 
            // kryptonButtonNo
            // 
            this.kryptonButtonNo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.kryptonButtonNo.DialogResult = System.Windows.Forms.DialogResult.No;
            this.kryptonButtonNo.Location = new System.Drawing.Point(396, 11);
            this.kryptonButtonNo.Name = "kryptonButtonNo";
            this.kryptonButtonNo.Size = new System.Drawing.Size(78, 25);
            this.kryptonButtonNo.TabIndex = 1;
            this.kryptonButtonNo.Values.Text = "No";
            // 
            // ImportConfirmation
            // 
            this.AcceptButton = this.kryptonButtonYes;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.kryptonButtonNo;
            this.ClientSize = new System.Drawing.Size(484, 300);
            this.Controls.Add(this.listBoxWarnings);
            this.Controls.Add(this.kryptonPanelButtons);
            this.Controls.Add(this.kryptonLabelMessage);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportConfirmation";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Confirm Import";
            this.kryptonPanelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
