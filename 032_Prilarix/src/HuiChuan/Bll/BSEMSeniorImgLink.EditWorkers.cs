/*
 * Runs bulk edits over image-link creative editor rows, one batch of idea ids at a time. Each
 * nested context holds the state shared by all batches of one operation: progress, database index,
 * account, counters or collected plan ids. Its single method takes a batch and checks cancellation
 * before the query and on every row. It turns each row read for the batch into commands, flushes
 * them through BCommandHelper.ExCommand whenever the list grows past AppConfig.LargeTaskCount, and
 * flushes the rest at the end. Counters use Interlocked or a lock, and plan ids go into a
 * ConcurrentBag, so batches may be run on several threads.
 */
#pragma warning disable IDE0059, BHE0011, BHE0003, BHE0012, BHE0010, IDE0044
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using QuaveNor.Ellanix;
using SemImgLinkEditor;
using StringResources;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using HuiChuanData = Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMSeniorImgLink
    {
        /// <summary>
        /// Holds one shared instance whose predicate picks out the parameter that targets the
        /// editor's LocalStatus column.
        /// </summary>
        [Serializable]
        private sealed class ParamLookup
        {
            public static readonly ParamLookup Instance = new ParamLookup();

            /// <summary>
            /// Static, so one delegate slot is shared by every caller; it stays null until
            /// something assigns it.
            /// </summary>
            public static Func<Parameter, bool> Filter;

            /// <summary>
            /// Compares only column names, with string.Equals, which is ordinal and case-sensitive,
            /// so a parameter on any column with the same name also matches.
            /// </summary>
            internal bool MatchesLocalStatus(Parameter a)
            {
                return a.Column.Name.Equals(HuiChuanData.SEMSeniorImgLinkEditor.LocalStatus.Name);
            }
        }

        /// <summary>
        /// Wraps an account id so the instance method can be passed as a predicate over account
        /// items; set AccountId before using the predicate.
        /// </summary>
        private sealed class AccountIdMatcher
        {
            public long AccountId;

            internal bool MatchesAccount(QuaveNor.Ellanix.Account.AccItem a)
            {
                return a.Aid == AccountId;
            }
        }

        /// <summary>
        /// Shared state for a delete run; _Count sums, over all batches, the rows found already
        /// deleted plus those removed or marked here.
        /// </summary>
        private sealed class DeleteContext
        {
            public Progress aProgress;

            /// <summary>
            /// Raised both with Interlocked.Increment and by additions under a lock on
            /// PrimaryKeyName.
            /// </summary>
            public int _Count;

            public List<SqlColumn> _NeedColumn;

            public DBIndex _Index;

            /// <summary>
            /// Sorts the batch's rows by editor tag. Rows already tagged Delete are only counted.
            /// Add-tagged ids are removed outright together with their idea-list rows and tags.
            /// Every other id is marked through MarkDeletedByIdeaIds and gets a Delete tag row.
            /// Example: ids 1, 2, 3 tagged Delete, Add, Update give _Count +1, then 2 is removed
            /// and 3 is marked. Any exception is logged and swallowed, so the caller sees a normal
            /// return.
            /// </summary>
            internal void SyncTags(List<long> ids)
            {
                try
                {
                    // Cancellation is checked here, on each row and between the phases, so a
                    // cancel keeps phases already applied and skips the rest.
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    Command command = ImageLinkQueries.SelectWithIdeas(_NeedColumn);
                    // Comparing the column with an array builds a filter that matches any id in
                    // the batch.
                    command.WhereBuilder = (WhereBuilder)(HuiChuanData.SEMSeniorImgLinkEditor.IdeaId == ids.ToArray());
                    List<long> _InsertIds = new List<long>();
                    List<long> _UpdateIds = new List<long>();
                    List<Parameters> _Parameters = new List<Parameters>();
                    foreach (DataReaderItem dataReaderItem in command.ExecuteDataReader(_Index).Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        BCommandHelper.ReportProgress(aProgress, 1, BSEMSeniorImgLink.PrimaryKeyName);
                        // The tag is read as a string and parsed with a fallback of 0, so a null
                        // or non-numeric tag becomes 0 rather than throwing.
                        ETagType _ETagTypeFromCurrent = (ETagType)MyConvert.ToInt((string)dataReaderItem[HuiChuanData.SEMSeniorImgLinkEditor.EditorTag], 0);
                        if (_ETagTypeFromCurrent == ETagType.Delete)
                        {
                            Interlocked.Increment(ref _Count);
                        }
                        else if (_ETagTypeFromCurrent == ETagType.Add)
                        {
                            _InsertIds.Add((long)dataReaderItem[HuiChuanData.SEMSeniorImgLinkEditor.IdeaId]);
                        }
                        else
                        {
                            _UpdateIds.Add((long)dataReaderItem[HuiChuanData.SEMSeniorImgLinkEditor.IdeaId]);
                            // The tag parameters are built now, while the reader row is at hand,
                            // and inserted only after the marking step below.
                            _Parameters.Add((Parameters)ImageLinkQueries.BuildTagFilter(dataReaderItem, ETagType.Delete));
                        }
                    }
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    if (_InsertIds != null && _InsertIds.Count > 0)
                    {
                        // Editor rows go first, and the count they return is added under the lock;
                        // idea-list rows and tags for the same ids follow.
                        int _DeleteCount = ImageLinkQueries.DeleteByIdeaIds(_Index, _InsertIds);
                        lock (BSEMSeniorImgLink.PrimaryKeyName)
                        {
                            _Count = _Count + _DeleteCount;
                        }
                        BSEMIdeaList.Delete(_Index, _InsertIds);
                        BTag.DeleteTag(_Index, _InsertIds, ELocalMateriayType.SEMSeniorImgLink, true, null);
                    }
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    if (_UpdateIds != null && _UpdateIds.Count > 0)
                    {
                        // If fewer rows are marked than ids were collected, an error is logged,
                        // but tag rows are still inserted for every collected row.
                        int _CopyCount = ImageLinkQueries.MarkDeletedByIdeaIds(_Index, _UpdateIds);
                        lock (BSEMSeniorImgLink.PrimaryKeyName)
                        {
                            _Count = _Count + _CopyCount;
                        }
                        if (_UpdateIds != null && _CopyCount < _UpdateIds.Count)
                        {
                            AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120124));
                        }
                        BTag.InsertTag(_Index, _Parameters);
                    }
                }
                catch (Exception ex)
                {
                    AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(137322), ex);
                }
            }
        }

        /// <summary>
        /// Shared state for recreating ideas under new ids and then deleting the originals;
        /// _SuccessCount sums rows queued across batches.
        /// </summary>
        private sealed class DeleteReAddContext
        {
            public Progress aProgress;

            public long AccountId;

            public int _SuccessCount;

            public List<SqlColumn> _NeedColumns;

            public DBIndex _Index;

            /// <summary>
            /// With a null or empty batch no filter is set, so every row the base query returns is
            /// copied. The same ids are then passed to DeleteSeniorImgLink. The copies are executed
            /// before the delete, so a cancel between the two leaves copies next to their
            /// originals.
            /// </summary>
            internal void CopyIdeas(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                Command command = ImageLinkQueries.SelectWithIdeas(_NeedColumns);
                if (ids != null && ids.Count > 0)
                {
                    command.WhereBuilder = (WhereBuilder)(HuiChuanData.SEMSeniorImgLinkEditor.IdeaId == ids.ToArray());
                }
                DataReader _DataReader = command.ExecuteDataReader(_Index);
                List<Command> _Commands = new List<Command>();
                foreach (DataReaderItem dataReaderItem in _DataReader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    // Each row gets a fresh id for the account, and SetUUID runs once, after the
                    // last flush.
                    long _NewId = AddMaterialID.GetAddID(AccountId, ELocalMateriayType.Idea);
                    string _Title = (string)dataReaderItem[HuiChuanData.SEMSeniorImgLinkEditor.Title];
                    BCommandHelper.IdeaDeleteAdd(_Commands, _NewId, dataReaderItem, ImageLinkQueries.InsertImgLinkFromReader, ImageLinkQueries.InsertTagFromReader, _Title);
                    // Counts rows queued for copying, not commands confirmed by the database.
                    Interlocked.Increment(ref _SuccessCount);
                    // The progress step is a third of the queued commands with integer division,
                    // e.g. 301 commands report 100.
                    if (_Commands.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommand(_Index, _Commands, aProgress, BSEMSeniorImgLink.PrimaryKeyName, _Commands.Count / 3);
                        _Commands.Clear();
                    }
                }
                BCommandHelper.ExCommand(_Index, _Commands, aProgress, BSEMSeniorImgLink.PrimaryKeyName, _Commands.Count / 3);
                AddMaterialID.SetUUID(AccountId);
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // Originals are removed only after every copy command has been executed.
                BSEMSeniorImgLink.DeleteSeniorImgLink(AccountId, ids, null);
            }
        }

        /// <summary>
        /// Shared state for setting one column to one value on every idea in a batch; _Valid is
        /// merged into each row's local status JSON.
        /// </summary>
        private sealed class IdeaValueUpdater
        {
            public Progress aProgress;

            public Column aColumn;

            public object aValue;

            public DBIndex _Index;

            public ValidResult _Valid;

            public int _SuccessCount;

            /// <summary>
            /// A row whose current value already matches, by BTag.CheckValue, only reports one
            /// progress step. Any other row gets an editor update with rebuilt local status, which
            /// goes through IdeaEdit with its tag and the tag-insert builder.
            /// </summary>
            internal void UpdateValues(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                DataReader _DataReader = BSEMSeniorImgLink.SelectIdeaLinkStatus(aColumn, ids).ExecuteDataReader(_Index);
                List<Command> _Commands = new List<Command>();
                foreach (DataReaderItem dataReaderItem in _DataReader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    object _OldValue = dataReaderItem[aColumn];
                    // A null old or new value skips the comparison, so such rows are always
                    // updated.
                    if (_OldValue != null && aValue != null && BTag.CheckValue(aColumn, _OldValue, aValue))
                    {
                        BCommandHelper.ReportProgress(aProgress, 1, BSEMSeniorImgLink.ExecutionTag);
                    }
                    else
                    {
                        // The stored status list is deserialized here and merged with _Valid under
                        // this column's name before the update is built.
                        List<LocalStatusModel> _LocalStatus = MyJson.Deserialize<List<LocalStatusModel>>((string)dataReaderItem[HuiChuanData.SEMSeniorImgLinkEditor.LocalStatus]);
                        string _LocalStatusJson = BSEMSeniorImgLink.BuildValidStatusJson(_Valid, _LocalStatus, aColumn.Name);
                        Command _UpdateCommand = HuiChuanData.SEMSeniorImgLinkEditor.Update();
                        _UpdateCommand.Parameters = new Parameters[] { BSEMSeniorImgLink.BuildEditorParameters(aColumn, aValue, (int)dataReaderItem[HuiChuanData.SEMSeniorImgLinkEditor.EditorTag], _LocalStatusJson, null) };
                        _UpdateCommand.WhereBuilder = (WhereBuilder)(HuiChuanData.SEMSeniorImgLinkEditor.IdeaId == (string)dataReaderItem[HuiChuanData.IdeaList.IdeaId]);
                        int _EditorTag = (int)dataReaderItem[HuiChuanData.SEMSeniorImgLinkEditor.EditorTag];
                        // An untagged row (tag 0) is passed on as Update, while
                        // BuildEditorParameters above still receives the raw tag.
                        if (_EditorTag == 0)
                        {
                            _EditorTag = (int)ETagType.Update;
                        }
                        long _IdeaId = (long)dataReaderItem[HuiChuanData.IdeaList.IdeaId];
                        BCommandHelper.IdeaEdit(_Commands, _UpdateCommand, _IdeaId, dataReaderItem, (ETagType)_EditorTag, _LocalStatusJson, ImageLinkQueries.InsertTagFromReader);
                        if (_Commands.Count > AppConfig.LargeTaskCount)
                        {
                            // Here progress and _SuccessCount take half the command count, e.g.
                            // 201 commands add 100; _SuccessCount is added to without Interlocked.
                            BCommandHelper.ExCommand(_Index, _Commands, aProgress, BSEMSeniorImgLink.ExecutionTag, _Commands.Count / 2);
                            _SuccessCount += _Commands.Count / 2;
                            _Commands.Clear();
                        }
                    }
                }
                BCommandHelper.ExCommand(_Index, _Commands, aProgress, BSEMSeniorImgLink.ExecutionTag, _Commands.Count / 2);
                _SuccessCount += _Commands.Count / 2;
            }
        }

        /// <summary>
        /// Shared state for a common word edit; plan ids of changed ideas go into _ParentIds.
        /// </summary>
        private sealed class WordCommonEditContext
        {
            public Progress aProgress;

            public long AccountId;

            public DBIndex _Index;

            public WordCommonEditModel wordCommonEditModel;

            /// <summary>
            /// A bag, so concurrent batches can add; it keeps duplicates, one entry per changed
            /// idea.
            /// </summary>
            public ConcurrentBag<long> _ParentIds;

            internal void ApplyWordCommonEdit(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                List<SqlColumn> _NeedColumn = new List<SqlColumn>();
                // Key columns come first, then link columns; the row reads below need both sets,
                // including PlanId, LocalStatus, Title, EditorTag and IdeaId.
                _NeedColumn.AddRange(BSEMSeniorImgLink.KeyColumns);
                _NeedColumn.AddRange(BSEMSeniorImgLink.LinkColumns);
                DataReader _DataReader = ImageLinkQueries.SelectReader(_Index, _NeedColumn.ToArray(), (WhereBuilder)(HuiChuanData.SEMSeniorImgLinkEditor.IdeaId == list.ToArray()));
                List<Command> _Commands = new List<Command>();
                foreach (DataReaderItem dataReaderItem in _DataReader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    ParameterArray _Parameters = new ParameterArray();
                    string _LocalStatus = (string)dataReaderItem[HuiChuanData.SEMSeniorImgLinkEditor.LocalStatus];
                    // ApplyWordEdit fills _Parameters by ref; when it returns false the row is
                    // skipped with no command and no progress report.
                    if (BSEMSeniorImgLink.ApplyWordEdit(AccountId, _LocalStatus, dataReaderItem, wordCommonEditModel, ref _Parameters))
                    {
                        long _PlanId = (long)dataReaderItem[HuiChuanData.IdeaList.PlanId];
                        _ParentIds.Add(_PlanId);
                        // The new title is resolved from the stored title and the collected
                        // parameters, and the local status is resolved the same way.
                        string _Title = BSEMSeniorImgLink.GetColumnParamValue((string)dataReaderItem[HuiChuanData.SEMSeniorImgLinkEditor.Title], _Parameters, HuiChuanData.IdeaList.Title);
                        string _Empty = "";
                        string _NewLocalStatus = BSEMSeniorImgLink.ResolveParamValue(_LocalStatus, _Parameters);
                        // With NeedBackup the edit is written as insert commands carrying the new
                        // values; otherwise the row is edited in place.
                        if (wordCommonEditModel.NeedBackup)
                        {
                            BSEMSeniorImgLink.BuildInsertCommands(AccountId, _Commands, _Parameters, dataReaderItem, _Title, _Empty, _NewLocalStatus);
                        }
                        else
                        {
                            ETagType _Tag = (ETagType)(int)dataReaderItem[HuiChuanData.SEMSeniorImgLinkEditor.EditorTag];
                            // An untagged row gets an EditorTag = Update parameter, so the stored
                            // tag changes as well as the tag passed to IdeaWordEdit.
                            if ((int)dataReaderItem[HuiChuanData.SEMSeniorImgLinkEditor.EditorTag] == 0)
                            {
                                _Parameters.Add(HuiChuanData.SEMSeniorImgLinkEditor.EditorTag, (int)ETagType.Update, false);
                                _Tag = ETagType.Update;
                            }
                            string _OldTitle = (string)dataReaderItem[HuiChuanData.SEMSeniorImgLinkEditor.Title];
                            BCommandHelper.IdeaWordEdit(_Commands, (long)dataReaderItem[HuiChuanData.SEMSeniorImgLinkEditor.IdeaId], dataReaderItem, _Parameters, _Tag, _NewLocalStatus, ImageLinkQueries.UpdateByIdeaId, ImageLinkQueries.InsertTagFromReader, _OldTitle);
                        }
                        // Flushes in chunks with a progress step of a third of the commands, e.g.
                        // 302 commands report 100.
                        if (_Commands.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(_Index, _Commands, aProgress, BSEMSeniorImgLink.ExecutionTag, _Commands.Count / 3);
                            _Commands.Clear();
                        }
                    }
                }
                BCommandHelper.ExCommand(_Index, _Commands, aProgress, BSEMSeniorImgLink.ExecutionTag, _Commands.Count / 3);
            }
        }

        /// <summary>
        /// Same flow as the common edit, but the word-delete model decides each row's change;
        /// ApplyWordDelete takes no account id, though backup inserts still use AccountId.
        /// </summary>
        private sealed class WordDeleteEditContext
        {
            public Progress aProgress;

            public long AccountId;

            public DBIndex _Index;

            public WordDeleteEditModel wordDeleteEditModel;

            public ConcurrentBag<long> _ParentIds;

            internal void ApplyWordDeleteEdit(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                List<SqlColumn> _NeedColumn = new List<SqlColumn>();
                _NeedColumn.AddRange(BSEMSeniorImgLink.KeyColumns);
                _NeedColumn.AddRange(BSEMSeniorImgLink.LinkColumns);
                DataReader _DataReader = ImageLinkQueries.SelectReader(_Index, _NeedColumn.ToArray(), (WhereBuilder)(HuiChuanData.SEMSeniorImgLinkEditor.IdeaId == list.ToArray()));
                List<Command> _Commands = new List<Command>();
                foreach (DataReaderItem dataReaderItem in _DataReader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    ParameterArray _Parameters = new ParameterArray();
                    string _LocalStatus = (string)dataReaderItem[HuiChuanData.SEMSeniorImgLinkEditor.LocalStatus];
                    // A false return leaves the row unchanged and unreported.
                    if (BSEMSeniorImgLink.ApplyWordDelete(_LocalStatus, dataReaderItem, wordDeleteEditModel, ref _Parameters))
                    {
                        long _PlanId = (long)dataReaderItem[HuiChuanData.IdeaList.PlanId];
                        _ParentIds.Add(_PlanId);
                        string _Title = BSEMSeniorImgLink.GetColumnParamValue((string)dataReaderItem[HuiChuanData.SEMSeniorImgLinkEditor.Title], _Parameters, HuiChuanData.IdeaList.Title);
                        string _Empty = "";
                        string _NewLocalStatus = BSEMSeniorImgLink.ResolveParamValue(_LocalStatus, _Parameters);
                        if (wordDeleteEditModel.NeedBackup)
                        {
                            BSEMSeniorImgLink.BuildInsertCommands(AccountId, _Commands, _Parameters, dataReaderItem, _Title, _Empty, _NewLocalStatus);
                        }
                        else
                        {
                            ETagType _Tag = (ETagType)(int)dataReaderItem[HuiChuanData.SEMSeniorImgLinkEditor.EditorTag];
                            if ((int)dataReaderItem[HuiChuanData.SEMSeniorImgLinkEditor.EditorTag] == 0)
                            {
                                // Marks untagged rows as Update in both the stored parameters and
                                // the tag passed on, as in the other word edits.
                                _Parameters.Add(HuiChuanData.SEMSeniorImgLinkEditor.EditorTag, (int)ETagType.Update, false);
                                _Tag = ETagType.Update;
                            }
                            string _OldTitle = (string)dataReaderItem[HuiChuanData.SEMSeniorImgLinkEditor.Title];
                            BCommandHelper.IdeaWordEdit(_Commands, (long)dataReaderItem[HuiChuanData.SEMSeniorImgLinkEditor.IdeaId], dataReaderItem, _Parameters, _Tag, _NewLocalStatus, ImageLinkQueries.UpdateByIdeaId, ImageLinkQueries.InsertTagFromReader, _OldTitle);
                        }
                        if (_Commands.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(_Index, _Commands, aProgress, BSEMSeniorImgLink.ExecutionTag, _Commands.Count / 3);
                            _Commands.Clear();
                        }
                    }
                }
                BCommandHelper.ExCommand(_Index, _Commands, aProgress, BSEMSeniorImgLink.ExecutionTag, _Commands.Count / 3);
            }
        }

        /// <summary>
        /// Same flow as the common edit, with the word-replace model and a regex built once for the
        /// whole run.
        /// </summary>
        private sealed class WordReplaceEditContext
        {
            public Progress aProgress;

            public long AccountId;

            public DBIndex _Index;

            public WordReplaceEditModel wordReplaceEditModel;

            /// <summary>
            /// One Regex instance is shared by all batches; .NET Regex objects can be used from
            /// several threads for matching.
            /// </summary>
            public Regex _Regex;

            public ConcurrentBag<long> _ParentIds;

            internal void ApplyWordReplaceEdit(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                List<SqlColumn> _NeedColumn = new List<SqlColumn>();
                _NeedColumn.AddRange(BSEMSeniorImgLink.KeyColumns);
                _NeedColumn.AddRange(BSEMSeniorImgLink.LinkColumns);
                DataReader _DataReader = ImageLinkQueries.SelectReader(_Index, _NeedColumn.ToArray(), (WhereBuilder)(HuiChuanData.SEMSeniorImgLinkEditor.IdeaId == list.ToArray()));
                List<Command> _Commands = new List<Command>();
                foreach (DataReaderItem dataReaderItem in _DataReader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    ParameterArray _Parameters = new ParameterArray();
                    string _LocalStatus = (string)dataReaderItem[HuiChuanData.SEMSeniorImgLinkEditor.LocalStatus];
                    // ApplyWordReplace uses _Regex and the model to fill _Parameters; false means
                    // nothing in the row changed.
                    if (BSEMSeniorImgLink.ApplyWordReplace(AccountId, _LocalStatus, dataReaderItem, wordReplaceEditModel, _Regex, ref _Parameters))
                    {
                        long _PlanId = (long)dataReaderItem[HuiChuanData.IdeaList.PlanId];
                        _ParentIds.Add(_PlanId);
                        string _Title = BSEMSeniorImgLink.GetColumnParamValue((string)dataReaderItem[HuiChuanData.SEMSeniorImgLinkEditor.Title], _Parameters, HuiChuanData.IdeaList.Title);
                        string _Empty = "";
                        // Reads LocalStatus from the row again, which gives the same string as
                        // _LocalStatus above.
                        string _NewLocalStatus = BSEMSeniorImgLink.ResolveParamValue((string)dataReaderItem[HuiChuanData.SEMSeniorImgLinkEditor.LocalStatus], _Parameters);
                        if (wordReplaceEditModel.NeedBackup)
                        {
                            BSEMSeniorImgLink.BuildInsertCommands(AccountId, _Commands, _Parameters, dataReaderItem, _Title, _Empty, _NewLocalStatus);
                        }
                        else
                        {
                            ETagType _Tag = (ETagType)(int)dataReaderItem[HuiChuanData.SEMSeniorImgLinkEditor.EditorTag];
                            if ((int)dataReaderItem[HuiChuanData.SEMSeniorImgLinkEditor.EditorTag] == 0)
                            {
                                // Untagged rows become Update, so an in-place replace also leaves
                                // the row marked as edited.
                                _Parameters.Add(HuiChuanData.SEMSeniorImgLinkEditor.EditorTag, (int)ETagType.Update, false);
                                _Tag = ETagType.Update;
                            }
                            string _OldTitle = (string)dataReaderItem[HuiChuanData.SEMSeniorImgLinkEditor.Title];
                            BCommandHelper.IdeaWordEdit(_Commands, (long)dataReaderItem[HuiChuanData.SEMSeniorImgLinkEditor.IdeaId], dataReaderItem, _Parameters, _Tag, _NewLocalStatus, ImageLinkQueries.UpdateByIdeaId, ImageLinkQueries.InsertTagFromReader, _OldTitle);
                        }
                        if (_Commands.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(_Index, _Commands, aProgress, BSEMSeniorImgLink.ExecutionTag, _Commands.Count / 3);
                            _Commands.Clear();
                        }
                    }
                }
                // The final flush runs even when the list is empty, for example when no row in the
                // batch changed.
                BCommandHelper.ExCommand(_Index, _Commands, aProgress, BSEMSeniorImgLink.ExecutionTag, _Commands.Count / 3);
            }
        }

        private sealed partial class WordEditContext
        {
            /// <summary>
            /// Progress shared by every batch of an insert word edit; it may be null, which the
            /// other contexts check before reading IsCancel.
            /// </summary>
            public Progress aProgress;

            /// <summary>
            /// The account id for this run, named Account here where the other contexts use
            /// AccountId.
            /// </summary>
            public long Account;

            public DBIndex _Index;

            public WordInsertEditModel wordInsertEditModel;

            /// <summary>
            /// Collects plan ids of changed ideas across batches, like _ParentIds in the other
            /// word-edit contexts.
            /// </summary>
            public ConcurrentBag<long> _ParentIds;
        }
    }
}
