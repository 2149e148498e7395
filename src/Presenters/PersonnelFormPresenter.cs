using System;
using System.Data;
using System.Windows.Forms;
using TelreRo.Common.Forms;
using TelreRo.TrainingManager.BLL;
using TelreRo.TrainingManager.BLL.SelectionFields;
using TelreRo.TrainingManager.Forms;

namespace TelreRo.TrainingManager.Presenters
{
    /// <summary>
    /// Opens the personnel form with its lists filled, and saves it.
    /// </summary>
    public class PersonnelFormPresenter
    {
        /// <summary>
        /// Shows the form for a new person (personnelID -1) or an existing one as a dialog.
        /// </summary>
        public static void OpenPersonnelForm(FormMode mode, int personnelID)
        {
            PersonnelForm form = CreatePersonnelForm(mode, personnelID);
            if (form != null)
            {
                using (form)
                {
                    form.ShowDialog(Program.MainView);
                }
            }
        }

        /// <summary>
        /// Builds the form without showing it; null when the person is not in the database.
        /// </summary>
        public static PersonnelForm CreatePersonnelForm(FormMode mode, int personnelID)
        {
            BLL.Personnel person = new BLL.Personnel();
            if (mode == FormMode.New)
            {
                person.AddNew();
                person.AutoBarcode = true;
            }
            else if (!person.LoadByPrimaryKey(personnelID))
            {
                MessageBoxInformation.Show("The personnel record could not be found. It may have been deleted by another user.", "Record not found.");
                return null;
            }

            PersonnelForm form = new PersonnelForm();
            form.Mode = mode;
            // The lists are bound before the record, so the record's values have items to select.
            form.PersonnelGroupDataSource = PersonnelGroups.LoadAllByName();
            PersonnelSelectionValues supervisors = new PersonnelSelectionValues();
            supervisors.LoadAll();
            supervisors.Sort = PersonnelSelectionValues.ColumnNames.PERSONNELNAMEANDNUMBER + " ASC";
            form.SupervisorDataSource = supervisors;
            form.PersonnelStatusDataSource = loadPickList(4);
            ClassificationView classifications = new ClassificationView();
            classifications.LoadAll();
            classifications.Sort = ClassificationView.ColumnNames.SORTVALUE + " ASC, " + ClassificationView.ColumnNames.DISPLAYTEXT + " ASC";
            form.PersonnelClassificationDataSource = classifications;
            form.JobRolesDataSource = loadPickList(PickListValues.JobRolePickListID);
            form.DataSource = person;
            // An empty selection then reaches the record's nullable IDs as null (Mono's default
            // is DBNull).
            foreach (Binding binding in form.BindingContext[person].Bindings)
            {
                binding.DataSourceNullValue = null;
            }
            form.SystemRolesDataSource = loadPickList(7);
            form.AllowSystemAdministratorFunctions(BLL.Personnel.CurrentUser.IsSystemAdministrator);
            form.AllowTrainingRecordsAdministratorFunctions(BLL.Personnel.CurrentUser.IsTrainingRecordsAdministrator);
            showRecord(form);
            // The Transcript tab lists the person's training records (none yet for a new person).
            form.TranscriptControl.Grid.GridID = 4;
            form.TranscriptControl.Grid.RecordType = "TranscriptView";
            form.TranscriptControl.Grid.SetColumns();
            form.TranscriptControl.LoadGridData();

            form.SaveAndCloseClicked += new EventHandler(form_SaveAndCloseClicked);
            form.NewPersonnelGroupEntered += new EventHandler(form_NewPersonnelGroupEntered);
            form.AssignmentsTabLayout += new EventHandler(form_AssignmentsTabLayout);
            return form;
        }

