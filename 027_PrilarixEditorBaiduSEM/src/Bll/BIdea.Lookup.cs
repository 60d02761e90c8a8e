using System.Collections.Generic;
using System.Linq;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.Editor.BaiduSEM.Model;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    /// <summary>
    /// BIdea.cs's SelectByGroup, moved here word for word: AccountExport reads a group's creatives by it while BIdea.cs is out of the build.
    /// BIdea.Copy.cs's FindIdeaByRepeat, moved here word for word: BBatchWorkData finds a group's creative by its repeat hash.
    /// BIdea.Copy.cs's GetExJoinCommand, moved here word for word (with the IdeaList join its GroupId and PlanId joins read): BIdea.UpdataEditor selects the edited ideas by it.
    /// </summary>
    public partial class BIdea
    {
        /// <summary>
        /// 获取当个账户下的当个计划下的当个单元的全部创意
        /// </summary>
        /// <returns>DataReader</returns>
        public static DataReader SelectByGroup(long key, long group, List<SqlColumn> sqlColumns, EPlatform aType = EPlatform.Baidu)
        {
            var aKey = DBKeyHelper.GetTableIndex((int)aType, key);
            List<SqlColumn> columns = new List<SqlColumn>();
            columns.AddRange(sqlColumns);
            // IdeaId is always appended, so each row carries its key whatever columns the caller
            // passes. The caller's list is copied, not changed.
            columns.Add(Sem.IdeaEditor.IdeaId);
            Command command = Sem.IdeaList.Select(columns.ToArray());
            command.WhereBuilder = Sem.IdeaList.GroupId == group;
            return command.ExecuteDataReader(aKey);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DataReaderItem? FindIdeaByRepeat(DBIndex _Index, long aMaterialId, long aRepeat,
            List<SqlColumn> aExtraColumn)
        {
            var sqlColumns = new List<SqlColumn>
            {
                Prilarix.Data.V3.Sem.IdeaEditor.IdeaId,
                Prilarix.Data.V3.Sem.IdeaEditor.LocalStatus,
                Prilarix.Data.V3.Sem.IdeaEditor.Tag
            };

            if (aExtraColumn != null)
            {
                sqlColumns.AddRange(aExtraColumn);
            }

            var command = Sem.IdeaList.Select(sqlColumns.ToArray());
            command.WhereBuilder = (Prilarix.Data.V3.Sem.IdeaEditor.Repeat == aRepeat);
            command.WhereBuilder.And(Prilarix.Data.V3.Sem.IdeaList.GroupId == aMaterialId);
            var dataReader = command.ExecuteDataReader(_Index);
            DataReaderItem? result = null;
            // The loop keeps overwriting result, so when there are duplicates the last row read
            // wins.
            foreach (var data in dataReader.Read())
            {
                result = data;
            }

            return result;
        }
    
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static Command GetExJoinCommand(List<SqlColumn> aColumnList, long aAccId, GetExSelectedModel wbDes = null)
        {
            var command = Sem.IdeaEditor.Select(AllWithParentColumns.ToArray());
            command.InnerJoin(Prilarix.Data.V3.Sem.IdeaList, new ColumnPair(Prilarix.Data.V3.Sem.IdeaEditor.IdeaId, Prilarix.Data.V3.Sem.IdeaList.IdeaId));
            command.InnerJoin(Sem.GroupList, new ColumnPair[]
            {
                new ColumnPair(Prilarix.Data.V3.Sem.GroupList.GroupId, Prilarix.Data.V3.Sem.IdeaList.GroupId)
            });
            command.InnerJoin(Sem.GroupEditor,
                new ColumnPair[]
                {
                    new ColumnPair(Prilarix.Data.V3.Sem.GroupEditor.GroupId, Prilarix.Data.V3.Sem.GroupList.GroupId)
                });
            command.InnerJoin(Sem.PlanList,
                new ColumnPair[]
                {
                    new ColumnPair(Prilarix.Data.V3.Sem.PlanList.PlanId, Prilarix.Data.V3.Sem.IdeaList.PlanId)
                });
            command.InnerJoin(Sem.PlanEditor,
                new ColumnPair[]
                {
                    new ColumnPair(Prilarix.Data.V3.Sem.PlanEditor.PlanId, Prilarix.Data.V3.Sem.PlanList.PlanId)
                });
            // The filter comes from BTag.GetExWhere, keyed on IdeaId for the account, with
            // optional selection details in wbDes.
            command.WhereBuilder = BTag.GetExWhere(aAccId, Prilarix.Data.V3.Sem.IdeaEditor.IdeaId, wbDes);
            return command;
        }

        /// <summary>
        /// The columns GetExJoinCommand selects: the idea's edit
        /// columns (mAllColumn) and its parents (mParentColumn), the cells UpdataEditor sets and reads.
        /// </summary>
        private static List<SqlColumn> AllWithParentColumns => mAllColumn.Concat(mParentColumn).ToList();
    }
}
