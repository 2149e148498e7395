/*
 * Opens a search dialog over a pick-list combo box's own data and writes the choice back to the
 * combo box. Each public method only supplies a dialog title and, for the two tree-shaped lists,
 * the name of the parent-link column. All of them go through search. It finds the combo box's
 * DataView, opens the dialog on the current selection, and on OK pushes the new value through the
 * combo box's data bindings.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TelreRo.Common.Forms.Controls;
using TelreRo.TrainingManager.BLL;
using TelreRo.TrainingManager.Forms;

namespace TelreRo.TrainingManager.Presenters
{
    /// <summary>
    /// The search buttons beside the pick-list combo boxes. Each opens a search dialog over the
    /// combo box's own list and selects the chosen item in the combo box, passing it on to the
    /// record the combo box is bound to.
    /// </summary>
    public static class SearchFormPresenter
    {
        public static void SearchCoursesPickList(KZComboBox target)
        {
            // Null parent column: the course list is passed to SearchForm as a flat list.
            search(target, "Search Courses", null);
        }

        public static void SearchPersonnelPickList(KZComboBox target)
        {
            search(target, "Search Personnel", null);
        }

        public static void SearchJobRolesPickList(KZComboBox target)
        {
            search(target, "Search Job Roles", null);
        }

        public static void SearchLocationsPickList(KZComboBox target)
        {
            search(target, "Search Locations", null);
        }

        public static void SearchHierarchicalPersonnelGroupsPickList(KZComboBox target)
        {
            // The parent-link column name goes to SearchForm here, where the flat lists pass null.
            search(target, "Search Personnel Groups", PersonnelGroups.ColumnNames.ParentPersonnelGroup_ID);
        }

        public static void SearchHierarchicalCourseCategoryPickList(KZComboBox target)
        {
            search(target, "Search Course Categories", CourseCategory.ColumnNames.ParentCourseCategory_ID);
        }

        private static void search(KZComboBox target, string title, string parentMember)
        {
            // DataSource may be a DataView or a DataTable, and a DataTable is searched through its
            // DefaultView. Anything else, null included, returns before a dialog is made.
            DataView list = target.DataSource as DataView;
            if (list == null && target.DataSource is DataTable)
            {
                list = ((DataTable)target.DataSource).DefaultView;
            }
            if (list == null)
            {
                return;
            }
            // A form shown with ShowDialog is hidden, not disposed, when it closes, so the using
            // block disposes it.
            using (SearchForm searchForm = new SearchForm(title, list, target.DisplayMember, target.ValueMember, parentMember))
            {
                // Seeds the dialog with the combo box's current value.
                searchForm.SelectedValue = target.SelectedValue;
                // Cancel, or OK with nothing chosen, leaves both the combo box and the bound
                // record as they were.
                if (searchForm.ShowDialog() != DialogResult.OK || searchForm.SelectedValue == null)
                {
                    return;
                }
                // Setting SelectedValue changes only the control. WriteValue then pushes each
                // bound property to its data source straight away, without waiting for the
                // binding's own update mode.
                target.SelectedValue = searchForm.SelectedValue;
                foreach (Binding binding in target.DataBindings)
                {
                    binding.WriteValue();
                }
            }
        }
    }
}
