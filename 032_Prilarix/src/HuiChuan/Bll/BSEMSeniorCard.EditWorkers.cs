/*
 * Holds one worker class per batch card operation for the senior card editor: deleting, copying
 * then deleting, setting one column, and the word common, delete and replace edits. Each worker
 * keeps its shared inputs (progress, database index, account id, edit model) in public fields,
 * which must be set before its one method is called with a list of card ids. That method reads
 * those cards, checks the progress for cancellation before reading and again for each row, and
 * queues commands. Queued commands run once they exceed AppConfig.LargeTaskCount and again at the
 * end. Counters are raised with Interlocked or under a lock, and parent plan ids go into a
 * ConcurrentBag.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Text.RegularExpressions;
using System.Threading;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using static QuaveNor.Ellanix.Account;
using Prilarix.ExControl;
using Diagnostics;
using SemSeniorCards;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
    /// <summary>
    /// 卡片编辑器
    /// </summary>
    public partial class BSEMSeniorCard
    {
        /// <summary>
        /// Singleton holder for a parameter predicate; IsLocalStatusColumn matches the
        /// Func&lt;Parameter, bool&gt; signature of the static ColumnPredicate slot.
        /// </summary>
        private sealed class LocalStatusFilters
        {
            public static readonly LocalStatusFilters Instance = new LocalStatusFilters();
            public static Func<Parameter, bool> ColumnPredicate;

            internal bool IsLocalStatusColumn(Parameter a)
            {
                // string.Equals(string) is an ordinal, case-sensitive comparison; a parameter
                // whose Column or Name is null throws here rather than returning false.
                return a.Column.Name.Equals(SEMSeniorCardEditor.LocalStatus.Name);
            }
        }

        /// <summary>
        /// Captures an account id so MatchesAccount can be passed as a predicate over AccItem
        /// collections, keeping items whose Aid equals it.
        /// </summary>
        private sealed class AccountFilter
        {
            public long AccId;

            internal bool MatchesAccount(AccItem a)
            {
                return a.Aid == AccId;
            }
        }

        /// <summary>
        /// Deletes one batch of cards by sorting each by its EditorTag. Cards already tagged Delete
        /// are only counted. Cards tagged Add are removed outright together with their idea-list
        /// and tag rows. All other cards are re-tagged as Delete and get a delete tag row, and
        /// _Count adds up every card handled this way.
        /// </summary>
        private sealed class DeleteState
        {
            public Progress aProgress;
            public int _Count;
            public List<SqlColumn> _NeedColumn;
            public DBIndex _Index;

            internal void SyncTags(List<long> ids)
            {
                try
                {
                    if (aProgress != null && aProgress.IsCancel)
                        return;
                    // Reads only the columns in _NeedColumn, restricted to the ids of this batch.
                    var cmd = SemCardQueries.BuildIdeaSelect(_NeedColumn);
                    cmd.WhereBuilder = SEMSeniorCardEditor.IdeaId == ids.ToArray();
                    List<long> addIds = new List<long>();
                    List<long> serverIds = new List<long>();
                    List<Parameters> incomeBackIds = new List<Parameters>();
                    foreach (var item in cmd.ExecuteDataReader(_Index).Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                            return;
                        // Progress advances by one for every row read, whichever branch the row
                        // then takes.
                        BCommandHelper.ReportProgress(aProgress, 1, DefaultTitle);

                        // 删除
                        ETagType eTag = (ETagType)MyConvert.ToInt((string)item[SEMSeniorCardEditor.EditorTag], 0);
                        // A card already tagged Delete needs no write; it only adds to the count.
                        if (eTag == ETagType.Delete)
                            Interlocked.Increment(ref _Count);
                        else if (eTag == ETagType.Add)  // 新卡片
                            addIds.Add((long)item[SEMSeniorCardEditor.IdeaId]);
                        else
                        {
                            // Any other tag means the card exists on the server, so it is kept and
                            // marked for deletion rather than removed.
                            serverIds.Add((long)item[SEMSeniorCardEditor.IdeaId]);
                            // A tag-filter parameter for the Delete tag is built from the row
                            // here, and the whole list is inserted in one call after the loop.
                            incomeBackIds.Add((Parameters)SemCardQueries.BuildTagFilter(item, ETagType.Delete));
                        }
                    }

                    if (aProgress != null && aProgress.IsCancel)
                        return;
                    // 删除本地无服务器id的卡片
                    if (addIds != null && addIds.Count > 0)
                    {
                        // The number of rows removed is added to the shared count under a lock.
                        var delCount = SemCardQueries.DeleteIdeas(_Index, addIds);
                        lock (DefaultTitle)
                            _Count += delCount;

                        // The idea-list and tag rows for the same ids are removed too, after the
                        // card rows themselves.
                        BSEMIdeaList.Delete(_Index, addIds);
                        BTag.DeleteTag(_Index, addIds, ELocalMateriayType.SEMSeniorCard, true);
                    }

                    if (aProgress != null && aProgress.IsCancel)
                        return;
                    // 修改删除本地有服务器id的卡片
                    if (serverIds != null && serverIds.Count > 0)
                    {
                        // count is the number of cards re-tagged; for example, 50 ids with 48
                        // updated rows adds 48 to _Count.
                        int count = SemCardQueries.SetEditorTagForIdeas(_Index, serverIds);
                        lock (DefaultTitle)
                            _Count += count;

                        if (serverIds != null)
                        {
                            // A shortfall is only logged; the tag rows for every server id are
                            // still inserted below.
                            if (count < serverIds.Count)
                                AppLogger.Logger.Error("删除卡片出错了");
                        }

                        BTag.InsertTag(_Index, incomeBackIds);
                    }
                }
                catch (Exception ex)
                {
                    // Any exception is logged and swallowed, so _Count keeps whatever was added
                    // before the failure and the caller gets no error.
                    AppLogger.Logger.Error("高级版手机端卡片删除出错了", ex);
                }
            }
        }

        /// <summary>
        /// Copies each card in a batch into a new card under a freshly allocated id, then deletes
        /// the originals; _SuccessCount counts the rows copied.
        /// </summary>
        private sealed class DeleteReAddState
        {
            public Progress aProgress;
            public long AccId;
            public int _SuccessCount;
            public List<SqlColumn> _NeedColumns;
            public DBIndex _Index;

            internal void CopyIdeas(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel)
                    return;
                var cmd = SemCardQueries.BuildIdeaSelect(_NeedColumns);
                // With a null or empty id list no where clause is set, so the select covers every
                // card under _Index.
                if (ids != null && ids.Count > 0)
                    cmd.WhereBuilder = SEMSeniorCardEditor.IdeaId == ids.ToArray();
                var reader = cmd.ExecuteDataReader(_Index);
                List<Command> commands = new List<Command>();
                foreach (var item in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                        return;
                    // A new id is taken for the account for each row before its insert and tag
                    // commands are queued.
                    long newId = AddMaterialID.GetAddID(AccId, ELocalMateriayType.Idea);
                    string title = (string)item[SEMSeniorCardEditor.Title];
                    BCommandHelper.IdeaDeleteAdd(commands, newId, item, SemCardQueries.CreateCardInsert, SemCardQueries.InsertTag, title);
                    Interlocked.Increment(ref _SuccessCount);
                    // The last argument of ExCommand is a third of the queued count; for example,
                    // 301 queued commands pass 100.
                    if (commands.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommand(_Index, commands, aProgress, DefaultTitle, commands.Count / 3);
                        commands.Clear();
                    }
                }
                // Flushes whatever is left after the loop, which may be an empty list.
                BCommandHelper.ExCommand(_Index, commands, aProgress, DefaultTitle, commands.Count / 3);
                // Called once, after every new id for this batch has been taken.
                AddMaterialID.SetUUID(AccId);
                // On a cancel at this point the copies are already written, but the original cards
                // are not deleted.
                if (aProgress != null && aProgress.IsCancel)
                    return;
                BSEMSeniorCard.DeleteSEMSeniorCard(AccId, ids, null);
            }
        }

        /// <summary>
        /// Sets one column (aColumn) to aValue on each card in a batch. Rows whose current value
        /// already matches are skipped. Each other row gets a local-status message built from
        /// _Valid, and an edit record whose tag is Update when the stored tag is 0.
        /// </summary>
        private sealed class ColumnUpdateWorker
        {
            public Progress aProgress;
            public Column aColumn;
            public object aValue;
            public DBIndex _Index;
            public ValidResult _Valid;
            public int _SuccessCount;

            internal void UpdateStatusColumn(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel)
                    return;
                var reader = SelectIdeaStatus(aColumn, ids).ExecuteDataReader(_Index);
                List<Command> _Commands = new List<Command>();

                foreach (var item in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                        return;
                    // 解决卡片信息不同属性同一个值执行多遍问题
                    object oval = item[aColumn];
                    // Rows that need no change still report progress, so the progress total
                    // includes skipped rows.
                    if (oval != null && aValue != null && BTag.CheckValue(aColumn, oval, aValue))
                    {
                        BCommandHelper.ReportProgress(aProgress, 1, DefaultDescription);
                        continue;
                    }
                    // LocalStatus is stored as a JSON list, which is read here so the message for
                    // this column can be rebuilt.
                    List<LocalStatusModel> localStatus = MyJson.Deserialize<List<LocalStatusModel>>((string)item[SEMSeniorCardEditor.LocalStatus]);
                    string msg = BuildLocalStatus(_Valid, localStatus, aColumn.Name);
                    var command = SEMSeniorCardEditor.Update();
                    // The update parameters carry the row's stored EditorTag; the value 0 is only
                    // replaced for the edit record below.
                    command.Parameters = new Parameters[] { CreateParameters(aColumn, aValue, (int)item[SEMSeniorCardEditor.EditorTag], msg, null) };
                    command.WhereBuilder = SEMSeniorCardEditor.IdeaId == item[IdeaList.IdeaId];

                    var tag = (int)item[SEMSeniorCardEditor.EditorTag];
                    // A stored tag of 0 is recorded as Update.
                    if (tag == 0) tag = (int)ETagType.Update;
                    long IdeaId = (long)item[IdeaList.IdeaId];
                    BCommandHelper.IdeaEdit(_Commands, command, IdeaId, item, (ETagType)tag, msg, SemCardQueries.InsertTag);
                    // 分开执行，不要处理大量的command
                    if (_Commands.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommand(_Index, _Commands, aProgress, DefaultDescription, _Commands.Count / 2);
                        // Success is counted as half the flushed commands; for example, 501
                        // commands add 250.
                        _SuccessCount += (_Commands.Count / 2);
                        _Commands.Clear();
                    }
                }

                // The final flush counts its remainder the same way; an empty list adds 0.
                BCommandHelper.ExCommand(_Index, _Commands, aProgress, DefaultDescription, _Commands.Count / 2);
                _SuccessCount += (_Commands.Count / 2);
            }
        }

        /// <summary>
        /// Applies a common word edit to a batch of cards. Rows the edit does not change are
        /// skipped. For each changed row, the card's plan id is collected, and either new-card
        /// insert commands (when NeedBackup is set) or in-place update commands are queued.
        /// </summary>
        private sealed class WordCommonEditState
        {
            public Progress aProgress;
            public long AccId;
            public DBIndex _Index;
            public WordCommonEditModel wordCommonEditModel;
            public ConcurrentBag<long> _ParentIds;

            internal void ApplyWordCommonEdits(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                    return;
                // Reads the base columns plus the columns used for copying cards, since the backup
                // path rebuilds whole cards from these rows.
                List<SqlColumn> columns = new List<SqlColumn>();
                columns.AddRange(BaseColumns);
                columns.AddRange(APICopyIdeaColumn);
                var reader = SemCardQueries.ReadCards(_Index, columns.ToArray(), SEMSeniorCardEditor.IdeaId == list.ToArray());
                List<Command> commands = new List<Command>();
                foreach (var item in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                        return;
                    ParameterArray parameters = new ParameterArray();
                    string localStatus = (string)item[SEMSeniorCardEditor.LocalStatus];
                    // ApplyCommonEdit fills parameters through ref and returns false when the card
                    // is not to be changed; such rows report no progress and add no plan id.
                    if (!ApplyCommonEdit(AccId, localStatus, item, wordCommonEditModel, ref parameters))
                        continue;

                    long planId = (long)item[IdeaList.PlanId];
                    // The plan id is added once per changed card, so the bag can hold the same
                    // plan id many times.
                    _ParentIds.Add(planId);
                    // The title is resolved from the row's current title and the pending
                    // parameters; the description is always passed as an empty string.
                    string title = GetColumnValue((string)item[SEMSeniorCardEditor.Title], parameters, IdeaList.Title);
                    string desc = "";
                    string status = MergeLocalStatus(localStatus, parameters);
                    // With NeedBackup set, the card is written as new rows through
                    // BuildInsertCommands instead of being updated in place.
                    if (wordCommonEditModel.NeedBackup)
                        BuildInsertCommands(AccId, commands, parameters, item, title, desc, status);
                    else
                    {
                        ETagType tag = (ETagType)(int)item[SEMSeniorCardEditor.EditorTag];
                        // When the stored tag is 0, the update also writes EditorTag = Update, and
                        // the edit record uses Update as well.
                        if ((int)item[SEMSeniorCardEditor.EditorTag] == 0)
                        {
                            parameters.Add(SEMSeniorCardEditor.EditorTag, new int?((int)ETagType.Update), false);
                            tag = ETagType.Update;
                        }
                        string oldTitle = (string)item[SEMSeniorCardEditor.Title];
                        BCommandHelper.IdeaWordEdit(commands, (long)item[SEMSeniorCardEditor.IdeaId], item, parameters, tag, status, SemCardQueries.CreateCardUpdate, SemCardQueries.InsertTag, oldTitle);
                    }

                    // Flushes once more than LargeTaskCount commands are queued, passing a third
                    // of the count, as the copy worker does.
                    if (commands.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommand(_Index, commands, aProgress, DefaultDescription, commands.Count / 3);
                        commands.Clear();
                    }
                }
                BCommandHelper.ExCommand(_Index, commands, aProgress, DefaultDescription, commands.Count / 3);
            }
        }

        /// <summary>
        /// Same read, skip, collect, then insert-or-update flow as the common word edit, but rows
        /// are changed by ApplyDeleteEdit, which is not given the account id.
        /// </summary>
        private sealed class WordDeleteEditState
        {
            public Progress aProgress;
            public long AccId;
            public DBIndex _Index;
            public WordDeleteEditModel wordDeleteEditModel;
            public ConcurrentBag<long> _ParentIds;

            internal void ApplyWordDeletes(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                    return;
                List<SqlColumn> columns = new List<SqlColumn>();
                columns.AddRange(BaseColumns);
                columns.AddRange(APICopyIdeaColumn);
                var reader = SemCardQueries.ReadCards(_Index, columns.ToArray(), SEMSeniorCardEditor.IdeaId == list.ToArray());
                List<Command> commands = new List<Command>();
                foreach (var item in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                        return;
                    ParameterArray parameters = new ParameterArray();
                    string localStatus = (string)item[SEMSeniorCardEditor.LocalStatus];
                    if (!ApplyDeleteEdit(localStatus, item, wordDeleteEditModel, ref parameters))
                        continue;

                    long planId = (long)item[IdeaList.PlanId];
                    _ParentIds.Add(planId);
                    string title = GetColumnValue((string)item[SEMSeniorCardEditor.Title], parameters, IdeaList.Title);
                    string desc = "";
                    string status = MergeLocalStatus(localStatus, parameters);
                    if (wordDeleteEditModel.NeedBackup)
                        BuildInsertCommands(AccId, commands, parameters, item, title, desc, status);
                    else
                    {
                        ETagType tag = (ETagType)(int)item[SEMSeniorCardEditor.EditorTag];
                        if ((int)item[SEMSeniorCardEditor.EditorTag] == 0)
                        {
                            // As in the common edit, an untagged card (tag 0) is flagged as Update
                            // both in the written row and in the edit record.
                            parameters.Add(SEMSeniorCardEditor.EditorTag, new int?((int)ETagType.Update), false);
                            tag = ETagType.Update;
                        }
                        string oldTitle = (string)item[SEMSeniorCardEditor.Title];
                        BCommandHelper.IdeaWordEdit(commands, (long)item[SEMSeniorCardEditor.IdeaId], item, parameters, tag, status, SemCardQueries.CreateCardUpdate, SemCardQueries.InsertTag, oldTitle);
                    }

                    if (commands.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommand(_Index, commands, aProgress, DefaultDescription, commands.Count / 3);
                        commands.Clear();
                    }
                }
                BCommandHelper.ExCommand(_Index, commands, aProgress, DefaultDescription, commands.Count / 3);
            }
        }

        /// <summary>
        /// Same flow as the other word editors, with rows changed by ApplyReplaceEdit. That call
        /// receives the account id and the shared _Regex, and a Regex instance's matching methods
        /// may be called from several threads at once.
        /// </summary>
        private sealed class WordReplaceEditState
        {
            public Progress aProgress;
            public long AccId;
            public DBIndex _Index;
            public WordReplaceEditModel wordReplaceEditModel;
            public Regex _Regex;
            public ConcurrentBag<long> _ParentIds;

            internal void ApplyWordReplaces(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                    return;
                List<SqlColumn> columns = new List<SqlColumn>();
                columns.AddRange(BaseColumns);
                columns.AddRange(APICopyIdeaColumn);
                var reader = SemCardQueries.ReadCards(_Index, columns.ToArray(), SEMSeniorCardEditor.IdeaId == list.ToArray());
                List<Command> commands = new List<Command>();
                foreach (var item in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                        return;
                    ParameterArray parameters = new ParameterArray();
                    string localStatus = (string)item[SEMSeniorCardEditor.LocalStatus];
                    // A false return means the replace left this card unchanged, so no command is
                    // queued for it.
                    if (!ApplyReplaceEdit(AccId, localStatus, item, wordReplaceEditModel, _Regex, ref parameters))
                        continue;

                    long planId = (long)item[IdeaList.PlanId];
                    _ParentIds.Add(planId);
                    string title = GetColumnValue((string)item[SEMSeniorCardEditor.Title], parameters, IdeaList.Title);
                    string desc = "";
                    string status = MergeLocalStatus(localStatus, parameters);
                    if (wordReplaceEditModel.NeedBackup)
                        BuildInsertCommands(AccId, commands, parameters, item, title, desc, status);
                    else
                    {
                        ETagType tag = (ETagType)(int)item[SEMSeniorCardEditor.EditorTag];
                        if ((int)item[SEMSeniorCardEditor.EditorTag] == 0)
                        {
                            parameters.Add(SEMSeniorCardEditor.EditorTag, new int?((int)ETagType.Update), false);
                            tag = ETagType.Update;
                        }
                        string oldTitle = (string)item[SEMSeniorCardEditor.Title];
                        BCommandHelper.IdeaWordEdit(commands, (long)item[SEMSeniorCardEditor.IdeaId], item, parameters, tag, status, SemCardQueries.CreateCardUpdate, SemCardQueries.InsertTag, oldTitle);
                    }

                    if (commands.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommand(_Index, commands, aProgress, DefaultDescription, commands.Count / 3);
                        commands.Clear();
                    }
                }
                BCommandHelper.ExCommand(_Index, commands, aProgress, DefaultDescription, commands.Count / 3);
            }
        }

        private sealed partial class BackupCopyContext
        {
            /// <summary>
            /// Carries the same progress, account id, database index and plan-id bag as the word
            /// editors, with an insert-edit model in place of theirs.
            /// </summary>
            public Progress aProgress;
            public long AccId;
            public DBIndex _Index;
            public WordInsertEditModel wordInsertEditModel;
            public ConcurrentBag<long> _ParentIds;
        }
    }
}
