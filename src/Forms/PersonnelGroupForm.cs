/*
 * Dialog for entering a personnel group's name and choosing its parent group from every group in
 * the database. The constructor binds the parent list once, and the Shown handler puts focus on
 * the name box. The caller reads or presets both values through PersonnelGroupText and
 * ParentPersonnelGroupID around showing the dialog. The OK and Cancel buttons come from
 * TwoPanelFormBase.
 */
#region

using System;
using TelreRo.Common.Forms;
using TelreRo.TrainingManager.BLL;

#endregion

namespace TelreRo.TrainingManager.Forms {
    /// <summary>
    ///   Personnel Group Properties dialog.
    /// </summary>
    public class PersonnelGroupForm : TwoPanelFormBase {
        private System.ComponentModel.IContainer components;
        private ComponentFactory.Krypton.Toolkit.KryptonManager kryptonManager;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel;
        private System.Windows.Forms.TextBox textBoxPersonnelGroup;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelPersonnelGroup;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label1;
        private System.Windows.Forms.ComboBox comboBoxParentGroup;


        /// <summary>
        ///   Initializes a new instance of the <see cref="PersonnelGroupForm" /> class.
        /// </summary>
        public PersonnelGroupForm() {
            // The parent list is bound here, so ParentPersonnelGroupID can be preset as soon as
            // the form is constructed, before it is shown.
            InitializeComponent();

            // Load values into lists
            bindParentGroups();
        }


        /// <summary>
        ///   Focus the group name box right away.
        /// </summary>
        /// <param name="sender"> The sender. </param>
        /// <param name="e"> The <see cref="EventArgs" /> instance containing the event data. </param>
        private void PersonnelGroupForm_Shown(object sender, EventArgs e) {
            textBoxPersonnelGroup.Focus();
            // Selecting the whole text means a preset name is replaced, not appended to, when the
            // user starts typing.
            textBoxPersonnelGroup.SelectAll();
        }


        public string PersonnelGroupText {
            get { return textBoxPersonnelGroup.Text; }
            set { textBoxPersonnelGroup.Text = value; }
        }


        /// <summary>
        ///   Get or Set the ParentPersonnelGroupID.
        /// </summary>
        public int ParentPersonnelGroupID {
            // SelectedValue is the PersonnelGroupID of the chosen row; with nothing selected it is
            // null and Convert.ToInt32 yields 0.
            get { return Convert.ToInt32(comboBoxParentGroup.SelectedValue); }
            set { comboBoxParentGroup.SelectedValue = value; }
        }


        /// <summary>
        ///   Binds the parent group combo box
        /// </summary>
        private void bindParentGroups() {
            PersonnelGroups pgs = new PersonnelGroups();
            pgs.LoadAll();
            // Sorting the DefaultView by name orders the drop-down alphabetically, since that view
            // is what the combo box is bound to.
            pgs.Sort = PersonnelGroups.ColumnNames.PersonnelGroupName + " ASC"; ;
            comboBoxParentGroup.DisplayMember = PersonnelGroups.ColumnNames.PersonnelGroupName;
            comboBoxParentGroup.ValueMember = PersonnelGroups.ColumnNames.PersonnelGroupID;
            // Display and value columns are set before DataSource so the binding picks them up
            // when the list is filled.
            comboBoxParentGroup.DataSource = pgs.DefaultView;
        }


        #region Windows Form Designer generated code

        /// <summary>
        ///   Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        /// <summary>
        ///   Required method for Designer support - do not modify
        ///   the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.kryptonManager = new ComponentFactory.Krypton.Toolkit.KryptonManager(this.components);
            this.kryptonPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.textBoxPersonnelGroup = new System.Windows.Forms.TextBox();
            this.labelPersonnelGroup = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.comboBoxParentGroup = new System.Windows.Forms.ComboBox();
            this.label1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            ((System.ComponentModel.ISupportInitialize)(this.panelMiddle)).BeginInit();
            this.panelMiddle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonOk
            // 
            this.buttonOk.Values.Text = "OK";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Values.Text = "Cancel";
            // 
            // panelMiddle
            // 
            this.panelMiddle.Controls.Add(this.comboBoxParentGroup);
            this.panelMiddle.Controls.Add(this.textBoxPersonnelGroup);
            this.panelMiddle.Controls.Add(this.label1);
            this.panelMiddle.Controls.Add(this.labelPersonnelGroup);
            this.panelMiddle.Size = new System.Drawing.Size(320, 111);
            // 
            // panelBottom
            // 
            this.panelBottom.Location = new System.Drawing.Point(0, 111);
            this.panelBottom.Size = new System.Drawing.Size(320, 50);
            // 
            // kryptonPanel
            // 
            this.kryptonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel.Location = new System.Drawing.Point(0, 0);
            this.kryptonPanel.Name = "kryptonPanel";
            this.kryptonPanel.Size = new System.Drawing.Size(320, 111);
            this.kryptonPanel.TabIndex = 0;
            // 
            // textBoxPersonnelGroup
            // 
            this.textBoxPersonnelGroup.AcceptsReturn = true;
            this.textBoxPersonnelGroup.Location = new System.Drawing.Point(107, 58);
            this.textBoxPersonnelGroup.MaxLength = 50;
            this.textBoxPersonnelGroup.Name = "textBoxPersonnelGroup";
            this.textBoxPersonnelGroup.Size = new System.Drawing.Size(197, 20);
            this.textBoxPersonnelGroup.TabIndex = 0;
            // 
            // labelPersonnelGroup
            // 
            this.labelPersonnelGroup.Location = new System.Drawing.Point(7, 60);
            this.labelPersonnelGroup.Name = "labelPersonnelGroup";
            this.labelPersonnelGroup.Size = new System.Drawing.Size(99, 16);
            this.labelPersonnelGroup.TabIndex = 4;
            this.labelPersonnelGroup.Values.Text = "Personnel Group:";
            // 
            // comboBoxParentGroup
            // 
            this.comboBoxParentGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxParentGroup.FormattingEnabled = true;
            this.comboBoxParentGroup.Location = new System.Drawing.Point(107, 31);
            this.comboBoxParentGroup.Name = "comboBoxParentGroup";
            this.comboBoxParentGroup.Size = new System.Drawing.Size(197, 21);
            this.comboBoxParentGroup.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(25, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 16);
            this.label1.TabIndex = 6;
            this.label1.Values.Text = "Parent Group:";
            // 
            // PersonnelGroupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 161);
            this.Controls.Add(this.kryptonPanel);
            this.Name = "PersonnelGroupForm";
            this.Text = "Personnel Groups";
            this.Shown += new System.EventHandler(this.PersonnelGroupForm_Shown);
            this.Controls.SetChildIndex(this.panelBottom, 0);
            this.Controls.SetChildIndex(this.kryptonPanel, 0);
            this.Controls.SetChildIndex(this.panelMiddle, 0);
            ((System.ComponentModel.ISupportInitialize)(this.panelMiddle)).EndInit();
            this.panelMiddle.ResumeLayout(false);
            this.panelMiddle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
