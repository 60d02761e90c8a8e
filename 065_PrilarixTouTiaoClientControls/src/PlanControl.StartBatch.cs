/*
 * Builds background tasks that apply one bulk setting to selected plans in one account and send
 * the changes through QuaveNor.Toutiao.Plan.Edit. Each StartBatch method reads a quantity limit,
 * splits the selected plan ids into chunks, and returns one Progress per chunk. That Progress does
 * its work only when the caller runs its StartRunFunction. Inside a task, each id is turned into a
 * PlanEdit by Plan_ModelRemove and the chosen setting is written onto it. The chunk then goes out
 * in one edit call, successful ids are requested again with Plan.List, and failures are written to
 * the task's log. GetCellTemplate is a separate helper that reads a cell template from the
 * control's resources on the UI thread.
 */
using System.Linq;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor.Toutiao;
using QuaveNor;
using QuaveNor.Ellanix.V4;
using Prilarix.TouTiao.Client.Controls.Modules;
using Prilarix.TouTiao.Client.Controls.Target.Models.Data;
using Prilarix.Common.Extensions;
using PlanEdit = global::QuaveNor.Model.PlanTtEdit;
using PlanInfo = global::QuaveNor.Model.PlanTtInfo;
using PlanList = global::QuaveNor.Model.PlanTtList;
using EPlatform = QuaveNor.EPlatform;

namespace Prilarix.TouTiao.Client.Controls
{
    /// <summary>
    /// PlanControl.xaml 的交互逻辑
    /// </summary>
    public partial class PlanControl
    {
        #region 批量操作助手
        /// <summary>
        /// Applies an action and interest targeting choice to every selected plan and returns the
        /// tasks without running them. For modes other than SelectInterest and SelectAction, the
        /// action days, scenes, categories and keywords and the interest categories and keywords in
        /// value are copied onto each plan. For those two modes only the mode itself is written.
        /// </summary>
        private List<IProgress> StartBatchEnableIsV4(SelectedIndex<long> item, ActionInterestReturnData value)
        {
            //根据计划单次限制修改数量，分拆参数
            int eachCount = OperManager.GetQuantityLimit(item.plat, EMaterialType.CreateIdea, EOperationType.Intelligent);
            // All six batch methods look up the same quota key (CreateIdea, Intelligent), so every
            // setting type uses one chunk size per platform. item.keys are split by that count,
            // and each resulting list becomes one task.
            List<List<long>> taskCountList = ListSplitHelper<long>.SplitByCount(item.keys, eachCount);
            // The tasks are collected and returned unstarted, and the caller decides when and how
            // they run.
            List<IProgress> plist = new List<IProgress>();
            foreach (var its in taskCountList)
            {
                Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
                // planEditor is created once per chunk, outside the lambda, and is the list the
                // task fills and then sends in a single edit call.
                List<PlanEdit> planEditor = new List<PlanEdit>();
                // The lambda captures its, which is a new variable on each foreach iteration, so
                // each task works on its own chunk and not on the last one.
                sp.StartRunFunction += (p, parent) =>
                {
                    foreach (long id in its)
                    {
                        // Plan_ModelRemove supplies the PlanEdit for the id. When it returns
                        // false, a message box is shown and the task faults at once, so plans
                        // already prepared in this chunk are never submitted.
                        if (!Plan_ModelRemove(item.accId, id, out PlanEdit pdm))
                        {
                            JwMessageBox.Show("计划不存在！");
                            return ProgressState.Faulted;
                        }
                        else
                        {
                            // The two Select modes take no action or interest lists from value
                            // here, so only the mode is stored for them.
                            if (value.ActionInterestType != EActionInterestType.SelectInterest &&
                                    value.ActionInterestType != EActionInterestType.SelectAction)
                            {
                                pdm.InterestActionMode = value.ActionInterestType;

                                pdm.ActionDays = value.Action.ActionDays;                   //行为天数
                                // ToList gives the plan new list instances rather than the
                                // collections held by value.
                                pdm.ActionScene = value.Action.ActionScenes.ToList();
                                pdm.ActionCategories = value.Action.CategoryItems.ToList();
                                pdm.ActionWords = value.Action.KeywordItems.ToList();
                                pdm.InterestCategories = value.Interest.CategoryItems.ToList();
                                pdm.InterestWords = value.Interest.KeywordItems.ToList();
                            }
                            else
                            {
                                ActionInterestReturnData actionInterestReturnData = new ActionInterestReturnData();
                                pdm.InterestActionMode = value.ActionInterestType;
                            }
                        }
                        // The plan is added after either branch, so every id that resolves to a
                        // PlanEdit ends up in the edit.
                        planEditor.Add(pdm);
                    }
                    //批量计划修改
                    ReturnArray<PlanInfo> result = QuaveNor.Toutiao.Plan.Edit(item.accId, planEditor.ToArray(), DataOperation.Update);

                    // updatePlanIds gathers the ids of the plans returned by the Update edit for
                    // this chunk, and only when the call reports Succeed.
                    List<long> updatePlanIds = new List<long>();
                    if (result.Status == EStatus.Succeed)
                    {
                        foreach (PlanInfo pln in result.Datas)
                        {
                            // PlanId is nullable, and .Value throws if a returned plan carries no
                            // id.
                            updatePlanIds.Add(pln.PlanId.Value);
                        }
                        // The follow-up Plan.List call by id is skipped when a successful edit
                        // returned no plans.
                        if (updatePlanIds.Count > 0)
                        {
                            QuaveNor.Toutiao.Plan.List(item.accId, new PlanList() { Ids = updatePlanIds.ToArray() });
                        }
                    }

                    // When the edit did not succeed, each entry in result.Fails is logged. Unlike
                    // the other batch methods, this one writes no platform label, only the account
                    // id, the value GetItem returns for the chunk its, the code and the message.
                    if (result.Status != EStatus.Succeed)
                    {
                        foreach (var fail in result.Fails)
                        {
                            //写出错误
                            sp.WriteLog(
                                item.accId.ToString(),
                                fail.GetItem<long>(its).ToString(),
                                fail.Code.ToString(),
                                fail.Message
                                );
                        }
                    }
                    // Completed is returned whether or not the edit succeeded, so a failed edit
                    // shows up only in the task log.
                    return ProgressState.Completed;
                };
                plist.Add(sp);
            }
            return plist;
        }

