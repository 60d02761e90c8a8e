/*
 * Inserts and deletes rows in the IdeaList table, which links an idea id to its group, plan, title
 * and template. Each operation has a version that runs at once on a DBIndex and returns the
 * affected-row count, and a version that returns the Command for the caller to run. Both insert
 * versions get their values from GetParameter.
 */
namespace Prilarix.HuiChuan.Bll
{
    using Prilarix.Common;
    using Prilarix.Data.V3;
    using static Prilarix.Data.V3.HuiChuan;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    public class BIdeaList
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Insert(DBIndex aIndex, long aId, long aGroupId, long aPlanId, string aTitle, int aTemId)
        {
            return IdeaList.Insert(GetParameter(aId, aGroupId, aPlanId, aTitle, aTemId)).ExecuteNonQuery(aIndex);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command InsertCommand(long aId, long aGroupId, long aPlanId, string aTitle, int aTemId)
        {
            return IdeaList.Insert(GetParameter(aId, aGroupId, aPlanId, aTitle, aTemId));
        }

        /// <summary>
        /// Builds the five column values for an insert. The template id is the only one stored from
        /// an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Parameter[] GetParameter(long aId, long aGroupId, long aPlanId, string aTitle, int aTemId)
        {
            return new Parameter[] { IdeaList.IdeaId == aId, IdeaList.GroupId == aGroupId, IdeaList.PlanId == aPlanId, IdeaList.Title == aTitle, IdeaList.TemplateId == aTemId };
        }

        /// <summary>
        /// Deletes every IdeaList row whose IdeaId is in aid. A null list throws when ToArray is
        /// called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Delete(DBIndex aIndex, List<long> aid) => IdeaList.Delete(IdeaList.IdeaId == aid.ToArray()).ExecuteNonQuery(aIndex);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command Delete(List<long> aid) => IdeaList.Delete(IdeaList.IdeaId == aid.ToArray());
    }
}
