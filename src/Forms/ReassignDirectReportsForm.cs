/*
 * Dialog that picks a supervisor whose direct reports are to be moved, and the supervisor (or no
 * supervisor) they move to; it only gathers and confirms the choice, leaving the update to the
 * caller. The caller must call BindSelectionFields after construction, then may preset
 * SelectedSupervisorFrom and lock it with FromSupervisorEnabled. Each change of the From selection
 * runs updateLabelMessage, which queries the chosen person and their direct reports, stores the
 * count in StaffCount and enables Reassign only when it is above zero. Reassign asks for
 * confirmation and closes with OK or Cancel, setting Cancelled on a refusal.
 */
#region

using System;
using TelreRo.Common;
using TelreRo.Common.Forms;
using TelreRo.TrainingManager.BLL;
using DAL = TelreRo.TrainingManager.DAL;
using System.Windows.Forms;
using System.Data;

#endregion

namespace TelreRo.TrainingManager.Forms {
    public class ReassignDirectReportsForm : ThreePanelFormBase {
        /// <summary>
        /// Number of personnel whose SUPERVISOR_ID matches the From selection, refreshed by
        /// updateLabelMessage.
        /// </summary>
        private int staffCount;
        /// <summary>
        /// Reset to false each time the form is shown; set true only when the user answers No to
        /// the Reassign confirmation.
        /// </summary>
        private bool cancelled;
        private System.ComponentModel.IContainer components;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox kryptonComboBoxToSupervisor;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox kryptonComboBoxFromSupervisor;
        private System.Windows.Forms.Label labelInstructions;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonHelp;


        public ReassignDirectReportsForm() {
            InitializeComponent();
            this.Shown += new EventHandler(ReassignDirectReportsForm_Shown);
        }


        /// <summary>
        ///   Indicate whether the dialog was cancelled.
        /// </summary>
        public bool Cancelled {
            get { return cancelled; }
            set { cancelled = value; }
        }

        public int StaffCount {
            get { return staffCount; }
            set { staffCount = value; }
        }

        public int SelectedSupervisorFrom {
            get { return Convert.ToInt32(kryptonComboBoxFromSupervisor.SelectedValue); }
            set { kryptonComboBoxFromSupervisor.SelectedValue = value; }
        }

        public int SelectedSupervisorTo {
            get {
                // The *No Supervisor* row added by bindSupervisorComboBox leaves PERSONNELID
                // unset, so its value is DBNull and is reported as -1.
                if (kryptonComboBoxToSupervisor.SelectedValue == DBNull.Value) {
                    return -1;// This is the no supervisor id
                } else {
                    return Convert.ToInt32(kryptonComboBoxToSupervisor.SelectedValue);
                }
            }
        }

        public bool FromSupervisorEnabled {
            get { return kryptonComboBoxFromSupervisor.Enabled; }
            set { kryptonComboBoxFromSupervisor.Enabled = value; }
        }


        /// <summary>
        ///   Populates the selection form with the list of supervisors.
        /// </summary>
        public void BindSelectionFields() {
            bindSupervisorComboBox(kryptonComboBoxFromSupervisor, false);
            bindSupervisorComboBox(kryptonComboBoxToSupervisor, true);

            // FindStringExact returns -1 if the text is missing, which leaves the To list with no
            // selection.
            kryptonComboBoxToSupervisor.SelectedIndex = kryptonComboBoxToSupervisor.FindStringExact("*No Supervisor*");
        }


        /// <summary>
        /// Populate each combo with the Supervisors from the Personnel.
        /// </summary>
        /// <param name="SelectionList"></param>
        /// <param name="IncludeEmptyRow"></param>
        private static void bindSupervisorComboBox(ComponentFactory.Krypton.Toolkit.KryptonComboBox SelectionList, bool IncludeEmptyRow) {
            // Populate with a list of supervisors
            PersonnelDataView p = new PersonnelDataView();
            // Only the id, display name and supervisor id columns are fetched, for personnel whose
            // status equals Personnel.Status.Supervisor.
            p.Query.AddResultColumn(DAL._PERSONNELVIEW.ColumnNames.PERSONNELID);
            p.Query.AddResultColumn(DAL._PERSONNELVIEW.ColumnNames.DISPLAYNAME);
            p.Query.AddResultColumn(DAL._PERSONNELVIEW.ColumnNames.SUPERVISOR_ID);
            // Only load the supervisor records
            p.Where.PERSONNELSTATUSID.Value = Personnel.Status.Supervisor;
            p.Where.PERSONNELSTATUSID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
            p.Query.Load();
            p.Sort = TelreRo.TrainingManager.DAL._PERSONNELVIEW.ColumnNames.DISPLAYNAME + " ASC"; ;
            if (IncludeEmptyRow) {// Add a row for no rep selected
                // The row is added to the loaded table after the query and is not saved; it gets a
                // DISPLAYNAME and a SUPERVISOR_ID of -99 but no PERSONNELID, the column used as
                // the value member.
                DataRow emptyRow = p.DefaultView.Table.NewRow();
                emptyRow[TelreRo.TrainingManager.DAL._PERSONNELVIEW.ColumnNames.SUPERVISOR_ID] = -99;
                emptyRow[TelreRo.TrainingManager.DAL._PERSONNELVIEW.ColumnNames.DISPLAYNAME] = "*No Supervisor*";
                p.DefaultView.Table.Rows.Add(emptyRow);
            }
            SelectionList.DisplayMember = TelreRo.TrainingManager.DAL._PERSONNELVIEW.ColumnNames.DISPLAYNAME;
            SelectionList.ValueMember = TelreRo.TrainingManager.DAL._PERSONNELVIEW.ColumnNames.PERSONNELID;
            SelectionList.DataSource = p.DefaultView;
        }


