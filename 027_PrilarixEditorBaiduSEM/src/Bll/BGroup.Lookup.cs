using System.Collections.Generic;
using System.Linq;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    /// <summary>
    /// BGroup.cs's mAllSource, SelectSinge, SelectByPlanId, mImportSource and SelectByPlanIdImport, moved here
    /// word for word: AccountExport and the account imports read groups by them while BGroup.cs is out of the build.
    /// </summary>
    public partial class BGroup
    {
        /// <summary>
        /// This is the full editor column set. DeleteGroup and DeleteReAddGroup join on it, and the
        /// "推广计划ID" and "单元ID" names read there come from these columns.
        /// </summary>
        public static List<SqlColumn> mAllSource = new List<SqlColumn>()
        {
            Sem.GroupList.GroupName,
            Sem.GroupList.PlanId,
            Sem.GroupEditor.GroupId,
            Sem.GroupList.Online,
            Sem.GroupList.AddTime,
            Sem.GroupList.Status,


            Sem.GroupEditor.MaxPrice,
            Sem.GroupEditor.PcBidRatio,
            Sem.GroupEditor.MobileBidRatio,

            Sem.GroupEditor.PageLanding,



            Sem.GroupEditor.IdeaList,
            Sem.GroupEditor.VideoIdeaList,
            Sem.GroupEditor.KwList,
            Sem.GroupEditor.NKwList,
            Sem.GroupEditor.HttpsUrl,
            Sem.GroupEditor.OfflineHttpsUrl,
            Sem.GroupEditor.RepeatTag,
            Sem.GroupEditor.UnionHttpsUrl,
            Sem.GroupEditor.SpecialProtectionPrice,
        };

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DataReaderItem? SelectSinge(long accId, long aGroupID, List<SqlColumn> Columns)
        {
            var index = DBKeyHelper.GetTableIndex(0, accId);
            var column = new List<SqlColumn>();
            // Plan bid coefficients are aliased to fixed names so that they do not clash with the
            // group's own ratio columns. mImportSource uses the same aliases.
            column.Add(Sem.PlanEditor.PriceRatio.As("工具_计划出价系数"));
            column.Add(Sem.PlanEditor.PcPriceRatio.As("工具_计划PC出价系数"));
            column.Add(Sem.PlanEditor.BidPrefer);
            column.AddRange(Columns);
            // The group id is appended last, so it is present even when Columns omits it.
            column.Add(Sem.GroupEditor.GroupId);
            var command = Sem.GroupEditor.Select(column.ToArray());
            command.WhereBuilder = Sem.GroupEditor.GroupId == aGroupID;
            var dr = command.ExecuteDataReader(index);
            // Only the first row is returned. No match, or a null reader, gives null.
            if (dr != null && dr.Read().Count() > 0)
            {
                foreach (var druse in dr.Read())
                {
                    return druse;
                }
            }
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DataReader SelectByPlanId(long accId, long materialId, SqlColumn[] groupColumn, EPlatform aPlat = EPlatform.Baidu)
        {
            var index = DBKeyHelper.GetTableIndex((int)aPlat, accId);
            var command = BGroupEditor.GetJoinCommand(groupColumn);
            // The plan id is the filter, so this returns every group of that plan.
            command.WhereBuilder = Sem.GroupList.PlanId == materialId;
            return command.ExecuteDataReader(index);
        }

        /// <summary>
        /// The first two columns use the same aliases as SelectSinge, so import readers find the
        /// plan coefficients by the same names.
        /// </summary>
        public static List<SqlColumn> mImportSource = new List<SqlColumn>()
        {
            Sem.PlanEditor.PriceRatio.As("工具_计划出价系数"),
            Sem.PlanEditor.PcPriceRatio.As("工具_计划PC出价系数"),
            Sem.PlanEditor.BidPrefer,
            Sem.GroupList.GroupName,
            Sem.GroupEditor.MaxPrice,
            Sem.GroupEditor.MobileBidRatio,
            Sem.GroupEditor.PcBidRatio,
            Sem.GroupEditor.KwList,
            Sem.GroupEditor.NKwList,
            Sem.GroupEditor.HttpsUrl,
            Sem.GroupEditor.OfflineHttpsUrl,
            Sem.GroupEditor.SpecialProtectionPrice,
            Sem.GroupEditor.GroupId,
        };

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DataReader SelectByPlanIdImport(long accId, long materialId, SqlColumn[] groupColumn, EPlatform aPlat = EPlatform.Baidu)
        {
            var index = DBKeyHelper.GetTableIndex((int)aPlat, accId);
            var command = BGroupEditor.GetJoinCommand(groupColumn);
            // This join adds plan-level columns for import. Groups without a PlanEditor row are
            // dropped.
            command.InnerJoin(Sem.PlanEditor, new ColumnPair(Sem.PlanEditor.PlanId, Sem.GroupList.PlanId));
            command.WhereBuilder = Sem.GroupList.PlanId == materialId;

            return command.ExecuteDataReader(index);
        }
    }
}
