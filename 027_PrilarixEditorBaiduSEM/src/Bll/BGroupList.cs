using System.Collections.Generic;
using System.Linq;
using Prilarix.Data.V3;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    /// <summary>
    /// The Baidu SEM editor's commands on the GroupList table (a group's id, plan and name),
    /// written from its callers in the form of the Sogou editor's BGroupList.
    /// </summary>
    public class BGroupList
    {
        public static int Insert(DBIndex aIndex, long aId, long aPlanID, string aGroupName)
        {
            return InsertCommand(aId, aPlanID, aGroupName).ExecuteNonQuery(aIndex);
        }

        public static Command InsertCommand(long aId, long aPlanID, string aGroupName)
        {
            return Sem.GroupList.Insert(Sem.GroupList.GroupId == aId, Sem.GroupList.PlanId == aPlanID, Sem.GroupList.GroupName == aGroupName);
        }

        /// <summary>
        /// One delete of every listed group, built but not run.
        /// </summary>
        public static Command DeleteCommand(List<long> aIds)
        {
            return Sem.GroupList.Delete(Sem.GroupList.GroupId == aIds.ToArray());
        }
    }
}