        /// <summary>
        /// Sets the automatic audience extension switch and its targets on the selected plans. The
        /// changes are sent with DataOperation.UpdateTikTokAutoExtend instead of the plain Update
        /// used by the other batch methods. Chunking, refresh and logging follow the same steps as
        /// the other batch methods.
        /// </summary>
        private List<IProgress> StartBatchEnableIsTikTok(SelectedIndex<long> item, CanOpenAudience value)
        {
            //根据计划单次限制修改数量，分拆参数
            int eachCount = OperManager.GetQuantityLimit(item.plat, EMaterialType.CreateIdea, EOperationType.Intelligent);
            List<List<long>> taskCountList = ListSplitHelper<long>.SplitByCount(item.keys, eachCount);
            List<IProgress> plist = new List<IProgress>();
            // For example, if SplitByCount returns three lists, three Progress objects come back,
            // and each sends its own Edit call with only its own ids.
            foreach (var its in taskCountList)
            {
                Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
                List<PlanEdit> planEditor = new List<PlanEdit>();
                sp.StartRunFunction += (p, parent) =>
                {
                    foreach (long id in its)
                    {
                        // The same missing-plan rule holds: the first id without a PlanEdit faults
                        // the task before any edit is sent for this chunk.
                        if (!Plan_ModelRemove(item.accId, id, out PlanEdit pdm))
                        {
                            JwMessageBox.Show("计划不存在！");
                            return ProgressState.Faulted;
                        }
                        pdm.AutoExtendEnabled = value.AutoExtendEnabled;
                        // A null AutoExtendTarget stays null on the plan instead of becoming an
                        // empty list, while a non-null one is copied into a new list.
                        pdm.AutoExtendTargets = value.AutoExtendTarget?.ToList();
                        planEditor.Add(pdm);
                    }
                    //批量计划修改
                    ReturnArray<PlanInfo> result = QuaveNor.Toutiao.Plan.Edit(item.accId, planEditor.ToArray(), DataOperation.UpdateTikTokAutoExtend);

                    // On success, the plans returned by the auto-extend edit are requested again
                    // by id, and none are requested when no plans came back.
                    List<long> updatePlanIds = new List<long>();
                    if (result.Status == EStatus.Succeed)
                    {
                        foreach (PlanInfo pln in result.Datas)
                        {
                            updatePlanIds.Add(pln.PlanId.Value);
                        }
                        if (updatePlanIds.Count > 0)
                        {
                            QuaveNor.Toutiao.Plan.List(item.accId, new PlanList() { Ids = updatePlanIds.ToArray() });
                        }
                    }

                    if (result.Status != EStatus.Succeed)
                    {
                        // Failures are logged with the Douyin platform description as the first
                        // value, followed by account id, the item GetItem returns from its, the
                        // code and the message.
                        foreach (var fail in result.Fails)
                        {
                            //写出错误
                            sp.WriteLog(
                                EnumExtensions.ToDesc(EPlatform.Douyin),
                                item.accId.ToString(),
                                fail.GetItem<long>(its).ToString(),
                                fail.Code.ToString(),
                                fail.Message
                                );
                        }
                    }
                    // As in the other batch methods, a failed edit still ends the task as
                    // Completed.
                    return ProgressState.Completed;
                };
                plist.Add(sp);
            }
            return plist;
        }

