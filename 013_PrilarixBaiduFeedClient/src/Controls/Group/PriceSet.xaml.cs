/*
 * A WPF panel that sets one fixed bid on many groups at once. When a group item is given, its
 * current bid and pay type are read on a worker thread and shown on the UI thread. On OK the typed
 * bid is parsed into an mPara, the selection comes from the supplied function, and UpdatePrices
 * sends the edits in batches under a progress block. Each batch is logged to a timestamped CSV
 * file. The refresh callback runs after all batches are sent, and the OK button is enabled again
 * whatever the outcome.
 */
using Prilarix.Baidu.Feed.Bll;
using Prilarix.Baidu.Feed.Client.Controls.Progress;
using Prilarix.Common;
using Prilarix.Data;
using QuaveNor;
using QuaveNor.Common;
using Prilarix.ExControl;
using Logging;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using QuaveNor.Models;

namespace Prilarix.Baidu.Feed.Client.Controls.Group
{
    public partial class PriceSet : UserControl
    {
        /// <summary>
        /// Supplies the selected groups as lists of group ids per platform and account; it is
        /// called on the worker thread when OK is pressed.
        /// </summary>
        Func<List<SelectedIndex<long>>> action;
        GroupItem sitem;
        /// <summary>
        /// Called after every batch has been sent, before the final CSV report.
        /// </summary>
        Action fresh;

        public PriceSet(Func<List<SelectedIndex<long>>> action, Action fresh,GroupItem sitem)
        {
            
            InitializeComponent();
            this.action = action;
            this.sitem = sitem;
            this.fresh = fresh;
            Init();
        }

        private void Init()
        {

            Button_Ok.Click += Button_Ok_Click;
            Button_Close.Click += Button_Close_Click;
            this.Loaded += PriceSet_Loaded;
            if (sitem != null)
            {
                // The current bid is loaded only when a group item was given; it runs off the UI
                // thread, and InitUI marshals its own control updates back.
                ThreadPoolHelper.Work(InitUI, "");
            }
        }

        /// <summary>
        /// 初始化界面
        /// </summary>
        private void InitUI()
        {
            try
            {
                // Only the bid and bid-type columns are requested, so the first row holds the bid
                // at index 0 and the type code at index 1.
                var budgets = BGroup.Select(this.sitem.platid, this.sitem.accountid, this.sitem.groupid,
                    Prilarix.Data.FeedBaiduFeed.Group.Bid, Prilarix.Data.FeedBaiduFeed.Group.Bidtype)?.ToArray();

                if (budgets != null)
                {
                    double vprice = budgets[0][0].ToDouble();
                    // Maps the numeric type code to a pay-type entry whose name and description
                    // fill the two text blocks.
                    var bidType = BaiduFeedEnumManager.GetItemByCode(BaiduFeedEnum.PayType, budgets[0][1].ToInt());
                    InvokeHelper.Invoke(new Action(delegate()
                    {
                        TextBlock_PayModeDesc.Visibility = Visibility.Visible;
                        TextBox_Bid.Text = vprice.ToString();
                        TextBlock_PayMode.Text = bidType.name;
                        TextBlock_PayModeDesc.Text = bidType.desc;
                        // The label depends on the pay-type name: names containing "点击价格" get the
                        // click-price label, and every other type gets the exposure-price label.
                        if (bidType.name.Contains("点击价格"))
                        {
                            TextBlock_BidDesc.Text = "点击价格";
                        }
                        else
                        {
                            TextBlock_BidDesc.Text = "曝光价格";
                        }
                    }), this);
                }
            }
            catch (Exception ex)
            {
                ExportLog.ErrorLog.Error(ResFeed.PriceSet_InitUI_初始化单元出价界面发生错误, ex);
            }
        }

