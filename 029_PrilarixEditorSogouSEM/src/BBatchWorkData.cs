/*
 * Imports batches of plans, groups, keywords and ideas into the account's local tables, with one
 * public entry point per level, each following the same pattern. An entry point resolves the
 * account's DBIndex. It then either deletes the stored rows in scope and inserts every model
 * (AddType.覆盖), or matches each model against stored rows by a tag ID built from its text and
 * sends it to insert or update according to the AddType. A successful insert, unless cancelled,
 * also writes a name-list row and pushes an Add tag through BTag.InsertTag. An update pushes an
 * Update tag only for rows stored as RecoveryStatus. An optional Progress object carries the
 * processed count in Value, the failure count in Tag, and the cancel flag checked between steps.
 */
using System;
using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using Prilarix.Editor.SogouSEM.Bll;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Model;
using QuaveNor;
using Prilarix.Editor.SogouSEM.Valid;

namespace Prilarix.Editor.SogouSEM
{
    /// <summary>
    /// 批量添加
    /// </summary>
    public class BBatchWorkData
    {
        #region 计划
        /// <summary>
        /// Entry point for plans of one account. Mode AddType.覆盖 deletes every stored plan, inserts
        /// all models, calls SetRepeat and returns. Any other mode first sorts models into existing
        /// and new, then inserts the new ones for 只新增 or 全部, updates the existing ones for 只覆盖 or
        /// 全部, and finishes with SetRepeat. Cancel is checked only inside the loops, not on entry
        /// or between passes. Errors are logged here and not rethrown.
        /// </summary>
        public static void PlanBatchAdd(Progress progress, long acc, List<PlanBatchAddModel> models, Prilarix.ExControl.AddType typeOfAdd)
        {
            try
            {
                // Every later read and write for this account goes through this index, and its ID
                // is what AddMaterialID, the validators and the delete calls receive.
                var index = DBKeyHelper.GetTableIndex(acc);

                // Deleteplan rethrows on error, so a failed delete jumps to the catch below and
                // AddPlan does not run on top of plans that were not removed.
                if (typeOfAdd == Prilarix.ExControl.AddType.覆盖)
                {
                    //1.1 删除原有账户计划
                    Deleteplan(progress, index);
                    //1.2 新增计划
                    AddPlan(progress, index, models);
                    //1.3 设置重复
                    BPlanEditor.SetRepeat(index);
                    return;
                }

                // Models are split by whether a plan with the same tag ID is already stored. The
                // same model objects move into these lists, so the fields written into them below
                // are what UpdatePlan sees.
                var needAdds = new List<PlanBatchAddModel>();
                var hasExists = new List<PlanBatchAddModel>();

                for (int i = 0; i < models.Count; i++)
                {
                    // Progress advances once per model here and again per model inside AddPlan or
                    // UpdatePlan. With 全部 and 10 models, Value rises by 20; with 只新增 and 4 of
                    // those 10 already stored, it rises by 10 + 6 = 16. A cancel here returns
                    // before anything is written and also skips SetRepeat.
                    if (progress != null)
                    {
                        if (progress.IsCancel) { return; }
                        IncrementValue(progress);
                    }

                    // The tag ID comes from the plan name alone, so two input models with the same
                    // name either both match the same stored plan or, when none is stored, both
                    // land in needAdds and are both inserted.
                    var addTagID = BTag.GetTagID(models[i].PlanName);

                    var item = BPlan.IsExist(index, addTagID);

                    if (item != null)
                    {
                        // Stored PlanId, LocalStatus and Tag replace the model's own values.
                        // UpdatePlan filters its UPDATE by this PlanId, merges new validation
                        // errors into this LocalStatus and decides on an Update tag from this Tag.
                        models[i].PlanId = (long)item.Value[PlanEditor.PlanId];
                        models[i].LocalStatus = (string)item.Value[PlanEditor.LocalStatus];
                        // Tag is read as a string column, parsed to short and then cast to
                        // ETagType.
                        models[i].Tag = (ETagType)MyConvert.ToShort((string)item.Value[PlanEditor.Tag]);

                        hasExists.Add(models[i]);
                    }
                    else
                    {
                        needAdds.Add(models[i]);
                    }
                }

                // 全部 runs both branches, insert first and update second. Because the lists were
                // split beforehand, a plan inserted here is never revisited by the update pass.
                if (typeOfAdd == Prilarix.ExControl.AddType.只新增 || typeOfAdd == Prilarix.ExControl.AddType.全部)
                {
                    //1.1插入
                    AddPlan(progress, index, needAdds);
                }

                if (typeOfAdd == Prilarix.ExControl.AddType.只覆盖 || typeOfAdd == Prilarix.ExControl.AddType.全部)
                {
                    //2.1修改
                    UpdatePlan(progress, index, hasExists);
                }

                //3.设置重复
                BPlanEditor.SetRepeat(index);
            }
            catch (Exception ex)
            {
                // Any exception, including one rethrown by Deleteplan, ends the whole batch here
                // with only a log entry, so SetRepeat is skipped as well.
                ExceptionLog.LogError("BBatchWorkData.PlanBatchAdd", ex);
            }
        }