        /// <summary>
        /// Returns the CellTemplate of a DataGridTemplateColumn kept in the control's Resources
        /// under columnKey.
        /// </summary>
        private DataTemplate GetCellTemplate(string columnKey)
        {
            DataTemplate dataTemplate = null;
            // Dispatcher.Invoke runs the lookup synchronously on the UI thread, so dataTemplate is
            // assigned before the method returns, even when it is called from a worker thread.
            Dispatcher.Invoke(() =>
            {
                // If columnKey is missing, or names a resource that is not a
                // DataGridTemplateColumn, the as cast yields null and reading CellTemplate throws
                // a NullReferenceException inside the Invoke.
                dataTemplate = (Resources[columnKey] as DataGridTemplateColumn).CellTemplate;
            });
            return dataTemplate;
        }

        /// <summary>
        /// Replaces each selected plan's ActivateType with the chosen EFirstActive values, using
        /// the shared chunking, edit, refresh and logging steps.
        /// </summary>
        private List<IProgress> StartBatchFirstActive(SelectedIndex<long> item, List<EFirstActive> value)
        {
            //根据计划单次限制修改数量，分拆参数
            int eachCount = OperManager.GetQuantityLimit(item.plat, EMaterialType.CreateIdea, EOperationType.Intelligent);
            List<List<long>> taskCountList = ListSplitHelper<long>.SplitByCount(item.keys, eachCount);
            List<IProgress> plist = new List<IProgress>();
            foreach (var its in taskCountList)
            {
                Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
                List<PlanEdit> planEditor = new List<PlanEdit>();
                sp.StartRunFunction += (p, parent) =>
                {
                    foreach (long id in its)
                    {
                        // A missing plan faults the whole chunk before its edit call is made.
                        if (!Plan_ModelRemove(item.accId, id, out PlanEdit pdm))
                        {
                            JwMessageBox.Show("计划不存在！");
                            return ProgressState.Faulted;
                        }
                        // value.ToList() runs once per plan, so every plan gets its own list
                        // instance, and an empty value gives each plan an empty list.
                        pdm.ActivateType = value.ToList();
                        planEditor.Add(pdm);
                    }
                    //批量计划修改
                    ReturnArray<PlanInfo> result = QuaveNor.Toutiao.Plan.Edit(item.accId, planEditor.ToArray(), DataOperation.Update);

                    // Ids of the plans returned by a successful Update are collected to request
                    // those plans again with Plan.List.
                    List<long> updatePlanIds = new List<long>();
                    if (result.Status == EStatus.Succeed)
                    {
                        foreach (PlanInfo pln in result.Datas)
                        {
                            updatePlanIds.Add(pln.PlanId.Value);
                        }
                        if (updatePlanIds.Count > 0)
                        {
                            QuaveNor.Toutiao.Plan.List(item.accId, new PlanList() { Ids = updatePlanIds.ToArray() });
                        }
                    }

                    // Each failure is logged with the Douyin platform description, the account id,
                    // the item from its, the code and the message.
                    if (result.Status != EStatus.Succeed)
                    {
                        foreach (var fail in result.Fails)
                        {
                            //写出错误
                            sp.WriteLog(
                                EnumExtensions.ToDesc(EPlatform.Douyin),
                                item.accId.ToString(),
                                fail.GetItem<long>(its).ToString(),
                                fail.Code.ToString(),
                                fail.Message
                                );
                        }
                    }
                    return ProgressState.Completed;
                };
                plist.Add(sp);
            }
            return plist;
        }

