/*
 * Part of the plan-management grid: it computes new bids for a batch bid edit, handles batch
 * deletion and batch schedule edits, filters the grid by group, and feeds the grid its data. Batch
 * writes go through Permission.CanWrite first and then Permission.FreshAcc_PlanReport, which
 * receives GetSelectAccIds as the account source and a per-account callback that does the work and
 * returns progress entries. After a write, the grid is refreshed through RefreshData or
 * UpdateOptStatusCommand. Grid indexes and items both come from GetSearchIndexs.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.QianChuan.Client.Controls.Interface;
using Prilarix.QianChuan.Client.Controls.Modules;
using Prilarix.QianChuan.Helper;
using Prilarix.QianChuan.Model;
using QuaveNor;
using QuaveNor.Feed.Qianchuan;
using QuaveNor.Ellanix.V4;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using Prilarix.QianChuan.Client.Common;
using Permission = Prilarix.QianChuan.Client.Tasks.TaskDialogHelper;
using EResultState = Prilarix.QianChuan.Client.Controls.Models.ResultState;

namespace Prilarix.QianChuan.Client.Controls
{
    using Prilarix.QianChuan.Client.Controls.Interface;
    /// <summary>
    /// 计划管理
    /// </summary>
    public partial class PlanControl : MainControlContent
    {
        /// <param name="planIds">要设置的计划ids</param>
        /// <param name="priceItem">选择的价格</param>
        public List<PlanBidEdit> SetBidItems(List<long> planIds, MEditPriceItem priceItem)
        {
            var datas = _keyMoney;

            var list = new List<PlanBidEdit>();

            // A null or empty id list gives an empty result, so callers never get null.
            if (planIds == null || planIds.Count == 0)
                return list;


            for (int i = 0; i < planIds.Count; i++)
            {
                var item = new PlanBidEdit();
                double oldValue = 0;
                var v = datas.Find(p => (p as PlanItem).planid == planIds[i]) as PlanItem;
                if (v != null)
                {
                    oldValue = v.vdcpabid;
                }

                // Plans missing from _keyMoney keep oldValue 0 and are skipped here, so v is
                // non-null from this point on. A skipped plan still uses up its index i, which
                // matters for the 等差 spread.
                if (oldValue <= 0)
                    continue;
                switch (priceItem.Type)
                {
                    case EEditPriceType.自定义:
                        item.Bid = priceItem.Value;
                        break;
                    case EEditPriceType.成本百分比增减:
                        // A factor of 1 or more is capped at MaxValue. Below 1, MaxValue acts as a
                        // floor. For example, factor 0.8 on a bid of 10 with MaxValue 5 gives 8,
                        // while the same factor with MaxValue 9 gives 9.
                        if (priceItem.Value >= 1)
                        {
                            if (priceItem.Value * oldValue > priceItem.MaxValue)
                                item.Bid = priceItem.MaxValue;
                            else
                                item.Bid = Math.Round(priceItem.Value * oldValue, 2);
                        }
                        else if (priceItem.Value * oldValue > priceItem.MaxValue)
                        {
                            item.Bid = Math.Round(priceItem.Value * oldValue, 2);
                        }
                        else
                        {
                            item.Bid = priceItem.MaxValue;
                        }
                        break;
                    case EEditPriceType.值增减:
                        // A positive step is capped at MaxValue, and a zero or negative step is
                        // floored at it. For example, a bid of 10 with step -3 and MaxValue 8
                        // gives 8 instead of 7. The sum is not rounded.
                        if (priceItem.Value > 0)
                        {
                            if ((oldValue + priceItem.Value) > priceItem.MaxValue)
                                item.Bid = priceItem.MaxValue;
                            else
                                item.Bid = oldValue + priceItem.Value;
                        }
                        else if (priceItem.Value <= 0)
                        {
                            if ((oldValue + priceItem.Value) < priceItem.MaxValue)
                                item.Bid = priceItem.MaxValue;
                            else
                                item.Bid = oldValue + priceItem.Value;
                        }
                        break;
                    case EEditPriceType.等差:
                        // Spreads bids evenly by list position, from Value at the first id to
                        // MaxValue at the last. The step is truncated to whole cents. For example,
                        // 4 ids from 1 to 2 give step (long)(33.33) = 33, so the bids are 1, 1.33,
                        // 1.66 and 2. With a single id, only the i == 0 branch runs and its bid is
                        // Value.
                        var all = priceItem.MaxValue - priceItem.Value;
                        var p = (double)planIds.Count;
                        //每次差多少
                        var div = (long)(all / (p - 1) * 100);
                        if (i == 0)
                        {
                            item.Bid = priceItem.Value;
                        }
                        else if (i == planIds.Count - 1)
                        {
                            item.Bid = priceItem.MaxValue;
                        }
                        else
                        {
                            item.Bid = Math.Round(div * i / 100d + priceItem.Value, 2);
                        }
                        break;
                }
                item.AccountId = v.accountid;
                item.PlanId = planIds[i];
                // A zero or negative result, for example from a negative 自定义 value or a spread
                // going below zero, drops the plan from the result.
                if (item.Bid > 0)
                    list.Add(item);
            }
            return list;
        }


        #region 按钮点击 业务逻辑实现
        /// <summary>
        /// 批量删除计划
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Button_Delete_Click(object sender, RoutedEventArgs e)
        {
            // Any exception is logged instead of propagating out of the click handler.
            try
            {
                if (!Permission.CanWrite(EPermissionOper.Edit))
                    return;
                // The confirmation text shows the grid's selected count. The deletion itself
                // deletes whatever keys FreshAcc_PlanReport passes for each account.
                var r = JwMessageBox.Show("确定要删除" + JwDataGrid_Unit.SelectedCount.ToString() + "个计划吗?", "询问", JwMessageBoxButton.OKAndCancel);
                if (r == MessageBoxResult.OK)
                {
                    TrackingManager.ClickAsync(ETrackCode.千川, 1008000, "批量删除计划", "");
                    // idx is captured by the callback and increments once per account call,
                    // numbering each account's progress entry 1, 2, 3 and so on.
                    var idx = 1;
                    Permission.FreshAcc_PlanReport(() => { return GetSelectAccIds(); }, (pl) =>
                    {
                        List<IProgress> result = new List<IProgress>() { ProgressHelper.CreateProgressByList(idx++ + ":", pl.keys) };

                        // Deletes all keys for one account in a single call. The returned progress
                        // list is built from the same keys.
                        QuaveNor.Feed.Qianchuan.Plan.Delete(pl.accId, pl.keys.ToArray());
                        return result;
                    }, "删除计划");
                    TrackingManager.ClickAsync(ETrackCode.千川, 1008001, "批量删除计划", "");
                    // Reloads the grid on the calling thread. Account overview figures are then
                    // refreshed on a worker thread so that the click handler does not wait for
                    // them.
                    RefreshData();


                    ThreadPoolHelper.Work(() =>
                    {
                        //刷新账户概况
                        List<SelectedIndex<long>> accs = GetSelectAccIds();
                        AccReportGet_Executer?.Invoke(accs);
                    }, "");
                }
            }
            catch (Exception ex)
            {
                _errLog.Error("删除异常", ex);
            }
        }

        void Button_ScheduleSet_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!Permission.CanWrite(EPermissionOper.Edit))
                    return;
                // Stops with a prompt when nothing is selected, before any popup is opened.
                if (JwDataGrid_Unit.SelectedCount <= 0)
                {
                    JwMessageBox.Show("请先选择要的计划");
                    return;
                }
                string title = "编排最大化修改";
                // The popup starts with a null schedule, so no existing plan schedule is preloaded
                // into it.
                List<QuaveNor.Feed.Qianchuan.PlanSchedule> date = null;

                ClosePopups();
                var module = new ModuleScheduleSelect { MaxHeight = 700 };
                // The actual write happens in ModuleSchedule_ClickSubmit when the popup is
                // submitted. The dialog's return value only decides whether the confirm click is
                // tracked.
                module.ClickSubmit += ModuleSchedule_ClickSubmit;
                module.SetValue(new ModuleScheduleValue
                {
                    Schedule = date
                });
                module.SetShow(JwDataGrid_Unit.SelectedCount);
                if (ShellWindow.PopupShowDialog(title, module, Window.GetWindow(this)))
                {
                    TrackingManager.ClickAsync(ETrackCode.千川, 1004000, "编排最大化修改", "");
                }

                // Refreshes the grid whether the dialog was confirmed or cancelled.
                UpdateOptStatusCommand();
            }
            catch (Exception ex)
            {
                _errLog.Error("编排修改异常", ex);
            }
        }

        /// <summary>
        /// 编排最大化修改提交
        /// </summary>
        IResult ModuleSchedule_ClickSubmit(UserControlPopup.ButtonType type, object obj)
        {
            TrackingManager.ClickAsync(ETrackCode.千川, 1004001, "编排最大化修改确定", "");
            var module = (ModuleScheduleSelect)obj;
            var mpara = module.Result.Data;
            // Applies the popup's chosen schedule to each selected account through
            // GetScheduleProgress.
            var result = Permission.FreshAcc_PlanReport(() => { return GetSelectAccIds(); }, (item) => GetScheduleProgress(item, mpara), "编排最大化修改");
            // On success the popup receives the module's own result. Otherwise it receives the
            // failure result from FreshAcc_PlanReport.
            if (result.State == EResultState.Success)
                return module.Result;
            return result;
        }


        /// <summary>
        /// 更新修改
        /// </summary>
        void UpdateOptStatusCommand()
        {
            // Queues the grid refresh on the UI dispatcher, so the method returns before the
            // refresh runs. Errors are logged inside because they happen after the caller has
            // returned.
            InvokeHelper.BeginInvoke(() =>
            {
                try
                {
                    JwDataGrid_Unit.FreshChontrol();
                }
                catch (Exception ex)
                {
                    _errLog.Error("刷新列表", ex);
                }
            });
        }
        #endregion

        #region 分组筛选
        /// <summary>
        /// 双击分组名称
        /// </summary>
        void TextBlockGroup_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Only double-clicks act. ClickCount is 2 or more on the second press.
            if (e.ClickCount >= 2)
            {
                var textBlock = sender as TextBlock;
                if (textBlock == null)
                    return;
                ClosePopups();
                // The TextBlock's Tag carries the group id and its Text the group name. Both are
                // passed on to GroupSelect_Executer, which is expected to end up calling
                // SetGroupFilter.
                GroupSelect_Executer?.Invoke(new KeyValueItem { Tag = textBlock.Tag, Key = textBlock.Text });
            }
        }

        /// <summary>
        /// 按分组筛选计划
        /// </summary>
        internal void SetGroupFilter(KeyValueItem item)
        {
            if (item == null)
                return;
            // A Tag that cannot be converted becomes 0, and a non-positive id leaves the current
            // filter unchanged.
            long groupId = MyConvert.ToLong(item.Tag, 0);
            if (groupId <= 0)
                return;
            // Registers a named "分组" filter, displayed with the group name, that matches rows
            // whose GroupId equals the chosen id.
            JwDataGrid_Unit.SetFilterCustomWhere("分组", item.Key, Prilarix.Data.V3.QianChuan.GroupList.GroupId == groupId);
        }
        #endregion

        #region 数据加载
        SearchIndex[] GetDataIndexs(ExGridDataCondition condition)
        {
            return GetSearchIndexs(condition);
        }

        IJwDataGridItem[] GetDataItems(ExGridDataCondition condition)
        {
            // Uses the same GetSearchIndexs query as GetDataIndexs, so the items returned line up
            // with the index list the grid received.
            IJwDataGridItem[] items = _dataPlan.GetIndexs<PlanItem>(GetSearchIndexs(condition));
            return items;
        }

        /// <summary>
        /// 加载高级搜索模板
        /// </summary>
        void LoadSearchTemplates()
        {
            // Templates are fetched on the calling thread for the current user. Only the
            // ItemsSource assignment is marshalled to the UI thread.
            var templates = AdvSearchManager.GetSearchTemplates(_searchTemplateKey, QuaveNor.Ellanix.V4.User.UserId, Prilarix.Data.V3.QianChuan.DataBase);
            InvokeHelper.BeginInvoke(() =>
            {
                JwComboBoxSearch_AdvSearch.ItemsSource = templates;
            }, this);
        }
        #endregion
    }
}