        #region 删除
        /// <summary>
        /// Collects every PlanId in the account's plan table and hands them to BPlan.DeletePlan in
        /// one call. A cancel while reading returns without deleting anything. An empty table
        /// returns without a progress step. A completed delete advances Progress by one, not by the
        /// number of plans. Errors are logged and rethrown to PlanBatchAdd.
        /// </summary>
        static void Deleteplan(Progress progress, DBIndex index)
        {
            try
            {
                if (progress != null && progress.IsCancel) { return; }

                var ids = new List<long>();

                // PlanId comes back here as a string and is converted with MyConvert.ToLong,
                // whereas the group, keyword and idea deletes cast their id column straight to
                // long.
                var items = BPlan.Select(index.ID, PlanEditor.PlanId).Read();
                foreach (var item in items)
                {
                    if (progress != null && progress.IsCancel) { return; }
                    //1.1取出所有账户计划编号
                    ids.Add(MyConvert.ToLong((string)item[PlanEditor.PlanId]));
                }

                if (ids == null || ids.Count == 0) { return; }

                if (progress != null && progress.IsCancel) { return; }

                //2.1执行删除
                BPlan.DeletePlan(index.ID, ids, progress, false);

                IncrementValue(progress);


            }
            catch (Exception x)
            { ExceptionLog.LogError("Deleteplan", x); throw; }



        }
        #endregion

        #region 新增

        /// <summary>
        /// Inserts each model as a new plan with a freshly reserved PlanId. A model that fails
        /// validation is still inserted, with its errors stored in LocalStatus; a valid model gets
        /// an empty LocalStatus. The name row in BPlanList and the Add tag follow only when the
        /// insert reports at least one affected row; otherwise the failure counter rises and the
        /// loop moves on. An exception stops the remaining models but is only logged, so the caller
        /// carries on to the update pass and SetRepeat.
        /// </summary>
        static void AddPlan(Progress progress, DBIndex index, List<PlanBatchAddModel> models)
        {
            try
            {
                for (int i = 0; i < models.Count; i++)
                {
                    if (progress != null)
                    {
                        if (progress.IsCancel) { return; }
                        IncrementValue(progress);
                    }

                    //1.1 编号
                    var addTagID = BTag.GetTagID(models[i].PlanName);
                    //1.2 预留编号
                    var addPlanID = AddMaterialID.GetAddID(index.ID, ELocalMateriayType.Plan);

                    //1.3 验证
                    var errorMsg = PlanValid.ValidModel(models[i]);

                    //1.4 本地状态码
                    var localStatus = "";
                    // Passing null as the prior status list builds LocalStatus from this error
                    // alone, as a new plan has no earlier status to merge with.
                    if (errorMsg != null)
                    {
                        localStatus = ValidCommon.GetLocalStatus(errorMsg, null, errorMsg.ColumnName);
                    }

                    // Cancel is checked again right before the write, so nothing for this model is
                    // stored when it fires here.
                    if (progress != null && progress.IsCancel) { return; }

                    //1.5 插入计划表
                    if (PlanEditor.Insert(UArrayBuilder(models[i], addPlanID, localStatus, addTagID)).ExecuteNonQuery(index) <= 0)
                    {
                        // Zero or negative affected rows counts as one failure in Progress.Tag,
                        // and the model gets neither a name row nor a tag.
                        FailValue(progress);
                        continue;
                    }

                    // A cancel here returns after the plan row is written but before its BPlanList
                    // row and Add tag.
                    if (progress != null && progress.IsCancel) { return; }

                    //1.6 封装计划名称表
                    BPlanList.Insert(index, addPlanID, models[i].PlanName);
                    //1.7 推单
                    BTag.InsertTag(index, BPlanEditor.GetEditorTagParameter(addPlanID, ETagType.Add, localStatus));
                }
            }
            catch (Exception x)
            { ExceptionLog.LogError("AddPlan", x); }


        }
        #endregion

        #region 修改
        /// <summary>
        /// Updates plans that PlanBatchAdd matched, relying on the PlanId, LocalStatus and Tag
        /// copied into each model there. Pause and LocalStatus are always written. Tag changes only
        /// for rows stored as RecoveryStatus, and only those rows push an Update tag. A model whose
        /// UPDATE touches no row counts as a failure, and an exception ends the loop with a log
        /// entry only.
        /// </summary>
        static void UpdatePlan(Progress progress, DBIndex index, List<PlanBatchAddModel> models)
        {
            try
            {
                for (int i = 0; i < models.Count; i++)
                {
                    if (progress != null)
                    {
                        if (progress.IsCancel) { return; }
                        IncrementValue(progress);
                    }

                    //1.1计算编号
                    var addTagID = BTag.GetTagID(models[i].PlanName);

                    //1.2 验证
                    var errorMsg = PlanValid.ValidModel(models[i]);

                    // On a validation error, the stored LocalStatus JSON is parsed and merged with
                    // the new error, and the merged string replaces the model's value. A valid
                    // model keeps the stored LocalStatus unchanged rather than clearing it.
                    if (errorMsg != null)
                    {
                        var localStatus = MyJson.Deserialize<List<LocalStatusModel>>(models[i].LocalStatus);

                        models[i].LocalStatus = ValidCommon.GetLocalStatus(errorMsg, localStatus, errorMsg.ColumnName);
                    }

                    // Name, schedule, status and Repeat are not part of this update, so a matched
                    // plan keeps them. Only the row whose PlanId was read from storage is
                    // targeted.
                    var cmd = PlanEditor.Update(UArrayBuilder(models[i]));
                    cmd.WhereBuilder = PlanEditor.PlanId == models[i].PlanId;

                    if (cmd.ExecuteNonQuery(index) <= 0)
                    {
                        FailValue(progress);
                        continue;
                    }


                    // Tag here is the value read from storage before this update. A plan stored as
                    // RecoveryStatus therefore gets its Tag column set to Edit by UArrayBuilder
                    // and also pushes an Update tag carrying the possibly merged LocalStatus.
                    if (progress != null && progress.IsCancel) { return; }
                    //1.推单
                    if (models[i].Tag == ETagType.RecoveryStatus)
                    {
                        BTag.InsertTag(index, BPlanEditor.GetEditorTagParameter(models[i].PlanId, ETagType.Update, models[i].LocalStatus));
                    }
                }
            }
            catch (Exception x)
            { ExceptionLog.LogError("UpdatePlan", x); }

        }