        private void updateLabelMessage() {
            // First get the name of this supervisor
            Personnel pf = new Personnel();
            // Looks up the From supervisor by id; when none is found, for example an id of 0 from
            // an empty selection, the label is cleared and StaffCount and the Reassign button keep
            // their previous state.
            pf.Where.PersonnelID.Value = SelectedSupervisorFrom;
            pf.Where.PersonnelID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
            pf.Query.Load();
            if (pf.RowCount > 0) {
                // Now get a count of their direct reports.
                Personnel p = new Personnel();
                // Direct reports are the personnel whose SUPERVISOR_ID equals the From id, so
                // RowCount is the count shown in the label.
                p.Where.SUPERVISOR_ID.Value = SelectedSupervisorFrom;
                p.Where.SUPERVISOR_ID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
                p.Query.Load();
                StaffCount = p.RowCount;

                // Reassign is disabled when the count is 0, since there is nothing to move; for
                // example, 3 reports gives a label reading "currently has 3 direct reports" and an
                // enabled button.
                if (StaffCount > 0) {
                    buttonOk.Enabled = true;
                    labelInstructions.Text = pf.FirstName + " " + pf.LastName + " currently has " + StaffCount.ToString() + " direct reports. You may use this form to Reassign these direct reports or Cancel this operation.";
                } else {
                    buttonOk.Enabled = false;
                    labelInstructions.Text = pf.FirstName + " " + pf.LastName + " currently has 0 direct reports.";
                }
            } else {
                labelInstructions.Text = String.Empty;
            }
        }

        private void ReassignDirectReportsForm_Shown(object sender, EventArgs e) {
            Cancelled = false;
        }

        private void kryptonComboBoxFromSupervisor_SelectedIndexChanged(object sender, EventArgs e) {
            updateLabelMessage();
        }

        private void buttonOk_Click(object sender, EventArgs e) {
            string sCaption = "Reassign Direct Reports";
            // Yes closes with OK for the caller to act on; No closes with Cancel and marks
            // Cancelled, so the caller can tell this refusal apart from other ways of closing.
            DialogResult answer = MessageBoxYesNoQuestion.Show("You are about to reassign the direct reports. This will update the Supervisor field for each of the direct reports. Do you want to continue?", sCaption);
            if (answer == System.Windows.Forms.DialogResult.Yes) {
                DialogResult = DialogResult.OK;
            } else {
                Cancelled = true;
                DialogResult = DialogResult.Cancel;
            }
        }

