/*
 * Adds up clicks, cost and impressions over a list of account ids on a background thread, then
 * shows the totals and the derived CTR and CPC in the control's text boxes. SetDataSource shows
 * the loading image first. It then queries each account through BAccount with the shared column
 * set. The results go back to the text boxes through InvokeHelper, and the loading image is hidden
 * again. ShowLoading also goes through InvokeHelper, so it can be called from the caller's thread
 * and from the worker thread alike.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.SEM;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Model;
using log4net;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Editor.BaiduSEM.Client.Controls.Report
{
    /// <summary>
    /// 帐户数据
    /// </summary>
    public partial class AccountReport : UserControl
    {
        /// <summary>
        /// These are the columns requested for every account, and the same column objects are used
        /// as keys when each returned row is read.
        /// </summary>
        private static SqlColumn[] _Columns = new SqlColumn[] {
            Sem.AccountReportConvertStatis.Click,
            Sem.AccountReportConvertStatis.Cost,
            Sem.AccountReportConvertStatis.Display};
        public AccountReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 设置列表源数据
        /// </summary>
        /// <param name="aList">源数据</param>
        public void SetDataSource(List<long> aList)
        {
            try
            {
                // An empty or null list returns at once, so the loading image never appears and
                // the text boxes keep their old values.
                if (aList == null || aList.Count == 0)
                    return;

                this.ShowLoading(true);
                ThreadPoolHelper.Work(() =>
                {
                    // These totals build up across all accounts and all their rows, so the figures
                    // shown are one combined sum.
                    double _Cost = 0;
                    long _Impression = 0, _Click = 0;
                    foreach (var aAccount in aList)
                    {
                        /*对应账号——的查询数据*/
                        DataReader aReader = BAccount.GetAccount(aAccount, _Columns);
                        // An account with no reader or no rows adds nothing and the loop moves on
                        // to the next one.
                        if (aReader == null || aReader.Count == 0)
                            continue;

                        var item = aReader.Read(); //Cost, Click, Display 字段

                        foreach (var aItem in item)
                        {
                            _Click += Prilarix.Common.MyConvert.ToLong(aItem[Sem.AccountReportConvertStatis.Click], 0);
                            _Cost += Prilarix.Common.MyConvert.ToDouble(aItem[Sem.AccountReportConvertStatis.Cost], 0);
                            _Impression += Prilarix.Common.MyConvert.ToLong(aItem[Sem.AccountReportConvertStatis.Display], 0);
                        }
                    }
                    // CPC is cost per click, for example a cost of 50 over 20 clicks gives 2.5,
                    // shown as "2.50"; it stays 0 when there are no clicks, which avoids dividing
                    // by zero.
                    var _Cpc = 0.0;
                    if (_Click != 0)
                    {
                        _Cpc = _Cost / _Click;
                    }
                    // CTR is a percentage, for example 20 clicks over 1000 impressions gives 2.0,
                    // shown as "2.00%"; it stays 0 when there are no impressions.
                    var _Ctr = 0.0;
                    if (_Impression != 0)
                        _Ctr = _Click * 100.0 / _Impression;
                    InvokeHelper.Invoke(() => {
                        this.TextBox_Report_Cost.Text = _Cost.ToString();
                        this.TextBox_Report_Impression.Text = _Impression.ToString();
                        this.TextBox_Report_Click.Text = _Click.ToString();
                        // A zero CTR shows as "-%" because the percent sign is still added, while
                        // a zero CPC shows as just "-".
                        this.TextBox_Report_Ctr.Text = (_Ctr == 0 ? "-" : _Ctr.ToString("0.00")) + "%";
                        this.TextBox_Report_Cpc.Text = _Cpc == 0 ? "-" : _Cpc.ToString("0.00");
                    });
                    this.ShowLoading(false);
                }, "");
            }
            catch (System.Exception ex)
            {
                WF.Plugin.Baidu.Util.Log.Controls.Report.AccountReport.Error("获取帐户数据错误", ex);
            }
        }

        private void ShowLoading(bool aValue)
        {
            InvokeHelper.Invoke(() => { 
                this.Image_Loading.Visibility = aValue ? Visibility.Visible : Visibility.Collapsed;
            });
        }
    }
}
