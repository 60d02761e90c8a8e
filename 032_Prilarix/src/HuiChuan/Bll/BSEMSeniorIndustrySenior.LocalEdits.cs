/*
 * Applies local edits to SEM senior industry ideas in an account's local database: deleting them,
 * changing one column, and replacing or clearing words in bulk. Each public method resolves the
 * account's DBIndex and hands queryByBuilder a callback that receives a list of idea ids. The
 * callback re-reads those rows with a column list and queues commands for each row. Rows carry an
 * EditorTag (Default, Add, Update or Delete) that decides what is written, and edits turn Default
 * into Update. Queued commands are run through BCommandHelper.ExCommand when they pass
 * AppConfig.LargeTaskCount and once more at the end of each batch, and every row loop checks
 * aProgress.IsCancel.
 */
using Advertising.IdeaSync;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Valid;
using Prilarix.HuiChuan.Model;
using static QuaveNor.Ellanix.Account;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using Prilarix.Data.V3.Huichuan;
using Newtonsoft.Json;
using V3 = Prilarix.Data.V3;

namespace Prilarix.HuiChuan.Bll
{
    /// <summary>
    /// 搜索推广-推广创意本地业务逻辑类
    /// </summary>
    public partial class BSEMSeniorIndustrySenior
    {
        #region 删除SEM高级-行业创意
        /// <summary>
        /// 删除SEM高级-行业创意
        /// </summary>
        /// <param name="acc">当前账户ID</param>
        /// <param name="ideaIds">需要删除的创意ID</param>
        /// <param name="aProgress">过程监控</param>
        /// <returns>处理数量</returns>
        public static int DeleteSEMSeniorIndustrySenior(long acc, List<long> ideaIds, Progress aProgress)
        {
            V3.DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
            int _Count = 0;
            // This works on a private copy, so the shared column lists are never changed by this call.
            List<SqlColumn> _NeedColumn = new List<SqlColumn>(NeedColumns);
            // No tag filter is given, only the caller's ids, so rows already tagged Delete are
            // read too and counted as handled; every batch callback adds into the same _Count.
            queryByBuilder(_Index, _NeedColumn, null, ideaIds, (ids) =>
            {
                try
                {
                    // A cancel only returns from the current batch callback; work already run by
                    // earlier batches stays in the database.
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    V3.Command cmd = IdeaSyncQueries.SelectIdeaEditors(_NeedColumn);
                    cmd.WhereBuilder = V3.HuiChuan.SEMSeniorIndustrySeniorEditor.IdeaId == ids.ToArray();
                    List<long> addIds = new List<long>();
                    List<long> updateIds = new List<long>();
                    List<V3.Parameters> tagParameters = new List<V3.Parameters>();
                    foreach (var dri in cmd.ExecuteDataReader(_Index).Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        BCommandHelper.ReportProgress(aProgress, 1, reportTitle);
                        // EditorTag is read as a string and parsed, with 0 as the fallback when it
                        // can't be parsed, and the parsed tag picks one of the three branches
                        // below.
                        ETagType scope = (ETagType)MyConvert.ToInt((string)dri[V3.HuiChuan.SEMSeniorIndustrySeniorEditor.EditorTag], 0);
                        // A row already tagged Delete needs no write but still adds one to the
                        // returned count.
                        if (scope == ETagType.Delete)
                        {
                            //删除数量加1
                            Interlocked.Increment(ref _Count);
                        }
                        else if (scope == ETagType.Add)
                        {
                            //新增的创意直接删除
                            addIds.Add((long)dri[V3.HuiChuan.SEMSeniorIndustrySeniorEditor.IdeaId]);
                        }
                        else
                        {
                            //已有的创意标记为删除
                            updateIds.Add((long)dri[V3.HuiChuan.SEMSeniorIndustrySeniorEditor.IdeaId]);
                            // The Delete tag record is built now, while the reader row is at hand,
                            // and is inserted only after the retag below has run.
                            tagParameters.Add(IdeaSyncQueries.BuildTagFilter(dri, ETagType.Delete));
                        }
                    }
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    // Rows tagged Add are removed from the editor table, the idea list and their
                    // tags, and the count added is what DeleteByIds reports, not addIds.Count.
                    if (addIds != null && addIds.Count > 0)
                    {
                        int deleteCount = IdeaSyncQueries.DeleteByIds(_Index, addIds);
                        // _Count is shared by all batch callbacks, so each sum is taken under a
                        // lock on reportTitle.
                        lock (reportTitle)
                        {
                            _Count += deleteCount;
                        }
                        BSEMIdeaList.Delete(_Index, addIds);
                        BTag.DeleteTag(_Index, addIds, Model.ELocalMateriayType.SEMSeniorIndustrySenior, true, null);
                    }
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    // Other rows are kept and only retagged as Delete through SetEditorTagByIds,
                    // and then the tag records gathered in the loop are inserted.
                    if (updateIds != null && updateIds.Count > 0)
                    {
                        int updateCount = IdeaSyncQueries.SetEditorTagByIds(_Index, updateIds);
                        lock (reportTitle)
                        {
                            _Count += updateCount;
                        }
                        // A shortfall, e.g. 10 ids but only 8 rows retagged, is only logged: the
                        // count grows by 8, and tag records for all 10 are still inserted.
                        if (updateIds != null && updateCount < updateIds.Count)
                        {
                            AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120124));
                        }
                        BTag.InsertTag(_Index, tagParameters);
                    }
                }
                catch (Exception ex)
                {
                    // An exception is logged and swallowed inside the batch, so the caller gets no
                    // error and _Count holds only what was added before the failure.
                    AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(137974), ex);
                }
            });
            // The total mixes three kinds of rows: those already tagged Delete, those removed
            // outright and those retagged.
            return _Count;
        }

        /// <summary>
        /// Deletes every idea of the account not yet tagged Delete: for each row,
        /// BCommandHelper.IdeaDeleteAdd queues commands built from the row with a fresh add id, its
        /// title and the idea and tag insert builders, and then the batch's ids go through the
        /// id-based overload above.
        /// </summary>
        public static void DeleteSEMSeniorIndustrySenior(long acc, Progress aProgress)
        {
            V3.DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
            int _SuccessCount = 0;
            List<SqlColumn> _NeedColumns = new List<SqlColumn>(NeedColumns);
            // The EditorTag filter alone picks the rows, since no id list is given.
            queryByBuilder(_Index, _NeedColumns, V3.HuiChuan.SEMSeniorIndustrySeniorEditor.EditorTag != (int)ETagType.Delete, null, (ids) =>
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                Command cmd = IdeaSyncQueries.SelectIdeaEditors(_NeedColumns);
                // Only a non-empty batch narrows the select to its ids; for an empty or null list
                // the command keeps no where clause.
                if (ids != null && ids.Count > 0)
                {
                    cmd.WhereBuilder = V3.HuiChuan.SEMSeniorIndustrySeniorEditor.IdeaId == ids.ToArray();
                }
                DataReader dr = cmd.ExecuteDataReader(_Index);
                List<V3.Command> pArrCommand = new List<V3.Command>();
                foreach (var dri in dr.Read())
                {
                    // Cancelling here drops the queued commands that have not run yet and skips
                    // SetUUID and the inner delete for this batch.
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    // One add id is drawn from AddMaterialID per row for the Idea type, and
                    // SetUUID is called once after the batch's last flush.
                    long addIdeaId = AddMaterialID.GetAddID(acc, Model.ELocalMateriayType.Idea);
                    string title = (string)dri[V3.HuiChuan.SEMSeniorIndustrySeniorEditor.Title];
                    BCommandHelper.IdeaDeleteAdd(pArrCommand, addIdeaId, dri, IdeaSyncQueries.CreateIdeaInsert, IdeaSyncQueries.CreateTagInsertFromReader, title);
                    Interlocked.Increment(ref _SuccessCount);
                    // Running the queue once it passes AppConfig.LargeTaskCount keeps the list
                    // bounded; the progress step is a third of the command count, e.g. 300
                    // commands report 100.
                    if (pArrCommand.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommand(_Index, pArrCommand, aProgress, reportTitle, pArrCommand.Count / 3);
                        pArrCommand.Clear();
                    }
                }
                // Runs what is left in the queue, which may be empty if the last row already
                // triggered a flush.
                BCommandHelper.ExCommand(_Index, pArrCommand, aProgress, reportTitle, pArrCommand.Count / 3);
                AddMaterialID.SetUUID(acc);
                // A cancel at this point leaves the new commands already run while the original
                // rows are not yet deleted or retagged.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // The originals are passed with a null progress, so the inner call skips its
                // cancel checks, and the count it returns is discarded.
                DeleteSEMSeniorIndustrySenior(acc, ids, null);
            });
        }
        #endregion

        #region 修改SEM高级-行业创意
        #region 通过过滤方案和过滤单元修改需要SEM高级-行业创意
        /// <summary>
        /// 通过过滤方案和过滤单元修改需要SEM高级-行业创意
        /// </summary>
        /// <param name="accId">当前账户ID</param>
        /// <param name="aColumn">修改字段</param>
        /// <param name="aValue">修改的值</param>
        /// <param name="aProgress">过程监控</param>
        public static V3.CommandRet WhereColumnEdit(long accId, Column aColumn, object aValue, Progress aProgress)
        {
            //获取账户信息
            DBIndex _Index = DBKeyHelper.GetDBIndex(accId);
            // Validation runs once for the column and value, and its result feeds
            // UpdateLocalStatus for every row that changes.
            ValidResult _Valid = SEMSeniorIndustrySeniorValid.ValidColumn(aColumn, aValue, accId);
            int _SuccessCount = 0;
            int _FailedCount = 0;
            int _DisabledFailedCount = 0;
            // Only rows not tagged Delete are visited, and the shared NeedColumns list is passed
            // here without a copy.
            queryByBuilder(_Index, NeedColumns, V3.HuiChuan.SEMSeniorIndustrySeniorEditor.EditorTag != (int)ETagType.Delete, null, (ids) =>
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // The reader built by BuildIdeaStatusQuery must return aColumn, because
                // dri[aColumn] gives the stored value compared below.
                DataReader dr = BuildIdeaStatusQuery(aColumn, ids).ExecuteDataReader(_Index);
                List<V3.Command> pArrCommand = new List<V3.Command>();
                foreach (var dri in dr.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    object scope = dri[aColumn];
                    // A row whose value already matches is skipped with one progress step, but the
                    // comparison is made only when both values are non-null, so a null on either
                    // side always leads to a write.
                    if (scope != null && aValue != null)
                    {
                        // For the phone library column, aValue must be a Dictionary<long,
                        // PhoneModel> with an entry for accId; a PhoneId of 0, or the one already
                        // stored, means there is nothing to change.
                        if (aColumn.Name == V3.HuiChuan.SEMSeniorIndustrySeniorEditor.PhoneLibRelation.Name)
                        {
                            PhoneModel model = (aValue as Dictionary<long, PhoneModel>)[accId];
                            if (model.PhoneId == 0 || model.PhoneId == MyConvert.ToLong(scope, 0))
                            {
                                BCommandHelper.ReportProgress(aProgress, 1, exCommandTag);
                                continue;
                            }
                        }
                        //判断本地值和更新值是否一致
                        bool check = BTag.CheckValue(aColumn, scope, aValue);
                        //如果一致减一次进度条
                        if (check == true)
                        {
                            //进度条减1
                            BCommandHelper.ReportProgress(aProgress, 1, exCommandTag);
                            continue;
                        }
                    }
                    // LocalStatus holds a JSON list of LocalStatusModel, and UpdateLocalStatus
                    // combines it with the validation result and the column name into the status
                    // string written with the row.
                    var newStatusModels = MyJson.Deserialize<List<LocalStatusModel>>((string)dri[V3.HuiChuan.SEMSeniorIndustrySeniorEditor.LocalStatus]);
                    string newStatus = UpdateLocalStatus(_Valid, newStatusModels, aColumn.Name);//创建新的本地状态
                    Command cmd = V3.HuiChuan.SEMSeniorIndustrySeniorEditor.Update();
                    //修改创意状态
                    cmd.Parameters = new V3.Parameters[] { BuildEditorParameters(aColumn, aValue, (int)dri[V3.HuiChuan.SEMSeniorIndustrySeniorEditor.EditorTag], newStatus, null) };
                    // The phone column replaces the parameters built above with its own set: the
                    // phone number and phone id from the PhoneModel, Default promoted to Update,
                    // and the new local status.
                    if (aColumn.Name == V3.HuiChuan.SEMSeniorIndustrySeniorEditor.PhoneLibRelation.Name)
                    {
                        ParameterArray parameter = new ParameterArray();
                        PhoneModel model = (aValue as Dictionary<long, PhoneModel>)[accId];
                        string telPhone = model.TelPhone;
                        parameter.Add(V3.HuiChuan.SEMSeniorIndustrySeniorEditor.Telphone, telPhone, false);
                        parameter.Add(V3.HuiChuan.SEMSeniorIndustrySeniorEditor.PhoneLibRelation, model.PhoneId, false);
                        if ((int)dri[V3.HuiChuan.SEMSeniorIndustrySeniorEditor.EditorTag] == (int)ETagType.Default)
                        {
                            parameter.Add(V3.HuiChuan.SEMSeniorIndustrySeniorEditor.EditorTag, (int)ETagType.Update, false);
                        }
                        parameter.Add(V3.HuiChuan.SEMSeniorIndustrySeniorEditor.LocalStatus, newStatus, false);
                        cmd.Parameters = new V3.Parameters[] { parameter };
                    }
                    // The editor row is matched by the IdeaList.IdeaId value of the reader row.
                    cmd.WhereBuilder = V3.HuiChuan.SEMSeniorIndustrySeniorEditor.IdeaId == (string)dri[V3.HuiChuan.IdeaList.IdeaId];
                    // The tag handed to IdeaEdit follows the same rule as the written one: Default
                    // becomes Update, and any other tag passes unchanged.
                    int editorTag = (int)dri[V3.HuiChuan.SEMSeniorIndustrySeniorEditor.EditorTag];
                    if (editorTag == (int)ETagType.Default)
                    {
                        editorTag = (int)ETagType.Update;
                    }
                    long ideaId = (long)dri[V3.HuiChuan.IdeaList.IdeaId];
                    BCommandHelper.IdeaEdit(pArrCommand, cmd, ideaId, dri, (ETagType)editorTag, newStatus, IdeaSyncQueries.CreateTagInsertFromReader);
                    // Success is counted as half the commands run, e.g. 40 queued commands add 20
                    // to _SuccessCount and report a step of 20.
                    if (pArrCommand.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommand(_Index, pArrCommand, aProgress, exCommandTag, pArrCommand.Count / 2);
                        _SuccessCount += pArrCommand.Count / 2;
                        pArrCommand.Clear();
                    }
                }
                // A cancel return inside the loop skips this flush, so those queued edits are
                // neither run nor counted.
                BCommandHelper.ExCommand(_Index, pArrCommand, aProgress, exCommandTag, pArrCommand.Count / 2);
                _SuccessCount += pArrCommand.Count / 2;
            });
            CommandRet ret = new CommandRet(_SuccessCount, _FailedCount, _DisabledFailedCount);
            return ret;
        }
        #endregion
        #endregion

        #region 创意本地批量替换
        /// <summary>
        /// 创意本地批量替换
        /// </summary>
        /// <param name="acc">当前账户Id</param>
        /// <param name="wordCommonEditModel">修改内容</param>
        /// <param name="aProgress">过程监控</param>
        public static V3.CommandRet WordRepleace(long acc, WordCommonEditModel wordCommonEditModel, Progress aProgress)
        {
            // A null edit model returns NotCommand before the database is touched.
            if (wordCommonEditModel == null)
            {
                return new CommandRet(CommandRetStatus.NotCommand);
            }
            DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
            int _SuccessCount = 0;
            int _FailedCount = 0;
            int _DisabledFailedCount = 0;
            ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
            List<SqlColumn> needColumns = new List<SqlColumn>();
            needColumns.AddRange(BaseColumns);
            needColumns.AddRange(ExtraColumns);
            // Only ideas not tagged Delete are visited, and each batch is re-read with BaseColumns
            // and ExtraColumns by its ids.
            queryByBuilder(_Index, needColumns, V3.HuiChuan.SEMSeniorIndustrySeniorEditor.EditorTag != (int)ETagType.Delete, null, (list) =>
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                List<SqlColumn> columns = new List<SqlColumn>();
                columns.AddRange(BaseColumns);
                columns.AddRange(ExtraColumns);
                var dataReader = IdeaSyncQueries.SelectReader(_Index, columns.ToArray(), V3.HuiChuan.SEMSeniorIndustrySeniorEditor.IdeaId == list.ToArray());
                List<V3.Command> pArrCommand = new List<V3.Command>();
                foreach (var dri in dataReader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    //修改数据区
                    ParameterArray parameter = new ParameterArray();
                    string localStatus = (string)dri[V3.HuiChuan.SEMSeniorIndustrySeniorEditor.LocalStatus];
                    // ApplyWordEdit fills parameter with the new values and tells whether the row
                    // changed; a row without a change queues nothing and adds no success.
                    bool isReplace = ApplyWordEdit(acc, localStatus, dri, wordCommonEditModel, ref parameter);
                    if (isReplace == true)
                    {
                        long planId = (long)dri[V3.HuiChuan.IdeaList.PlanId];
                        long adgroupId = (long)dri[V3.HuiChuan.IdeaList.GroupId];
                        _ParentIds.Add(planId);
                        // replaceValue and newStatus come from the stored title and status
                        // together with parameter, and both go to whichever command path follows.
                        string replaceValue = GetColumnParameterValue((string)dri[V3.HuiChuan.SEMSeniorIndustrySeniorEditor.Title], parameter, V3.HuiChuan.IdeaList.Title);
                        string description = "";
                        string newStatus = GetParameterValue(localStatus, parameter);
                        //是否需要备份
                        if (wordCommonEditModel.NeedBackup == true)
                        {
                            //执行备份逻辑
                            BuildInsertCommands(acc, pArrCommand, parameter, dri, replaceValue, description, newStatus);
                        }
                        else
                        {
                            // Without a backup the row is edited in place: a Default tag becomes
                            // Update both in the written parameters and in the tag passed to
                            // IdeaWordEdit, while other tags stay.
                            ETagType tagStatus = (ETagType)(int)dri[V3.HuiChuan.SEMSeniorIndustrySeniorEditor.EditorTag];
                            if ((int)dri[V3.HuiChuan.SEMSeniorIndustrySeniorEditor.EditorTag] == (int)ETagType.Default)
                            {
                                parameter.Add(V3.HuiChuan.SEMSeniorIndustrySeniorEditor.EditorTag, (int)ETagType.Update, false);
                                tagStatus = ETagType.Update;
                            }
                            string title = (string)dri[V3.HuiChuan.SEMSeniorIndustrySeniorEditor.Title];
                            BCommandHelper.IdeaWordEdit(pArrCommand, (long)dri[V3.HuiChuan.SEMSeniorIndustrySeniorEditor.IdeaId], dri, parameter, tagStatus, newStatus, IdeaSyncQueries.AnimalCmd, IdeaSyncQueries.CreateTagInsertFromReader, title);
                        }
                        // Success counts ideas, not commands, and the flush step is a third of the
                        // queued commands, e.g. 90 commands report 30.
                        Interlocked.Increment(ref _SuccessCount);
                        if (pArrCommand.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(_Index, pArrCommand, aProgress, exCommandTag, pArrCommand.Count / 3);
                            pArrCommand.Clear();
                        }
                    }
                }
                // Runs the rest of the batch; a cancel return in the loop skips it, even though
                // _SuccessCount has already counted those rows.
                BCommandHelper.ExCommand(_Index, pArrCommand, aProgress, exCommandTag, pArrCommand.Count / 3);
            });
            CommandRet ret = new CommandRet(_SuccessCount, _FailedCount, _DisabledFailedCount);
            return ret;
        }

        #endregion

        #region 创意本地批量清除
        /// <summary>
        /// 创意本地批量清除
        /// </summary>
        /// <param name="acc">当前账户Id</param>
        /// <param name="wordDeleteEditModel">清除内容</param>
        /// <param name="aProgress">过程监控</param>
        public static V3.CommandRet WordDelete(long acc, WordDeleteEditModel wordDeleteEditModel, Progress aProgress)
        {
            // A null model returns NotCommand before the database is touched; the flow after that
            // is the same as WordRepleace except for the call that builds the changes.
            if (wordDeleteEditModel == null)
            {
                return new CommandRet(CommandRetStatus.NotCommand);
            }
            DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
            int _SuccessCount = 0;
            int _FailedCount = 0;
            int _DisabledFailedCount = 0;
            ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
            List<SqlColumn> needColumns = new List<SqlColumn>();
            needColumns.AddRange(BaseColumns);
            needColumns.AddRange(ExtraColumns);
            // Ideas tagged Delete are left out, and every batch is read again by its ids with
            // BaseColumns and ExtraColumns.
            queryByBuilder(_Index, needColumns, V3.HuiChuan.SEMSeniorIndustrySeniorEditor.EditorTag != (int)ETagType.Delete, null, (list) =>
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                List<SqlColumn> columns = new List<SqlColumn>();
                columns.AddRange(BaseColumns);
                columns.AddRange(ExtraColumns);
                var dataReader = IdeaSyncQueries.SelectReader(_Index, columns.ToArray(), V3.HuiChuan.SEMSeniorIndustrySeniorEditor.IdeaId == list.ToArray());
                List<V3.Command> pArrCommand = new List<V3.Command>();
                foreach (var dri in dataReader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    //修改数据区
                    ParameterArray parameter = new ParameterArray();
                    string localStatus = (string)dri[V3.HuiChuan.SEMSeniorIndustrySeniorEditor.LocalStatus];
                    // ApplyWordDelete takes no account id, unlike ApplyWordEdit; it fills
                    // parameter with the cleared values and tells whether the row changed.
                    bool isReplace = ApplyWordDelete(localStatus, dri, wordDeleteEditModel, ref parameter);
                    if (isReplace == true)
                    {
                        long planId = (long)dri[V3.HuiChuan.IdeaList.PlanId];
                        long adgroupId = (long)dri[V3.HuiChuan.IdeaList.GroupId];
                        _ParentIds.Add(planId);
                        // The title and status handed on are derived from the stored values and
                        // parameter, just as in WordRepleace.
                        string replaceValue = GetColumnParameterValue((string)dri[V3.HuiChuan.SEMSeniorIndustrySeniorEditor.Title], parameter, V3.HuiChuan.IdeaList.Title);
                        string description = "";
                        string newStatus = GetParameterValue(localStatus, parameter);
                        //是否需要备份
                        if (wordDeleteEditModel.NeedBackup == true)
                        {
                            //执行备份逻辑
                            BuildInsertCommands(acc, pArrCommand, parameter, dri, replaceValue, description, newStatus);
                        }
                        else
                        {
                            // In the in-place path a Default tag becomes Update in both the
                            // written parameters and the tag given to IdeaWordEdit.
                            ETagType tagStatus = (ETagType)(int)dri[V3.HuiChuan.SEMSeniorIndustrySeniorEditor.EditorTag];
                            if ((int)dri[V3.HuiChuan.SEMSeniorIndustrySeniorEditor.EditorTag] == (int)ETagType.Default)
                            {
                                parameter.Add(V3.HuiChuan.SEMSeniorIndustrySeniorEditor.EditorTag, (int)ETagType.Update, false);
                                tagStatus = ETagType.Update;
                            }
                            string title = (string)dri[V3.HuiChuan.SEMSeniorIndustrySeniorEditor.Title];
                            BCommandHelper.IdeaWordEdit(pArrCommand, (long)dri[V3.HuiChuan.SEMSeniorIndustrySeniorEditor.IdeaId], dri, parameter, tagStatus, newStatus, IdeaSyncQueries.AnimalCmd, IdeaSyncQueries.CreateTagInsertFromReader, title);
                        }
                        // One success per changed idea is counted before its commands run, and
                        // queued commands are flushed past AppConfig.LargeTaskCount with a third
                        // of their count as the progress step.
                        Interlocked.Increment(ref _SuccessCount);
                        if (pArrCommand.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(_Index, pArrCommand, aProgress, exCommandTag, pArrCommand.Count / 3);
                            pArrCommand.Clear();
                        }
                    }
                }
                // The last flush of the batch is skipped when the loop returned on cancel, which
                // leaves those queued commands unrun.
                BCommandHelper.ExCommand(_Index, pArrCommand, aProgress, exCommandTag, pArrCommand.Count / 3);

            });
            CommandRet ret = new CommandRet(_SuccessCount, _FailedCount, _DisabledFailedCount);
            return ret;
        }

        #endregion
    }
}
