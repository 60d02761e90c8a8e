// Moved word for word out of PlanControl.Grid.cs: the batch edit through ModuleCopyNumPlan on an older
// progress form (CacheData, SetData, MsgHelper, ModuleProgress). Another version of PlanControl.PlanEdits.cs's copy
// (CreatePlanCopyProgress, OnPlanCopyCompleting), which is built; this piece stays out.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;

using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using QuaveNor;
using QuaveNor.Toutiao;
using QuaveNor.Ellanix;
using QuaveNor.Ellanix.V4;
using static QuaveNor.Ellanix.V4.Account;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Modules;
using Prilarix.TouTiao.Client.Controls.Plan;
using Prilarix.TouTiao.Helper;
using Prilarix.TouTiao.Model;
using PlanEdit = global::QuaveNor.Model.PlanTtEdit;
using Prilarix.TouTiao.Client.Controls.EasyCopy.Models;
using PlanInfo = global::QuaveNor.Model.PlanTtInfo;
using PlanList = global::QuaveNor.Model.PlanTtList;
using EResultState = Prilarix.TouTiao.Client.Controls.Models.ResultState;

namespace Prilarix.TouTiao.Client.Controls
{
    public partial class PlanControl
    {
        #region EasyCopy_Click - 批量修改
        /// <summary>
        /// 批量修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EasyCopy_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.ContentOperation, 1001000, "打开-批量修改", "");
                if (!CenterIo.Verify.EditPlan) { return; }

                //选中数据
                List<QuaveNor.Ellanix.V4.SelectedIndex<long>> indexs = GetIndexList();
                if (indexs == null || indexs.Count == 0)
                {
                    JwMessageBox.Show("请点击选择记录");
                    return;
                }

                List<long> accIds = new List<long>();
                foreach (var item in indexs)
                {
                    // One account id is added per selection entry; GetIndexList already returns a
                    // single entry for each platform and database pair.
                    accIds.Add(item.accId);
                }


                // Only the first entry's ids are passed to the dialog.
                ModuleCopyNumPlan copy = new ModuleCopyNumPlan(accIds, indexs[0].keys)
                {
                    Width = 450,
                    Height = 280,
                };

                copy.ClickSubmit += (type, item) =>
                {
                    MEasyCopyValue value = item as MEasyCopyValue;
                    if (value == null) { return null; }

                    // Runs the bulk edit inside a progress dialog that blocks until it finishes.
                    // The result message shown is taken from the first data entry of the progress.
                    Prilarix.Common.Progress sp = CreateCopyProgress(1, value.accountId, accIds, value);
                    ModuleProgress moduleProgress = new ModuleProgress();
                    moduleProgress.SetValue(sp);
                    ShellWindow.PopupShowDialog("批量修改-计划-修改中", moduleProgress, null);

                    if (sp.State == EResultState.Failure) { return new Result(MsgHelper.ParseString(sp.Datas[0].Message), EResultState.Failure); }

                    return new Result(MsgHelper.ParseString(sp.Datas[0].Message));
                };

                copy.SetShow(this.JwDataGrid_Unit.SelectedCount);

                if (ShellWindow.PopupShowDialog("批量修改-计划", copy, Window.GetWindow(this)))
                {
                    // After success, listeners get one entry per affected account with an empty id
                    // list, which asks for account-wide reloads rather than reloads of single
                    // plans.
                    reloadTreePlanHandlers?.Invoke(accIds.Select((f) =>
                    {
                        return new QuaveNor.Ellanix.V4.SelectedIndex<long>(1, f, new List<long>(), 0);
                    }).ToList());
                    TrackingManager.ClickAsync(ETrackCode.ContentOperation, 1001001, "批量修改成功", "");
                }

                // Data is refreshed whether the dialog was confirmed or cancelled.
                this.RefreshData();
            }
            catch (Exception ex)
            {
                Logs.Error("打开批量修改", ex);
            }
        }

        /// <summary>
        /// 创建批量操作方法
        /// </summary>
        /// <param name="a">操作参数 1：修改广告 2：复制 3： 状态操作</param>
        /// <param name="accId"></param>
        /// <param name="idList"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private Prilarix.Common.Progress CreateCopyProgress(int a, long accId, List<long> idList, MEasyCopyValue value)
        {
            // idx is both the starting account position (1-based) and the step counter; it is
            // increased when the run ends or fails.
            int idx = 1;

            Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
            // The run function loads every plan in each listed account, applies the chosen
            // settings to them and saves them all. It edits whole accounts, not only the selected
            // rows.
            sp.StartRunFunction = (f) =>
            {
                try
                {
                    //账户数量
                    f.CacheData.Add(idList.Count * 0, "account");


                    //重新定义value
                    MEasyCopyValue countValue = value.CreateFullValue();


                    //请求广告列表
                    List<PlanEdit> adItems = new List<PlanEdit>();
                    // The loop is 1-based up to idList.Count, so idList[i - 1] visits every
                    // account once. For 3 accounts, i runs 1, 2, 3.
                    for (int i = idx; i < idList.Count + 1; i++)
                    {
                        List<PlanEdit> adEditList = null;
                        f.CacheData.Add(i, "adv_list");
                        // An account whose list request fails is skipped; the plans already
                        // gathered from other accounts are still saved.
                        if (MsgHelper.AnalysisError(f.SetData(QuaveNor.Toutiao.Plan.ListAll(idList[i - 1], out adEditList), "列表"), 1, "adv_list", f))
                        {
                            //构建请求广告列表
                            adEditList.ForEach((RefU) =>
                            {
                                //操作基本设置
                                countValue.CopySetting(RefU);

                                //投放目标
                                f.CacheData.Add(adItems.Count, "list_start");
                                adItems.Add(RefU);
                            });
                            //操作结束
                            f.CacheData.Add(adItems.Count, "list_end");
                        }
                    }

                    //进度界面显示数量
                    f.CacheData.Add(adItems.Count, "adv");

                    List<QuaveNor.Ellanix.V4.SelectedIndex<PlanEdit>> indexs = new List<QuaveNor.Ellanix.V4.SelectedIndex<PlanEdit>>();
                    foreach (var item in adItems)
                    {
                        // Each plan is saved as its own job, so a failure stays with that plan.
                        indexs.Add(new QuaveNor.Ellanix.V4.SelectedIndex<PlanEdit>(3, item.AccountId ?? 0, new List<PlanEdit>() { item }, 0));
                    }

                    f.SetData(TouTiao.TableDataOperation(() =>
                    {
                        return indexs;
                    }, (key) =>
                    {
                        // The tracking code depends on the operation kind: 1 gives 1001002, 2
                        // gives 1001003, anything else gives 1001004.
                        TrackingManager.ClickAsync(ETrackCode.ByAccount, a == 1 ? 1001002 : (a == 2 ? 1001003 : 1001004), "新建计划Job", "");
                        PlanEdit adItem = key.keys[0];
                        return QuaveNor.Toutiao.Plan.Save(key.accId, adItem);
                    }, "计划编辑"), 3, "save");

                    f.CacheData.Add(idx++, "end");

                }
                catch (Exception e) { f.CacheData.Add(new Result(e.Message, EResultState.Failure), idx++, "adv_save_error"); }
            };
            return sp;
        }
        #endregion
    }
}
