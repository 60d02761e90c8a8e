/*
 * Shows summed conversion statistics for a set of accounts in a WPF user control. SetDataSource
 * shows a loading image. On a ThreadPoolHelper work item it then reads the columns in mColumnList
 * for each account id through BAccount.GetAccount, adds every row into one ConvReportModel, and
 * hands that model to LoadDataSource before hiding the image. LoadDataSource fills seventeen
 * labels with counts, cost per unit and three percentage rates, or falls back to ClearDataSource
 * when given null. Clear resets those same seventeen labels to a placeholder and runs from the
 * constructor, so the control starts out empty. Every control update goes through
 * InvokeHelper.Invoke, including the ones reached from the worker.
 */
using Prilarix.Data.V3;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.Data.V3.SEM;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.Editor.BaiduSEM.Bll;

namespace Prilarix.Editor.BaiduSEM.Client.Controls.Report
{
    public partial class ConvReport : UserControl
    {
        /// <summary>
        /// The statistic columns requested from BAccount.GetAccount for each account. Shared by all
        /// instances because it is static.
        /// </summary>
        private static SqlColumn[] mColumnList = new[] { (SqlColumn)Sem.AccountReportConvertStatis.Cost, Sem.AccountReportConvertStatis.Click, Sem.AccountReportConvertStatis.Conv, Sem.AccountReportConvertStatis.Dialogue, Sem.AccountReportConvertStatis.TotalDialogue, Sem.AccountReportConvertStatis.Guest, Sem.AccountReportConvertStatis.TotalGuest, Sem.AccountReportConvertStatis.Fleave, Sem.AccountReportConvertStatis.TotalLeave };

        #region ctor.

        /// <summary>
        /// ctor.
        /// </summary>
        public ConvReport()
        {
            this.InitializeComponent();
            // Puts Constant.NO_DATA_TAG in every label, so nothing blank shows before the first
            // load.
            this.Clear();
        }

        #endregion ctor.

        #region Public function.

