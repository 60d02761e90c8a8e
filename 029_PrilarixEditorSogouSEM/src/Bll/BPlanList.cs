/*
 * Builds and runs commands on the Sem.PlanList table, which pairs plan ids and names with the
 * account of the given DBIndex. Delete and Insert run at once and return what ExecuteNonQuery
 * returns, while InsertCommand and UpdateCommand return unexecuted commands for callers to run.
 */
using System.Collections.Generic;
using System.Linq;
using Prilarix.Data.V3;

namespace Prilarix.Editor.SogouSEM.Bll
{
    /// <summary>
    /// 包结构对应关系
    /// </summary>
    public class BPlanList
    {
        /// <summary>
        /// 删除botplan数据
        /// </summary>
        /// <param name="aIndex"></param>
        /// <param name="aIds"></param>
        /// <returns></returns>
        public static int Delete(DBIndex aIndex, List<long> aIds)
        {
            // All given ids go into one delete command as a single array.
            return Sem.PlanList.Delete(Sem.PlanList.PlanId == aIds.ToArray()).ExecuteNonQuery(aIndex);
        }

        /// <summary>
        /// bot planlist插入
        /// </summary>
        /// <param name="aIndex"></param>
        /// <param name="aId"></param>
        /// <param name="aPlanName"></param>
        /// <returns></returns>
        public static int Insert(DBIndex aIndex, long aId, string aPlanName)
        {
            // AccountId is taken from aIndex.ID, so the row is tied to the account the command
            // runs on.
            return Sem.PlanList.Insert(Sem.PlanList.PlanId == aId,
                Sem.PlanList.PlanName == aPlanName,
                Sem.PlanList.AccountId == aIndex.ID).ExecuteNonQuery(aIndex);
        }


        /// <summary>
        /// 获取planlist插入命令
        /// </summary>
        /// <param name="aIndex"></param>
        /// <param name="aId">planid</param>
        /// <param name="aPlanName">planname</param>
        /// <returns></returns>
        public static Command InsertCommand(DBIndex aIndex, long aId, string aPlanName)
        {
            // Same values as Insert, but the command is returned unexecuted.
            return Sem.PlanList.Insert(Sem.PlanList.PlanId == aId,
                Sem.PlanList.PlanName == aPlanName,
                Sem.PlanList.AccountId == aIndex.ID);
        }

        /// <summary>
        /// 获取whereid = id
        /// </summary>
        /// <param name="aId"></param>
        /// <returns></returns>
        public static Command UpdateCommand(DBIndex aIndex, long aId, string aPlanName, long _oldid)
        {
            // The first parameter writes the new id aId into PlanId.
            Command command = Sem.PlanList.Update(Sem.PlanList.PlanId == aId,
                    Sem.PlanList.PlanName == aPlanName,
                    Sem.PlanList.AccountId == aIndex.ID);
            // The row is found by _oldid, so with _oldid 5 and aId 9, plan 5 becomes plan 9.
            command.WhereBuilder = Sem.PlanList.PlanId == _oldid;
            return command;
        }
    }
}
