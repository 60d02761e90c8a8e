/*
 * Builds insert and delete statements for the advanced styles list table, keyed by style Id,
 * GroupId and PlanId. The methods returning int run the statement at once against the given
 * DBIndex and return the ExecuteNonQuery result, while the Command methods return the statement
 * unexecuted so the caller chooses when to run it.
 */
using Prilarix.Data.V3;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Prilarix.Editor.SogouSEM.Bll
{
    public class BAdvancedStylesList
    {
        [MethodImpl(MethodImplOptions.NoInlining)] public static Parameter[] GetParameter(long aId, long aGroupId, long aPlanId) { return new Parameter[] { Sem.AdvancedStylesList.Id == aId, Sem.AdvancedStylesList.GroupId == aGroupId, Sem.AdvancedStylesList.PlanId == aPlanId }; }
        [MethodImpl(MethodImplOptions.NoInlining)] public static int Insert(DBIndex aIndex, long aId, long aGroupId, long aPlanId) { return Sem.AdvancedStylesList.Insert(GetParameter(aId, aGroupId, aPlanId)).ExecuteNonQuery(aIndex); }
        /// <summary>
        /// Plan and group ids are taken from a row indexed by GroupList columns, each cast to
        /// string, so the item must carry both columns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public static int Insert(DBIndex aIndex, DataReaderItem item, long aId) { return Sem.AdvancedStylesList.Insert(new Parameter[] { Sem.AdvancedStylesList.PlanId == (string)item[Sem.GroupList.PlanId], Sem.AdvancedStylesList.GroupId == (string)item[Sem.GroupList.GroupId], Sem.AdvancedStylesList.Id == aId }).ExecuteNonQuery(aIndex); }
        [MethodImpl(MethodImplOptions.NoInlining)] public static Command InsertCommand(long aId, DataReaderItem item) { return Sem.AdvancedStylesList.Insert(new Parameter[] { Sem.AdvancedStylesList.PlanId == (string)item[Sem.GroupList.PlanId], Sem.AdvancedStylesList.GroupId == (string)item[Sem.GroupList.GroupId], Sem.AdvancedStylesList.Id == aId }); }
        /// <summary>
        /// The id list is turned into an array and compared with Id in a single where clause; an
        /// empty list gives an empty array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public static int Delete(DBIndex aIndex, List<long> aid) { return Sem.AdvancedStylesList.Delete((WhereBuilder)(Sem.AdvancedStylesList.Id == aid.ToArray())).ExecuteNonQuery(aIndex); }
        [MethodImpl(MethodImplOptions.NoInlining)] public static Command DeleteCommand(List<long> aIds) { return Sem.AdvancedStylesList.Delete((WhereBuilder)(Sem.AdvancedStylesList.Id == aIds.ToArray())); }
        [MethodImpl(MethodImplOptions.NoInlining)] public static Command InsertCommand(long aId, long aGroupId, long aPlanId) { return Sem.AdvancedStylesList.Insert(new Parameter[] { Sem.AdvancedStylesList.Id == aId, Sem.AdvancedStylesList.GroupId == aGroupId, Sem.AdvancedStylesList.PlanId == aPlanId }); }
    }
}
