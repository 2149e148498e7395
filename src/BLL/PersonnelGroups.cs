using System;
using System.Collections;
using System.Data;

namespace TelreRo.TrainingManager.BLL
{
    /// <summary>
    /// Personnel groups, a tree: ParentPersonnelGroup_ID is the parent group, -1 at the top.
    /// </summary>
    public class PersonnelGroups : DAL._PersonnelGroups
    {
        /// <summary>
        /// All the groups, sorted by name.
        /// </summary>
        public static PersonnelGroups LoadAllByName()
        {
            PersonnelGroups groups = new PersonnelGroups();
            groups.LoadAll();
            groups.Sort = ColumnNames.PersonnelGroupName + " ASC";
            return groups;
        }

        /// <summary>
        /// The IDs of all groups below the group (children, their children and so on), without the
        /// group itself.
        /// </summary>
        public static int[] GetChildGroups(int personnelGroupID)
        {
            PersonnelGroups groups = new PersonnelGroups();
            groups.LoadFromRawSql("SELECT \"PersonnelGroupID\", \"ParentPersonnelGroup_ID\" FROM \"PersonnelGroups\"");

            // Parent ID -> list of child IDs.
            Hashtable children = new Hashtable();
            foreach (DataRow row in groups.DefaultView.Table.Rows)
            {
                if (row[1] == DBNull.Value)
                {
                    continue;
                }
                int parentID = Convert.ToInt32(row[1]);
                ArrayList list = (ArrayList)children[parentID];
                if (list == null)
                {
                    list = new ArrayList();
                    children[parentID] = list;
                }
                list.Add(Convert.ToInt32(row[0]));
            }

            ArrayList found = new ArrayList();
            Hashtable seen = new Hashtable();
            seen[personnelGroupID] = null;
            Queue pending = new Queue();
            pending.Enqueue(personnelGroupID);
            while (pending.Count > 0)
            {
                ArrayList list = (ArrayList)children[(int)pending.Dequeue()];
                if (list == null)
                {
                    continue;
                }
                foreach (int childID in list)
                {
                    // A group that is already listed (a loop in bad data) is not followed again.
                    if (!seen.ContainsKey(childID))
                    {
                        seen[childID] = null;
                        found.Add(childID);
                        pending.Enqueue(childID);
                    }
                }
            }
            return (int[])found.ToArray(typeof(int));
        }

        /// <summary>
        /// The group's name; empty when there is no such group (as for -1).
        /// </summary>
        public static string GetPersonnelGroupNameByID(int personnelGroupID)
        {
            object name = ExecuteScalar("SELECT \"PersonnelGroupName\" FROM \"PersonnelGroups\" WHERE \"PersonnelGroupID\" = @p0", personnelGroupID);
            if (name == null || name == DBNull.Value)
            {
                return string.Empty;
            }
            return Convert.ToString(name);
        }

        public override void Save()
        {
            Authorization.CheckModifyPriviliges();
            AuditTrailLog.SaveWithAudit(this, ColumnNames.PersonnelGroupID, base.Save);
        }
    }
}
