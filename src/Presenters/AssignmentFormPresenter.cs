using System;
using System.Data;
using System.Windows.Forms;
using TelreRo.Common.Forms;
using TelreRo.TrainingManager.BLL;
using TelreRo.TrainingManager.BLL.SelectionFields;
using TelreRo.TrainingManager.Forms;
using TelreRo.TrainingManager.UserControls;

namespace TelreRo.TrainingManager.Presenters
{
    /// <summary>
    /// Prepares the assignment form and saves the assignment (a TrainingTemplateItems row) when
    /// the form is closed with Save.
    /// </summary>
    public class AssignmentFormPresenter
    {
        private const string JobRoleType = "Job Role";
        private const string GroupType = "Group";
        private const string IndividualType = "Individual";

        /// <summary>
        /// Builds the form without showing it: for a new assignment (New from a person's form,
        /// Add from the Assign Training tab) or for the assignment trainingTemplateItemID (Edit).
        /// The owner is the person's form, or null. Null when the assignment is no longer in the
        /// database.
        /// </summary>
        public static AssignmentForm openAssignmentForm(PersonnelForm owner, FormMode mode, string assignmentType, bool includeSubgroups, int trainingTemplateItemID)
        {
            TrainingTemplateItems item = new TrainingTemplateItems();
            if (mode == FormMode.Edit)
            {
                if (!item.LoadByPrimaryKey(trainingTemplateItemID))
                {
                    MessageBoxInformation.Show("The assignment could not be found. It may have been deleted by another user.", "Record not found.");
                    return null;
                }
            }
            else
            {
                item.AddNew();
                item.IsOneTimeRequirement = true;
                item.RecertificationValue = 1;
                item.RecertificationUnit = "Years";
                item.InitialType = "Immediately";
                item.GracePeriodFromHireDate = 0;
                if (owner != null)
                {
                    item.Record_ID = owner.PersonnelID;
                }
            }
            // The date box is bound to a date: without one it offers today. Only a due date by
            // specific date is saved.
            if (item.IsColumnNull(TrainingTemplateItems.ColumnNames.InitialDueDate))
            {
                item.InitialDueDate = DateTime.Today;
            }
            // The view's type names the job-role type 'Job'.
            assignmentType = assignmentType.Trim();
            if (assignmentType == "Job")
            {
                assignmentType = JobRoleType;
            }

            AssignmentForm form = new AssignmentForm();
            form.Mode = mode;
            form.AssignmentTypesDataSource = loadAssignmentTypes();
            form.CourseDataSource = TrainingRecordFormPresenter.loadCourses(mode);
            // The list of the type is bound before the record, so the record's job role, group
            // or person has an item to select.
            bindTargetList(form, assignmentType);
            form.DataSource = item;
            // An empty selection then reaches the record's nullable IDs as null.
            foreach (Binding binding in form.BindingContext[item].Bindings)
            {
                binding.DataSourceNullValue = null;
            }
            form.AssignmentType = assignmentType;
            item.TemplateType_ID = (int)templateType(assignmentType);
            form.SubGroupsCheckboxState = includeSubgroups ? CheckState.Checked : CheckState.Unchecked;
            form.IsDirty = false;

            form.AssignmentTypeChanged += new EventHandler(form_AssignmentTypeChanged);
            form.AssignmentSaved += new EventHandler(form_AssignmentSaved);
            return form;
        }

        /// <summary>
        /// The scopes in the order the form expects: Job Role, Individual, Group. Column 1 holds
        /// the name the form compares.
        /// </summary>
        private static DataTable loadAssignmentTypes()
        {
            DataTable types = new DataTable("AssignmentTypes");
            types.Columns.Add("AssignmentTypeDisplay", typeof(string));
            types.Columns.Add("AssignmentTypeValue", typeof(string));
            types.Rows.Add(JobRoleType, JobRoleType);
            types.Rows.Add(IndividualType, IndividualType);
            types.Rows.Add(GroupType, GroupType);
            return types;
        }

        /// <summary>
        /// Fills the job role, group or person list of the type; a list is loaded once per form.
        /// </summary>
        private static void bindTargetList(AssignmentForm form, string assignmentType)
        {
            // Setting a list binds it to the form's target box, also when it was loaded before.
            switch (assignmentType)
            {
                case JobRoleType:
                    form.JobRolesDataSource = form.JobRolesDataSource ?? AssignmentsListPresenter.LoadJobRoles();
                    break;
                case IndividualType:
                    form.PersonnelDataSource = form.PersonnelDataSource ?? loadPersonnel();
                    break;
                default:
                    form.PersonnelGroupsDataSource = form.PersonnelGroupsDataSource ?? PersonnelGroups.LoadAllByName();
                    break;
            }
        }

        private static PersonnelSelectionValues loadPersonnel()
        {
            PersonnelSelectionValues personnel = new PersonnelSelectionValues();
            personnel.LoadAll();
            personnel.Sort = PersonnelSelectionValues.ColumnNames.PERSONNELNAMEANDNUMBER + " ASC";
            return personnel;
        }

        private static TrainingTemplateItems.AssignMentTypes templateType(string assignmentType)
        {
            switch (assignmentType)
            {
                case JobRoleType:
                    return TrainingTemplateItems.AssignMentTypes.Job;
                case IndividualType:
                    return TrainingTemplateItems.AssignMentTypes.Personnel;
                default:
                    return TrainingTemplateItems.AssignMentTypes.Group;
            }
        }

        /// <summary>
        /// Another scope: its list replaces the last one, and nothing of the new list is chosen
        /// yet.
        /// </summary>
        private static void form_AssignmentTypeChanged(object sender, EventArgs e)
        {
            AssignmentForm form = (AssignmentForm)sender;
            if (form.AssignmentType.Length == 0)
            {
                return;
            }
            bindTargetList(form, form.AssignmentType);
            form.DataSource.TemplateType_ID = (int)templateType(form.AssignmentType);
            form.DataSource.NullableRecordID = null;
            foreach (Binding binding in form.BindingContext[form.DataSource].Bindings)
            {
                if (binding.BindingMemberInfo.BindingField == "NullableRecordID")
                {
                    binding.ReadValue();
                }
            }
        }

        /// <summary>
        /// Saves the assignment; when it cannot be saved the form stays open.
        /// </summary>
        private static void form_AssignmentSaved(object sender, EventArgs e)
        {
            AssignmentForm form = (AssignmentForm)sender;
            TrainingTemplateItems item = form.DataSource;
            // Every box is written to the record (the radio buttons of the choices not taken
            // change nothing).
            foreach (Binding binding in form.BindingContext[item].Bindings)
            {
                binding.WriteValue();
            }
            item.TemplateType_ID = (int)templateType(form.AssignmentType);
            item.IncludeSubgroups = item.TemplateType_ID == (int)TrainingTemplateItems.AssignMentTypes.Group
                && form.SubGroupsCheckboxState == CheckState.Checked;
            if (item.InitialType != "By Specific Date")
            {
                item.SetColumnNull(TrainingTemplateItems.ColumnNames.InitialDueDate);
            }
            try
            {
                item.Save();
            }
            catch (TrainingRecordAccessDeniedException)
            {
                Authorization.DisplayAccessDeniedMessage();
                ((FormClosingEventArgs)e).Cancel = true;
                return;
            }
            // The Assign Training tab takes the change in when it is shown next.
            AssignTrainingView.Refreshed = false;
        }
    }
}
