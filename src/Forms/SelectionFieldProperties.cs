/*
 * A small dialog on the shared two-panel base that edits the name of one selection field. A caller
 * can pass the current name to fill the box, then read the trimmed result from SelectionFieldText
 * after the dialog closes. When the dialog is shown, the box takes focus with all of its text
 * selected, so typing replaces it.
 */
using System;
using System.Windows.Forms;
using TelreRo.Common.Forms;

namespace TelreRo.TrainingManager.Forms
{
    /// <summary>
    /// Asks for the name of a selection field (pick list).
    /// </summary>
    public class SelectionFieldProperties : TwoPanelFormBase
    {
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelName;
        private TextBox textBoxName;

        public SelectionFieldProperties()
        {
            InitializeComponent();
        }

        public SelectionFieldProperties(string currentName) : this()
        {
            // The call to this() runs first, so the text box already exists when its text is set.
            this.textBoxName.Text = currentName;
        }

        /// <summary>
        /// The name typed, without leading and trailing spaces.
        /// </summary>
        public string SelectionFieldText
        {
            // A name made only of spaces comes back as an empty string, and typing is capped at 50
            // characters.
            get { return this.textBoxName.Text.Trim(); }
        }

        private void SelectionFieldProperties_Shown(object sender, EventArgs e)
        {
            this.textBoxName.Focus();
            this.textBoxName.SelectAll();
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labelName = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.panelMiddle.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMiddle
            // 
            this.panelMiddle.Controls.Add(this.textBoxName);
            this.panelMiddle.Controls.Add(this.labelName);
            this.panelMiddle.Size = new System.Drawing.Size(320, 60);
            // 
            // labelName
            // 
            this.labelName.Location = new System.Drawing.Point(12, 22);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(40, 16);
            this.labelName.TabIndex = 1;
            this.labelName.Values.Text = "Name:";
            // 
            // textBoxName
            // 
            this.textBoxName.Location = new System.Drawing.Point(60, 20);
            this.textBoxName.MaxLength = 50;
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(244, 20);
            this.textBoxName.TabIndex = 0;
            // 
            // SelectionFieldProperties
            // 
            this.ClientSize = new System.Drawing.Size(320, 110);
            this.Name = "SelectionFieldProperties";
            this.Text = "Selection Field Properties";
            this.Shown += new System.EventHandler(this.SelectionFieldProperties_Shown);
            this.panelMiddle.ResumeLayout(false);
            this.panelMiddle.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
