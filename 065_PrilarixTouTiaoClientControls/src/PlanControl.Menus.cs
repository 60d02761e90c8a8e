/*
 * Menu and button handlers for a grid of plans: they edit the delivery schedule, pause or start
 * state, budget, deep optimisation target cost, bid and delivery mode of the selected plans, and
 * they delete plans. Most handlers first check edit permission and require a selection. They then
 * seed a popup module from the item returned by SelectAccountItem, set the allowed value range,
 * subscribe a submit callback and show the popup modally through ShellWindow.PopupShowDialog. Each
 * submit callback reads the module's Result.Data and applies it to the selected plans through an
 * update routine, returning the update's result on failure or the module's own Result on success.
 * Tracking is sent only when the dialog is confirmed, and exceptions are logged rather than
 * rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Shapes;
using System.Data;
using Prilarix.Control;
using Prilarix.Common;
using Prilarix.TouTiao;
using Prilarix.TouTiao.Bll;
using Prilarix.Data;
using Prilarix.ExControl.Models;
using Prilarix.ExControl;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.TouTiao;
using log4net;
using QuaveNor.Ellanix.V4;
using Prilarix.TouTiao.Helper;
using Prilarix.TouTiao.Client.Controls.Modules;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.TouTiao.Client.Controls.Interface;
using Path = System.IO.Path;
using Prilarix.Control.Shell;
using QuaveNor.Toutiao;
using EResultState = Prilarix.TouTiao.Client.Controls.Models.ResultState;
using PlanSchedule = global::QuaveNor.Model.PlanTtSchedule;
namespace Prilarix.TouTiao.Client.Controls
{
    using Prilarix.TouTiao.Client.Controls.Interface;
    /// <summary>
    /// PlanControl.xaml 的交互逻辑
    /// </summary>
    public partial class PlanControl : MainControlContent
    {

        /// <summary>
        /// 设置当前计划投放时段
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        private void Menu_EditSchedule_Click(object a, RoutedEventArgs b)
        {
            // Any exception in this flow, including one from reading or deserializing the stored
            // schedule, is logged under the schedule label and swallowed, so the user gets no
            // error dialog.
            try
            {
                // Without edit permission the handler returns silently, with no message to the
                // user.
                if (!Cache.SelfApp.HavePermission(EPermissionOper.编辑))
                    return;
                if (JwDataGrid_Unit.SelectedCount <= 0)
                {
                    JwMessageBox.Show("你还没有选择需要修改的计划，请选择后重试！");
                    return;
                }
                string title = "设置投放时段";
                List<PlanSchedule> schedule = null;
                // When SelectAccountItem returns null, schedule stays null and the dialog opens
                // with a null schedule as its initial value.
                var item = SelectAccountItem();
                if (item != null)
                {
                    // Only the schedule column is requested for this account and plan pair.
                    DataReader reader = BPlan.SelectByPlanId(item.accountid, item.planid, new SqlColumn[] { QuaveNor.Toutiao.Plan.Schedule });
                    // A reader that yields no rows ends the handler before the dialog is built.
                    if (reader != null && reader.Read().Count() <= 0)
                        return;
                    // The stored column is JSON text that is deserialized into the list of
                    // schedule entries shown as the dialog's starting value.
                    schedule = MyJson.Deserialize<List<PlanSchedule>>((string)reader[QuaveNor.Toutiao.Plan.Schedule]);
                }
                ModuleScheduleSelect mes = new ModuleScheduleSelect()
                {
                    MaxHeight = 700
                };
                // The callback is attached before the dialog is shown, because it runs while the
                // popup is open and its return value decides what the popup receives.
                mes.ClickSubmit += ExSchedule_ClickSubmit;
                mes.SetValue(new ModuleScheduleValue() { Schedule = schedule });
                mes.SetShow(JwDataGrid_Unit.SelectedCount);
                // PopupShowDialog returns true only when the dialog is confirmed, and only then is
                // the click tracked; CallMhText runs whatever the outcome.
                if (ShellWindow.PopupShowDialog(title, mes, Window.GetWindow(this)))
                {
                    //追踪
                    TrackingManager.ClickAsync(ETrackCode.操作, 1005000, "11625", "");
                }
                CallMhText();
            }
            catch (Exception ex)
            {
                log.Error("修改投放时段", ex);
            }
        }

        /// <summary>
        /// Applies the chosen schedule through EditPlanSchedule, following the same return pattern
        /// as the other submit callbacks in this class.
        /// </summary>
        private IResult ExSchedule_ClickSubmit(UserControlPopup.ButtonType a, object b)
        {
            ModuleScheduleSelect cyx = (ModuleScheduleSelect)b;
            var mpara = cyx.Result.Data;
            IResult r = EditPlanSchedule(mpara);
            // Any state other than 成功 returns the update's own result, so the failure reaches the
            // popup; on success the module's Result is returned unchanged.
            return !(r.State == EResultState.成功) ? r : cyx.Result;
        }

        /// <summary>
        /// 设置当前计划是否暂停 *
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        private void Button_PauseOrStart_Click(object a, RoutedEventArgs b)
        {
            try
            {
                if (!Cache.SelfApp.HavePermission(EPermissionOper.编辑))
                    return;
                // The selected indexes are captured before the dialog opens, so the later
                // background status refresh works on the selection as it was at click time.
                var sourceItems = GetData_CommSelectedIndexs();
                if (JwDataGrid_Unit.SelectedCount <= 0)
                {
                    JwMessageBox.Show("你还没有选择需要操作的当前账户，请选择后重试！");
                    return;
                }
                string title = "启用或暂停";
                var item = SelectAccountItem();
                int isPause = 0;
                // The preset is the opposite of the item's current state: vpause 1 gives 0 and any
                // other value gives 1. With no item the preset is 0.
                if (item != null)
                    isPause = item.vpause == 1 ? 0 : 1;
                ModulePause dphsp = new ModulePause();
                dphsp.ClickSubmit += Dphsp_ClickSubmit;
                dphsp.SetShow(JwDataGrid_Unit.SelectedCount);
                dphsp.SetValue(isPause);
                if (ShellWindow.PopupShowDialog(title, dphsp, Window.GetWindow(this)))
                {
                    //追踪
                    TrackingManager.ClickAsync(ETrackCode.操作, 1003000, "11621", "11622");
                    // The status refresh for the captured rows runs on a thread pool worker, and
                    // only after confirmation.
                    ThreadPoolHelper.Work(() => PlanStatusSet(sourceItems), "");
                }
                CallMhText();

            }
            catch (Exception ex)
            {
                log.Error("启动或暂停计划", ex);
            }
        }

        private IResult Dphsp_ClickSubmit(UserControlPopup.ButtonType type, object cyx)
        {
            ModulePause cyx2 = (ModulePause)cyx;
            int data = cyx2.Result.Data;
            int idx = 1;
            EOptStatus status = EOptStatus.DISABLE;
            // A value of 1 means pause and maps to DISABLE; any other value maps to ENABLE. The
            // initial DISABLE is overwritten in both branches.
            if (data == 1)//暂停
                status = EOptStatus.DISABLE;
            else
                status = EOptStatus.ENABLE;
            IResult r = EditPlanStatus(status);
            return !(r.State == EResultState.成功) ? r : cyx2.Result;
        }


        /// <summary>
        ///删除当前计划 *
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        private void Button_Delete_Click(object a, RoutedEventArgs b)
        {
            try
            {
                if (!Cache.SelfApp.HavePermission(EPermissionOper.编辑))
                    return;
                // The confirmation text includes the selected count and warns that all lower level
                // data is removed too; only OK proceeds to deletion.
                if (JwMessageBox.Show("确定删除选中的 " + JwDataGrid_Unit.SelectedCount.ToString() + " 条当前账户吗，推广计划下所有创意及其他层级数据都将删除！", "注",
                    JwMessageBoxButton.OKCancel) == MessageBoxResult.OK)
                {
                    TrackingManager.ClickAsync(ETrackCode.操作, 1008000, "11668", "11669");
                    IResult r = DeletePlans();
                    // RefreshData runs as soon as DeletePlans returns, whatever state its result
                    // carries.
                    RefreshData();
                    
                }

            }
            catch (Exception ex)
            {
                log.Error("删除计划异常", ex);
            }
        }
        /// <summary>
        /// 设置当前计划预算 *
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        private void Menu_EditBudget_Click(object a, RoutedEventArgs b)
        {
            try
            {
                if (!Cache.SelfApp.HavePermission(EPermissionOper.编辑))
                    return;
                if (JwDataGrid_Unit.SelectedCount <= 0)
                {
                    JwMessageBox.Show("你还没有选择需要修改的计划，请选择后重试！");
                    return;
                }
                string title = "设置预算";
                // Stays -1 unless the item carries a positive budget.
                double Budget = -1;
                bool Contain500 = false;
                List<int> le = new List<int> { };
                var item = SelectAccountItem();
                var Searchkeys = GetData_CommSelectedKeys();
                // The keys are scanned only when there is no item with a positive budget and more
                // than one key is selected. le gets 1 for Marketing purpose and 2 for any other
                // purpose, and Contain500 is set when any Marketing key uses TOTAL budget mode.
                if (item != null && item.vbudget > 0)
                    Budget = item.vbudget;
                else if (Searchkeys != null && Searchkeys.Count > 1)
                    foreach (SearchKey si in Searchkeys)
                    {
                        // A null vmarketingpurpose fails this test and is counted in the
                        // non-Marketing group 2.
                        if ((si as PlanItem).vmarketingpurpose != null && (si as PlanItem).vmarketingpurpose == EMarketingPurpose.Marketing)
                        {
                            if (!le.Contains(1))
                                le.Add(1);
                        }
                        else
                        {
                            if (!le.Contains(2))
                                le.Add(2);
                        }
                        if ((si as PlanItem).vmarketingpurpose != null && (si as PlanItem).vmarketingpurpose == EMarketingPurpose.Marketing)
                        { if ((si as PlanItem).vbudgetmode == EBudgetType.TOTAL) Contain500 = true; }
                    }

                ModuleBid msbp = new ModuleBid()
                {
                    DescText = "",
                    Width = 200,
                    Height = 65,
                    ItemsText = "广告组数量"
                };
                // Minimum budget: a Marketing item gives 100 for DAILY and 200 for TOTAL, and any
                // other item gives 300. Without an item, any non-Marketing key gives 300, else any
                // Marketing TOTAL key gives 200, else 100. The maximum is always 9.99999999E+06.
                // Example: no item, with keys Marketing DAILY and Marketing TOTAL, gives le {1}
                // and Contain500 true, so the minimum is 200.
                if (item != null && item.vmarketingpurpose != null && item.vmarketingpurpose == EMarketingPurpose.Marketing && item.vbudgetmode == EBudgetType.DAILY)
                {
                    msbp._MinPrice = 100;
                    msbp._MaxPrice = 9.99999999E+06;
                }
                else if (item != null && item.vmarketingpurpose != null && item.vmarketingpurpose == EMarketingPurpose.Marketing && item.vbudgetmode == EBudgetType.TOTAL)
                {
                    msbp._MinPrice = 200;
                    msbp._MaxPrice = 9.99999999E+06;
                }
                else if (item != null)
                {
                    msbp._MinPrice = 300;
                    msbp._MaxPrice = 9.99999999E+06;

                }
                else if (le.Contains(2))
                {
                    msbp._MinPrice = 300;
                    msbp._MaxPrice = 9.99999999E+06;
                }
                else if (Contain500)
                {
                    msbp._MinPrice = 200;
                    msbp._MaxPrice = 9.99999999E+06;
                }
                else
                {
                    msbp._MinPrice = 100;
                    msbp._MaxPrice = 9.99999999E+06;
                }
                msbp.ClickSubmit += Msbp_ClickSubmit;
                // The current budget is passed as the item's positive budget or -1, together with
                // the selection count.
                msbp.SetShow(JwDataGrid_Unit.SelectedCount, Budget);
                if (ShellWindow.PopupShowDialog(title, msbp, Window.GetWindow(this)))
                {
                    //追踪
                    TrackingManager.ClickAsync(ETrackCode.操作, 1002000, "11677", "11622");
                }
                CallMhText();
            }
            catch (Exception ex)
            {
                log.Error("修改设置预算", ex);
            }
        }

        private IResult Msbp_ClickSubmit(UserControlPopup.ButtonType type, object cyx)
        {
            ModuleBid cyx2 = (ModuleBid)cyx;
            var priceItem = cyx2.Result.Data;

            // The entered value goes to EditPlanBudget as-is; the range set on the module is the
            // only bound applied before it.
            IResult r1 = EditPlanBudget(priceItem);
            return !(r1.State == EResultState.成功) ? r1 : cyx2.Result;
        }

        /// <summary>
        /// 设置当前计划深度优化目标成本 *
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        private void button_EditDeepcpabid_Click(object a, RoutedEventArgs b)
        {
            try
            {
                if (!Cache.SelfApp.HavePermission(EPermissionOper.编辑))
                    return;
                if (JwDataGrid_Unit.SelectedCount <= 0)
                {
                    JwMessageBox.Show("你还没有选择需要修改的计划，请选择后重试！");
                    return;
                }
                string title = "设置深度优化目标";
                double deep = -1;
                var item = SelectAccountItem();
                // Stays -1 unless the item has a positive vdeepcpabid.
                if (item != null && item.vdeepcpabid > 0)
                    deep = item.vdeepcpabid;
                ModuleBid msbp = new ModuleBid()
                {
                    Width = 360,
                    DescText = "",
                    ItemsText = "广告组数量"
                };
                msbp.ClickSubmit += Msbp_ClickSubmit1;
                msbp.SetShow(JwDataGrid_Unit.SelectedCount, deep);
                // The deep target cost range is fixed at 0.1 to 10000 and does not depend on plan
                // type.
                msbp._MinPrice = 0.1;
                msbp._MaxPrice = 10000;
                if (ShellWindow.PopupShowDialog(title, msbp, Window.GetWindow(this)))
                {
                    //追踪
                    TrackingManager.ClickAsync(ETrackCode.操作, 1007000, "11680", "");
                }
                CallMhText();
            }
            catch (Exception ex)
            {
                log.Error("修改设置深度优化目标成本", ex);
            }
        }

        private IResult Msbp_ClickSubmit1(UserControlPopup.ButtonType type, object cyx)
        {
            ModuleBid cyx2 = (ModuleBid)cyx;
            var priceItem = cyx2.Result.Data;
            // The entered value is held in a kc instance, and its azp method is the per-key action
            // that Finish runs over GetData_CommSelectedIndexs with long keys.
            var deep = new kc { priceItem = priceItem };
            IResult r = Finish<long>(GetData_CommSelectedIndexs, k => deep.azp(k), "修改成功！");
            return !(r.State == EResultState.成功) ? r : cyx2.Result;
        }

        /// <summary>
        /// 设置当前计划出价
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        private void button_EditBid_Click(object a, RoutedEventArgs b)
        {
            try
            {
                if (!Cache.SelfApp.HavePermission(EPermissionOper.编辑))
                    return;
                if (JwDataGrid_Unit.SelectedCount <= 0)
                {
                    JwMessageBox.Show("你还没有选择需要修改的计划，请选择后重试！");
                    return;
                }
                string title = "设置出价";
                double bid = -1;
                var item = SelectAccountItem();//第一条bid数据
                var prservalues = GetData_CommSelectedKeys();
                List<int> le = new List<int> { };//广告类型不相同时元素为2
                EPlanBidType bidtype = EPlanBidType.launched;
                string ExcitrationType;//按广告类型区分上限下线
                // The scan runs only when more than one key is selected. le collects 1 for
                // launched, 2 for download, and 3 for message or app_ios_active; any other bid
                // type adds nothing.
                if (prservalues.Count > 1)
                {
                    foreach (SearchKey sk in prservalues)
                    {
                        bidtype = (sk as PlanItem).vbidtype;
                        if (bidtype == EPlanBidType.launched && !le.Contains(1))
                        {
                            le.Add(1);
                        }
                        else if (bidtype == EPlanBidType.download && !le.Contains(2))
                        {
                            le.Add(2);
                        }
                        else if (bidtype == EPlanBidType.message || bidtype == EPlanBidType.app_ios_active)
                        {
                            if (!le.Contains(3))
                                le.Add(3);
                        }
                    }

                }
                // The item's bidtype text chooses the range first; the categories in le are used
                // only when this text is null or empty.
                if (item != null)
                    ExcitrationType = item.bidtype;
                else
                    ExcitrationType = null;
                if (item != null)
                {
                    // A positive vbids is used, otherwise vcpabid. Example: vbids 0 and vcpabid
                    // 12.5 give a preset bid of 12.5.
                    bid = item.vbids <= 0 ? item.vcpabid : item.vbids;
                }
                ModuleBid board_bid = new ModuleBid()
                {
                    Width = 400,
                    DescText = "",
                    ItemsText = "广告组数量"
                };
                // 激活 allows 0.2 to 100, 下载 allows 4 to 100, and 页面访问 or 表单提交 allow 0.1 to 10000.
                // Any other non-empty text leaves the module's range as constructed.
                if (!string.IsNullOrEmpty(ExcitrationType))//广告有类型
                {
                    if (ExcitrationType == "激活")
                    {
                        board_bid._MaxPrice = 100;
                        board_bid._MinPrice = 0.2;
                    }
                    else if (ExcitrationType == "下载")
                    {
                        board_bid._MaxPrice = 100;
                        board_bid._MinPrice = 4;
                    }
                    else if (ExcitrationType == "页面访问" || ExcitrationType == "表单提交")
                    {
                        board_bid._MaxPrice = 10000;
                        board_bid._MinPrice = 0.1;
                    }
                }
                else if (le.Count == 1 && le.Contains(1) && le[0] == 1)
                {
                    board_bid._MaxPrice = 100;
                    board_bid._MinPrice = 0.2;
                }
                else if (le.Count == 1 && le.Contains(2) && le[0] == 2)
                {
                    board_bid._MaxPrice = 100;
                    board_bid._MinPrice = 4;
                }
                else if (le.Count == 1 && le.Contains(3) && le[0] == 3)
                {
                    board_bid._MaxPrice = 10000;
                    board_bid._MinPrice = 0.1;
                }

                else
                {
                    board_bid._MaxPrice = 100;
                    board_bid._MinPrice = 4;
                }
                board_bid.ClickSubmit += Board_bid_ClickSubmit;
                
                board_bid.SetShow(JwDataGrid_Unit.SelectedCount, bid);
                if (ShellWindow.PopupShowDialog(title, board_bid, Window.GetWindow(this)))
                {
                    //追踪
                    TrackingManager.ClickAsync(ETrackCode.操作, 1006000, "12421", "");
                }
               // The bid dialog reloads the grid data whatever the dialog outcome, where the other
               // dialogs call CallMhText instead.
               RefreshData();
            }
            catch (Exception ex)
            {
                log.Error("修改计划出价", ex);
            }
        }

        private IResult Board_bid_ClickSubmit(UserControlPopup.ButtonType type, object cyx)
        {
            ModuleBid cyx2 = (ModuleBid)cyx;
            var priceItem = cyx2.Result.Data;

            // RunEach applies Update_Plan_Bid with the entered value and reports the given success
            // text.
            IResult r2 = RunEach(() => Update_Plan_Bid(priceItem), "修改成功！");

            return !(r2.State == EResultState.成功) ? r2 : cyx2.Result;
        }

        /// <summary>
        /// 设置当前计划发放方式 *
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        private void button_EditSpeed_Click(object a, RoutedEventArgs b)
        {
            try
            {
                if (!Cache.SelfApp.HavePermission(EPermissionOper.编辑))
                    return;
                if (JwDataGrid_Unit.SelectedCount <= 0)
                {
                    JwMessageBox.Show("你还没有选择需要修改的计划，请选择后重试！");
                    return;
                }
                string title = "设置发放方式";
                var item = SelectAccountItem();//第一条数据
                int speed = 0;
                // The preset is 0 unless the item's vflowcontrolmode is non-negative; the int is
                // then cast straight to EGroupPutInSpeedType.
                if (item != null && item.vflowcontrolmode >= 0)
                {
                    speed = item.vflowcontrolmode;

                }
                ModuleDeliveryMode va = new ModuleDeliveryMode()
                {
                    Width = 258
                };

                va.ClickSubmit += Va_ClickSubmit;
                va.SetShow(JwDataGrid_Unit.SelectedCount);
                va.SetValue((EGroupPutInSpeedType)speed);
                if (ShellWindow.PopupShowDialog(title, va, Window.GetWindow(this)))
                {
                    //追踪
                    TrackingManager.ClickAsync(ETrackCode.操作, 1006001, "12433", "");
                    // Here CallMhText runs only after confirmation, unlike the other edit dialogs,
                    // which call it whatever the outcome.
                    CallMhText();
                }
            }
            catch (Exception ex)
            {
                log.Error("修改设置发放方式", ex);
            }
        }

        private IResult Va_ClickSubmit(UserControlPopup.ButtonType type, object cyx)
        {
            ModuleDeliveryMode cyx2 = (ModuleDeliveryMode)cyx;
            var value = cyx2.Result.Data;
            // RunEach applies the chosen delivery mode through Update_Plan_SpeedType, and the
            // result follows the same failure-or-module-Result rule.
            IResult r3 = RunEach(() => Update_Plan_SpeedType(value), "修改成功！");
            return !(r3.State == EResultState.成功) ? r3 : cyx2.Result; ;
        }
    }
}
