/*
 * Applies batch edits to SEM senior title atlas rows in the W3 database: delete,
 * delete-and-re-add, reverse select, and three title word edits (common edit, word removal,
 * replace). Each public method hands its id list to BCommandHelper.SelectIdea, which invokes a
 * callback with a batch of ids. The callback reads the matching rows, turns each into Command
 * objects in a local list, and flushes them through BCommandHelper.ExCommand whenever the list
 * grows past AppConfig.LargeTaskCount, then once more at the end. Each row's EditorTag decides
 * whether it is removed outright, marked as deleted, or recorded as updated. Cancellation through
 * aProgress.IsCancel is checked before each query and before each row.
 */
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using SemTitleAtlas;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
    /// <summary>
    /// SEM推广单元高端标题图集
    /// </summary>
    public partial class BSEMSeniorTitleAtlas
    {
        /// <summary>
        /// 删除SEM推广单元高端标题图集
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="ids"></param>
        /// <param name="aProgress"></param>
        public static (int success, int failedCount) DeleteSEMSeniorTitleAtlas(long acc, List<long> ids, Progress aProgress)
        {
            #region 局部变量

            // Counts rows that end up deleted or marked deleted; it is shared by every callback
            // invocation, so it is changed only with Interlocked or under a lock on
            // CacheKeyPrefix. The failed count is ids.Count minus this value, e.g. 10 ids with 9
            // handled gives (9, 1).
            var _Count = 0;
            var _Index = DataBaseHelper.W3;
            #endregion
            {
                #region 逻辑处理
                //需要的字段
                var _NeedColumn = new List<SqlColumn>();
                // Only this column set is selected, and the loop below reads EditorTag and IdeaId
                // from each row and passes the whole row to BuildTagFilter.
                _NeedColumn.AddRange(Common.TableColumns.SEMSeniorTitleAtlasEditorCanDelete);

                // Inside the callback, ids is the batch handed over by SelectIdea, not the
                // method's full list.
                BCommandHelper.SelectIdea(_Index, aProgress, ids, (ids) =>
                    {
                        // Any exception in a batch is logged with message 141584 and swallowed, so
                        // that batch keeps whatever it already added to _Count and its remaining
                        // rows show up as failed.
                        try
                        {
                            if (aProgress != null && aProgress.IsCancel)
                                return;
                            var _Command = SemTitleAtlasQueries.SelectIdeaTitles(_NeedColumn);
                            // Restricts the query to the idea ids of the current batch.
                            _Command.WhereBuilder = ((SEMSeniorTable)SEMSeniorTitleAtlasEditor).IdeaId == ids.ToArray();

                            var _AddIds = new List<long>();
                            var _UpdateIds = new List<long>();
                            var _Tags = new List<Parameters>();
                            foreach (var _Item in _Command.ExecuteDataReader(_Index).Read())
                            {
                                if (aProgress != null && aProgress.IsCancel)
                                    return;
                                // Progress advances by one per row read, before the row is
                                // classified.
                                BCommandHelper.ReportProgress(aProgress, 1, CacheKeyPrefix);
                                // EditorTag is read here as a string and converted to an int, with
                                // 0 as the default when the text is not a number.
                                var _EditorTag = (ETagType)MyConvert.ToInt((string)_Item[((SEMSeniorEditorTable)SEMSeniorTitleAtlasEditor).EditorTag], 0);
                                // Rows already tagged Delete only count as success; Add rows are
                                // collected for physical removal; every other tag, 0 included, is
                                // collected to be marked deleted, along with a tag record built by
                                // BuildTagFilter with ETagType.Delete.
                                if (_EditorTag == ETagType.Delete)
                                    Interlocked.Increment(ref _Count);
                                else if (_EditorTag == ETagType.Add)
                                    _AddIds.Add((long)_Item[((SEMSeniorTable)SEMSeniorTitleAtlasEditor).IdeaId]);
                                else
                                {
                                    _UpdateIds.Add((long)_Item[((SEMSeniorTable)SEMSeniorTitleAtlasEditor).IdeaId]);
                                    _Tags.Add((Parameters)SemTitleAtlasQueries.BuildTagFilter(_Item, ETagType.Delete));
                                }
                            }
                            // Checking cancellation again here means no delete or update runs for
                            // a batch cancelled during the read loop.
                            if (aProgress != null && aProgress.IsCancel)
                                return;

                            //本地新增的直接删除
                            if (_AddIds != null && _AddIds.Count > 0)
                            {
                                // Rows added locally are deleted from the atlas table; _Count
                                // grows by the number of rows the delete reports, not by
                                // _AddIds.Count.
                                var _Deleted = SemTitleAtlasQueries.DeleteByIdeaIds(_Index, _AddIds);
                                lock (CacheKeyPrefix)
                                {
                                    _Count += _Deleted;
                                }
                                // The same ids are then removed from the idea list and their
                                // SEMSeniorTitleAtlas tags are deleted.
                                BSEMIdeaList.Delete(_Index, _AddIds);
                                BTag.DeleteTag(_Index, _AddIds, ELocalMateriayType.SEMSeniorTitleAtlas, true, null);
                            }
                            if (aProgress != null && aProgress.IsCancel)
                                return;

                            //已上传的标记为删除
                            if (_UpdateIds != null && _UpdateIds.Count > 0)
                            {
                                // Rows that are not local additions are kept and have their editor
                                // tag updated; _Count grows by the reported update count.
                                var _Updated = SemTitleAtlasQueries.UpdateEditorTagByIds(_Index, _UpdateIds);
                                lock (CacheKeyPrefix)
                                {
                                    _Count += _Updated;
                                }
                                // A shortfall in updated rows is only logged with message 120124;
                                // the batch goes on and still inserts all collected tags.
                                if (_UpdateIds != null && _Updated < _UpdateIds.Count)
                                    AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120124));
                                // One tag record per collected row, built during the read loop.
                                BTag.InsertTag(_Index, _Tags);
                            }
                        }
                        catch (Exception ex)
                        {
                            AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(141584), ex);
                        }
                    });
                #endregion
            }
            // Success is the accumulated count across all batches.
            return (_Count, ids.Count - _Count);
        }

        /// <summary>
        /// 删除后重新添加SEM推广单元高端标题图集
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="ids"></param>
        /// <param name="aProgress"></param>
        public static (int success, int failedCount) DeleteReAddSEMSeniorTitleAtlas(long acc, List<long> ids, Progress aProgress)
        {
            #region 局部变量

            // Counts rows for which delete-and-re-add commands were queued, incremented once per
            // row read.
            var _SuccessCount = 0;
            var _Index = DataBaseHelper.W3;
            #endregion
            {
                #region 逻辑处理
                //需要的字段
                var _NeedColumns = new List<SqlColumn>();
                //基础字段
                _NeedColumns.AddRange(Common.TableColumns.SEMSeniorTitleAtlasEditorCanDelete);

                // This overload also passes the column list to SelectIdea.
                BCommandHelper.SelectIdea(_Index, aProgress, ids, _NeedColumns, (ids) =>
                    {
                        if (aProgress != null && aProgress.IsCancel)
                            return;
                        var _Command = SemTitleAtlasQueries.SelectIdeaTitles(_NeedColumns);
                        // The id filter is applied only when the batch is non-empty.
                        if (ids != null && ids.Count > 0)
                        {
                            _Command.WhereBuilder = ((SEMSeniorTable)SEMSeniorTitleAtlasEditor).IdeaId == ids.ToArray();
                        }
                        var _DataReader = _Command.ExecuteDataReader(_Index);

                        // Commands queued for the current batch; flushed in chunks so a large
                        // batch is not executed as one list.
                        var _List = new List<Command>();
                        foreach (var _Item in _DataReader.Read())
                        {
                            if (aProgress != null && aProgress.IsCancel)
                                return;
                            // Each row gets a new local id from AddMaterialID for account acc and
                            // type Idea.
                            var _Id = AddMaterialID.GetAddID(acc, ELocalMateriayType.Idea);
                            var _Title = (string)_Item[SEMSeniorTitleAtlasEditor.Title];

                            // IdeaDeleteAdd appends the commands for the new id, using
                            // BuildInsertTitleFromRow for the row and BuildInsertTag for its tag,
                            // with the row's title.
                            BCommandHelper.IdeaDeleteAdd(_List, _Id, _Item, SemTitleAtlasQueries.BuildInsertTitleFromRow, SemTitleAtlasQueries.BuildInsertTag, _Title);
                            Interlocked.Increment(ref _SuccessCount);
                            // Flush once the list exceeds AppConfig.LargeTaskCount; the last
                            // argument is the list size divided by three, e.g. 301 commands gives
                            // 100.
                            if (_List.Count > AppConfig.LargeTaskCount)
                            {
                                BCommandHelper.ExCommand(_Index, _List, aProgress, CacheKeyPrefix, _List.Count / 3);
                                _List.Clear();
                            }
                        }
                        // Flushes whatever is left after the last row; this runs even when the
                        // list is empty.
                        BCommandHelper.ExCommand(_Index, _List, aProgress, CacheKeyPrefix, _List.Count / 3);
                        // Called after all new ids of the batch are taken from AddMaterialID for
                        // acc.
                        AddMaterialID.SetUUID(acc);
                        if (aProgress != null && aProgress.IsCancel)
                            return;

                        // The originals of the batch are deleted only after the new rows are
                        // written and only if not cancelled; null progress means this inner delete
                        // reports nothing and never checks for cancellation, and its returned
                        // counts are discarded.
                        DeleteSEMSeniorTitleAtlas(acc, ids, null);
                    });
                #endregion
            }
            // Success is the number of rows queued, not the number of commands that ran.
            return (_SuccessCount, ids.Count - _SuccessCount);
        }

        /// <summary>
        /// 反选
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="ids"></param>
        /// <param name="aColumn"></param>
        /// <param name="aValue"></param>
        public static (int success, string msg) XuanReverse(Progress aProgress, List<long> ids, Column aColumn, object aValue)
        {
            #region 局部变量
            var _Index = DataBaseHelper.W3;
            // Collects messages from UpdateLocalStatus; its Msg() text is returned as the second
            // value.
            ValidResult _Valid = new();
            // Added to only when the command list is flushed, by half the list size, e.g. 10
            // commands add 5.
            var _SuccessCount = 0;
            #endregion

            BCommandHelper.SelectIdea(_Index, aProgress, ids, (ids) =>
            {
                if (aProgress != null && aProgress.IsCancel)
                    return;
                // BuildIdeaStatusQuery selects aColumn and the fields used below for the rows of
                // the batch.
                var _DataReader = BuildIdeaStatusQuery(aColumn, ids).ExecuteDataReader(_Index);

                var _List = new List<Command>();
                foreach (var _Item in _DataReader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                        return;
                    var _CValue = _Item[aColumn];
                    // A row whose current value already matches aValue per BTag.CheckValue is only
                    // reported as progress and gets no command; a null current value or a null
                    // aValue always leads to an update.
                    if (_CValue != null && aValue != null && BTag.CheckValue(aColumn, _CValue, aValue))
                        BCommandHelper.ReportProgress(aProgress, 1, CommandTag);
                    else
                    {
                        // LocalStatus holds a JSON list of LocalStatusModel; UpdateLocalStatus
                        // turns it into the new tag for this column and may add a message to
                        // _Valid.
                        var _Status = Prilarix.Common.MyJson.Deserialize<List<LocalStatusModel>>((string)_Item[((SEMSeniorEditorTable)SEMSeniorTitleAtlasEditor).LocalStatus]);
                        var _NewTag = UpdateLocalStatus(_Valid, _Status, aColumn.Name);
                        Command _Update = ((Data.V3.Table)SEMSeniorTitleAtlasEditor).Update();
                        // The update sets the column to aValue together with the row's current
                        // EditorTag and the new tag through BuildEditorParameters.
                        _Update.Parameters = new Parameters[] { BuildEditorParameters(aColumn, aValue, (int)_Item[((SEMSeniorEditorTable)SEMSeniorTitleAtlasEditor).EditorTag], _NewTag, null) };
                        _Update.WhereBuilder = ((SEMSeniorTable)SEMSeniorTitleAtlasEditor).IdeaId == (string)_Item[Data.V3.HuiChuan.IdeaList.IdeaId];
                        // An EditorTag of 0 is passed to IdeaEdit as Update, so an untouched row
                        // is treated as edited.
                        int _OldEditorTag = (int)_Item[((SEMSeniorEditorTable)SEMSeniorTitleAtlasEditor).EditorTag];
                        if (_OldEditorTag == 0)
                            _OldEditorTag = (int)ETagType.Update;
                        var _Id = (long)_Item[Data.V3.HuiChuan.IdeaList.IdeaId];
                        // IdeaEdit appends the update plus any tag insert from BuildInsertTag to
                        // the shared list for this row.
                        BCommandHelper.IdeaEdit(_List, _Update, _Id, _Item, (ETagType)_OldEditorTag, _NewTag,
                                    SemTitleAtlasQueries.BuildInsertTag);

                        if (_List.Count > AppConfig.LargeTaskCount)
                        {
                            // Flush the queued commands, then count half of them as successful
                            // rows.
                            BCommandHelper.ExCommand(_Index, _List, aProgress, CommandTag, _List.Count / 2);
                            _SuccessCount += _List.Count / 2;
                            _List.Clear();
                        }
                    }
                }
                // Final flush; an empty list adds 0 to the success count.
                BCommandHelper.ExCommand(_Index, _List, aProgress, CommandTag, _List.Count / 2);
                _SuccessCount += _List.Count / 2;
            });

            return (_SuccessCount, _Valid.Msg());
        }

        #region 标题通用编辑

        /// <summary>
        /// 标题通用编辑
        /// </summary>
        /// <param name="wordCommonEditModel"></param>
        /// <param name="aProgress"></param>
        /// <param name="acc"></param>
        /// <param name="ids"></param>
        public static (int, string) UpdateCommonTag(Progress aProgress, long acc, List<long> ids, WordCommonEditModel wordCommonEditModel)
        {
            // Queries and commands run against the W3 index, while the id selection above them
            // uses BDbSetting.W.
            var _Index = DataBaseHelper.W3;
            // Receives the plan id of every row that is changed.
            var _ParentIds = new ConcurrentBag<long>();

            BCommandHelper.SelectIdea(BDbSetting.W, aProgress, ids, (list) =>
            {
                if (aProgress != null && aProgress.IsCancel)
                    return;
                var _NeedColumns = new List<Data.V3.SqlColumn>();
                _NeedColumns.AddRange(BaseColumns2);
                _NeedColumns.AddRange(AtlasColumns);
                // Reads base and atlas columns for the batch ids in one query.
                var _DataReader = SemTitleAtlasQueries.SelectReader(_Index, _NeedColumns.ToArray(), ((SEMSeniorTable)SEMSeniorTitleAtlasEditor).IdeaId == list.ToArray());

                List<Command> _List = new();
                foreach (var _Item in _DataReader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                        return;
                    {
                        // Filled by ApplyCommonEdit through ref with the column changes for this
                        // row.
                        ParameterArray _Parameter = new();
                        var _CStatus = (string)_Item[((SEMSeniorEditorTable)SEMSeniorTitleAtlasEditor).LocalStatus];
                        // Only rows for which ApplyCommonEdit returns true produce commands; other
                        // rows are skipped without progress or commands.
                        if (ApplyCommonEdit(acc, _CStatus, _Item, wordCommonEditModel, ref _Parameter))
                        {
                            var _PlanId = (long)_Item[Data.V3.HuiChuan.IdeaList.PlanId];
                            var _ = (long)_Item[Data.V3.HuiChuan.IdeaList.GroupId];
                            _ParentIds.Add(_PlanId);
                            // The new title is worked out from the row's current title and the
                            // Title entry in _Parameter.
                            var _NewValue = GetColumnParameterValue((string)_Item[SEMSeniorTitleAtlasEditor.Title], _Parameter, Data.V3.HuiChuan.IdeaList.Title);
                            // The new tag value is derived from the row's LocalStatus and the
                            // changed parameters.
                            var _Tag = GetParameterValue(_CStatus, _Parameter);
                            // With NeedBackup, the change is written through BuildInsertCommands
                            // with the new title and an empty string instead of an in-place edit.
                            if (wordCommonEditModel.NeedBackup)
                                BuildInsertCommands(acc, _List, _Parameter, _Item, _NewValue, "", _Tag);
                            else
                            {
                                var _OldEditorTag = (ETagType)(int)_Item[((SEMSeniorEditorTable)SEMSeniorTitleAtlasEditor).EditorTag];
                                // An EditorTag of 0 is turned into Update both in the written
                                // parameters and in the old tag handed to IdeaWordEdit.
                                if ((int)_Item[((SEMSeniorEditorTable)SEMSeniorTitleAtlasEditor).EditorTag] == 0)
                                {
                                    _Parameter.Add(((SEMSeniorEditorTable)SEMSeniorTitleAtlasEditor).EditorTag, (int)ETagType.Update, false);
                                    _OldEditorTag = ETagType.Update;
                                }
                                var _Name = (string)_Item[SEMSeniorTitleAtlasEditor.Title];
                                // IdeaWordEdit queues the update by id through BuildUpdateById and
                                // the tag through BuildInsertTag, using the current title as the
                                // name.
                                BCommandHelper.IdeaWordEdit(_List, (long)_Item[((SEMSeniorTable)SEMSeniorTitleAtlasEditor).IdeaId], _Item, _Parameter,
                                       _OldEditorTag, _Tag, SemTitleAtlasQueries.BuildUpdateById, SemTitleAtlasQueries.BuildInsertTag, _Name);
                            }
                            // Flush when the list passes LargeTaskCount, with the list size
                            // divided by three as the last argument.
                            if (_List.Count > AppConfig.LargeTaskCount)
                            {
                                BCommandHelper.ExCommand(_Index, _List, aProgress, CommandTag, _List.Count / 3);
                                _List.Clear();
                            }
                        }
                    }

                }
                // Final flush for the batch, also reached when no row was changed.
                BCommandHelper.ExCommand(_Index, _List, aProgress, CommandTag, _List.Count / 3);
            });
            // Always reports every requested id as processed with an empty message, whatever the
            // number of rows actually changed.
            return (ids.Count, "");
        }

        #endregion

        #region 标题删除
        /// <summary>
        /// 删除标题中的词
        /// </summary>
        /// <param name="wordDeleteEditModel"></param>
        /// <param name="aProgress"></param>
        /// <param name="acc"></param>
        /// <param name="ids"></param>
        public static (int, string) DeleteTitleWord(Progress aProgress, long acc, List<long> ids, WordDeleteEditModel wordDeleteEditModel)
        {
            var _Index = DataBaseHelper.W3;
            // Receives the plan id of every row whose title is changed.
            var _ParentIds = new ConcurrentBag<long>();

            // As in UpdateCommonTag, ids are selected through BDbSetting.W and edits run on the W3
            // index.
            BCommandHelper.SelectIdea(BDbSetting.W, aProgress, ids, (list) =>
            {
                if (aProgress != null && aProgress.IsCancel)
                    return;
                var _NeedColumns = new List<Data.V3.SqlColumn>();
                _NeedColumns.AddRange(BaseColumns2);
                _NeedColumns.AddRange(AtlasColumns);
                var _DataReader = SemTitleAtlasQueries.SelectReader(_Index, _NeedColumns.ToArray(), ((SEMSeniorTable)SEMSeniorTitleAtlasEditor).IdeaId == list.ToArray());

                List<Command> _List = new();
                foreach (var _Item in _DataReader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                        return;
                    {
                        ParameterArray _Parameter = new();
                        string _CStatus = (string)_Item[((SEMSeniorEditorTable)SEMSeniorTitleAtlasEditor).LocalStatus];
                        // ApplyDeleteEdit takes no account id; it returns true and fills
                        // _Parameter only when a word is removed from this row.
                        if (ApplyDeleteEdit(_CStatus, _Item, wordDeleteEditModel, ref _Parameter))
                        {
                            var _PlanId = (long)_Item[Data.V3.HuiChuan.IdeaList.PlanId];
                            var _ = (long)_Item[Data.V3.HuiChuan.IdeaList.GroupId];
                            _ParentIds.Add(_PlanId);
                            var _NewValue = GetColumnParameterValue((string)_Item[SEMSeniorTitleAtlasEditor.Title], _Parameter, Data.V3.HuiChuan.IdeaList.Title);
                            var _Tag = GetParameterValue(_CStatus, _Parameter);
                            // With NeedBackup, the result goes through BuildInsertCommands instead
                            // of an in-place edit.
                            if (wordDeleteEditModel.NeedBackup)
                                BuildInsertCommands(acc, _List, _Parameter, _Item, _NewValue, "", _Tag);
                            else
                            {
                                var _OldEditorTag = (ETagType)(int)_Item[((SEMSeniorEditorTable)SEMSeniorTitleAtlasEditor).EditorTag];
                                // An EditorTag of 0 is recorded as Update so the row is marked as
                                // locally edited.
                                if ((int)_Item[((SEMSeniorEditorTable)SEMSeniorTitleAtlasEditor).EditorTag] == 0)
                                {
                                    _Parameter.Add(((SEMSeniorEditorTable)SEMSeniorTitleAtlasEditor).EditorTag, (int)ETagType.Update, false);
                                    _OldEditorTag = ETagType.Update;
                                }

                                var _Name = (string)_Item[SEMSeniorTitleAtlasEditor.Title];
                                BCommandHelper.IdeaWordEdit(_List, (long)_Item[((SEMSeniorTable)SEMSeniorTitleAtlasEditor).IdeaId], _Item, _Parameter,
                                   _OldEditorTag, _Tag, SemTitleAtlasQueries.BuildUpdateById, SemTitleAtlasQueries.BuildInsertTag, _Name);
                            }
                            // Flush once more than LargeTaskCount commands are queued.
                            if (_List.Count > AppConfig.LargeTaskCount)
                            {
                                BCommandHelper.ExCommand(_Index, _List, aProgress, CommandTag, _List.Count / 3);
                                _List.Clear();
                            }
                        }
                    }

                }
                // Flushes the remaining commands of the batch.
                BCommandHelper.ExCommand(_Index, _List, aProgress, CommandTag, _List.Count / 3);
            });
            // Returns the requested id count with an empty message, not the number of rows
            // changed.
            return (ids.Count, "");
        }

        #endregion

        #region 标题替换
        /// <summary>
        /// 标题替换
        /// </summary>
        /// <param name="wordReplaceEditModel"></param>
        /// <param name="aRegex"></param>
        /// <param name="aProgress"></param>
        /// <param name="acc"></param>
        /// <param name="ids"></param>
        public static (int, string) UpdateTitle(Progress aProgress, long acc, List<long> ids, WordReplaceEditModel wordReplaceEditModel, Regex aRegex)
        {
            var _Index = DataBaseHelper.W3;
            // Receives the plan id of every row whose title is replaced.
            var _ParentIds = new ConcurrentBag<long>();

            BCommandHelper.SelectIdea(BDbSetting.W, aProgress, ids, (list) =>
            {
                if (aProgress != null && aProgress.IsCancel)
                    return;
                var _NeedColumns = new List<Data.V3.SqlColumn>();
                _NeedColumns.AddRange(BaseColumns2);
                _NeedColumns.AddRange(AtlasColumns);
                var _DataReader = SemTitleAtlasQueries.SelectReader(_Index, _NeedColumns.ToArray(), ((SEMSeniorTable)SEMSeniorTitleAtlasEditor).IdeaId == list.ToArray());

                List<Command> _List = new();
                foreach (var _Item in _DataReader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                        return;
                    {
                        ParameterArray _Parameter = new();
                        string _CStatus = (string)_Item[((SEMSeniorEditorTable)SEMSeniorTitleAtlasEditor).LocalStatus];
                        // ApplyReplaceEdit gets aRegex as well as the model and returns true only
                        // when the row's title changes.
                        if (ApplyReplaceEdit(acc, _CStatus, _Item, wordReplaceEditModel, aRegex, ref _Parameter))
                        {
                            var _PlanId = (long)_Item[Data.V3.HuiChuan.IdeaList.PlanId];
                            var _ = (long)_Item[Data.V3.HuiChuan.IdeaList.GroupId];
                            _ParentIds.Add(_PlanId);
                            var _NewValue = GetColumnParameterValue((string)_Item[SEMSeniorTitleAtlasEditor.Title], _Parameter, Data.V3.HuiChuan.IdeaList.Title);
                            // Reads LocalStatus from the row again; it is the same column already
                            // held in _CStatus.
                            var _Tag = GetParameterValue((string)_Item[((SEMSeniorEditorTable)SEMSeniorTitleAtlasEditor).LocalStatus], _Parameter);
                            // With NeedBackup, the replacement goes through BuildInsertCommands
                            // instead of an in-place edit.
                            if (wordReplaceEditModel.NeedBackup)
                                BuildInsertCommands(acc, _List, _Parameter, _Item, _NewValue, "", _Tag);
                            else
                            {
                                var _OldEditorTag = (ETagType)(int)_Item[((SEMSeniorEditorTable)SEMSeniorTitleAtlasEditor).EditorTag];
                                // An EditorTag of 0 becomes Update before the edit is queued.
                                if ((int)_Item[((SEMSeniorEditorTable)SEMSeniorTitleAtlasEditor).EditorTag] == 0)
                                {
                                    _Parameter.Add(((SEMSeniorEditorTable)SEMSeniorTitleAtlasEditor).EditorTag, (int)ETagType.Update, false);
                                    _OldEditorTag = ETagType.Update;
                                }
                                var _Name = (string)_Item[SEMSeniorTitleAtlasEditor.Title];
                                BCommandHelper.IdeaWordEdit(_List, (long)_Item[((SEMSeniorTable)SEMSeniorTitleAtlasEditor).IdeaId], _Item, _Parameter,
                                   _OldEditorTag, _Tag, SemTitleAtlasQueries.BuildUpdateById, SemTitleAtlasQueries.BuildInsertTag, _Name);
                            }
                            // Flush the queued commands once the list passes LargeTaskCount.
                            if (_List.Count > AppConfig.LargeTaskCount)
                            {
                                BCommandHelper.ExCommand(_Index, _List, aProgress, CommandTag, _List.Count / 3);
                                _List.Clear();
                            }
                        }
                    }

                }
                // Final flush for this batch.
                BCommandHelper.ExCommand(_Index, _List, aProgress, CommandTag, _List.Count / 3);
            });
            // As in the other title edits, every requested id is reported as processed.
            return (ids.Count, "");
        }

        #endregion
    }
}