        /// <summary>
        /// Builds the update columns for an existing plan: Pause as short, LocalStatus as stored or
        /// merged, and Tag set to ETagType.Edit only when the stored Tag was RecoveryStatus. Any
        /// other stored Tag is left as it is in the row.
        /// </summary>
        private static Parameter[] UArrayBuilder(PlanBatchAddModel model)
        {
            var param = new ParameterArray();

            param.Add(PlanEditor.Pause, (short)model.Pause);

            param.Add(PlanEditor.LocalStatus, model.LocalStatus);

            if (model.Tag == ETagType.RecoveryStatus)
            {
                param.Add(PlanEditor.Tag, (int)ETagType.Edit);
            }

            return param.ToArray();
        }
        #endregion

        #region 公共
        /// <summary>
        /// Builds the full column set for a new plan: the reserved PlanId, Pause, name, validation
        /// status, the name's tag ID in Repeat, the default schedule from DefModel, the plan status
        /// from BTag.GetEffectStatus, and Tag set to Add. Schedule is set only here, so the update
        /// path never resets it.
        /// </summary>
        static Parameter[] UArrayBuilder(PlanBatchAddModel model, long addPlanID, string localStatus, long addTagID)
        {
            var param = new ParameterArray();

            param.Add(PlanEditor.PlanId, addPlanID);
            param.Add(PlanEditor.Pause, (short)model.Pause);
            param.Add(PlanEditor.PlanName, model.PlanName);
            param.Add(PlanEditor.LocalStatus, localStatus);
            param.Add(PlanEditor.Repeat, addTagID);//重传标签：
            param.Add(PlanEditor.Schedule, Model.DefModel.PlanSchedule);
            param.Add(PlanEditor.Status, BTag.GetEffectStatus(EMaterialType.Plan));
            param.Add(PlanEditor.Tag, (int)ETagType.Add);

            return param.ToArray();
        }
        #endregion
        #endregion

        #region 推广组
        /// <summary>
        /// Same flow as PlanBatchAdd, scoped to the groups of plan pid: delete, lookup and
        /// SetRepeat all take pid. Unlike the plan flow, cancel is also checked on entry and before
        /// each pass. Errors are logged only.
        /// </summary>
        public static void GroupBatchAdd(Progress progress, long acc, long pid, List<GroupBatchAddModel> models, Prilarix.ExControl.AddType typeOfAdd)
        {
            try
            {
                if (progress != null && progress.IsCancel) { return; }

                var index = DBKeyHelper.GetTableIndex(acc);

                if (typeOfAdd == Prilarix.ExControl.AddType.覆盖)
                {
                    //1.1 删除
                    DeleteGroup(progress, index, pid);
                    //1.2 新增
                    AddGroup(progress, index, pid, models);

                    //1.3 设置重复
                    BGroupEditor.SetRepeat(index, pid);
                    return;
                }

                var needAdds = new List<GroupBatchAddModel>();
                var hasExists = new List<GroupBatchAddModel>();

                for (int i = 0; i < models.Count; i++)
                {
                    if (progress != null)
                    {
                        if (progress.IsCancel) { return; }
                        IncrementValue(progress);
                    }

                    //1.1编号
                    var addTagID = BTag.GetTagID(models[i].GroupName);

                    // The lookup receives pid together with the group name's tag ID, and a hit
                    // moves the model into hasExists with the stored values copied in.
                    var item = BGroup.IsExist(index, pid, addTagID);

                    if (item != null)
                    {
                        // Stored GroupId, LocalStatus and Tag replace the model's values for
                        // UpdateGroup, as in the plan case.
                        models[i].GroupId = (long)item.Value[GroupEditor.GroupId];
                        models[i].LocalStatus = (string)item.Value[GroupEditor.LocalStatus];
                        models[i].Tag = (ETagType)MyConvert.ToShort((string)item.Value[GroupEditor.Tag]);

                        hasExists.Add(models[i]);
                    }
                    else
                    {
                        needAdds.Add(models[i]);
                    }
                }

                // Returning here or at the next check also skips SetRepeat, leaving any rows
                // already written without that final step.
                if (progress != null && progress.IsCancel) { return; }

                if (typeOfAdd == Prilarix.ExControl.AddType.只新增 || typeOfAdd == Prilarix.ExControl.AddType.全部)
                {
                    //1.插入
                    AddGroup(progress, index, pid, needAdds);
                }

                if (progress != null && progress.IsCancel) { return; }

                if (typeOfAdd == Prilarix.ExControl.AddType.只覆盖 || typeOfAdd == Prilarix.ExControl.AddType.全部)
                {
                    //2.1修改
                    UpdateGroup(progress, index, pid, hasExists);
                }

                //3.设置重复
                BGroupEditor.SetRepeat(index, pid);
            }
            catch (Exception ex)
            {
                ExceptionLog.LogError("BBatchWorkData.GroupBatchAdd", ex);
            }

        }

        #region 删除
        /// <summary>
        /// Reads every GroupId listed under plan pid from GroupList and deletes them with one
        /// BGroup.DeleteGroup call. Unlike Deleteplan, there is no cancel check before the read. A
        /// plan with no groups returns with Progress untouched, and a completed delete adds one to
        /// Progress. Errors are logged and rethrown, so GroupBatchAdd skips AddGroup.
        /// </summary>
        static void DeleteGroup(Progress progress, DBIndex index, long pid)
        {
            try
            {
                var ids = new List<long>();

                Command cmd = GroupList.Select(GroupEditor.GroupId);
                cmd.WhereBuilder = GroupList.PlanId == pid;

                var items = cmd.ExecuteDataReader(index).Read();
                foreach (var item in items)
                {
                    if (progress != null && progress.IsCancel) { return; }
                    //1.1取出计划下所有推广组编号
                    ids.Add((long)item[GroupEditor.GroupId]);

                }

                if (ids == null || ids.Count == 0) { return; }

                if (progress != null && progress.IsCancel) { return; }

                //2.1执行删除
                BGroup.DeleteGroup(index.ID, ids, progress, false);

                IncrementValue(progress);


            }
            catch (Exception ex)
            { ExceptionLog.LogError("DeleteGroup", ex); throw; }

        }
        #endregion

