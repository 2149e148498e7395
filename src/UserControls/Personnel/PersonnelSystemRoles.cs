/*
 * Shows the system roles as a grid with a checkbox column and writes the person's ticked roles
 * back to the database. The grid's data source must be a DataView whose table has PickListValueID,
 * IsMember and DisplayText columns. Each time the data source changes, ShowCurrentRoles loads the
 * person's stored roles and ticks the matching rows. SaveChanges then visits each modified table
 * row and lets saveSystemRole add or delete the stored role so it matches the checkbox. The person
 * comes from the top-level PersonnelForm, so the control must be hosted there before binding or
 * saving.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TelreRo.TrainingManager.BLL;
using TelreRo.TrainingManager.DAL;
using TelreRo.TrainingManager.Forms;

namespace TelreRo.TrainingManager.UserControls.Personnel
{
    /// <summary>
    /// User control class PersonnelSystemRoles.
    /// </summary>
    public partial class PersonnelSystemRoles : UserControl
    {
        #region Constructor

        /// <summary>
        /// The control constructor.
        /// </summary>
        public PersonnelSystemRoles()
        {
            this.InitializeComponent();

            // Turning off auto-generation keeps only the two designer columns, which bind through
            // the DataPropertyName values set below.
            this.kryptonDataGridViewSystemRoles.AutoGenerateColumns = false;

            this.kryptonDataGridViewSystemRoles.Columns[0].ValueType = Type.GetType("System.Boolean");
            this.kryptonDataGridViewSystemRoles.Columns[0].ValueType = Type.GetType("System.Boolean");
            this.kryptonDataGridViewSystemRoles.Columns[0].DataPropertyName = "IsMember";
            this.kryptonDataGridViewSystemRoles.Columns[1].DataPropertyName = "DisplayText";

            // Ticks are applied only after a new source is bound, because the grid rows must exist
            // before setSystemRoleChecked can find them.
            this.kryptonDataGridViewSystemRoles.DataSourceChanged += new EventHandler(this.kryptonDataGridViewSystemRoles_DataSourceChanged);
        }

        #endregion

        private void kryptonDataGridViewSystemRoles_DataSourceChanged(object sender, EventArgs e)
        {
            this.ShowCurrentRoles();
        }
        #region Public Methods

        /// <summary>
        /// Provides access to the grid that is displaying systemroles
        /// </summary>
        public DataGridView Grid
        {
            get { return this.kryptonDataGridViewSystemRoles;}
        }


        /// <summary>
        /// This function is called to save changes.
        /// </summary>
        public void SaveChanges()
        {
            // The cast needs a DataView source. Only rows in the Modified state are visited. An
            // exception from saveSystemRole stops the loop, and any roles already saved stay
            // saved.
            foreach (DataRow row in ((DataView)this.Grid.DataSource).Table.Rows)
            {
                if (row.RowState == DataRowState.Modified)
                {
                    this.saveSystemRole(this.PersonnelID, Convert.ToInt32(row["PickListValueID"]));
                }
            }
        }

        #endregion

        #region Storage & Retrieval


        /// <summary>
        /// Loads any stored link for this person and role, then compares it with the checkbox:
        /// stored and unticked deletes it, unstored and ticked inserts it, and any other case
        /// leaves the database unchanged.
        /// </summary>
        private void saveSystemRole(int personnelID, int systemRoleID)
        {

            BLL.PersonnelSystemRoles personnelSystemRole = new BLL.PersonnelSystemRoles();
            personnelSystemRole.Where.Personnel_ID.Value = personnelID;
            personnelSystemRole.Where.Personnel_ID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
            personnelSystemRole.Where.SystemRole_ID.Value = systemRoleID;
            personnelSystemRole.Where.SystemRole_ID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
            personnelSystemRole.Where.SystemRole_ID.Conjuction = MyGeneration.dOOdads.WhereParameter.Conj.And;
            personnelSystemRole.Query.Load();

            if (personnelSystemRole.RowCount > 0 && !(this.isSystemRoleChecked(systemRoleID)))
            {
                //if row exists in DB and checkbox is NOT checked, delete it
                if (systemRoleID == BLL.PersonnelSystemRoles.SystemAdministratorRoleID)
                {
                    // Removing the administrator role is refused when only one active
                    // administrator exists, and nothing is deleted in that case.
                    if (BLL.Personnel.OnlyOneActiveSysAdminInDatabase())
                    {
                        throw (new CannotRemoveLastSystemAdministratorException());
                    }
                }
                personnelSystemRole.MarkAsDeleted();
                personnelSystemRole.Save();
            }
            if (personnelSystemRole.RowCount == 0 && this.isSystemRoleChecked(systemRoleID))
            {
                // Runs before AddNew, so a person without a login name never gets a role row.
                checkLoginName(personnelID);
                //if row does not exist and and checkbox IS checked, add it
                personnelSystemRole.AddNew();
                personnelSystemRole.Personnel_ID = personnelID;
                personnelSystemRole.SystemRole_ID = systemRoleID;
                personnelSystemRole.Save(); 
            }

        }
        private static void checkLoginName(int personnelID)
        {
            BLL.Personnel person = new BLL.Personnel();
            person.LoadByPrimaryKey(personnelID);
            // Both a null and an empty login name fail this check.
            if (String.IsNullOrEmpty(person.s_LOGINNAME))
            {
                throw (new InvalidLoginNameException("A login name must be saved before assigning a system role."));
            }
        }

        private int PersonnelID
        {
            // If the control's top-level control is not a PersonnelForm, the cast throws.
            get { return  ((PersonnelForm)this.TopLevelControl).PersonnelID; }
        }

        /// <summary>
        /// This function is called to show the roles for the current person.
        /// </summary>
        private void ShowCurrentRoles()
		{
            int personnelID = this.PersonnelID;
            BLL.PersonnelSystemRoles personnelSystemRole = new BLL.PersonnelSystemRoles();
            personnelSystemRole.Where.Personnel_ID.Value = personnelID;
            personnelSystemRole.Where.Personnel_ID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
            personnelSystemRole.Query.Load();
            // The guard is needed because the do-while reads the current row once before calling
            // MoveNext.
            if (personnelSystemRole.RowCount > 0){
                do
                {
                    // Only sets ticks and never clears them, so a row with no stored role keeps
                    // whatever IsMember value its source row has.
                    this.setSystemRoleChecked(personnelSystemRole.SystemRole_ID);
                } while (personnelSystemRole.MoveNext());                
            }
		}

        private bool isSystemRoleChecked(int roleID)
        {
            foreach (DataGridViewRow dr in this.kryptonDataGridViewSystemRoles.Rows)
            {
                if (Convert.ToInt32(((DataRowView)dr.DataBoundItem)["PickListValueID"]) == roleID)
                {
                    // Compares the formatted text with "True". A role that matches no grid row
                    // counts as unticked.
                    return (dr.Cells[0].FormattedValue.ToString() == "True");
                }
            }
            return false;
        }

        private void setSystemRoleChecked(int roleID)
        {
            foreach (DataGridViewRow dr in this.kryptonDataGridViewSystemRoles.Rows)
            {
                // The value is written through the bound DataRowView, so it changes the underlying
                // table row and not just the cell.
                if (Convert.ToInt32(((DataRowView)dr.DataBoundItem)["PickListValueID"]) == roleID)
                {
                    ((DataRowView)dr.DataBoundItem)["IsMember"] = true;
                }
            }
        }
        #endregion

    }// public partial class PersonnelSystemRoles : UserControl
}// namespace TelreRo.TrainingManager.UserControls.Personnel
