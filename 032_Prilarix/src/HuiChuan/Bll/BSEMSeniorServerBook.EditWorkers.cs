/*
 * Worker objects for batch jobs over editor rows keyed by idea id, each holding a progress handle,
 * a database index and, where needed, an account id, counters or a shared bag of plan ids. Each
 * worker method takes one list of ids and reads the matching rows. It stops when the progress
 * reports cancellation, checked before the query and again on every row. It then either calls
 * delete and update helpers directly or collects commands in a list. That list is run through
 * BCommandHelper.ExCommand whenever it grows past AppConfig.LargeTaskCount and once more after the
 * last row. Counters in the delete workers are raised with Interlocked or under a lock, and the
 * word-edit workers collect plan ids in a ConcurrentBag.
 */
using Prilarix.HuiChuan.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Text.RegularExpressions;
using Prilarix.Common;
using Prilarix.ExControl;
using static QuaveNor.Ellanix.Account;
using Prilarix.HuiChuan.Model;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    /// <summary>
    /// 推广优选编辑表
    /// </summary>
    public partial class BSEMSeniorServerBook
    {
        /// <summary>
        /// Holds a predicate that picks out the parameter written to the editor's LocalStatus
        /// column.
        /// </summary>
        [Serializable]
        private sealed class LocalStatusFilter
        {
            /// <summary>
            /// Shared single instance, so callers can use MatchesLocalStatus without creating
            /// objects.
            /// </summary>
            public static readonly LocalStatusFilter Instance = new LocalStatusFilter();
            /// <summary>
            /// Nothing in this class assigns this field, so it stays null until code outside the
            /// class sets it.
            /// </summary>
            public static Func<Parameter, bool> LocalStatusPredicate;

            /// <summary>
            /// Matches by column name only, with a case-sensitive string comparison, so a parameter
            /// for another table's column of the same name also matches.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool MatchesLocalStatus(Parameter a)
            {
                return a.Column.Name.Equals(SEMSeniorServerBookEditor.LocalStatus.Name);
            }
        }

        /// <summary>
        /// Carries one account id so MatchesAccount can be used as a predicate over AccItem values.
        /// </summary>
        private sealed class AccountFilter
        {
            /// <summary>
            /// Must be set before MatchesAccount is called; the default 0 matches only items whose
            /// Aid is 0.
            /// </summary>
            public long AccountId;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool MatchesAccount(AccItem a)
            {
                return a.Aid == AccountId;
            }
        }

        /// <summary>
        /// Marks one batch of ideas as deleted, counting in _Count how many rows ended up deleted
        /// or tagged for deletion.
        /// </summary>
        private sealed class DeleteContext
        {
            public Progress aProgress;
            /// <summary>
            /// Accumulates across every ApplyEditorTags call on this instance and is never reset
            /// here.
            /// </summary>
            public int _Count;
            public List<SqlColumn> _NeedColumn;
            public DBIndex _Index;

            /// <summary>
            /// Sorts rows by editor tag into three outcomes. Rows already tagged Delete are only
            /// counted. Rows tagged Add are removed from the editor table, the idea list and the
            /// tags. All other rows are retagged and get a Delete tag record. For example, ids 1 to
            /// 5 tagged Delete, Add, Add, 0 and Update raise _Count by 1 at once. Ids 2 and 3 go to
            /// the delete list, while 4 and 5 get the update. _Count then grows by the row counts
            /// each call reports.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void ApplyEditorTags(List<long> ids)
            {
                // Any exception is logged and swallowed, so the caller sees only whatever _Count
                // had reached before the failure.
                try
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    Command command = CommandFactories2.SemBookCommands.SelectIdeasJoinedWithList(_NeedColumn);
                    command.WhereBuilder = (WhereBuilder)(SEMSeniorServerBookEditor.IdeaId == ids.ToArray());
                    List<long> list = new List<long>();
                    List<long> list2 = new List<long>();
                    List<Parameters> list3 = new List<Parameters>();
                    foreach (DataReaderItem item in command.ExecuteDataReader(_Index).Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        Prilarix.HuiChuan.Common.BCommandHelper.ReportProgress(aProgress, 1, BSEMSeniorServerBook.FallbackText);
                        // The tag arrives as a string; text that MyConvert cannot parse becomes 0,
                        // which lands in the retag branch below.
                        ETagType tag = (ETagType)Prilarix.Common.MyConvert.ToInt((string)item[SEMSeniorServerBookEditor.EditorTag], 0);
                        if (tag == ETagType.Delete)
                        {
                            Interlocked.Increment(ref _Count);
                            continue;
                        }
                        if (tag == ETagType.Add)
                        {
                            list.Add((long)item[SEMSeniorServerBookEditor.IdeaId]);
                            continue;
                        }
                        list2.Add((long)item[SEMSeniorServerBookEditor.IdeaId]);
                        // The Delete tag parameters are built here but inserted only after the
                        // retag update has run.
                        list3.Add((Parameters)CommandFactories2.SemBookCommands.BuildTagFilterParameters(item, ETagType.Delete));
                    }
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    // Order matters: editor rows go first, then the same ids are removed from the
                    // idea list and their tag records.
                    if (list != null && list.Count > 0)
                    {
                        int num = CommandFactories2.SemBookCommands.DeleteIdeasByIds(_Index, list);
                        lock (this)
                        {
                            _Count += num;
                        }
                        Prilarix.HuiChuan.Bll.BSEMIdeaList.Delete(_Index, list);
                        Prilarix.HuiChuan.Bll.BTag.DeleteTag(_Index, list, ELocalMateriayType.SEMSeniorServerBook, true, null);
                    }
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    // With no rows needing a retag the method ends here, so InsertTag is never
                    // called with an empty list.
                    if (list2 == null || list2.Count <= 0)
                    {
                        return;
                    }
                    int num2 = CommandFactories2.SemBookCommands.UpdateEditorTagByIds(_Index, list2);
                    lock (this)
                    {
                        _Count += num2;
                    }
                    // A shortfall is only logged; the tag records for every collected row are
                    // still inserted below.
                    if (list2 != null && num2 < list2.Count)
                    {
                        Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120124));
                    }
                    Prilarix.HuiChuan.Bll.BTag.InsertTag(_Index, list3);
                }
                catch (Exception ex)
                {
                    Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(141966), ex);
                }
            }
        }

        /// <summary>
        /// Replaces each selected idea with a copy under a freshly drawn id, then deletes the
        /// originals for the account.
        /// </summary>
        private sealed class DeleteReAddContext
        {
            public Progress aProgress;
            public long AccountId;
            public int _SuccessCount;
            public List<SqlColumn> _NeedColumns;
            public DBIndex _Index;

            /// <summary>
            /// Reads the rows and builds delete-and-re-add commands per row, flushing them in
            /// chunks. It then calls SetUUID and finally deletes the original ids. If cancellation
            /// comes after the inserts ran, the method returns before that deletion, so both the
            /// copies and the originals remain.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void DeleteIdeas(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                Command command = CommandFactories2.SemBookCommands.SelectIdeasJoinedWithList(_NeedColumns);
                // With null or empty ids no filter is set, so the query reads every row it
                // selects, and the final delete receives the same ids.
                if (ids != null && ids.Count > 0)
                {
                    command.WhereBuilder = (WhereBuilder)(SEMSeniorServerBookEditor.IdeaId == ids.ToArray());
                }
                DataReader dataReader = command.ExecuteDataReader(_Index);
                List<Command> list = new List<Command>();
                foreach (DataReaderItem item in dataReader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    // One new id per row, drawn for this account and the Idea material type.
                    long addID = Prilarix.HuiChuan.Common.AddMaterialID.GetAddID(AccountId, ELocalMateriayType.Idea);
                    string title = (string)item[SEMSeniorServerBookEditor.Title];
                    Prilarix.HuiChuan.Common.BCommandHelper.IdeaDeleteAdd(list, addID, item, CommandFactories2.SemBookCommands.CreateIdeaInsertForId, CommandFactories2.SemBookCommands.CreateTagInsertForIdea, title);
                    // Counts rows for which commands were built, not rows the database confirmed.
                    Interlocked.Increment(ref _SuccessCount);
                    if (list.Count > AppConfig.LargeTaskCount)
                    {
                        // The progress amount is a third of the command count, e.g. 301 pending
                        // commands report 100.
                        Prilarix.HuiChuan.Common.BCommandHelper.ExCommand(_Index, list, aProgress, BSEMSeniorServerBook.FallbackText, list.Count / 3);
                        list.Clear();
                    }
                }
                // Flushes whatever is left, which may be an empty list when the last chunk was
                // just cleared.
                Prilarix.HuiChuan.Common.BCommandHelper.ExCommand(_Index, list, aProgress, BSEMSeniorServerBook.FallbackText, list.Count / 3);
                // Called once, after all new ids for this batch have been drawn and before the
                // originals are deleted.
                Prilarix.HuiChuan.Common.AddMaterialID.SetUUID(AccountId);
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                BSEMSeniorServerBook.DeleteSEMSeniorServerBook(AccountId, ids, null);
            }
        }

        /// <summary>
        /// Sets one column to aValue on each selected idea, updating its local status and tag along
        /// the way.
        /// </summary>
        private sealed class ColumnUpdateTask
        {
            public Progress aProgress;
            public Column aColumn;
            public object aValue;
            public DBIndex _Index;
            public ValidResult _Valid;
            public int _SuccessCount;

            /// <summary>
            /// Rows where both the stored and the new value are non-null and BTag.CheckValue
            /// accepts them get only a progress tick. Every other row gets an update command plus
            /// the commands IdeaEdit adds.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void UpdateColumnValues(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                DataReader dataReader = BSEMSeniorServerBook.SelectIdeasByColumn(aColumn, ids).ExecuteDataReader(_Index);
                List<Command> list = new List<Command>();
                foreach (DataReaderItem item in dataReader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    // A null stored value or a null aValue always takes the update path, because
                    // CheckValue is not consulted then.
                    object obj = item[aColumn];
                    if (obj != null && aValue != null && BTag.CheckValue(aColumn, obj, aValue))
                    {
                        Prilarix.HuiChuan.Common.BCommandHelper.ReportProgress(aProgress, 1, BSEMSeniorServerBook.CommandTag);
                    }
                    else
                    {
                        // The LocalStatus JSON is parsed into models so UpdateLocalStatus can
                        // return the new status text for this column under _Valid.
                        List<LocalStatusModel> localStatusModels = Prilarix.Common.MyJson.Deserialize<List<LocalStatusModel>>((string)item[SEMSeniorServerBookEditor.LocalStatus]);
                        string value = BSEMSeniorServerBook.UpdateLocalStatus(_Valid, localStatusModels, aColumn.Name);
                        // Created with no parameters; the single parameter set is assigned on the
                        // next statement.
                        Command command = SEMSeniorServerBookEditor.Update(new Parameter[0]);
                        command.Parameters = new Parameters[1]
                        {
                            BSEMSeniorServerBook.BuildEditorParameters(aColumn, aValue, (int)item[SEMSeniorServerBookEditor.EditorTag], value, null)
                        };
                        command.WhereBuilder = (WhereBuilder)(SEMSeniorServerBookEditor.IdeaId == (string)item[IdeaList.IdeaId]);
                        int num = (int)item[SEMSeniorServerBookEditor.EditorTag];
                        // Tag 0 is passed to IdeaEdit as 2, the same value the word-edit workers
                        // pair with ETagType.Update. Any other tag is kept as read.
                        num = ((num == 0) ? 2 : num);
                        long id = (long)item[IdeaList.IdeaId];
                        Prilarix.HuiChuan.Common.BCommandHelper.IdeaEdit(list, command, id, item, (ETagType)num, value, CommandFactories2.SemBookCommands.CreateTagInsertForIdea);
                        if (list.Count > AppConfig.LargeTaskCount)
                        {
                            Prilarix.HuiChuan.Common.BCommandHelper.ExCommand(_Index, list, aProgress, BSEMSeniorServerBook.CommandTag, list.Count / 2);
                            // Success is counted as half the flushed commands, e.g. 201 commands
                            // add 100.
                            _SuccessCount += list.Count / 2;
                            list.Clear();
                        }
                    }
                }
                // Final flush with the same half-count rule; an empty list adds 0.
                Prilarix.HuiChuan.Common.BCommandHelper.ExCommand(_Index, list, aProgress, BSEMSeniorServerBook.CommandTag, list.Count / 2);
                _SuccessCount += list.Count / 2;
            }
        }

        /// <summary>
        /// Applies a common word edit, via BSEMSeniorServerBook.ApplyCommonEdit, to each selected
        /// idea and records the plan ids of the ideas it changed.
        /// </summary>
        private sealed class CommonEditTask
        {
            public Progress aProgress;
            public long AccountId;
            public DBIndex _Index;
            public WordCommonEditModel wordCommonEditModel;
            /// <summary>
            /// Shared with the caller; the same plan id is added once per changed idea, so
            /// duplicates are expected.
            /// </summary>
            public ConcurrentBag<long> _ParentIds;

            /// <summary>
            /// Reads idea and editor columns for the given ids. It asks ApplyCommonEdit to fill a
            /// parameter set for each row and skips rows for which it returns false. It then queues
            /// either backup insert commands or in-place update commands and flushes them in chunks
            /// of more than AppConfig.LargeTaskCount, reporting a third of the count as progress.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void ApplyCommonEdit(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                List<SqlColumn> list2 = new List<SqlColumn>();
                list2.AddRange(BSEMSeniorServerBook.IdeaColumns);
                list2.AddRange(BSEMSeniorServerBook.EditorColumns);
                DataReader dataReader = CommandFactories2.SemBookCommands.SelectReader(_Index, list2.ToArray(), (WhereBuilder)(SEMSeniorServerBookEditor.IdeaId == list.ToArray()));
                List<Command> list3 = new List<Command>();
                foreach (DataReaderItem item in dataReader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    ParameterArray parameters = new ParameterArray();
                    string text = (string)item[SEMSeniorServerBookEditor.LocalStatus];
                    // A false result means the row needs no change, so it adds no plan id and no
                    // command.
                    if (!BSEMSeniorServerBook.ApplyCommonEdit(AccountId, text, item, wordCommonEditModel, ref parameters))
                    {
                        continue;
                    }
                    long key = (long)item[IdeaList.PlanId];
                    // The group id is read and discarded; only the plan id is recorded.
                    _ = (long)item[IdeaList.GroupId];
                    _ParentIds.Add(key);
                    string param_Name = BSEMSeniorServerBook.GetColumnValue((string)item[SEMSeniorServerBookEditor.Title], parameters, IdeaList.Title);
                    // The outer value passed on to BuildInsertCommands is always empty.
                    string param_OuterValue = "";
                    string param_InnerData = BSEMSeniorServerBook.ReadParameterString(text, parameters);
                    // With NeedBackup the edit goes through BuildInsertCommands with the account
                    // id instead of updating the existing row.
                    if (wordCommonEditModel.NeedBackup)
                    {
                        BSEMSeniorServerBook.BuildInsertCommands(AccountId, list3, parameters, item, param_Name, param_OuterValue, param_InnerData);
                    }
                    else
                    {
                        ETagType status = (ETagType)(int)item[SEMSeniorServerBookEditor.EditorTag];
                        // A zero tag becomes 2 in the written parameters and Update for
                        // IdeaWordEdit, so an untouched row is marked as edited.
                        if ((int)item[SEMSeniorServerBookEditor.EditorTag] == 0)
                        {
                            parameters.Add(SEMSeniorServerBookEditor.EditorTag, (int?)2, false);
                            status = ETagType.Update;
                        }
                        string str = (string)item[SEMSeniorServerBookEditor.Title];
                        Prilarix.HuiChuan.Common.BCommandHelper.IdeaWordEdit(list3, (long)item[SEMSeniorServerBookEditor.IdeaId], item, parameters, status, param_InnerData, CommandFactories2.SemBookCommands.UpdateIdeaById, CommandFactories2.SemBookCommands.CreateTagInsertForIdea, str);
                    }
                    if (list3.Count > AppConfig.LargeTaskCount)
                    {
                        Prilarix.HuiChuan.Common.BCommandHelper.ExCommand(_Index, list3, aProgress, BSEMSeniorServerBook.CommandTag, list3.Count / 3);
                        list3.Clear();
                    }
                }
                // Final flush of the remaining commands, which may be none.
                Prilarix.HuiChuan.Common.BCommandHelper.ExCommand(_Index, list3, aProgress, BSEMSeniorServerBook.CommandTag, list3.Count / 3);
            }
        }

        /// <summary>
        /// Same flow as CommonEditTask, but the per-row change comes from
        /// BSEMSeniorServerBook.ApplyDeleteEdit, which takes no account id.
        /// </summary>
        private sealed class DeleteEditTask
        {
            public Progress aProgress;
            public long AccountId;
            public DBIndex _Index;
            public WordDeleteEditModel wordDeleteEditModel;
            public ConcurrentBag<long> _ParentIds;

            /// <summary>
            /// Reads, filters, queues and flushes exactly as in CommonEditTask; only the edit
            /// function and its model differ.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void ApplyDeleteEdit(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                List<SqlColumn> list2 = new List<SqlColumn>();
                list2.AddRange(BSEMSeniorServerBook.IdeaColumns);
                list2.AddRange(BSEMSeniorServerBook.EditorColumns);
                DataReader dataReader = CommandFactories2.SemBookCommands.SelectReader(_Index, list2.ToArray(), (WhereBuilder)(SEMSeniorServerBookEditor.IdeaId == list.ToArray()));
                List<Command> list3 = new List<Command>();
                foreach (DataReaderItem item in dataReader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    ParameterArray parameters = new ParameterArray();
                    string localStatusStr = (string)item[SEMSeniorServerBookEditor.LocalStatus];
                    // Rows the delete edit leaves unchanged are skipped without recording their
                    // plan id.
                    if (!BSEMSeniorServerBook.ApplyDeleteEdit(localStatusStr, item, wordDeleteEditModel, ref parameters))
                    {
                        continue;
                    }
                    long key = (long)item[IdeaList.PlanId];
                    _ = (long)item[IdeaList.GroupId];
                    _ParentIds.Add(key);
                    string param_Name = BSEMSeniorServerBook.GetColumnValue((string)item[SEMSeniorServerBookEditor.Title], parameters, IdeaList.Title);
                    string param_OuterValue = "";
                    string param_InnerData = BSEMSeniorServerBook.ReadParameterString(localStatusStr, parameters);
                    // Backup inserts still use AccountId even though the edit itself does not.
                    if (wordDeleteEditModel.NeedBackup)
                    {
                        BSEMSeniorServerBook.BuildInsertCommands(AccountId, list3, parameters, item, param_Name, param_OuterValue, param_InnerData);
                    }
                    else
                    {
                        ETagType status = (ETagType)(int)item[SEMSeniorServerBookEditor.EditorTag];
                        // Tag 0 is promoted to 2 and ETagType.Update here too, keeping the three
                        // word-edit workers consistent.
                        if ((int)item[SEMSeniorServerBookEditor.EditorTag] == 0)
                        {
                            parameters.Add(SEMSeniorServerBookEditor.EditorTag, (int?)2, false);
                            status = ETagType.Update;
                        }
                        string str = (string)item[SEMSeniorServerBookEditor.Title];
                        Prilarix.HuiChuan.Common.BCommandHelper.IdeaWordEdit(list3, (long)item[SEMSeniorServerBookEditor.IdeaId], item, parameters, status, param_InnerData, CommandFactories2.SemBookCommands.UpdateIdeaById, CommandFactories2.SemBookCommands.CreateTagInsertForIdea, str);
                    }
                    if (list3.Count > AppConfig.LargeTaskCount)
                    {
                        Prilarix.HuiChuan.Common.BCommandHelper.ExCommand(_Index, list3, aProgress, BSEMSeniorServerBook.CommandTag, list3.Count / 3);
                        list3.Clear();
                    }
                }
                // Final flush of the remaining commands.
                Prilarix.HuiChuan.Common.BCommandHelper.ExCommand(_Index, list3, aProgress, BSEMSeniorServerBook.CommandTag, list3.Count / 3);
            }
        }

        /// <summary>
        /// Same flow as CommonEditTask, with the change coming from ApplyReplaceEdit, which also
        /// takes the prepared _Regex.
        /// </summary>
        private sealed class ReplaceEditTask
        {
            public Progress aProgress;
            public long AccountId;
            public DBIndex _Index;
            public WordReplaceEditModel wordReplaceEditModel;
            /// <summary>
            /// Passed unchanged to every ApplyReplaceEdit call, so one compiled pattern serves all
            /// rows of the batch.
            /// </summary>
            public Regex _Regex;
            public ConcurrentBag<long> _ParentIds;

            /// <summary>
            /// Reads, filters, queues and flushes as in CommonEditTask; the LocalStatus text is
            /// read a second time from the row for ReadParameterString.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void ApplyReplaceEdit(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                List<SqlColumn> list2 = new List<SqlColumn>();
                list2.AddRange(BSEMSeniorServerBook.IdeaColumns);
                list2.AddRange(BSEMSeniorServerBook.EditorColumns);
                DataReader dataReader = CommandFactories2.SemBookCommands.SelectReader(_Index, list2.ToArray(), (WhereBuilder)(SEMSeniorServerBookEditor.IdeaId == list.ToArray()));
                List<Command> list3 = new List<Command>();
                foreach (DataReaderItem item in dataReader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    ParameterArray parameters = new ParameterArray();
                    string text = (string)item[SEMSeniorServerBookEditor.LocalStatus];
                    // A false result skips the row, so rows the pattern does not change add no
                    // commands.
                    if (!BSEMSeniorServerBook.ApplyReplaceEdit(AccountId, text, item, wordReplaceEditModel, _Regex, ref parameters))
                    {
                        continue;
                    }
                    long key = (long)item[IdeaList.PlanId];
                    _ = (long)item[IdeaList.GroupId];
                    _ParentIds.Add(key);
                    string param_Name = BSEMSeniorServerBook.GetColumnValue((string)item[SEMSeniorServerBookEditor.Title], parameters, IdeaList.Title);
                    string param_OuterValue = "";
                    string param_InnerData = BSEMSeniorServerBook.ReadParameterString((string)item[SEMSeniorServerBookEditor.LocalStatus], parameters);
                    if (wordReplaceEditModel.NeedBackup)
                    {
                        BSEMSeniorServerBook.BuildInsertCommands(AccountId, list3, parameters, item, param_Name, param_OuterValue, param_InnerData);
                    }
                    else
                    {
                        // Tag 0 is promoted to 2 and ETagType.Update, matching the other word-edit
                        // workers.
                        ETagType status = (ETagType)(int)item[SEMSeniorServerBookEditor.EditorTag];
                        if ((int)item[SEMSeniorServerBookEditor.EditorTag] == 0)
                        {
                            parameters.Add(SEMSeniorServerBookEditor.EditorTag, (int?)2, false);
                            status = ETagType.Update;
                        }
                        string str = (string)item[SEMSeniorServerBookEditor.Title];
                        Prilarix.HuiChuan.Common.BCommandHelper.IdeaWordEdit(list3, (long)item[SEMSeniorServerBookEditor.IdeaId], item, parameters, status, param_InnerData, CommandFactories2.SemBookCommands.UpdateIdeaById, CommandFactories2.SemBookCommands.CreateTagInsertForIdea, str);
                    }
                    if (list3.Count > AppConfig.LargeTaskCount)
                    {
                        Prilarix.HuiChuan.Common.BCommandHelper.ExCommand(_Index, list3, aProgress, BSEMSeniorServerBook.CommandTag, list3.Count / 3);
                        list3.Clear();
                    }
                }
                // Final flush of the remaining commands.
                Prilarix.HuiChuan.Common.BCommandHelper.ExCommand(_Index, list3, aProgress, BSEMSeniorServerBook.CommandTag, list3.Count / 3);
            }
        }

        private sealed partial class InsertEditTask
        {
            public Progress aProgress;
            public long AccountId;
            public DBIndex _Index;
            public WordInsertEditModel wordInsertEditModel;
            /// <summary>
            /// Shared bag that receives plan ids in the same way as in the other word-edit workers.
            /// </summary>
            public ConcurrentBag<long> _ParentIds;
        }
    }
}