        #region 新增

        /// <summary>
        /// Inserts each model as a new group under plan pid, following AddPlan: reserve an id,
        /// validate, insert with any errors kept in LocalStatus, then on success write the
        /// BGroupList row with pid and push an Add tag. Failed inserts count in Progress.Tag, and
        /// exceptions stop the loop and are only logged.
        /// </summary>
        static void AddGroup(Progress progress, DBIndex index, long pid, List<GroupBatchAddModel> models)
        {
            try
            {
                for (int i = 0; i < models.Count; i++)
                {
                    if (progress != null)
                    {
                        if (progress.IsCancel) { return; }
                        IncrementValue(progress);
                    }

                    //1.1 编号
                    var addTagID = BTag.GetTagID(models[i].GroupName);
                    //1.2 预留编号
                    var addGroupID = AddMaterialID.GetAddID(index.ID, ELocalMateriayType.Group);

                    //1.3 验证
                    var errorMsg = GroupValid.ValidModel(models[i]);

                    //1.4 本地状态码
                    var localStatus = "";
                    // A new group has no prior status, so LocalStatus comes from this error alone,
                    // or stays empty when the model is valid.
                    if (errorMsg != null)
                    {
                        localStatus = ValidCommon.GetLocalStatus(errorMsg, null, errorMsg.ColumnName);
                    }

                    if (progress != null && progress.IsCancel) { return; }

                    //1.5 插入推广组表
                    if (GroupEditor.Insert(CArrayBuilder(models[i], addGroupID, localStatus, addTagID))
                        .ExecuteNonQuery(index) <= 0)
                    {
                        // The model is skipped without a BGroupList row or tag, and only the
                        // failure counter records it.
                        FailValue(progress);
                        continue;
                    }

                    if (progress != null && progress.IsCancel) { return; }

                    //1.6 封装推广组名称表
                    BGroupList.Insert(index, addGroupID, pid, models[i].GroupName);
                    //1.7 推单
                    BTag.InsertTag(index, BGroupEditor.GetEditorTagParameter(addGroupID, pid, ETagType.Add, localStatus));
                }
            }
            catch (Exception x)
            { ExceptionLog.LogError("AddGroup", x); }
        }
        #endregion

        #region 修改
        /// <summary>
        /// Updates matched groups. Pause, MaxPrice and LocalStatus are written; Tag becomes Edit,
        /// and an Update tag carrying pid is pushed, only for rows stored as RecoveryStatus.
        /// </summary>
        static void UpdateGroup(Progress progress, DBIndex index, long pid, List<GroupBatchAddModel> models)
        {
            try
            {
                for (int i = 0; i < models.Count; i++)
                {
                    if (progress != null)
                    {
                        if (progress.IsCancel) { return; }
                        IncrementValue(progress);
                    }

                    //1.1计算编号
                    var addTagID = BTag.GetTagID(models[i].GroupName);

                    //1.2 验证
                    var errorMsg = GroupValid.ValidModel(models[i]);

                    if (errorMsg != null)
                    {
                        // The stored LocalStatus JSON is merged with the new error. A valid group
                        // keeps its stored status.
                        var localStatus = MyJson.Deserialize<List<LocalStatusModel>>(models[i].LocalStatus);

                        models[i].LocalStatus = ValidCommon.GetLocalStatus(errorMsg, localStatus, errorMsg.ColumnName);
                    }

                    var cmd = GroupEditor.Update(CArrayBuilder(models[i]));
                    cmd.WhereBuilder = GroupEditor.GroupId == models[i].GroupId;

                    if (cmd.ExecuteNonQuery(index) <= 0)
                    {
                        FailValue(progress);
                        continue;
                    }

                    if (progress != null && progress.IsCancel) { return; }
                    //1.推单
                    if (models[i].Tag == ETagType.RecoveryStatus)
                    {
                        BTag.InsertTag(index, BGroupEditor.GetEditorTagParameter(models[i].GroupId, pid, ETagType.Update, models[i].LocalStatus));
                    }
                }
            }
            catch (Exception x)
            { ExceptionLog.LogError("UpdateGroup", x); }



        }


        /// <summary>
        /// Update columns for an existing group. GroupName, Repeat and Status are left out, so a
        /// match by name never rewrites them.
        /// </summary>
        private static Parameter[] CArrayBuilder(GroupBatchAddModel model)
        {
            var param = new ParameterArray();
            param.Add(GroupEditor.Pause, (short)model.Pause);

            param.Add(GroupEditor.MaxPrice, model.MaxPrice);

            param.Add(GroupEditor.LocalStatus, model.LocalStatus);
            if (model.Tag == ETagType.RecoveryStatus)
            {
                param.Add(GroupEditor.Tag, (int)ETagType.Edit);
            }

            return param.ToArray();
        }
        #endregion

        #region 公共
        /// <summary>
        /// Full column set for a new group: MaxPrice, the name's tag ID in Repeat, the group status
        /// from BTag.GetEffectStatus, and Tag set to Add.
        /// </summary>
        static Parameter[] CArrayBuilder(GroupBatchAddModel model, long addGroupID, string localStatus, long addTagID)
        {
            var param = new ParameterArray();

            param.Add(GroupEditor.GroupId, addGroupID);
            param.Add(GroupEditor.MaxPrice, model.MaxPrice);
            param.Add(GroupEditor.Pause, (short)model.Pause);
            param.Add(GroupEditor.GroupName, model.GroupName);
            param.Add(GroupEditor.LocalStatus, localStatus);
            param.Add(GroupEditor.Repeat, addTagID);//重传标签：
            param.Add(GroupEditor.Status, BTag.GetEffectStatus(EMaterialType.AdGroup));
            param.Add(GroupEditor.Tag, (int)ETagType.Add);

            return param.ToArray();
        }