        /// <summary>
        /// Saves the person, then the job roles and system roles, showing a message for each
        /// rule the record breaks. False when nothing or not all was saved.
        /// </summary>
        public static bool SavePersonnelForm(PersonnelForm form)
        {
            // Writes every box to the record; a group name typed that is not in the list offers
            // to create the group. (Mono has no Form.Validate.)
            form.ValidateChildren();
            bool isNew = form.DataSource.RowState == DataRowState.Added;
            try
            {
                form.DataSource.Save();
                form.PersonnelGeneralControl.SaveChanges();
                form.FileAttachments.RecordNumber = form.DataSource.PersonnelID;
                form.FileAttachments.SaveChanges();
            }
            catch (InvalidPersonnelNumberException)
            {
                MessageBoxInformation.Show("The personnel number already exists.  Please enter a unique personnel number.", "Duplicate personnel number");
                return false;
            }
            catch (DuplicateLoginNameException)
            {
                MessageBoxInformation.Show("The login name already exists.  Please enter a unique login name.", "Duplicate login name.");
                return false;
            }
            catch (MissingFirstAndLastNameException)
            {
                MessageBoxInformation.Show("The first and last name have not been entered.  Please enter a first or last name.", "Missing first and last name.");
                return false;
            }
            catch (MissingPersonnelNumberException)
            {
                MessageBoxInformation.Show("The personnel number has not been entered.  Please enter a personnel number or set it to Automatic.", "Missing personnel number.");
                return false;
            }
            catch (InvalidLoginNameException)
            {
                MessageBoxInformation.Show("Please enter a valid login name.", "Invalid login name.");
                return false;
            }
            catch (CannotRemoveLastSystemAdministratorException ex)
            {
                MessageBoxInformation.Show(ex.Message, "Cannot remove the System Administrator role.");
                return false;
            }
            catch (TrainingRecordAccessDeniedException)
            {
                Authorization.DisplayAccessDeniedMessage();
                return false;
            }
            form.Mode = FormMode.Edit;
            form.IsDirty = false;
            // The boxes show what the save made, such as an automatic personnel number.
            readValues(form, null);
            if (isNew)
            {
                showRecord(form);
            }
            return true;
        }

        private static void showRecord(PersonnelForm form)
        {
            form.Text = form.Mode == FormMode.New ? "New Personnel" : BLL.Personnel.GetPersonnelNameAndNumberByID(form.PersonnelID);
            form.PersonPictureNavigator.RecordNumber = form.PersonnelID;
            form.FileAttachments.RecordNumber = form.PersonnelID;
        }

        /// <summary>
        /// Shows the record's value of the property (of all when null) in its box.
        /// </summary>
        private static void readValues(PersonnelForm form, string property)
        {
            foreach (Binding binding in form.BindingContext[form.DataSource].Bindings)
            {
                if (property == null || binding.BindingMemberInfo.BindingField == property)
                {
                    binding.ReadValue();
                }
            }
        }

        private static PickListValues loadPickList(int pickListID)
        {
            return PickListValues.LoadPickList(pickListID, PickListValues.ColumnNames.SortValue + " ASC, " + PickListValues.ColumnNames.DisplayText + " ASC");
        }

        private static void form_SaveAndCloseClicked(object sender, EventArgs e)
        {
            PersonnelForm form = (PersonnelForm)sender;
            if (SavePersonnelForm(form))
            {
                // Closed once the current event is over: from the close prompt this runs while
                // the form is cancelling its own closing.
                form.BeginInvoke(new MethodInvoker(form.Close));
            }
        }

        /// <summary>
        /// The person's assignments are loaded when their tab is first laid out.
        /// </summary>
        private static void form_AssignmentsTabLayout(object sender, EventArgs e)
        {
            PersonnelForm form = (PersonnelForm)sender;
            if (!form.TrainingPlanLoaded)
            {
                form.TrainingPlanLoaded = true;
                form.TrainingPlanControl.Grid.GridID = 3;
                form.TrainingPlanControl.Grid.GridItemType = "Assignment";
                form.TrainingPlanControl.Grid.RecordType = "RequiredCourses_All";
                form.TrainingPlanControl.Grid.SetColumns();
                RequiredCourses_All trainingPlan = new RequiredCourses_All();
                trainingPlan.LoadByPersonnelID(form.PersonnelID, true);
                form.TrainingPlanDataSource = trainingPlan;
            }
            form.TrainingPlanControl.Grid.FillColumnsEvenly();
        }

        /// <summary>
        /// A group name typed in the form that is not in the list: offers to create the group.
        /// </summary>
        private static void form_NewPersonnelGroupEntered(object sender, EventArgs e)
        {
            PersonnelForm form = (PersonnelForm)sender;
            using (PersonnelGroupForm groupForm = new PersonnelGroupForm())
            {
                groupForm.PersonnelGroupText = form.PersonnelGroupText.Trim();
                groupForm.ParentPersonnelGroupID = -1;
                int groupID = -1;
                if (groupForm.ShowDialog(form) == DialogResult.OK)
                {
                    groupID = PersonnelPresenter.AddPersonnelGroup(groupForm);
                }
                if (groupID == -1)
                {
                    form.PersonnelGroupText = string.Empty;
                    return;
                }
                form.PersonnelGroupDataSource = PersonnelGroups.LoadAllByName();
                form.SetPersonnelGroupValue(groupID);
                readValues(form, "NullablePersonnelGroupID");
            }
        }
    }
}