        /// <summary>
        /// Carries the validated input to the worker thread: priceType is always set to 0, fixPrice
        /// is the parsed bid, and pwindow is the window that owns the progress block.
        /// </summary>
        public class mPara
        {
            public int priceType { set; get; }
            public double fixPrice { set; get; }
            public Window pwindow { set; get; }
        }

        /// <summary>
        /// 执行设置单元出价
        /// </summary>
        private void Button_Ok_Click(object c, RoutedEventArgs e)
        {
            mPara para = null;
            if (!DataVerify(out para))
            {
                return;
            }
            Button_Ok.IsEnabled = false;
            // para is passed as the work state and cast back to mPara inside, so the worker never
            // reads the text box.
            ThreadPoolHelper.Work(text =>
            {
                try
                {
                    // Clears any earlier message before a new run.
                    ShowError("");
                    var workPara = text as mPara;
                    List<SelectedIndex<long>> reslut = null;
                    if (action != null)
                        reslut = action();
                    // An empty or missing selection ends the run here, but the finally block still
                    // enables the button again.
                    if (reslut == null || reslut.Count <= 0) { ShowError(ResFeed.PriceSet_Button_Ok_Click_只选择了一条数据修改单元出价无须做批量操作); return; } 

                    ProgressRunner.ProgressRunner.ProgressBarBlock(ResFeed.PriceSet_Button_Ok_Click_单元出价, progressBar => UpdatePrices(workPara, reslut, progressBar), workPara.pwindow);
                    return;
                }
                catch (Exception ex)
                {
                    ExportLog.ErrorLog.Error(ResFeed.PriceSet_Button_Ok_Click_设置出价发生错误, ex);
                    return;
                }
                finally
                {
                    // The button was disabled on the UI thread before the work began, so it is
                    // enabled again through the dispatcher on every exit path.
                    InvokeHelper.Invoke(new Action(delegate
                    {
                        Button_Ok.IsEnabled = true;
                    }), this);
                }
            }, para, "");
        }

        /// <summary>
        /// 处理数据
        /// </summary>
        void UpdatePrices(mPara c, List<SelectedIndex<long>> reslut, CustomProgress progressBar)
        {
            try
            {
                string folder = Prilarix.Data.Config.GetCustomPath(0, 0, Constants.FtpModPath);
                string fileName = ResFeed.PriceSet_NG0hJP0b3q_出价_;
                // The name is the resource prefix plus a month_day__hour_minute_second stamp, so
                // runs in different seconds write different files.
                string fileFullName = Path.Combine(folder, fileName + DateTime.Now.ToString("MM_dd__HH_mm_ss") + ".csv");
                int all = 0;
                int nok = 0;
                foreach (var item in reslut)
                {
                    // The total counts group ids, not selection entries: two entries with 3 and 4
                    // ids give all = 7.
                    all += item.keys.Count;
                }
                progressBar.ReportProgress(0, all);

                int index = 0;
                int ok = 0;
                int fail = 0;
                foreach (var item in reslut)
                {
                    // The batch size depends on the entry's platform: with a limit of 100 and 250
                    // ids, two full batches go out inside the loop and the last 50 go out after
                    // it.
                    int quantityLimit = OperManager.GetQuantityLimit((QuaveNor.EPlatform)item.plat, EMaterialType.Group, EOperationType.Update);
                    List<QuaveNor.Group.MEditorBaiduFeed> list = new List<QuaveNor.Group.MEditorBaiduFeed>();

                    foreach (var groupid in item.keys)
                    {
                        index++;
                        bool isCommit;
                        QuaveNor.Group.MEditorBaiduFeed unit = CreateEditor(item.plat, item.accId, groupid, c, out isCommit);
                        // Only units that pass this check are queued; units that fail it are never
                        // sent and do not add to ok.
                        if (IdeaUpdateHelper.AccountUpdateHelper.CheckUnit(unit, isCommit, fileFullName))
                        {
                            list.Add(unit);
                            if (list.Count >= quantityLimit)
                            {
                                var re = QuaveNor.Group.Update(list.ToArray());
                                foreach (var res in re.data)
                                {
                                    // Only result entries with code 0 count as successes.
                                    if (res.code == 0) ok++;
                                }
                                progressBar.ReportProgress(index, all, ok);
                                IdeaUpdateHelper.AccountUpdateHelper.LogData(new object[] { list, re, fileFullName });
                                // The list is reused for the next batch of the same entry.
                                list.Clear();
                            }
                        }
                    }

                    // Sends the partial batch left when the ids run out before reaching the limit.
                    if (list.Count > 0)
                    {
                        var result = QuaveNor.Group.Update(list.ToArray());
                        foreach (var res in result.data)
                        {
                            if (res.code == 0) ok++;
                        }
                        progressBar.ReportProgress(index, all, ok);
                        IdeaUpdateHelper.AccountUpdateHelper.LogData(new object[] { list, result, fileFullName });
                        list.Clear();
                    }
                }
                ////刷新界面
                if (fresh != null)
                    fresh();
                // Reports successes and the remainder: with ok = 5, nok at its initial 0 and all =
                // 7, it reports 5 and 2.
                progressBar.CsvSuccess(ok + nok, all - (ok + nok), fileFullName, ResFeed.PriceSet_Button_Ok_Click_单元出价, "", "");
            }
            catch (Exception ex)
            {
                ExportLog.ErrorLog.Error(ResFeed.PriceSet_NG0hJP0b3q_设集团出价发生错误, ex);
            }
        }

