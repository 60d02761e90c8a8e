/*
 * Reads advanced-style rows from the database index that each key selects and writes them as
 * separator-delimited text lines for pasting. It also finds the last row for a repeat value within
 * a group and supplies the join chain linking styles to editor, group, plan, account and report
 * tables.
 */
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using Prilarix.Common;
using static Prilarix.Data.V3.Sem;

namespace Prilarix.Editor.SogouSEM.Bll
{
    public partial class BCrownList
    {
        private static List<LocalStatusModel> FilterLocalStatusModels(List<LocalStatusModel> models)
        {
            return null;
        }

        internal static DataReaderItem? GetLastItemByRepeat(DBIndex dBIndex, long groupId, long repeat, List<SqlColumn> sqlColumns)
        {
            // The id, local status and tag columns always come first, and any extra columns follow
            // them, so a null list is accepted.
            List<SqlColumn> list = new List<SqlColumn>
            {
                Prilarix.Data.V3.Sem.CrownListEditor.Id,
                CrownListEditor.LocalStatus,
                CrownListEditor.Tag
            };
            if (sqlColumns != null)
            {
                list.AddRange(sqlColumns);
            }
            Prilarix.Data.V3.Command obj = AdvancedStylesList.Select(list.ToArray());
            // The filter combines the repeat value on the editor table with the group id on the
            // styles table.
            obj.WhereBuilder = (Prilarix.Data.V3.Sem.CrownListEditor.Repeat == repeat);
            obj.WhereBuilder.And(Prilarix.Data.V3.Sem.AdvancedStylesList.GroupId == groupId);
            DataReader dataReader = obj.ExecuteDataReader(dBIndex);
            DataReaderItem? result = null;
            // Each row read overwrites result, so the last row returned wins, and no rows gives
            // null.
            foreach (DataReaderItem item in dataReader.Read())
            {
                result = item;
            }
            return result;
        }

        public static void PasteFromGrid(Progress aProgress, Dictionary<long, List<long>> aDic, List<SqlColumn> sqlColumns, char spltChar, ref StringBuilder _Builder)
        {
            try
            {
                // Each key picks a database index through DBKeyHelper.GetTableIndex, and its list
                // holds the ids queried there in one select.
                List<long> list = aDic.Keys.ToList();
                // num counts rows across all keys, so progress is cumulative: 3 rows from the
                // first key and 2 from the second end at 5.
                int num = 0;
                for (int i = 0; i < list.Count; i++)
                {
                    long num2 = list[i];
                    DBIndex tableIndex = DBKeyHelper.GetTableIndex(num2);
                    List<long> list2 = aDic[num2];
                    Prilarix.Data.V3.Command obj = AdvancedStylesList.Select(sqlColumns.ToArray());
                    obj.WhereBuilder = (AdvancedStylesList.Id == list2.ToArray());
                    foreach (DataReaderItem item in obj.ExecuteDataReader(tableIndex).Read())
                    {
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel)
                            {
                                // Cancelling returns at once and leaves the rows already written
                                // in _Builder.
                                return;
                            }
                            Interlocked.Increment(ref num);
                            aProgress.SetValue(num);
                        }
                        // Every column, including the last, is followed by the separator, so two
                        // columns with a tab give "a\tb\t" before the line break.
                        foreach (SqlColumn sqlColumn in sqlColumns)
                        {
                            _Builder.Append(GetColumnValue(sqlColumn, item));
                            _Builder.Append(spltChar);
                        }
                        _Builder.AppendLine();
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so the caller gets whatever text was built
                // before the failure.
                LogService.LogError("创意粘贴失败", ex);
            }
        }

        public static JoinTable[] GetJoins(DBIndex dBIndex)
        {
            // The six inner joins keep only styles with matching editor, group, plan, group
            // editor, plan editor and account rows, while the left join keeps styles that have no
            // report statistics.
            return new JoinTable[7]
            {
                new JoinTable(AdvancedStylesList, TableJoin.Inner, CrownListEditor),
                new JoinTable(AdvancedStylesList, TableJoin.Inner, GroupList),
                new JoinTable(GroupList, TableJoin.Inner, PlanList),
                new JoinTable(GroupList, TableJoin.Inner, GroupEditor),
                new JoinTable(PlanList, TableJoin.Inner, PlanEditor),
                new JoinTable(PlanList, TableJoin.Inner, Account),
                new JoinTable(AdvancedStylesList, TableJoin.Left, IdeaReportConvertStatis)
            };
        }
    }
}
