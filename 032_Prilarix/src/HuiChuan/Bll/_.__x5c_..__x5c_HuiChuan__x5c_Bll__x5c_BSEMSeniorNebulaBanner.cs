/*
 * Nested helper classes of BSEMSeniorNebulaBanner that each hold the state for one batch operation
 * on banner ideas: deleting, copying before delete, editing one column, and editing, deleting,
 * replacing or prefixing words in titles. Each has public fields and no constructor, so the caller
 * fills the fields first and then calls the method with a list of idea ids. Each method reads the
 * matching editor rows, checks Progress.IsCancel before the query and for every row, and collects
 * Command objects in a list. The list is run through BCommandHelper.ExCommand whenever it grows
 * past AppConfig.LargeTaskCount, and once more at the end. Plan ids of changed ideas go into a
 * shared ConcurrentBag, and success counts are kept in int fields.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using static QuaveNor.Ellanix.Account;
using SemBannerData;

namespace Prilarix.HuiChuan.Bll
{
    /// <summary>
    /// 星盘创意
    /// </summary>
    public partial class BSEMSeniorNebulaBanner
    {
        /// <summary>
        /// 通过LocalStatus判断本地素材是否需要更新！
        /// </summary>
        private sealed class ParameterFilterCache
        {
            /// <summary>
            /// Single shared instance. ParameterFilter is a static delegate field that callers can
            /// point at MatchesLocalStatusColumn or at another predicate.
            /// </summary>
            public static readonly ParameterFilterCache Instance = new ParameterFilterCache();
            public static Func<Parameter, bool> ParameterFilter;

            /// <summary>
            /// Predicate that is true only for a parameter whose column name equals the LocalStatus
            /// column name of the editor table. string.Equals(string) compares ordinally and is
            /// case-sensitive, so a name that differs only in case does not match.
            /// </summary>
            internal bool MatchesLocalStatusColumn(Parameter parameter)
            {
                return parameter.Column.Name.Equals(Data.V3.HuiChuan.SEMSeniorNebulaBannerEditor.LocalStatus.Name);
            }
        }

        private sealed class AccountMatcher
        {
            /// <summary>
            /// Must be set before MatchesAccount is used; the default of 0 matches only accounts
            /// whose Aid is 0.
            /// </summary>
            public long AccountId;

            /// <summary>
            /// Predicate for searching account collections. It compares Aid with AccountId by
            /// value.
            /// </summary>
            internal bool MatchesAccount(AccItem account)
            {
                return account.Aid == AccountId;
            }
        }

        /// <summary>
        /// 批量删除创意
        /// </summary>
        private sealed class DeleteContext
        {
            /// <summary>
            /// Optional; when null, every cancellation check is skipped and the work always runs to
            /// the end.
            /// </summary>
            public Progress aProgress;
            /// <summary>
            /// Running total of ideas counted as deleted. It grows by one for each row already
            /// tagged Delete, and by the row counts returned by the delete and update calls.
            /// </summary>
            public int _Count;
            /// <summary>
            /// Columns passed to SemBannerRepository.SelectIdeasWithJoin; they must include
            /// EditorTag and IdeaId, because both are read from each row.
            /// </summary>
            public List<SqlColumn> _NeedColumn;
            public DBIndex _Index;

            /// <summary>
            /// Sorts the given ideas by EditorTag into three outcomes and stores the result. Rows
            /// already tagged Delete are only counted. Rows tagged Add are removed outright. All
            /// other rows are retagged Delete, and a tag record is queued for them. Any exception
            /// is logged and swallowed, so writes made before the failure stay in place and the
            /// caller sees no error.
            /// </summary>
            internal void SyncIdeaTags(List<long> ids)
            {
                try
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    // A null ids list makes ToArray throw; that exception lands in the catch block
                    // and is only logged.
                    Command command = SemBannerRepository.SelectIdeasWithJoin(_NeedColumn);
                    command.WhereBuilder = Data.V3.HuiChuan.SEMSeniorNebulaBannerEditor.IdeaId == ids.ToArray();

                    List<long> deleteIds = new List<long>();
                    List<long> updateIds = new List<long>();
                    List<Parameters> parameters = new List<Parameters>();
                    foreach (DataReaderItem item in command.ExecuteDataReader(_Index).Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        // One progress step for each row read, including rows that end up only
                        // counted.
                        BCommandHelper.ReportProgress(aProgress, 1, DisplayTitle);

                        // EditorTag is read as a string and converted with a default of 0, so an
                        // unparsable value becomes tag 0 and falls into the final else branch
                        // unless 0 is Delete or Add.
                        ETagType editorTag = (ETagType)MyConvert.ToInt((string)item[Data.V3.HuiChuan.SEMSeniorNebulaBannerEditor.EditorTag], 0);
                        //线上删除为：删除-变为本地-修改
                        if (editorTag == ETagType.Delete)
                        {
                            // An idea already marked for deletion needs no write, but it still
                            // counts toward _Count.
                            Interlocked.Increment(ref _Count);
                        }
                        //本地添加为：添加-删除
                        else if (editorTag == ETagType.Add)
                        {
                            // An idea tagged Add was only ever local, so it is deleted rather than
                            // marked.
                            deleteIds.Add((long)item[Data.V3.HuiChuan.SEMSeniorNebulaBannerEditor.IdeaId]);
                        }
                        else
                        {
                            updateIds.Add((long)item[Data.V3.HuiChuan.SEMSeniorNebulaBannerEditor.IdeaId]);
                            // Tag parameters are built with the Delete tag now, while the reader
                            // row is still available, so they can go to BTag.InsertTag after the
                            // loop.
                            parameters.Add(SemBannerRepository.BuildTagParametersFromReader(item, ETagType.Delete));
                        }
                    }

                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    //需要删除的直接删除
                    if (deleteIds != null && deleteIds.Count > 0)
                    {
                        // Only the rows actually deleted are added to _Count, so ids that no
                        // longer exist are not counted.
                        int deleted = SemBannerRepository.DeleteByIds(_Index, deleteIds);
                        lock (DisplayTitle)
                        {
                            _Count += deleted;
                        }
                        // The idea list entries and tags for the same ids are removed after the
                        // editor rows. This runs even if DeleteByIds deleted fewer rows than
                        // requested.
                        BSEMIdeaList.Delete(_Index, deleteIds);
                        BTag.DeleteTag(_Index, deleteIds, ELocalMateriayType.SEMSeniorNebulaBanner, true, null);
                    }

                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    //需要变为本地素材的先放入本地素材-删除状态，再执行删除操作
                    if (updateIds != null && updateIds.Count > 0)
                    {
                        // Retags the remaining ideas as Delete. updated is the number of rows
                        // changed.
                        int updated = SemBannerRepository.UpdateEditorTagByIds(_Index, updateIds);
                        lock (DisplayTitle)
                        {
                            _Count += updated;
                        }
                        // A shortfall is only logged. The tag parameters for every id in updateIds
                        // are still inserted on the next line.
                        if (updateIds != null && updated < updateIds.Count)
                        {
                            Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120124));
                        }
                        BTag.InsertTag(_Index, parameters);
                    }
                }
                catch (Exception exception)
                {
                    // Catches everything from the query, the reader and the writes, so a failure
                    // in one batch does not reach the caller.
                    Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(139632), exception);
                }
            }
        }

        private sealed class DeleteContext2
        {
            public Progress aProgress;
            /// <summary>
            /// Account used both to allocate new material ids and to delete the original ideas at
            /// the end.
            /// </summary>
            public long AccountId;
            /// <summary>
            /// Incremented once per row processed, after its commands are queued and before they
            /// are run.
            /// </summary>
            public int _SuccessCount;
            public List<SqlColumn> _NeedColumns;
            public DBIndex _Index;

            /// <summary>
            /// Queues commands that copy each idea under a newly allocated id, runs them in
            /// batches, and then deletes the original ideas through DeleteSEMSeniorNebulaBanner. If
            /// the work is cancelled, commands already run stay in place and the originals are not
            /// deleted.
            /// </summary>
            internal void DeleteIdeas(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                Command command = SemBannerRepository.SelectIdeasWithJoin(_NeedColumns);
                // When ids is null or empty, no filter is set and the query covers every row
                // SelectIdeasWithJoin returns. The same ids value is then passed to
                // DeleteSEMSeniorNebulaBanner.
                if (ids != null && ids.Count > 0)
                {
                    command.WhereBuilder = Data.V3.HuiChuan.SEMSeniorNebulaBannerEditor.IdeaId == ids.ToArray();
                }
                DataReader reader = command.ExecuteDataReader(_Index);
                List<Command> commads = new List<Command>();
                foreach (DataReaderItem item in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    // A fresh id is requested for each row, even when that row's commands are not
                    // run yet.
                    long newId = AddMaterialID.GetAddID(AccountId, ELocalMateriayType.Idea);
                    string title = (string)item[Prilarix.Data.V3.HuiChuan.SEMSeniorNebulaBannerEditor.Title];
                    // BCommandHelper.IdeaDeleteAdd adds this idea's commands to commads, using the
                    // insert-by-id and editor-update builders and the row's title.
                    BCommandHelper.IdeaDeleteAdd(commads, newId, item, SemBannerRepository.CreateBannerInsertById, SemBannerRepository.CreateEditorUpdate, title);
                    Interlocked.Increment(ref _SuccessCount);
                    if (commads.Count > AppConfig.LargeTaskCount)
                    {
                        // The last argument is a third of the queued commands; for example, 300
                        // queued commands pass 100.
                        BCommandHelper.ExCommand(_Index, commads, aProgress, DisplayTitle, commads.Count / 3);
                        commads.Clear();
                    }
                }
                // Runs whatever is left, including an empty list when the last batch was flushed
                // in the loop.
                BCommandHelper.ExCommand(_Index, commads, aProgress, DisplayTitle, commads.Count / 3);
                // Called once, after every new id for this call has been allocated and the copies
                // have been written.
                AddMaterialID.SetUUID(AccountId);
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // Deletes the original ideas only after all copy commands have run; a null third
                // argument is passed.
                DeleteSEMSeniorNebulaBanner(AccountId, ids, null);
            }
        }

        /// <summary>
        /// 星盘 - 更改创意字段
        /// </summary>
        private sealed class UpdateEditorContext
        {
            public Progress aProgress;
            /// <summary>
            /// Column to change on every selected idea. aValue is the new value written into it.
            /// </summary>
            public Column aColumn;
            public object aValue;
            public DBIndex _Index;
            /// <summary>
            /// Result merged into each row's LocalStatus JSON by BuildLocalStatus under the edited
            /// column's name.
            /// </summary>
            public ValidResult _Valid;
            /// <summary>
            /// Adds half the command count for each batch, e.g. a batch of 40 commands adds 20. It
            /// is updated without a lock.
            /// </summary>
            public int _SuccessCount;

            /// <summary>
            /// Reads aColumn and the editor state for each id. Ideas whose value already matches
            /// the new one are skipped. For the rest, an editor update plus the related commands
            /// are queued.
            /// </summary>
            internal void ApplyColumnEdits(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                DataReader reader = SelectIdeaColumns(aColumn, ids).ExecuteDataReader(_Index);
                List<Command> commads = new List<Command>();
                foreach (DataReaderItem item in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    object value = item[aColumn];
                    // A row gets only a progress step when both values are non-null and
                    // BTag.CheckValue returns true for them. A null on either side always leads to
                    // an update.
                    if (value != null && aValue != null && BTag.CheckValue(aColumn, value, aValue))
                    {
                        BCommandHelper.ReportProgress(aProgress, 1, _SAdd);
                    }
                    else
                    {
                        // The stored LocalStatus JSON is turned back into a list so
                        // BuildLocalStatus can merge in the result for this column and produce the
                        // remark text.
                        List<LocalStatusModel> list1 = MyJson.Deserialize<List<LocalStatusModel>>((string)item[Data.V3.HuiChuan.SEMSeniorNebulaBannerEditor.LocalStatus]);
                        string remarker = BuildLocalStatus(_Valid, list1, aColumn.Name);
                        Command update = Data.V3.HuiChuan.SEMSeniorNebulaBannerEditor.Update();
                        // BuildParameters gets the row's original EditorTag, before the
                        // Finish-to-Update change made just below.
                        update.Parameters = new Parameters[] { BuildParameters(aColumn, aValue, (int)item[Data.V3.HuiChuan.SEMSeniorNebulaBannerEditor.EditorTag], remarker, null) };
                        update.WhereBuilder = Data.V3.HuiChuan.SEMSeniorNebulaBannerEditor.IdeaId == (string)item[Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId];
                        // 普通的状态
                        ETagType aTag = (ETagType)(int)item[Data.V3.HuiChuan.SEMSeniorNebulaBannerEditor.EditorTag];
                        // A Finish idea that is edited again becomes Update; every other tag is
                        // kept as it is.
                        if (aTag == ETagType.Finish)
                        {
                            aTag = ETagType.Update;
                        }
                        long IdeaID = (long)item[Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId];
                        // BCommandHelper.IdeaEdit adds this idea's commands to commads, using the
                        // update, the id, the row, the tag, the remark and the editor-update
                        // builder.
                        BCommandHelper.IdeaEdit(commads, update, IdeaID, item, aTag, remarker, SemBannerRepository.CreateEditorUpdate);
                        if (commads.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(_Index, commads, aProgress, _SAdd, commads.Count / 2);
                            _SuccessCount += commads.Count / 2;
                            commads.Clear();
                        }
                    }
                }
                // Final flush. Commands skipped because of cancellation are neither run nor
                // counted.
                BCommandHelper.ExCommand(_Index, commads, aProgress, _SAdd, commads.Count / 2);
                _SuccessCount += commads.Count / 2;
            }
        }

        /// <summary>
        /// 星盘 - 更改创意标题
        /// </summary>
        private sealed class CommonWordEditContext
        {
            public Progress aProgress;
            public long AccountId;
            public DBIndex _Index;
            /// <summary>
            /// Settings for the edit. NeedBackup chooses between queuing insert commands and
            /// editing in place.
            /// </summary>
            public WordCommonEditModel wordCommonEditModel;
            /// <summary>
            /// Shared across calls. It collects the plan id of every idea that was changed and
            /// keeps duplicates, so one plan can appear many times.
            /// </summary>
            public ConcurrentBag<long> _ParentIds;

            /// <summary>
            /// Loads base and editor columns for the ids. For each row, ApplyCommonWordEdit fills
            /// aParameterArray and reports whether anything changed. Only changed rows produce
            /// commands.
            /// </summary>
            internal void ApplyCommonWordEdits(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // 要查询的域
                List<SqlColumn> columnlist = new List<SqlColumn>();
                columnlist.AddRange(BaseColumns);
                columnlist.AddRange(EditorColumns);
                DataReader dataReader = SemBannerRepository.SelectBanners(_Index, columnlist.ToArray(), Data.V3.HuiChuan.SEMSeniorNebulaBannerEditor.IdeaId == list.ToArray());

                List<Command> commads = new List<Command>();
                foreach (DataReaderItem item in dataReader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    ParameterArray aParameterArray = new ParameterArray();
                    string modeljson = (string)item[Data.V3.HuiChuan.SEMSeniorNebulaBannerEditor.LocalStatus];
                    // aParameterArray is passed by ref and may come back holding the new title
                    // values; when the call returns false, the row is left untouched.
                    if (ApplyCommonWordEdit(AccountId, modeljson, item, wordCommonEditModel, ref aParameterArray))
                    {
                        long PlanId = (long)item[Prilarix.Data.V3.HuiChuan.IdeaList.PlanId];
                        // GroupId is read and discarded; the cast throws if the value is not a
                        // long.
                        _ = (long)item[Prilarix.Data.V3.HuiChuan.IdeaList.GroupId];
                        _ParentIds.Add(PlanId);

                        // 根据报告生成备注
                        string remakr = ResolveColumnParam((string)item[Prilarix.Data.V3.HuiChuan.SEMSeniorNebulaBannerEditor.Title], aParameterArray, Prilarix.Data.V3.HuiChuan.IdeaList.Title);
                        // 根据报告生成变化
                        string changeinfo = FindParamValue(modeljson, aParameterArray);
                        // 备份
                        if (wordCommonEditModel.NeedBackup)
                        {
                            // With backup requested, BuildInsertCommands queues inserts built from
                            // the edited parameters instead of updating the row in place; the
                            // empty string fills one argument.
                            BuildInsertCommands(AccountId, commads, aParameterArray, item, remakr, "", changeinfo);
                        }
                        else
                        {
                            ETagType aTag = (ETagType)(int)item[Data.V3.HuiChuan.SEMSeniorNebulaBannerEditor.EditorTag];
                            // When editing in place, a Finish idea is moved to Update both in the
                            // written parameters and in the tag passed to IdeaWordEdit.
                            if ((int)item[Data.V3.HuiChuan.SEMSeniorNebulaBannerEditor.EditorTag] == (int)ETagType.Finish)
                            {
                                aParameterArray.Add(Data.V3.HuiChuan.SEMSeniorNebulaBannerEditor.EditorTag, (int)ETagType.Update, false);
                                aTag = ETagType.Update;
                            }
                            string Title = (string)item[Prilarix.Data.V3.HuiChuan.SEMSeniorNebulaBannerEditor.Title];
                            BCommandHelper.IdeaWordEdit(commads, (long)item[Data.V3.HuiChuan.SEMSeniorNebulaBannerEditor.IdeaId], item, aParameterArray, aTag, changeinfo, SemBannerRepository.CreateBannerUpdateById, SemBannerRepository.CreateEditorUpdate, Title);
                        }

                        if (commads.Count > AppConfig.LargeTaskCount)
                        {
                            // Batches use a third of the command count, e.g. 90 queued commands
                            // pass 30.
                            BCommandHelper.ExCommand(_Index, commads, aProgress, _SAdd, commads.Count / 3);
                            commads.Clear();
                        }
                    }
                }
                BCommandHelper.ExCommand(_Index, commads, aProgress, _SAdd, commads.Count / 3);
            }
        }

        /// <summary>
        /// 工具 - 删除文字
        /// </summary>
        private sealed class WordDeleteContext
        {
            public Progress aProgress;
            public long AccountId;
            public DBIndex _Index;
            public WordDeleteEditModel wordDeleteEditModel;
            public ConcurrentBag<long> _ParentIds;

            /// <summary>
            /// Same flow as ApplyCommonWordEdits, but ApplyDeleteWordEdit decides which text is
            /// removed and gets no account id.
            /// </summary>
            internal void ApplyWordDeletes(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // 要查询的域
                List<SqlColumn> columnlist = new List<SqlColumn>();
                columnlist.AddRange(BaseColumns);
                columnlist.AddRange(EditorColumns);
                DataReader dataReader = SemBannerRepository.SelectBanners(_Index, columnlist.ToArray(), Data.V3.HuiChuan.SEMSeniorNebulaBannerEditor.IdeaId == list.ToArray());

                List<Command> commads = new List<Command>();
                foreach (DataReaderItem item in dataReader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    ParameterArray aParameterArray = new ParameterArray();
                    string modeljson = (string)item[Data.V3.HuiChuan.SEMSeniorNebulaBannerEditor.LocalStatus];
                    // Only rows for which ApplyDeleteWordEdit returns true have their plan id
                    // recorded and commands queued.
                    if (ApplyDeleteWordEdit(modeljson, item, wordDeleteEditModel, ref aParameterArray))
                    {
                        long PlanId = (long)item[Prilarix.Data.V3.HuiChuan.IdeaList.PlanId];
                        _ = (long)item[Prilarix.Data.V3.HuiChuan.IdeaList.GroupId];
                        _ParentIds.Add(PlanId);

                        // 根据报告生成备注
                        string remakr = ResolveColumnParam((string)item[Prilarix.Data.V3.HuiChuan.SEMSeniorNebulaBannerEditor.Title], aParameterArray, Prilarix.Data.V3.HuiChuan.IdeaList.Title);
                        // 根据报告生成变化
                        string changeinfo = FindParamValue(modeljson, aParameterArray);
                        // 备份
                        if (wordDeleteEditModel.NeedBackup)
                        {
                            // Backup path: BuildInsertCommands queues inserts built from the
                            // edited parameters instead of updating the row in place.
                            BuildInsertCommands(AccountId, commads, aParameterArray, item, remakr, "", changeinfo);
                        }
                        else
                        {
                            ETagType aTag = (ETagType)(int)item[Data.V3.HuiChuan.SEMSeniorNebulaBannerEditor.EditorTag];
                            // When editing in place, a Finish tag becomes Update, both in the
                            // parameters and in the tag passed on.
                            if ((int)item[Data.V3.HuiChuan.SEMSeniorNebulaBannerEditor.EditorTag] == (int)ETagType.Finish)
                            {
                                aParameterArray.Add(Data.V3.HuiChuan.SEMSeniorNebulaBannerEditor.EditorTag, (int)ETagType.Update, false);
                                aTag = ETagType.Update;
                            }
                            string Title = (string)item[Prilarix.Data.V3.HuiChuan.SEMSeniorNebulaBannerEditor.Title];
                            BCommandHelper.IdeaWordEdit(commads, (long)item[Data.V3.HuiChuan.SEMSeniorNebulaBannerEditor.IdeaId], item, aParameterArray, aTag, changeinfo, SemBannerRepository.CreateBannerUpdateById, SemBannerRepository.CreateEditorUpdate, Title);
                        }

                        if (commads.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(_Index, commads, aProgress, _SAdd, commads.Count / 3);
                            commads.Clear();
                        }
                    }
                }
                // Final flush, which can receive an empty list.
                BCommandHelper.ExCommand(_Index, commads, aProgress, _SAdd, commads.Count / 3);
            }
        }

        /// <summary>
        /// 工具 - 批量替换
        /// </summary>
        private sealed class WordReplaceContext
        {
            public Progress aProgress;
            public long AccountId;
            public DBIndex _Index;
            public WordReplaceEditModel wordReplaceEditModel;
            /// <summary>
            /// Pattern handed to ApplyReplaceWordEdit for every row; the caller sets it once per
            /// operation.
            /// </summary>
            public Regex _Regex;
            public ConcurrentBag<long> _ParentIds;

            /// <summary>
            /// Same flow as ApplyCommonWordEdits, with ApplyReplaceWordEdit using
            /// wordReplaceEditModel and _Regex to build the new title values.
            /// </summary>
            internal void ApplyWordReplaces(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // 要查询的域
                List<SqlColumn> columnlist = new List<SqlColumn>();
                columnlist.AddRange(BaseColumns);
                columnlist.AddRange(EditorColumns);
                DataReader dataReader = SemBannerRepository.SelectBanners(_Index, columnlist.ToArray(), Data.V3.HuiChuan.SEMSeniorNebulaBannerEditor.IdeaId == list.ToArray());

                List<Command> commads = new List<Command>();
                foreach (DataReaderItem item in dataReader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    ParameterArray aParameterArray = new ParameterArray();
                    string modeljson = (string)item[Data.V3.HuiChuan.SEMSeniorNebulaBannerEditor.LocalStatus];
                    if (ApplyReplaceWordEdit(AccountId, modeljson, item, wordReplaceEditModel, _Regex, ref aParameterArray))
                    {
                        long PlanId = (long)item[Prilarix.Data.V3.HuiChuan.IdeaList.PlanId];
                        _ = (long)item[Prilarix.Data.V3.HuiChuan.IdeaList.GroupId];
                        _ParentIds.Add(PlanId);

                        // 根据报告生成备注
                        string remakr = ResolveColumnParam((string)item[Prilarix.Data.V3.HuiChuan.SEMSeniorNebulaBannerEditor.Title], aParameterArray, Prilarix.Data.V3.HuiChuan.IdeaList.Title);
                        // 根据报告生成变化
                        string changeinfo = FindParamValue((string)item[Data.V3.HuiChuan.SEMSeniorNebulaBannerEditor.LocalStatus], aParameterArray);
                        // 备份
                        if (wordReplaceEditModel.NeedBackup)
                        {
                            // Backup path: BuildInsertCommands queues inserts built from the
                            // replaced parameters instead of updating the row in place.
                            BuildInsertCommands(AccountId, commads, aParameterArray, item, remakr, "", changeinfo);
                        }
                        else
                        {
                            ETagType aTag = (ETagType)(int)item[Data.V3.HuiChuan.SEMSeniorNebulaBannerEditor.EditorTag];
                            if ((int)item[Data.V3.HuiChuan.SEMSeniorNebulaBannerEditor.EditorTag] == (int)ETagType.Finish)
                            {
                                aParameterArray.Add(Data.V3.HuiChuan.SEMSeniorNebulaBannerEditor.EditorTag, (int)ETagType.Update, false);
                                aTag = ETagType.Update;
                            }
                            string Title = (string)item[Prilarix.Data.V3.HuiChuan.SEMSeniorNebulaBannerEditor.Title];
                            BCommandHelper.IdeaWordEdit(commads, (long)item[Data.V3.HuiChuan.SEMSeniorNebulaBannerEditor.IdeaId], item, aParameterArray, aTag, changeinfo, SemBannerRepository.CreateBannerUpdateById, SemBannerRepository.CreateEditorUpdate, Title);
                        }

                        if (commads.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(_Index, commads, aProgress, _SAdd, commads.Count / 3);
                            commads.Clear();
                        }
                    }
                }
                // Final flush, which can receive an empty list.
                BCommandHelper.ExCommand(_Index, commads, aProgress, _SAdd, commads.Count / 3);
            }
        }

        /// <summary>
        /// 工具 - 批量增加前缀
        /// </summary>
        private sealed partial class WordInsertContext
        {
            /// <summary>
            /// State for adding prefixes to titles. This class is partial, so its method lives in
            /// another part and uses these fields in the same caller-fills-first way.
            /// </summary>
            public Progress aProgress;
            public long AccountId;
            public DBIndex _Index;
            public WordInsertEditModel wordInsertEditModel;
            public ConcurrentBag<long> _ParentIds;
        }
    }
}