        private void kryptonButtonHelp_Click(object sender, EventArgs e) {
            // The help file is looked up beside the executable, opening the topic for this dialog.
            Utilities.OpenHelp(Application.StartupPath + @"\TrainingManagerUserGuide.chm", @"Reassign_Direct_Reports.htm");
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
            this.kryptonComboBoxFromSupervisor = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonComboBoxToSupervisor = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.labelInstructions = new System.Windows.Forms.Label();
            this.kryptonButtonHelp = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.panelMiddle)).BeginInit();
            this.panelMiddle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelBottomLeft)).BeginInit();
            this.panelBottomLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxFromSupervisor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxToSupervisor)).BeginInit();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Size = new System.Drawing.Size(401, 50);
            this.labelTitle.Values.Text = "This is a long text title in the example.  This is a long text title in the examp" +
    "le.  ";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Values.Text = "Cancel";
            // 
            // buttonOk
            // 
            this.buttonOk.Values.Text = "Reassign";
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // kryptonHeader1
            // 
            this.kryptonHeader1.HeaderStyle = ComponentFactory.Krypton.Toolkit.HeaderStyle.Primary;
            this.kryptonHeader1.Size = new System.Drawing.Size(401, 50);
            this.kryptonHeader1.Values.Description = " ";
            this.kryptonHeader1.Values.Heading = "Reassign Direct Reports";
            this.kryptonHeader1.Values.Image = global::TelreRo.TrainingManager.Properties.Resources.rebuild32;
            // 
            // panelMiddle
            // 
            this.panelMiddle.Controls.Add(this.labelInstructions);
            this.panelMiddle.Controls.Add(this.kryptonLabel2);
            this.panelMiddle.Controls.Add(this.kryptonComboBoxToSupervisor);
            this.panelMiddle.Controls.Add(this.kryptonLabel1);
            this.panelMiddle.Controls.Add(this.kryptonComboBoxFromSupervisor);
            this.panelMiddle.Size = new System.Drawing.Size(401, 163);
            // 
            // panelBottomLeft
            // 
            this.panelBottomLeft.Controls.Add(this.kryptonButtonHelp);
            this.panelBottomLeft.Size = new System.Drawing.Size(223, 48);
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(223, 2);
            // 
            // kryptonComboBoxFromSupervisor
            // 
            this.kryptonComboBoxFromSupervisor.DropDownWidth = 191;
            this.kryptonComboBoxFromSupervisor.Location = new System.Drawing.Point(114, 79);
            this.kryptonComboBoxFromSupervisor.Name = "kryptonComboBoxFromSupervisor";
            this.kryptonComboBoxFromSupervisor.Size = new System.Drawing.Size(191, 20);
            this.kryptonComboBoxFromSupervisor.TabIndex = 0;
            this.kryptonComboBoxFromSupervisor.SelectedIndexChanged += new System.EventHandler(this.kryptonComboBoxFromSupervisor_SelectedIndexChanged);
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Location = new System.Drawing.Point(68, 80);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(40, 16);
            this.kryptonLabel1.TabIndex = 1;
            this.kryptonLabel1.Values.Text = "From:";
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.Location = new System.Drawing.Point(68, 107);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new System.Drawing.Size(27, 16);
            this.kryptonLabel2.TabIndex = 3;
            this.kryptonLabel2.Values.Text = "To:";
            // 
            // kryptonComboBoxToSupervisor
            // 
            this.kryptonComboBoxToSupervisor.DropDownWidth = 121;
            this.kryptonComboBoxToSupervisor.Location = new System.Drawing.Point(114, 105);
            this.kryptonComboBoxToSupervisor.Name = "kryptonComboBoxToSupervisor";
            this.kryptonComboBoxToSupervisor.Size = new System.Drawing.Size(191, 20);
            this.kryptonComboBoxToSupervisor.TabIndex = 2;
            // 
            // labelInstructions
            // 
            this.labelInstructions.BackColor = System.Drawing.Color.Transparent;
            this.labelInstructions.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelInstructions.Location = new System.Drawing.Point(0, 0);
            this.labelInstructions.Name = "labelInstructions";
            this.labelInstructions.Padding = new System.Windows.Forms.Padding(10);
            this.labelInstructions.Size = new System.Drawing.Size(401, 66);
            this.labelInstructions.TabIndex = 4;
            this.labelInstructions.Text = "FirstName LastName has X direct reports. You may reassign these direct reports to" +
    " another supervisor, or reassign them to \"No Supervisor\", or Cancel this operatio" +
    "n.";
            // 
            // kryptonButtonHelp
            // 
            this.kryptonButtonHelp.AutoSize = true;
            this.kryptonButtonHelp.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.LowProfile;
            this.kryptonButtonHelp.Location = new System.Drawing.Point(12, 11);
            this.kryptonButtonHelp.Name = "kryptonButtonHelp";
            this.kryptonButtonHelp.Size = new System.Drawing.Size(32, 25);
            this.kryptonButtonHelp.TabIndex = 12;
            this.kryptonButtonHelp.Values.Image = global::TelreRo.TrainingManager.Properties.Resources.help16;
            this.kryptonButtonHelp.Values.Text = "";
            this.kryptonButtonHelp.Click += new System.EventHandler(this.kryptonButtonHelp_Click);
            // 
            // ReassignDirectReportsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(401, 263);
            this.Name = "ReassignDirectReportsForm";
            this.Text = "Training Manager";
            ((System.ComponentModel.ISupportInitialize)(this.panelMiddle)).EndInit();
            this.panelMiddle.ResumeLayout(false);
            this.panelMiddle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelBottomLeft)).EndInit();
            this.panelBottomLeft.ResumeLayout(false);
            this.panelBottomLeft.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxFromSupervisor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxToSupervisor)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