        #endregion
        #endregion

        #region 关键词
        /// <summary>
        /// Same flow for the keywords of group gid under plan pid. Delete, lookup and SetRepeat are
        /// scoped to gid, while pid is passed through to the list table and tag rows. Errors are
        /// logged only.
        /// </summary>
        public static void KeywordBatchAdd(Progress progress, long acc, long pid, long gid,
            List<KeywordBatchAddModel> models, Prilarix.ExControl.AddType typeOfAdd)
        {
            try
            {
                if (progress != null && progress.IsCancel) { return; }

                var index = DBKeyHelper.GetTableIndex(acc);

                if (typeOfAdd == Prilarix.ExControl.AddType.覆盖)
                {
                    //1.1 删除原有推广组下的关键词
                    DeleteKeyword(progress, index, gid);
                    //1.2 新增关键词
                    AddKeyword(progress, index, pid, gid, models);

                    //1.3 设置重复
                    BKeywordEditor.SetRepeat(index, gid);
                    return;
                }

                var needAdds = new List<KeywordBatchAddModel>();
                var hasExists = new List<KeywordBatchAddModel>();

                for (int i = 0; i < models.Count; i++)
                {
                    if (progress != null)
                    {
                        if (progress.IsCancel) { return; }
                        IncrementValue(progress);
                    }

                    //1.1编号
                    var addTagID = BTag.GetTagID(models[i].Keyword);

                    // Only the keyword text feeds the tag ID, so an input differing from a stored
                    // keyword only in match type, price or URLs still matches it. It then goes to
                    // the update pass, where those columns are overwritten.
                    var item = BKeyword.IsExistsKeyword(index, gid, addTagID, null);

                    if (item != null)
                    {
                        models[i].KeywordId = (long)item.Value[KeywordEditor.KeywordId];
                        models[i].LocalStatus = (string)item.Value[KeywordEditor.LocalStatus];
                        models[i].Tag = (ETagType)MyConvert.ToShort((string)item.Value[KeywordEditor.Tag]);

                        hasExists.Add(models[i]);
                    }
                    else
                    {
                        needAdds.Add(models[i]);
                    }
                }

                if (progress != null && progress.IsCancel) { return; }

                if (typeOfAdd == Prilarix.ExControl.AddType.只新增 || typeOfAdd == Prilarix.ExControl.AddType.全部)
                {
                    //1.插入
                    AddKeyword(progress, index, pid, gid, needAdds);
                }

                if (progress != null && progress.IsCancel) { return; }

                if (typeOfAdd == Prilarix.ExControl.AddType.只覆盖 || typeOfAdd == Prilarix.ExControl.AddType.全部)
                {
                    //2.1修改
                    UpdateKeyword(progress, index, pid, gid, hasExists);
                }

                //3.设置重复
                BKeywordEditor.SetRepeat(index, gid);

            }
            catch (Exception ex)
            {
                ExceptionLog.LogError("BBatchWorkData.KeywordBatchAdd", ex);
            }
        }

        #region 删除
        /// <summary>
        /// Reads every KeywordId listed under group gid and deletes them in one call. Progress is
        /// not passed to BKeyword.DeleteKeyword here, unlike the plan, group and idea deletes, so
        /// the single increment after it is the only progress step. Errors are logged under the
        /// name Delete and rethrown.
        /// </summary>
        private static void DeleteKeyword(Progress progress, DBIndex index, long gid)
        {
            try
            {

                var ids = new List<long>();

                Command cmd = KeywordList.Select(KeywordEditor.KeywordId);

                cmd.WhereBuilder = KeywordList.GroupId == gid;

                var items = cmd.ExecuteDataReader(index).Read();
                foreach (var item in items)
                {
                    if (progress != null && progress.IsCancel) { return; }
                    //1.1取出推广组下所有关键词编号
                    ids.Add((long)item[KeywordEditor.KeywordId]);

                }

                if (ids == null || ids.Count == 0) { return; }

                //2.1执行删除
                BKeyword.DeleteKeyword(index.ID, ids, null, false);

                IncrementValue(progress);
            }
            catch (Exception ex)
            { ExceptionLog.LogError("Delete", ex); throw; }
        }
        #endregion

        #region 新增
        /// <summary>
        /// Inserts each model as a new keyword: reserve an id, validate against the account index,
        /// insert, then on success write the BKeywordList row with gid and pid and push an Add tag.
        /// There is no cancel check between the top of the loop and the tag push, so a model that
        /// passes that check is written through.
        /// </summary>
        private static void AddKeyword(Progress progress, DBIndex index, long pid, long gid, List<KeywordBatchAddModel> models)
        {
            try
            {
                for (int i = 0; i < models.Count; i++)
                {
                    if (progress != null)
                    {
                        if (progress.IsCancel) { return; }
                        IncrementValue(progress);
                    }

                    //1.1 编号
                    var addTagID = BTag.GetTagID(models[i].Keyword);
                    //1.2 预留编号
                    var addKeywordID = AddMaterialID.GetAddID(index.ID, ELocalMateriayType.Keyword);

                    //1.3 验证
                    var errorMsg = KeywordValid.ValidModel(models[i], index.ID);

                    //1.4 本地状态码
                    var localStatus = "";
                    if (errorMsg != null)
                    {
                        localStatus = ValidCommon.GetLocalStatus(errorMsg, null, errorMsg.ColumnName);
                    }


                    //1.6 插入推广项目表
                    if (KeywordEditor.Insert(KArrayBuilder(models[i], addKeywordID, localStatus, addTagID))
                        .ExecuteNonQuery(index) <= 0)
                    {
                        FailValue(progress);
                        continue;
                    }

                    //1.7 封装推广项目表名称表
                    BKeywordList.Insert(index, addKeywordID, gid, pid, models[i].Keyword);

                    //1.8 推单
                    BTag.InsertTag(index, BKeywordEditor.GetEditorTagParameter(addKeywordID, pid, gid,
                        ETagType.Add, localStatus));

                }
            }
            catch (Exception x)
            { ExceptionLog.LogError("AddKeyword", x); }
        }
        #endregion

