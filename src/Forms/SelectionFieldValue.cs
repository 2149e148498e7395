/*
 * A dialog that edits the text of one value in a selection field, laid out like the field-name
 * dialog. The optional current text fills the box, and the trimmed result is read from
 * SelectionFieldValueText. When shown, the box gets focus with its text selected, so the user can
 * overwrite it at once.
 */
using System;
using System.Windows.Forms;
using TelreRo.Common.Forms;

namespace TelreRo.TrainingManager.Forms
{
    /// <summary>
    /// Asks for the text of a value of a selection field (pick list).
    /// </summary>
    public class SelectionFieldValue : TwoPanelFormBase
    {
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelValue;
        private TextBox textBoxValue;

        public SelectionFieldValue()
        {
            InitializeComponent();
        }

        public SelectionFieldValue(string currentText) : this()
        {
            // Runs after InitializeComponent through this(), so textBoxValue is never null here.
            this.textBoxValue.Text = currentText;
        }

        /// <summary>
        /// The text typed, without leading and trailing spaces.
        /// </summary>
        public string SelectionFieldValueText
        {
            // Text that is all blanks trims to an empty string.
            get { return this.textBoxValue.Text.Trim(); }
        }

        private void SelectionFieldValue_Shown(object sender, EventArgs e)
        {
            this.textBoxValue.Focus();
            this.textBoxValue.SelectAll();
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labelValue = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxValue = new System.Windows.Forms.TextBox();
            this.panelMiddle.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMiddle
            // 
            this.panelMiddle.Controls.Add(this.textBoxValue);
            this.panelMiddle.Controls.Add(this.labelValue);
            this.panelMiddle.Size = new System.Drawing.Size(320, 60);
            // 
            // labelValue
            // 
            this.labelValue.Location = new System.Drawing.Point(12, 22);
            this.labelValue.Name = "labelValue";
            this.labelValue.Size = new System.Drawing.Size(40, 16);
            this.labelValue.TabIndex = 1;
            this.labelValue.Values.Text = "Value:";
            // 
            // textBoxValue
            // 
            this.textBoxValue.Location = new System.Drawing.Point(60, 20);
            this.textBoxValue.MaxLength = 50;
            this.textBoxValue.Name = "textBoxValue";
            this.textBoxValue.Size = new System.Drawing.Size(244, 20);
            this.textBoxValue.TabIndex = 0;
            // 
            // SelectionFieldValue
            // 
            this.ClientSize = new System.Drawing.Size(320, 110);
            this.Name = "SelectionFieldValue";
            this.Text = "Selection Field Value";
            this.Shown += new System.EventHandler(this.SelectionFieldValue_Shown);
            this.panelMiddle.ResumeLayout(false);
            this.panelMiddle.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