        /// <summary>
        /// Builds one edit that carries only the ids and the new bid; isCommit is always false.
        /// </summary>
        private QuaveNor.Group.MEditorBaiduFeed CreateEditor(int plat, long accountId, long groupid, mPara c, out bool isCommit)
        {
            isCommit = false;
            QuaveNor.Group.MEditorBaiduFeed unit = new QuaveNor.Group.MEditorBaiduFeed();

            unit.accountId = accountId;
            unit.platId = plat;
            unit.groupId = groupid;
            {
                var maxPrice = c.fixPrice;
                unit.bid = maxPrice;
            }

            return unit;
        }

        private void Button_Close_Click(object c, RoutedEventArgs e)
        {
            // Closes the window that hosts this panel.
            Window win = Window.GetWindow(this);
            win.Close();
        }

        private void PriceSet_Loaded(object c, RoutedEventArgs e)
        {
            try
            {
                // Resets the pay-mode text and hides its description; if InitUI's update arrives
                // after this, it shows them again.
                TextBlock_PayMode.Text = ResFeed.PriceSet_PriceSet_Loaded_typename;
                TextBlock_PayModeDesc.Visibility = Visibility.Collapsed;
            }
            catch (System.Exception ex)
            {
                ExportLog.ErrorLog.Error(ResFeed.PriceSet_PriceSet_Loaded_Init_UI_界面失败, ex);
            }
        }

        /// <summary>
        /// para is created and bound to the window even when validation fails, but the caller only
        /// uses it on success.
        /// </summary>
        private bool DataVerify(out mPara para)
        {
            para = new mPara();
            para.pwindow = Window.GetWindow(this);

            double numeric;
            // The text is trimmed and parsed with the current culture: " 1.5 " gives 1.5, and
            // "abc" shows the message and stops the run.
            if (!double.TryParse(TextBox_Bid.Text.Trim(), out numeric))
            {
                ShowError(ResFeed.PriceSet_DataVerify_请输入正确的修改金额);
                return false;
            }

            para.priceType = 0;
            para.fixPrice = numeric;
            return true;
        }

        private void ShowError(string tip)
        {
            // BeginInvoke queues the update without waiting, so worker threads can call this
            // without blocking.
            InvokeHelper.BeginInvoke(new Action(delegate()
            {
                Label_ErrorTip.Content = tip;
            }), null);
        }
    }
}