        #region 修改
        /// <summary>
        /// Updates matched keywords. Pause, MatchType, Price, both destination URLs and LocalStatus
        /// are written; Tag becomes Edit and an Update tag is pushed only for rows stored as
        /// RecoveryStatus. There is no cancel check after the UPDATE, so that model's tag is still
        /// pushed.
        /// </summary>
        private static void UpdateKeyword(Progress progress, DBIndex index, long pid, long gid,
            List<KeywordBatchAddModel> models)
        {
            try
            {
                for (int i = 0; i < models.Count; i++)
                {
                    if (progress != null)
                    {
                        if (progress.IsCancel) { return; }
                        IncrementValue(progress);
                    }

                    //1.1计算编号
                    var addTagID = BTag.GetTagID(models[i].Keyword);

                    //1.2 验证
                    var errorMsg = KeywordValid.ValidModel(models[i], index.ID);

                    // Validation errors are merged into the stored LocalStatus JSON. A valid
                    // keyword keeps its stored status.
                    if (errorMsg != null)
                    {
                        var localStatus = MyJson.Deserialize<List<LocalStatusModel>>(models[i].LocalStatus);

                        models[i].LocalStatus = ValidCommon.GetLocalStatus(errorMsg, localStatus, errorMsg.ColumnName);
                    }

                    var cmd = KeywordEditor.Update(KArrayBuilder(models[i]));
                    cmd.WhereBuilder = KeywordEditor.KeywordId == models[i].KeywordId;

                    if (cmd.ExecuteNonQuery(index) <= 0)
                    {
                        FailValue(progress);
                        continue;
                    }


                    //1.推单
                    if (models[i].Tag == ETagType.RecoveryStatus)
                    {
                        BTag.InsertTag(index, BKeywordEditor.GetEditorTagParameter(models[i].KeywordId, pid,
                            gid, ETagType.Update, models[i].LocalStatus));
                    }
                }
            }
            catch (Exception ex)
            { ExceptionLog.LogError("UpdateKeyword", ex); }
        }

        /// <summary>
        /// Update columns for an existing keyword. The Keyword text, Repeat and Status stay as
        /// stored.
        /// </summary>
        private static Parameter[] KArrayBuilder(KeywordBatchAddModel model)
        {
            var param = new ParameterArray();

            param.Add(KeywordEditor.Pause, (short)model.Pause);

            param.Add(KeywordEditor.MatchType, model.MatchType);

            param.Add(KeywordEditor.Price, model.Price);

            param.Add(KeywordEditor.PcDestinationUrl, model.PcDestinationUrl);

            param.Add(KeywordEditor.MobileDestinationUrl, model.MobileDestinationUrl);

            param.Add(KeywordEditor.LocalStatus, model.LocalStatus);

            if (model.Tag == ETagType.RecoveryStatus)
            {
                param.Add(KeywordEditor.Tag, (int)ETagType.Edit);
            }

            return param.ToArray();
        }
        #endregion

        #region 公共
        /// <summary>
        /// Full column set for a new keyword: the text's tag ID in Repeat, the keyword status from
        /// BTag.GetEffectStatus, and Tag set to Add.
        /// </summary>
        private static Parameter[] KArrayBuilder(KeywordBatchAddModel model, long addKeywordID, string localStatus, long addTagID)
        {
            var param = new ParameterArray();

            param.Add(KeywordEditor.KeywordId, addKeywordID);
            param.Add(KeywordEditor.Keyword, model.Keyword);
            param.Add(KeywordEditor.Pause, (short)model.Pause);
            param.Add(KeywordEditor.MatchType, model.MatchType);
            param.Add(KeywordEditor.Price, model.Price);
            param.Add(KeywordEditor.PcDestinationUrl, model.PcDestinationUrl);
            param.Add(KeywordEditor.MobileDestinationUrl, model.MobileDestinationUrl);
            param.Add(KeywordEditor.Repeat, addTagID);//重传标签：
            param.Add(KeywordEditor.Status, BTag.GetEffectStatus(EMaterialType.Keyword));
            param.Add(KeywordEditor.LocalStatus, localStatus);
            param.Add(KeywordEditor.Tag, (int)ETagType.Add);

            return param.ToArray();
        }
        #endregion
        #endregion