        /// <summary>
        /// Replaces the Carrier list of each selected plan with the chosen ECarrierType values,
        /// using the same chunk and task layout as the other batch methods.
        /// </summary>
        private List<IProgress> StartBatchCarrierType(SelectedIndex<long> item, List<ECarrierType> value)
        {
            //根据计划单次限制修改数量，分拆参数
            int eachCount = OperManager.GetQuantityLimit(item.plat, EMaterialType.CreateIdea, EOperationType.Intelligent);
            List<List<long>> taskCountList = ListSplitHelper<long>.SplitByCount(item.keys, eachCount);
            List<IProgress> plist = new List<IProgress>();
            foreach (var its in taskCountList)
            {
                Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
                List<PlanEdit> planEditor = new List<PlanEdit>();
                sp.StartRunFunction += (p, parent) =>
                {
                    foreach (long id in its)
                    {
                        // The first id that Plan_ModelRemove cannot resolve stops this chunk with
                        // Faulted and no edit call.
                        if (!Plan_ModelRemove(item.accId, id, out PlanEdit pdm))
                        {
                            JwMessageBox.Show("计划不存在！");
                            return ProgressState.Faulted;
                        }
                        // Each plan receives a new copy of value, so the plans in a chunk do not
                        // share one list instance.
                        pdm.Carrier = value.ToList();
                        planEditor.Add(pdm);
                    }
                    //批量计划修改
                    ReturnArray<PlanInfo> result = QuaveNor.Toutiao.Plan.Edit(item.accId, planEditor.ToArray(), DataOperation.Update);

                    // Only a Succeed status leads to the follow-up Plan.List call, and only when
                    // ids came back.
                    List<long> updatePlanIds = new List<long>();
                    if (result.Status == EStatus.Succeed)
                    {
                        foreach (PlanInfo pln in result.Datas)
                        {
                            updatePlanIds.Add(pln.PlanId.Value);
                        }
                        if (updatePlanIds.Count > 0)
                        {
                            QuaveNor.Toutiao.Plan.List(item.accId, new PlanList() { Ids = updatePlanIds.ToArray() });
                        }
                    }

                    // Failures are logged per entry in result.Fails, and the task still returns
                    // Completed afterwards.
                    if (result.Status != EStatus.Succeed)
                    {
                        foreach (var fail in result.Fails)
                        {
                            //写出错误
                            sp.WriteLog(
                                EnumExtensions.ToDesc(EPlatform.Douyin),
                                item.accId.ToString(),
                                fail.GetItem<long>(its).ToString(),
                                fail.Code.ToString(),
                                fail.Message
                                );
                        }
                    }
                    return ProgressState.Completed;
                };
                plist.Add(sp);
            }
            return plist;
        }

