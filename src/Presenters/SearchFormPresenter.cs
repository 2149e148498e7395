using System;
using TelreRo.Common.Forms.Controls;

namespace TelreRo.TrainingManager.Presenters
{
    public static class SearchFormPresenter
    {
        public static void SearchCoursesPickList(KZComboBox target)
        {
            throw new NotImplementedException();
        }

        public static void SearchPersonnelPickList(KZComboBox target)
        {
            throw new NotImplementedException();
        }

        public static void SearchJobRolesPickList(KZComboBox target)
        {
            throw new NotImplementedException();
        }

        public static void SearchLocationsPickList(KZComboBox target)
        {
            throw new NotImplementedException();
        }

        public static void SearchHierarchicalPersonnelGroupsPickList(KZComboBox target)
        {
            throw new NotImplementedException();
        }

        public static void SearchHierarchicalCourseCategoryPickList(KZComboBox target)
        {
            throw new NotImplementedException();
        }
    }
}