        /// <summary>
        /// 加载数据。
        /// </summary>
        /// <param name="aData">数据对象。</param>
        public void LoadDataSource(ConvReportModel aData)
        {
            try
            {
                // A null model clears the labels instead of filling them.
                if (aData == null)
                    this.ClearDataSource();
                else
                    InvokeHelper.Invoke(() =>
                    {
                        this.ConvItem_RConv.Content = aData.RConv.ToString();
                        // Cost per conversion shows the placeholder if either the cost or the
                        // count is zero. A zero count would otherwise divide by zero, and a zero
                        // cost would show a misleading 0.
                        if (aData.RCost == 0 || aData.RConv == 0)
                            this.ConvItem_RConvCost.Content = Constant.NO_DATA_TAG;
                        else
                            this.ConvItem_RConvCost.Content = (aData.RCost / aData.RConv).ToString(Constant.FORMAT_PRICE);

                        this.ConvItem_RConversation.Content = aData.RDialogue.ToString();
                        // The other per-unit costs handle a zero count differently: they show the
                        // whole cost undivided. For example, RCost 120 with RDialogue 0 shows 120,
                        // and with RDialogue 4 shows 30. The same pattern repeats for total
                        // dialogues, guests, total guests, messages and total messages.
                        if (aData.RDialogue == 0)
                            this.ConvItem_RConversationCost.Content = aData.RCost.ToString(Constant.FORMAT_PRICE);
                        else
                            this.ConvItem_RConversationCost.Content = (aData.RCost / aData.RDialogue).ToString(Constant.FORMAT_PRICE);

                        this.ConvItem_RSumConversation.Content = aData.RTotalDialogue.ToString();
                        if (aData.RTotalDialogue == 0)
                            this.ConvItem_RSumConversationCost.Content = aData.RCost.ToString(Constant.FORMAT_PRICE);
                        else
                            this.ConvItem_RSumConversationCost.Content = (aData.RCost / aData.RTotalDialogue).ToString(Constant.FORMAT_PRICE);

                        this.ConvItem_RCustom.Content = aData.RGuest.ToString();
                        if (aData.RGuest == 0)
                            this.ConvItem_RCustomCost.Content = aData.RCost.ToString(Constant.FORMAT_PRICE);
                        else
                            this.ConvItem_RCustomCost.Content = (aData.RCost / aData.RGuest).ToString(Constant.FORMAT_PRICE);

                        this.ConvItem_RSumCustom.Content = aData.RTotalGuest.ToString();
                        if (aData.RTotalGuest == 0)
                            this.ConvItem_RSumCustomCost.Content = aData.RCost.ToString(Constant.FORMAT_PRICE);
                        else
                            this.ConvItem_RSumCustomCost.Content = (aData.RCost / aData.RTotalGuest).ToString(Constant.FORMAT_PRICE);

                        this.ConvItem_RMessage.Content = aData.RFleave.ToString();
                        if (aData.RFleave == 0)
                            this.ConvItem_RMessageCost.Content = aData.RCost.ToString(Constant.FORMAT_PRICE);
                        else
                            this.ConvItem_RMessageCost.Content = (aData.RCost / aData.RFleave).ToString(Constant.FORMAT_PRICE);

                        this.ConvItem_RSumMessage.Content = aData.RTotalLeave.ToString();
                        if (aData.RTotalLeave == 0)
                            this.ConvItem_RSumMessageCost.Content = aData.RCost.ToString(Constant.FORMAT_PRICE);
                        else
                            this.ConvItem_RSumMessageCost.Content = (aData.RCost / aData.RTotalLeave).ToString(Constant.FORMAT_PRICE);

                        //对话率 = 总对话*1.0/总点击*100%
                        if (aData.RDialogue == 0 || aData.RClick == 0)
                            this.ConvItem_RItr.Content = Constant.NO_DATA_TAG;
                        else
                        {
                            // Multiplying by 1.0 forces floating-point division. Without it, long
                            // division of 3 dialogues by 200 clicks would truncate to 0 instead of
                            // giving 1.5. Values of 1 or more use FORMAT_PRICE and smaller ones
                            // use FORMAT_PERCENT, so 1.5 and 0.25 (1 of 400) are formatted
                            // differently.
                            double ri = (aData.RDialogue * 1.0 / aData.RClick) * 100;
                            if (ri >= 1)
                                this.ConvItem_RItr.Content = ri.ToString(Constant.FORMAT_PRICE) + Constant.PERCENT_SIGN;
                            else
                                this.ConvItem_RItr.Content = ri.ToString(Constant.FORMAT_PERCENT) + Constant.PERCENT_SIGN;
                        }

                        //咨询率 = 总咨询客户*1.0/总对话*100%
                        if (aData.RGuest == 0 || aData.RDialogue == 0)
                            this.ConvItem_RCar.Content = Constant.NO_DATA_TAG;
                        else
                        {
                            // Guests per dialogue, as a percentage. It is guarded above so that
                            // neither count is zero, and it uses the same 1-or-more format split
                            // as the dialogue rate.
                            double ra = (aData.RGuest * 1.0 / aData.RDialogue) * 100;
                            if (ra >= 1)
                                this.ConvItem_RCar.Content = ra.ToString(Constant.FORMAT_PRICE) + Constant.PERCENT_SIGN;
                            else
                                this.ConvItem_RCar.Content = ra.ToString(Constant.FORMAT_PERCENT) + Constant.PERCENT_SIGN;
                        }

                        //会话率 = 总咨询客户*1.0/总点击*100%
                        if (aData.RGuest == 0 || aData.RClick == 0)
                            this.ConvItem_RWsr.Content = Constant.NO_DATA_TAG;
                        else
                        {
                            // Guests per click, as a percentage. It is guarded and formatted the
                            // same way as the two rates above.
                            double ro = (aData.RGuest * 1.0 / aData.RClick) * 100;
                            if (ro >= 1)
                                this.ConvItem_RWsr.Content = ro.ToString(Constant.FORMAT_PRICE) + Constant.PERCENT_SIGN;
                            else
                                this.ConvItem_RWsr.Content = ro.ToString(Constant.FORMAT_PERCENT) + Constant.PERCENT_SIGN;
                        }


                    });
            }
            catch (Exception e)
            {
                // Failures are logged and swallowed, so a bad model leaves the labels as they were
                // rather than crashing the caller.
                Logger.Error(e);
            }
        }