        /// <summary>
        /// Writes the integer list _list into each selected plan's LaunchPrice, chunked and logged
        /// the same way as the other batch methods.
        /// </summary>
        private List<IProgress> StartBatchPhone(SelectedIndex<long> item, List<int> _list)
        {
            //根据计划单次限制修改数量，分拆参数
            int eachCount = OperManager.GetQuantityLimit(item.plat, EMaterialType.CreateIdea, EOperationType.Intelligent);
            List<List<long>> taskCountList = ListSplitHelper<long>.SplitByCount(item.keys, eachCount);
            List<IProgress> plist = new List<IProgress>();
            foreach (var its in taskCountList)
            {
                Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
                List<PlanEdit> planEditor = new List<PlanEdit>();
                sp.StartRunFunction += (p, parent) =>
                {
                    foreach (long id in its)
                    {
                        // A missing plan shows the message box and faults this chunk, while other
                        // chunks run as separate tasks.
                        if (!Plan_ModelRemove(item.accId, id, out PlanEdit pdm))
                        {
                            JwMessageBox.Show("计划不存在！");
                            return ProgressState.Faulted;
                        }
                        // _list is copied per plan, and an empty _list gives each plan an empty
                        // LaunchPrice list.
                        pdm.LaunchPrice = _list.ToList();
                        planEditor.Add(pdm);
                    }
                    //批量计划修改
                    ReturnArray<PlanInfo> result = QuaveNor.Toutiao.Plan.Edit(item.accId, planEditor.ToArray(), DataOperation.Update);

                    // The returned plans' ids drive the follow-up Plan.List request after a
                    // successful Update.
                    List<long> updatePlanIds = new List<long>();
                    if (result.Status == EStatus.Succeed)
                    {
                        foreach (PlanInfo pln in result.Datas)
                        {
                            updatePlanIds.Add(pln.PlanId.Value);
                        }
                        if (updatePlanIds.Count > 0)
                        {
                            QuaveNor.Toutiao.Plan.List(item.accId, new PlanList() { Ids = updatePlanIds.ToArray() });
                        }
                    }

                    // A non-Succeed status writes one log line per failure, tagged with the Douyin
                    // platform description.
                    if (result.Status != EStatus.Succeed)
                    {
                        foreach (var fail in result.Fails)
                        {
                            //写出错误
                            sp.WriteLog(
                                EnumExtensions.ToDesc(EPlatform.Douyin),
                                item.accId.ToString(),
                                fail.GetItem<long>(its).ToString(),
                                fail.Code.ToString(),
                                fail.Message
                                );
                        }
                    }
                    return ProgressState.Completed;
                };
                plist.Add(sp);
            }
            return plist;
        }

        /// <summary>
        /// Replaces each selected plan's DeviceBrand list with the EDeviceBrand values in _list,
        /// one Update edit per chunk.
        /// </summary>
        private List<IProgress> StartBatchDeviceBrand(SelectedIndex<long> item, List<EDeviceBrand> _list)
        {
            //根据计划单次限制修改数量，分拆参数
            int eachCount = OperManager.GetQuantityLimit(item.plat, EMaterialType.CreateIdea, EOperationType.Intelligent);
            List<List<long>> taskCountList = ListSplitHelper<long>.SplitByCount(item.keys, eachCount);
            List<IProgress> plist = new List<IProgress>();
            foreach (var its in taskCountList)
            {
                Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
                List<PlanEdit> planEditor = new List<PlanEdit>();
                sp.StartRunFunction += (p, parent) =>
                {
                    foreach (long id in its)
                    {
                        // As in every batch method here, one unresolved id faults the task and
                        // skips the edit for all ids in this chunk.
                        if (!Plan_ModelRemove(item.accId, id, out PlanEdit pdm))
                        {
                            JwMessageBox.Show("计划不存在！");
                            return ProgressState.Faulted;
                        }
                        // Every plan gets its own copy of _list.
                        pdm.DeviceBrand = _list.ToList();
                        planEditor.Add(pdm);
                    }
                    //批量计划修改
                    ReturnArray<PlanInfo> result = QuaveNor.Toutiao.Plan.Edit(item.accId, planEditor.ToArray(), DataOperation.Update);

                    // Ids returned by a successful edit are requested again through Plan.List.
                    List<long> updatePlanIds = new List<long>();
                    if (result.Status == EStatus.Succeed)
                    {
                        foreach (PlanInfo pln in result.Datas)
                        {
                            updatePlanIds.Add(pln.PlanId.Value);
                        }
                        if (updatePlanIds.Count > 0)
                        {
                            QuaveNor.Toutiao.Plan.List(item.accId, new PlanList() { Ids = updatePlanIds.ToArray() });
                        }
                    }

                    // Failures are written to this task's log only. No message box is shown for
                    // them, unlike the missing-plan case.
                    if (result.Status != EStatus.Succeed)
                    {
                        foreach (var fail in result.Fails)
                        {
                            //写出错误
                            sp.WriteLog(
                                EnumExtensions.ToDesc(EPlatform.Douyin),
                                item.accId.ToString(),
                                fail.GetItem<long>(its).ToString(),
                                fail.Code.ToString(),
                                fail.Message
                                );
                        }
                    }
                    // The task reports Completed once logging is done, whatever the edit status
                    // was.
                    return ProgressState.Completed;
                };
                plist.Add(sp);
            }
            return plist;
        }
        #endregion
    }
}
