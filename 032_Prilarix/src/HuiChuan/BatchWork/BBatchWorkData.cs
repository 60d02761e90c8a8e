/*
 * Writes batches of imported groups, plans, keywords and ideas into an account's local editor
 * database, choosing per record between insert, update or skip. Each public entry resolves a
 * DBIndex from the account, derives a repeat key from the record's name or title, looks for an
 * existing row and acts by AddType; FullCover instead deletes the parent's existing children
 * before inserting. Inserts allocate a local ID, store validation results as LocalStatus and add
 * list and tag rows. A shared Progress keeps a processed count in Value and a failure count in
 * Tag. Keywords are queued and flushed in large batches, other kinds are written row by row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Diagnostics;
using Prilarix.Data.V3;
using Prilarix.Common;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Bll;
using Prilarix.ExControl;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;

namespace Prilarix.HuiChuan.BatchWork
{
    using static Prilarix.Data.V3.HuiChuan;
    using BGroupList = Prilarix.LanmeNia.Bll.BGroupList;
    /// <summary>
    /// 批量写入数据库
    /// </summary>
    public class BBatchWorkData
    {
        /// <summary>
        /// 递增数据缓存的锁
        /// </summary>
        private static string _DataLock = StringResources.StringLookup.GetMessage(183466);

        /// <summary>
        /// 关键词批量提交的语句数
        /// </summary>
        private static int BatchCount = 10000;

        /// <summary>
        /// 删除精选创意时计数的锁
        /// </summary>
        private static string _DeleteLock = StringResources.StringLookup.GetMessage(183966);

        /// <summary>
        /// 批量写入组的数据
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GroupBatchAdd(Progress progress, long acc, IEnumerable<GroupBatchAddModel> models, AddType typeOfAdd)
        {
            // Per group, a duplicate found by the name key is updated under Replace or CopyAdd,
            // and a new name is inserted under Append or CopyAdd. Every other combination is
            // skipped without a failure count, so Append leaves duplicates alone and Replace never
            // creates groups. After the loop BGroupEditor.SetRepeat recomputes repeat state for
            // the database index.
            try
            {
                //获取数据库索引
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                // FullCover is handled by an immediate return: no group is deleted, written or
                // counted, and SetRepeat is not reached.
                if (typeOfAdd == AddType.FullCover)
                {
                    return;
                }
                foreach (GroupBatchAddModel model in models)
                {
                    // Progress is optional here. When present, Value goes up by one before the
                    // model is examined, so it counts models reached, including those later
                    // skipped or failed; a cancel stops the remaining models and also skips
                    // SetRepeat.
                    if (progress != null)
                    {
                        if (progress.IsCancel)
                        {//中断任务
                            return;
                        }
                        else
                        {
                            IncrementValue(progress);
                        }
                    }
                    // The repeat key depends only on the group name, and the lookup gets only the
                    // index and that key, no parent ID, so two models with the same name map to
                    // the same existing row.
                    long Repeat = BTag.ComputeRepeatTag(model.GroupName);

                    DataReaderItem? reader = BGroup.FindRepeatItem(_Index, Repeat, null);
                    if (reader != null)//存在重复组
                    {
                        if (typeOfAdd == AddType.Replace || typeOfAdd == AddType.CopyAdd)
                        {//更新已有组
                            UpdateCondition condition = new UpdateCondition();
                            // The stored EditorTag and DeliveryMode columns are read as strings
                            // and parsed to short with 0 as the fallback, so an empty or
                            // non-numeric value becomes the enum value 0. OldDeliveryMode is kept
                            // so GetUpdateParameter can detect a switch between OCPA and STANDARD.
                            condition.ID = (long)reader.Value[GroupEditor.GroupId];
                            condition.LocalStatus = (string)reader.Value[GroupEditor.LocalStatus];
                            condition.Repeat = Repeat;
                            condition.EditorTag = (ETagType)MyConvert.ToShort((string)reader.Value[GroupEditor.EditorTag], 0);
                            condition.OldDeliveryMode = (EDeliveryMode)MyConvert.ToShort((string)reader.Value[GroupEditor.DeliveryMode], 0);

                            // The continue only moves to the next model; the update helper counts
                            // its own failures in Progress.Tag.
                            BatchWork_Update(progress, _Index, model, condition);
                            continue;
                        }
                    }
                    else//不存在重复组
                    {
                        // There is no else branch: a new name under Replace is passed over
                        // silently, with Value already raised above.
                        if (typeOfAdd == AddType.Append || typeOfAdd == AddType.CopyAdd)
                        {//新增
                            BatchWork_Insert(progress, _Index, model, Repeat);
                        }
                    }
                }

                //设置重复状态
                BGroupEditor.SetRepeat(_Index);
            }
            catch (Exception ex)
            {
                // Both write helpers catch their own exceptions, so this catch sees failures from
                // the lookups or the loop itself; such a failure ends the loop, later models are
                // neither written nor counted, and SetRepeat does not run.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(183466), ex);
            }
        }

        /// <summary>
        /// 批量写入新组数据
        /// </summary>
        /// <param name="progress">进度</param>
        /// <param name="_Index">数据库链接</param>
        /// <param name="model">组数据</param>
        /// <param name="Repeat">重复值</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void BatchWork_Insert(Progress progress, DBIndex _Index, GroupBatchAddModel model, long Repeat)
        {
            // Inserts one new group as three commands executed together: the editor row, the group
            // list row and an Add tag row. The new ID comes from AddMaterialID and the LocalStatus
            // from the group validator; a combined result of zero or fewer rows counts as one
            // failure.
            try
            {
                // The ID is taken before validation and before the cancel check, so a model
                // cancelled below still consumes an ID from the allocator. An invalid model is
                // still inserted; validation only shapes LocalStatus.
                long newIndex = AddMaterialID.GetAddIDBatch(_Index.ID, ELocalMateriayType.Group);

                ValidResult validResult = GroupValid.ValidModel(model);

                string localStatus = "";
                // A null ValidResult means the model passed, leaving LocalStatus as the empty
                // string; otherwise the status is built with null as the previous status list,
                // because a new row has none to build on.
                if (validResult != null)
                {
                    localStatus = ValidCommon.GetLocalStatus(validResult, null, validResult.ColumnName);

                }

                if (progress != null)
                {
                    if (progress.IsCancel)
                    {//中断任务
                        return;
                    }
                }

                //插入组编辑器数据
                List<Command> command = new List<Command>();
                command.Add(GroupEditor.Table.Insert(GetDataParameter(model, newIndex, localStatus, Repeat)));
                command.Add(BGroupList.InsertCommand(_Index.ID, newIndex, model.GroupName));//组批量任务专用
                command.Add(BTag.InsertTagCommand(BGroupEditor.GetEditorTagParameter(newIndex, ETagType.Add, localStatus)));
                // All three commands go through one ExecuteNonQuery call and the check below sees
                // only the combined row count, so a positive result does not show which of the
                // three rows were written.
                int result = Operation.ExecuteNonQuery(_Index, command.ToArray());

                if (result <= 0)//新增写入失败
                {
                    FailValue(progress);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged but not counted in Progress.Tag, so a throw here appears
                // in the log and not in the failure count.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(29888), ex);
            }
        }

        /// <summary>
        /// 批量写入更新数据
        /// </summary>
        /// <param name="progress">进度</param>
        /// <param name="_Index">数据库链接</param>
        /// <param name="model">组数据</param>
        /// <param name="condition">条件数据</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void BatchWork_Update(Progress progress, DBIndex _Index, GroupBatchAddModel model, UpdateCondition condition)
        {
            // Rewrites an existing group row found by its repeat key. LocalStatus is rebuilt
            // first, the editor row is updated by GroupId, and only after a successful update is
            // an Update tag row added, and then only for rows whose stored tag is None.
            try
            {
                ValidResult validResult = GroupValid.ValidModel(model);
                if (validResult != null)
                {
                    // On failed validation the stored LocalStatus JSON is deserialized into a
                    // status list and passed to ValidCommon.GetLocalStatus as the base for the new
                    // status.
                    List<LocalStatusModel> localStatusList = MyJson.Deserialize<List<LocalStatusModel>>(condition.LocalStatus);
                    condition.LocalStatus = ValidCommon.GetLocalStatus(validResult, localStatusList, validResult.ColumnName);
                }
                else
                {
                    // A passing model clears LocalStatus to the empty string, dropping whatever
                    // status was stored for the row.
                    condition.LocalStatus = string.Empty;
                }

                Command command = GroupEditor.Table.Update(GetUpdateParameter(model, condition));
                command.WhereBuilder = GroupEditor.GroupId == condition.ID;
                // Zero rows updated, for example when the row is gone by the time of the update,
                // counts as one failure and no tag is written.
                if (command.ExecuteNonQuery(_Index) <= 0)
                {
                    FailValue(progress);
                    //更新失败
                }
                else
                {
                    // A cancel at this point leaves the editor row updated but without the Update
                    // tag row below.
                    if (progress != null)
                    {
                        if (progress.IsCancel)
                        {//中断任务
                            return;
                        }
                    }

                    // Rows already tagged keep their tag; only a row tagged None is marked as
                    // Update, matching the EditorTag column that GetUpdateParameter sets in the
                    // same case.
                    if (condition.EditorTag == ETagType.None)
                    {//修改时，数据标识变更
                        BTag.InsertTag(_Index, BGroupEditor.GetEditorTagParameter(condition.ID, ETagType.Update, condition.LocalStatus, condition.Repeat));
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(183486), ex);
            }
        }

        /// <summary>
        /// 新建项目参数
        /// </summary>
        /// <param name="model"></param>
        /// <param name="newIndex"></param>
        /// <param name="localStatus"></param>
        /// <param name="Repeat"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Parameter[] GetDataParameter(GroupBatchAddModel model, long newIndex, string localStatus, long Repeat)
        {
            // Builds the insert parameters for a new group. ID, name, delivery mode, repeat key,
            // budget, objective type, pause, LocalStatus and an EditorTag of 1 are always written;
            // schedule, date range and region columns are added only for STANDARD delivery.
            string defaultSchedule = StringResources.StringLookup.GetMessage(30524);
            DateTime date = DateTime.Now.Date;
            // Start is today's date with no time part and the end is a fixed far-future date, so a
            // new STANDARD group runs open-ended from the day of import.
            DateTime endDate = new DateTime(2099, 1, 1);
            ParameterArray pars = new ParameterArray();
            pars.Add(GroupEditor.GroupId, newIndex);
            pars.Add(GroupEditor.GroupName, model.GroupName);
            // A null DeliveryMode is stored as a null int?, otherwise the enum is cast to short.
            pars.Add(GroupEditor.DeliveryMode, model.DeliveryMode == null ? (int?)null : (short)model.DeliveryMode);
            pars.Add(GroupEditor.Repeat, Repeat);
            pars.Add(GroupEditor.Budget, model.Budget);
            pars.Add(GroupEditor.ObjectiveType, (short)model.ObjType);
            pars.Add(GroupEditor.Pause, (short)model.Pause);
            pars.Add(GroupEditor.LocalStatus, localStatus);
            pars.Add(GroupEditor.EditorTag, 1);
            // STANDARD groups get the default schedule text, AllRegion set to 1 and an empty
            // region array; any other or null delivery mode leaves those five columns out of the
            // insert.
            if (model.DeliveryMode == EDeliveryMode.STANDARD)
            {//标准投放
                pars.Add(GroupEditor.Schedule, defaultSchedule);
                pars.Add(GroupEditor.StartDate, date);
                pars.Add(GroupEditor.EndDate, endDate);
                pars.Add(GroupEditor.AllRegion, 1);
                pars.Add(GroupEditor.Regions, new int[0]);
            }
            return pars.ToArray();
        }

        /// <summary>
        /// 编辑项目参数
        /// </summary>
        /// <param name="model"></param>
        /// <param name="condition"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Parameter[] GetUpdateParameter(GroupBatchAddModel model, UpdateCondition condition)
        {
            // Builds update parameters from the model and the stored state in the condition.
            // Pause, name, budget and LocalStatus are always written; other columns depend on the
            // stored tag and on the delivery mode change. Example: a stored OCPA group tagged None
            // updated to STANDARD yields ten parameters: the four fixed ones, EditorTag as Update
            // and the five schedule and region columns.
            string defaultSchedule = StringResources.StringLookup.GetMessage(30524);
            DateTime date = DateTime.Now.Date;
            DateTime endDate = new DateTime(2099, 1, 1);
            ParameterArray pars = new ParameterArray();
            pars.Add(GroupEditor.Pause, (short)model.Pause);
            pars.Add(GroupEditor.GroupName, model.GroupName);
            pars.Add(GroupEditor.Budget, model.Budget);
            pars.Add(GroupEditor.LocalStatus, condition.LocalStatus);
            // EditorTag moves to Update only from None; a row tagged otherwise keeps its stored
            // tag because the column is left out of the update.
            if (condition.EditorTag == ETagType.None)
            {
                pars.Add(GroupEditor.EditorTag, (int)ETagType.Update);
            }

            // Objective type and delivery mode are rewritten only while the stored row is still
            // tagged Add; for other tags these two columns keep their stored values even if the
            // model differs.
            if (ETagType.Add == condition.EditorTag)
            {
                pars.Add(GroupEditor.ObjectiveType, model.ObjType);
                pars.Add(GroupEditor.DeliveryMode, model.DeliveryMode);
            }

            // OCPA to STANDARD fills the same defaults as a new STANDARD group, and STANDARD to
            // OCPA writes nulls into those five columns. Any other pair, including an unchanged
            // mode, leaves them as stored.
            if (condition.OldDeliveryMode == EDeliveryMode.OCPA && model.DeliveryMode == EDeliveryMode.STANDARD)
            {
                pars.Add(GroupEditor.Schedule, defaultSchedule);
                pars.Add(GroupEditor.StartDate, date);
                pars.Add(GroupEditor.EndDate, endDate);
                pars.Add(GroupEditor.AllRegion, 1);
                pars.Add(GroupEditor.Regions, new int[0]);
            }
            else if (condition.OldDeliveryMode == EDeliveryMode.STANDARD && model.DeliveryMode == EDeliveryMode.OCPA)
            {
                // A null of type string is used so all five columns receive a null value through
                // the same Add call.
                string defaultvalue = null;
                pars.Add(GroupEditor.Schedule, defaultvalue);
                pars.Add(GroupEditor.StartDate, defaultvalue);
                pars.Add(GroupEditor.EndDate, defaultvalue);
                pars.Add(GroupEditor.AllRegion, defaultvalue);
                pars.Add(GroupEditor.Regions, defaultvalue);
            }
            return pars.ToArray();
        }

        /// <summary>
        /// 批量添加计划
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PlanBatchAdd(Progress progress, long acc, long gid, IEnumerable<PlanBatchAddModel> models, AddType typeOfAdd)
        {
            // Adds plans under one group. FullCover deletes the group's plans and then inserts
            // every model with no duplicate check. Otherwise typeOfAdd is not consulted: a name
            // whose key already exists under the group is reported through FailValue with a
            // message and skipped, and each other model is inserted. Both paths end with
            // BPlanEditor.SetRepeat for the group.
            try
            {
                // Cancellation is checked before the index is resolved, so an already cancelled
                // progress makes the call do nothing.
                if (progress != null && progress.IsCancel) return;
                //获取数据库索引
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                if (typeOfAdd == AddType.FullCover)
                {
                    // The delete helper rethrows, so a failing delete reaches the catch below and
                    // no plan is inserted in that run.
                    BatchWork_DeletePlanByGID(progress, _Index, gid);
                    // This loop has no cancel check of its own; each insert checks cancellation
                    // just before writing, so after a cancel the remaining models each return
                    // early from the helper.
                    foreach (var model in models)
                    {
                        BatchWork_PlanInsertAndUpdate(progress, _Index, gid, model);
                    }
                    BPlanEditor.SetRepeat(_Index, gid);
                    return;
                }
                foreach (PlanBatchAddModel model in models)
                {
                    if (progress != null)
                    {
                        if (progress.IsCancel)
                        {//中断任务
                            return;
                        }
                        else
                        {
                            IncrementValue(progress);
                        }
                    }
                    long Repeat = BTag.ComputeRepeatTag(model.PlanName);
                    // Duplicates are searched within the given group only, by the name key.
                    DataReaderItem? reader = BPlan.FindRepeatPlanRow(_Index, gid, Repeat, null);
                    if (reader != null)
                    {
                        if (progress != null)
                        {
                            // The three-argument FailValue also raises Value, writes the message
                            // to the progress log and raises the failure count in Tag.
                            FailValue(progress, new string[] { }, StringResources.StringLookup.GetMessage(183512));
                        }
                        continue;
                    }
                    // The key already computed for the lookup is passed in so the helper does not
                    // derive it again.
                    BatchWork_PlanInsertAndUpdate(progress, _Index, gid, model, Repeat);
                }
                BPlanEditor.SetRepeat(_Index, gid);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(183542), ex);
            }
        }

        /// <summary>
        /// 批量删除计划数据，只删计划
        /// </summary>
        /// <param name="progress">进度</param>
        /// <param name="_Index">数据库链接</param>
        /// <param name="gid">组ID</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void BatchWork_DeletePlanByGID(Progress progress, DBIndex _Index, long gid)
        {
            // Collects the IDs of all plans listed under the group and hands them to
            // BPlan.DeletePlan together with the progress. A cancel while reading returns without
            // deleting anything, and the whole delete adds only one to Value.
            try
            {
                List<long> idList = new List<long>();
                Command command = PlanList.Table.Select(PlanList.PlanId);
                command.WhereBuilder = PlanList.GroupId == gid;
                var reader = command.ExecuteDataReader(_Index);
                foreach (DataReaderItem model in reader.Read())
                {
                    if (progress != null && progress.IsCancel) return;
                    idList.Add((long)model[PlanList.PlanId]);
                }
                // A group with no plans returns before DeletePlan and before the increment,
                // leaving Value unchanged; idList is never null here, only its count matters.
                if (idList == null || idList.Count == 0) return;
                if (progress != null && progress.IsCancel) return;
                BPlan.DeletePlan(_Index.ID, idList, progress);
                IncrementValue(progress);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125478), ex);
                // Unlike the write helpers, this rethrows after logging, so the FullCover caller's
                // catch ends the run before any insert.
                throw;
            }
        }

        /// <summary>
        /// 批量写入计划的基础数据
        /// </summary>
        /// <param name="progress">进度</param>
        /// <param name="_Index">数据库链接</param>
        /// <param name="gid">组ID</param>
        /// <param name="model">写入的数据</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void BatchWork_PlanInsertAndUpdate(Progress progress, DBIndex _Index, long gid, PlanBatchAddModel model, long? Repeat = null)
        {
            // Inserts one plan. The first objective is filled from the local app tables for
            // Android or iOS targets, the model is validated in several stages into one list, and
            // five commands (editor, bid type, objective, plan list and Add tag) run in a single
            // ExecuteNonQuery. An empty Objectives or Bids list throws on index 0, and the catch
            // logs it with nothing written.
            try
            {
                // FullCover callers pass no key, so it is derived from PlanName exactly as
                // PlanBatchAdd does for its duplicate lookup.
                if (Repeat == null)
                {
                    Repeat = BTag.ComputeRepeatTag(model.PlanName);
                }
                long newIndex = AddMaterialID.GetAddIDBatch(_Index.ID, ELocalMateriayType.Plan);
                List<ValidResult> validResult;

                DataReaderItem? itemData_IOS;

                DataReaderItem? itemData_Android;
                DataReaderItem? itemData_AndroidPackage;
                // Only Objectives[0] is filled, and the filling mutates the caller's model object;
                // Goods, LandingPage and any other type are left as given.
                switch (model.Type)
                {
                    case EObjType.Goods:
                        //不处理
                        break;
                    case EObjType.AndroidApp:
                        // Looks up the Android app by the objective's AppName; on a hit the app
                        // row supplies key, logo, permission, version, package name, privacy and
                        // developer, and the channel package row supplies PackageKey. GetAppKey
                        // throws if the app has no channel package row, which ends this insert in
                        // the catch.
                        itemData_Android = GetAppKey(_Index, model.Objectives[0].AppName, out itemData_AndroidPackage);
                        if (itemData_Android != null)
                        {
                            model.Objectives[0].AppKey = (long?)itemData_Android.Value[MaterialAndroidApp.AppId];
                            model.Objectives[0].PackageKey = (long?)itemData_AndroidPackage.Value[MaterialAndroidAppChannelPackage.PackageKey];

                            model.Objectives[0].AppLogo = (string)itemData_Android.Value[MaterialAndroidApp.AppIcon];
                            model.Objectives[0].Permission = (string)itemData_Android.Value[MaterialAndroidApp.PermissionDetailUrl];
                            model.Objectives[0].VersionName = (string)itemData_Android.Value[MaterialAndroidApp.PackageVersion];
                            model.Objectives[0].PackageName = (string)itemData_Android.Value[MaterialAndroidApp.PackageName];
                            model.Objectives[0].Privacy = (string)itemData_Android.Value[MaterialAndroidApp.PrivacyPolicyUrl];
                            model.Objectives[0].Developer = (string)itemData_Android.Value[MaterialAndroidApp.Developers];
                        }
                        break;
                    case EObjType.LandingPage:
                        //不处理
                        break;
                    case EObjType.IOSApp:
                        //自动填充
                        //目标设置，使用iOS应用下载：iOS应用编辑中.AppKey、.AppLogo、.DownloadUrl、.TargetUrl
                        itemData_IOS = GetIOSApp(_Index, model.Objectives[0]);
                        // The iOS row is found by name or by key, and its name, ID, icon, target
                        // URL and download URL overwrite the objective's values; no match leaves
                        // the objective as given for validation to judge.
                        if (itemData_IOS != null)
                        {

                            model.Objectives[0].AppName = (string)itemData_IOS.Value[MaterialIosApp.AppName];
                            model.Objectives[0].AppKey = (long?)itemData_IOS.Value[MaterialIosApp.AppId];
                            model.Objectives[0].AppLogo = (string)itemData_IOS.Value[MaterialIosApp.AppIcon];
                            model.Objectives[0].TargetUrl = (string)itemData_IOS.Value[MaterialIosApp.TargetUrl];
                            model.Objectives[0].DownloadUrl = (string)itemData_IOS.Value[MaterialIosApp.IosDownloadUrl];
                        }
                        break;
                    default:
                        break;
                }

                #region 校验
                // Results accumulate across stages: while the list is null or empty the next
                // stage's list replaces it, otherwise the next results are appended. Example: one
                // objective error and no bid errors gives a list of one, and the model stage
                // appends its own entries after that.
                validResult = PlanValid.ValidObjective(_Index.ID, model.Objectives[0], (EObjectiveType)model.Type, model.OptTarget);
                if (validResult == null || validResult.Count == 0)
                {
                    validResult = PlanValid.ValidBid(model.Bids[0], _Index.ID, model.Budget?.ToString(), model.DeliveryMode, model.OptTarget);
                }
                else
                {
                    validResult.AddRange(PlanValid.ValidBid(model.Bids[0], _Index.ID, model.Budget?.ToString(), model.DeliveryMode, model.OptTarget));
                }
                if (validResult == null || validResult.Count == 0)
                {
                    validResult = PlanValid.ValidModel(model);
                }
                else
                {
                    validResult.AddRange(PlanValid.ValidModel(model));
                }
                // The conversion-info check runs only for accounts on the whitelist with OptTarget
                // POST_CLICK_CONVERT, and it is given null rather than any value from the model.
                if (AppConfig.GetAccountWhiteList(_Index.ID))
                {
                    if (model.OptTarget == EOptTarget.POST_CLICK_CONVERT)
                    {
                        if (validResult == null || validResult.Count == 0)
                        {
                            validResult = PlanValid.ValidConvertInfo(null);
                        }
                        else
                        {
                            validResult.AddRange(PlanValid.ValidConvertInfo(null));
                        }
                    }
                }
                // The whole accumulated list is serialized as LocalStatus, whereas groups,
                // keywords and standard ideas go through ValidCommon.GetLocalStatus.
                string localStatus = MyJson.SerializeObject(validResult);
                #endregion
                // A cancel here returns after the ID was allocated and validation ran, but before
                // any row is written.
                if (progress != null && progress.IsCancel) return;

                //计划编辑器数据
                List<Command> command = new List<Command>();
                // Repeat is non-null at this point because it is filled above when missing.
                command.Add(PlanEditor.Table.Insert(PlanEditor_InsertParam(model, newIndex, localStatus, Repeat.Value)));
                command.Add(PlanEditorBidType.Table.Insert(PlanEditorBidType_InsertParam(model, newIndex)));
                command.Add(PlanEditorObjective.Table.Insert(PlanEditorObjective_InsertParam(model, newIndex)));

                command.Add(BPlanList.InsertCommand(newIndex, gid, model.PlanName));//批量任务专用
                command.Add(BTag.InsertTagCommand(BPlanEditor.GetEditorTagParameter(newIndex, gid, ETagType.Add, localStatus)));

                // The five commands share one call, and only a combined result of zero or fewer
                // rows is treated as a failure.
                int result = Operation.ExecuteNonQuery(_Index, command.ToArray());

                if (result <= 0)//新增写入失败
                {
                    FailValue(progress);
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(29888), ex);
            }
        }

        /// <summary>
        /// 计划编辑器插入参数
        /// </summary>
        /// <param name="model"></param>
        /// <param name="newIndex"></param>
        /// <param name="localStatus"></param>
        /// <param name="Repeat"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Parameter[] PlanEditor_InsertParam(PlanBatchAddModel model, long newIndex, string localStatus, long Repeat)
        {
            // Maps a plan model to editor columns. Bids, targetings, objectives and the schedule
            // are stored as JSON text, start and end dates are converted with
            // MyConvert.ToDateTime, and EditorTag starts at 1. model.Schedule must not be null,
            // since its members are read directly.
            ParameterArray pars = new ParameterArray();

            pars.Add(PlanEditor.PlanId, newIndex);
            pars.Add(PlanEditor.PlanName, model.PlanName);
            pars.Add(PlanEditor.Bids, MyJson.SerializeObject(model.Bids));
            pars.Add(PlanEditor.Targetings, MyJson.SerializeObject(model.Targetings));
            pars.Add(PlanEditor.Type, model.Type);
            pars.Add(PlanEditor.OptTarget, model.OptTarget);
            pars.Add(PlanEditor.Delivery, model.Delivery);
            pars.Add(PlanEditor.Objectives, MyJson.SerializeObject(model.Objectives));
            pars.Add(PlanEditor.TrackArgs, model.TrackArgs);
            pars.Add(PlanEditor.Budget, model.Budget);
            pars.Add(PlanEditor.Schedule, MyJson.SerializeObject(model.Schedule.Schedule));
            pars.Add(PlanEditor.StartDate, MyConvert.ToDateTime(model.Schedule.StartDate));
            pars.Add(PlanEditor.EndDate, MyConvert.ToDateTime(model.Schedule.EndDate));
            pars.Add(PlanEditor.ChargeType, model.ChargeType);
            pars.Add(PlanEditor.Pause, model.Pause);
            pars.Add(PlanEditor.EnableAnxt, model.EnableAnxt);
            pars.Add(PlanEditor.ComponentFlag, model.ComponentFlag);

            pars.Add(PlanEditor.LocalStatus, localStatus);

            pars.Add(PlanEditor.Repeat, Repeat);
            pars.Add(PlanEditor.EditorTag, 1);

            return pars.ToArray();
        }

        /// <summary>
        /// 计划编辑-目标设置
        /// </summary>
        /// <param name="model"></param>
        /// <param name="newIndex"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Parameter[] PlanEditorBidType_InsertParam(PlanBatchAddModel model, long newIndex)
        {
            // Only the first bid's settings go into the bid type table; further entries in Bids
            // are kept only inside the JSON Bids column of the editor row.
            ParameterArray pars = new ParameterArray();

            pars.Add(PlanEditorBidType.PlanId, newIndex);
            pars.Add(PlanEditorBidType.SkipFirstStage, model.Bids[0].SkipFirstStage);
            pars.Add(PlanEditorBidType.BidStage, model.Bids[0].BidStage);
            pars.Add(PlanEditorBidType.Bid, model.Bids[0].Bid);

            // BidStagePrice takes the same Bid value as the Bid column.
            pars.Add(PlanEditorBidType.BidStagePrice, model.Bids[0].Bid);

            return pars.ToArray();
        }

        /// <summary>
        /// 计划编辑-目标指向
        /// </summary>
        /// <param name="model"></param>
        /// <param name="newIndex"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Parameter[] PlanEditorObjective_InsertParam(PlanBatchAddModel model, long newIndex)
        {
            // Copies the first objective, including any fields filled from the app tables during
            // insert, into the objective table keyed by the new plan ID; the objective's
            // UpdateTime is stored as AppUpdateTime.
            ParameterArray pars = new ParameterArray();
            pars.Add(PlanEditorObjective.PlanId, newIndex);
            pars.Add(PlanEditorObjective.TargetUrl, model.Objectives[0].TargetUrl);
            pars.Add(PlanEditorObjective.AppKey, model.Objectives[0].AppKey);
            pars.Add(PlanEditorObjective.PackageKey, model.Objectives[0].PackageKey);
            pars.Add(PlanEditorObjective.AppName, model.Objectives[0].AppName);
            pars.Add(PlanEditorObjective.ConvertType, model.Objectives[0].ConvertType);
            pars.Add(PlanEditorObjective.AdConvertId, model.Objectives[0].AdConvertId);
            pars.Add(PlanEditorObjective.DownloadUrl, model.Objectives[0].DownloadUrl);
            pars.Add(PlanEditorObjective.PackageName, model.Objectives[0].PackageName);
            pars.Add(PlanEditorObjective.VersionName, model.Objectives[0].VersionName);
            pars.Add(PlanEditorObjective.Developer, model.Objectives[0].Developer);
            pars.Add(PlanEditorObjective.Permission, model.Objectives[0].Permission);
            pars.Add(PlanEditorObjective.Privacy, model.Objectives[0].Privacy);
            pars.Add(PlanEditorObjective.AppUpdateTime, model.Objectives[0].UpdateTime);
            pars.Add(PlanEditorObjective.AppLogo, model.Objectives[0].AppLogo);

            return pars.ToArray();
        }

        /// <summary>
        /// 关键词批量写入
        /// </summary>
        /// <param name="progress"></param>
        /// <param name="acc"></param>
        /// <param name="pid"></param>
        /// <param name="gid"></param>
        /// <param name="models"></param>
        /// <param name="typeOfAdd"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void KeywordBatchAdd(Progress progress, long acc, long pid, long gid, IEnumerable<KeywordBatchAddModel> models, AddType typeOfAdd)
        {
            // Adds keywords to one plan. Commands are not run per keyword but queued in one list,
            // flushed once it holds more than BatchCount commands, with a final flush at the end.
            // FullCover first deletes the plan's keywords and inserts only keys not found; other
            // modes update or insert by AddType. Each path ends with BKeywordEditor.SetRepeat for
            // the group.
            try
            {

                if (progress != null && progress.IsCancel) return;
                //获取数据库索引
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                // The queue is shared with the helpers through ref; anything still queued when an
                // exception escapes is discarded without being run.
                List<Command> commands = new List<Command>();
                if (typeOfAdd == AddType.FullCover)
                {
                    BatchWork_DeleteKeywordByPid(progress, _Index, pid);
                    foreach (KeywordBatchAddModel model in models)
                    {
                        // A keyword is inserted only when FindKeywordItem returns nothing for its
                        // key in the plan, so any keyword the delete step left findable is skipped
                        // rather than added again.
                        long KeywordRepeat = BTag.ComputeRepeatTag(model.Keyword);
                        DataReaderItem? ExistKeywordReader_Diff = BKeyword.FindKeywordItem(_Index, pid, KeywordRepeat, null);
                        if (ExistKeywordReader_Diff == null)
                        {
                            BatchWork_KeywordInsert(progress, _Index, pid, gid, model, ref commands);
                        }
                        // Flush rule with BatchCount 10000: each insert queues three commands, so
                        // 3,333 inserts hold 9,999 commands and are kept, while the 3,334th makes
                        // 10,002 and triggers the flush.
                        if (commands.Count > BatchCount)
                        {
                            // The affected-row total is compared with the number of queued
                            // commands; a smaller total is only logged, the list is cleared either
                            // way and nothing is retried.
                            if (Operation.ExecuteNonQuery(_Index, commands.ToArray()) < commands.Count)
                            {
                                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(183572));
                            }
                            commands.Clear();
                        }
                    }
                    // Flushes the tail that never crossed the threshold, for example 2,000 inserts
                    // leaving 6,000 commands.
                    if (commands.Count > 0)
                    {
                        if (Operation.ExecuteNonQuery(_Index, commands.ToArray()) < commands.Count)
                        {
                            AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(183572));
                        }
                        commands.Clear();
                    }
                    // This path returns before the count increment below, so Value only reflects
                    // the delete helper's single increment.
                    BKeywordEditor.SetRepeat(_Index, gid);
                    return;
                }

                // Outside FullCover, an existing key is updated under CopyAdd or Replace, a new
                // key is inserted under Append or CopyAdd, and the remaining combinations queue
                // nothing.
                foreach (KeywordBatchAddModel model in models)
                {
                    if (progress != null && progress.IsCancel)
                    {//中断任务
                        return;
                    }

                    // Null entries are skipped here but still counted by the models.Count()
                    // increment at the end.
                    if (model == null)
                    {
                        continue;
                    }
                    long KeywordRepeat = BTag.ComputeRepeatTag(model.Keyword);
                    // The existing-key lookup runs once per model, before any insert queued
                    // earlier in this run has been flushed.
                    DataReaderItem? ExistKeywordReader_Diff = BKeyword.FindKeywordItem(_Index, pid, KeywordRepeat, null);
                    if (ExistKeywordReader_Diff != null)//数据库存在重复关键词
                    {
                        UpdateCondition condition = new UpdateCondition();
                        condition.ID = (long)ExistKeywordReader_Diff.Value[KeywordEditor.KeywordId];
                        condition.Repeat = KeywordRepeat;
                        condition.LocalStatus = (string)ExistKeywordReader_Diff.Value[KeywordEditor.LocalStatus];
                        condition.EditorTag = (ETagType)MyConvert.ToShort((string)ExistKeywordReader_Diff.Value[KeywordEditor.EditorTag], 0);
                        // The condition is built for every duplicate but used only under CopyAdd
                        // or Replace.
                        if (typeOfAdd == AddType.CopyAdd || typeOfAdd == AddType.Replace)
                        {//更新已有关键词
                            BatchWork_KeywordUpdate(progress, _Index, pid, gid, model, condition, ref commands);
                        }
                        // The threshold is checked after every model, so a flush can also follow
                        // an Append duplicate that queued nothing.
                        if (commands.Count > BatchCount)
                        {
                            if (Operation.ExecuteNonQuery(_Index, commands.ToArray()) < commands.Count)
                            {
                                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(183572));
                            }
                            commands.Clear();
                        }
                    }
                    else//数据库不存在重复关键词
                    {
                        if (typeOfAdd == AddType.Append || typeOfAdd == AddType.CopyAdd)
                        {//新增
                            BatchWork_KeywordInsert(progress, _Index, pid, gid, model, ref commands);
                        }
                        if (commands.Count > BatchCount)
                        {
                            if (Operation.ExecuteNonQuery(_Index, commands.ToArray()) < commands.Count)
                            {
                                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(183572));
                            }
                            commands.Clear();
                        }
                    }
                }
                if (commands.Count > 0)
                {
                    if (Operation.ExecuteNonQuery(_Index, commands.ToArray()) < commands.Count)
                    {
                        AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(183572));
                    }
                    commands.Clear();
                }
                if (progress != null)
                {
                    if (progress.IsCancel)
                    {//中断任务
                        return;
                    }
                    else
                    {
                        // Value is raised once by the total input count rather than per keyword.
                        // Example: Value 100 and 500 models give 600 after the run, whether or not
                        // each model was written.
                        IncrementValue(models.Count(), progress);
                    }
                }
                //设置重复状态
                BKeywordEditor.SetRepeat(_Index, gid);
            }
            catch (Exception ex)
            {
                // Exceptions from lookups or flushes end the run here, so the count increment and
                // SetRepeat are skipped.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(183614), ex);
            }
        }

        /// <summary>
        /// Account-wide keyword import without progress: each model carries its own PlanId and
        /// GroupId, so keys are looked up per plan. Duplicates are updated under CopyAdd or Replace
        /// and new keys inserted under Append or CopyAdd; FullCover matches neither branch and
        /// queues nothing. No SetRepeat runs afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void KeywordBatchAddNew(long aAcc, List<KeywordBatchAddModel> aList, AddType typeOfAdd)
        {
            try
            {
                // This local threshold replaces BatchCount here: the flush comes after 6,667
                // inserts (20,001 commands), since 6,666 inserts make only 19,998.
                int BatchDataCount = 20000;
                DBIndex _Index = DBKeyHelper.GetDBIndex(aAcc);
                List<Command> commands = new List<Command>();
                foreach (KeywordBatchAddModel model in aList)
                {
                    long KeywordRepeat = BTag.ComputeRepeatTag(model.Keyword);
                    DataReaderItem? ExistKeywordReader_Diff = BKeyword.FindKeywordItem(_Index, model.PlanId, KeywordRepeat, null);
                    if (ExistKeywordReader_Diff != null)//数据库存在重复关键词
                    {
                        if (typeOfAdd == AddType.CopyAdd || typeOfAdd == AddType.Replace)//更新已有关键词
                        {
                            UpdateCondition condition = new UpdateCondition();
                            condition.ID = (long)ExistKeywordReader_Diff.Value[KeywordEditor.KeywordId];
                            condition.Repeat = KeywordRepeat;
                            condition.LocalStatus = (string)ExistKeywordReader_Diff.Value[KeywordEditor.LocalStatus];
                            condition.EditorTag = (ETagType)MyConvert.ToShort((string)ExistKeywordReader_Diff.Value[KeywordEditor.EditorTag], 0);
                            BatchWork_KeywordUpdate(null, _Index, model.PlanId, model.GroupId, model, condition, ref commands);
                        }
                    }
                    else//数据库不存在重复关键词
                    {
                        if (typeOfAdd == AddType.Append || typeOfAdd == AddType.CopyAdd)
                        {//新增
                            BatchWork_KeywordInsert(null, _Index, model.PlanId, model.GroupId, model, ref commands);
                        }
                    }
                    // Checked after every model, so before a flush the list holds at most the
                    // threshold plus the commands of one model.
                    if (commands.Count > BatchDataCount)
                    {
                        if (Operation.ExecuteNonQuery(_Index, commands.ToArray()) < commands.Count)
                        {
                            AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(183572));
                        }
                        commands.Clear();
                    }
                }
                if (commands.Count > 0)
                {
                    if (Operation.ExecuteNonQuery(_Index, commands.ToArray()) < commands.Count)
                    {
                        AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(183572));
                    }
                    commands.Clear();
                }
            }
            catch (Exception ex)
            {
                // An exception here drops the unflushed queue, which can hold up to about twenty
                // thousand commands.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(183648), ex);
            }
        }

        /// <summary>
        /// 批量删除关键词数据
        /// </summary>
        /// <param name="progress">进度</param>
        /// <param name="_Index">数据库链接</param>
        /// <param name="pid">计划ID</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void BatchWork_DeleteKeywordByPid(Progress progress, DBIndex _Index, long pid)
        {
            // Reads the keyword IDs listed under the plan and deletes them through
            // BKeyword.DeleteKeyword with no progress object, then raises Value by one for the
            // whole delete. A cancel while reading returns before deleting.
            try
            {
                List<long> idList = new List<long>();
                Command command = KeywordList.Table.Select(KeywordEditor.KeywordId);
                command.WhereBuilder = KeywordList.PlanId == pid;
                var reader = command.ExecuteDataReader(_Index);
                foreach (DataReaderItem model in reader.Read())
                {
                    if (progress != null && progress.IsCancel) return;
                    idList.Add((long)model[KeywordEditor.KeywordId]);
                }
                if (idList == null || idList.Count == 0) return;
                BKeyword.DeleteKeyword(_Index.ID, idList, null);
                IncrementValue(progress);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125478), ex);
                // Rethrows so the FullCover caller's catch ends the run before any keyword is
                // inserted.
                throw;
            }
        }

        /// <summary>
        /// 批量写入关键词数据
        /// </summary>
        /// <param name="progress">进度</param>
        /// <param name="_Index">数据库链接</param>
        /// <param name="pid">计划ID</param>
        /// <param name="gid">组ID</param>
        /// <param name="model">关键词数据</param>
        /// <param name="commands">数据库操作语句集</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void BatchWork_KeywordInsert(Progress progress, DBIndex _Index, long pid, long gid, KeywordBatchAddModel model, ref List<Command> commands)
        {
            // Queues the three insert commands for one keyword (editor row, keyword list row, Add
            // tag row) into the caller's list. Nothing is executed here, so write failures show up
            // only in the batch flush log, not in Progress.Tag.
            try
            {
                long KeywordRepeat = BTag.ComputeRepeatTag(model.Keyword);
                // The new ID is allocated whether or not validation passes; invalid keywords are
                // still queued, with the failure recorded in LocalStatus.
                long newId = AddMaterialID.GetAddIDBatch(_Index.ID, ELocalMateriayType.Keyword);
                #region 校验
                ValidResult validResult = KeywordValid.ValidModel(model, _Index.ID);
                string localStatus = "";
                if (validResult != null)
                {
                    localStatus = ValidCommon.GetLocalStatus(validResult, null, validResult.ColumnName);
                }
                #endregion
                commands.Add(KeywordEditor.Table.Insert(KeywordEditor_InsertParam(model, newId, localStatus, KeywordRepeat)));
                commands.Add(KeywordList.Table.Insert(BKeywordList.GetInsertPara(newId, gid, pid, model.Keyword)));//批量任务专用
                commands.Add(BTag.InsertTagCommand(BKeywordEditor.GetEditorTagParameter(newId, gid, pid, ETagType.Add, localStatus)));
            }
            catch (Exception ex)
            {
                // An exception before the first Add leaves nothing queued; one between the Adds
                // leaves a partial set of commands in the list, which the next flush runs.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(30060), ex);
            }
        }

        /// <summary>
        /// 批量更新关键词数据
        /// </summary>
        /// <param name="progress">进度</param>
        /// <param name="_Index">数据库链接</param>
        /// <param name="pid">计划ID</param>
        /// <param name="gid">组ID</param>
        /// <param name="model">关键词数据</param>
        /// <param name="condition">更新条件</param>
        /// <param name="commands">数据库操作语句集</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void BatchWork_KeywordUpdate(Progress progress, DBIndex _Index, long pid, long gid, KeywordBatchAddModel model, UpdateCondition condition, ref List<Command> commands)
        {
            // Queues an update of the existing keyword row found by key, plus an Update tag row
            // when the stored tag is None. Unlike the group and idea updates, nothing is executed
            // or counted here; the update runs at the next flush.
            try
            {
                ValidResult validResult = KeywordValid.ValidModel(model, _Index.ID);
                Command command;
                if (validResult != null)
                {
                    // The merge base is the stored condition.LocalStatus, as in the group and idea
                    // updates.
                    List<LocalStatusModel> localStatusList = MyJson.Deserialize<List<LocalStatusModel>>(condition.LocalStatus);
                    condition.LocalStatus = ValidCommon.GetLocalStatus(validResult, localStatusList, validResult.ColumnName);
                }
                else
                {
                    // A passing model clears the stored status to the empty string.
                    condition.LocalStatus = string.Empty;
                }
                command = KeywordEditor.Table.Update(KeywordEditor_UpdateParam(model, condition));
                command.WhereBuilder = KeywordEditor.KeywordId == condition.ID;

                commands.Add(command);
                // The condition's LocalStatus was already replaced above, so the tag row carries
                // the new status.
                if (condition.EditorTag == ETagType.None)
                {//修改时，数据标识变更
                    command = BTag.InsertTagCommand(BKeywordEditor.GetEditorTagParameter(condition.ID, gid, pid, ETagType.Update, condition.LocalStatus));
                    commands.Add(command);
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(30060), ex);
            }
        }

        /// <summary>
        /// 批量插入关键词参数
        /// </summary>
        /// <param name="model"></param>
        /// <param name="newId"></param>
        /// <param name="localStatus"></param>
        /// <param name="Repeat"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Parameter[] KeywordEditor_InsertParam(KeywordBatchAddModel model, long newId, string localStatus, long Repeat)
        {
            // Insert parameters for a new keyword: text, pause, match type, price and URL from the
            // model, the key computed by the caller, a state from BTag.GetEffectStatus, EditorTag
            // Add and a length from BTag.GetLength.
            ParameterArray pars = new ParameterArray();
            pars.Add(KeywordEditor.KeywordId, newId);
            pars.Add(KeywordEditor.Keyword, model.Keyword);
            pars.Add(KeywordEditor.Pause, (short)model.Pause);
            pars.Add(KeywordEditor.MatchType, model.MatchType);
            pars.Add(KeywordEditor.Price, model.Price);
            pars.Add(KeywordEditor.DestinationUrl, model.DestinationUrl);
            pars.Add(KeywordEditor.Repeat, Repeat);
            pars.Add(KeywordEditor.State, BTag.GetEffectStatus(ELocalMateriayType.Keyword));
            pars.Add(KeywordEditor.LocalStatus, localStatus);
            pars.Add(KeywordEditor.EditorTag, (int)ETagType.Add);

            pars.Add(KeywordEditor.KeywordLength, BTag.GetLength(model.Keyword));

            return pars.ToArray();
        }

        /// <summary>
        /// 批量更新关键词参数
        /// </summary>
        /// <param name="model"></param>
        /// <param name="condition"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Parameter[] KeywordEditor_UpdateParam(KeywordBatchAddModel model, UpdateCondition condition)
        {
            // Update parameters mirror the insert ones but leave out ID, Repeat, State and
            // KeywordLength, so those keep their stored values.
            ParameterArray pars = new ParameterArray();
            pars.Add(KeywordEditor.Keyword, model.Keyword);
            pars.Add(KeywordEditor.Pause, (short)model.Pause);
            pars.Add(KeywordEditor.MatchType, model.MatchType);
            pars.Add(KeywordEditor.Price, model.Price);
            pars.Add(KeywordEditor.DestinationUrl, model.DestinationUrl);
            pars.Add(KeywordEditor.LocalStatus, condition.LocalStatus);
            // The list already holds six entries at this point, so only the stored tag decides
            // whether EditorTag becomes Update.
            if (condition.EditorTag == ETagType.None && pars.Count > 0)
            {//修改时，数据标识变更
                pars.Add(KeywordEditor.EditorTag, (int)ETagType.Update);
            }
            return pars.ToArray();
        }

        /// <summary>
        /// 推广创意批量写入
        /// </summary>
        /// <param name="progress"></param>
        /// <param name="acc"></param>
        /// <param name="pid"></param>
        /// <param name="gid"></param>
        /// <param name="models"></param>
        /// <param name="typeOfAdd"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SEMIdeaBatchAdd(Progress progress, long acc, long pid, long gid, IEnumerable<SEMIdeaBatchAddModel> models, AddType typeOfAdd)
        {
            // Adds standard ideas to one plan, matched by a key computed from the title alone.
            // FullCover deletes the plan's ideas and inserts every model with no duplicate check;
            // otherwise a duplicate is updated under Replace or CopyAdd and a new title is
            // inserted unless the mode is Replace. No SetRepeat step follows in either path.
            try
            {
                if (progress != null && progress.IsCancel) return;

                //获取数据库索引
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                if (typeOfAdd == AddType.FullCover)
                {
                    BatchWork_DeleteSEMIdeaByPid(progress, _Index, pid);
                    foreach (SEMIdeaBatchAddModel model in models)
                    {
                        BatchWork_SEMIdeaInsertAndUpdate(progress, _Index, pid, gid, model);
                    }
                    return;
                }
                foreach (SEMIdeaBatchAddModel model in models)
                {
                    if (progress != null)
                    {
                        if (progress.IsCancel)
                        {//中断任务
                            return;
                        }
                        else
                        {
                            // Value rises before the lookup, so duplicates skipped under Append
                            // still count as processed.
                            IncrementValue(progress);
                        }
                    }

                    long Repeat = BTag.ComputeRepeatTag(model.Title);
                    // The lookup is scoped to the plan; the same title under another plan is not a
                    // duplicate.
                    DataReaderItem? reader = BSEMIdea.FindEditorItemByPlan(_Index, pid, Repeat, null);
                    // Under Append a duplicate falls through both branches and is skipped without
                    // a failure count.
                    if (reader != null && (typeOfAdd == AddType.Replace || typeOfAdd == AddType.CopyAdd))//存在重复名称
                    {
                        UpdateCondition condition = new UpdateCondition();
                        condition.ID = (long)reader.Value[SEMIdeaEditor.IdeaId];
                        condition.LocalStatus = (string)reader.Value[SEMIdeaEditor.LocalStatus];
                        condition.EditorTag = (ETagType)MyConvert.ToShort((string)reader.Value[SEMIdeaEditor.EditorTag], 0);
                        condition.Repeat = Repeat;

                        BatchWork_SEMIdeaUpdate(progress, _Index, pid, gid, model, condition);
                    }
                    else if (reader == null && typeOfAdd != AddType.Replace)
                    {//新增
                        BatchWork_SEMIdeaInsertAndUpdate(progress, _Index, pid, gid, model, Repeat);
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(183688), ex);
            }
        }

        /// <summary>
        /// 批量删除创意数据
        /// </summary>
        /// <param name="progress">进度</param>
        /// <param name="_Index">数据库链接</param>
        /// <param name="pid">计划ID</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void BatchWork_DeleteSEMIdeaByPid(Progress progress, DBIndex _Index, long pid)
        {
            // Collects IDs of ideas listed under the plan that also have a row in the standard
            // idea editor table, through the inner join, and deletes them with
            // BSEMIdea.DeleteIdea. Ideas of other editor tables under the same plan stay. Rethrows
            // so the FullCover caller inserts nothing after a failed delete.
            try
            {
                if (progress != null && progress.IsCancel) return;
                List<long> idList = new List<long>();
                Command command = IdeaList.Table.Select(SEMIdeaEditor.IdeaId);
                command.InnerJoin(SEMIdeaEditor.Table, new ColumnPair(IdeaList.IdeaId, SEMIdeaEditor.IdeaId));
                command.WhereBuilder = IdeaList.PlanId == pid;
                var reader = command.ExecuteDataReader(_Index);
                foreach (DataReaderItem model in reader.Read())
                {
                    if (progress != null && progress.IsCancel) return;
                    idList.Add((long)model[SEMIdeaEditor.IdeaId]);
                }
                if (idList == null || idList.Count == 0) return;

                if (progress != null && progress.IsCancel) return;
                BSEMIdea.DeleteIdea(_Index.ID, idList, progress);
                IncrementValue(progress);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125478), ex);
                throw;
            }
        }

        /// <summary>
        /// 批量写入创意的基础数据
        /// </summary>
        /// <param name="progress">进度</param>
        /// <param name="_Index">数据库链接</param>
        /// <param name="pid">计划ID</param>
        /// <param name="gid">组ID</param>
        /// <param name="model">写入的数据</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void BatchWork_SEMIdeaInsertAndUpdate(Progress progress, DBIndex _Index, long pid, long gid, SEMIdeaBatchAddModel model, long? Repeat = null)
        {
            // Inserts one standard idea in three separate calls: the editor row first, then, only
            // if it wrote at least one row, the idea list row and the Add tag row. A cancel
            // between them leaves an editor row with no list or tag rows.
            try
            {
                if (Repeat == null)
                {
                    // Without a passed-in Repeat, the key is the title alone, the same key that
                    // callers passing one use.
                    Repeat = BTag.ComputeRepeatTag(model.Title);
                }
                long newIndex = AddMaterialID.GetAddIDBatch(_Index.ID, ELocalMateriayType.Idea);
                #region 校验
                // Validation only shapes LocalStatus; the idea is written whether or not it
                // passes.
                ValidResult validResult = SEMIdeaValid.ValidModel(model, _Index.ID);
                string localStatus = "";
                if (validResult != null)
                {
                    localStatus = ValidCommon.GetLocalStatus(validResult, null, validResult.ColumnName);
                }
                #endregion

                if (progress != null && progress.IsCancel) return;

                //创意编辑器数据
                if (SEMIdeaEditor.Table.Insert(SEMIdeaEditor_InsertParam(model, newIndex, localStatus, Repeat.Value)).ExecuteNonQuery(_Index) <= 0)
                {
                    // A failed editor insert counts once in Progress.Tag and skips the list and
                    // tag rows.
                    FailValue(progress);
                }
                else
                {
                    if (progress != null && progress.IsCancel) return;

                    //创意列表
                    BSEMIdeaList.Insert(_Index, newIndex, gid, pid, model.Title, model.Desctext, 0);
                    BTag.InsertTag(_Index, BSEMIdeaEditor.GetEditorTagParameter(newIndex, pid, gid, ETagType.Add, localStatus));
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(183716), ex);
            }
        }

        /// <summary>
        /// 批量更新创意的基础数据
        /// </summary>
        /// <param name="progress">进度</param>
        /// <param name="_Index">数据库链接</param>
        /// <param name="pid">计划ID</param>
        /// <param name="gid">组ID</param>
        /// <param name="model">写入的数据</param>
        /// <param name="condition">更新条件</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void BatchWork_SEMIdeaUpdate(Progress progress, DBIndex _Index, long pid, long gid, SEMIdeaBatchAddModel model, UpdateCondition condition)
        {
            // Updates a standard idea by ID in the same order as the group update: rebuild
            // LocalStatus on the stored one or clear it, update the row, count a zero-row update
            // as a failure, and add an Update tag only for rows whose tag was None.
            try
            {
                #region 校验
                ValidResult validResult = SEMIdeaValid.ValidModel(model, _Index.ID);
                if (validResult != null)
                {
                    List<LocalStatusModel> localStatusList = MyJson.Deserialize<List<LocalStatusModel>>(condition.LocalStatus);
                    condition.LocalStatus = ValidCommon.GetLocalStatus(validResult, localStatusList, validResult.ColumnName);
                }
                else
                {
                    condition.LocalStatus = string.Empty;
                }
                #endregion

                Command command = SEMIdeaEditor.Table.Update(SEMIdeaEditor_UpdateParam(model, condition));
                command.WhereBuilder = SEMIdeaEditor.IdeaId == condition.ID;
                if (command.ExecuteNonQuery(_Index) <= 0)
                {
                    FailValue(progress);
                }
                else
                {
                    if (progress != null && progress.IsCancel) return;

                    if (condition.EditorTag == ETagType.None)
                    {//修改时，数据标识变更
                        BTag.InsertTag(_Index, BSEMIdeaEditor.GetEditorTagParameter(condition.ID, pid, gid, ETagType.Update, condition.LocalStatus));
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(183734), ex);
            }
        }

        /// <summary>
        /// 批量写入创意数据插入参数
        /// </summary>
        /// <param name="model"></param>
        /// <param name="newIndex"></param>
        /// <param name="localStatus"></param>
        /// <param name="Repeat"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Parameter[] SEMIdeaEditor_InsertParam(SEMIdeaBatchAddModel model, long newIndex, string localStatus, long Repeat)
        {
            // Builds the standard idea insert: model text fields, pause and show mode, the title
            // key, EditorTag 1, the computed LocalStatus and a fixed Style of 10000.
            ParameterArray pars = new ParameterArray();

            pars.Add(SEMIdeaEditor.IdeaId, newIndex);
            pars.Add(SEMIdeaEditor.Pause, (short)model.Pause);
            pars.Add(SEMIdeaEditor.Title, model.Title);
            pars.Add(SEMIdeaEditor.Desctext, model.Desctext);
            pars.Add(SEMIdeaEditor.Showurl, model.Showurl);
            pars.Add(SEMIdeaEditor.Targeturl, model.Targeturl);
            pars.Add(SEMIdeaEditor.ShowMode, model.ShowMode);
            pars.Add(SEMIdeaEditor.Repeat, Repeat);
            pars.Add(SEMIdeaEditor.EditorTag, 1);

            pars.Add(SEMIdeaEditor.LocalStatus, localStatus);
            pars.Add(SEMIdeaEditor.Style, 10000);
            return pars.ToArray();
        }

        /// <summary>
        /// 批量更新创意数据参数
        /// </summary>
        /// <param name="model"></param>
        /// <param name="condition"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Parameter[] SEMIdeaEditor_UpdateParam(SEMIdeaBatchAddModel model, UpdateCondition condition)
        {
            // The update writes the same model fields plus LocalStatus; Repeat and Style keep
            // their stored values.
            ParameterArray pars = new ParameterArray();

            pars.Add(SEMIdeaEditor.Pause, (short)model.Pause);
            pars.Add(SEMIdeaEditor.Title, model.Title);
            pars.Add(SEMIdeaEditor.Desctext, model.Desctext);
            pars.Add(SEMIdeaEditor.Showurl, model.Showurl);
            pars.Add(SEMIdeaEditor.Targeturl, model.Targeturl);
            pars.Add(SEMIdeaEditor.ShowMode, model.ShowMode);
            pars.Add(SEMIdeaEditor.LocalStatus, condition.LocalStatus);
            if (condition.EditorTag == ETagType.None)
            {//修改时，数据标识变更
                pars.Add(SEMIdeaEditor.EditorTag, (int)ETagType.Update);
            }
            return pars.ToArray();
        }

        /// <summary>
        /// 精选创意批量写入
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SeniorIdeaBatchAdd(Progress progress, long acc, long pid, long gid, List<Dictionary<Column, string>> models,Table table ,AddType typeOfAdd,ELocalMateriayType eLocalMateriayType, ETemplateType eTemplateType)
        {
            // Adds template-driven ideas whose fields arrive as column-to-string dictionaries for
            // the given table. FullCover deletes the plan's ideas in that table and inserts every
            // model. Otherwise existing ideas of this template under the plan are loaded once by
            // NewGetRepeat and matched by exact title; matches are updated under Replace or
            // CopyAdd, other titles inserted unless the mode is Replace.
            try
            {
                if (progress != null && progress.IsCancel) return;
                //获取数据库索引
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                
                // The FullCover loop itself neither checks cancel nor raises Value; the insert
                // helper checks cancel before writing.
                if (typeOfAdd == AddType.FullCover)
                {
                    BatchWork_DeleteSENIORIdeaByPid(progress, table, eLocalMateriayType, _Index, pid);
                    foreach (Dictionary<Column, string> model in models)
                    {
                        BatchWork_SeniorIdeaInsertAndUpdate(progress, _Index, pid, gid, model, table, eLocalMateriayType, eTemplateType);
                    }
                    return;
                }

                // Loaded once before the loop and never refreshed, so two inputs with the same new
                // title are both inserted, and two with an existing title both update the same
                // row.
                Dictionary<string, DataReaderItem> readers = NewGetRepeat(_Index, table, pid,models,eTemplateType);
                foreach (Dictionary<Column, string> model in models)
                {
                    if (progress != null)
                    {
                        if (progress.IsCancel)
                        {//中断任务
                            return;
                        }
                        else
                        {
                            IncrementValue(progress);
                        }
                    }

                    // The title is the value of the first key whose lower-cased column name equals
                    // the looked-up name. A model without such a column makes Find return null and
                    // the indexer throw, which the outer catch logs, ending the whole run.
                    string title = model[model.Keys.ToList().Find(s => s.Name.ToLower().Equals(StringResources.StringLookup.GetMessage(4434)))];
                    if (readers.ContainsKey(title))//存在重复名称
                    {
                        if (typeOfAdd == AddType.Replace || typeOfAdd == AddType.CopyAdd)
                        {//更新已有创意
                            UpdateCondition condition = new UpdateCondition();
                            // Values come back by column name: the ID, the stored LocalStatus and
                            // the stored EditorTag, the tag parsed from text with 0 as fallback.
                            // The condition has no Repeat set, and the later tag row takes the
                            // default repeat of 0.
                            condition.ID = (long)readers[title][StringResources.StringLookup.GetMessage(25688)];
                            condition.LocalStatus = (string)readers[title][StringResources.StringLookup.GetMessage(183758)];
                            condition.EditorTag = (ETagType)MyConvert.ToShort((string)readers[title][StringResources.StringLookup.GetMessage(143396)], 0);

                            BatchWork_SeniorIdeaUpdate(progress, _Index, pid, gid, model, table, eLocalMateriayType, condition, eTemplateType);
                        }
                    }
                    // Only a title with no duplicate is inserted, and not under Replace.
                    else if (typeOfAdd != AddType.Replace)
                    {//新增
                        BatchWork_SeniorIdeaInsertAndUpdate(progress, _Index, pid, gid, model, table, eLocalMateriayType, eTemplateType);
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(183688), ex);
            }
        }

        #region 精选创意
        /// <summary>
        /// 批量删除创意数据
        /// </summary>
        /// <param name="progress">进度</param>
        /// <param name="_Index">数据库链接</param>
        /// <param name="pid">计划ID</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void BatchWork_DeleteSENIORIdeaByPid(Progress progress, Table table,  ELocalMateriayType eLocalMateriayType, DBIndex _Index, long pid)
        {
            // Selects the IDs of ideas under the plan that have a row in the given table, joining
            // the idea list to the table's ID column found by name, then deletes them with
            // DeleteSeniorIdea and raises Value once. DeleteSeniorIdea also raises Value per row
            // read, so deleting five ideas raises it by six in all. Rethrows after logging.
            try
            {
                if (progress != null && progress.IsCancel) return;

                List<long> idList = new List<long>();
                Command command = IdeaList.Table.Select(table[StringResources.StringLookup.GetMessage(25688)]);
                command.InnerJoin(table, new ColumnPair(IdeaList.IdeaId, table[StringResources.StringLookup.GetMessage(25688)]));
                command.WhereBuilder = IdeaList.PlanId == pid;
                var reader = command.ExecuteDataReader(_Index);
                foreach (DataReaderItem model in reader.Read())
                {
                    if (progress != null && progress.IsCancel) return;
                    idList.Add((long)model[StringResources.StringLookup.GetMessage(25688)]);
                }
                if (idList == null || idList.Count == 0)
                {
                    return;
                }

                if (progress != null && progress.IsCancel) return;
                DeleteSeniorIdea(_Index.ID, idList, table, eLocalMateriayType, progress);
                IncrementValue(progress);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125478), ex);
                throw;
            }
        }

        /// <summary>
        /// 批量写入创意的基础数据
        /// </summary>
        /// <param name="progress">进度</param>
        /// <param name="_Index">数据库链接</param>
        /// <param name="pid">计划ID</param>
        /// <param name="gid">组ID</param>
        /// <param name="model">写入的数据</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void BatchWork_SeniorIdeaInsertAndUpdate(Progress progress, DBIndex _Index, long pid, long gid, Dictionary<Column, string> model, Table table,ELocalMateriayType eLocalMateriayType, ETemplateType eTemplateType)
        {
            // Inserts one template idea: app fields are filled for the four app material types,
            // LocalStatus comes from the per-type validator, the row goes into the given table,
            // and on success the idea list row and an Add tag row typed by eLocalMateriayType
            // follow in separate calls.
            try
            {
                // The list title is the value of whichever entry the dictionary enumerates first,
                // not the title column matched by name in the callers, so the order of the
                // incoming dictionary decides it.
                string title = model.First().Value;
                // IDs are allocated as the Idea kind regardless of eLocalMateriayType.
                long newIndex = AddMaterialID.GetAddIDBatch(_Index.ID, ELocalMateriayType.Idea);

                // The filling writes into the same dictionary object the caller holds, so the
                // added app columns stay in the model after this call.
                if (eLocalMateriayType == ELocalMateriayType.SEMSeniorAndroid || eLocalMateriayType == ELocalMateriayType.SEMSeniorAndroidDetail
                    || eLocalMateriayType == ELocalMateriayType.SEMSeniorIosApp || eLocalMateriayType == ELocalMateriayType.SEMSeniorIosDetail)//AND类型的数据单独判断后重新填入App相关数据
                {
                    FillingWith_AndroidOrIosData(eTemplateType, _Index, ref model);
                }
                // A null status, from an unlisted type or a validator exception, is inserted as
                // given.
                string localStatus = GetLocalStatus(model, _Index.ID, eLocalMateriayType);
                if (progress != null && progress.IsCancel) return;

                //创意编辑器数据
                if (table.Insert(SENIORIdeaEditor_InsertParam(model, newIndex, localStatus, eTemplateType, _Index)).ExecuteNonQuery(_Index) <= 0)
                {
                    FailValue(progress);
                }
                else
                {
                    if (progress != null && progress.IsCancel) return;

                    //创意列表
                    BSEMIdeaList.Insert(_Index, newIndex, gid, pid, title, "", 0);
                    // The tag row gets the default repeat of 0 from GetEditorTagParameter.
                    BTag.InsertTag(_Index, GetEditorTagParameter(newIndex, pid, gid, ETagType.Add, eLocalMateriayType, localStatus));
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(183716), ex);
            }
        }

        /// <summary>
        /// 批量更新创意的基础数据
        /// </summary>
        /// <param name="progress">进度</param>
        /// <param name="_Index">数据库链接</param>
        /// <param name="pid">计划ID</param>
        /// <param name="gid">组ID</param>
        /// <param name="model">写入的数据</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void BatchWork_SeniorIdeaUpdate(Progress progress, DBIndex _Index, long pid, long gid, Dictionary<Column, string> model, Table table, ELocalMateriayType eLocalMateriayType, UpdateCondition condition, ETemplateType eTemplateType)
        {
            // Updates a template idea by ID after the same app filling as the insert. LocalStatus
            // is recomputed from the model alone; unlike the other updates, the stored status is
            // not used as a base.
            try
            {
                #region 校验
                if (eLocalMateriayType == ELocalMateriayType.SEMSeniorAndroid || eLocalMateriayType == ELocalMateriayType.SEMSeniorAndroidDetail
                    || eLocalMateriayType == ELocalMateriayType.SEMSeniorIosApp || eLocalMateriayType == ELocalMateriayType.SEMSeniorIosDetail)//AND类型的数据单独判断后重新填入App相关数据
                {
                    FillingWith_AndroidOrIosData(eTemplateType, _Index, ref model);
                }
                condition.LocalStatus = GetLocalStatus(model, _Index.ID, eLocalMateriayType);
                #endregion            

                Command command = table.Update(SENIORIdeaEditor_UpdateParam(model, condition, eTemplateType));
                // The WHERE uses the table's ID column found by name; a zero-row result counts as
                // one failure and no tag is written.
                command.WhereBuilder = table[StringResources.StringLookup.GetMessage(25688)] == condition.ID;
                if (command.ExecuteNonQuery(_Index) <= 0)
                {
                    FailValue(progress);
                }
                else
                {
                    if (progress != null && progress.IsCancel) return;
                    
                    if (condition.EditorTag == ETagType.None)
                    {//修改时，数据标识变更
                         BTag.InsertTag(_Index, GetEditorTagParameter(condition.ID, pid, gid, ETagType.Update, eLocalMateriayType, condition.LocalStatus));
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(183784), ex);
            }
        }
        #region 精选创意字典
        /// <summary>
        /// Dispatches to the validator for the material type, passing a copy of the dictionary with
        /// values boxed as object, and returns its status string. Unlisted types return null, and
        /// any exception is logged and also returns null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetLocalStatus(Dictionary<Column,string> aDictionary, long accountId, ELocalMateriayType eDinmicType)
        {
            try
            {
                switch (eDinmicType)
                {
                    case ELocalMateriayType.SEMSeniorPTMixed:
                        return SEMSeniorPTMixedValid.ValidColumns( aDictionary.ToDictionary(a => a.Key,a => (object)a.Value), accountId);
                    case ELocalMateriayType.SEMSeniorImgLink:
                        return SEMImgLinkValid.ValidColumns(aDictionary.ToDictionary(a => a.Key, a => (object)a.Value), accountId); 
                    case ELocalMateriayType.SEMSeniorGoldenZone:
                        return SEMSeniorGoldenzoneValid.ValidColumns(aDictionary.ToDictionary(a => a.Key, a => (object)a.Value), accountId);
                    case ELocalMateriayType.SEMSeniorAndroid:
                        return SEMSeniorAndroidValid.ValidColumns(aDictionary.ToDictionary(a => a.Key, a => (object)a.Value), accountId);
                    case ELocalMateriayType.SEMSeniorIosApp:
                        return SEMSeniorIosAppValid.ValidColumns(aDictionary.ToDictionary(a => a.Key, a => (object)a.Value), accountId);
                    case ELocalMateriayType.SEMSeniorIndustrySenior:
                        return SEMSeniorIndustrySeniorValid.ValidColumns(aDictionary.ToDictionary(a => a.Key, a => (object)a.Value), accountId);
                    case ELocalMateriayType.SEMSeniorPopularBooth:
                        return SEMSeniorPopularBoothValid.ValidColumns(aDictionary.ToDictionary(a => a.Key, a => (object)a.Value), accountId);
                    case ELocalMateriayType.SEMSeniorNebulaBanner:
                        return SEMSeniorNebulaBannerValid.ValidColumns(aDictionary.ToDictionary(a => a.Key, a => (object)a.Value), accountId);
                    case ELocalMateriayType.SEMSeniorServerBook:
                        return SEMSeniorServerBookValid.ValidColumns(aDictionary.ToDictionary(a => a.Key, a => (object)a.Value), accountId);
                    case ELocalMateriayType.SEMSeniorProductDetails:
                        return SEMSeniorProductDetailsValid.ValidColumns(aDictionary.ToDictionary(a => a.Key, a => (object)a.Value), accountId);
                    case ELocalMateriayType.SEMHunter:
                        return SEMHunterValid.ValidColumns(aDictionary.ToDictionary(a => a.Key, a => (object)a.Value), accountId);
                    case ELocalMateriayType.SEMSeniorWindow:
                        return SEMSeniorWindowValid.ValidColumns(aDictionary.ToDictionary(a => a.Key, a => (object)a.Value), accountId);
                    case ELocalMateriayType.SEMSeniorArticleDetails:
                        return SEMSeniorArticleDetailsValid.ValidColumns(aDictionary.ToDictionary(a => a.Key, a => (object)a.Value), accountId);
                    case ELocalMateriayType.SEMSeniorAndroidDetail:
                        // The Android and iOS detail types get six picture columns added with null
                        // values before validation. Dictionary.Add throws if the model already
                        // holds one of them, and the catch then returns null.
                        Dictionary<Column, object> _dic_0 = aDictionary.ToDictionary(a => a.Key, a => (object)a.Value);
                        _dic_0.Add(SEMSeniorAndroidDetailEditor.Pic1img, null);
                        _dic_0.Add(SEMSeniorAndroidDetailEditor.Pic2img, null);
                        _dic_0.Add(SEMSeniorAndroidDetailEditor.Pic3img, null);
                        _dic_0.Add(SEMSeniorAndroidDetailEditor.Pic4img, null);
                        _dic_0.Add(SEMSeniorAndroidDetailEditor.Pic5img, null);
                        _dic_0.Add(SEMSeniorAndroidDetailEditor.Pic6img, null);
                        return SEMSeniorAndroidDetailValid.ValidColumns(_dic_0, accountId);
                    case ELocalMateriayType.SEMSeniorIosDetail:
                        Dictionary<Column, object> _dic_1 = aDictionary.ToDictionary(a => a.Key, a => (object)a.Value);
                        _dic_1.Add(ComponentIosAppDetailEditor.Pic1img, null);
                        _dic_1.Add(ComponentIosAppDetailEditor.Pic2img, null);
                        _dic_1.Add(ComponentIosAppDetailEditor.Pic3img, null);
                        _dic_1.Add(ComponentIosAppDetailEditor.Pic4img, null);
                        _dic_1.Add(ComponentIosAppDetailEditor.Pic5img, null);
                        _dic_1.Add(ComponentIosAppDetailEditor.Pic6img, null);
                        return SEMSeniorIosDetailValid.ValidColumns(_dic_1, accountId);
                    case ELocalMateriayType.SEMSeniorPanorama:
                        return SEMSeniorPanoramaValid.ValidColumns(aDictionary.ToDictionary(a => a.Key, a => (object)a.Value), accountId);
                    case ELocalMateriayType.SEMSeniorAtlas:
                        return SEMSeniorAtlasValid.ValidColumns(aDictionary.ToDictionary(a => a.Key, a => (object)a.Value), accountId);
                    case ELocalMateriayType.SEMSeniorGoodsHologram:
                        return SEMSeniorGoodsHologramValid.ValidColumns(aDictionary.ToDictionary(a => a.Key, a => (object)a.Value), accountId);
                    case ELocalMateriayType.SEMSeniorCard:
                        return SEMSeniorCardValid.ValidColumns(aDictionary.ToDictionary(a => a.Key, a => (object)a.Value), accountId);
                    case ELocalMateriayType.SEMSeniorHotspot:
                        return SEMSeniorHotspotValid.ValidColumns(aDictionary.ToDictionary(a => a.Key, a => (object)a.Value), accountId);
                    case ELocalMateriayType.SEMSeniorLabeltext:
                        return SEMSenitorLabeltextValid.ValidColumns(aDictionary.ToDictionary(a => a.Key, a => (object)a.Value), accountId);
                    case ELocalMateriayType.SEMTagAbstract:
                        return SEMTagAbstractValid.ValidColumns(aDictionary.ToDictionary(a => a.Key, a => (object)a.Value), accountId);
                    case ELocalMateriayType.SEMSubChain:
                        return SEMSubChainValid.ValidColumns(aDictionary.ToDictionary(a => a.Key, a => (object)a.Value), accountId);
                    case ELocalMateriayType.SEMSeniorTitleAtlas:
                        return SEMSeniorTitleAtlasValid.ValidColumns(aDictionary.ToDictionary(a => a.Key, a => (object)a.Value), accountId);
                    case ELocalMateriayType.SEMSeniorSupreme:
                        return SEMSeniorSupremeValid.ValidColumns(aDictionary.ToDictionary(a => a.Key, a => (object)a.Value), accountId);
                    case ELocalMateriayType.SEMSeniorNavigationSupreme:
                        return SEMSeniorNavigationSupremeValid.ValidColumns(aDictionary.ToDictionary(a => a.Key, a => (object)a.Value), accountId);
                    case ELocalMateriayType.SEMSeniorCardSubChain:
                        return SEMSeniorCardSubChainValid.ValidColumns(aDictionary.ToDictionary(a => a.Key, a => (object)a.Value), accountId);
                    default:
                        return null;
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(183820), ex);
                return null;
            }
        }
        /// <summary>
        ///  插入精选创意字典参数
        /// </summary>
        /// <param name="model"></param>
        /// <param name="newIndex"></param>
        /// <param name="localStatus"></param>
        /// <param name="eTemplateType"></param>
        /// <param name="_Index"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Parameter[] SENIORIdeaEditor_InsertParam(Dictionary<Column, string> model, long newIndex, string localStatus, ETemplateType eTemplateType, DBIndex _Index)
        {
            // Writes every column present in the model, replacing four by name: the ID column gets
            // the new ID, the tag column 1, the status column the computed LocalStatus, and the
            // template column the template type as int. Columns missing from the dictionary are
            // not written at all.
            ParameterArray pars = new ParameterArray();
            foreach (var a in model.Keys)
            {
                if (a.Name.ToLower().Equals(StringResources.StringLookup.GetMessage(26268)))
                {
                    pars.Add(a, newIndex);
                }
                else if (a.Name.ToLower().Equals(StringResources.StringLookup.GetMessage(143396)))
                {
                    pars.Add(a, 1);
                }
                else if (a.Name.ToLower().Equals(StringResources.StringLookup.GetMessage(26284)))
                {
                    pars.Add(a, localStatus);
                }
                else if (a.Name.ToLower().Equals(StringResources.StringLookup.GetMessage(183852)))
                {
                    pars.Add(a, ((int)eTemplateType));
                }
                else
                {
                    // All other values are passed as the raw strings from the import.
                    pars.Add(a, model[a]);
                }
            }
            return pars.ToArray();
        }

        /// <summary>
        /// 精选创意字典参数
        /// </summary>
        /// <param name="model"></param>
        /// <param name="condition"></param>
        /// <param name="eTemplateType"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Parameter[] SENIORIdeaEditor_UpdateParam(Dictionary<Column,string> model, UpdateCondition condition, ETemplateType eTemplateType)
        {
            // Same name-based mapping as the insert, with the ID column set to the existing ID,
            // the tag column kept unless it was None, and the column whose name matches the one
            // FillingWith_AndroidOrIosData reads into appIdKey left out of the update.
            ParameterArray pars = new ParameterArray();

            foreach (var a in model.Keys)
            {
                if (a.Name.ToLower().Equals(StringResources.StringLookup.GetMessage(26284)))
                {
                    pars.Add(a, condition.LocalStatus );
                }
                else if (a.Name.ToLower().Equals(StringResources.StringLookup.GetMessage(26268)))
                {
                    pars.Add(a, condition.ID);
                }
                else if (a.Name.ToLower().Equals(StringResources.StringLookup.GetMessage(183852)))
                {
                    pars.Add(a, (int)eTemplateType);
                }
                else if(a.Name.ToLower().Equals(StringResources.StringLookup.GetMessage(143396)))
                {
                    if (condition.EditorTag == ETagType.None)
                    {//修改时，数据标识变更
                        pars.Add(a, (int)ETagType.Update);
                    }
                    else
                    {
                        pars.Add(a, condition.EditorTag);
                    }
                }
                else if(!a.Name.ToLower().Equals(StringResources.StringLookup.GetMessage(126992)))
                {
                    pars.Add(a, model[a]);
                }
            }
            return pars.ToArray();
        }

        /// <summary>
        /// 精选创意的数据标识参数
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Parameter[] GetEditorTagParameter(long aId, long aPlanId, long aGroupID, ETagType aType, ELocalMateriayType eLocalMateriayType, string aLocal = "", long aRepeat = 0)
        {
            // Packs the seven tag columns for one record; aLocal defaults to the empty string and
            // aRepeat to 0, and both calls in this class omit aRepeat.
            return new Parameter[]{
                Tag.Id == aId,
                Tag.PlanID == aPlanId,
                Tag.GroupID == aGroupID,
                Tag.DataTypes == (int)eLocalMateriayType,
                Tag.Tags == (int)aType,
                Tag.LocalStatus == aLocal,
                Tag.RepeatStatus == aRepeat
            };
        }
        #endregion
        #region 获取数据库中已存在创意的值
        /// <summary>
        /// 获取预设数据的标题重复状态
        /// </summary>
        /// <param name="dBIndex"></param>
        /// <param name="table"></param>
        /// <param name="aPId"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReaderItem? GetRepeat(DBIndex dBIndex, Table table, long aPId, Dictionary<SqlColumn, string> model)
        {
            // Finds an existing idea in the given table under the plan whose list title equals the
            // model's title. The title column is found by name among the SqlColumn keys;
            // TryGetValue throws on a null key, so a model without that column throws and the
            // catch rethrows. With several matches the last row read is returned, null when none.
            try
            {
                SqlColumn _SqlColumn = null;
                foreach (var a in model.Keys)
                {
                    if (a.Column.Name.ToLower().Equals(StringResources.StringLookup.GetMessage(4434)))
                    {
                        _SqlColumn = a;
                        break;
                    }
                }
                String aValue;

                model.TryGetValue(_SqlColumn, out aValue);

                DataReaderItem? value = null;

                if (table == null)
                {
                    AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(183874));
                    return null;
                }

                // The join limits matches to ideas that have a row in the given table, and the
                // title compared is the one in the idea list, not in the editor table.
                Command command = IdeaList.Table.Select();
                command.WhereBuilder = IdeaList.Title == aValue;
                command.WhereBuilder.And(IdeaList.PlanId == aPId);
                command.InnerJoin(table, new ColumnPair(IdeaList.IdeaId, table[StringResources.StringLookup.GetMessage(26268)]));

                DataReader reader = command.ExecuteDataReader(dBIndex);

                foreach (var val in reader.Read())
                {
                    value = val;
                }
                return value;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 获取预设数据的标题重复状态
        /// </summary>
        /// <param name="dBIndex"></param>
        /// <param name="table"></param>
        /// <param name="aPId"></param>
        /// <param name="models"></param>
        /// <param name="templateType"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Dictionary<string,DataReaderItem> NewGetRepeat(DBIndex dBIndex, Table table, long aPId, List<Dictionary<Column, string>> models,ETemplateType templateType)
        {
            // Loads in one query the ideas of this template under the plan whose list title is
            // among the input titles, keyed by title. Example: input titles A and B with rows (1,
            // A), (2, C), (3, A) give one entry, A mapped to row 3, because later rows overwrite
            // earlier ones.
            try
            {
                Column _Column = null;
                Dictionary<string, DataReaderItem> result = new Dictionary<string, DataReaderItem>();

                List<string> titles = new List<string>();
                foreach (var model in models)
                {
                    // _Column is not reset per model, so a model lacking the title column reuses
                    // the column found for an earlier model; if the first model lacks it,
                    // TryGetValue gets a null key and throws, and the catch returns an empty
                    // dictionary.
                    foreach (var a in model.Keys)
                    {
                        if (a.Name.ToLower().Equals(StringResources.StringLookup.GetMessage(4434)))
                        {
                            _Column = a;
                            break;
                        }
                    }

                    string title;
                    model.TryGetValue(_Column, out title);
                    titles.Add(title);
                }

                // A null table returns null, whereas the exception path returns an empty
                // dictionary.
                if (table == null)
                {
                    AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(183874));
                    return null;
                }

                // Selects the ID, list title, LocalStatus and EditorTag columns that
                // SeniorIdeaBatchAdd reads by name, filtered by the template column matching
                // templateType.
                Command command = IdeaList.Table.Select(table[StringResources.StringLookup.GetMessage(25688)], IdeaList.Title, table[StringResources.StringLookup.GetMessage(183758)], table[StringResources.StringLookup.GetMessage(143396)]);
                command.WhereBuilder = table[StringResources.StringLookup.GetMessage(183916)] == (int)templateType;
                command.WhereBuilder.And(IdeaList.PlanId == aPId);
                command.InnerJoin(table, new ColumnPair(IdeaList.IdeaId, table[StringResources.StringLookup.GetMessage(25688)]));

                DataReader reader = command.ExecuteDataReader(dBIndex);

                foreach (var val in reader.Read())
                {
                    if (titles.Contains((string)val[IdeaList.Title]))
                    {
                        result[(string)val[IdeaList.Title]] = val;
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(183938), ex);
                // Any failure yields an empty dictionary, so every model is then treated as new.
                return new Dictionary<string, DataReaderItem>();
            }
        }

        /// <summary>
        /// 设置Editor相关表 AND类型模板下，官方APP的下拉搜索功能（按app名称搜索，显示app名称）及版本选择功能
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void FillingWith_AndroidOrIosData(ETemplateType aDType, DBIndex aDBIndex, ref Dictionary<Column, string> aDictionary)
        {
            // For app templates, looks up the app by the name, ID or business ID values already in
            // the model, then overwrites the app columns with the stored app info and a one-entry
            // material library relation. If the lookup yields nothing that deserializes, the
            // dictionary is left unchanged.
            string appNameKey = null;
            string appIdKey = null;
            string appBusiIdKey = null;
            // Each key is matched on its lower-cased column name; a name not present leaves its
            // variable null, which is passed on to the lookup as is.
            foreach (Column aColumn in aDictionary.Keys)
            {
                if (aColumn.Name.ToLower().Equals(StringResources.StringLookup.GetMessage(2098)))
                {
                    appNameKey = aDictionary[aColumn];
                }
                else if (aColumn.Name.ToLower().Equals(StringResources.StringLookup.GetMessage(126992)))
                {
                    appIdKey = aDictionary[aColumn];
                }
                else if (aColumn.Name.ToLower().Equals(StringResources.StringLookup.GetMessage(32074)))
                {
                    appBusiIdKey = aDictionary[aColumn];
                }
            }
            string appInfoStr = "";
            // The two Android templates query by name and ID; every other template, not only the
            // iOS ones, queries the iOS info by business ID.
            if (aDType == ETemplateType.SEMSeniorAndroid || aDType == ETemplateType.SEMSeniorAndroidDetail)
            {
                appInfoStr = BatchWorkManager.GetAndroidAppInfo(aDBIndex.ID, appNameKey, appIdKey);
            }
            else
            {
                appInfoStr = BatchWorkManager.GetIosAppInfo(aDBIndex.ID, appBusiIdKey);
            }

            AppInfo appInfo = MyJson.Deserialize<AppInfo>(appInfoStr);
            if (appInfo == null) return;

            List<MaterialLibRelationVo> mlrList = new List<MaterialLibRelationVo>();
            // Writes go through the indexer, so columns are added when absent and overwritten when
            // present.
            switch (aDType)
            {
                case ETemplateType.SEMSeniorAndroid:
                    // 0-官方推荐 1-自主添加库-临时存储 2-应用包 3-移动应用
                    mlrList.Add(new MaterialLibRelationVo() { LibType = 2, LibId = appInfo.PackageKey, IndexInMaterial = 1 });
                    aDictionary[SEMSeniorAndroidEditor.MaterialLibRelations] = MyJson.SerializeObject(mlrList);

                    // Android templates get nine app fields, with ID and channel converted to
                    // strings. The iOS templates get only the picture and download URL besides the
                    // relation, keeping the imported name and ID.
                    aDictionary[SEMSeniorAndroidEditor.Appid] = MyConvert.ToString(appInfo.AppId);
                    aDictionary[SEMSeniorAndroidEditor.Channelid] = MyConvert.ToString(appInfo.ChannelId);
                    aDictionary[SEMSeniorAndroidEditor.Appname] = appInfo.AppName;
                    aDictionary[SEMSeniorAndroidEditor.Apppic] = appInfo.AppPic;
                    aDictionary[SEMSeniorAndroidEditor.Appdownloadurl] = appInfo.AppDownLoadUrl;
                    aDictionary[SEMSeniorAndroidEditor.Appversionname] = appInfo.AppVerSionName;
                    aDictionary[SEMSeniorAndroidEditor.Appdeveloper] = appInfo.AppDeveloper;
                    aDictionary[SEMSeniorAndroidEditor.Appprivacy] = appInfo.AppPrivacy;
                    aDictionary[SEMSeniorAndroidEditor.Apppermission] = appInfo.AppPermission;
                    break;
                case ETemplateType.SEMSeniorAndroidDetail:
                    // 0-官方推荐 1-自主添加库-临时存储 2-应用包 3-移动应用
                    mlrList.Add(new MaterialLibRelationVo() { LibType = 2, LibId = appInfo.PackageKey, IndexInMaterial = 1 });
                    aDictionary[SEMSeniorAndroidDetailEditor.MaterialLibRelations] = MyJson.SerializeObject(mlrList);

                    aDictionary[SEMSeniorAndroidDetailEditor.Appid] = MyConvert.ToString(appInfo.AppId);
                    aDictionary[SEMSeniorAndroidDetailEditor.Channelid] = MyConvert.ToString(appInfo.ChannelId);
                    aDictionary[SEMSeniorAndroidDetailEditor.Appname] = appInfo.AppName;
                    aDictionary[SEMSeniorAndroidDetailEditor.Apppic] = appInfo.AppPic;
                    aDictionary[SEMSeniorAndroidDetailEditor.Appdownloadurl] = appInfo.AppDownLoadUrl;
                    aDictionary[SEMSeniorAndroidDetailEditor.Appversionname] = appInfo.AppVerSionName;
                    aDictionary[SEMSeniorAndroidDetailEditor.Appdeveloper] = appInfo.AppDeveloper;
                    aDictionary[SEMSeniorAndroidDetailEditor.Appprivacy] = appInfo.AppPrivacy;
                    aDictionary[SEMSeniorAndroidDetailEditor.Apppermission] = appInfo.AppPermission;
                    break;
                case ETemplateType.SEMSeniorIosApp:
                    // 0-官方推荐 1-自主添加库-临时存储 2-应用包 3-移动应用
                    mlrList.Add(new MaterialLibRelationVo() { LibType = 3, LibId = appInfo.AppId, IndexInMaterial = 1 });
                    aDictionary[SEMSeniorIosAppEditor.MaterialLibRelations] = MyJson.SerializeObject(mlrList);

                    aDictionary[SEMSeniorIosAppEditor.Apppic] = MyConvert.ToString(appInfo.AppPic);
                    aDictionary[SEMSeniorIosAppEditor.Appdownloadurl] = MyConvert.ToString(appInfo.AppDownLoadUrl);
                    break;
                case ETemplateType.SEMSeniorIosDetail:
                    // 0-官方推荐 1-自主添加库-临时存储 2-应用包 3-移动应用
                    mlrList.Add(new MaterialLibRelationVo() { LibType = 3, LibId = appInfo.AppId, IndexInMaterial = 1 });
                    aDictionary[SEMSeniorIosDetailEditor.MaterialLibRelations] = MyJson.SerializeObject(mlrList);

                    aDictionary[SEMSeniorIosDetailEditor.Apppic] = MyConvert.ToString(appInfo.AppPic);
                    aDictionary[SEMSeniorIosDetailEditor.Appdownloadurl] = MyConvert.ToString(appInfo.AppDownLoadUrl);
                    break;
                default:
                    break;
            }
        }
        #endregion
        #endregion

        #region 批量删除创意，保留组、计划

        /// <summary>
        /// Deletes template ideas by ID and returns how many were handled. IDs are split by
        /// ListSplitHelper using AppConfig.TaskCount and the parts run in parallel. Rows tagged Add
        /// are removed outright along with their list and tag rows, rows already tagged Delete are
        /// only counted, and any other tag is marked Delete in the table with a Delete tag row
        /// added.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeleteSeniorIdea(long acc, List<long> list, Table table, ELocalMateriayType eLocalMateriayType, Progress aProgress = null)
        {
            int _Count = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel) return _Count;
                // The columns read are the plan and group IDs plus the table's ID, LocalStatus and
                // EditorTag columns, the last three found by name.
                List<SqlColumn> needcolumns = new List<SqlColumn>() { PlanEditor.PlanId, GroupEditor.GroupId, table[StringResources.StringLookup.GetMessage(25688)], table[StringResources.StringLookup.GetMessage(183758)], table[StringResources.StringLookup.GetMessage(143396)] };
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);

                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), ids =>
                {
                    try
                    {
                        // Each part checks cancellation on its own; parts already running stop at
                        // their next check, and their remaining steps are skipped.
                        if (aProgress != null && aProgress.IsCancel) return;
                        Command command = table.Select(needcolumns.ToArray());
                        command.WhereBuilder = table[StringResources.StringLookup.GetMessage(25688)] == ids.ToArray();
                        List<long> deleteList = new List<long>();
                        List<long> updateList = new List<long>();
                        List<Parameters> TagList = new List<Parameters>();
                        foreach (DataReaderItem item in command.ExecuteDataReader(_Index).Read())
                        {
                            if (aProgress != null)
                            {
                                if (aProgress.IsCancel) return;
                                // Value is raised once per row read, under _DeleteLock because
                                // parts run concurrently.
                                lock (_DeleteLock)
                                {
                                    int value = MyConvert.ToInt(aProgress.Value, 0);
                                    Interlocked.Increment(ref value);
                                    aProgress.SetValue(value);
                                }
                            }

                            // The tag is read as text and parsed with 0 as the fallback, so an
                            // unparsable tag takes whichever branch the enum value 0 selects.
                            ETagType tag = (ETagType)MyConvert.ToInt((string)item[StringResources.StringLookup.GetMessage(143396)], 0);
                            if (tag == ETagType.Delete)
                            {
                                // Rows already marked Delete are counted without being touched
                                // again.
                                Interlocked.Increment(ref _Count);
                            }
                            else if (tag == ETagType.Add)
                            {//真删
                                // Rows tagged Add are deleted outright rather than marked.
                                deleteList.Add((long)item[StringResources.StringLookup.GetMessage(25688)]);
                            }
                            else
                            {//逻辑删
                                updateList.Add((long)item[StringResources.StringLookup.GetMessage(25688)]);
                                // A marked row stays in the table, and its tag record carries the
                                // row's status, plan and group as read.
                                TagList.Add(new Parameter[]{
                                    Tag.Id == (string)item[StringResources.StringLookup.GetMessage(25688)],
                                    Tag.Tags == (int)ETagType.Delete,
                                    Tag.DataTypes == (int)eLocalMateriayType,
                                    Tag.LocalStatus == (string)item[StringResources.StringLookup.GetMessage(26284)],
                                    Tag.PlanID == (string)item[StringResources.StringLookup.GetMessage(186032)],
                                    Tag.GroupID == (string)item[StringResources.StringLookup.GetMessage(143906)]
                                });
                            }
                        }

                        if (aProgress != null && aProgress.IsCancel) return;
                        if (deleteList != null && deleteList.Count > 0)
                        {
                            // The count grows by the rows the delete reports, then the list and
                            // tag rows of the same IDs are removed.
                            int num = table.Delete(table[StringResources.StringLookup.GetMessage(25688)] == deleteList.ToArray()).ExecuteNonQuery(_Index);
                            lock (_DeleteLock)
                            {
                                _Count += num;
                            }
                            BSEMIdeaList.Delete(_Index, deleteList);
                            BTag.DeleteTag(_Index, deleteList, eLocalMateriayType, true, null);
                        }

                        if (aProgress != null && aProgress.IsCancel) return;
                        if (updateList != null && updateList.Count > 0)
                        {
                            int num = table.Update(new Parameter[] { table[StringResources.StringLookup.GetMessage(143396)] == (int)ETagType.Delete }, table[StringResources.StringLookup.GetMessage(25688)] == updateList.ToArray()).ExecuteNonQuery(_Index);
                            lock (_DeleteLock)
                            {
                                _Count += num;
                            }
                            // Fewer updated rows than IDs is logged, but tag rows for all listed
                            // IDs are still inserted.
                            if (updateList != null && num < updateList.Count)
                            {
                                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120124));
                            }
                            BTag.InsertTag(_Index, TagList);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failing part is logged and dropped while other parts continue, so the
                        // returned count covers only the work that finished.
                        AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120136), ex);
                    }
                });

                // Example: four IDs tagged Add, Update, Delete and None give 1 deleted, 1 already
                // deleted and 2 marked, so 4 when each statement reports one row per ID.
                return _Count;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120136), ex);
                return _Count;
            }
        }
        #endregion

        /// <summary>
        /// 递增数据缓存
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void IncrementValue(Progress progress)
        {
            // Read-modify-write of Progress.Value under _DataLock: the value is parsed as int with
            // 0 as fallback, raised by one and stored back with SetValue. A null progress throws
            // here.
            lock (_DataLock)
            {
                int value = MyConvert.ToInt(progress.Value, 0);
                Interlocked.Increment(ref value);
                progress.SetValue(value);
            }
        }

        /// <summary>
        /// 递增数据缓存
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void IncrementValue(int aCount, Progress progress)
        {
            // Adds a whole count at once under the same lock. Example: Value 40 and aCount 25 give
            // 65; a negative count lowers it.
            lock (_DataLock)
            {
                int value = MyConvert.ToInt(progress.Value, 0);
                value = value + aCount;
                progress.SetValue(value);
            }
        }

        /// <summary>
        /// 失败数据统计
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FailValue(Progress progress)
        {
            // The failure counter lives in Progress.Tag, apart from Value, so processed and failed
            // counts can be read separately; it is parsed, raised by one and written back under
            // _DataLock.
            lock (_DataLock)
            {
                int value = MyConvert.ToInt(progress.Tag, 0);
                Interlocked.Increment(ref value);
                progress.Tag = value;
            }
        }

        #region Check数据
        /// <summary>
        /// 对比数据的值
        /// </summary>
        /// <param name="aColumn">列</param>
        /// <param name="aValue">待插入或者更新的值</param>
        /// <param name="aExistValue">已存在的值</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Object CheckParameter(SqlColumn aColumn, Object aValue, Object aExistValue)
        {
            // Compares a new value with the stored one by the column's data type and returns null
            // when they are equal, otherwise the new value converted to that type. Example for
            // Smallint: "5" against 5 gives null, "7" against 5 gives 7 as short. Unparsable input
            // converts to 0, so it equals a stored 0.
            DataType aType = aColumn.Column.Type;
            switch (aType)
            {
                case DataType.Smallint:
                    Int16 tvalue1 = MyConvert.ToShort(aValue, 0);
                    Int16 evalue2 = MyConvert.ToShort(aExistValue, 0);
                    if (tvalue1 == evalue2)
                    {
                        return null;
                    }
                    else
                    {
                        return tvalue1;
                    }
                case DataType.Int:
                    Int32 tvalue2 = MyConvert.ToInt(aValue, 0);
                    Int32 evalue3 = MyConvert.ToInt(aExistValue, 0);
                    if (tvalue2 == evalue3)
                    {
                        return null;
                    }
                    else
                    {
                        return tvalue2;
                    }
                case DataType.Bigint:
                    // Bigint values are compared as Int64.
                    Int64 tvalue3 = MyConvert.ToLong(aValue, 0);
                    Int64 evalue4 = MyConvert.ToLong(aExistValue, 0);
                    if (tvalue3 == evalue4)
                    {
                        return null;
                    }
                    else
                    {
                        return tvalue3;
                    }
                // Float and double compare by exact equality after conversion, so values that
                // differ only by rounding count as changed.
                case DataType.Float:
                    Single tvalue4 = MyConvert.ToFloat(aValue, 0);
                    Single evalue5 = MyConvert.ToFloat(aExistValue, 0);
                    if (tvalue4 == evalue5)
                    {
                        return null;
                    }
                    else
                    {
                        return tvalue4;
                    }
                case DataType.Decimal:
                    Decimal tvalue5 = MyConvert.ToDecimal(aValue, 0);
                    Decimal evalue6 = MyConvert.ToDecimal(aExistValue, 0);
                    if (tvalue5 == evalue6)
                    {
                        return null;
                    }
                    else
                    {
                        return tvalue5;
                    }
                case DataType.Differentdouble:
                    Double tvalue6 = MyConvert.ToDouble(aValue, 0);
                    Double evalue7 = MyConvert.ToDouble(aExistValue, 0);
                    if (tvalue6 == evalue7)
                    {
                        return null;
                    }
                    else
                    {
                        return tvalue6;
                    }
                default:
                    // Other types compare as strings: both null gives null, a null new value
                    // returns the stored value, and otherwise ordinal Equals decides. Example: new
                    // "a" against stored "a" gives null, new "b" returns "b".
                    var tvalue = MyConvert.ToString(aValue);
                    var evalue = MyConvert.ToString(aExistValue);
                    if (tvalue == null && evalue == null)
                    {
                        return null;
                    }
                    if (tvalue == null && evalue != null)
                    {
                        return evalue;
                    }

                    if (tvalue.Equals(evalue))
                    {
                        return null;
                    }
                    else
                    {
                        return tvalue;
                    }
            }
        }
        #endregion

        #region 获取AppKey-业态数据
        /// <summary>
        /// 通过App名称获取AppKey-业态数据
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReaderItem? GetAppKey(DBIndex _index, string appName, out DataReaderItem? channelPackage)
        {
            // Finds an Android app by exact name together with its first channel package. No app
            // gives null for both; otherwise the first app row and the first channel package of
            // its app ID are returned, and First throws when the app has no package row.
            Command command = MaterialAndroidApp.Table.Select();
            command.WhereBuilder = MaterialAndroidApp.AppName == appName;
            DataReader reader = command.ExecuteDataReader(_index);
            if (reader == null || reader.Datas.Count == 0)
            {
                channelPackage = null;
                return null;
            }
            else
            {
                // The first row's AppId selects the channel packages; with several apps of the
                // same name only the first row read is used.
                long appId = (long)reader.Read().First()[MaterialAndroidApp.AppId];
                Command commandChannelPackage = MaterialAndroidAppChannelPackage.Table.Select();
                commandChannelPackage.WhereBuilder = MaterialAndroidAppChannelPackage.AppId == appId;
                DataReader readerChannelPackage = commandChannelPackage.ExecuteDataReader(_index);
                channelPackage = readerChannelPackage.Read().First();
                return reader.Read().First();
            }
        }

        /// <summary>
        /// 通过IOSApp-应用包和应用编号
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReaderItem? GetIOSApp(DBIndex _index, Objective app)
        {
            // Finds an iOS app whose name or key matches the objective and returns the first row
            // read, or null when none matches; a row matching only the key can be returned ahead
            // of one matching only the name.
            Command command = MaterialIosApp.Table.Select();
            command.WhereBuilder = MaterialIosApp.AppName == app.AppName;
            command.WhereBuilder.Or(MaterialIosApp.AppId == app.AppKey);
            DataReader reader = command.ExecuteDataReader(_index);
            if (reader != null && reader.Count > 0)
            {
                return reader.Read().First();
            }
            else return null;
        }
        #endregion

        #region FailValue
        /// <summary>
        /// 失败数据统计
        /// </summary>
        /// <param name="progress">进度</param>
        /// <param name="logs">日志内容</param>
        /// <param name="message">失败信息</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void FailValue(Progress progress, string[] logs, string message)
        {
            // Reports one failed model with a message: raises Value, writes the given log lines
            // followed by the message to the progress log, then raises the failure count in Tag.
            // None of these steps checks progress, so callers must pass a non-null one.
            IncrementValue(progress);
            List<string> dics = logs.ToList();
            dics.Add(message);
            progress.WriteLog(dics.ToArray());
            FailValue(progress);
        }
        #endregion
    }
}
