/*
 * Runs bulk edits on the selected plans: pausing or starting them, setting one budget, and
 * replacing the platform, network type or auto-extend settings. Each public method passes a
 * selection of account items (accId plus plan keys) to ProgressAction, together with a callback
 * that splits each item's keys into groups and builds Progress objects. The real API work happens
 * later, inside each Progress's StartRunFunction; failures are written to that progress's log
 * rather than thrown. Pause and budget edits send groups of 10 keys through one Progress per
 * account. The three audience edits use groups of one key, each in its own Progress, and load the
 * full PlanEdit before changing one Audience field. The shared fields singlePlanEditOpen and
 * openedPlanEdit let an already held PlanEdit be sent once in place of a freshly loaded one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using QuaveNor.Ellanix.V4;
using static Prilarix.Data.V3.Qianchuan.Plan;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using QuaveNor.Feed.Qianchuan;
using Prilarix.Common;
using Prilarix.ExControl;
using Prilarix.QianChuan.Client.Controls.Modules;
using EStatus = QuaveNor.EStatus;
using ESystemError = QuaveNor.ESystemError;

namespace Prilarix.QianChuan.Client.Controls
{
    /// <summary>
    /// PlanControl.xaml 的交互逻辑
    /// </summary>
    public partial class PlanControl : MainControlContent
    {

        #region 计划启用

        /// <summary>
        /// Sets the same EOptStatus on every plan in the grid selection, with a group of keys per
        /// EditPaused call.
        /// </summary>
        protected void PauseOrStart(EOptStatus status)
        {
            // An empty or null selection shows a message and stops before any progress is created.
            if (dgMain.ExtractAll() == null || dgMain.ExtractAll().Count == 0)
            {
                JwMessageBox.Show(L19W7yWKaFCBLiGyqI.Alug1yBJKNGtKrmXmb.QGMVo7htPy(18150));
                return;
            }
            // The counter sits outside the per-item callback, so every account's progress shares
            // it and its value keeps rising across accounts rather than restarting at zero.
            int idx = 0;
            ProgressAction(dgMain.ExtractAll(), item =>
            {
                // Keys are grouped with a count of 10, so each EditPaused request carries one
                // group of plan ids for a single account.
                var itemKeys = ListSplitHelper<long>.SplitByCount(item.keys, 10);
                Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
                // The body runs only when the progress is executed, not when the callback builds
                // it; item and itemKeys are captured for that later run.
                sp.StartRunFunction = (p, parent) =>
                {
                    foreach (var keys in itemKeys)
                    {
                        // Only a non-success status is inspected; each entry in Fails is then
                        // logged with the key that GetItem finds in the current group.
                        var retAry = Plan.EditPaused(item.accId, keys.ToArray(), status);
                        if (retAry.Status != EStatus.Success)
                        {
                            foreach (var c in retAry.Fails)
                            {
                                // Each failure is logged against the plan key it refers to, which
                                // is looked up in the current batch.
                                sp.WriteLog(EPlatform.巨量千川.ToDesc(), item.accId.ToString(), string.Format(L19W7yWKaFCBLiGyqI.Alug1yBJKNGtKrmXmb.QGMVo7htPy(51952), c.GetItem<long>(keys)), c.Code.ToString(), c.Message);
                            }
                        }
                        // The progress advances after every group, whether the request succeeded
                        // or not.
                        p.SetValue(idx++);
                    }
                    // The result is OK even when failures were logged, so problems show only in
                    // the progress log.
                    return ProgressState.OK;
                };
                // One progress per account item covers all of that account's groups.
                return new List<IProgress>() { sp };
            }, "明细操作", false);
        }
        #endregion

        #region 修改计划预算
        /// <summary>
        /// Gives every selected plan the same Budget taken from priceItem, sending one UpdateBudget
        /// request per group of 10 plan ids.
        /// </summary>
        public void PlanBudgetEdit(ModelBudgetType priceItem)
        {
            int idx = 0;
            ProgressAction(dgMain.ExtractAll(), item =>
            {
                var itemKeys = ListSplitHelper<long>.SplitByCount(item.keys, 10);
                Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
                sp.StartRunFunction = (p, parent) =>
                {
                    foreach (var keys in itemKeys)
                    {
                        // A fresh list per group holds one PlanBudgetEdit per plan id, all
                        // carrying the same account id and budget.
                        List<PlanBudgetEdit> budgets = new List<PlanBudgetEdit>();
                        foreach (var planId in keys)
                        {
                            budgets.Add(new PlanBudgetEdit()
                            {
                                AccountId = item.accId,
                                Budget = priceItem.Budget,
                                PlanId = planId
                            });
                        }
                        var retAry = Plan.UpdateBudget(item.accId, budgets.ToArray());
                        // Per-plan errors come back in Datas with an ErrorMessage and are logged
                        // under that plan id, apart from the request-level Fails checked below.
                        foreach (var info in retAry.Datas)
                        {
                            if (info.ErrorMessage != null)
                            {
                                sp.WriteLog(EPlatform.巨量千川.ToDesc(), item.accId.ToString(), info.PlanId.ToString(), QuaveNor.EnumExtensions.ToDesc(ESystemError.ApiError), info.ErrorMessage);
                            }
                        }
                        // Request-level failures are logged only when the overall status is not
                        // Success.
                        if (retAry.Status != EStatus.Success)
                        {
                            foreach (var c in retAry.Fails)
                            {
                                sp.WriteLog(EPlatform.巨量千川.ToDesc(), item.accId.ToString(), L19W7yWKaFCBLiGyqI.Alug1yBJKNGtKrmXmb.QGMVo7htPy(2950) + c.GetItem<long>(keys).ToString() + L19W7yWKaFCBLiGyqI.Alug1yBJKNGtKrmXmb.QGMVo7htPy(2958), c.Code.ToString(), c.Message);
                            }
                        }
                        // As in PauseOrStart, the shared counter advances once per group.
                        p.SetValue(idx++);
                    }
                    return ProgressState.OK;
                };
                return new List<IProgress>() { sp };
            }, "修改计划预算");
        }
        #endregion

        #region 修改投放平台
        /// <summary>
        /// Replaces the audience platform list on each selected plan. Each plan is loaded in full,
        /// changed, and sent back through Plan.Edit.
        /// </summary>
        public void PlatformDetailEdit(List<EPlatformType> value)
        {
            ProgressAction(dgMain.ExtractAll(), item =>
            {
                // A group size of 1 gives each plan its own Progress, so a plan that fails to load
                // stops only its own progress.
                var itemKeys = ListSplitHelper<long>.SplitByCount(item.keys, 1);
                List<IProgress> progresses = new List<IProgress>();
                foreach (var its in itemKeys)
                {
                    // The list is built at set-up time but filled only when StartRunFunction runs.
                    List<PlanEdit> planEditor = new List<PlanEdit>();
                    Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
                    sp.StartRunFunction = (p, parent) =>
                    {
                        foreach (var it in its)
                        {
                            // When the flag is set, openedPlanEdit is sent in place of a freshly
                            // loaded plan, and the flag is then cleared. Only the first plan
                            // processed after it is set takes that path; every later plan is
                            // loaded through LoadPlanEdit.
                            if (!singlePlanEditOpen)
                            {
                                // If the plan cannot be loaded, a message is shown and this
                                // progress returns Error without sending any request.
                                if (!LoadPlanEdit(item.accId, it, out PlanEdit stream))
                                {
                                    JwMessageBox.Show(L19W7yWKaFCBLiGyqI.Alug1yBJKNGtKrmXmb.QGMVo7htPy(23518));
                                    return ProgressState.Error;
                                }
                                // The whole Platform array is replaced by the chosen values; other
                                // fields of the loaded plan are sent back as they were read.
                                stream.Audience.Platform = value.ToArray();
                                // PlanName is cleared on both paths before the plan is sent.
                                stream.PlanName = null;
                                planEditor.Add(stream);
                            }
                            else
                            {
                                openedPlanEdit.Audience.Platform = value.ToArray();
                                openedPlanEdit.PlanName = null;
                                planEditor.Add(openedPlanEdit);
                                singlePlanEditOpen = false;
                            }
                        }

                        // The request carries the full PlanEdit objects of this group, which holds
                        // one plan.
                        var retAry = Plan.Edit(item.accId, planEditor.ToArray());
                        // A successful request can still carry per-plan errors; only the first
                        // entry of each ErrorList is logged, with its ObjectId, code and message.
                        if (retAry.Status == EStatus.Success)
                        {
                            foreach (var sdk in retAry.Datas)
                            {
                                if (sdk.ErrorList != null && sdk.ErrorList.Count > 0)
                                {
                                    sp.WriteLog(EPlatform.巨量千川.ToDesc(), item.accId.ToString(), L19W7yWKaFCBLiGyqI.Alug1yBJKNGtKrmXmb.QGMVo7htPy(2950) + sdk.ErrorList.First().ObjectId.ToString() + L19W7yWKaFCBLiGyqI.Alug1yBJKNGtKrmXmb.QGMVo7htPy(2958), sdk.ErrorList.First().ErrorCode.ToString(), sdk.ErrorList.First().ErrorMessage);
                                }
                            }
                        }
                        // Request-level failures are logged here. Each failed key is found again
                        // in the current batch through GetItem.
                        if (retAry.Status != EStatus.Success)
                        {
                            foreach (var c in retAry.Fails)
                            {
                                sp.WriteLog(EPlatform.巨量千川.ToDesc(), item.accId.ToString(), L19W7yWKaFCBLiGyqI.Alug1yBJKNGtKrmXmb.QGMVo7htPy(2950) + c.GetItem<long>(its).ToString() + L19W7yWKaFCBLiGyqI.Alug1yBJKNGtKrmXmb.QGMVo7htPy(2958), c.Code.ToString(), c.Message);
                            }
                        }
                        // OK is returned after logging, so a rejected edit does not mark the
                        // progress as failed.
                        return ProgressState.OK;
                    };
                    progresses.Add(sp);
                }
                // One progress per plan key is handed back to ProgressAction for this account.
                return progresses;
            }, "修改投放平台");
        }
        #endregion

        #region 修改网络类型
        /// <summary>
        /// Replaces the audience network type list (Audience.Ac) on each selected plan, using the
        /// same load, change and send flow as PlatformDetailEdit.
        /// </summary>
        public void AcDetailEdit(List<ENetType> value)
        {
            ProgressAction(dgMain.ExtractAll(), item =>
            {
                var itemKeys = ListSplitHelper<long>.SplitByCount(item.keys, 1);
                List<IProgress> progresses = new List<IProgress>();
                foreach (var its in itemKeys)
                {
                    List<PlanEdit> planEditor = new List<PlanEdit>();
                    Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
                    sp.StartRunFunction = (p, parent) =>
                    {
                        foreach (var it in its)
                        {
                            // This follows the same flag rule as the platform edit: openedPlanEdit is
                            // used once, and then the flag is cleared.
                            if (!singlePlanEditOpen)
                            {
                                // A load failure shows a message and ends this plan's progress
                                // with Error before Plan.Edit is called.
                                if (!LoadPlanEdit(item.accId, it, out PlanEdit stream))
                                {
                                    JwMessageBox.Show(L19W7yWKaFCBLiGyqI.Alug1yBJKNGtKrmXmb.QGMVo7htPy(23518));
                                    return ProgressState.Error;
                                }
                                // The chosen network types overwrite the whole Ac array of the
                                // loaded plan.
                                stream.Audience.Ac = value.ToArray();
                                stream.PlanName = null;
                                planEditor.Add(stream);
                            }
                            else
                            {
                                openedPlanEdit.Audience.Ac = value.ToArray();
                                openedPlanEdit.PlanName = null;
                                planEditor.Add(openedPlanEdit);
                                singlePlanEditOpen = false;
                            }
                        }

                        // The per-plan ErrorList and request-level Fails are handled as in the
                        // platform edit.
                        var retAry = Plan.Edit(item.accId, planEditor.ToArray());
                        if (retAry.Status == EStatus.Success)
                        {
                            foreach (var sdk in retAry.Datas)
                            {
                                if (sdk.ErrorList != null && sdk.ErrorList.Count > 0)
                                {
                                    sp.WriteLog(EPlatform.巨量千川.ToDesc(), item.accId.ToString(), L19W7yWKaFCBLiGyqI.Alug1yBJKNGtKrmXmb.QGMVo7htPy(2950) + sdk.ErrorList.First().ObjectId.ToString() + L19W7yWKaFCBLiGyqI.Alug1yBJKNGtKrmXmb.QGMVo7htPy(2958), sdk.ErrorList.First().ErrorCode.ToString(), sdk.ErrorList.First().ErrorMessage);
                                }
                            }
                        }
                        if (retAry.Status != EStatus.Success)
                        {
                            foreach (var c in retAry.Fails)
                            {
                                sp.WriteLog(EPlatform.巨量千川.ToDesc(), item.accId.ToString(), L19W7yWKaFCBLiGyqI.Alug1yBJKNGtKrmXmb.QGMVo7htPy(2950) + c.GetItem<long>(its).ToString() + L19W7yWKaFCBLiGyqI.Alug1yBJKNGtKrmXmb.QGMVo7htPy(2958), c.Code.ToString(), c.Message);
                            }
                        }
                        // Logged errors still leave the progress at OK.
                        return ProgressState.OK;
                    };
                    progresses.Add(sp);
                }
                return progresses;
            }, "修改网络类型");
        }
        #endregion

        #region 修改系统扩量
        /// <summary>
        /// Takes the selection as a parameter instead of reading the grid, and checks it before any
        /// progress is built.
        /// </summary>
        public void AutoExtendDetailEdit(SelectedIndex<long> item, Modules.CanOpenAudience value)
        {
            // No keys means nothing to edit, so a message is shown and the method returns.
            if (util.F1IsNullOrEmpty(item.keys))
            {
                JwMessageBox.Show(L19W7yWKaFCBLiGyqI.Alug1yBJKNGtKrmXmb.QGMVo7htPy(18150));
                return;
            }
            // A null settings object is rejected with its own message, because both the enabled
            // flag and the targets are read from it.
            if (value == null)
            {
                JwMessageBox.Show(L19W7yWKaFCBLiGyqI.Alug1yBJKNGtKrmXmb.QGMVo7htPy(3294));
                return;
            }

            // ProgressAction receives the single selection item, which arrives in the callback as
            // itStr.
            ProgressAction(item, itStr =>
            {
                var itemKeys = ListSplitHelper<long>.SplitByCount(itStr.keys, 1);
                List<IProgress> progresses = new List<IProgress>();
                foreach (var its in itemKeys)
                {
                    List<PlanEdit> planEditor = new List<PlanEdit>();
                    Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
                    sp.StartRunFunction = (p, parent) =>
                    {
                        foreach (var it in its)
                        {
                            // This follows the same flag rule as the other edits: openedPlanEdit is
                            // used once, and then the flag is cleared.
                            if (!singlePlanEditOpen)
                            {
                                if (!LoadPlanEdit(itStr.accId, it, out PlanEdit stream))
                                {
                                    JwMessageBox.Show(L19W7yWKaFCBLiGyqI.Alug1yBJKNGtKrmXmb.QGMVo7htPy(23518));
                                    return ProgressState.Error;
                                }
                                //修改扩量实验的状态。
                                stream.Audience.AutoExtendEnabled = value.AutoExtendEnabled;
                                // With ?. a null AutoExtendTarget sends null targets, while the
                                // enabled flag is still copied.
                                stream.Audience.AutoExtendTargets = value.AutoExtendTarget?.ToArray();
                                stream.PlanName = null;
                                planEditor.Add(stream);
                            }
                            else
                            {
                                openedPlanEdit.Audience.AutoExtendEnabled = value.AutoExtendEnabled;
                                openedPlanEdit.Audience.AutoExtendTargets = value.AutoExtendTarget?.ToArray();
                                openedPlanEdit.PlanName = null;
                                planEditor.Add(openedPlanEdit);
                                singlePlanEditOpen = false;
                            }
                        }

                        // One Edit request per plan, with the same success and failure logging as
                        // the other audience edits.
                        var ret2 = Plan.Edit(itStr.accId, planEditor.ToArray());
                        if (ret2.Status == EStatus.Success)
                        {
                            foreach (var sdk in ret2.Datas)
                            {
                                if (sdk.ErrorList != null && sdk.ErrorList.Count > 0)
                                {
                                    sp.WriteLog(EPlatform.巨量千川.ToDesc(), itStr.accId.ToString(), L19W7yWKaFCBLiGyqI.Alug1yBJKNGtKrmXmb.QGMVo7htPy(2950) + sdk.ErrorList.First().ObjectId.ToString() + L19W7yWKaFCBLiGyqI.Alug1yBJKNGtKrmXmb.QGMVo7htPy(2958), sdk.ErrorList.First().ErrorCode.ToString(), sdk.ErrorList.First().ErrorMessage);
                                }
                            }
                        }
                        // On a non-success status, each failed key is found in the one-key group
                        // through GetItem and logged.
                        if (ret2.Status != EStatus.Success)
                        {
                            foreach (var c in ret2.Fails)
                            {
                                sp.WriteLog(EPlatform.巨量千川.ToDesc(), itStr.accId.ToString(),
                                    L19W7yWKaFCBLiGyqI.Alug1yBJKNGtKrmXmb.QGMVo7htPy(2950)
                                    + c.GetItem<long>(its).ToString()
                                    + L19W7yWKaFCBLiGyqI.Alug1yBJKNGtKrmXmb.QGMVo7htPy(2958), c.Code.ToString(), c.Message);
                            }
                        }
                        return ProgressState.OK;
                    };
                    progresses.Add(sp);
                }
                // One progress per plan is returned for the given account.
                return progresses;
            },L19W7yWKaFCBLiGyqI.Alug1yBJKNGtKrmXmb.QGMVo7htPy(3440));
        }
        #endregion
    
    }
}
