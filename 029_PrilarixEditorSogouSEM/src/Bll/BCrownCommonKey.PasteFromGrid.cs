/*
 * Turns database rows into delimited text for pasting from a grid, and builds the queries that
 * read them. PasteFromGrid walks a map from table key to row ids, picks each key's database with
 * DBKeyHelper, selects the requested columns and writes one line per row into the caller's
 * StringBuilder, with optional progress and cancellation. GetEditorItem fetches one joined editor
 * row by group and repeat value. GetJoins lists the table joins that link advanced styles to their
 * editor, group, plan and account data.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Model;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;

namespace Prilarix.Editor.SogouSEM.Bll
{
    public partial class BCrownCommonKey
    {

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static List<LocalStatusModel> GetLocalStatusList(List<LocalStatusModel> list)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DataReaderItem? GetEditorItem(DBIndex dbIndex, long groupId, long repeat, List<SqlColumn> extraColumns)
        {
            // Id, LocalStatus and Tag always come first; any extra columns follow them in the
            // order given.
            List<SqlColumn> sqlColumns = new List<SqlColumn>
            {
                (SqlColumn)Sem.CrownCommonKeyEditor.Id,
                (SqlColumn)Sem.CrownCommonKeyEditor.LocalStatus,
                (SqlColumn)Sem.CrownCommonKeyEditor.Tag
            };
            bool flag = extraColumns != null;
            if (flag)
            {
                sqlColumns.AddRange(extraColumns);
            }
            Command command = Sem.AdvancedStylesList.Select(sqlColumns.ToArray());
            command.InnerJoin(Sem.CrownCommonKeyEditor, new ColumnPair(Sem.AdvancedStylesList.Id, Sem.CrownCommonKeyEditor.Id));
            // Rows must match both the Repeat value and the GroupId, since the And adds to the
            // same builder.
            command.WhereBuilder = (WhereBuilder)(Sem.CrownCommonKeyEditor.Repeat == (Value)repeat);
            command.WhereBuilder.And(Sem.AdvancedStylesList.GroupId == (Value)groupId);
            DataReader dataReader = command.ExecuteDataReader(dbIndex);
            DataReaderItem? result = null;
            // Each pass overwrites result, so the last row read is returned; with three matches
            // the third wins, and with none the result stays null.
            foreach (DataReaderItem dataReaderItem in dataReader.Read())
            {
                result = new DataReaderItem?(dataReaderItem);
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PasteFromGrid(Progress aProgress, Dictionary<long, List<long>> aDic, List<SqlColumn> sqlColumns, char spltChar, ref StringBuilder _Builder)
        {
            try
            {
                // Keys pick the database per table; the values are the ids to read from it.
                List<long> list = aDic.Keys.ToList<long>();
                int num = 0;
                for (int i = 0; i < list.Count; i++)
                {
                    long num2 = list[i];
                    DBIndex tableIndex = DBKeyHelper.GetTableIndex(num2);
                    List<long> ids = aDic[num2];
                    Command command = Sem.AdvancedStylesList.Select(sqlColumns.ToArray());
                    command.WhereBuilder = (WhereBuilder)(Sem.AdvancedStylesList.Id == ids.ToArray());
                    foreach (DataReaderItem dataReaderItem in command.ExecuteDataReader(tableIndex).Read())
                    {
                        // With a null progress no cancellation is checked and every row is
                        // written.
                        bool flag = aProgress != null;
                        if (flag)
                        {
                            bool isCancel = aProgress.IsCancel;
                            if (isCancel)
                            {
                                // Returning here leaves the lines already appended in the builder.
                                return;
                            }
                            // The counter spans all keys, so two rows from one key and three from
                            // the next end at a progress value of 5.
                            Interlocked.Increment(ref num);
                            aProgress.SetValue(num);
                        }
                        // Each column is followed by the separator, trailing one included: columns
                        // a and b with a tab give "a\tb\t" and then a line break.
                        foreach (SqlColumn sqlColumn in sqlColumns)
                        {
                            _Builder.Append(GetColumnText(sqlColumn, dataReaderItem));
                            _Builder.Append(spltChar);
                        }
                        _Builder.AppendLine();
                    }
                }
            }
            catch (Exception e)
            {
                // Errors are logged and swallowed; the builder keeps whatever text was written
                // before the failure.
                AppLogger.Log.Error(EncodedStrings.Get(55910), e);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static JoinTable[] GetJoins(DBIndex dBIndex)
        {
            // Each join is inner except the last, which is left so that rows without
            // IdeaReportConvertStatis data are kept.
            return new JoinTable[]
            {
                new JoinTable(Sem.AdvancedStylesList, TableJoin.Inner, Sem.CrownCommonKeyEditor),
                new JoinTable(Sem.AdvancedStylesList, TableJoin.Inner, Sem.GroupList),
                new JoinTable(Sem.GroupList, TableJoin.Inner, Sem.PlanList),
                new JoinTable(Sem.GroupList, TableJoin.Inner, Sem.GroupEditor),
                new JoinTable(Sem.PlanList, TableJoin.Inner, Sem.PlanEditor),
                new JoinTable(Sem.PlanList, TableJoin.Inner, Sem.Account),
                new JoinTable(Sem.AdvancedStylesList, TableJoin.Left, Sem.IdeaReportConvertStatis)
            };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BCrownCommonKey()
        {
            QuaveNor.Internal.ModuleInitializer.Initialize();
        }
    }
}
