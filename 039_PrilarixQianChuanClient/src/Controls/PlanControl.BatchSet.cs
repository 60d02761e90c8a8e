/*
 * Runs batch changes on the selected plans as progress tasks and keeps the plan list and its
 * caches in step. Bid changes, pause or resume, and schedule times each walk the selected
 * accounts. Each splits an account's plan ids with SplitByCount and sends one Qianchuan Plan API
 * request per sublist. Failures are written to the progress log. Two cache helpers rebuild
 * GS.Quick.SearchKeys and invalidate the current user's column caches, or drop one plan row from
 * the grid's lists and regroup the grid.
 */
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data.V3;
using QuaveNor;
using QuaveNor.Feed.Qianchuan;
using EOptStatus = QuaveNor.Feed.Qianchuan.EOptStatus;
using QuaveNor.Ellanix.V4;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Control = System.Windows.Controls.Control;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.QianChuan.Client.Controls
{
    /// <summary>
    /// 计划控制台
    /// </summary>
    public partial class PlanControl : MainControlContent
    {
        #region 报表计划展示列表

        /// <summary>
        /// 刷新数据方法
        /// </summary>
        private bool RefreshData(List<long> planIds, Prilarix.Common.Progress sp)
        {
            // GS.Quick.SearchKeys is replaced, not appended to, with one entry per id in planIds,
            // in that order, taken from the rows already held in searchKeys.
            GS.Quick.SearchKeys = new List<SearchKey>();
            for (int i = 0; i < planIds.Count; i++)
            {
                GS.Quick.SearchKeys.Add(this.searchKeys.Find((SearchKey a) => (a as PlanItem).planid == planIds[i]));
            }
            // Every name GetEnum_Lv returns for the current user is looked up in the PlanInfo
            // column cache, and each cache object found is invalidated.
            List<string> enum_Lv2 = VodObject<DB.Local.ColumnCache<PlanItem>>.GetEnum_Lv(1, (AccountInfo a) => a.UserName == CurrUser.userName);
            for (int j = 0; j < enum_Lv2.Count; j++)
            {
                IVodObject vodObject = DB.Local.ColumnCache<PlanInfo>.Find(enum_Lv2[j]);
                if (vodObject != null)
                {
                    vodObject.Invalidate();
                }
            }
            // The result is true on every path.
            return true;
        }

        private void SavePlanCache(int accid, long planid)
        {
            // The row is looked up among the current user's cached items for the given account by
            // plan id; when none matches, nothing changes.
            PlanItem item = VodObject<DB.Local.ColumnCache<PlanItem>>.GetEnum_Lv(1, (AccountInfo a) => a.UserName == CurrUser.userName && a.AccId == accid).Find((PlanItem a) => a.PlanId == planid);
            if (item != null)
            {
                int index = this.searchKeys.IndexOf(item);
                this.sourceList.Remove(item);
                // The row is dropped from searchKeys whenever it is present there. The index is
                // read before sourceList changes so it still points at the same row.
                if (index >= 0)
                {
                    this.searchKeys.RemoveAt(index);
                }
                // The previous ItemsSource is kept so ReGroup can be given the old view after the
                // grid is rebound to the shortened sourceList; if that source was not an
                // ICollectionView, the cast passes null.
                object source = this.dataGrid.ItemsSource;
                this.dataGrid.SetItemSource(this.sourceList);
                CollectionViewGroupCacheExtensions.ReGroup(this.dataGrid, source as ICollectionView);
            }
        }

        #endregion

        /// <summary>
        /// Asks for the new price in a PriceItemControl dialog and runs the bid update as a
        /// progress task only when the dialog is confirmed.
        /// </summary>
        private void SetBid(SelectedIndex<long>[] items)
        {
            PriceItemControl priceItem = new PriceItemControl();
            if (PopupItemControl.ShowDialog<PriceItemControl>(priceItem, 38.0))
            {
                // num is captured by the task below and is the count handed to SplitByCount for
                // every account's plan ids; each resulting sublist becomes one UpdateBid request
                // built by SetBidItems.
                int num = 10;
                Prilarix.Common.Progress progress = new Prilarix.Common.Progress(null, "正在执行批量调价流程")
                {
                    StartRunFunction = delegate (Prilarix.Common.Progress p, IProgress parent)
                    {
                        foreach (SelectedIndex<long> item in items)
                        {
                            List<List<long>> list = ListSplitHelper<long>.SplitByCount(item.keys, num);
                            foreach (List<long> it in list)
                            {
                                List<PlanBidEdit> list2 = this.SetBidItems(it, priceItem);
                                ReturnArray<PlanInfo> returnArray = QuaveNor.Feed.Qianchuan.Plan.UpdateBid(item.accId, list2.ToArray());
                                // Even when the request as a whole completes, single plans can be
                                // rejected; those carry an ErrorMessage in Datas and are logged
                                // one by one.
                                if (returnArray.Status == EStatus.操作完毕)
                                {
                                    foreach (PlanInfo planInfo in returnArray.Datas)
                                    {
                                        if (!string.IsNullOrEmpty(planInfo.ErrorMessage))
                                        {
                                            p.WriteLog((EPlatform.千川).ToDesc(), item.accId.ToString(), planInfo.PlanId.ToString(), returnArray.Code.ToString(), planInfo.ErrorMessage);
                                        }
                                    }
                                }
                                // Any other status means the request itself failed, so the reasons
                                // come from Fails instead of Datas.
                                if (returnArray.Status != EStatus.操作完毕)
                                {
                                    // If GetItem finds no matching bid, the null-conditional
                                    // yields null and the logged id text is only "：".
                                    foreach (Fail fail in returnArray.Fails)
                                    {
                                        // GetItem resolves the failing plan from the bids that were
                                        // sent.
                                        p.WriteLog((EPlatform.千川).ToDesc(), item.accId.ToString(), fail.GetItem<PlanBidEdit>(list2)?.PlanId.ToString() + "：", fail.Code.ToString(), fail.Message);
                                    }
                                }
                            }
                        }
                        // The task reports completion even when chunks logged failures; those show
                        // up only in the progress log.
                        return ProgressState.进度完成;
                    }
                };
                JwProgressTip.Show(progress, JwProgress.EProgressType.普通, null, null);
            }
        }

        /// <summary>
        /// Pauses or resumes the selected plans as eOpt says, sending one EditPaused request per
        /// sublist that SplitByCount makes from an account's ids with a count of 10.
        /// </summary>
        private void SetPlanStatus(SelectedIndex<long>[] items, EOptStatus eOpt)
        {
            Prilarix.Common.Progress progress = new Prilarix.Common.Progress(null, "正在执行批量操作流程");
            // idx is shared by all accounts, so the progress value counts chunks over the whole
            // run: the first chunk reports 1, and the third reports 3 even if it belongs to a
            // second account.
            int idx = 1;
            progress.StartRunFunction = delegate (Prilarix.Common.Progress p, IProgress parent)
            {
                foreach (SelectedIndex<long> selected in items)
                {
                    List<List<long>> itemKeys = ListSplitHelper<long>.SplitByCount(selected.keys, 10);
                    foreach (List<long> item in itemKeys)
                    {
                        ReturnArray<PlanInfo> returnArray = QuaveNor.Feed.Qianchuan.Plan.EditPaused(selected.accId, item.ToArray(), eOpt);
                        if (returnArray.Status != EStatus.操作完毕)
                        {
                            Fail[] fails = returnArray.Fails;
                            foreach (Fail fail in fails)
                            {
                                p.WriteLog(new string[]
                                {
                                    (EPlatform.千川).ToDesc(),
                                    selected.accId.ToString(),
                                    $"ID：{fail.GetItem<long>(item)}",
                                    fail.Code.ToString(),
                                    fail.Message
                                });
                            }
                        }
                        // These lines are a post-increment: the current idx goes to SetValue and
                        // idx moves one ahead for the next chunk.
                        Progress obj = p;
                        int idx2 = idx;
                        idx = idx2 + 1;
                        obj.SetValue(idx2);
                    }
                }
                return ProgressState.进度完成;
            };
            JwProgressTip.Show(progress, JwProgress.EProgressType.普通, null, null);
        }

        /// <summary>
        ///  设置投放时间
        /// </summary>
        private void SetScheduleTime(SelectedIndex<long>[] items)
        {
            // The dialog opens with one range from 0 to 23 as the schedule to edit; whatever the
            // user leaves in Schedule is applied to every selected plan.
            ModuleScheduleValue mpara = new ModuleScheduleValue
            {
                Schedule = new List<Range>
                {
                    new Range
                    {
                        Start = 0,
                        End = 23
                    }
                }
            };
            if (PopupItemControl.ShowDialog<ModuleScheduleValue>(mpara, null, 58.0, true, false, true, true))
            {
                Prilarix.Common.Progress progress = new Prilarix.Common.Progress(null, "正在执行批量操作流程");
                progress.StartRunFunction = delegate (Prilarix.Common.Progress p, IProgress parent)
                {
                    foreach (SelectedIndex<long> selected in items)
                    {
                        // Chunk size here is not fixed; it comes from OperManager for the
                        // account's platform, the plan-id material type and the edit operation.
                        int quantityLimit = OperManager.GetQuantityLimit((EPlatform)selected.plat, EMaterialType.计划ID, EOperationType.编辑);
                        List<List<long>> itemKeys = ListSplitHelper<long>.SplitByCount(selected.keys, quantityLimit);
                        foreach (List<long> items2 in itemKeys)
                        {
                            List<PlanEdit> list = new List<PlanEdit>();
                            foreach (long planid in items2)
                            {
                                // Without a preloaded single edit, each plan's full PlanEdit is
                                // fetched and only its ScheduleTime is replaced before the whole
                                // edit is sent back.
                                if (!this.SinglePlanModify)
                                {
                                    PlanEdit item;
                                    if (!this.GetPlanInfo(selected.accId, planid, out item))
                                    {
                                        JwMessageBox.Show("计划ID获取失败");
                                        // A failed lookup ends the whole task as failed; chunks
                                        // already sent stay applied, and the rest are never sent.
                                        return ProgressState.进度失败;
                                    }
                                    item.DeliverySetting.ScheduleTime = mpara.Schedule.ToArray<Range>();
                                    list.Add(item);
                                }
                                else
                                {
                                    PlanEdit planEdit = this.SinglePlanEdit;
                                    planEdit.DeliverySetting.ScheduleTime = mpara.Schedule.ToArray<Range>();
                                    list.Add(planEdit);
                                    // Clearing the flag means only the first plan processed uses
                                    // SinglePlanEdit; any later plan id in the run goes through
                                    // GetPlanInfo.
                                    this.SinglePlanModify = false;
                                }
                            }
                            // One Edit request goes out per chunk, and each failure is logged with
                            // the plan id GetItem picks from that chunk's ids.
                            ReturnArray<PlanInfo> returnArray = QuaveNor.Feed.Qianchuan.Plan.Edit(selected.accId, list.ToArray());
                            if (returnArray.Status != EStatus.操作完毕)
                            {
                                foreach (Fail fail in returnArray.Fails)
                                {
                                    p.WriteLog((EPlatform.千川).ToDesc(), selected.accId.ToString(), $"ID：{fail.GetItem<long>(items2)}", fail.Code.ToString(), fail.Message);
                                }
                            }
                        }
                    }
                    return ProgressState.进度完成;
                };
                JwProgressTip.Show(progress, JwProgress.EProgressType.普通, null, null);
            }
        }
    }
}
