/*
 * Applies batch edits to iOS app records. WordEditDelete, WordEditReplace, WordEditInsert and
 * UrlEdit share one path: they take the edit model, de-duplicate its chosen columns, resolve the
 * database index from the account, split the ids into chunks and process up to four chunks in
 * parallel. For each record read, they compute local-operate ids, let an Apply helper fill a
 * ParameterArray, and only when that array is non-empty build and execute update, local-operate
 * and tag-link commands. UpdataAPPEditor follows the same per-record flow with UpdataDictionary
 * and returns how many records changed. InsertAppEditorRecord writes a backup row merged with
 * history parameters, plus a tag and an idea-list row. All public methods log exceptions instead
 * of rethrowing them.
 */
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using QuaveNor;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    public partial class BSEMSeniorIosApp
    {
        #region 批量编辑
        /// <summary>
        /// 批量编辑删除
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="acc"></param>
        /// <param name="Ids"></param>
        /// <param name="aEditMode"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditDelete(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            // Every failure inside, including a wrong edit-model type, is caught below and only
            // logged, so the caller cannot tell a failed batch from a successful one.
            try
            {
                // The as cast yields null when aEditMode is any other type; reading Columns on the
                // next lines then throws and ends up in the catch.
                WordDeleteEditModel wordDeleteEditModel = aEditMode as WordDeleteEditModel;
                // Cancellation is checked once, before any work; once the parallel loop starts,
                // this method does not consult the Progress again.
                if (aProgress != null && aProgress.IsCancel) { return; }
                // The returned list is discarded here; UrlEdit keeps the result and passes it to
                // the column check instead.
                DistinctColumns(wordDeleteEditModel.Columns);

                // One index, derived from the account id, is used by every command in every chunk,
                // so all edits go to the same account database.
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
               
                // Ids are split into sublists as governed by AppConfig.TaskCount; each sublist
                // becomes one parallel unit and one IN clause in the select below.
                var _split = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                // A concurrent bag is needed because several parallel bodies add parent ids at the
                // same time.
                var _ParentIds = new ConcurrentBag<long>();

                // At most four chunks run at once, and each body creates its own CommandArrayTask,
                // so no command array is shared between threads.
                Parallel.ForEach(_split, new ParallelOptions { MaxDegreeOfParallelism = 4 }, (aId) =>
                {
                    var _commandarrary = new CommandArrayTask(_Index);
                    // Reads the app id, record id and the Add and Persist flags for every record
                    // whose id is in this chunk.
                    _commandarrary.Select(HuiChuan.SEMSeniorIosAppEditor.AppId,
                                     HuiChuan.SEMSeniorIosAppEditor.SEMSeniorIosAppId,
                                     HuiChuan.SEMSeniorIosAppEditor.Add,
                                     HuiChuan.SEMSeniorIosAppEditor.Persist
                                     ).Where(HuiChuan.SEMSeniorIosAppEditor.SEMSeniorIosAppId.In(aId));
                    var _command = _commandarrary.Create();
                    // Records are handled one by one within the chunk; a chunk with no matching
                    // rows does nothing.
                    foreach (var item in _command.ExecuteDataReader().Read())
                    {
                        // The single local-operate id and the local-operate id string are both
                        // looked up for the EditWord operation, keyed by the record id and its
                        // Persist flag.
                        long _LocalOperateId = LocalOperateHelper.GetLocalOperate((long?)item[HuiChuan.SEMSeniorIosAppEditor.SEMSeniorIosAppId], ELocalMateriayType.SEMSeniorIosApp,
                                              ELocalOperate.EditWord, (long?)item[HuiChuan.SEMSeniorIosAppEditor.Persist], acc);
                        string _LocalOperateIds = LocalOperateHelper.GetLocalOperates((long?)item[HuiChuan.SEMSeniorIosAppEditor.SEMSeniorIosAppId],
                           ELocalMateriayType.SEMSeniorIosApp, ELocalOperate.EditWord, (long?)item[HuiChuan.SEMSeniorIosAppEditor.Persist], acc);
                        
                        // A fresh ParameterArray per record keeps one record's changes from
                        // leaking into the next.
                        var _ParameterArray = new ParameterArray();
                        // The edit runs only when this helper accepts the LocalStatus column for
                        // the chosen columns and this record; otherwise the array stays empty and
                        // the record is skipped.
                        if (SqlColumnEx.IsAnyColumnValue(HuiChuan.SEMSeniorIosAppEditor.LocalStatus, wordDeleteEditModel.Columns, item))
                        {
                            string MLocalStatus = (string)item[HuiChuan.SEMSeniorIosAppEditor.LocalStatus];
                            // ApplyDeleteEdit receives the array by ref and adds a parameter for
                            // each changed field; adding nothing means no update is issued.
                            ApplyDeleteEdit(MLocalStatus, item, wordDeleteEditModel, ref _ParameterArray);
                        }
                        // Records with no resulting change produce no update, no local-operate
                        // entry and no tag link.
                        if (_ParameterArray.Count > 0)
                        {
                            // The commands are assembled in a fixed order: the record update
                            // first, then the local-operate entry, then the tag link, and only
                            // then are they converted, added and executed.
                            CommandParameter _CommandParameter = new CommandParameter();
                            _CommandParameter.SetSEMSeniorIosApp(_ParameterArray);
                            _CommandParameter.AddLocalOperate(_LocalOperateId, _LocalOperateIds, LocalProject.SEMSeniorIosApp);
                            _CommandParameter.AddTagLink((long?)item[HuiChuan.SEMSeniorIosAppEditor.SEMSeniorIosAppId], LocalProject.SEMSeniorIosApp, UpdataSelect);
                            _commandarrary.Add(_CommandParameter.ToCommands());
                            // Execution happens per changed record inside the loop rather than
                            // once per chunk.
                            _commandarrary.Execute(_Index);

                            // Value throws when the main parameter has no AppId. Inside
                            // Parallel.ForEach such an exception reaches the catch as an
                            // AggregateException after the running iterations finish.
                            _ParentIds.Add(_CommandParameter.MainParameter.AppId.Value);//保存父层Id
                        }
                    }
                });
            }
            catch (Exception ex)
            {
                // The error is logged with a resource message, and the method then returns
                // normally.
                AppLogger.Logger.Error(ImportResources.防止忽略错误_写入日志, ex);
            }
        }

        /// <summary>
        /// 批量编辑替换
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="acc"></param>
        /// <param name="Ids"></param>
        /// <param name="aEditMode"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditReplace(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            // Same flow as WordEditDelete, except that the find pattern is compiled once before
            // the parallel loop.
            try
            {
                // A non-WordReplaceEditModel value becomes null here and fails on the following
                // lines inside the try.
                WordReplaceEditModel wordReplaceEditModel = aEditMode as WordReplaceEditModel;
                // The only cancellation check; it happens before the regex is built and before any
                // database access.
                if (aProgress != null && aProgress.IsCancel) { return; }
                DistinctColumns(wordReplaceEditModel.Columns);

                // A single Regex built from FindString and ROpt is shared by all parallel bodies;
                // Regex instance matching methods are thread-safe in .NET.
                Regex _Regex = WordEditHelper.GetWordEditRegex(wordReplaceEditModel.FindString, wordReplaceEditModel.ROpt);

                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);

                // Each chunk of ids becomes one parallel unit and one IN query.
                var _split = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                var _ParentIds = new ConcurrentBag<long>();

                // At most four chunks run at once, each with its own command array.
                Parallel.ForEach(_split, new ParallelOptions { MaxDegreeOfParallelism = 4 }, (aId) =>
                {
                    var _commandarrary = new CommandArrayTask(_Index);
                    // The same four identity and flag columns are read as in the delete path.
                    _commandarrary.Select(HuiChuan.SEMSeniorIosAppEditor.AppId,
                                   HuiChuan.SEMSeniorIosAppEditor.SEMSeniorIosAppId,
                                     HuiChuan.SEMSeniorIosAppEditor.Add,
                                     HuiChuan.SEMSeniorIosAppEditor.Persist
                                     ).Where(HuiChuan.SEMSeniorIosAppEditor.SEMSeniorIosAppId.In(aId));
                    var _command = _commandarrary.Create();
                    foreach (var item in _command.ExecuteDataReader().Read())
                    {
                        // Uses the EditWord operation, as the delete and insert paths do.
                        long _LocalOperateId = LocalOperateHelper.GetLocalOperate((long?)item[HuiChuan.SEMSeniorIosAppEditor.SEMSeniorIosAppId], ELocalMateriayType.SEMSeniorIosApp,
                                             ELocalOperate.EditWord, (long?)item[HuiChuan.SEMSeniorIosAppEditor.Persist], acc);
                        string _LocalOperateIds = LocalOperateHelper.GetLocalOperates((long?)item[HuiChuan.SEMSeniorIosAppEditor.SEMSeniorIosAppId],
                           ELocalMateriayType.SEMSeniorIosApp, ELocalOperate.EditWord, (long?)item[HuiChuan.SEMSeniorIosAppEditor.Persist], acc);

                        // A new array per record, so it holds only this record's replacements.
                        var _ParameterArray = new ParameterArray();
                        if (SqlColumnEx.IsAnyColumnValue(HuiChuan.SEMSeniorIosAppEditor.LocalStatus, wordReplaceEditModel.Columns, item))
                        {
                            string MLocalStatus = (string)item[HuiChuan.SEMSeniorIosAppEditor.LocalStatus];
                            // Unlike the delete path, the record id and the shared regex are
                            // passed as well; the helper adds parameters only for fields it
                            // changes.
                            ApplyReplaceEdit(item.GetValue<long>(HuiChuan.SEMSeniorIosAppEditor.SEMSeniorIosAppId), MLocalStatus, item, wordReplaceEditModel, _Regex, ref _ParameterArray);
                        }
                        // Nothing is written for records where the replacement changed no field.
                        if (_ParameterArray.Count > 0)
                        {
                            CommandParameter _CommandParameter = new CommandParameter();
                            _CommandParameter.SetSEMSeniorIosApp(_ParameterArray);
                            _CommandParameter.AddLocalOperate(_LocalOperateId, _LocalOperateIds, LocalProject.SEMSeniorIosApp);
                            _CommandParameter.AddTagLink((long?)item[HuiChuan.SEMSeniorIosAppEditor.SEMSeniorIosAppId], LocalProject.SEMSeniorIosApp, UpdataSelect);
                            _commandarrary.Add(_CommandParameter.ToCommands());
                            // Executes this record's update, local-operate and tag-link commands
                            // on the chunk's own command array.
                            _commandarrary.Execute(_Index);

                            // Throws when AppId is null; the exception surfaces through
                            // Parallel.ForEach into the catch below.
                            _ParentIds.Add(_CommandParameter.MainParameter.AppId.Value);//保存父层Id
                        }
                    }
                });
            }
            catch (Exception ex)
            {
                // Failures from any chunk are logged here and not rethrown.
                AppLogger.Logger.Error(ImportResources.防止忽略错误_写入日志, ex);
            }
        }

        /// <summary>
        /// 批量编辑插入
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="acc"></param>
        /// <param name="Ids"></param>
        /// <param name="aEditMode"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditInsert(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            // Same flow as the other word edits, using the insert edit model.
            try
            {
                // Null when aEditMode is not a WordInsertEditModel, which makes the next lines
                // throw into the catch.
                WordInsertEditModel wordInsertEditModel = aEditMode as WordInsertEditModel;
                if (aProgress != null && aProgress.IsCancel) { return; }
                // The result is discarded, as it is in the delete and replace paths.
                DistinctColumns(wordInsertEditModel.Columns);

                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);

                // The split determines how many IN queries run and how the records are spread
                // across parallel bodies.
                var _split = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                var _ParentIds = new ConcurrentBag<long>();

                // Limited to four concurrent chunks, matching the other batch edits.
                Parallel.ForEach(_split, new ParallelOptions { MaxDegreeOfParallelism = 4 }, (aId) =>
                {
                    var _commandarrary = new CommandArrayTask(_Index);
                    _commandarrary.Select(HuiChuan.SEMSeniorIosAppEditor.AppId,
                                   HuiChuan.SEMSeniorIosAppEditor.SEMSeniorIosAppId,
                                     HuiChuan.SEMSeniorIosAppEditor.Add,
                                     HuiChuan.SEMSeniorIosAppEditor.Persist
                                     ).Where(HuiChuan.SEMSeniorIosAppEditor.SEMSeniorIosAppId.In(aId));
                    var _command = _commandarrary.Create();
                    foreach (var item in _command.ExecuteDataReader().Read())
                    {
                        long _LocalOperateId = LocalOperateHelper.GetLocalOperate((long?)item[HuiChuan.SEMSeniorIosAppEditor.SEMSeniorIosAppId], ELocalMateriayType.SEMSeniorIosApp,
                                              ELocalOperate.EditWord, (long?)item[HuiChuan.SEMSeniorIosAppEditor.Persist], acc);
                        string _LocalOperateIds = LocalOperateHelper.GetLocalOperates((long?)item[HuiChuan.SEMSeniorIosAppEditor.SEMSeniorIosAppId],
                           ELocalMateriayType.SEMSeniorIosApp, ELocalOperate.EditWord, (long?)item[HuiChuan.SEMSeniorIosAppEditor.Persist], acc);

                        var _ParameterArray = new ParameterArray();
                        // The edit is applied only if the LocalStatus check passes for the chosen
                        // columns and this record.
                        if (SqlColumnEx.IsAnyColumnValue(HuiChuan.SEMSeniorIosAppEditor.LocalStatus, wordInsertEditModel.Columns, item))
                        {
                            string MLocalStatus = (string)item[HuiChuan.SEMSeniorIosAppEditor.LocalStatus];
                            // ApplyInsertEdit receives the record id and adds parameters by ref
                            // for each field that gains inserted text.
                            ApplyInsertEdit(item.GetValue<long>(HuiChuan.SEMSeniorIosAppEditor.SEMSeniorIosAppId), MLocalStatus, item, wordInsertEditModel, ref _ParameterArray);
                        }
                        // The empty-array check keeps unchanged records out of the update,
                        // local-operate and tag-link steps.
                        if (_ParameterArray.Count > 0)
                        {
                            CommandParameter _CommandParameter = new CommandParameter();
                            _CommandParameter.SetSEMSeniorIosApp(_ParameterArray);
                            _CommandParameter.AddLocalOperate(_LocalOperateId, _LocalOperateIds, LocalProject.SEMSeniorIosApp);
                            _CommandParameter.AddTagLink((long?)item[HuiChuan.SEMSeniorIosAppEditor.SEMSeniorIosAppId], LocalProject.SEMSeniorIosApp, UpdataSelect);
                            _commandarrary.Add(_CommandParameter.ToCommands());
                            // Each changed record is executed immediately, within its chunk's
                            // thread.
                            _commandarrary.Execute(_Index);

                            _ParentIds.Add(_CommandParameter.MainParameter.AppId.Value);//保存父层Id
                        }
                    }
                });
            }
            catch (Exception ex)
            {
                // Logged only; the caller sees a normal return.
                AppLogger.Logger.Error(ImportResources.防止忽略错误_写入日志, ex);
            }
        }
        /// <summary>
        /// 批量编辑Url
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="acc"></param>
        /// <param name="Ids"></param>
        /// <param name="aModel"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UrlEdit(Progress aProgress, long acc, List<long> Ids, URLEditModel aModel)
        {
            // URL edits follow the same per-chunk, per-record path as the word edits, but the
            // model arrives already typed.
            try
            {
                // With a typed parameter there is no cast; a null aModel fails on the next line
                // and is caught below.
                if (aProgress != null && aProgress.IsCancel) { return; }
                // Here the de-duplicated list is kept and used at the column check, rather than
                // aModel.Columns.
                List<SqlColumn> _Columns = DistinctColumns(aModel.Columns);

                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);

                // Each sublist of ids becomes one parallel unit with its own IN query.
                var _split = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                var _ParentIds = new ConcurrentBag<long>();

                Parallel.ForEach(_split, new ParallelOptions { MaxDegreeOfParallelism = 4 }, (aId) =>
                {
                    var _commandarrary = new CommandArrayTask(_Index);
                    _commandarrary.Select(HuiChuan.SEMSeniorIosAppEditor.AppId,
                                   HuiChuan.SEMSeniorIosAppEditor.SEMSeniorIosAppId,
                                     HuiChuan.SEMSeniorIosAppEditor.Add,
                                     HuiChuan.SEMSeniorIosAppEditor.Persist
                                     ).Where(HuiChuan.SEMSeniorIosAppEditor.SEMSeniorIosAppId.In(aId));
                    var _command = _commandarrary.Create();
                    foreach (var item in _command.ExecuteDataReader().Read())
                    {
                        // The local-operate lookup still uses EditWord for URL edits.
                        long _LocalOperateId = LocalOperateHelper.GetLocalOperate((long?)item[HuiChuan.SEMSeniorIosAppEditor.SEMSeniorIosAppId], ELocalMateriayType.SEMSeniorIosApp,
                                              ELocalOperate.EditWord, (long?)item[HuiChuan.SEMSeniorIosAppEditor.Persist], acc);
                        string _LocalOperateIds = LocalOperateHelper.GetLocalOperates((long?)item[HuiChuan.SEMSeniorIosAppEditor.SEMSeniorIosAppId],
                           ELocalMateriayType.SEMSeniorIosApp, ELocalOperate.EditWord, (long?)item[HuiChuan.SEMSeniorIosAppEditor.Persist], acc);

                        var _ParameterArray = new ParameterArray();
                        // Checks LocalStatus against the de-duplicated column list for this
                        // record.
                        if (SqlColumnEx.IsAnyColumnValue(HuiChuan.SEMSeniorIosAppEditor.LocalStatus, _Columns, item))
                        {
                            string MLocalStatus = (string)item[HuiChuan.SEMSeniorIosAppEditor.LocalStatus];
                            // ApplyUrlEdit gets the record id and the whole URL model and adds
                            // parameters for the changed URL fields.
                            ApplyUrlEdit(item.GetValue<long>(HuiChuan.SEMSeniorIosAppEditor.SEMSeniorIosAppId), MLocalStatus, item, aModel, ref _ParameterArray);
                        }
                        // Only records whose URL fields actually changed are written.
                        if (_ParameterArray.Count > 0)
                        {
                            CommandParameter _CommandParameter = new CommandParameter();
                            _CommandParameter.SetSEMSeniorIosApp(_ParameterArray);
                            _CommandParameter.AddLocalOperate(_LocalOperateId, _LocalOperateIds, LocalProject.SEMSeniorIosApp);
                            _CommandParameter.AddTagLink((long?)item[HuiChuan.SEMSeniorIosAppEditor.SEMSeniorIosAppId], LocalProject.SEMSeniorIosApp, UpdataSelect);
                            _commandarrary.Add(_CommandParameter.ToCommands());
                            // Runs this record's update, local-operate and tag-link commands at
                            // once.
                            _commandarrary.Execute(_Index);

                            _ParentIds.Add(_CommandParameter.MainParameter.AppId.Value);//保存父层Id
                        }
                    }
                });
            }
            catch (Exception ex)
            {
                // Any chunk failure is logged, and the method returns normally.
                AppLogger.Logger.Error(ImportResources.防止忽略错误_写入日志, ex);
            }
        }

        #endregion


        #region 编辑更新
        /// <summary>
        /// 批量编辑
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="aId"></param>
        /// <param name="aValue"></param>
        /// <param name="aProgress"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int UpdataAPPEditor(long accId, List<long> aId, object aValue, Progress aProgress)
        {
            // Returns the number of records that received an update, or 0 on cancellation or on
            // any exception.
            try
            {
                // A run cancelled before it starts returns 0 without touching the database.
                if (aProgress != null && aProgress.IsCancel) { return 0; }
                DBIndex _Index = DBKeyHelper.GetDBIndex(accId);

                // The ids are chunked the same way as in the word edits.
                var _split = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
                List<long> _usePlanAppIdea = new List<long>();//保存计划使用的推广想法Id
                // Builds a query over IdeaList joined to PlanEditor and PlanEditorObjective by
                // PlanId.
                Command _TaskCommand = HuiChuan.IdeaList.Select();
                _TaskCommand.InnerJoin(HuiChuan.PlanEditor, new ColumnPair[] { new ColumnPair(HuiChuan.IdeaList.PlanId, HuiChuan.PlanEditor.PlanId) });
                _TaskCommand.InnerJoin(HuiChuan.PlanEditorObjective, new ColumnPair[] { new ColumnPair(HuiChuan.PlanEditor.PlanId, HuiChuan.PlanEditorObjective.PlanId) });
                // The & operator combines both conditions into one where clause: the plan type
                // must be the support-build type and the objective AppKey must not be null.
                _TaskCommand.WhereBuilder = Data.V3.HuiChuan.PlanEditor.Type == (int)EMUpPlanModel.SEMSeniorIosAppSupportBuildPlan & Data.V3.HuiChuan.PlanEditorObjective.AppKey != null;
                // Read sequentially on the calling thread before the parallel loop starts.
                foreach (DataReaderItem tem in _TaskCommand.ExecuteDataReader(_Index).Read())
                {
                    // A null IdeaId would throw on this cast and end in the catch, which returns
                    // 0.
                    _usePlanAppIdea.Add((long)tem[HuiChuan.IdeaList.IdeaId]);
                }
                int _SuccessCount = 0;
                // No degree limit is set here, so the default scheduler decides how many chunks
                // run at once.
                Parallel.ForEach(_split, (_item) =>
                {
                    // Reads the editable fields for each record in the chunk so that
                    // UpdataDictionary can compare them with the new values.
                    DataReaderArray _Array = HuiChuan.SEMSeniorIosAppEditor.Select(HuiChuan.SEMSeniorIosAppEditor.SEMSeniorIosAppId,
                             HuiChuan.SEMSeniorIosAppEditor.Name,
                              HuiChuan.SEMSeniorIosAppEditor.AppBundleId,
                               HuiChuan.SEMSeniorIosAppEditor.AppDetailUrl,
                                HuiChuan.SEMSeniorIosAppEditor.DeepLink,
                                 HuiChuan.SEMSeniorIosAppEditor.MPlanId,
                                  HuiChuan.SEMSeniorIosAppEditor.MGroupId,
                                   HuiChuan.SEMSeniorIosAppEditor.TargetDevice,
                                    HuiChuan.SEMSeniorIosAppEditor.Add,
                                   HuiChuan.SEMSeniorIosAppEditor.Persist
                             ).Where(HuiChuan.SEMSeniorIosAppEditor.SEMSeniorIosAppId.In(_item)).ExecuteDataReader(_Index);
                    // One command array per chunk, so threads never share one.
                    var _commandarrary = new CommandArrayTask(_Index);
                    foreach (var item in _Array.Read())//筛选本地数据
                    {
                        // The lookups use EditVal, unlike the word and URL edits, which use
                        // EditWord.
                        var _LocalOperateId = LocalOperateHelper.GetLocalOperate((long?)item[HuiChuan.SEMSeniorIosAppEditor.SEMSeniorIosAppId],
                          ELocalMateriayType.SEMSeniorIosApp, ELocalOperate.EditVal, (long?)item[HuiChuan.SEMSeniorIosAppEditor.Persist], accId);
                        string _LocalOperateIds = LocalOperateHelper.GetLocalOperates((long?)item[HuiChuan.SEMSeniorIosAppEditor.SEMSeniorIosAppId],
                            ELocalMateriayType.SEMSeniorIosApp, ELocalOperate.EditVal, (long?)item[HuiChuan.SEMSeniorIosAppEditor.Persist], accId);

                        var _ParameterArray = new ParameterArray();
                        // Fills the array by ref from aValue for this record; an empty array means
                        // nothing is written for it.
                        UpdataDictionary(item, ref _ParameterArray, aValue);

                        if (_ParameterArray.Count > 0)
                        {
                            CommandParameter _CommandParameter = new CommandParameter();
                            _CommandParameter.SetSEMSeniorIosApp(_ParameterArray);
                            _CommandParameter.AddLocalOperate(_LocalOperateId, _LocalOperateIds, LocalProject.SEMSeniorIosApp);
                            _CommandParameter.AddTagLink((long?)item[HuiChuan.SEMSeniorIosAppEditor.SEMSeniorIosAppId], LocalProject.SEMSeniorIosApp, UpdataSelect);
                            _commandarrary.Add(_CommandParameter.ToCommands());
                            // Executes the changed record's commands before it is counted.
                            _commandarrary.Execute(_Index);

                            // Interlocked is needed because parallel bodies share this counter;
                            // each record is counted only after its commands have executed.
                            Interlocked.Increment(ref _SuccessCount);
                        }
                    }
                });

                // If cancellation is flagged during the run, the result is 0 even though updates
                // already executed remain in place.
                if (aProgress != null && aProgress.IsCancel) { return 0; }
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(ImportResources.防止忽略错误_写入日志, ex);
                // An exception from any chunk yields 0, whatever was written before it.
                return 0;
            }
        }
        #endregion

        /// <summary>
        /// 存储修改前的数据信息
        /// </summary>
        /// <param name="_Index"></param>
        /// <param name="_CommandArray"></param>
        /// <param name="_appId"></param>
        /// <param name="AppBundleId"></param>
        /// <param name="AppDetailUrl"></param>
        /// <param name="Name"></param>
        /// <param name="_MGroupId"></param>
        /// <param name="_MPlanId"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void InsertAppEditorRecord(DBIndex _Index, ParameterArray _CommandArray, long _appId, string AppBundleId,
            string AppDetailUrl, string Name, long _MGroupId, long _MPlanId)
        {
            // Allocates a new id under the Idea material type for this index; the same id is used
            // for the backup row, the tag and the idea-list row.
            long ID = AddMaterialID.GetAddID(_Index.ID, ELocalMateriayType.Idea);
            // Loads history parameters for the app, keyed with the new id.
            var _histroyDataPara = SemHelpers.IosAppIdeaQueries.LoadEditorParameters(_Index, _appId, ID);
            // Copies the caller's parameters into a list so that history parameters can be
            // appended to it.
            List<Parameter> aCommandList2 = _CommandArray.ToArray().ToList();
            foreach (var aCommand in _histroyDataPara)
            {
                // A history parameter is added only when no existing entry Equals it, so the
                // caller's entries come first and exact duplicates are dropped.
                if (aCommandList2.Find(o => o.Equals(aCommand)) == null)
                {
                    aCommandList2.Add(aCommand);
                }
            }
            // Inserts the merged parameters as one new record in the app editor table.
            HuiChuan.SEMSeniorIosAppEditor.Insert(aCommandList2.ToArray()).ExecuteNonQuery(_Index);

            //首次创建拉词记录Tag关联
            BTag.InsertTag(_Index, ID, _MGroupId, _MPlanId, ETagType.Add, ELocalMateriayType.SEMSeniorIosApp, Name, BusinessResources.流程名称_编辑Tag + " " + ImportResources.iOS创意的修改前备份); //关键字

            //写入想法表
            BSEMIdeaList.Insert(_Index, ID, _MPlanId, _MGroupId, AppBundleId, AppDetailUrl, 10127);
        }

    }
}