        #region 创意
        /// <summary>
        /// Same flow for the ideas of group gid, with two differences: no SetRepeat call in either
        /// mode, and no cancel check between the insert and update passes. Errors are logged only.
        /// </summary>
        public static void IdeaBatchAdd(Progress progress, long acc, long pid, long gid,
            List<IdeaBatchAddModel> models, Prilarix.ExControl.AddType typeOfAdd)
        {
            try
            {
                if (progress != null && progress.IsCancel) { return; }

                var index = DBKeyHelper.GetTableIndex(acc);

                // Overwrite deletes the group's ideas, inserts every model and returns, with no
                // repeat step afterwards.
                if (typeOfAdd == Prilarix.ExControl.AddType.覆盖)
                {
                    //1.1 删除原有推广组下的创意
                    DeleteIdea(progress, index, gid);
                    //1.2 新增创意
                    AddIdea(progress, index, pid, gid, models);
                    return;
                }

                var needAdds = new List<IdeaBatchAddModel>();
                var hasExists = new List<IdeaBatchAddModel>();

                for (int i = 0; i < models.Count; i++)
                {
                    if (progress != null)
                    {
                        if (progress.IsCancel) { return; }
                        IncrementValue(progress);
                    }

                    //1.1编号
                    var addTagID = BTag.GetTagID(models[i].Title + models[i].Description1 + models[i].Description2);

                    // The tag ID comes from Title, Description1 and Description2 joined with no
                    // separator, so Title "ab" with Description1 "c" gives the same input string
                    // as Title "a" with Description1 "bc". URLs take no part, so an idea that
                    // differs only in URLs matches the stored one.
                    var item = BIdea.GetRepeatItem(index, gid, addTagID, null);

                    if (item != null)
                    {
                        // Stored IdeaId, LocalStatus and Tag replace the model's values for
                        // UpdateIdea.
                        models[i].IdeaId = (long)item.Value[IdeaEditor.IdeaId];
                        models[i].LocalStatus = (string)item.Value[IdeaEditor.LocalStatus];
                        models[i].Tag = (ETagType)MyConvert.ToShort((string)item.Value[IdeaEditor.Tag]);

                        hasExists.Add(models[i]);
                    }
                    else
                    {
                        needAdds.Add(models[i]);
                    }
                }

                if (typeOfAdd == Prilarix.ExControl.AddType.只新增 || typeOfAdd == Prilarix.ExControl.AddType.全部)
                {
                    //1.插入
                    AddIdea(progress, index, pid, gid, needAdds);
                }

                if (typeOfAdd == Prilarix.ExControl.AddType.只覆盖 || typeOfAdd == Prilarix.ExControl.AddType.全部)
                {
                    //2.1修改
                    UpdateIdea(progress, index, pid, gid, hasExists);
                }

            }
            catch (Exception ex)
            {
                ExceptionLog.LogError("BBatchWorkData.IdeaBatchAdd", ex);
            }
        }

        #region 删除
        /// <summary>
        /// Reads every IdeaId listed under group gid and deletes them with one BIdea.DeleteIdea
        /// call. Cancel is checked before the read, during it and before the delete. An empty group
        /// returns without touching Progress. Errors are logged under the name Delete and rethrown,
        /// so IdeaBatchAdd skips AddIdea.
        /// </summary>
        private static void DeleteIdea(Progress progress, DBIndex index, long gid)
        {
            try
            {
                if (progress != null && progress.IsCancel) { return; }
                var ids = new List<long>();

                Command cmd = IdeaList.Select(IdeaEditor.IdeaId);
                cmd.WhereBuilder = IdeaList.GroupId == gid;

                var items = cmd.ExecuteDataReader(index).Read();
                foreach (var item in items)
                {
                    if (progress != null && progress.IsCancel) { return; }
                    //1.1取出推广组下所有创意编号
                    ids.Add((long)item[IdeaEditor.IdeaId]);

                }

                if (ids == null || ids.Count == 0) { return; }

                if (progress != null && progress.IsCancel) { return; }

                //2.1执行删除
                BIdea.DeleteIdea(index.ID, ids, progress, false);

                IncrementValue(progress);
            }
            catch (Exception ex)
            { ExceptionLog.LogError("Delete", ex); throw; }

        }
        #endregion

        #region 新增
        /// <summary>
        /// Inserts each model as a new idea under gid and pid, following AddPlan. On success it
        /// writes the title and both descriptions into BIdeaList, then pushes an Add tag.
        /// </summary>
        private static void AddIdea(Progress progress, DBIndex index, long pid, long gid, List<IdeaBatchAddModel> models)
        {
            try
            {
                for (int i = 0; i < models.Count; i++)
                {
                    if (progress != null)
                    {
                        if (progress.IsCancel) { return; }
                        IncrementValue(progress);
                    }

                    //1.1 编号
                    var addTagID = BTag.GetTagID(models[i].Title + models[i].Description1 + models[i].Description2);
                    //1.2 预留编号
                    var addIdeaID = AddMaterialID.GetAddID(index.ID, ELocalMateriayType.Idea);

                    //1.3 验证
                    var errorMsg = IdeaValid.ValidModel(models[i], index.ID);

                    //1.4 本地状态码
                    var localStatus = "";
                    if (errorMsg != null)
                    {
                        localStatus = ValidCommon.GetLocalStatus(errorMsg, null, errorMsg.ColumnName);
                    }

                    if (progress != null && progress.IsCancel) { return; }

                    //1.6 插入创意表
                    if (IdeaEditor.Insert(IArrayBuilder(models[i], addIdeaID, localStatus, addTagID))
                        .ExecuteNonQuery(index) <= 0)
                    {
                        FailValue(progress);
                        continue;
                    }

                    // A cancel here leaves the idea row written but without its BIdeaList row and
                    // Add tag.
                    if (progress != null && progress.IsCancel) { return; }

                    //1.7 封装创意名称表
                    BIdeaList.Insert(index, addIdeaID, gid, pid, models[i].Title, models[i].Description1, models[i].Description2);

                    //1.8 推单
                    BTag.InsertTag(index, BIdeaEditor.GetEditorTagParameter(addIdeaID, pid, gid, ETagType.Add, localStatus));
                }
            }
            catch (Exception x)
            { ExceptionLog.LogError("AddIdea", x); }
        }
        #endregion

