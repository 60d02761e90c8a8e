/*
 * Handles editing of promotion unit rows (MFastAdd) in the quick-add popup: style and landing
 * link, pay mode, campaign type, bid, pause state and targeting. Each feature has a batch button
 * handler that takes the selected rows from TryGetSelectedItems and a per-row image button handler
 * that takes its row from the button's Tag; both call the same method. The Set methods build a
 * module control, pre-fill it only when exactly one row is given, and show it modally through
 * ShellWindow.PopupShowDialog. On confirmation they write the result into the row's display
 * strings and its Group/Ocpc or Plan model, then call Verify on each row. EditStyle instead hands
 * submission to JwButton_Submit_Click, and the targeting handlers pass rows on to EditTarget after
 * their checks.
 */
using Prilarix.Baidu.Feed.Client.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor.Feed.Baidu.Model;
using QuaveNor.Feed.Baidu;
using System.Windows;
using GroupEdit = QuaveNor.Model.GroupBfEdit;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    public partial class FastAdd : UserControlPopup, IResultFilter<MFastAddInfo>
    {

        /// <summary>
        /// Opens the link selector for the given rows without applying anything itself; whatever
        /// the user submits goes through JwButton_Submit_Click, which is wired below.
        /// selectedItems[0] is read unconditionally, so an empty list throws, and the catch only
        /// logs it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void EditStyle(List<MFastAdd> selectedItems, bool isPlanBox)
        {
            try
            {

                //控制显示，只可以批量设置定向包、出价、落地页等
                object data = null;


                // The selector gets prefilled landing data only for a single row that already has
                // OCPC settings; with several rows, or with a null Group or Ocpc, data stays null.
                if (selectedItems.Count == 1 && selectedItems[0].Group?.Ocpc != null)
                {

                    if (selectedItems[0].Linktype == QuaveNor.Feed.Baidu.Model.ELinkType.Bribevik)
                    {
                        if (!string.IsNullOrEmpty(selectedItems[0].lplink))
                        {
                            // For link type Bribevik the landing page id sits in parentheses inside
                            // lplink. For "page(123)" index1 is 4 and index2 is 8, so 123 is
                            // passed to the selector.
                            int index1 = selectedItems[0].lplink.IndexOf('(');
                            int index2 = selectedItems[0].lplink.IndexOf(')');

                            // '(' must not be the first character and ')' must come after it;
                            // otherwise, or when either bracket is missing (IndexOf returns -1),
                            // data stays null.
                            if (index1 > 0 && index2 > 0 && index2 > index1)
                            {
                                data = (selectedItems[0].lplink.Substring(index1 + 1, index2 - index1 - 1).ToLong());

                            }
                        }
                    }
                    else
                    {
                        // For link types other than Bribevik, the stored OCPC landing URL is passed
                        // through unparsed.
                        data = selectedItems[0].Group.Ocpc.LpUrl;


                    }
                }


                // These two groups are hidden in every case, whatever the row count or isPlanBox.
                var updateControl = new ModuleObjectLinkSelectorItem();
                updateControl.JwTextBox_OjbectLink.JwGroupBox_TargetRange1.Visibility = Visibility.Collapsed;
                updateControl.JwTextBox_OjbectLink.Grid_Bribevik.Visibility = Visibility.Collapsed;

                // For zero or one row the name label is set and the target-ranges group is hidden;
                // for a batch that group keeps the visibility the control gives it.
                if (selectedItems.Count <= 1)
                {
                    updateControl.JwTextBox_OjbectLink.JwLabel_Name.Content = "推广单元名称";
                    updateControl.JwTextBox_OjbectLink.JwGroupBox_TargetRanges.Visibility = Visibility.Collapsed;

                }


                // The margin adjustments are applied for batches and single rows alike.
                updateControl.JwTextBox_OjbectLink.JwLabel_Name.Margin = new Thickness(-20, 0, 80, 0);
                updateControl.JwTextBox_OjbectLink.JwTextBox_Name.Margin = new Thickness(-70, 0, 0, 0);



                // Only the first row's AccountId is passed; this method does not check that the
                // other rows share it.
                updateControl.SetValue((selectedItems[0].AccountId).ToLong(), data);
                updateControl.SetValue(selectedItems.Count);
                // With 3 rows the batch label reads "批量编辑3个推广单元".
                updateControl.JwTextBox_OjbectLink.JwLabel_BatchItem.Content = "批量编辑" + selectedItems.Count.ToString() + "个推广单元";
                updateControl.JwTextBox_OjbectLink.JwLabelCount_NameBatch.Visibility = Visibility.Collapsed;


                // isPlanBox switches the edit-type boxes in both sub-controls together, so they
                // are either both visible or both collapsed.
                if (isPlanBox)
                {
                    updateControl.JwTextBox_OjbectLink.JwPlanBox_EditType.Visibility = Visibility.Visible;
                    updateControl.ModuleSitePage_Selector.JwGroupBox_EditType.Visibility = Visibility.Visible;
                }
                else
                {
                    updateControl.JwTextBox_OjbectLink.JwPlanBox_EditType.Visibility = Visibility.Collapsed;
                    updateControl.ModuleSitePage_Selector.JwGroupBox_EditType.Visibility = Visibility.Collapsed;
                }
                // A new control is created on every call, so the submit handler is attached once
                // per dialog.
                updateControl.ClickSubmit += JwButton_Submit_Click;

                // The dialog's return value is ignored here because submission is handled by the
                // ClickSubmit handler.
                ShellWindow.PopupShowDialog("编辑样式", updateControl, Window.GetWindow(this));


            }
            catch (Exception ex)
            {
                log.Error("编辑异常", ex);
            }
        }

        /// <summary>
        /// 设置付费模式
        /// </summary>
        /// <param name="selectedItems"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetPayMode(List<MFastAdd> selectedItems)
        {
            // The dialog is pre-filled only for a single row whose Ocpc.PayMode has a value. On
            // confirmation every row gets the chosen mode. Bid fields are moved between the row
            // strings and Group according to the mode: 2 is the daily-budget branch, 1 the oCPC
            // branch. Any other value runs only the skip-stage block below.
            try
            {
                var updateControl = new ModulePayMode();

                if (selectedItems.Count == 1)
                {


                    if (selectedItems[0].Group?.Ocpc != null)
                    {
                        if (selectedItems[0].Group.Ocpc.PayMode.HasValue)
                        {
                            updateControl.SetValue(selectedItems[0].Group.Ocpc.PayMode.Value);
                        }
                    }


                }


                if (ShellWindow.PopupShowDialog("付费模式设置", updateControl, Window.GetWindow(this)))
                {

                    // One mode is applied to all rows, whatever mode each row had before.
                    int payMode = updateControl.Result.Data;

                    foreach (var item in selectedItems)
                    {
                        // Group and Ocpc are created when missing, so the writes below never meet
                        // a null; this is the only place in this method that creates them.
                        if (item.Group == null)
                        {
                            item.Group = new GroupEdit();
                        }

                        if (item.Group.Ocpc == null)
                        {
                            item.Group.Ocpc = new OCPCType();
                        }

                        //校验已经设置过跳转不给页面设定
                        if (payMode != 2)
                        {

                            //处理出价方式，优先保留
                            if (item.IsSkipStageOne == "是跳过一阶段")
                            {


                                // The Bid string is replaced with the dialog's DefaultBid only
                                // when it already had text; an empty Bid stays empty.
                                item.Group.Ocpc.IsSkipStageOne = true;

                                //出价方式，目前按目标出价不变，如果是关键词出价则设置0
                                if (!String.IsNullOrEmpty(item.Bid))
                                {
                                    item.Bid = updateControl.DefaultBid;
                                }
                            }
                            else if (item.IsSkipStageOne == "否跳过一阶段")
                            {

                                // Rows whose IsSkipStageOne text matches neither "是跳过一阶段" nor
                                // "否跳过一阶段" skip this whole block. Their Ocpc skip flag and bids
                                // stay as they were.
                                item.Group.Ocpc.IsSkipStageOne = false;
                                //关键词出价
                                if (string.IsNullOrWhiteSpace(item.ocpcbid))
                                {
                                    // A whitespace-only keyword bid is normalised to null before
                                    // it is converted into Ocpc.OcpcBid.
                                    item.ocpcbid = null;
                                }
                                item.Group.Ocpc.OcpcBid = item.ocpcbid.ToDouble();


                                // Unlike the skip-stage branch, this branch sets Bid to DefaultBid
                                // even when it was empty.
                                item.Bid = updateControl.DefaultBid;

                            }
                        }

                        if (payMode == 2)//日预算模式
                        {
                            //目标出价变成日预算出价 关键词出价保留为空

                            if (!String.IsNullOrWhiteSpace(item.Bid))
                            {
                                // A blank Bid string leaves Group.Bid at its previous value
                                // instead of clearing it.
                                item.Group.Bid = item.Bid.ToDouble();
                            }


                            if (string.IsNullOrWhiteSpace(item.Bidtype))
                            {
                                // A whitespace-only Bidtype is normalised to null in daily-budget
                                // mode.
                                item.Bidtype = null;

                            }

                            // When OcpcBid has no value, Nullable ToString gives an empty string,
                            // so ocpcbid ends up "".
                            item.ocpcbid = item.Group.Ocpc.OcpcBid.ToString();

                        }
                        else if (payMode == 1)//oCPC模式
                        {
                            //日预算出价变成目标出价 关键词出价保留为空

                            if (string.IsNullOrWhiteSpace(item.Bid))
                            {
                                // Empty row strings are refilled from the Group model; a Group.Bid
                                // or Group.Bidtype without a value gives an empty string.
                                item.Bid = item.Group.Bid.ToString();
                            }

                            if (string.IsNullOrWhiteSpace(item.Bidtype))
                            {
                                item.Bidtype = item.Group.Bidtype.ToString();

                            }

                        }




                        //页面强制刷新
                        item.Group.Ocpc.PayMode = payMode;

                        // The display text comes from the PayMode enum table, so the grid shows
                        // the description rather than the number.
                        item.paymode = BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.PayMode, payMode);



                        // Plan and Plan.Subject must be set. An exception here stops the loop, so
                        // earlier rows keep their changes, later rows stay untouched, and the
                        // catch only logs.
                        item.Verify(item.Plan.Subject.Value, item.Group.Bidtype);
                    }
                }

            }
            catch (Exception ex)
            {

                log.Error("付费模式设置异常", ex);
            }



        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void JwButton_BatchPayMode_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // When TryGetSelectedItems reports false, the click ends without a dialog.
            if (!TryGetSelectedItems(out List<MFastAdd> selectedItems))
            {
                return;
            }
            //付费模式设置
            SetPayMode(selectedItems);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void JwButtonImage_PayMode_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // The row comes from the button's Tag; a Tag that is not an MFastAdd ends the click
            // without a dialog.
            var bt = sender as JwButtonImage;
            MFastAdd selectedItem = bt.Tag as MFastAdd;

            if (selectedItem == null)
            {
                return;
            }

            //付费模式设置
            SetPayMode(new List<MFastAdd> { selectedItem });


        }


        /// <summary>
        /// 设置推广类型
        /// </summary>
        /// <param name="selectedItems"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetCampaignType(List<MFastAdd> selectedItems)
        {
            // A single row is pre-filled with its CampaignType only when it is 1 or 4; any other
            // value, or a null Plan, pre-selects 1. On confirmation every row gets the chosen type
            // and the matching description.
            try
            {
                var updateControl = new ModuleCampaignType();

                if (selectedItems.Count == 1)
                {
                    //保持跟月百层级一致
                    if (!(selectedItems[0].Plan?.CampaignType == 1 || selectedItems[0].Plan?.CampaignType == 4))
                    {
                        updateControl.SetValue(1);
                    }
                    else
                    {
                        updateControl.SetValue(selectedItems[0].Plan.CampaignType.Value);
                    }
                }


                if (ShellWindow.PopupShowDialog("推广类型设置", updateControl, Window.GetWindow(this)))
                {

                    int campaigntype = updateControl.Result.Data;

                    foreach (var item in selectedItems)
                    {
                        // Only 4 maps to the WEB description; every other result, including 1, is
                        // shown as COMMON.
                        item.campaigntype = campaigntype == 4 ? QuaveNor.Feed.Baidu.Enum.ECampaignType.WEB.ToDescription() : QuaveNor.Feed.Baidu.Enum.ECampaignType.COMMON.ToDescription();

                        // Plan is not created here, so a row with a null Plan throws. The catch
                        // logs it and the rows after it are left unchanged.
                        item.Plan.CampaignType = campaigntype;

                        //校验成标超定向范围
                        item.Verify(item.Plan.Subject.Value, item.Group.Bidtype.Value);

                    }
                }

            }
            catch (Exception ex)
            {

                log.Error("推广类型设置异常", ex);
            }



        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void JwButton_BatchCampaignType_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // When TryGetSelectedItems reports false, the click ends without a dialog.
            if (!TryGetSelectedItems(out List<MFastAdd> selectedItems))
            {
                return;
            }
            //推广类型设置
            SetCampaignType(selectedItems);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void JwButtonImage_CampaignType_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // The row is read from the image button's Tag, the same way as the other per-row
            // handlers.
            var bt = sender as JwButtonImage;
            MFastAdd selectedItem = bt.Tag as MFastAdd;

            if (selectedItem == null)
            {
                return;
            }

            //推广类型设置
            SetCampaignType(new List<MFastAdd> { selectedItem });


        }

        /// <summary>
        /// 设置出价
        /// </summary>
        /// <param name="selectedItems"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetBid(List<MFastAdd> selectedItems)
        {
            // Before any dialog appears, the rows pass a series of refusal checks, each of which
            // shows a message and returns. Then Group and Ocpc are created where missing. The bid
            // dialog is configured from the first row only, and the result is written to every
            // row.
            try
            {
                // If any one row skips stage one, the whole batch is refused, even when the other
                // rows do not.
                if (selectedItems.Any(f => f.IsSkipStageOne == "是跳过一阶段"))
                {
                    JwMessageBox.Show("跳过一阶段提交出价 无需设置");
                    return;
                }

                // The two Any calls are independent and can match different rows. Example: row A
                // has Bidtype 3 and PayMode 2, row B has Bidtype 1 and PayMode 1; the first Any
                // matches A, the second matches B, and the batch is refused.
                if (selectedItems.Any(f => f.Group?.Bidtype == 3 || f.Group?.Bidtype == 2))
                {
                    if (selectedItems.Any(t => t.Group?.Ocpc?.PayMode == 1))
                    {

                        JwMessageBox.Show("选中列表中同时存在目标出价和关键词出价 无法进行批量设置 请先筛选");
                        return;
                    }

                }


                // In a batch, AccountId, Subject, Linktype and Group?.Bidtype must each have
                // exactly one distinct value. A null Bidtype counts as its own value, so null
                // mixed with 3 is refused.
                if (selectedItems.Count > 1)
                {
                    //账户ID
                    if (selectedItems.Select(t => t.AccountId).Distinct().ToList().Count != 1)
                    {
                        JwMessageBox.Show("账户不一致 无法批量设置");
                        return;
                    }

                    //营销推广目的
                    if (selectedItems.Select(t => t.Subject).Distinct().ToList().Count != 1)
                    {
                        JwMessageBox.Show("推广方式不一致 无法批量设置");
                        return;
                    }

                    //链接类型
                    if (selectedItems.Select(t => t.Linktype).Distinct().ToList().Count != 1)
                    {
                        JwMessageBox.Show("推广链接类型不一致 无法批量设置");
                        return;
                    }


                    if (selectedItems.Select(t => t.Group?.Bidtype).Distinct().ToList().Count != 1)
                    {
                        JwMessageBox.Show("出价方式不一致 无法批量设置");
                        return;
                    }



                }

                //以上需要校验所有单元都相等才可以批量设置










                foreach (var item in selectedItems)
                {
                    // Groups are completed before the first row is read below, so cf.Bidtype and
                    // cf.OCPC never meet a null Group.
                    if (item.Group == null)
                    {
                        item.Group = new GroupEdit();
                    }

                    if (item.Group.Ocpc == null)
                    {
                        item.Group.Ocpc = new QuaveNor.Feed.Baidu.Model.OCPCType();
                    }


                }


                ModuleBidConvert updateControl = new ModuleBidConvert();

                MBidConvert cf = new MBidConvert();


         

                // All dialog settings come from selectedItems[0]; the checks above only cover the
                // batch case. Plan must be non-null here.
                cf.CampaignType = selectedItems[0].Plan.CampaignType.ToInt();
                cf.AccountId = selectedItems[0].AccountId.ToLong();
                cf.Bidtype = selectedItems[0].Group.Bidtype.ToInt();


                // Bidtype 3 gets a larger dialog of 450 by 350.
                if (cf.Bidtype == 3)
                {
                    updateControl.Width = 450;
                    updateControl.Height = 350;
                }

                // Only a single row pre-fills its current bid; for a batch cf.Bid stays unset.
                if (selectedItems.Count == 1)
                {
                    cf.IsSingel = true;
                    cf.Bid = selectedItems[0].Group.Bid;

                }

                cf.Subject = selectedItems[0].Plan.Subject.Value;


                cf.OCPC = selectedItems[0].Group.Ocpc;
                cf.LinkType = selectedItems[0].Linktype.ToString();


                
                // A minimum bid of 0.3 is set only when Ftypes is non-empty and lacks 4. A null
                // Ftypes makes ?.Length null, the comparison is false, and no minimum is set.
                if (selectedItems[0].Group.Ftypes?.Length >= 1 && !selectedItems[0].Group.Ftypes.Contains(4))
                {
                    updateControl.SetMinBid(0.3M);
                }



                //出价控制 是单选的，反显出价方式
                updateControl.SetValue(cf);

                if (ShellWindow.PopupShowDialog("出价设置", updateControl, Window.GetWindow(this)))
                {

                    var data = updateControl.Result.Data;


                    foreach (var item in selectedItems)
                    {
                        // The bid is overwritten only when the dialog returns one, so rows keep
                        // their own bids when it is left empty.
                        if (data.Bid.HasValue)
                        {
                            item.Group.Bid = data.Bid;
                            item.Bid = data.Bid.Value.ToString();
                        }

                        //OCPC转化目标处理

                        if (item.Group.Bidtype == 3)
                        {
                            // Only rows with Bidtype 3 take the OCPC fields; other rows get just
                            // the bid and Verify. OcpcBid.Value throws when the dialog returns no
                            // OCPC bid.
                            item.Group.Ocpc.OcpcBid = data.OCPC.OcpcBid;
                            item.ocpcbid = data.OCPC.OcpcBid.Value.ToString();
                            item.Group.Ocpc.AppTransId = data.OCPC.AppTransId;
                            // The conversion name is looked up from the row's account and the new
                            // AppTransId, so it matches the target just copied in.
                            item.convertname = ConvertManager.GetConvertName(item.AccountId.ToLong(), item.Group.Ocpc.AppTransId);
                            item.Group.Ocpc.TransFrom = data.OCPC.TransFrom;
                            item.Group.Ocpc.TransType = data.OCPC.TransType;


                            // TransType.Value throws when the dialog leaves it unset; the catch
                            // logs and the remaining rows are skipped.
                            item.targetconvert = BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.Convert, item.Group.Ocpc.TransType.Value);

                            // The skip-stage flag changes only for rows in PayMode 1. When it
                            // turns on, the Bid display string is cleared, but Group.Bid keeps the
                            // value written above.
                            if (item.Group.Ocpc.PayMode == 1)
                            {
                                item.Group.Ocpc.IsSkipStageOne = data.OCPC.IsSkipStageOne;

                                //际变化的，单元跳过一阶段
                                item.IsSkipStageOne = data.OCPC.IsSkipStageOne == true ? "是跳过一阶段" : "否跳过一阶段";

                                //设置成一阶段 强制清空设置的出价
                                if (data.OCPC.IsSkipStageOne == true)
                                {
                                    item.Bid = string.Empty;


                                }
                            }


                            item.Group.Ocpc.OptimizeDeepTrans = data.OCPC.OptimizeDeepTrans;

                            //优化深度转化目标 是否开启
                            item.optimizedeeptrans = data.OCPC.OptimizeDeepTrans == true ? "是跳过一阶段" : "否跳过一阶段";

                            // When deep optimisation is off, only the display strings are emptied;
                            // Group.Ocpc.DeepTransType and DeepOcpcBid keep their earlier values.
                            if (data.OCPC.OptimizeDeepTrans == true)
                            {
                                item.Group.Ocpc.DeepTransType = data.OCPC.DeepTransType;
                                //深度转化目标
                                item.deeptranstype = BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.DeepConvertType, item.Group.Ocpc.DeepTransType.Value);

                                item.Group.Ocpc.DeepOcpcBid = data.OCPC.DeepOcpcBid;
                                // DeepOcpcBid.Value throws when deep optimisation is on but no
                                // deep bid came back.
                                item.deepocpcbid = data.OCPC.DeepOcpcBid.Value.ToString();

                                //深度优化出价


                            }
                            else
                            {
                                //都变成空值
                                item.deeptranstype = string.Empty;
                                item.deepocpcbid = string.Empty;

                            }


                        }





                        // Verify runs for every row, including rows whose Bidtype is not 3.
                        item.Verify(item.Plan.Subject.Value, item.Group.Bidtype.Value);
                    }
                }

            }
            catch (Exception ex)
            {

                log.Error("出价设置异常", ex);
            }



        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void JwButton_BatchBid_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (!TryGetSelectedItems(out List<MFastAdd> selectedItems))
            {
                return;
            }
            //出价编辑设置
            SetBid(selectedItems);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void JwButtonImage_Bid_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            var bt = sender as JwButtonImage;
            MFastAdd selectedItem = bt.Tag as MFastAdd;

            if (selectedItem == null)
            {
                return;
            }

            //出价编辑设置
            SetBid(new List<MFastAdd> { selectedItem });


        }


        /// <summary>
        /// 设置
        /// </summary>
        /// <param name="selectedItems"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetPause(List<MFastAdd> selectedItems)
        {
            // A single row is pre-filled from Group.Pause, or false when Group is null. On
            // confirmation every row gets the same pause state and display text.
            try
            {
                var updateControl = new ModulePause(); 

                if (selectedItems.Count == 1)
                {
                    updateControl.SetValue(selectedItems[0].Group?.Pause ?? false);
                }


                if (ShellWindow.PopupShowDialog("推广单元状态编辑", updateControl, Window.GetWindow(this)))
                {
                    // One pause state is applied to every selected row.
                    bool isPause = updateControl.Result.Data;

                    foreach (var item in selectedItems)
                    {
                        // Only Group is created here, not Ocpc, because only Group.Pause is
                        // written.
                        if (item.Group == null)
                        {
                            item.Group = new GroupEdit();
                        }

                        // The display text and the model flag are set together so the grid and the
                        // model agree.
                        item.grouppause = isPause == true ? "暂停" : "推广中";
                        item.Group.Pause = isPause;

                        //所有选中行 暂停推广属于非必填，需校验是否超出定向范围
                        item.Verify(item.Plan.Subject.Value, item.Group.Bidtype.Value);


                    }


                }

            }
            catch (Exception ex)
            {
                log.Error("状态编辑异常", ex);
            }


        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void JwButton_BatchPause_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // When TryGetSelectedItems reports false, the click ends without a dialog.
            if (!TryGetSelectedItems(out List<MFastAdd> selectedItems))
            {
                return;
            }
            //状态编辑
            SetPause(selectedItems);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void JwButtonImage_Pause_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // The row is read from the image button's Tag, the same way as the other per-row
            // handlers.
            var bt = sender as JwButtonImage;
            MFastAdd selectedItem = bt.Tag as MFastAdd;

            if (selectedItem == null)
            {
                return;
            }

            //状态编辑
            SetPause(new List<MFastAdd> { selectedItem });


        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void JwButton_BatchTarget_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // The account check runs only for batches. The subject check below runs for any count;
            // an empty list gives a count of 0 and shows the message.
            if (!TryGetSelectedItems(out List<MFastAdd> selectedItems))
            {
                return;
            }

            if (selectedItems.Count > 1)
            {


                //账户ID
                if (selectedItems.Select(t => t.AccountId).Distinct().ToList().Count != 1)
                {
                    JwMessageBox.Show("账户不一致 无法进行操作");
                    return;
                }
            }

            // The set keeps one entry per distinct Subject, so a count other than 1 means mixed
            // subjects.
            HashSet<QuaveNor.Feed.Baidu.Model.ESubject> subjects = new HashSet<ESubject>();

            foreach (var item in selectedItems)
            {
                subjects.Add(item.Subject);
            }

            if (subjects.Count != 1)
            {
                //错误提示
                JwMessageBox.Show("推广方式不一致 无法批量设置");
                return;

            }


       



            // Reached only when all rows share one Subject and, for batches, one AccountId.
            EditTarget(selectedItems);

        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void JwButtonImage_Target_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            var bt = sender as JwButtonImage;
            MFastAdd selectedItem = bt.Tag as MFastAdd;

            if (selectedItem == null)
            {
                return;
            }

            // A single row goes straight to EditTarget, because one row cannot have mixed accounts
            // or subjects.
            EditTarget(new List<MFastAdd> { selectedItem });


        }
    }
}
