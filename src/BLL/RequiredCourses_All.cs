using MyGeneration.dOOdads;

namespace TelreRo.TrainingManager.BLL
{
    /// <summary>
    /// One row per training assignment per person it reaches (view REQUIREDCOURSES_ALL):
    /// individual assignments and those of the person's groups and job roles. REQTYPE is
    /// 'Individual', 'Group' or 'Job', padded with spaces.
    /// </summary>
    public class RequiredCourses_All : DAL._REQUIREDCOURSES_ALL
    {
        private const string IndividualRequirement = "Individual";

        /// <summary>
        /// Loads the person's assignments: all of them when includeGroupAndJobRoleAssignments is
        /// set, else only the individual ones. True when there are any.
        /// </summary>
        public bool LoadByPersonnelID(int personnelID, bool includeGroupAndJobRoleAssignments)
        {
            Query.FlushWhereParameters();
            Where.PERSONNELID.Value = personnelID;
            Where.PERSONNELID.Operator = WhereParameter.Operand.Equal;
            if (!includeGroupAndJobRoleAssignments)
            {
                Where.REQTYPE.Value = IndividualRequirement;
                Where.REQTYPE.Operator = WhereParameter.Operand.Equal;
                Where.REQTYPE.Conjuction = WhereParameter.Conj.And;
            }
            return Query.Load();
        }
    }
}
