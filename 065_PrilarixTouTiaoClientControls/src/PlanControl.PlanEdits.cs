/*
 * Runs batch operations on the plans selected in this control: copying, setting the end date and
 * schedule type, replacing delivery time slots, changing status, deleting and setting budgets.
 * Each operation passes GetSelectedItems and a factory to BatchTaskHelper.Execute. The factory
 * receives a selected item carrying a platform, an account id and plan keys, and returns IProgress
 * objects whose StartRunFunction makes the remote calls when the progress runs. Every operation
 * except the budget edit first splits the keys using the limit OperManager gives for the platform,
 * plan material and operation. Failures the service reports are written to the progress log with
 * platform, account, plan id, code and message. Only a failed plan fetch in the two edit paths
 * makes a run function return Failed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using Prilarix.Login.V4;
using QuaveNor;
using QuaveNor.Toutiao;
using QuaveNor.Ellanix.V4;
using System.Windows.Controls.Primitives;
using Prilarix.Common.Extensions;
using Prilarix.Data.V3.Ellanix;
using Prilarix.Data.V3;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.TouTiao.Client.Common;
using Prilarix.TouTiao.Client.Controls.Interface;
using Dict = Prilarix.Data.V3.DictionaryExtendEntityV3;
using EPlatform = Prilarix.Common.EPlatform;
using Prilarix.TouTiao.Client.Controls.EasyCopy.Models;
using PlanEdit = global::QuaveNor.Model.PlanTtEdit;
using PlanInfo = global::QuaveNor.Model.PlanTtInfo;
using PlanList = global::QuaveNor.Model.PlanTtList;
using PlanBidEdit = global::QuaveNor.Model.PlanTtBidEdit;
using PlanBudgetEdit = global::QuaveNor.Model.PlanTtBudgetEdit;
using GroupList = global::QuaveNor.Model.GroupList;
using ResultState = Prilarix.TouTiao.Client.Controls.Models.ResultState;

namespace Prilarix.TouTiao.Client.Controls
{
    using Prilarix.TouTiao.Client.Controls.Interface;
    using QuaveNor.Toutiao;
    public partial class PlanControl : MainControlContent
    {
        #region 云图复制
        /// <summary>
        /// Builds one progress that copies each id in idList in turn through
        /// EasyCopyHelper.PlanCopy, using the dialog value's Ids and Num and passing sp along. idx
        /// is local to this call, so each progress counts only its own ids: a three-id chunk
        /// reports 0, 1 and 2.
        /// </summary>
        private Prilarix.Common.Progress CreatePlanCopyProgress(EPlatform plat, long accId, List<long> idList, MEasyCopyValue value)
        {
            Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
            int idx = 0;
            sp.StartRunFunction = (p, parent) =>
            {
                try
                {
                    foreach (var id in idList)
                    {
                        EasyCopyHelper.PlanCopy(accId, id, value.Ids, value.Num, sp);
                        p.SetValue(idx++);
                    }
                }
                catch (Exception ex)
                {
                    // An exception stops the loop, and the whole chunk is then recorded in Tag as
                    // failed. For example, a chunk of 50 ids gives Sucessed 0 and Failed 50,
                    // whatever copies ran before the throw.
                    sp.Tag = new MTaskProgressTip() { Sucessed = 0, Failed = idList.Count };
                    LogHelper.Log.Error("Plan copy failed", ex);
                }
                // Success is returned on both paths, so a copy failure shows only through Tag and
                // the error log, not through the progress state.
                return ProgressState.Success;
            };
            return sp;
        }

        /// <summary>
        /// 计划复制
        /// </summary>
        private IResult OnPlanCopyCompleting(UserControlPopup.ButtonType button, UserControlPopup data)
        {
            // The popup is treated as the copy-count dialog, and its Result.Data supplies the Ids
            // and Num used by every copy below.
            ModuleCopyNumPlan copy = data as ModuleCopyNumPlan;

            MEasyCopyValue copyValue = copy.Result.Data;

            IResult ir = BatchTaskHelper.Execute<long>(
                this.GetSelectedItems,
                (item) =>
                {
                    // The copy limit caps how many plan keys go into one chunk. Each chunk gets
                    // its own progress, so a selection larger than the limit runs as several copy
                    // tasks.
                    int operAmount = OperManager.GetQuantityLimit(item.plat, EMaterialType.Plan, EOperationType.Copy);

                    var groups = ListSplitHelper<long>.SplitByCount(item.keys, operAmount);

                    List<IProgress> entitys = new List<IProgress>();
                    foreach (var group in groups)
                    {
                        entitys.Add(this.CreatePlanCopyProgress((EPlatform)item.plat, item.accId, group, copyValue));
                    }
                    return entitys;
                },
                "拉取计划");

            // On OK the dialog's own result is handed back to the caller; any other state returns
            // the batch result so its state reaches the caller.
            if (ir.State == ResultState.OK)
            {
                return copy.Result;
            }

            return ir;
        }
        #endregion
        #region 快捷设置（预算编辑）
        /// <summary>
        /// 快捷设置（预算编辑）
        /// </summary>
        private IResult EditPlanEndDate(ModelDate mpara)
        {
            // Keys are chunked by the modify limit, and each chunk becomes one progress that sends
            // a single Edit request covering all of that chunk's plans.
            IResult ir = BatchTaskHelper.Execute<long>(
                this.GetSelectedItems,
                (item) =>
                {
                    int operAmount = OperManager.GetQuantityLimit(item.plat, EMaterialType.Plan, EOperationType.Modify);

                    var groups = ListSplitHelper<long>.SplitByCount(item.keys, operAmount);

                    List<IProgress> entitys = new List<IProgress>();
                    foreach (var its in groups)
                    {
                        var sp = new Prilarix.Common.Progress();
                        // The list is filled inside the run function, so the plan edit models are
                        // fetched when the progress runs, not when it is built.
                        var planEditor = new List<PlanEdit>();

                        sp.StartRunFunction = (p, parent) =>
                        {
                            foreach (var key in its)
                            {
                                PlanEdit pe;

                                // Each plan's edit model is fetched first, and the two changed
                                // fields are set on it. If any fetch fails, the message is shown
                                // and the chunk returns Failed before Edit is sent, so no plan in
                                // that chunk is edited.
                                if (!GetPlanEditIt(item.accId, key, out pe))
                                {
                                    JwMessageBox.Show("请求失败，您的网络开小差啦，请稍后再试！");
                                    return ProgressState.Failed;
                                }

                                // The dialog's scheduletype is cast to the nullable enum the edit
                                // model expects, and the end date is copied as given.
                                pe.ScheduleType = (QuaveNor.EGroupPutInTimeType?)mpara.scheduletype;
                                pe.EndTime = mpara.EndDate;

                                planEditor.Add(pe);
                            }

                            ReturnArray<PlanInfo> pa = QuaveNor.Toutiao.Plan.Edit(item.accId, planEditor.ToArray(), DataOperation.Edit);

                            var searchIds = new List<long>();
                            // After a successful edit, the plans named in the response are looked
                            // up again by PlanId.
                            if (pa.Status == EStatus.Success)
                            {
                                foreach (var d in pa.Datas)
                                {
                                    searchIds.Add(d.PlanId.Value);
                                }
                                if (searchIds.Count > 0)
                                {
                                    QuaveNor.Toutiao.Plan.List(item.accId, new PlanList()
                                    {
                                        Ids = searchIds.ToArray()
                                    });
                                }
                            }
                            // Any status other than Success writes one log line per reported
                            // failure, while the progress itself still returns Success.
                            if (pa.Status != EStatus.Success)
                            {
                                foreach (var fail in pa.Fails)
                                {
                                    // The failure's position counts within this batch's request,
                                    // so its id is read from this batch's keys.
                                    sp.WriteLog(
                                       EPlatform.toutiao.ToDesc(),
                                       item.accId.ToString(),
                                       fail.GetItem<long>(its).ToString(),
                                       fail.Code.ToString(),
                                       fail.Message);
                                }
                            }
                            return ProgressState.Success;
                        };
                        entitys.Add(sp);
                    }
                    return entitys;
                },
                "编辑计划");

            return ir;
        }
        #endregion
        #region 投放时段
        private IResult EditPlanSchedule(ModuleScheduleValue mpara)
        {
            // Replaces the delivery time slots of every selected plan with mpara.Schedule. It uses
            // the same per-chunk steps as the end-date edit: fetch each model, set the field, then
            // send one Edit call.
            IResult ir = BatchTaskHelper.Execute<long>(
                this.GetSelectedItems,
                (item) =>
                {
                    int operAmount = OperManager.GetQuantityLimit(item.plat, EMaterialType.Plan, EOperationType.Modify);

                    var groups = ListSplitHelper<long>.SplitByCount(item.keys, operAmount);

                    List<IProgress> entitys = new List<IProgress>();
                    foreach (var its in groups)
                    {
                        var sp = new Prilarix.Common.Progress();
                        var planEditor = new List<PlanEdit>();

                        sp.StartRunFunction = (p, parent) =>
                        {
                            foreach (var key in its)
                            {
                                PlanEdit pe;

                                if (!GetPlanEditIt(item.accId, key, out pe))
                                {
                                    JwMessageBox.Show("请求失败，您的网络开小差啦，请稍后再试！");
                                    return ProgressState.Failed;
                                }

                                // ToArray gives each plan's edit model its own array built from
                                // the chosen schedule.
                                pe.ScheduleTime = mpara.Schedule.ToArray();

                                planEditor.Add(pe);
                            }

                            ReturnArray<PlanInfo> pa = QuaveNor.Toutiao.Plan.Edit(item.accId, planEditor.ToArray(), DataOperation.Edit);

                            var searchIds = new List<long>();
                            // Unlike the end-date edit, the follow-up query goes through
                            // Group.List using the GroupId of each plan in the response.
                            if (pa.Status == EStatus.Success)
                            {
                                foreach (var d in pa.Datas)
                                {
                                    searchIds.Add(d.GroupId.Value);
                                }
                                if (searchIds.Count > 0)
                                {
                                    Group.List(item.accId, new GroupList()
                                    {
                                        Ids = searchIds.ToArray()
                                    });
                                }
                            }
                            if (pa.Status != EStatus.Success)
                            {
                                foreach (var fail in pa.Fails)
                                {
                                    // As in the end-date edit, the failure's position is resolved
                                    // against its, this chunk's keys, so the logged id belongs to
                                    // the request just sent.
                                    sp.WriteLog(
                                       EPlatform.toutiao.ToDesc(),
                                       item.accId.ToString(),
                                       fail.GetItem<long>(its).ToString(),
                                       fail.Code.ToString(),
                                       fail.Message);
                                }
                            }
                            return ProgressState.Success;
                        };
                        entitys.Add(sp);
                    }
                    return entitys;
                },
                "编辑投放时段");

            return ir;
        }
        #endregion

        private Action CreateSourceItemsNotifier(List<SelectedIndex<long>> sourceItems)
        {
            // The Action captures the list reference, so when it is invoked later it passes
            // whatever the list holds then. With no subscribers to SourceItemsChanged it does
            // nothing.
            return () => this.SourceItemsChanged?.Invoke(sourceItems);
        }

        #region 状态修改
        private IResult EditPlanStatus(EOptStatus status)
        {
            // idx is declared outside every item's lambda, so all progresses created here share
            // it. It keeps counting across items instead of restarting at 0 for each one.
            int idx = 0;

            IResult ir = BatchTaskHelper.Execute<long>(
                this.GetSelectedItems,
                (item) =>
                {
                    int operAmount = OperManager.GetQuantityLimit(item.plat, EMaterialType.Plan, EOperationType.Modify);

                    // Chunks are computed when the progress is built. Unlike the edits above, all
                    // chunks of one item run in sequence inside a single progress.
                    var itemKeys = ListSplitHelper<long>.SplitByCount(item.keys, operAmount);

                    Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
                    sp.StartRunFunction = (p, parent) =>
                    {
                        foreach (var keys in itemKeys)
                        {
                            // Each chunk is one EditPaused call with the target status. If the
                            // split yields three chunks, three calls are made and the value steps
                            // through 0, 1 and 2.
                            ReturnArray<PlanInfo> r = QuaveNor.Toutiao.Plan.EditPaused(item.accId, keys.ToArray(), status);
                            if (r.Status != EStatus.Success)
                            {
                                for (int i = 0; i < r.Fails.Length; i++)
                                {
                                    var fail = r.Fails[i];

                                    // GetItem resolves the failure against keys, the chunk just
                                    // sent, so the logged id comes from that request rather than
                                    // from the item's full key list.
                                    sp.WriteLog(
                                           EPlatform.toutiao.ToDesc(),
                                           item.accId.ToString(),
                                           fail.GetItem<long>(keys).ToString(),
                                           fail.Code.ToString(),
                                           fail.Message);
                                }
                            }
                            // The value advances once per chunk, whether or not that chunk
                            // reported failures.
                            p.SetValue(idx++);
                        }
                        return ProgressState.Success;
                    };
                    return new List<IProgress>() { sp };
                },
                "修改计划状态");

            return ir;
        }
        #endregion
        #region 删除方法
        private IResult DeletePlans()
        {
            // Shared by every item's progress in the same way as the status-change counter.
            int idx = 0;

            IResult ir = BatchTaskHelper.Execute<long>(
                this.GetSelectedItems,
                (item) =>
                {
                    // This uses the delete limit. The rest follows the status change: one progress
                    // per item the factory receives, and one Delete call per chunk.
                    int operAmount = OperManager.GetQuantityLimit(item.plat, EMaterialType.Plan, EOperationType.Delete);

                    var itemKeys = ListSplitHelper<long>.SplitByCount(item.keys, operAmount);

                    Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
                    sp.StartRunFunction = (p, parent) =>
                    {
                        foreach (var keys in itemKeys)
                        {
                            // Each Delete request carries only one chunk's keys, so its failures
                            // are matched back against those keys.
                            ReturnArray<PlanInfo> r = QuaveNor.Toutiao.Plan.Delete(item.accId, keys.ToArray());
                            if (r.Status != EStatus.Success)
                            {
                                for (int i = 0; i < r.Fails.Length; i++)
                                {
                                    var fail = r.Fails[i];

                                    sp.WriteLog(
                                           EPlatform.toutiao.ToDesc(),
                                           item.accId.ToString(),
                                           fail.GetItem<long>(keys).ToString(),
                                           fail.Code.ToString(),
                                           fail.Message);
                                }
                            }
                            // The value advances once per chunk, so it counts requests sent, not
                            // plans deleted.
                            p.SetValue(idx++);
                        }
                        return ProgressState.Success;
                    };
                    return new List<IProgress>() { sp };
                },
                "删除计划");

            return ir;
        }
        #endregion

        /// <summary>
        /// 广告预算
        /// </summary>
        private IResult EditPlanBudget(MEditPriceItem priceItem)
        {
            // Sets the same budget on every selected plan. Unlike the other operations, keys are
            // not chunked: each item gets one progress that sends all its plans in a single
            // UpdateBudget call.
            IResult ir = BatchTaskHelper.Execute<long>(
                this.GetSelectedItems,
                (item) =>
                {
                    var sp = new Prilarix.Common.Progress();
                    var planEditor = new List<PlanBudgetEdit>();

                    // The edit models are built here, when the progress is created, so
                    // priceItem.Value is read now rather than when the progress runs.
                    foreach (var key in item.keys)
                    {
                        PlanBudgetEdit pbe = new PlanBudgetEdit();
                        pbe.AccountId = item.accId;
                        pbe.Budget = priceItem.Value;
                        pbe.PlanId = key;

                        planEditor.Add(pbe);
                    }

                    sp.StartRunFunction = (p, parent) =>
                    {
                        var r = QuaveNor.Toutiao.Plan.UpdateBudget(item.accId, planEditor.ToArray());
                        // Failures are judged entry by entry rather than by an overall status.
                        // Each returned entry with an ErrorMessage is logged under its own PlanId,
                        // using NotReceiptOfResponse as the code.
                        foreach (var d in r.Datas)
                        {
                            if (d.ErrorMessage != null)
                            {
                                sp.WriteLog(
                                              EPlatform.toutiao.ToDesc(),
                                              item.accId.ToString(),
                                              d.PlanId.ToString(),
                                              ESystemError.NotReceiptOfResponse.ToDesc(),
                                              d.ErrorMessage);
                            }
                        }
                        // Success is returned even when some entries carried an error message, so
                        // those plans are visible only in the log.
                        return ProgressState.Success;
                    };
                    return new List<IProgress>() { sp };
                },
                "广告预算调价");

            return ir;
        }
    }
}
