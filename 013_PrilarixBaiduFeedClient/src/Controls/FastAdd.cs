/*
 * Batch-edits plan and unit settings on MFastAdd rows inside a popup, with one dialog for each
 * setting. Each setting has a toolbar handler and a row handler. The toolbar handler takes the
 * filtered selection from CheckSelectDataFilter, and the row handler takes one row from the
 * clicked button's Tag. Both pass a list to a shared Update method, which pre-fills the dialog
 * only when exactly one row is selected. On confirmation it writes the result into each row's Plan
 * or Group model and its display text, and most of these methods then call Verify. Exceptions
 * raised in the Update method bodies are logged through ApplicationLogger, not rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Prilarix.Baidu.Feed.Client.Common;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using QuaveNor.Feed.Baidu.Model;
using Prilarix.SDKV3.Feed.Baidu;
using GroupEdit = QuaveNor.Model.GroupBfEdit;
using PlanEdit = QuaveNor.Model.PlanBfEdit;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// FastAdd.xaml 的交互逻辑
    /// </summary>
    public partial class FastAdd : UserControlPopup, IResultFilter<MFastAddInfo>
    {
        #region 高级设置

        /// <summary>
        ///   修改出价方式
        ///  80= 最大化点击
  
        ///     82= 目标ROI
        /// </summary>
        private void Btn_UpdateBid_Click(object sender, RoutedEventArgs e)
        {
            List<MFastAdd> aSelectedItems = null;

            // A false result ends the click without opening a dialog. On true, the out list holds
            // the rows the dialog will edit.
            if (!this.CheckSelectDataFilter(out aSelectedItems))
            {
                return;
            }
            this.UpdateBid(aSelectedItems);
        }

        private void UpdateBid(object sender, RoutedEventArgs e)
        {
            // On the row-button path, the row travels in the button's Tag. A Tag that is not an
            // MFastAdd ends the click without opening a dialog.
            MFastAdd mAdd = (sender as JwButtonImage).Tag as MFastAdd;
            if (mAdd == null)
            {
                return;
            }

            this.UpdateBid(new List<MFastAdd>() { mAdd });
        }
        //修改出价方式
        private void UpdateBid(List<MFastAdd> aSelectedItems)
        {
            try
            {
                // The choice labels reach the dialog as one '&'-joined string.
                ModuleBid win = new ModuleBid
                {
                    Height = 80
                };
                win.ItemsText = "最大化点击&目标转化成本&目标ROI";
                // The dialog starts in Auto mode, and only the single-row case below can switch it
                // to Manual.
                MEditPriceItemEx meditpriceex = new MEditPriceItemEx
                {
                    Type = EEditPriceType.Auto

                };
                if (aSelectedItems.Count == 1)
                {
                    double? budget = aSelectedItems[0].Plan.Budget;
                    double num = 0.0;
                    // A single row with a positive plan budget opens the dialog in Manual mode
                    // with that budget as its value. For example, a budget of 50 gives Manual and
                    // 50, while a null or zero budget keeps Auto. With several rows, nothing is
                    // pre-filled.
                    if (budget.GetValueOrDefault() > num & budget.HasValue)
                    {
                        meditpriceex.Type = EEditPriceType.Maunal;
                        MEditPriceItemEx meditpriceitemEx = meditpriceex;
                        budget = aSelectedItems[0].Plan.Budget;
                        meditpriceitemEx.Value = budget.GetValueOrDefault();
                    }
                }
                // The edit is applied in the ClickSubmit handler, not from PopupShowDialog's
                // return value, and only for the EPopup.TRUE button. Any other button leaves the
                // rows as they were.
                win.ClickSubmit += (button) =>
                {
                    if (button == EPopup.TRUE)
                    {
                        MBidMode result = win.Result;

                        // A subject-4 plan with both bid types 0 and the unit-wide box
                        // unticked is rejected. The check runs before any row is written, so a
                        // rejection leaves every selected row untouched.
                        foreach (MFastAdd item in aSelectedItems)
                        {
                            if(item.Plan.Subject==4 && result.AutoBidType==0 && result.AutoRoiTargetType == 0&&win.ChkLB.IsChecked == false)
                            {
                                MessageBox.Show("目标转化成本与目标ROI必须开启动态出价");
                                return;
                            }
                        }

                        foreach (MFastAdd item in aSelectedItems)
                        {
                            // Every selected row receives the same dialog result. A checkbox that
                            // is unchecked or null is stored as "否".
                            item.bid = result.AutoBidType;
                            item.bidtarget = result.AutoBidTarget;
                            item.bidtype = result.AutoRoiTargetType;
                            item.bidmode = result.RoiBidMode;
                            item.bidratio = result.RoiBidRatio;
                            item.isalladgroup = win.ChkLB.IsChecked == true ? "是" : "否";

                            // Bid type 82 clears the manual price and shows "/" in the static
                            // price column. Other bid types leave both fields as they were.
                            if (result.AutoBidType == 82)
                            {
                                item.staticprice = "/";

                                item.ManualPrice = null;
                            }
                            // Verify is re-run for each row with the plan subject and the unit's
                            // bid type, after all the new values are in place.
                            item.Verify((int)item.Plan.Subject, item.Group.Bidtype);

                        }
                    }

                };
                win.SetValue(meditpriceex);
                // The dialog is shown with this control's window as its owner, and the title names
                // the bid-mode edit.
                ShellWindow.PopupShowDialog("修改出价方式", win, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                ApplicationLogger.Error("修改出价方式 出错", ex);
            }
        }
        #endregion



        #region 计划和单元基础设置

        //修改应用设置
        private void Update_Apps(List<MFastAdd> selectedItems)
        {
            try
            {
                // The PlanEdit carries only the existing app info into the dialog.
                PlanEdit plan = new PlanEdit();
                ModuleAndriodIOSApps win = new ModuleAndriodIOSApps(true);
                // The first row's subject decides the dialog layout for the whole selection and is
                // later handed to the submit handler.
                int sub = selectedItems[0].Plan.Subject.Value;
                if (selectedItems.Count == 1)
                {
                    foreach (MFastAdd item in selectedItems)
                    {
                        if (item.Plan != null && item.Plan.Appinfo != null)
                        {
                            plan.Appinfo = item.Plan.Appinfo;
                            // The account id goes through MyConvert.ToLong with 0 as its fallback,
                            // and then the row's saved app info is pre-filled.
                            win.LoadApps(MyConvert.ToLong(selectedItems[0].AccountId, 0L));
                            win.SetValue(new List<PlanEdit>() { plan });
                        }
                    }
                    // Subject 2 shows the app and URL boxes. Subject 3 shows the options box and
                    // loads the account's apps. Any other subject ends the call without a dialog.
                    if (sub == 2)
                    {
                        win.JwGroupBox_Opts.Visibility = Visibility.Collapsed;
                        win.JwGroupBox_apps.Visibility = Visibility.Visible;
                        win.JwGroupBox_urls.Visibility = Visibility.Visible;
                    }
                    else if (sub == 3)
                    {
                        win.JwGroupBox_Opts.Visibility = Visibility.Visible;
                        win.JwGroupBox_apps.Visibility = Visibility.Collapsed;
                        win.JwGroupBox_urls.Visibility = Visibility.Collapsed;
                        win.LoadApps(MyConvert.ToLong(selectedItems[0].AccountId, 0L));
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    // With several rows, every row must share the first row's subject. For
                    // example, subjects 2,2,2 proceed with the subject-2 layout, while 2,3 stop
                    // with a message.
                    bool sameSubject = true;
                    foreach (MFastAdd item in selectedItems)
                    {
                        if (sub != item.Plan.Subject.Value)
                        {
                            sameSubject = false;
                            break;
                        }
                    }
                    if (sameSubject)
                    {
                        if (sub == 2)
                        {
                            win.JwGroupBox_Opts.Visibility = Visibility.Collapsed;
                            win.JwGroupBox_apps.Visibility = Visibility.Visible;
                            win.JwGroupBox_urls.Visibility = Visibility.Visible;
                        }
                        else if (sub == 3)
                        {
                            win.JwGroupBox_Opts.Visibility = Visibility.Visible;
                            win.JwGroupBox_apps.Visibility = Visibility.Collapsed;
                            win.JwGroupBox_urls.Visibility = Visibility.Collapsed;
                            win.LoadApps(MyConvert.ToLong(selectedItems[0].AccountId, 0L));
                        }
                        else
                        {
                            return;
                        }
                    }
                    else
                    {
                        JwMessageBox.Show("请选择相同营销目标的关键词再修改");
                        return;
                    }
                }
                // Submission is handled by Update_Apps_Submit, which receives the rows, the dialog
                // and the shared subject.
                win.ClickSubmit += (button) => this.Update_Apps_Submit(button, selectedItems, win, sub);
                ShellWindow.PopupShowDialog("", win, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                ApplicationLogger.Error("", ex);
            }
        }

        //推广状态
        private void Btn_JiHuaTuiGuang_Click(object sender, RoutedEventArgs e)
        {
            List<MFastAdd> aSelectedItems;
            if (this.CheckSelectDataFilter(out aSelectedItems) == false)
            {
                return;
            }
            this.Update_JiHuaTuiGuang(aSelectedItems);


        }
        /// <summary>
        /// This row variant wraps the clicked row in a one-item list, so one Update method serves
        /// both the toolbar path and the row path.
        /// </summary>
        private void Btn_JiHuaTuiGuang_Click1(object sender, RoutedEventArgs e)
        {

            MFastAdd _info = (sender as JwButtonImage).Tag as MFastAdd;

            if (_info == null)
            {
                return;
            }
            this.Update_JiHuaTuiGuang(new List<MFastAdd>() { _info });
        }
        //修改计划推广状态
        private void Update_JiHuaTuiGuang(List<MFastAdd> aSelectedItems)
        {
            try
            {
                ModulePause mp = new ModulePause();
                if (aSelectedItems.Count == 1)
                {
                    // Only a single row pre-fills the dialog, and a null pause flag shows as
                    // false.
                    mp.SetValue(aSelectedItems[0].Plan.Pause.GetValueOrDefault());
                }
                bool? flag = ShellWindow.PopupShowDialog("修改计划推广状态", mp, Window.GetWindow(this));
                // Only a true dialog result applies the change. A false or null result leaves the
                // rows untouched.
                if (flag == true)
                {
                    // One status is written to every row, both as the "是"/"否" text and as
                    // Plan.Pause. Unlike most edits here, Verify is not called.
                    bool status = mp.Result.Data;
                    for (int i = 0; i < aSelectedItems.Count; i++)
                    {
                        aSelectedItems[i].planpause = status ? "是" : "否";
                        aSelectedItems[i].Plan.Pause = status;
                    }
                }
            }
            catch (Exception ex)
            {
                ApplicationLogger.Error("修改计划推广状态", ex);
            }
        }

        //修改推广时段
        private void Btn_Update_DateSet(object sender, RoutedEventArgs e)
        {
            List<MFastAdd> aSelectedItems;
            if (this.CheckSelectDataFilter(out aSelectedItems) == false)
            {
                return;
            }
            this.Update_DateSet(aSelectedItems);
        }

        private void Btn_Update_DateSet1(object sender, RoutedEventArgs e)
        {
            MFastAdd _info = (sender as JwButtonImage).Tag as MFastAdd;
            if (_info == null)
            {
                return;
            }
            this.Update_DateSet(new List<MFastAdd>() { _info });
        }

        /// <summary>
        /// 修改推广时段
        /// </summary>
        private void Update_DateSet(List<MFastAdd> aSelectedItems)
        {
            try
            {
                ModuleDateSet ds = new ModuleDateSet
                {
                    Width = 300,
                    Height = 80
                };

                DateModel dm = new DateModel();
                if (aSelectedItems.Count == 1)
                {

                    // A single row pre-fills its start and end times as text. A missing time
                    // becomes default(DateTime) formatted by ToString.
                    dm.StartDate = aSelectedItems[0].Plan.StartTime.GetValueOrDefault().ToString();
                    dm.EndDate = aSelectedItems[0].Plan.EndTime.GetValueOrDefault().ToString();
                    ds.SetValue(dm);
                }
                bool? popupShowDialog = ShellWindow.PopupShowDialog("设定推广时段", ds, Window.GetWindow(this));
                if (popupShowDialog == true)
                {
                    DateModel modeltime = ds.Result.Data;

                    // The long-term label from the dialog is replaced by null before conversion,
                    // rather than being parsed as a date.
                    if ("长期投放" == modeltime.EndDate)
                    {
                        modeltime.EndDate = null;
                    }
                    foreach (MFastAdd item in aSelectedItems)
                    {
                        item.Plan.StartTime = MyConvert.ToNullableDateTime(modeltime.StartDate);
                        item.Plan.EndTime = MyConvert.ToNullableDateTime(modeltime.EndDate);
                        // A null end time shows the long-term text. Otherwise the display joins
                        // the dialog's start and end strings with an em dash.
                        if (item.Plan.EndTime == null)
                        {
                            item.promotetime = "2010-10-01—长期投放";
                        }
                        else
                        {
                            item.promotetime = modeltime.StartDate + "—" + modeltime.EndDate;
                        }
                        item.Verify((int)item.Plan.Subject, item.Group.Bidtype);
                    }
                }
            }
            catch (Exception ex)
            {
                ApplicationLogger.Error("修改推广时段", ex);
            }
        }

        //修改投放时间
        private void Btn_Update_Schedule_Click(object sender, RoutedEventArgs e)
        {
            List<MFastAdd> aSelectedItems;
            if (this.CheckSelectDataFilter(out aSelectedItems) == false)
            {
                return;
            }
            this.Update_Schedule(aSelectedItems);
        }

        private void Btn_Update_Schedule_Click1(object sender, RoutedEventArgs e)
        {
            MFastAdd _info = (sender as JwButtonImage).Tag as MFastAdd;
            if (_info == null)
            {
                return;
            }
            this.Update_Schedule(new List<MFastAdd>() { _info });
        }
        /// <summary>
        /// 修改投放时间
        /// </summary>
        private void Update_Schedule(List<MFastAdd> aSelectedItems)
        {
            try
            {
                ModuleScheduleSet mss = new ModuleScheduleSet
                {
                    Height = 250
                };
                
                // Pre-filling happens only for a single row whose schedule text is neither empty
                // nor the all-slots label. In every other case, the dialog opens blank.
                if (aSelectedItems.Count == 1 && "全部时段" != aSelectedItems[0].schedule)
                {
                    if (!string.IsNullOrEmpty(aSelectedItems[0].schedule))
                    {
                        ScheduleModel sm = new ScheduleModel();
                        sm.Schedules = aSelectedItems[0].Plan.Schedule;
                        mss.SetValue(sm);
                    }
                }
                bool? popupShowDialog2 = ShellWindow.PopupShowDialog("设定投放时段", mss, Window.GetWindow(this));
                if (popupShowDialog2 == true)
                {
                    ScheduleModel scheduleModel = mss.Result.Data;
                    foreach (MFastAdd item in aSelectedItems)
                    {

                        // All rows receive the same Schedules array instance, so an in-place
                        // change to one row's array would show in every row.
                        item.Plan.Schedule = scheduleModel.Schedules;

                        // An empty array is displayed as all time slots, and any other array as a
                        // custom schedule. For example, zero entries gives "全部时段".
                        if (scheduleModel.Schedules.Length == 0)
                        {
                            item.schedule = "全部时段";
                        }
                        else
                        {
                            item.schedule = "自定义进度";
                        }

                        // Bidtype is passed as nullable, so a unit with no bid type does not stop
                        // the remaining rows.
                        item.Verify((int)item.Plan.Subject, item.Group.Bidtype);
                    }
                }
            }
            catch (Exception ex)
            {
                ApplicationLogger.Error("修改投放时间", ex);
            }
        }


        //修改预算控制方式
        private void Btn_Update_Bgtctltype_Click(object sender, RoutedEventArgs e)
        {
            List<MFastAdd> aSelectedItems;
            if (this.CheckSelectDataFilter(out aSelectedItems) == false)
            {
                return;
            }
            this.Update_Bgtctltype(aSelectedItems);
        }
        private void Btn_Update_Bgtctltype_Click1(object sender, RoutedEventArgs e)
        {
            MFastAdd _info = (sender as JwButtonImage).Tag as MFastAdd;
            if (_info == null)
            {
                return;
            }
            this.Update_Bgtctltype(new List<MFastAdd>() { _info });
        }
        //修改预算控制方式
        private void Update_Bgtctltype(List<MFastAdd> aSelectedItems)
        {
            try
            {
                ModuleBgtctltype mbt = new ModuleBgtctltype();
                if (aSelectedItems.Count == 1)
                {
                    // Pre-filling needs a single row with a control type already set. Otherwise
                    // the dialog keeps its own default.
                    if (aSelectedItems[0].Plan.Bgtctltype.HasValue)
                    {
                        mbt.SetValue(aSelectedItems[0].Plan.Bgtctltype.Value);
                    }
                }
                bool? popupShowDialog = ShellWindow.PopupShowDialog("预算控制方式", mbt, Window.GetWindow(this));
                if (popupShowDialog == true)
                {
                    int Bgtctltype = mbt.Result.Data;
                    foreach (MFastAdd item in aSelectedItems)
                    {
                        item.Plan.Bgtctltype = Bgtctltype;
                        // The numeric type is stored on the plan, and its display name comes from
                        // ExportHelper.Get_Bgtctltype_Name.
                        item.bgtctltype = ExportHelper.Get_Bgtctltype_Name((int)Bgtctltype);
                        item.Verify((int)item.Plan.Subject, item.Group.Bidtype);
                    }
                }
            }
            catch (Exception ex)
            {
                ApplicationLogger.Error("预算控制方式", ex);
            }
        }

        //修改投放范围
        private void Btn_Update_Frequency_Click(object sender, RoutedEventArgs e)
        {
            List<MFastAdd> aSelectedItems;
            if (this.CheckSelectDataFilter(out aSelectedItems) == false)
            {
                return;
            }
            this.Update_Frequency(aSelectedItems);
        }

        private void Btn_Update_Frequency_Click1(object sender, RoutedEventArgs e)
        {
            MFastAdd _info = (sender as JwButtonImage).Tag as MFastAdd;
            if (_info == null)
            {
                return;
            }
            this.Update_Frequency(new List<MFastAdd>() { _info });
        }
        //修改投放范围
        private void Update_Frequency(List<MFastAdd> aSelectedItems)
        {
            try
            {
                ModuleFtypes mft = new ModuleFtypes
                {
                    Width = 430, //修改投放范围弹窗
                    Height = 80
                };

                // The first row's subject is the reference that every other selected row must
                // match.
                int subject = (int)aSelectedItems[0].Plan.Subject;

                if (aSelectedItems.Count == 1)
                {
                    // A single row pre-fills only when it has a unit. Because DeliveryType[0] is
                    // read, the unit's DeliveryType must have at least one entry.
                    if (aSelectedItems[0].Group != null)
                    {
                        mft.SetDeliveryType(aSelectedItems[0].Group.DeliveryType[0]);
                        mft.SetValue(aSelectedItems[0].Group.Ftypes);  // 当这里不为空  修改投放范围的值会变成选中的值
                    }
                }
                else if (aSelectedItems.Any((MFastAdd p) => (int)p.Plan.Subject != subject))
                {
                    // Mixed subjects stop the edit before the dialog opens.
                    JwMessageBox.Show("请选择相同营销目标的关键词再修改");
                    return;
                }
                bool? popupShowDialog = ShellWindow.PopupShowDialog("修改投放范围", mft, Window.GetWindow(this));
                if (popupShowDialog == true)
                {
                    int[] Ftypes = mft.Result.Data;
                    // FtypesAr is reassigned for every row before it is used, so its empty initial
                    // value is never written.
                    int[] FtypesAr = new int[0];

                    foreach (MFastAdd item in aSelectedItems)
                    {
                        if (item.Group == null)
                        {
                            // A row without a unit gets a fresh GroupEdit so the new range has
                            // somewhere to be stored.
                            item.Group = new GroupEdit();
                        }
                        // When the result has more than one value and contains 4, the second value
                        // becomes the delivery type and only the first stays as the range. For
                        // example, [4,1] gives DeliveryType [1], text "轻应用" and Ftypes [4], while
                        // [4,0] gives "APP应用". Any other result is used whole.
                        if (Ftypes.Length > 1 && Ftypes.ToList().Contains(4))
                        {
                            item.Group.DeliveryType = new int[] { Ftypes[1] };
                            item.deliverytype = item.Group.DeliveryType[0] == 1 ? "轻应用" : "APP应用";
                            FtypesAr = new int[] { Ftypes[0] };
                        }
                        else
                        {
                            FtypesAr = Ftypes;

                        }
                        item.Group.Ftypes = FtypesAr;

                        // The display ftypes are rebuilt from the stored codes. If CeladonMobile
                        // is not among them, the delivery type resets to "APP应用" and to a
                        // one-element array holding 0.
                        item.ftypes = item.Group.Ftypes.Select(ExportHelper.Get_Ftype_Enum).ToArray();
                        if (!item.ftypes.ToList().Contains(EFtype.CeladonMobile))
                        {
                            item.deliverytype = "APP应用";
                            item.Group.DeliveryType = new int[1];//清空轻应用中删除的值
                        }
                        // A unit with no bid type is verified as bid type 0.
                        if (item.Group.Bidtype.HasValue)
                        {
                            item.Verify((int)item.Plan.Subject, item.Group.Bidtype);
                        }
                        else
                        {
                            item.Verify((int)item.Plan.Subject, new int?(0));
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                ApplicationLogger.Error("修改投放范围", ex);
            }
        }

        private void Btn_Update_DeliveryType_Click(object sender, RoutedEventArgs e)
        {
            List<MFastAdd> aSelectedItems;
            if (this.CheckSelectDataFilter(out aSelectedItems) == false)
            {
                return;
            }
            this.Update_DeliveryType(aSelectedItems);
        }

        private void Btn_Update_DeliveryType_Click1(object sender, RoutedEventArgs e)
        {
            MFastAdd _info = (sender as JwButtonImage).Tag as MFastAdd;
            if (_info == null)
            {
                return;
            }

            this.Update_DeliveryType(new List<MFastAdd>() { _info });
        }

        private void Update_DeliveryType(List<MFastAdd> aSelectedItems)
        {
            try
            {
                ModuleDeliveryType mft = new ModuleDeliveryType
                {
                    Width = 430,
                    Height = 80
                };
                // If any selected row includes CeladonMobile, the dialog offers both choices.
                // Otherwise it offers only the app choice.
                bool is_7 = false;
                foreach (MFastAdd item in aSelectedItems)
                {
                    if (item.ftypes.ToList().Contains(EFtype.CeladonMobile))
                    {
                        is_7 = true;
                        break;
                    }
                }
                if (is_7)
                {
                    mft.JwGroupBox_DeliveryType.ItemsText = "轻应用&应用";
                }
                else
                {
                    mft.JwGroupBox_DeliveryType.ItemsText = "应用";
                }
                mft.IsMultiple(aSelectedItems);
                bool? popupShowDialog = ShellWindow.PopupShowDialog("修改投放范围", mft, Window.GetWindow(this));
                if (popupShowDialog == true)
                {
                    int[] Ftypes = mft.Result.Data;
                    string deliverytype = string.Empty;
                    // A first value of 1 selects "轻应用", and any other value selects "APP应用".
                    if (Ftypes[0] == 1)
                    {
                        deliverytype = "轻应用";

                    }
                    else
                    {
                        deliverytype = "APP应用";

                    }
                    // Only rows whose range includes CeladonMobile take the chosen type. The rest
                    // are forced to [0] and "APP应用". For example, choosing 1 gives a CeladonMobile
                    // row [1] and a plain row [0]. No Verify call follows this edit.
                    foreach (MFastAdd item in aSelectedItems)
                    {
                        var ftypes = item.ftypes.ToList();
                        if (ftypes.Contains(EFtype.CeladonMobile))
                        {
                            item.Group.DeliveryType = deliverytype == "APP应用" ? new int[1] : new int[] { 1 };
                            item.deliverytype = deliverytype;
                        }
                        else
                        {
                            item.Group.DeliveryType = new int[1];
                            item.deliverytype = "APP应用";
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                ApplicationLogger.Error("修改投放范围", ex);
            }
        }

        private void Btn_Update_Batch_Click(object sender, RoutedEventArgs e)
        {
            List<MFastAdd> aSelectedItems;
            if (this.CheckSelectDataFilter(out aSelectedItems) == false)
            {
                return;
            }
            // All rows must belong to one account, with unparseable ids counting as 0. For
            // example, ids 101,101 pass, while 101,202 stop with a message.
            if (aSelectedItems.Select(p => MyConvert.ToLong(p.AccountId, 0L)).Distinct().Count() != 1)
            {
                JwMessageBox.Show("");
                return;
            }
            // Each subject is reduced to whether it equals 3, so the selection must be either all
            // subject 3 or all not subject 3. For example, 3,3 and 2,4 pass, while 3,2 stops.
            if (aSelectedItems.Select(p => p.Plan.Subject == 3).Distinct().Count() != 1)
            {
                JwMessageBox.Show("");
                return;
            }
            // Update_Batch receives the checked rows, with true as its second argument.
            this.Update_Batch(aSelectedItems, true);
        }
        #endregion
    }
}
