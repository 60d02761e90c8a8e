/*
 * Batch jobs that edit the iOS app settings of ideas, taking idea ids from ForeachIdea and
 * checking aProgress for cancellation before and during each pass. InitBatchUpdateAppData reads
 * each idea's editor row joined to its plan, picks the app fields from the plan's objective or
 * from the posted setting, clears matching local status entries and writes the row back, then
 * inserts or updates its tag. DeleteMatchIdea sorts editor rows by EditorTag, physically deletes
 * some, and queues update commands for others in chunks. CopyPlans gathers paste commands for the
 * given ids and runs them against the target index in one call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuaveNor;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMSeniorIosDetail
    {
        #region 批量更新
        /// <summary>
        /// 根据推广计划初始化推广项目SEM高级设置-安装管理本地素材
        /// </summary>
        public void InitBatchUpdateAppData(Data.V3.DBIndex _Index, Prilarix.Common.Progress aProgress, object aValue)
        {
            // Checked again inside the callback and per row, so a cancel stops further queries and
            // updates.
            if (aProgress != null && aProgress.IsCancel) return;
            ForeachIdea((ids) =>
            {
                if (aProgress != null && aProgress.IsCancel) return;
                // The IdeaList columns come from the join below and are needed for the plan
                // lookup, the update filter and the tag calls.
                List<Data.V3.SqlColumn> columns = new List<Data.V3.SqlColumn>() { Data.V3.HuiChuan.SEMSeniorIosDetailEditor.Appid
                        , Data.V3.HuiChuan.SEMSeniorIosDetailEditor.Appname, Data.V3.HuiChuan.SEMSeniorIosDetailEditor.Apppic
                        , Data.V3.HuiChuan.SEMSeniorIosDetailEditor.Appdownloadurl, Data.V3.HuiChuan.SEMSeniorIosDetailEditor.EditorTag, Data.V3.HuiChuan.SEMSeniorIosDetailEditor.LocalStatus
                        , Data.V3.HuiChuan.SEMSeniorIosDetailEditor.MaterialLibRelations, Data.V3.HuiChuan.IdeaList.IdeaId, Data.V3.HuiChuan.IdeaList.PlanId, Data.V3.HuiChuan.IdeaList.GroupId};
                var select = Data.V3.HuiChuan.SEMSeniorIosDetailEditor.Select(columns.ToArray());
                select.InnerJoin(Data.V3.HuiChuan.IdeaList, new Data.V3.ColumnPair(Data.V3.HuiChuan.SEMSeniorIosDetailEditor.IdeaId, Data.V3.HuiChuan.IdeaList.IdeaId));
                // Comparing a column with an array builds a filter over all ids in this set.
                select.WhereBuilder = Data.V3.HuiChuan.SEMSeniorIosDetailEditor.IdeaId == ids.ToArray();
                var IosData = select.ExecuteDataReader(_Index);
                //查询计划级数据
                var planSelect = Data.V3.HuiChuan.PlanEditor.Select(Data.V3.HuiChuan.PlanEditor.PlanId, Data.V3.HuiChuan.PlanEditor.Type
                        , Data.V3.HuiChuan.PlanEditorObjective.AppKey, Data.V3.HuiChuan.PlanEditorObjective.PackageKey, Data.V3.HuiChuan.PlanEditorObjective.AppName, Data.V3.HuiChuan.PlanEditorObjective.AppLogo, Data.V3.HuiChuan.PlanEditorObjective.DownloadUrl, Data.V3.HuiChuan.PlanEditorObjective.VersionName
                        , Data.V3.HuiChuan.PlanEditorObjective.Developer, Data.V3.HuiChuan.PlanEditorObjective.Privacy, Data.V3.HuiChuan.PlanEditorObjective.Permission);
                // One update object is reused for every row; its Parameters and WhereBuilder are
                // replaced before each execute.
                var update = Data.V3.HuiChuan.SEMSeniorIosDetailEditor.Update();
                foreach (var item in IosData.Read())
                {
                    // Returning here leaves rows updated earlier in this set as they are.
                    if (aProgress != null && aProgress.IsCancel) return;
                    //查询是否使用推广计划关联素材库数据
                    if (Prilarix.Common.MyConvert.ToInt(item[Data.V3.HuiChuan.SEMSeniorIosDetailEditor.EditorTag]) != 1)
                    {
                        // Rows with EditorTag 1 skip this check and are always updated; for other
                        // rows a null result (nothing to deserialize) also lets the row through.
                        var planRelations = Prilarix.Common.MyJson.Deserialize<SDK.Feed.Lanmenia.Model.MaterialLibRelationVo[]>(item[Data.V3.HuiChuan.SEMSeniorIosDetailEditor.MaterialLibRelations]);
                        if (planRelations != null)
                        {
                            // When relations exist but none has LibType 3, the row is counted in
                            // progress and left unchanged.
                            var useplan = planRelations.Find(u => u.LibType == 3);//使用计划关联名称
                            if (useplan == null)
                            {
                                Common.BCommandHelper.ReportProgress(aProgress, 1, ExecCommandLabel);
                                continue;
                            }
                        }
                    }
                    // The plan filter is reassigned for each row, so the one plan select runs once
                    // per row.
                    planSelect.WhereBuilder = Data.V3.HuiChuan.PlanEditor.PlanId == item[Data.V3.HuiChuan.IdeaList.PlanId];
                    // Takes only the first matching plan row; with none, the row is skipped
                    // without a progress report or update.
                    var plansData = planSelect.ExecuteDataReader(_Index)?.Read()?.Select(r => (Data.V3.DataReaderItem?)r).FirstOrDefault();
                    if (plansData != null)
                    {
                        // Serializing aValue and reading it back as ModuleAppItem turns any posted
                        // object into the typed setting; this is redone for each row.
                        var setting = Prilarix.Common.MyJson.Deserialize<Model.ModuleAppItem>(Prilarix.Common.MyJson.SerializeObject(aValue, ""));

                        // The result decides two things below: whether EditorTag is set to Update,
                        // and whether the tag is inserted or updated.
                        bool repeat = IsUntagged(_Index, item);

                        Data.V3.ParameterArray parameterArray = new Data.V3.ParameterArray();
                        // Ideas in _usePlanAppIdea take their app fields from the plan and the
                        // material library; all others take them from the posted setting.
                        if (_usePlanAppIdea.Contains(item[Data.V3.HuiChuan.IdeaList.IdeaId]))
                        {//使用批量替换ios素材
                            //如果关联的素材包,APPKEY不为0,那么更新计划的素材包数据.
                            var updatePlanAppKey = Prilarix.Common.MyConvert.ToLong(plansData?[Data.V3.HuiChuan.PlanEditorObjective.AppKey]);
                            // With AppKey 0 no relation is written, yet Appid below is still set,
                            // to 0.
                            if (updatePlanAppKey != 0)
                            {
                                var planRelation = new SDK.Feed.Lanmenia.Model.MaterialLibRelationVo
                                { LibId = Prilarix.Common.MyConvert.ToLong(plansData?[Data.V3.HuiChuan.PlanEditorObjective.AppKey]), LibType = 3, IndexInMaterial = 1 };
                                parameterArray.Add(Data.V3.HuiChuan.SEMSeniorIosDetailEditor.MaterialLibRelations, new SDK.Feed.Lanmenia.Model.MaterialLibRelationVo[] { planRelation });
                            }
                            //查询素材包数据;
                            var castAppKeySelect = Data.V3.HuiChuan.MaterialIosApp.Select();
                            // The material row is found by the plan's AppKey and supplies only the
                            // icon; name and download URL come from the plan.
                            castAppKeySelect.WhereBuilder = Data.V3.HuiChuan.MaterialIosApp.AppId == Prilarix.Common.MyConvert.ToLong(plansData?[Data.V3.HuiChuan.PlanEditorObjective.AppKey]);
                            // May be null when no material matches the AppKey; the icon is then
                            // whatever MyConvert.ToString makes of a null lookup.
                            var castAppKeyData = castAppKeySelect.ExecuteDataReader(_Index)?.Read()?.Select(r => (Data.V3.DataReaderItem?)r).FirstOrDefault();
                            parameterArray.Add(Data.V3.HuiChuan.SEMSeniorIosDetailEditor.Appid, Prilarix.Common.MyConvert.ToLong(plansData?[Data.V3.HuiChuan.PlanEditorObjective.AppKey]));
                            parameterArray.Add(Data.V3.HuiChuan.SEMSeniorIosDetailEditor.Apppic, Prilarix.Common.MyConvert.ToString(castAppKeyData?[Data.V3.HuiChuan.MaterialIosApp.AppIcon]));
                            parameterArray.Add(Data.V3.HuiChuan.SEMSeniorIosDetailEditor.Appname, Prilarix.Common.MyConvert.ToString(plansData?[Data.V3.HuiChuan.PlanEditorObjective.AppName]));
                            parameterArray.Add(Data.V3.HuiChuan.SEMSeniorIosDetailEditor.Appdownloadurl, Prilarix.Common.MyConvert.ToString(plansData?[Data.V3.HuiChuan.PlanEditorObjective.DownloadUrl]));
                        }
                        else
                        {
                            // 取消IOS应用的授权列表处理的逻辑 --前台处理，后台默认赋值为APPKEY
                            if (setting.appKey != 0)
                            {
                                // The relation mirrors the plan path: LibType 3 with
                                // IndexInMaterial 1, pointing at the chosen app key.
                                parameterArray.Add(Data.V3.HuiChuan.SEMSeniorIosDetailEditor.MaterialLibRelations, new SDK.Feed.Lanmenia.Model.MaterialLibRelationVo[] { new SDK.Feed.Lanmenia.Model.MaterialLibRelationVo() { LibId = setting.appKey, LibType = 3, IndexInMaterial = 1 } });
                            }
                            // Appid is written even when appKey is 0, so a setting without a key
                            // overwrites the old id.
                            parameterArray.Add(Data.V3.HuiChuan.SEMSeniorIosDetailEditor.Appid, setting.appKey);
                            parameterArray.Add(Data.V3.HuiChuan.SEMSeniorIosDetailEditor.Apppic, setting.appLogo);
                            parameterArray.Add(Data.V3.HuiChuan.SEMSeniorIosDetailEditor.Appname, setting.appName);
                            parameterArray.Add(Data.V3.HuiChuan.SEMSeniorIosDetailEditor.Appdownloadurl, setting.downloadUrl);
                        }
                        // Local status is held as a JSON list of per-column entries.
                        var LocalStatusData = Prilarix.Common.MyJson.Deserialize<List<Common.LocalStatusModel>>(item[Data.V3.HuiChuan.SEMSeniorIosDetailEditor.LocalStatus]);
                        if (LocalStatusData != null)
                        {
                            // The four app columns just set lose their local status entries, while
                            // entries for any other column stay.
                            LocalStatusData.RemoveAll(s => s.Column == Log.eColumn.COL_MAT_ADAPP_APPNAME.ToString());
                            LocalStatusData.RemoveAll(s => s.Column == Log.eColumn.COL_MAT_ADAPP_APPKEY.ToString());
                            LocalStatusData.RemoveAll(s => s.Column == Log.eColumn.COL_MAT_ADAPP_APPLOGO.ToString());
                            LocalStatusData.RemoveAll(s => s.Column == Log.eColumn.COL_MAT_ADAPP_DOWNLOADURL.ToString());
                        }

                        // Written back even when the list was null, using MyJson's serialization
                        // of that null.
                        parameterArray.Add(Data.V3.HuiChuan.SEMSeniorIosDetailEditor.LocalStatus, Prilarix.Common.MyJson.SerializeObject(LocalStatusData));
                        if (repeat)
                        {
                            // Only rows judged by IsUntagged get the Update tag; other rows keep
                            // their EditorTag.
                            parameterArray.Add(Data.V3.HuiChuan.SEMSeniorIosDetailEditor.EditorTag, ETagType.Update);
                        }
                        update.Parameters = new Data.V3.Parameters[] { parameterArray };
                        update.WhereBuilder = Data.V3.HuiChuan.SEMSeniorIosDetailEditor.IdeaId == item[Data.V3.HuiChuan.IdeaList.IdeaId];
                        // num is the affected row count; the success counter grows only when at
                        // least one row changed.
                        var num = update.ExecuteNonQuery(_Index);
                        if (num > 0)
                        {
                            // Interlocked makes the increment atomic.
                            System.Threading.Interlocked.Increment(ref _SuccessCount);
                        }
                        // A new Update tag is inserted for rows judged by IsUntagged; otherwise
                        // the existing tag is updated with the row's current EditorTag and the new
                        // local status.
                        if (repeat)
                            BTag.InsertTag(_Index, item[Data.V3.HuiChuan.IdeaList.IdeaId], item[Data.V3.HuiChuan.IdeaList.PlanId], item[Data.V3.HuiChuan.IdeaList.GroupId], ETagType.Update, Model.ELocalMateriayType.SEMSeniorIosDetail, Prilarix.Common.MyJson.SerializeObject(LocalStatusData, ""));
                        else
                            BTag.UpdateTag(_Index, item[Data.V3.HuiChuan.IdeaList.IdeaId], Model.ELocalMateriayType.SEMSeniorIosDetail, item[Data.V3.HuiChuan.SEMSeniorIosDetailEditor.EditorTag], Prilarix.Common.MyJson.SerializeObject(LocalStatusData, ""), item[Data.V3.HuiChuan.SEMSeniorIosDetailEditor.RepeatTag]);
                    }
                }
            });
        }
        #endregion

        #region 托管
        /// <summary>
        /// 托管物理删除匹配创意
        /// </summary>
        public void DeleteMatchIdea(Data.V3.DBIndex _Index, Prilarix.Common.Progress aProgress, object aValue)
        {
            // The same cancel check is repeated per id set and per row.
            if (aProgress != null && aProgress.IsCancel) return;
            ForeachIdea((ids) =>
            {
                if (aProgress != null && aProgress.IsCancel) return;
                var dataReader = Data.V3.HuiChuan.SEMSeniorIosDetailEditor.Select(Data.V3.HuiChuan.SEMSeniorIosDetailEditor.IdeaId,
                    Data.V3.HuiChuan.SEMSeniorIosDetailEditor.EditorTag);
                // The id filter is only applied when the set holds ids.
                if (ids != null && ids.Count > 0)
                    dataReader.WhereBuilder = Data.V3.HuiChuan.SEMSeniorIosDetailEditor.IdeaId == ids.ToArray();
                var selectReader = dataReader.ExecuteDataReader(_Index);//查询创意数据
                //查询需要修改数据
                var modifyReader = Data.V3.HuiChuan.IdeaList.Select(BSEMSeniorIosDetail.ExtraColumns.ToArray());
                modifyReader.LeftJoin(Data.V3.HuiChuan.SEMSeniorIosDetail,
                    new Data.V3.ColumnPair(Data.V3.HuiChuan.IdeaList.IdeaId, Data.V3.HuiChuan.SEMSeniorIosDetail.IdeaId));

                List<long> deleteIds = new List<long>();//需要删除的创意数据
                List<long> modifyIds = new List<long>();//需要修改的创意数据
                foreach (var item in selectReader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel) return;
                    // Rows with EditorTag 0 are only counted in progress; their data is untouched.
                    if (Prilarix.Common.MyConvert.ToInt(item[Data.V3.HuiChuan.SEMSeniorIosDetailEditor.EditorTag]) == 0)//新建
                    {
                        Common.BCommandHelper.ReportProgress(aProgress, 1, TargetTag);
                        continue;
                    }
                    // Tag 1 rows go to the delete list; every other non-zero tag goes to the
                    // modify list.
                    if (Prilarix.Common.MyConvert.ToInt(item[Data.V3.HuiChuan.SEMSeniorIosDetailEditor.EditorTag]) == 1)
                    {//新增的直接删除
                        deleteIds.Add(item[Data.V3.HuiChuan.SEMSeniorIosDetailEditor.IdeaId]);
                    }
                    else
                    {//编辑需要调整状态
                        modifyIds.Add(item[Data.V3.HuiChuan.SEMSeniorIosDetailEditor.IdeaId]);
                    }
                }
                //处理删除 物理删除创意数据
                if (deleteIds.Count > 0)
                {
                    //物理删除创意数据
                    var result = SemSeniorIosDetails.SemIosDetailQueries.DeleteByIds(_Index, deleteIds);
                    // A result of zero or less is only logged; the idea list rows are still
                    // deleted and the result still goes to progress and the success count.
                    if (result <= 0) Diagnostics.AppLogger.Logger.Error("单个修改失败");
                    // Removes the same ids from the idea list after the detail rows.
                    BSEMIdeaList.Delete(_Index, deleteIds);

                    Common.BCommandHelper.ReportProgress(aProgress, result, TargetTag);
                    _SuccessCount += result;
                }

                //处理删除 处理创意数据
                List<Data.V3.Command> commands = new List<Data.V3.Command>();
                if (modifyIds.Count > 0)
                {
                    // Reads the detail rows through the idea list join, one update command per
                    // modified idea.
                    modifyReader.WhereBuilder = Data.V3.HuiChuan.SEMSeniorIosDetail.IdeaId == modifyIds.ToArray();
                    var modifyData = modifyReader.ExecuteDataReader(_Index);
                    foreach (var item in modifyData.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel) return;
                        var modifyCommand = SemSeniorIosDetails.SemIosDetailQueries.CreateDetailUpdate(item, item[Data.V3.HuiChuan.SEMSeniorIosDetail.IdeaId]);
                        commands.Add(modifyCommand);
                        // Chunks are flushed when the count exceeds LargeTaskCount; with a limit
                        // of 100, the 101st command triggers the run and the list is cleared.
                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            Common.BCommandHelper.ExCommand(_Index, commands, aProgress, TargetTag, null);
                            commands.Clear();
                        }

                    }
                    // Runs the remainder smaller than a full chunk.
                    if (commands.Count > 0)
                    {
                        Common.BCommandHelper.ExCommand(_Index, commands, aProgress, TargetTag, null);
                    }
                }

                // Tags are deleted for every id in the set, including EditorTag 0 rows that were
                // skipped.
                BTag.DeleteTag(_Index, ids, Model.ELocalMateriayType.SEMSeniorIosDetail, true);
            });
        }
        #endregion

        #region 复制
        /// <summary>
        /// 按创意ID复制到目标账户
        /// </summary>
        private static void CopyPlans(Data.V3.DBIndex _SourceIndex, Data.V3.DBIndex _TargetIndex, long aTargetAcc, long item, Dictionary<long, List<long>> targetPlans, Prilarix.Common.Progress _Progress, List<long> ids)
        {
            // Reads the base columns of the source rows from the source index.
            var select = Data.V3.HuiChuan.SEMSeniorIosDetailEditor.Select(BaseColumns.ToArray());
            select.WhereBuilder = Data.V3.HuiChuan.SEMSeniorIosDetailEditor.IdeaId == ids.ToArray();
            var sourceData = select.ExecuteDataReader(_SourceIndex);
            List<Data.V3.Command> commands = new List<Data.V3.Command>();
            foreach (var row in sourceData.Read())
            {
                // A cancel here returns before any collected command runs, so nothing in this call
                // reaches the target.
                if (_Progress != null && _Progress.IsCancel) return;
                // BuildPasteCommands appends to the shared list, so one row may add several
                // commands.
                BuildPasteCommands(aTargetAcc, item, row, targetPlans, commands, _Progress);
            }
            // All commands run in a single call on the target index; the last argument is the
            // command count divided by three with integer division, so 30 commands give 10 and 2
            // commands give 0.
            Common.BCommandHelper.ExCommand(_TargetIndex, commands, _Progress, AppendCommandLabel, commands.Count / 3);
        }
        #endregion
    }
}
