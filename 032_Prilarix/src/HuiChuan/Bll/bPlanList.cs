/*
 * Maintains plan-list rows, each of which records a plan id, its group id and its name. Rows can
 * be inserted immediately or as a deferred Command, and deleted in bulk.
 */
using System.Collections.Generic;
using System.Linq;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
    public class BPlanList
    {
        public static int Delete(DBIndex aIndex, List<long> aIds)
        {
            // Comparing PlanId with the whole array builds one delete condition covering every
            // listed id. aIds must not be null, since ToArray is called on it.
            return PlanList.Delete(PlanList.PlanId == aIds.ToArray()).ExecuteNonQuery(aIndex);
        }

        public static int Insert(DBIndex aIndex,long aId,long aGroupID,string aPlanName)
        {
            return PlanList.Insert(
            PlanList.PlanId == aId,
            PlanList.GroupId == aGroupID,
            PlanList.PlanName == aPlanName
            ).ExecuteNonQuery(aIndex);
        }

        /// <summary>
        /// Takes the same values as Insert, but returns the Command without running it.
        /// </summary>
        public static Command InsertCommand(long aId, long aGroupID, string aPlanName)
        {
            return PlanList.Insert(
            PlanList.PlanId == aId,
            PlanList.GroupId == aGroupID,
            PlanList.PlanName == aPlanName);
        }
    }
}
