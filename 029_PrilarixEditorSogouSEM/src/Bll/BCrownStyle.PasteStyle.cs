/*
 * Copies crown-style rows from one ad group to another, where the two accounts may keep their data
 * in different table indexes, and exports chosen style rows as delimited text. PasteStyle reads
 * the source group's AdvancedStylesList rows joined with CrownStyleEditor from the source index.
 * It turns each row into an update or insert command through BStyle, sorts the commands into
 * per-index lists and runs both lists through BTag. PasteFromGrid walks an account-to-ids map,
 * queries each account's index and writes one text line per row. The private helpers build
 * parameter arrays, local-status JSON, join lists and lookup queries for the crown-style tables,
 * and both paste methods log any exception instead of throwing it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Runtime.CompilerServices;
using Prilarix.Data.V3;
using Prilarix.Data.V3.SEM;
using log4net;
using Prilarix.Common;
using Prilarix.Editor.SogouSEM.Model;

namespace Prilarix.Editor.SogouSEM.Bll
{
    public partial class BCrownStyle
    {
        /// <summary>
        /// 粘贴
        /// </summary>
        internal static void PasteStyle(Prilarix.Common.Progress progress, long sourceAccount, long sourcePlanId, long sourceGroupId, long targetAccount, long newPlanId, long newGroupId)
        {
            try
            {
                // Cancellation is checked only here, before any query runs; once reading starts,
                // the whole group is pasted.
                if (progress != null && progress.IsCancel)
                {
                    return;
                }
                // Each account maps to a table index, and whether the two indexes are equal
                // decides between updating in place and inserting into another store.
                var _SourceIndex = DBKeyHelper.GetTableIndex(sourceAccount);
                var _TargetIndex = DBKeyHelper.GetTableIndex(targetAccount);
                // The inner join on Id means only styles that also have a CrownStyleEditor row are
                // read and pasted.
                var mlist = Sem.AdvancedStylesList.Select(BCrownStyle.mAllColumns.ToArray());
                mlist.InnerJoin(Sem.CrownStyleEditor,
    new ColumnPair(Sem.AdvancedStylesList.Id, Sem.CrownStyleEditor.Id));

                mlist.WhereBuilder =
                    Sem.AdvancedStylesList.GroupId == sourceGroupId;

                // Commands are collected rather than run at once, because each list is later
                // executed against one specific index.
                List<Command> _sourcecommands = new List<Command>();
                List<Command> _targetcommands = new List<Command>();

                
                int t = 0;
                // Each source row is handed to this callback, which only builds commands; nothing
                // is written until the reader has finished.
                mlist.ExecuteDataReader(_SourceIndex, m => 
                {
                    Command command = null;
                    // The tag is read through Convert.ToInt16, so the comparison below works
                    // whatever integer type the column returns.
                    var ltag = Convert.ToInt16(m[Sem.CrownStyleEditor.Tag]);
                    // Rows whose tag is not Tag_None have their commands run against the source
                    // index when it equals the target index, otherwise against the target index;
                    // rows with Tag_None go to the target index. When both accounts map to
                    // the same table index, both lists run on one store.
                    if (ltag != TableEditor.Tag_None)
                    {
                        if (_TargetIndex == _SourceIndex)
                        {
                            command = BStyle.UpdateStyle(m, targetAccount, newGroupId, newPlanId, "粘贴皇冠样式失败");
                        }
                        else
                        {
                            command = BStyle.InsertStyle(m, targetAccount, newGroupId, newPlanId, "粘贴皇冠样式失败");
                        }
                        // A null command from BStyle means nothing is queued for that row.
                        if (command != null)
                        {
                            (_TargetIndex == _SourceIndex ? _sourcecommands : _targetcommands).Add(command);
                        }
                    }
                    else
                    {
                        if (_TargetIndex == _SourceIndex)
                        {
                            command =BStyle.UpdateStyle(m, targetAccount, newGroupId, newPlanId,"粘贴皇冠样式失败");
                        }
                        else
                        {
                            command = BStyle.InsertStyle(m, targetAccount, newGroupId, newPlanId, "粘贴皇冠样式失败");
                        }
                        if (command != null)
                        {
                            // Tag_None rows get an explicit Tag parameter of Tag_None and always
                            // join the target list, which is the same store as the source list
                            // when the indexes are equal.
                            command.Parameters.Add(Sem.CrownStyleEditor.Tag, TableEditor.Tag_None, false);
                            _targetcommands.Add(command);
                        }

                    }

                    return false;
                }
                , 10000, true);

                // The source list runs before the target list; when the indexes differ, the source
                // list is always empty, because every row then went to the target list.
                BTag.ExequteCommand(_sourcecommands, _SourceIndex,0);
                BTag.ExequteCommand(_targetcommands, _TargetIndex,0);
                BTag.Report(progress, CgpioSFZ8g, ref t, 0);
            }
            catch (Exception err)
            {
                // The error is only logged, so the caller gets no sign that the paste failed
                // part-way.
                LogHelper.Error("BPasteStyleSettings.Paste()粘贴样式出错", err);
            }
        }

        private static bool PausePaste(DBIndex index, DataReaderItem item)
        {
            if ((int)item[Sem.CrownStyleEditor.Tag] == 0)
            {
                return true;
            }
            return false;
        }

        #region 辅助方法

        /// <summary>
        /// Keeps at most one status entry per column: a non-null result replaces any entry for
        /// validColumn with its error code, and a null result just removes that entry. For example,
        /// [{A,1},{B,2}] with column B and code 5 becomes [{A,1},{B,5}], or [{A,1}] when the result
        /// is null. A list created here for a null statusList is local, so the caller only sees the
        /// returned JSON. An empty outcome returns "".
        /// </summary>
        private static string UpdateLocalStatus(Prilarix.Editor.SogouSEM.Common.ValidResult validResult, List<Prilarix.Editor.SogouSEM.Common.LocalStatusModel> statusList, string validColumn)
        {
            if (validResult != null)
            {
                if (statusList == null)
                {
                    statusList = new List<Prilarix.Editor.SogouSEM.Common.LocalStatusModel>();
                }
                else
                {
                    statusList.RemoveAll(m => m.ColumnName == validColumn);
                }
                statusList.Add(new Prilarix.Editor.SogouSEM.Common.LocalStatusModel() { ColumnName = validColumn, ErrorCode = validResult.ErrorCode });
            }
            else if (statusList != null)
            {
                statusList.RemoveAll(m => m.ColumnName == validColumn);
            }
            if (statusList == null || statusList.Count == 0)
            {
                return "";
            }
            return Prilarix.Common.MyJson.SerializeObject(statusList, "");
        }

        /// <summary>
        /// Maps each non-null validation result to a column/error-code entry and skips null
        /// entries; duplicate column names are kept. Returns string.Empty for a null or empty
        /// outcome, otherwise the JSON of the list.
        /// </summary>
        private static string ToLocalStatus(List<Prilarix.Editor.SogouSEM.Common.ValidResult> results)
        {
            List<Prilarix.Editor.SogouSEM.Common.LocalStatusModel> i = new List<Prilarix.Editor.SogouSEM.Common.LocalStatusModel>();
            if (results == null)
            {
                return string.Empty;
            }
            foreach (Prilarix.Editor.SogouSEM.Common.ValidResult s in results)
            {
                if (s != null)
                {
                    i.Add(new Prilarix.Editor.SogouSEM.Common.LocalStatusModel() { ColumnName = s.ColumnName, ErrorCode = s.ErrorCode });
                }
            }
            if (i == null || i.Count == 0)
            {
                return string.Empty;
            }
            return Prilarix.Common.MyJson.SerializeObject(i, "");
        }

        /// <summary>
        /// Starts from CrownStyleEditor and inner-joins the style, group, group editor, plan and
        /// plan editor tables, so a style missing any linked row is left out. The filter comes
        /// entirely from BTag.GetExWhere, built from the id and the optional selection.
        /// </summary>
        private static Command BuildExSelectedCommand(List<SqlColumn> columns, long id, Prilarix.Editor.SogouSEM.Model.GetExSelectedModel selected = null)
        {
            Command s = Sem.CrownStyleEditor.Select(columns.ToArray());
            s.InnerJoin(Sem.AdvancedStylesList, new Prilarix.Data.V3.ColumnPair[]{
                new Prilarix.Data.V3.ColumnPair(Prilarix.Data.V3.Sem.CrownStyleEditor.Id, Prilarix.Data.V3.Sem.AdvancedStylesList.Id)
            });
            s.InnerJoin(Sem.GroupList, new Prilarix.Data.V3.ColumnPair[]{
                new Prilarix.Data.V3.ColumnPair(Prilarix.Data.V3.Sem.AdvancedStylesList.GroupId, Prilarix.Data.V3.Sem.GroupList.GroupId)
            });
            s.InnerJoin(Sem.GroupEditor, new Prilarix.Data.V3.ColumnPair[]{
                new Prilarix.Data.V3.ColumnPair(Prilarix.Data.V3.Sem.GroupList.GroupId, Prilarix.Data.V3.Sem.GroupEditor.GroupId)
            });
            s.InnerJoin(Sem.PlanList, new Prilarix.Data.V3.ColumnPair[]{
                new Prilarix.Data.V3.ColumnPair(Prilarix.Data.V3.Sem.AdvancedStylesList.PlanId, Prilarix.Data.V3.Sem.PlanList.PlanId)
            });
            s.InnerJoin(Sem.PlanEditor, new Prilarix.Data.V3.ColumnPair[]{
                new Prilarix.Data.V3.ColumnPair(Prilarix.Data.V3.Sem.PlanList.PlanId, Prilarix.Data.V3.Sem.PlanEditor.PlanId)
            });
            s.WhereBuilder =  BTag.GetExWhere(id, Sem.CrownStyleEditor.Id, selected);
            return s;
        }

        /// <summary>
        /// The column name is lower-cased and matched against fixed names in three groups. The
        /// first group is stored as the value's ToString text, so value must not be null there. The
        /// second is stored as an int, and the third as JSON that leaves out nulls. A column
        /// outside all three groups adds no parameter.
        /// </summary>
        private static void AddColumnParameter(Column column, object value, ParameterArray parameters)
        {
            string name = column.Name.ToLower();
            if (name == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(55528)
                || name == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(55558)
                || name == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(55586)
                || name == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(55616)
                || name == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(55644)
                || name == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(55674)
                || name == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(55702)
                || name == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(55732)
                || name == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(55760)
                || name == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(55790)
                || name == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(55818)
                || name == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(55846))
            {
                string text = value.ToString();
                parameters.Add(column, text, true);
            }
            else if (name == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(3540)
                || name == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(55862))
            {
                // MyConvert.ToInt is given 0 as its fallback, so a value it cannot convert is
                // stored as 0 rather than rejected.
                int? num = new int?(Prilarix.Common.MyConvert.ToInt(value, 0));
                parameters.Add(column, num, true);
            }
            else if (name == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(55898))
            {
                string json = Prilarix.Common.MyJson.SerializeObjectIgnoreNull(value, "");
                parameters.Add(column, json, true);
            }
        }

        /// <summary>
        /// Adds the column value first, then the Tag, then SubChainStatus only when one is given,
        /// and then LocalStatus every time, even when it is null.
        /// </summary>
        private static Parameters BuildParameters(Column column, object value, int tag, string localStatus = null, int? subChainStatus = null)
        {
            ParameterArray y = new ParameterArray();
            BCrownStyle.AddColumnParameter(column, value, y);
            // The tag is narrowed to short, so values outside -32768..32767 wrap; for example,
            // 70000 becomes 4464.
            y.Add(Sem.CrownStyleEditor.Tag, new int?((short)tag), false);
            bool flag = subChainStatus != null;
            if (flag)
            {
                y.Add(Prilarix.Data.V3.Sem.CrownStyleEditor.SubChainStatus, subChainStatus, false);
            }
            y.Add(Sem.CrownStyleEditor.LocalStatus, localStatus, false);
            return y;
        }

        private static List<Prilarix.Editor.SogouSEM.Common.LocalStatusModel> GetLocalStatusList(List<Prilarix.Editor.SogouSEM.Common.LocalStatusModel> statusList)
        {
            return null;
        }
        #endregion
        /// <summary>
        /// Always selects Id, LocalStatus and Tag plus any extra columns, for the styles in the
        /// group whose Repeat value matches. Every row is read and each overwrites the previous
        /// one, so with several matches the last row read is returned; with none the result is
        /// null.
        /// </summary>
        internal static DataReaderItem? GetRepeatItem(DBIndex index, long groupId, long repeat, List<SqlColumn> columns)
        {
            List<SqlColumn> x = new List<SqlColumn>
			{
				Sem.CrownStyleEditor.Id,
				Sem.CrownStyleEditor.LocalStatus,
				Sem.CrownStyleEditor.Tag
			};
			if (columns != null)
			{
				x.AddRange(columns);
			}
			Command command = Sem.AdvancedStylesList.Select(x.ToArray());
			command.InnerJoin(Sem.CrownStyleEditor, new ColumnPair(Sem.AdvancedStylesList.Id, Sem.CrownStyleEditor.Id));
			command.WhereBuilder = (Sem.CrownStyleEditor.Repeat == repeat);
			command.WhereBuilder.And(Sem.AdvancedStylesList.GroupId == groupId);
			DataReader dataReader = command.ExecuteDataReader(index);
			DataReaderItem? result = null;
			foreach (DataReaderItem dataReaderItem in dataReader.Read())
			{
				result = new DataReaderItem?(dataReaderItem);
			}
			return result;
        }


        /// <summary>
        /// Appends the given columns of the listed style rows to the builder, one line per row, and
        /// handles the accounts one at a time, each against its own table index.
        /// </summary>
        public static void PasteFromGrid(Prilarix.Common.Progress aProgress, Dictionary<long, List<long>> aDic, List<SqlColumn> sqlColumns,
            char spltChar, ref StringBuilder _Builder)
        {
            try
            {
                var accounts = aDic.Keys.ToList();
                int t = 0;
                for (var i = 0; i < accounts.Count; i++)
                {
                    var tAccountID = accounts[i];
                    var tIndex = DBKeyHelper.GetTableIndex(tAccountID);
                    var ids = aDic[tAccountID];
                    var mlist = Sem.AdvancedStylesList.Select(sqlColumns.ToArray());

                    // The filter compares Id with the account's whole id array, so only that
                    // account's listed styles are read from its index.
                    mlist.WhereBuilder = Sem.AdvancedStylesList.Id == ids.ToArray();

                    foreach (var row in mlist.ExecuteDataReader(tIndex).Read())
                    {
                        if (aProgress != null)
                        {
                            // Cancelling returns at once, leaving the lines already appended in
                            // the builder.
                            if (aProgress.IsCancel)
                            {
                                return;
                            }
                            // The counter counts rows across all accounts, not per account, so the
                            // progress value keeps rising from one account to the next.
                            Interlocked.Increment(ref t);
                            aProgress.SetValue(t);
                        }

                        #region 拼接数据
                        // Every value is followed by the separator, the last one included; for
                        // example, columns A and B with a tab give "a\tb\t" and then a line break.
                        foreach (var col in sqlColumns)
                        {
                            _Builder.Append(getText(col, row));
                            _Builder.Append(spltChar);
                        }
                        _Builder.AppendLine();
                        #endregion 拼接数据
                    }

                }

            }
            catch (Exception err)
            {
                // As in PasteStyle, a failure is only logged, and the builder keeps whatever had
                // been appended before it.
                LogHelper.Error("PasteFromGrid()粘贴皇冠样式粘贴数据错误", err);
            }
        }
        /// <summary>
        /// Returns a fixed join layout from the style table to its editor, group, plan, editor and
        /// account tables. Every link is a left join, so styles without those rows stay, except the
        /// last link, an inner join that keeps only styles with an IdeaReportConvertStatis row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static JoinTable[] GetJoins(DBIndex dBIndex)
        {
            return new JoinTable[]
            {
                new JoinTable(Sem.AdvancedStylesList, Prilarix.Data.V3.TableJoin.LeftJoin, Sem.CrownStyleEditor),
				new JoinTable(Sem.AdvancedStylesList, Prilarix.Data.V3.TableJoin.LeftJoin, Sem.GroupList),
				new JoinTable(Sem.GroupList, Prilarix.Data.V3.TableJoin.LeftJoin, Sem.PlanList),
				new JoinTable(Sem.GroupList, Prilarix.Data.V3.TableJoin.LeftJoin, Sem.GroupEditor),
				new JoinTable(Sem.PlanList, Prilarix.Data.V3.TableJoin.LeftJoin, Sem.PlanEditor),
				new JoinTable(Sem.PlanList, Prilarix.Data.V3.TableJoin.LeftJoin, Sem.Account),
				new JoinTable(Sem.AdvancedStylesList, Prilarix.Data.V3.TableJoin.InnerJoin, Sem.IdeaReportConvertStatis)
            };
        }
    }
}