        #region 修改
        /// <summary>
        /// Updates matched ideas. Every text and URL column plus Pause and LocalStatus is
        /// rewritten, which is how changed URLs reach a matched idea. Tag becomes Edit and an
        /// Update tag is pushed only for rows stored as RecoveryStatus.
        /// </summary>
        private static void UpdateIdea(Progress progress, DBIndex index, long pid, long gid, List<IdeaBatchAddModel> models)
        {
            try
            {
                for (int i = 0; i < models.Count; i++)
                {
                    if (progress != null)
                    {
                        if (progress.IsCancel) { return; }
                        IncrementValue(progress);
                    }

                    //1.1计算编号
                    var addTagID = BTag.GetTagID(models[i].Title + models[i].Description1 + models[i].Description2);

                    //1.2 验证
                    var errorMsg = IdeaValid.ValidModel(models[i], index.ID);

                    if (errorMsg != null)
                    {
                        var localStatus = MyJson.Deserialize<List<LocalStatusModel>>(models[i].LocalStatus);

                        models[i].LocalStatus = ValidCommon.GetLocalStatus(errorMsg, localStatus, errorMsg.ColumnName);
                    }

                    var cmd = IdeaEditor.Update(IArrayBuilder(models[i]));
                    cmd.WhereBuilder = IdeaEditor.IdeaId == models[i].IdeaId;

                    if (cmd.ExecuteNonQuery(index) <= 0)
                    {
                        FailValue(progress);
                        continue;
                    }


                    if (progress != null && progress.IsCancel) { return; }
                    //1.推单
                    if (models[i].Tag == ETagType.RecoveryStatus)
                    {
                        BTag.InsertTag(index, BIdeaEditor.GetEditorTagParameter(models[i].IdeaId, pid, gid, ETagType.Update, models[i].LocalStatus));
                    }
                }
            }
            catch (Exception x)
            { ExceptionLog.LogError("UpdateIdea", x); }
        }

        /// <summary>
        /// Update columns for an existing idea. Repeat and Status stay as stored, while title,
        /// descriptions and all four URL columns are replaced.
        /// </summary>
        private static Parameter[] IArrayBuilder(IdeaBatchAddModel model)
        {
            var param = new ParameterArray();


            param.Add(IdeaEditor.Pause, (short)model.Pause);

            param.Add(IdeaEditor.Title, model.Title);
            param.Add(IdeaEditor.Description1, model.Description1);
            param.Add(IdeaEditor.Description2, model.Description2);
            param.Add(IdeaEditor.PcDestinationUrl, model.PcDestinationUrl);
            param.Add(IdeaEditor.PcDisplayUrl, model.PcDisplayUrl);
            param.Add(IdeaEditor.MobileDestinationUrl, model.MobileDestinationUrl);
            param.Add(IdeaEditor.MobileDisplayUrl, model.MobileDisplayUrl);
            param.Add(IdeaEditor.LocalStatus, model.LocalStatus);
            if (model.Tag == ETagType.RecoveryStatus)
            {
                param.Add(IdeaEditor.Tag, (int)ETagType.Edit);
            }

            return param.ToArray();
        }
        #endregion

        #region 公共
        /// <summary>
        /// Full column set for a new idea: the joined text's tag ID in Repeat, the idea status from
        /// BTag.GetEffectStatus, and Tag set to Add.
        /// </summary>
        private static Parameter[] IArrayBuilder(IdeaBatchAddModel model, long addIdeaID, string localStatus, long addTagID)
        {
            var param = new ParameterArray();

            param.Add(IdeaEditor.IdeaId, addIdeaID);
            param.Add(IdeaEditor.Pause, (short)model.Pause);
            param.Add(IdeaEditor.Title, model.Title);
            param.Add(IdeaEditor.Description1, model.Description1);
            param.Add(IdeaEditor.Description2, model.Description2);
            param.Add(IdeaEditor.PcDestinationUrl, model.PcDestinationUrl);
            param.Add(IdeaEditor.PcDisplayUrl, model.PcDisplayUrl);
            param.Add(IdeaEditor.MobileDestinationUrl, model.MobileDestinationUrl);
            param.Add(IdeaEditor.MobileDisplayUrl, model.MobileDisplayUrl);
            param.Add(IdeaEditor.Repeat, addTagID);//重传标签：
            param.Add(IdeaEditor.Status, BTag.GetEffectStatus(EMaterialType.Idea));
            param.Add(IdeaEditor.Tag, (int)ETagType.Add);
            param.Add(IdeaEditor.LocalStatus, localStatus);

            return param.ToArray();
        }
        #endregion
        #endregion


        #region 功能组件

        /// <summary>
        /// Shared by IncrementValue and FailValue, so each read-add-write of Progress.Value or
        /// Progress.Tag finishes before another caller reads that counter. Two concurrent
        /// increments therefore cannot both read 5 and both write 6.
        /// </summary>
        static object _lock = "";
        /// <summary>
        /// Adds one to the processed count by reading progress.Value, converting it with
        /// MyConvert.ToInt and writing it back through SetValue; Value 7 becomes 8. A null progress
        /// is ignored.
        /// </summary>
        public static void IncrementValue(Progress progress)
        {
            if (progress == null) { return; }
            lock (_lock)
            {
                var newValue = MyConvert.ToInt(progress.Value);
                System.Threading.Interlocked.Increment(ref newValue);

                progress.SetValue(newValue);
            }
        }

        /// <summary>
        /// Adds one to the failure count, which lives in progress.Tag rather than in a counter of
        /// its own; Tag 3 becomes 4 and is stored back as an int. A null progress is ignored.
        /// </summary>
        public static void FailValue(Progress progress)
        {
            if (progress == null) { return; }
            lock (_lock)
            {
                var failtNum = MyConvert.ToInt(progress.Tag);
                System.Threading.Interlocked.Increment(ref failtNum);

                progress.Tag = failtNum;
            }
        }

        #endregion
    }
}
