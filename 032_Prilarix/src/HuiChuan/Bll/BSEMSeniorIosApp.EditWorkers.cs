/*
 * Holds the worker objects behind bulk edits of iOS-app SEM ideas, plus small predicate holders
 * keyed on column names or an account id. Each worker gets its settings through public fields set
 * by the caller, then runs one method on a list of idea ids. That method reads matching editor
 * rows through its DBIndex, builds commands for each row, and runs them in batches once the queue
 * passes AppConfig.LargeTaskCount. It returns early when the shared Progress is cancelled. Results
 * build up in shared fields: a success counter, or a ConcurrentBag of plan ids.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using QuaveNor.Feed.Lanmenia.Model;
using static QuaveNor.Ellanix.Account;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    public partial class BSEMSeniorIosApp
    {
        /// <summary>
        /// Groups the row tests used when filtering material-library relations and local-status
        /// entries. The static delegate fields have the same shapes as the instance methods below,
        /// so one shared instance can serve as their target.
        /// </summary>
        private sealed class AppFilterCache
        {
            public static readonly AppFilterCache Instance = new AppFilterCache();
            public static Func<MaterialLibRelationVo, bool> FeedLibFilter;
            public static Predicate<LocalStatusModel> AppNamePredicate;
            public static Predicate<LocalStatusModel> AppPicPredicate;
            public static Predicate<LocalStatusModel> AppIdPredicate;
            public static Predicate<LocalStatusModel> DownloadUrlPredicate;
            public static Func<Parameter, bool> LocalStatusParameterFilter;

            internal bool IsFeedLibrary(MaterialLibRelationVo a)
            {
                // Only relations whose LibType is exactly 3 pass; every other value, 0 included,
                // is rejected.
                return a.LibType == 3;
            }

            internal bool MatchesAppName(LocalStatusModel e)
            {
                // The string == comparison is ordinal and case-sensitive, so a column name that
                // differs only in case does not match.
                return e.ColumnName == SEMSeniorIosAppEditor.Appname.Name;
            }

            internal bool MatchesAppPic(LocalStatusModel e)
            {
                return e.ColumnName == SEMSeniorIosAppEditor.Apppic.Name;
            }

            internal bool MatchesAppId(LocalStatusModel e)
            {
                return e.ColumnName == SEMSeniorIosAppEditor.Appid.Name;
            }

            internal bool MatchesDownloadUrl(LocalStatusModel e)
            {
                return e.ColumnName == SEMSeniorIosAppEditor.Appdownloadurl.Name;
            }

            internal bool MatchesLocalStatus(Parameter a)
            {
                // Equals on a.Column.Name throws if the parameter has no Column or the column has
                // no Name.
                return a.Column.Name.Equals(SEMSeniorIosAppEditor.LocalStatus.Name);
            }
        }

        /// <summary>
        /// Holds the account id for the match; set AccountId before passing MatchesAccount
        /// anywhere, since it defaults to 0.
        /// </summary>
        private sealed class AccountFilter
        {
            public long AccountId;

            internal bool MatchesAccount(AccItem a)
            {
                return a.Aid == AccountId;
            }
        }

        /// <summary>
        /// Copies ideas under new ids and then deletes the source rows. _SuccessCount is changed
        /// with Interlocked, so several threads can call CopyIdeas on one shared context without
        /// losing counts.
        /// </summary>
        private sealed class DeleteReAddContext
        {
            public Progress aProgress;
            public long AccountId;
            public int _SuccessCount;
            public List<SqlColumn> _NeedColumns;
            public DBIndex _Index;

            internal void CopyIdeas(List<long> ids)
            {
                if (aProgress?.IsCancel ?? false)
                {
                    return;
                }
                Command sCommand = SemHelpers.IosAppIdeaQueries.SelectIdeaEditorsWithJoin(_NeedColumns);
                // When ids is null or empty no WHERE clause is set, so the join reads every editor
                // row rather than none.
                if (ids != null && ids.Count > 0)
                {
                    sCommand.WhereBuilder = SEMSeniorIosAppEditor.IdeaId == ids.ToArray();
                }
                DataReader sReader = sCommand.ExecuteDataReader(_Index);
                List<Command> sExCommands = new List<Command>();
                foreach (DataReaderItem row in sReader.Read())
                {
                    // Returning here drops the commands queued since the last flush and skips the
                    // delete below.
                    if (aProgress?.IsCancel ?? false)
                    {
                        return;
                    }
                    // Each copied row gets a fresh add id for the account, so two copies of the
                    // same idea never share an id.
                    long sAddId = AddMaterialID.GetAddID(AccountId, ELocalMateriayType.Idea);
                    string sIdeaTitle = (string)row[SEMSeniorIosAppEditor.Title];
                    BCommandHelper.IdeaDeleteAdd(sExCommands, sAddId, row, SemHelpers.IosAppIdeaQueries.BuildInsertEditor, SemHelpers.IosAppIdeaQueries.BuildInsertTag, sIdeaTitle);
                    Interlocked.Increment(ref _SuccessCount);
                    if (sExCommands.Count > AppConfig.LargeTaskCount)
                    {
                        // The progress count is a third of the queued commands, so 301 queued
                        // commands report 100.
                        BCommandHelper.ExCommand(_Index, sExCommands, aProgress, DefaultText, sExCommands.Count / 3);
                        sExCommands.Clear();
                    }
                }
                // Flushes whatever is left after the loop; the list may be empty when the last
                // batch flushed exactly at the end.
                BCommandHelper.ExCommand(_Index, sExCommands, aProgress, DefaultText, sExCommands.Count / 3);
                // Runs after all GetAddID calls so the account's id state is recorded once the
                // copies are queued and run.
                AddMaterialID.SetUUID(AccountId);
                if (aProgress?.IsCancel ?? false)
                {
                    return;
                }
                // The originals are deleted only after the copies are written; a cancel just
                // before this line leaves both sets in place. The same ids value is passed on,
                // null or empty included.
                DeleteSEMSeniorIosApp(AccountId, ids, null);
            }
        }

        /// <summary>
        /// Sets one column (aColumn) to one value (aValue) on each selected idea. It rebuilds the
        /// local-status JSON against the _Valid result and tags each row as edited.
        /// </summary>
        private sealed class IdeaEditWorker
        {
            public Progress aProgress;
            public Column aColumn;
            public object aValue;
            public DBIndex _Index;
            public ValidResult _Valid;
            public int _SuccessCount;

            internal void EditIdeas(List<long> ids)
            {
                if (aProgress?.IsCancel ?? false)
                {
                    return;
                }
                DataReader sReader = BuildIdeaQuery(aColumn, ids).ExecuteDataReader(_Index);
                var sExCommands = new List<Command>();
                foreach (DataReaderItem row in sReader.Read())
                {
                    if (aProgress?.IsCancel ?? false)
                    {
                        return;
                    }
                    var sColumnValue = row[aColumn];
                    // When both the stored and the new value are present and BTag.CheckValue
                    // accepts them, the row counts as one progress step and no update is queued.
                    if (sColumnValue != null && aValue != null && BTag.CheckValue(aColumn, sColumnValue, aValue))
                    {
                        BCommandHelper.ReportProgress(aProgress, 1, FallbackName);
                        continue;
                    }
                    // LocalStatus holds a JSON array of LocalStatusModel entries. It is rebuilt
                    // for this column so the stored status follows the edit.
                    var sLocalStatus = MyJson.Deserialize<List<LocalStatusModel>>((string)row[SEMSeniorIosAppEditor.LocalStatus]);
                    string sTagStr = BuildValidStatusJson(_Valid, sLocalStatus, aColumn.Name);
                    var sCommand = SEMSeniorIosAppEditor.Update();
                    sCommand.Parameters = new Parameters[] { BuildEditorParameters(aColumn, aValue, (int)row[SEMSeniorIosAppEditor.EditorTag], sTagStr, null) };
                    // The update targets the row by its IdeaId, so each command touches only that
                    // one editor row.
                    sCommand.WhereBuilder = SEMSeniorIosAppEditor.IdeaId == (string)row[IdeaList.IdeaId];
                    int sEditTag = (int)row[SEMSeniorIosAppEditor.EditorTag];
                    // Rows with no tag yet are marked Update; rows already tagged keep their tag,
                    // so an earlier tag is not overwritten.
                    if (sEditTag == (int)ETagType.None)
                    {
                        sEditTag = (int)ETagType.Update;
                    }
                    long sIdeaId = (long)row[IdeaList.IdeaId];
                    BCommandHelper.IdeaEdit(sExCommands, sCommand, sIdeaId, row, (ETagType)sEditTag, sTagStr, SemHelpers.IosAppIdeaQueries.BuildInsertTag);
                    if (sExCommands.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommand(_Index, sExCommands, aProgress, FallbackName, sExCommands.Count / 2);
                        // Success is counted as half the flushed commands using integer division,
                        // so 5 commands add 2. The += is not atomic, unlike the Interlocked count
                        // in DeleteReAddContext.
                        _SuccessCount += sExCommands.Count / 2;
                        sExCommands.Clear();
                    }
                }
                BCommandHelper.ExCommand(_Index, sExCommands, aProgress, FallbackName, sExCommands.Count / 2);
                _SuccessCount += sExCommands.Count / 2;
            }
        }

        /// <summary>
        /// Applies a shared word edit (wordCommonEditModel) to each selected idea. It records the
        /// plan id of every changed idea in _ParentIds, a bag that several workers can fill at
        /// once.
        /// </summary>
        private sealed class WordCommonEditWorker
        {
            public Progress aProgress;
            public long AccountId;
            public DBIndex _Index;
            public WordCommonEditModel wordCommonEditModel;
            public ConcurrentBag<long> _ParentIds;

            internal void ApplyWordCommonEdits(List<long> list)
            {
                if (aProgress?.IsCancel ?? false)
                {
                    return;
                }
                List<SqlColumn> columns = new List<SqlColumn>();
                columns.AddRange(Columns);
                columns.AddRange(AppColumns);
                // The filter is built from list.ToArray(), so list must not be null; unlike
                // CopyIdeas, there is no fallback that reads all rows.
                DataReader read = SemHelpers.IosAppIdeaQueries.SelectEditors(_Index, columns.ToArray(), SEMSeniorIosAppEditor.IdeaId == list.ToArray());
                var sExCommands = new List<Command>();

                foreach (DataReaderItem row in read.Read())
                {
                    if (aProgress?.IsCancel ?? false)
                    {
                        return;
                    }

                    ParameterArray valueUpdate = new ParameterArray();
                    string sLocalStatus = (string)row[SEMSeniorIosAppEditor.LocalStatus];
                    // ApplyCommonEdit fills valueUpdate through the ref parameter; when it returns
                    // false the idea is skipped and its plan is not recorded.
                    if (!ApplyCommonEdit(AccountId, sLocalStatus, row, wordCommonEditModel, ref valueUpdate))
                    {
                        continue;
                    }
                    long sPlanId = (long)row[IdeaList.PlanId];
                    long sGroupId = (long)row[IdeaList.GroupId];
                    // The bag keeps duplicates, so a plan with several edited ideas appears once
                    // per idea.
                    _ParentIds.Add(sPlanId);

                    var sOldDescription = GetColumnParameterValue((string)row[SEMSeniorIosAppEditor.Title], valueUpdate, IdeaList.Title);
                    string sRemarkPath = "";
                    var sRemark = GetParameterValue(sLocalStatus, valueUpdate);
                    // With NeedBackup the changes go through BuildInsertCommands, which also
                    // receives the old title and remark. Otherwise the row is updated in place by
                    // id.
                    switch (wordCommonEditModel.NeedBackup)
                    {
                        case true:
                            BuildInsertCommands(AccountId, sExCommands, valueUpdate, row, sOldDescription, sRemarkPath, sRemark);
                            break;
                        default:
                            ETagType EditType = (ETagType)(int)row[SEMSeniorIosAppEditor.EditorTag];
                            // Untagged rows get an EditorTag of Update added to the same parameter
                            // set, so the tag is written in the same update as the word change.
                            if ((int)row[SEMSeniorIosAppEditor.EditorTag] == (int)ETagType.None)
                            {
                                valueUpdate.Add(SEMSeniorIosAppEditor.EditorTag, (int)ETagType.Update, isRequestCol: false);
                                EditType = ETagType.Update;
                            }
                            string sIdeaTitle = (string)row[SEMSeniorIosAppEditor.Title];
                            BCommandHelper.IdeaWordEdit(sExCommands, (long)row[SEMSeniorIosAppEditor.IdeaId], row, valueUpdate, EditType, sRemark, SemHelpers.IosAppIdeaQueries.BuildUpdateById, SemHelpers.IosAppIdeaQueries.BuildInsertTag, sIdeaTitle);
                            break;
                    }
                    if (sExCommands.Count > AppConfig.LargeTaskCount)
                    {
                        // Each batch reports a third of its commands as progress; the list is
                        // cleared afterwards so the next batch starts empty.
                        BCommandHelper.ExCommand(_Index, sExCommands, aProgress, FallbackName, sExCommands.Count / 3);
                        sExCommands.Clear();
                    }
                }

                BCommandHelper.ExCommand(_Index, sExCommands, aProgress, FallbackName, sExCommands.Count / 3);
            }
        }

        /// <summary>
        /// Follows the same read, filter, backup-or-update and batch flow as WordCommonEditWorker,
        /// driven by wordDeleteEditModel instead. ApplyDeleteEdit takes no account id.
        /// </summary>
        private sealed class WordDeleteEditWorker
        {
            public Progress aProgress;
            public long AccountId;
            public DBIndex _Index;
            public WordDeleteEditModel wordDeleteEditModel;
            public ConcurrentBag<long> _ParentIds;

            internal void ApplyWordDeleteEdits(List<long> list)
            {
                if (aProgress?.IsCancel ?? false)
                {
                    return;
                }
                List<SqlColumn> columns = new List<SqlColumn>();
                columns.AddRange(Columns);
                columns.AddRange(AppColumns);
                DataReader read = SemHelpers.IosAppIdeaQueries.SelectEditors(_Index, columns.ToArray(), SEMSeniorIosAppEditor.IdeaId == list.ToArray());
                var sExCommands = new List<Command>();

                foreach (DataReaderItem row in read.Read())
                {
                    if (aProgress?.IsCancel ?? false)
                    {
                        return;
                    }

                    ParameterArray valueUpdate = new ParameterArray();
                    string sLocalStatus = (string)row[SEMSeniorIosAppEditor.LocalStatus];
                    // A false result means the delete edit changed nothing for this row, so no
                    // command is queued and its plan id is not added.
                    if (!ApplyDeleteEdit(sLocalStatus, row, wordDeleteEditModel, ref valueUpdate))
                    {
                        continue;
                    }
                    long sPlanId = (long)row[IdeaList.PlanId];
                    long sGroupId = (long)row[IdeaList.GroupId];
                    _ParentIds.Add(sPlanId);

                    var sOldDescription = GetColumnParameterValue((string)row[SEMSeniorIosAppEditor.Title], valueUpdate, IdeaList.Title);
                    string sRemarkPath = "";
                    var sRemark = GetParameterValue(sLocalStatus, valueUpdate);
                    switch (wordDeleteEditModel.NeedBackup)
                    {
                        case true:
                            BuildInsertCommands(AccountId, sExCommands, valueUpdate, row, sOldDescription, sRemarkPath, sRemark);
                            break;
                        default:
                            ETagType EditType = (ETagType)(int)row[SEMSeniorIosAppEditor.EditorTag];
                            if ((int)row[SEMSeniorIosAppEditor.EditorTag] == (int)ETagType.None)
                            {
                                // As in the common edit path, the promotion from None to Update is
                                // written in the same update as the word deletion.
                                valueUpdate.Add(SEMSeniorIosAppEditor.EditorTag, (int)ETagType.Update, isRequestCol: false);
                                EditType = ETagType.Update;
                            }
                            string sIdeaTitle = (string)row[SEMSeniorIosAppEditor.Title];
                            BCommandHelper.IdeaWordEdit(sExCommands, (long)row[SEMSeniorIosAppEditor.IdeaId], row, valueUpdate, EditType, sRemark, SemHelpers.IosAppIdeaQueries.BuildUpdateById, SemHelpers.IosAppIdeaQueries.BuildInsertTag, sIdeaTitle);
                            break;
                    }
                    if (sExCommands.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommand(_Index, sExCommands, aProgress, FallbackName, sExCommands.Count / 3);
                        sExCommands.Clear();
                    }
                }

                // The final flush uses the same one-third progress count as the batches inside the
                // loop.
                BCommandHelper.ExCommand(_Index, sExCommands, aProgress, FallbackName, sExCommands.Count / 3);
            }
        }

        private sealed partial class ReplaceWordWorker
        {
            public Progress aProgress;
            public long AccountId;
            public DBIndex _Index;
            public WordReplaceEditModel wordReplaceEditModel;
            /// <summary>
            /// _Regex is held together with wordReplaceEditModel, and _ParentIds is shared the same
            /// way as in the other word workers.
            /// </summary>
            public Regex _Regex;
            public ConcurrentBag<long> _ParentIds;
        }
    }
}
