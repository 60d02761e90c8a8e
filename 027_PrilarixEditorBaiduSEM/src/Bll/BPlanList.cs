/*
 * Inserts, deletes and re-keys rows in the PlanList table, which ties a plan id to its name and to
 * the account given by aIndex.ID. Insert runs at once, while InsertCommand and UpdateCommand only
 * return the Command for the caller to execute, for example inside a batch. UpdateCommand finds
 * the row by _oldid and can move it to the new id aId. Delete removes every row whose PlanId is in
 * aIds.
 */
namespace Prilarix.Editor.BaiduSEM.Bll
{
    using Prilarix.Data.V3;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;

    public class BPlanList
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Delete(DBIndex aIndex, List<long> aIds)
        {
            return Prilarix.Data.V3.Sem.PlanList.Delete(Prilarix.Data.V3.Sem.PlanList.PlanId == aIds.ToArray<long>()).ExecuteNonQuery(aIndex);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Insert(DBIndex aIndex, long aId, string aPlanName)
        {
            return Prilarix.Data.V3.Sem.PlanList.Insert(new Parameter[] { Prilarix.Data.V3.Sem.PlanList.PlanId == aId, Prilarix.Data.V3.Sem.PlanList.PlanName == aPlanName, Prilarix.Data.V3.Sem.PlanList.AccountId == aIndex.ID }).ExecuteNonQuery(aIndex);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command InsertCommand(DBIndex aIndex, long aId, string aPlanName)
        {
            return Prilarix.Data.V3.Sem.PlanList.Insert(new Parameter[] { Prilarix.Data.V3.Sem.PlanList.PlanId == aId, Prilarix.Data.V3.Sem.PlanList.PlanName == aPlanName, Prilarix.Data.V3.Sem.PlanList.AccountId == aIndex.ID });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command UpdateCommand(DBIndex aIndex, long aId, string aPlanName, long _oldid)
        {
            Command cmd = Prilarix.Data.V3.Sem.PlanList.Update(new Parameter[] { Prilarix.Data.V3.Sem.PlanList.PlanId == aId, Prilarix.Data.V3.Sem.PlanList.PlanName == aPlanName, Prilarix.Data.V3.Sem.PlanList.AccountId == aIndex.ID });
            cmd.WhereBuilder = Prilarix.Data.V3.Sem.PlanList.PlanId == _oldid;
            return cmd;
        }
    }
}