        /// <summary>
        /// 设置数据源。
        /// </summary>
        /// <param name="aDataSource">数据源。</param>
        public void SetDataSource(List<long> aDataSource)
        {
            try
            {
                // The loading image is shown before the work is queued and hidden only after the
                // labels have been filled on the worker.
                this.IsLoading(true);
                ThreadPoolHelper.Work(() =>
                {
                    // A fresh model starts every counter at zero. With an empty list,
                    // LoadDataSource therefore shows 0 counts, the placeholder for conversion cost
                    // and all three rates, and 0 for the other cost cells.
                    ConvReportModel model = new ConvReportModel();
                    foreach (long rAccountId in aDataSource)
                    {
                        // Each account is fetched separately. An account whose reader is null adds
                        // nothing to the totals.
                        DataReader dr = BAccount.GetAccount(rAccountId, mColumnList);
                        if (dr != null)
                            foreach (DataReaderItem item in dr.Read())
                            {
                                // Every row of every account is added into the same totals.
                                // Several accounts, and several rows per account, merge into one
                                // summary.
                                model.RCost += MyConvert.ToDouble(item[Sem.AccountReportConvertStatis.Cost], 0);
                                model.RClick += MyConvert.ToLong(item[Sem.AccountReportConvertStatis.Click], 0);
                                model.RConv += MyConvert.ToLong(item[Sem.AccountReportConvertStatis.Conv], 0);
                                model.RDialogue += MyConvert.ToLong(item[Sem.AccountReportConvertStatis.Dialogue], 0);
                                model.RTotalDialogue += MyConvert.ToLong(item[Sem.AccountReportConvertStatis.TotalDialogue], 0);
                                model.RGuest += MyConvert.ToLong(item[Sem.AccountReportConvertStatis.Guest], 0);
                                model.RTotalGuest += MyConvert.ToLong(item[Sem.AccountReportConvertStatis.TotalGuest], 0);
                                model.RFleave += MyConvert.ToLong(item[Sem.AccountReportConvertStatis.Fleave], 0);
                                model.RTotalLeave += MyConvert.ToLong(item[Sem.AccountReportConvertStatis.TotalLeave], 0);

                                model.RReserved1 += MyConvert.ToDouble(item[Sem.AccountReportConvertStatis.ConvCost], 0);
                                model.RReserved2 += MyConvert.ToDouble(item[Sem.AccountReportConvertStatis.DialogueCost], 0);
                                model.RReserved3 += MyConvert.ToDouble(item[Sem.AccountReportConvertStatis.GuestCost], 0);
                                model.RReserved4 += MyConvert.ToDouble(item[Sem.AccountReportConvertStatis.FleaveCost], 0);
                            }
                    }
                    // LoadDataSource and IsLoading each wrap their own control changes in
                    // InvokeHelper.Invoke, so both are called directly from this work item.
                    this.LoadDataSource(model);
                    this.IsLoading(false);
                }, "");
            }
            catch (Exception e)
            {
                // This catch covers only the code that runs here, such as showing the image and
                // queuing the work item.
                Logger.Error($"{Error.Func_Failed}: SetDataSource()", e);
            }
        }

        /// <summary>
        /// 清除数据源。
        /// </summary>
        public void ClearDataSource()
        {
            try
            {
                InvokeHelper.Invoke(() =>
                {
                    // Clear also wraps its own work in InvokeHelper.Invoke, so this call is nested
                    // inside two Invoke calls.
                    this.Clear();
                });
            }
            catch (Exception e)
            {
                Logger.Error(e);
            }
        }

        #endregion Public function.

        #region Private function.

        /// <summary>
        /// 清除组件内容。
        /// </summary>
        /// <param name="aValue">显示的字符。</param>
        private void Clear(string aValue = Constant.NO_DATA_TAG)
        {
            // The optional argument lets a caller fill the labels with any text. The constructor
            // and ClearDataSource both use the default placeholder.
            try
            {
                InvokeHelper.Invoke(() =>
                {
                    // These are exactly the seventeen labels that LoadDataSource writes. A label
                    // added there must also be reset here, or stale values survive a clear.
                    this.ConvItem_RConv.Content = aValue;
                    this.ConvItem_RConvCost.Content = aValue;
                    this.ConvItem_RConversation.Content = aValue;
                    this.ConvItem_RConversationCost.Content = aValue;
                    this.ConvItem_RSumConversation.Content = aValue;
                    this.ConvItem_RSumConversationCost.Content = aValue;
                    this.ConvItem_RCustom.Content = aValue;
                    this.ConvItem_RCustomCost.Content = aValue;
                    this.ConvItem_RSumCustom.Content = aValue;
                    this.ConvItem_RSumCustomCost.Content = aValue;
                    this.ConvItem_RMessage.Content = aValue;
                    this.ConvItem_RMessageCost.Content = aValue;
                    this.ConvItem_RSumMessage.Content = aValue;
                    this.ConvItem_RSumMessageCost.Content = aValue;

                    this.ConvItem_RItr.Content = aValue;
                    this.ConvItem_RCar.Content = aValue;
                    this.ConvItem_RWsr.Content = aValue;
                });
            }
            catch (Exception e)
            {
                Logger.Error($"{Error.Exception_Exec}-ConvReport.Clear", e);
            }
        }

        /// <summary>
        /// 显示加载图片。
        /// </summary>
        /// <param name="aValue">显示加载图片。</param>
        private void IsLoading(bool aValue)
        {
            InvokeHelper.Invoke(() =>
            {
                // Collapsed is used rather than Hidden, so the image takes no layout space while
                // it is not loading.
                this.Image_Loading.Visibility = aValue ? Visibility.Visible : Visibility.Collapsed;
            });
        }

        #endregion Private function.
    }
}
