/*
 * Static helpers that delete and insert rows of the HuiChuan KeywordList table. Each operation
 * comes in two forms. One runs at once through ExecuteNonQuery on a DBIndex and returns that
 * call's integer result. The other returns the unexecuted Command, so the caller picks the
 * database and when to run it. Every insert fills the same four columns: plan id, group id,
 * keyword id and keyword text.
 */
using Prilarix.HuiChuan.Helper;
using QuaveNor.Feed.Lanmenia.Model;
using System.Linq;
using System.Collections.Generic;
using Prilarix.Data.V3;
using System.Runtime.CompilerServices;
using System.Linq.Expressions;

namespace Prilarix.HuiChuan.Bll
{
    public class BKeywordList
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Delete(DBIndex aIndex, List<long> aIds)
        {
            // The id list becomes an array and is compared with KeywordId as one condition, so a
            // single statement covers every id. A null list throws at ToArray before any command
            // is built.
            return Prilarix.Data.V3.HuiChuan.KeywordList.Delete(Prilarix.Data.V3.HuiChuan.KeywordList.KeywordId == aIds.ToArray()).ExecuteNonQuery(aIndex);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Prilarix.Data.V3.Command DeleteCommand(List<long> aIds)
        {
            // Builds the same condition as Delete but does not execute it.
            return Prilarix.Data.V3.HuiChuan.KeywordList.Delete(Prilarix.Data.V3.HuiChuan.KeywordList.KeywordId == aIds.ToArray());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Insert(DBIndex aIndex, DataReaderItem item, long aId)
        {
            // Plan id, group id and keyword text come from the reader row, keyed by columns of
            // PlanList, GroupList and KeywordEditor. The keyword id comes from aId, not from the
            // row.
            return Prilarix.Data.V3.HuiChuan.KeywordList.Insert(Prilarix.Data.V3.HuiChuan.KeywordList.PlanId == item[Prilarix.Data.V3.HuiChuan.PlanList.PlanId],
                Prilarix.Data.V3.HuiChuan.KeywordList.GroupId == item[Prilarix.Data.V3.HuiChuan.GroupList.GroupId],
                Prilarix.Data.V3.HuiChuan.KeywordList.KeywordId == aId,
                Prilarix.Data.V3.HuiChuan.KeywordList.Keyword == item[Prilarix.Data.V3.HuiChuan.KeywordEditor.Keyword]).ExecuteNonQuery(aIndex);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Prilarix.Data.V3.Command InsertCommand(DataReaderItem item, long aId)
        {
            // Mirrors the DataReaderItem Insert above, so a change to the column mapping must be
            // made in both.
            return Prilarix.Data.V3.HuiChuan.KeywordList.Insert(Prilarix.Data.V3.HuiChuan.KeywordList.PlanId == item[Prilarix.Data.V3.HuiChuan.PlanList.PlanId],
                Prilarix.Data.V3.HuiChuan.KeywordList.GroupId == item[Prilarix.Data.V3.HuiChuan.GroupList.GroupId],
                Prilarix.Data.V3.HuiChuan.KeywordList.KeywordId == aId,
                Prilarix.Data.V3.HuiChuan.KeywordList.Keyword == item[Prilarix.Data.V3.HuiChuan.KeywordEditor.Keyword]);
        }

        /// <summary>
        /// 新增关键词
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Insert(long aAccid, KeywordInfo item)
        {
            // The database is resolved from the account id through DBKeyHelper.GetDBIndex. The
            // keyword id is taken from item as given.
            return Prilarix.Data.V3.HuiChuan.KeywordList.Insert(Prilarix.Data.V3.HuiChuan.KeywordList.PlanId == item.PlanId,
                Prilarix.Data.V3.HuiChuan.KeywordList.GroupId == item.GroupId,
                Prilarix.Data.V3.HuiChuan.KeywordList.KeywordId == item.KeywordId,
                Prilarix.Data.V3.HuiChuan.KeywordList.Keyword == item.Keyword).ExecuteNonQuery(DBKeyHelper.GetDBIndex(aAccid));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Insert(DBIndex aIndex, long aID, long aNewGroupId, long aNewPlanId, string aKeyword)
        {
            // Shares GetInsertPara with InsertCommand, so both always write the same columns.
            return Prilarix.Data.V3.HuiChuan.KeywordList.Insert(GetInsertPara(aID, aNewGroupId, aNewPlanId, aKeyword)).ExecuteNonQuery(aIndex);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Prilarix.Data.V3.Command InsertCommand(long aID, long aNewGroupId, long aNewPlanId, string aKeyword)
        {
            return Prilarix.Data.V3.HuiChuan.KeywordList.Insert(GetInsertPara(aID, aNewGroupId, aNewPlanId, aKeyword));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Parameter[] GetInsertPara(long aID, long aNewGroupId, long aNewPlanId, string aKeyword)
        {
            // The signature takes id, group, plan, while the array lists plan, group, id. All
            // three are long, so swapped arguments compile silently.
            return new Parameter[] { Prilarix.Data.V3.HuiChuan.KeywordList.PlanId == aNewPlanId,
                Prilarix.Data.V3.HuiChuan.KeywordList.GroupId == aNewGroupId,
                Prilarix.Data.V3.HuiChuan.KeywordList.KeywordId == aID,
                Prilarix.Data.V3.HuiChuan.KeywordList.Keyword == aKeyword };
        }
    }
}
