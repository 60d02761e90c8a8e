/*
 * Bulk-updates one editor column of SEM tag abstracts across many ideas, and reads single columns
 * or editor rows by idea id. UpdataEditor validates the value once, resolves the database index
 * from the account id, splits the idea ids into chunks and runs TagFieldUpdater.UpdateFieldValues
 * on each chunk in parallel. Each chunk queries its ideas, builds update commands with
 * BuildEditorParameters and UpdateValidStatus, and executes its commands as one batch. The chunks
 * share the validation result, the database index and a success counter, which they increment with
 * Interlocked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Valid;
using Prilarix.Common;
using QuaveNor.v3;
using Prilarix.HuiChuan.Common;
using log4net;
using Table = Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMTagAbstract
    {
        /// <summary>
        /// Reads and writes the static ColumnArray directly, so setting it replaces the array for
        /// every caller.
        /// </summary>
        public static SqlColumn[] SelectedColumn
        {
            get { return ColumnArray; }
            set { ColumnArray = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object GetSEMIdea(int plat, long accId, long ideaId, SqlColumn column)
        {
            if (accId == 0) { return null; }
            var dbIndex = DBKeyHelper.GetDBIndex(accId);

            var cmd = Table.SEMTagAbstract.Select(column);
            cmd.WhereBuilder = Table.SEMTagAbstract.IdeaId == ideaId;
            var rt = cmd.ExecuteScalar(dbIndex);

            if (rt == DBNull.Value) { return null; }
            return rt;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReaderItem? GetSelectedItem(long aAccId, long aIdeaId)
        {
            var index = DBKeyHelper.GetDBIndex(aAccId);

            var item = Table.SEMTagAbstractEditor.Select();
            item.WhereBuilder = Table.SEMTagAbstractEditor.IdeaId == aIdeaId;

            var drs = item.ExecuteDataReader(index).Read();

            if (drs == null) return null;

            return drs.ToList().Cast<DataReaderItem?>().FirstOrDefault();
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int UpdataEditor(long accId, List<long> aId,
            Column aColumn, object aValue, Progress aProgress)
        {
            var updater = new TagFieldUpdater();
            updater.aProgress = aProgress;
            updater.aColumn = aColumn;
            updater.aValue = aValue;
            try {
                if (updater.aProgress != null && updater.aProgress.IsCancel) return 0;

                //验证
                updater._Valid = SEMTagAbstractValid.ValidColumn(updater.aColumn, updater.aValue, accId);

                updater._Index = DBKeyHelper.GetDBIndex(accId);

                // Each chunk becomes one Parallel.ForEach iteration, with its own query and its
                // own command batch.
                var id = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);

                // The counter is reset before the loop because all chunks add to this shared field
                // concurrently.
                updater._SuccessCount = 0;
                Parallel.ForEach(id, updater.UpdateFieldValues);

                // A cancel during the loop yields 0 even though chunks that finished earlier may
                // already have executed their commands.
                if (updater.aProgress != null && updater.aProgress.IsCancel) return 0;
                return updater._SuccessCount;
            }
            catch (Exception ex) {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120194), ex);
                return 0;
            }

        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsEditorTagZero(DBIndex dbIndex, DataReaderItem item)
        {
            return (int)item[Table.SEMTagAbstractEditor.EditorTag] == 0;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string UpdateValidStatus(ValidResult valid, List<LocalStatusModel> statusList, string column)
        {
            var filter = new LocalStatusColumnFilter();
            filter.ValidColumn = column;

            if (valid != null)
            {
                if (statusList == null)
                {
                    statusList = new List<LocalStatusModel>();
                }
                else
                {
                    statusList.RemoveAll(filter.IsValidColumnStatus);
                }
                statusList.Add(new LocalStatusModel()
                {
                    ColumnName = filter.ValidColumn,
                    ErrorCode = valid.ErrorCode
                });
            }
            else if (statusList != null)
            {
                statusList.RemoveAll(filter.IsValidColumnStatusCheck);
            }

            if (statusList == null || statusList.Count == 0) return "";
            return MyJson.SerializeObject(statusList, "");
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Command BuildEditorQuery(Column column, List<long> ideaIds)
        {
            var cmd = Table.IdeaList.Select(
                (SqlColumn)column,
                Table.IdeaList.GroupId,
                Table.IdeaList.IdeaId,
                Table.IdeaList.PlanId,
                Table.SEMTagAbstractEditor.LocalStatus,
                Table.SEMTagAbstractEditor.EditorTag);

            cmd.InnerJoin(Table.IdeaList, Table.SEMTagAbstractEditor,
                new ColumnPair(Table.IdeaList.IdeaId, Table.SEMTagAbstractEditor.IdeaId));

            if (ideaIds != null && ideaIds.Count > 0)
            {
                cmd.WhereBuilder = Table.IdeaList.IdeaId == ideaIds.ToArray();
            }
            return cmd;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Parameters BuildEditorParameters(Column column, object value, int editorTag, string localStatus = null)
        {
            var parameters = new ParameterArray();
            BTag.GetParameter(column, value, ref parameters, true);

            if (editorTag == 0)
            {
                parameters.Add(Table.SEMTagAbstractEditor.EditorTag, new int?(2), false);
            }
            parameters.Add(Table.SEMTagAbstractEditor.LocalStatus, localStatus, false);
            return parameters;
        }

        // The state objects that UpdataEditor and UpdateValidStatus hand to their parallel loop and to
        // List.RemoveAll; the loop body follows ValidModify in BSEMTagAbstract.UnifiedEdits.cs.
        private sealed class TagFieldUpdater
        {
            public Progress aProgress;
            public Column aColumn;
            public object aValue;
            public ValidResult _Valid;
            public DBIndex _Index;
            public int _SuccessCount;

            /// <summary>
            /// Writes aValue into aColumn of one chunk of ideas: rows whose stored value already equals
            /// aValue only count, the others get the new value, their local status and a tag record.
            /// </summary>
            internal void UpdateFieldValues(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                var reader = BuildEditorQuery(aColumn, ids).ExecuteDataReader(_Index);
                var commands = new List<Command>();
                foreach (var item in reader.Read())
                {
                    // Cancelling here returns before ExCommand, so none of this chunk's collected
                    // commands run.
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    object obj = item[aColumn];
                    // A matching stored value counts as a success and leaves the row and its local
                    // status untouched; a null on either side always takes the update path.
                    if (obj != null && aValue != null && BTag.CheckValue(aColumn, obj, aValue))
                    {
                        System.Threading.Interlocked.Increment(ref _SuccessCount);
                        continue;
                    }
                    // The stored JSON may yield a null list, which UpdateValidStatus handles.
                    var status = MyJson.Deserialize<List<LocalStatusModel>>((string)item[Table.SEMTagAbstractEditor.LocalStatus]);
                    string localStatus = UpdateValidStatus(_Valid, status, aColumn.Name);
                    int tag = (int)item[Table.SEMTagAbstractEditor.EditorTag];
                    var command = Table.SEMTagAbstractEditor.Update();
                    // The parameters are built from the stored tag, before the Original-to-Update
                    // change below, which affects only the tag passed to IdeaEdit.
                    command.Parameters = new Parameters[] { BuildEditorParameters(aColumn, aValue, tag, localStatus) };
                    command.WhereBuilder = Table.SEMTagAbstractEditor.IdeaId == (long)item[Table.IdeaList.IdeaId];
                    if (tag == (int)ETagType.Original)
                    {
                        tag = (int)ETagType.Update;
                    }
                    // commands collects the work for every row in the chunk, and it is executed
                    // together after the loop.
                    BCommandHelper.IdeaEdit(commands, command, (long)item[Table.IdeaList.IdeaId], item, (ETagType)tag, localStatus, BSEMTagAbstractEditor.InsertTagCommand);
                    System.Threading.Interlocked.Increment(ref _SuccessCount);
                }
                // Runs one batch per chunk against the index resolved for the account, passing the
                // progress object along.
                BCommandHelper.ExCommand(_Index, commands, aProgress);
            }
        }

        /// <summary>
        /// Matches the LocalStatusModel entries of one column (ValidColumn); both methods apply the same test.
        /// </summary>
        private sealed class LocalStatusColumnFilter
        {
            /// <summary>
            /// Set by UpdateValidStatus to the column name; entries match by exact string equality.
            /// </summary>
            public string ValidColumn;

            internal bool IsValidColumnStatus(LocalStatusModel e)
            {
                return e.ColumnName == ValidColumn;
            }

            internal bool IsValidColumnStatusCheck(LocalStatusModel e)
            {
                return e.ColumnName == ValidColumn;
            }
        }
    }

}
