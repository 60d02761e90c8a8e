/*
 * Shows three keyword report lists, ranking keywords by clicks, by impressions and by cost, each
 * in its own list view. SetDataSource turns a list of ids into DBIndex values on a thread-pool
 * worker. It then loads the cost, impression and click rankings in that order and shows a loading
 * image around the work. Each Load method gathers rows from every index through GetEntitys,
 * re-sorts the merged rows and keeps the first 50. It hands them to a Set method, which binds them
 * through InvokeHelper or falls back to the matching Clear method when there are no rows. The
 * loading, binding and clearing methods catch exceptions and log them instead of rethrowing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.SEM;
using Prilarix.Editor.BaiduSEM.Bll;

namespace Prilarix.Editor.BaiduSEM.Client.Controls.Report
{
    /// <summary>
    /// KeywordReport.xaml 的交互逻辑
    /// </summary>
    public partial class KeywordReport : UserControl
    {
        #region 构造函数

        /// <summary>
        /// Starts with all three lists empty and carrying the no-data tooltip; any failure is
        /// logged so building the control never throws from here.
        /// </summary>
        public KeywordReport()
        {
            InitializeComponent();

            try
            {
                this.ClearDataSource();
            }
            catch (Exception aex) 
            {
                Log4netHelper.Error(aex);
            }
        }

        #endregion

        #region 清空数据源

        /// <summary>
        /// 清空数据源
        /// </summary>
        public void ClearDataSource()
        {
            try
            {
                // Each of the three clears is dispatched on its own, so their order does not
                // matter and one list can be cleared even if another fails.
                this.ClearDataSource_Click();
                this.ClearDataSource_Cost();
                this.ClearDataSource_Impression();               
            }
            catch (Exception aex)
            {
                Log4netHelper.Error(aex);
            }
        }

        #endregion

        #region 设置数据源

        /// <summary>
        /// 设置数据源
        /// </summary>      
        public void SetDataSource(List<long> aList) 
        {
            try
            {
                // A null or empty id list returns at once, leaving whatever the lists already show
                // and never showing the loading image.
                if (aList == null || aList.Count == 0)
                    return;

                // The loading image is shown before the worker starts and hidden only after all
                // three loads have finished.
                this.Image(true);

                // The queries run on a pool thread so database reads do not block the UI; the Set
                // and Clear methods send the list changes back through InvokeHelper.
                ThreadPoolHelper.Work(() =>
                {
                    List<DBIndex> vList = new List<DBIndex>();
                    foreach (long tem in aList)
                    {
                        // Each id becomes a DBIndex, which is passed with the keyword report
                        // statistics table to ReportStatis before it is collected for the loads.
                        DBIndex vDB = DBKeyHelper.GetTableIndex(0, tem);
                        DBKeyHelper.ReportStatis(Sem.KeywordReportConvertStatis, vDB);
                        vList.Add(vDB);
                    }

                    // The three loads run one after another on the same worker, and each queries
                    // every index again with its own sort column.
                    this.LoadDataSource_Cost(vList);
                    this.LoadDataSource_Impression(vList);
                    this.LoadDataSource_Click(vList);

                    this.Image(false);
                }, "");
               
            }
            catch (Exception aex)
            {
                Log4netHelper.Error(aex);
            }
        }

        #endregion

        #region 设置数据源-点击量

        /// <summary>
        /// 设置数据源（点击量）
        /// </summary>      
        public void SetDataSource_Click(List<KeywordReportModel> aData)
        {
            try
            {
                // An empty ranking clears the list, so it shows the no-data tooltip instead of
                // keeping stale rows.
                if (aData == null || aData.Count == 0)
                {
                    this.ClearDataSource_Click();
                    return;
                }

                // Binding happens through InvokeHelper with tabControl. The tooltip is removed
                // because the list now has rows.
                InvokeHelper.Invoke(() =>
                {
                    ListViewClick.ItemsSource = aData;
                    ListViewClick.ToolTip = null;
                }, tabControl, true, DispatcherPriority.Normal);
            }
            catch (Exception aex)
            {
                Log4netHelper.Error(aex);
            }
        }

        #endregion

        #region 清空数据源

        /// <summary>
        /// 清空数据源
        /// </summary>
        public void ClearDataSource_Click()
        {
            try
            {
                InvokeHelper.Invoke(() =>
                {
                    ListViewClick.ItemsSource = null;
                    // The tooltip text here is what users see over a list with no rows; the Set
                    // methods remove it again once data is bound.
                    ListViewClick.ToolTip = "暂无数据";
                }, tabControl, true, DispatcherPriority.Normal);
            }
            catch (Exception aex)
            {
                Log4netHelper.Error(aex);
            }
        }

        #endregion

        #region 加载数据源-点击量

        /// <summary>
        /// 加载数据源（点击量）
        /// </summary>
        public void LoadDataSource_Click(List<DBIndex> aReportKey)
        {
            try
            {
                List<KeywordReportModel> vData = new List<KeywordReportModel>();
                // Each index is queried with the click column as its sort, but that order only
                // holds within one index. So the merged rows are sorted again. For example, index
                // A gives clicks 90 and 10 and index B gives 50. The merged list [90, 10, 50]
                // becomes [90, 50, 10], and Take keeps at most 50 rows.
                vData = this.GetEntitys(aReportKey, new Sort(Sem.KeywordReportConvertStatis.Click, false));
                vData = vData.OrderByDescending(x => x.Click).Take(50).ToList();

                this.SetDataSource_Click(vData);
            }
            catch (Exception aex)
            {
                // If reading or converting fails, the error is logged and this list keeps what it
                // showed before, because SetDataSource_Click is never reached.
                Log4netHelper.Error(aex);
            }
        }

        #endregion

        #region 设置数据源-显示量

        /// <summary>
        /// 设置数据源（显示量）
        /// </summary>      
        public void SetDataSource_Impression(List<KeywordReportModel> aData)
        {
            try
            {
                if (aData == null || aData.Count == 0)
                {
                    this.ClearDataSource_Impression();
                    return;
                }

                InvokeHelper.Invoke(() =>
                {
                    ListViewImpression.ItemsSource = aData;
                    ListViewImpression.ToolTip = null;
                }, tabControl, true, DispatcherPriority.Normal);
            }
            catch (Exception aex)
            {
                Log4netHelper.Error(aex);
            }
        }

        #endregion

        #region 清空数据源

        /// <summary>
        /// 清空数据源
        /// </summary>
        public void ClearDataSource_Impression()
        {
            try
            {
                InvokeHelper.Invoke(() =>
                {
                    ListViewImpression.ItemsSource = null;
                    ListViewImpression.ToolTip = "暂无数据";
                }, tabControl, true, DispatcherPriority.Normal);
            }
            catch (Exception aex)
            {
                Log4netHelper.Error(aex);
            }
        }

        #endregion

        #region 加载数据源-显示量

        /// <summary>
        /// 加载数据源（显示量）
        /// </summary>
        internal void LoadDataSource_Impression(List<DBIndex> a)
        {
            try
            {
                List<KeywordReportModel> vData = new List<KeywordReportModel>();
                // The model's Impression value is read from the Display column, so sorting the
                // query by Display matches the in-memory sort on Impression.
                vData = this.GetEntitys(a, new Sort(Sem.KeywordReportConvertStatis.Display, false));
                vData = vData.OrderByDescending(x => x.Impression).Take(50).ToList();

                this.SetDataSource_Impression(vData);
            }
            catch (Exception aex)
            {
                Log4netHelper.Error(aex);
            }
        }

        #endregion

        #region 设置数据源-花费

        /// <summary>
        /// 设置数据源（花费）
        /// </summary>      
        public void SetDataSource_Cost(List<KeywordReportModel> aData)
        {
            try
            {
                if (aData == null || aData.Count == 0)
                {
                    this.ClearDataSource_Cost();
                    return;
                }

                InvokeHelper.Invoke(() =>
                {
                    ListViewCost.ItemsSource = aData;
                    ListViewCost.ToolTip = null;
                }, tabControl, true, DispatcherPriority.Normal);
            }
            catch (Exception aex)
            {
                Log4netHelper.Error(aex);
            }
        }

        #endregion

        #region 清空数据源

        /// <summary>
        /// 清空数据源
        /// </summary>
        public void ClearDataSource_Cost()
        {
            try
            {
                InvokeHelper.Invoke(() =>
                {
                    ListViewCost.ItemsSource = null;
                    ListViewCost.ToolTip = "暂无数据";
                }, tabControl, true, DispatcherPriority.Normal);
            }
            catch (Exception aex)
            {
                Log4netHelper.Error(aex);
            }
        }

        #endregion

        #region 加载数据源-花费

        /// <summary>
        /// 加载数据源（花费）
        /// </summary>
        internal void LoadDataSource_Cost(List<DBIndex> a)
        {
            try
            {
                List<KeywordReportModel> vData = new List<KeywordReportModel>();
                vData = this.GetEntitys(a, new Sort(Sem.KeywordReportConvertStatis.Cost, false));
                // Same merge-and-trim as the other rankings: rows from all indexes are sorted by
                // Cost, highest first, and the top 50 are bound.
                vData = vData.OrderByDescending(x => x.Cost).Take(50).ToList();

                this.SetDataSource_Cost(vData);
            }
            catch (Exception aex)
            {
                Log4netHelper.Error(aex);
            }
        }

        #endregion        

        #region 工具方法

        /// <summary>
        /// Columns requested by every report query. GetEntitys reads each of these from every row,
        /// so this list and the reads there must stay in step.
        /// </summary>
        private static SqlColumn[] sArrColumns = new SqlColumn[]
        { 
            Sem.KeywordReportConvertStatis.Click,
            Sem.KeywordReportConvertStatis.Cost,
            Sem.KeywordReportConvertStatis.Display,
            Sem.KeywordReportConvertStatis.CTR,
            Sem.KeywordReportConvertStatis.CPC,
            Sem.KeywordList.Keyword,
            Sem.GroupList.GroupName,
            Sem.PlanList.PlanName,
            Sem.Account.AccountName            
        };

        #endregion

        #region 获取报表实体

        /// <summary>
        /// Runs one query per index and appends its rows in index order. An empty index list gives
        /// an empty result, which makes the Set methods clear their list. Cost, Display and Click
        /// are unboxed with direct casts, so a column holding another type throws
        /// InvalidCastException. That exception is not caught here but goes to the calling Load
        /// method. CPC and CTR are read as nullable doubles and turned into display strings by
        /// DisplayHelper.
        /// </summary>
        private List<KeywordReportModel> GetEntitys(List<DBIndex> a, Sort b)
        {
            List<KeywordReportModel> vList = new List<KeywordReportModel>();

            foreach (DBIndex item in a)
            {
                var vReader = BKeyword.SelectStatisReport50(item, KeywordReport.sArrColumns, b).Read();

                foreach (DataReaderItem temItem in vReader)
                {
                    KeywordReportModel vModel = new KeywordReportModel();
                    vModel.AccName = (string)temItem[Sem.Account.AccountName];
                    vModel.PlanName = (string)temItem[Sem.PlanList.PlanName];
                    vModel.GroupName = (string)temItem[Sem.GroupList.GroupName];
                    vModel.Word = (string)temItem[Sem.KeywordList.Keyword];
                    vModel.Cost = (double)temItem[Sem.KeywordReportConvertStatis.Cost];
                    vModel.Impression = (long)temItem[Sem.KeywordReportConvertStatis.Display];
                    vModel.Click = (long)temItem[Sem.KeywordReportConvertStatis.Click];
                    vModel.Cpc = DisplayHelper.Double((double?)temItem[Sem.KeywordReportConvertStatis.CPC]);
                    vModel.Ctr = DisplayHelper.DoublePercent((double?)temItem[Sem.KeywordReportConvertStatis.CTR]);
                    vList.Add(vModel);
                }
            }

            return vList;
        }

        #endregion

        #region 图片状态

        /// <summary>
        /// Shows or hides the loading image; Collapsed also removes it from layout. Unlike the list
        /// updates, this passes null instead of tabControl to InvokeHelper.
        /// </summary>
        private void Image(bool aValue)
        {
            InvokeHelper.Invoke(() =>
            {
                Image_Loading.Visibility = aValue ? Visibility.Visible : Visibility.Collapsed;
            }, null, true, DispatcherPriority.Normal);
        }

        #endregion


        #region 时间

        /// <summary>
        /// Keeps only the 24-hour hour of the value and drops the date: 14:37:12 gives "14:00:00".
        /// </summary>
        public static string GetDateTimeBeginStr(DateTime aValue)
        {
            return aValue.ToString("HH:00:00");
        }

        /// <summary>
        /// Gives the last second of the value's hour: 14:37:12 gives "14:59:59".
        /// </summary>
        public static string GetDateTimeEndStr(DateTime aValue)
        {
            return aValue.ToString("HH:59:59");
        }

        #endregion

    }

    #region KeywordReportModel

    /// <summary>
    /// One row in any of the three lists. Cost, Click and Impression stay numeric so the Load
    /// methods can sort on them. CPC and CTR are held as ready-formatted text.
    /// </summary>
    public class KeywordReportModel
    {
        private string word;
        public string Word
        {
            get { return word; }
            set { word = value; }
        }

        private string accName;
        public string AccName
        {
            get { return accName; }
            set { accName = value; }
        }

        private string planName;
        public string PlanName
        {
            get { return planName; }
            set { planName = value; }
        }

        private string groupName;
        public string GroupName
        {
            get { return groupName; }
            set { groupName = value; }
        }

        private double cost;
        public double Cost
        {
            get { return cost; }
            set { cost = value; }
        }

        private long click;
        public long Click
        {
            get { return click; }
            set { click = value; }
        }

        private long impression;
        public long Impression
        {
            get { return impression; }
            set { impression = value; }
        }

        /// <summary>
        /// Holds the text DisplayHelper.Double made from the CPC column, not a number, so it cannot
        /// be used for numeric sorting.
        /// </summary>
        private string cpc;
        public string Cpc
        {
            get { return cpc; }
            set { cpc = value; }
        }

        /// <summary>
        /// Holds the percent text DisplayHelper.DoublePercent made from the CTR column.
        /// </summary>
        private string ctr;
        public string Ctr
        {
            get { return ctr; }
            set { ctr = value; }
        }
    }

    #endregion
}
