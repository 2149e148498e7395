/*
 * Shows one person's status, classification and job roles, and carries a child control with the
 * system roles grid. DataSource and each list setter bind their control and call showValues, so
 * the person and these lists can arrive in any order. The showing flag keeps combo events raised
 * by this code from writing back into the record, while the user's choices go straight to the
 * Personnel entity. Job roles are compared with the database only in SaveChanges, which adds and
 * deletes PersonnelJobFunctions rows to match the ticks.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using MyGeneration.dOOdads;
using TelreRo.TrainingManager.BLL;

namespace TelreRo.TrainingManager.UserControls.Personnel
{
    /// <summary>
    /// The General tab of the personnel form: the person's status, classification, job roles and
    /// system roles. Status and classification are written to the record as they are chosen; the
    /// job roles and system roles are written by SaveChanges once the person is saved.
    /// </summary>
    public class PersonnelGeneral : UserControl
    {
        private BLL.Personnel datasource;
        private PickListValues jobRolesDataSource;
        private PickListValues systemRolesDataSource;
        private PickListValues personnelStatusDataSource;
        private ClassificationView personnelClassificationDataSource;
        /// <summary>
        /// True while this code changes a combo box, so its SelectedIndexChanged handlers leave the
        /// record alone. Example: binding the status list selects its first item, which without the
        /// flag would overwrite the person's Status_ID with that item's ID.
        /// </summary>
        private bool showing;

        private GroupBox groupBoxStatus;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelStatus;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelClassification;
        private ComboBox comboBoxStatus;
        private ComboBox comboBoxClassification;
        private GroupBox groupBoxJobRoles;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView kryptonDataGridViewJobRoles;
        private DataGridViewCheckBoxColumn IsMember;
        private DataGridViewTextBoxColumn JobRole;
        private PersonnelSystemRoles personnelSystemRoles1;

        public PersonnelGeneral()
        {
            InitializeComponent();
            // Only the two designer columns are shown; other columns of the bound view are not
            // added beside them.
            kryptonDataGridViewJobRoles.AutoGenerateColumns = false;
        }

        public BLL.Personnel DataSource
        {
            get { return datasource; }
            set
            {
                datasource = value;
                // showValues fills only the controls whose lists are already set; each list setter
                // calls it again.
                showValues();
            }
        }

        public PickListValues JobRolesDataSource
        {
            get { return jobRolesDataSource; }
            set
            {
                jobRolesDataSource = value;
                // The view needs an IsMember column holding true or false: the tick column is
                // bound to it, showValues sets it and SaveChanges reads it.
                kryptonDataGridViewJobRoles.DataSource = value == null ? null : value.DefaultView;
                showValues();
            }
        }

        /// <summary>
        /// The system roles; set after DataSource, because the roles control ticks the person's
        /// roles when it is bound.
        /// </summary>
        public PickListValues SystemRolesDataSource
        {
            get { return systemRolesDataSource; }
            set
            {
                systemRolesDataSource = value;
                personnelSystemRoles1.Grid.DataSource = value == null ? null : value.DefaultView;
            }
        }

        public PickListValues PersonnelStatusDataSource
        {
            get { return personnelStatusDataSource; }
            set
            {
                personnelStatusDataSource = value;
                bindList(comboBoxStatus, value == null ? null : value.DefaultView, PickListValues.ColumnNames.DisplayText, PickListValues.ColumnNames.PickListValueID);
            }
        }

        public ClassificationView PersonnelClassificationDataSource
        {
            get { return personnelClassificationDataSource; }
            set
            {
                personnelClassificationDataSource = value;
                bindList(comboBoxClassification, value == null ? null : value.DefaultView, ClassificationView.ColumnNames.DISPLAYTEXT, ClassificationView.ColumnNames.PICKLISTVALUEID);
            }
        }

        public void AllowSystemRolesChange(bool allow)
        {
            personnelSystemRoles1.Enabled = allow;
        }

        /// <summary>
        /// Writes the ticked job roles and system roles of the saved person.
        /// </summary>
        public void SaveChanges()
        {
            // Ends pending cell and row edits so that a box ticked just before saving is counted.
            commitEdit(kryptonDataGridViewJobRoles);
            commitEdit(personnelSystemRoles1.Grid);
            // New rows use datasource.PersonnelID, so this should run after the person has an ID.
            if (jobRolesDataSource != null)
            {
                PersonnelJobFunctions jobs = loadJobRoles();
                Hashtable held = new Hashtable();
                foreach (DataRow row in jobs.DefaultView.Table.Rows)
                {
                    // Maps each held job role ID to its row; if a role is held twice, the last row
                    // is kept.
                    held[Convert.ToInt32(row[PersonnelJobFunctions.ColumnNames.JobFunction_ID])] = row;
                }
                bool changed = false;
                foreach (DataRow row in jobRolesDataSource.DefaultView.Table.Rows)
                {
                    int jobRoleID = Convert.ToInt32(row[PickListValues.ColumnNames.PickListValueID]);
                    // Every row's IsMember must be true or false, because Convert.ToBoolean throws
                    // on DBNull.
                    bool member = Convert.ToBoolean(row["IsMember"]);
                    // Example: with roles 3 and 5 held and roles 5 and 7 ticked, a row for 7 is
                    // added, the row for 3 is deleted, 5 is left as it is, and Save runs once.
                    if (member && !held.ContainsKey(jobRoleID))
                    {
                        jobs.AddNew();
                        jobs.Personnel_ID = datasource.PersonnelID;
                        jobs.JobFunction_ID = jobRoleID;
                        changed = true;
                    }
                    else if (!member && held.ContainsKey(jobRoleID))
                    {
                        ((DataRow)held[jobRoleID]).Delete();
                        changed = true;
                    }
                }
                // Save runs only when a row was added or deleted.
                if (changed)
                {
                    jobs.Save();
                }
            }
            if (systemRolesDataSource != null)
            {
                personnelSystemRoles1.SaveChanges();
            }
        }

        private static void commitEdit(DataGridView grid)
        {
            grid.EndEdit();
            if (grid.DataSource != null)
            {
                // EndCurrentEdit on the grid's binding pushes the current row's edit into its
                // DataRow, which SaveChanges reads directly. It is skipped for an unbound grid.
                grid.BindingContext[grid.DataSource].EndCurrentEdit();
            }
        }

        private void bindList(ComboBox comboBox, DataView list, string displayMember, string valueMember)
        {
            showing = true;
            comboBox.DisplayMember = displayMember;
            comboBox.ValueMember = valueMember;
            // DisplayMember and ValueMember are set before DataSource. Binding a list selects an
            // item and raises SelectedIndexChanged, hence the flag; showValues then selects the
            // person's own value.
            comboBox.DataSource = list;
            showing = false;
            showValues();
        }

        private PersonnelJobFunctions loadJobRoles()
        {
            PersonnelJobFunctions jobs = new PersonnelJobFunctions();
            jobs.Where.Personnel_ID.Value = datasource.PersonnelID;
            jobs.Where.Personnel_ID.Operator = WhereParameter.Operand.Equal;
            jobs.Query.Load();
            return jobs;
        }

        /// <summary>
        /// Shows the person's status, classification and job roles.
        /// </summary>
        private void showValues()
        {
            if (datasource == null)
            {
                return;
            }
            showing = true;
            // A list that is not bound yet is skipped, since its setter calls this method again.
            if (comboBoxStatus.DataSource != null)
            {
                comboBoxStatus.SelectedValue = datasource.Status_ID;
            }
            if (comboBoxClassification.DataSource != null)
            {
                // Cleared first so that a person with no classification shows none, rather than
                // the binding's first item or the previous person's choice.
                comboBoxClassification.SelectedIndex = -1;
                if (!datasource.IsColumnNull(BLL.Personnel.ColumnNames.Classification_ID))
                {
                    comboBoxClassification.SelectedValue = datasource.Classification_ID;
                }
            }
            // The flag covers only the combo boxes; the job role grid has no handler that writes
            // to the record.
            showing = false;
            // A new person (ID 0 or less) has no stored job roles. This loop only sets ticks and
            // never clears one already in the list.
            if (jobRolesDataSource != null && datasource.PersonnelID > 0)
            {
                PersonnelJobFunctions jobs = loadJobRoles();
                foreach (DataRow row in jobs.DefaultView.Table.Rows)
                {
                    foreach (DataRowView role in jobRolesDataSource.DefaultView)
                    {
                        if (Convert.ToInt32(role[PickListValues.ColumnNames.PickListValueID]) == Convert.ToInt32(row[PersonnelJobFunctions.ColumnNames.JobFunction_ID]))
                        {
                            role["IsMember"] = true;
                        }
                    }
                }
            }
        }

        private void comboBoxStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A status with no selection is not written, so the status cannot be cleared from
            // here.
            if (!showing && datasource != null && comboBoxStatus.SelectedValue != null)
            {
                datasource.Status_ID = Convert.ToInt32(comboBoxStatus.SelectedValue);
            }
        }

        private void comboBoxClassification_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (showing || datasource == null)
            {
                return;
            }

            // No selection, as after SelectedIndex is set to -1 outside showValues, clears the
            // person's classification.
            if (comboBoxClassification.SelectedValue == null)
            {
                datasource.SetColumnNull(BLL.Personnel.ColumnNames.Classification_ID);
            }
            else
            {
                datasource.Classification_ID = Convert.ToInt32(comboBoxClassification.SelectedValue);
            }
        }

        private void kryptonDataGridViewJobRoles_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // A ticked box counts at once, not only when the cell is left.
            kryptonDataGridViewJobRoles.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        #region Component Designer generated code

        /// <summary>
        /// The tick column is bound to IsMember and can be edited; the role name column is
        /// read-only.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxStatus = new GroupBox();
            this.kryptonLabelStatus = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.comboBoxStatus = new ComboBox();
            this.kryptonLabelClassification = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.comboBoxClassification = new ComboBox();
            this.groupBoxJobRoles = new GroupBox();
            this.kryptonDataGridViewJobRoles = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.IsMember = new DataGridViewCheckBoxColumn();
            this.JobRole = new DataGridViewTextBoxColumn();
            this.personnelSystemRoles1 = new PersonnelSystemRoles();
            this.groupBoxStatus.SuspendLayout();
            this.groupBoxJobRoles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonDataGridViewJobRoles)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxStatus
            // 
            this.groupBoxStatus.Controls.Add(this.kryptonLabelStatus);
            this.groupBoxStatus.Controls.Add(this.comboBoxStatus);
            this.groupBoxStatus.Controls.Add(this.kryptonLabelClassification);
            this.groupBoxStatus.Controls.Add(this.comboBoxClassification);
            this.groupBoxStatus.Location = new System.Drawing.Point(9, 6);
            this.groupBoxStatus.Name = "groupBoxStatus";
            this.groupBoxStatus.Size = new System.Drawing.Size(250, 84);
            this.groupBoxStatus.TabIndex = 0;
            this.groupBoxStatus.TabStop = false;
            this.groupBoxStatus.Text = "Status";
            // 
            // kryptonLabelStatus
            // 
            this.kryptonLabelStatus.Location = new System.Drawing.Point(6, 22);
            this.kryptonLabelStatus.Name = "kryptonLabelStatus";
            this.kryptonLabelStatus.Size = new System.Drawing.Size(80, 16);
            this.kryptonLabelStatus.Values.Text = "Status:";
            // 
            // comboBoxStatus
            // 
            this.comboBoxStatus.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxStatus.Location = new System.Drawing.Point(92, 20);
            this.comboBoxStatus.Name = "comboBoxStatus";
            this.comboBoxStatus.Size = new System.Drawing.Size(148, 21);
            this.comboBoxStatus.TabIndex = 0;
            this.comboBoxStatus.SelectedIndexChanged += new EventHandler(this.comboBoxStatus_SelectedIndexChanged);
            // 
            // kryptonLabelClassification
            // 
            this.kryptonLabelClassification.Location = new System.Drawing.Point(6, 51);
            this.kryptonLabelClassification.Name = "kryptonLabelClassification";
            this.kryptonLabelClassification.Size = new System.Drawing.Size(80, 16);
            this.kryptonLabelClassification.Values.Text = "Classification:";
            // 
            // comboBoxClassification
            // 
            this.comboBoxClassification.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxClassification.Location = new System.Drawing.Point(92, 49);
            this.comboBoxClassification.Name = "comboBoxClassification";
            this.comboBoxClassification.Size = new System.Drawing.Size(148, 21);
            this.comboBoxClassification.TabIndex = 1;
            this.comboBoxClassification.SelectedIndexChanged += new EventHandler(this.comboBoxClassification_SelectedIndexChanged);
            // 
            // groupBoxJobRoles
            // 
            this.groupBoxJobRoles.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.groupBoxJobRoles.Controls.Add(this.kryptonDataGridViewJobRoles);
            this.groupBoxJobRoles.Location = new System.Drawing.Point(267, 6);
            this.groupBoxJobRoles.Name = "groupBoxJobRoles";
            this.groupBoxJobRoles.Size = new System.Drawing.Size(230, 255);
            this.groupBoxJobRoles.TabIndex = 1;
            this.groupBoxJobRoles.TabStop = false;
            this.groupBoxJobRoles.Text = "Job Roles";
            // 
            // kryptonDataGridViewJobRoles
            // 
            this.kryptonDataGridViewJobRoles.AllowUserToAddRows = false;
            this.kryptonDataGridViewJobRoles.AllowUserToDeleteRows = false;
            this.kryptonDataGridViewJobRoles.BackgroundColor = System.Drawing.Color.White;
            this.kryptonDataGridViewJobRoles.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.kryptonDataGridViewJobRoles.Columns.AddRange(new DataGridViewColumn[] {
            this.IsMember,
            this.JobRole});
            this.kryptonDataGridViewJobRoles.Dock = DockStyle.Fill;
            this.kryptonDataGridViewJobRoles.Name = "kryptonDataGridViewJobRoles";
            this.kryptonDataGridViewJobRoles.RowHeadersVisible = false;
            this.kryptonDataGridViewJobRoles.TabIndex = 0;
            this.kryptonDataGridViewJobRoles.CurrentCellDirtyStateChanged += new EventHandler(this.kryptonDataGridViewJobRoles_CurrentCellDirtyStateChanged);
            // 
            // IsMember
            // 
            this.IsMember.DataPropertyName = "IsMember";
            this.IsMember.FillWeight = 22F;
            this.IsMember.HeaderText = "";
            this.IsMember.MinimumWidth = 24;
            this.IsMember.Name = "IsMember";
            // 
            // JobRole
            // 
            this.JobRole.DataPropertyName = "DisplayText";
            this.JobRole.FillWeight = 178F;
            this.JobRole.HeaderText = "Job Role";
            this.JobRole.Name = "JobRole";
            this.JobRole.ReadOnly = true;
            // 
            // personnelSystemRoles1
            // 
            this.personnelSystemRoles1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.personnelSystemRoles1.Location = new System.Drawing.Point(505, 6);
            this.personnelSystemRoles1.Name = "personnelSystemRoles1";
            this.personnelSystemRoles1.Size = new System.Drawing.Size(226, 255);
            this.personnelSystemRoles1.TabIndex = 2;
            // 
            // PersonnelGeneral
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxStatus);
            this.Controls.Add(this.groupBoxJobRoles);
            this.Controls.Add(this.personnelSystemRoles1);
            this.Name = "PersonnelGeneral";
            this.Size = new System.Drawing.Size(739, 267);
            this.groupBoxStatus.ResumeLayout(false);
            this.groupBoxJobRoles.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonDataGridViewJobRoles)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
