/*
 * Shows a per-material advertising report in a grid, switching between video and image materials,
 * and lets the user export selected rows to CSV or start a new report build for the chosen
 * accounts and dates. Each grid refresh calls SetDataSource, which queries the video or image
 * report table for the accounts selected in the left tree and groups the rows by material MD5 into
 * ReportMaterialItem objects. The isVideo flag, set by the material-type selector, picks the
 * query, the export title and the thumbnail column title. The column list built once in
 * CreateTable drives both the grid and the CSV export, which reads each cell back through
 * GetColumnValue.
 */
using CsvHelper;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using static Prilarix.Data.V3.Ellanix.DataManager;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using QuaveNor;
using QuaveNor.Ellanix;
using QuaveNor.Ellanix.Model;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using CustomerMessageBox = Prilarix.Control.JwMessageBox;
using HistoryTask = QuaveNor.Ellanix.V4.HistoryTask;
using UIHelper = Prilarix.HuiChuan.Client.Common.UIHelper;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// 素材报表
    /// </summary>
    public partial class ReportMaterialControl : MainControlContent
    {
        /// <summary>
        /// 素材类型
        /// </summary>
        private ExGridMemColumn Template_MaterialType;

        /// <summary>
        /// One grid row per material MD5. It holds summed metrics from the report table and
        /// resolves a local thumbnail file. The grid reads cells by column name through
        /// GetColumnValue, so each column name must match a property name here.
        /// </summary>
        public class ReportMaterialItem : ExGridMemItem
        {
            /// <summary>
            /// File extensions tried in this order when looking for a video thumbnail, so a .jpg is
            /// preferred over a .gif with the same MD5.
            /// </summary>
            private static string[] ImageFiles = { "jpg", "gif" };
            /// <summary>
            /// 是否视频素材
            /// </summary>
            public bool isvideo { get; set; }

            /// <summary>
            /// 素材缩略图路径
            /// </summary>
            public string imageurl
            {
                // Computed on every read and touches the disk each time. It returns a full local
                // path or null, and never throws for a missing file.
                get
                {
                    // For video rows the thumbnail is found by MD5 alone, because the material's
                    // own file name (a video) is not the picture shown.
                    if (this.isvideo)
                    {
                        // Looks in the user's video material folder; the first existing file from
                        // ImageFiles wins. For example, md5 "abc" is tried as folder\abc.jpg and
                        // then folder\abc.gif.
                        string path = SDK.Config.GetUserMaterialPath(Prilarix.Common.EPlatform.HuiChuan, EForderType.Video);
                        foreach (string ex in ImageFiles)
                        {
                            string file = Path.Combine(path, md5 + "." + ex);
                            if (File.Exists(file))
                            {
                                return file;
                            }
                        }
                        // When neither extension exists the cell gets no image rather than a
                        // broken path.
                        return null;
                    }

                    // Image rows look in the image material folder and reuse the extension of the
                    // reported file name, since the image itself is its own thumbnail.
                    string path2 = SDK.Config.GetUserMaterialPath(Prilarix.Common.EPlatform.HuiChuan, EForderType.Image);
                    if (!string.IsNullOrEmpty(this.filename))
                    {
                        // Uses the last dot, so "a.b.png" gives ".png". With md5 "abc" the path
                        // becomes folder\abc.png.
                        int index = filename.LastIndexOf(".");
                        // A file name with no dot gives -1 here and no thumbnail.
                        if (index < 0)
                        {
                            return null;
                        }
                        string file = Path.Combine(path2, md5 + filename.Substring(index));
                        // The path is only returned if the file is present locally; otherwise the
                        // template gets null.
                        if (!File.Exists(file))
                        {
                            return null;
                        }
                        else
                        {
                            return file;
                        }
                    }
                    // An empty or null file name also gives no thumbnail.
                    return null;
                }
            }

            /// <summary>
            /// The MD5 is the row identity for the grid. Both queries group by MD5, so each key
            /// appears at most once in one result set.
            /// </summary>
            public override string GetKey()
            {
                return md5;
            }

            /// <summary>
            /// 素材MD5
            /// </summary>
            public string md5 { get; set; }

            /// <summary>
            /// 素材名称
            /// </summary>
            public string filename { get; set; }

            /// <summary>
            /// 创意数
            /// </summary>
            public int? ideacount { get; set; }

            /// <summary>
            /// 计划数
            /// </summary>
            public int? plancount { get; set; }

            /// <summary>
            /// 展现数
            /// </summary>
            public int? display { get; set; }

            /// <summary>
            /// 点击数
            /// </summary>
            public int? click { get; set; }

            /// <summary>
            /// 消费(元)
            /// </summary>
            public double? cost { get; set; }

            /// <summary>
            /// 深度行为数
            /// </summary>
            public int? deepbindingconversion { get; set; }

            /// <summary>
            /// 行为数
            /// </summary>
            public int? bindingconversion { get; set; }

            /// <summary>
            /// 转化数
            /// </summary>
            public int? downloadcreate_conversion { get; set; }

            /// <summary>
            /// 达标基础数
            /// </summary>
            public int? downloaded_conversion { get; set; }

            /// <summary>
            /// 激活数
            /// </summary>
            public int? activate_conversion { get; set; }

            /// <summary>
            /// 注册达标数
            /// </summary>
            public int? completeregistrationapi_conversion { get; set; }

            /// <summary>
            /// 添加达标数
            /// </summary>
            public int? addtocartapi_conversion { get; set; }

            /// <summary>
            /// 付费达标数
            /// </summary>
            public int? purchaseapi_conversion { get; set; }

            /// <summary>
            /// 有效行为数
            /// </summary>
            public int? retained_conversion { get; set; }

            /// <summary>
            /// 内页浏览数
            /// </summary>
            public int? viewcontent_conversion { get; set; }

            /// <summary>
            /// 搜索数
            /// </summary>
            public int? search_conversion { get; set; }

            /// <summary>
            /// 提交表单数
            /// </summary>
            public int? formsubmit_conversion { get; set; }

            /// <summary>
            /// 电话拨打数
            /// </summary>
            public int? phone_conversion { get; set; }

            /// <summary>
            /// 下载数
            /// </summary>
            public int? download_conversion { get; set; }

            /// <summary>
            /// 添加到购物车数
            /// </summary>
            public int? addtocart_conversion { get; set; }

            /// <summary>
            /// 添加到收藏数
            /// </summary>
            public int? addtowishlist_conversion { get; set; }

            /// <summary>
            /// 发起结算数
            /// </summary>
            public int? initiatecheckout_conversion { get; set; }

            /// <summary>
            /// 付费数
            /// </summary>
            public int? purchase_conversion { get; set; }

            /// <summary>
            /// 注册数
            /// </summary>
            public int? completeregistration_conversion { get; set; }

            /// <summary>
            /// 咨询数
            /// </summary>
            public int? consult_conversion { get; set; }

            /// <summary>
            /// 其他数
            /// </summary>
            public int? other_conversion { get; set; }

            /// <summary>
            /// 方案数
            /// </summary>
            public int? scheme_schemenum { get; set; }

            /// <summary>
            /// 组件电话点击数
            /// </summary>
            public int? attachcreative_phoneclick { get; set; }

            /// <summary>
            /// 组件表单提交数
            /// </summary>
            public int? attachcreative_formsubmit { get; set; }

            /// <summary>
            /// 近7日消费
            /// </summary>
            public int? sevendayconsume { get; set; }

            /// <summary>
            /// 近7日转化成本
            /// </summary>
            public int? sevendayconversion { get; set; }

            /// <summary>
            /// 近7日达标状态
            /// </summary>
            public int? sevendaycoststate { get; set; }

            /// <summary>
            /// 近7日深度转化成本
            /// </summary>
            public int? sevendaydeepconversion { get; set; }

            /// <summary>
            /// 当日达标状态
            /// </summary>
            public int? daycoststate { get; set; }

            /// <summary>
            /// 计划预算
            /// </summary>
            public double? acceptamount { get; set; }

            /// <summary>
            /// 预算消耗（今日）
            /// </summary>
            public int? paidstate { get; set; }

            /// <summary>
            /// 预算消耗(累计)
            /// </summary>
            public double? amount { get; set; }

            /// <summary>
            /// 预算消耗比
            /// </summary>
            public double? paidrate { get; set; }

            /// <summary>
            /// 播放数
            /// </summary>
            public int? video_playnum { get; set; }

            /// <summary>
            /// 有效播放数
            /// </summary>
            public int? video_effectplaynum { get; set; }

            /// <summary>
            /// 播放 25% 数
            /// </summary>
            public int? video_p25playnum { get; set; }

            /// <summary>
            /// 播放 50% 数
            /// </summary>
            public int? video_p50playnum { get; set; }

            /// <summary>
            /// 播放 75% 数
            /// </summary>
            public int? video_p75playnum { get; set; }

            /// <summary>
            /// 播放 90% 数
            /// </summary>
            public int? video_p90playnum { get; set; }

            /// <summary>
            /// 播放 100% 数
            /// </summary>
            public int? video_p100playnum { get; set; }

            /// <summary>
            /// 视频播放进度完成率
            /// </summary>
            public double? video_viewtimecvr { get; set; }

            /// <summary>
            /// Maps a column name to the matching property value for the grid and the CSV export.
            /// Cases use nameof, so renaming a property keeps the mapping in step, but the grid's
            /// column keys must still equal these names.
            /// </summary>
            public override object GetColumnValue(string aColumnName)
            {
                // Nullable metrics are returned boxed: a null int? becomes null, which
                // ConvertExportValue turns into an empty cell.
                switch (aColumnName)
                {
                    case nameof(filename):
                        return this.filename;
                    case nameof(isvideo):
                        return this.isvideo;
                    case nameof(md5):
                        return this.md5;
                    // Reading imageurl here runs the file-existence lookup again.
                    case nameof(imageurl):
                        return this.imageurl;
                    case nameof(ideacount):
                        return this.ideacount;
                    case nameof(plancount):
                        return this.plancount;
                    case nameof(display):
                        return this.display;
                    case nameof(click):
                        return this.click;
                    case nameof(cost):
                        return this.cost;
                    case nameof(deepbindingconversion):
                        return this.deepbindingconversion;
                    case nameof(bindingconversion):
                        return this.bindingconversion;
                    case nameof(downloadcreate_conversion):
                        return this.downloadcreate_conversion;
                    case nameof(downloaded_conversion):
                        return this.downloaded_conversion;
                    case nameof(activate_conversion):
                        return this.activate_conversion;
                    case nameof(completeregistrationapi_conversion):
                        return this.completeregistrationapi_conversion;
                    case nameof(addtocartapi_conversion):
                        return this.addtocartapi_conversion;
                    case nameof(purchaseapi_conversion):
                        return this.purchaseapi_conversion;
                    case nameof(retained_conversion):
                        return this.retained_conversion;
                    case nameof(viewcontent_conversion):
                        return this.viewcontent_conversion;
                    case nameof(search_conversion):
                        return this.search_conversion;
                    case nameof(formsubmit_conversion):
                        return this.formsubmit_conversion;
                    case nameof(phone_conversion):
                        return this.phone_conversion;
                    case nameof(download_conversion):
                        return this.download_conversion;
                    case nameof(addtocart_conversion):
                        return this.addtocart_conversion;
                    case nameof(addtowishlist_conversion):
                        return this.addtowishlist_conversion;
                    case nameof(initiatecheckout_conversion):
                        return this.initiatecheckout_conversion;
                    case nameof(purchase_conversion):
                        return this.purchase_conversion;
                    case nameof(completeregistration_conversion):
                        return this.completeregistration_conversion;
                    case nameof(consult_conversion):
                        return this.consult_conversion;
                    case nameof(other_conversion):
                        return this.other_conversion;
                    case nameof(scheme_schemenum):
                        return this.scheme_schemenum;
                    case nameof(attachcreative_phoneclick):
                        return this.attachcreative_phoneclick;
                    case nameof(attachcreative_formsubmit):
                        return this.attachcreative_formsubmit;
                    case nameof(sevendayconsume):
                        return this.sevendayconsume;
                    case nameof(sevendayconversion):
                        return this.sevendayconversion;
                    case nameof(sevendaycoststate):
                        return this.sevendaycoststate;
                    case nameof(sevendaydeepconversion):
                        return this.sevendaydeepconversion;
                    case nameof(daycoststate):
                        return this.daycoststate;
                    case nameof(acceptamount):
                        return this.acceptamount;
                    case nameof(paidstate):
                        return this.paidstate;
                    case nameof(amount):
                        return this.amount;
                    case nameof(paidrate):
                        return this.paidrate;
                    case nameof(video_playnum):
                        return this.video_playnum;
                    case nameof(video_effectplaynum):
                        return this.video_effectplaynum;
                    case nameof(video_p25playnum):
                        return this.video_p25playnum;
                    case nameof(video_p50playnum):
                        return this.video_p50playnum;
                    case nameof(video_p75playnum):
                        return this.video_p75playnum;
                    case nameof(video_p90playnum):
                        return this.video_p90playnum;
                    case nameof(video_p100playnum):
                        return this.video_p100playnum;
                    case nameof(video_viewtimecvr):
                        return this.video_viewtimecvr;
                }
                // Any name not listed, including a misspelled column key, yields null and so shows
                // as blank.
                return null;
            }
        }

        /// <summary>
        /// 报表列
        /// </summary>
        readonly static List<ColumnConfigEnum> ReportColumn = new List<ColumnConfigEnum>
        {
            ColumnConfigEnum.MaterialReportVideo11,
            ColumnConfigEnum.MaterialReportVideo,
            ColumnConfigEnum.MaterialReportVideo2,
            ColumnConfigEnum.MaterialReportVideo3,
            ColumnConfigEnum.MaterialReportVideo4,
            ColumnConfigEnum.MaterialReportVideo5
        };

        /// <summary>
        /// Guards LoadingData so that its one-time date setup runs only on the first Loaded event;
        /// WPF can raise Loaded again when the control is re-attached.
        /// </summary>
        private bool _FrameFirst = false;
        /// <summary>
        /// Starts as true, so the first data fetch queries the video table until the selector
        /// changes it.
        /// </summary>
        private bool isVideo = true;

        #region 生命周期
        /// <summary>
        /// 素材报表
        /// </summary>
        public ReportMaterialControl()
        {
            // Created before anything else so that later reads of the selected accounts (data
            // fetch, report build) see an empty list rather than null before the tree supplies
            // items.
            this.SelectTreeItems = new List<MLeftTreeFilter>();

            // 初始化控件
            InitializeComponent();

            // 初始化表格内容
            CreateTable();

            // Sets a provisional end date right away; LoadingData later replaces it with today's
            // date at midnight on first load.
            this.DateFrame_SelectRange.EndDate = DateTime.Now;

            // 设置行高
            this.JwDataGrid_MaterialReport.RowHeight = 100;
            // 设置数据源
            this.JwDataGrid_MaterialReport.LoadDataSource = SetDataSource;
            // 设置水印
            this.JwDataGrid_MaterialReport.SearchWatermark = "输入素材ID名称";
            // The key is built from the class name plus a fixed number and is passed to the grid
            // as its SearchUnique value.
            this.JwDataGrid_MaterialReport.SearchUnique = nameof(ReportMaterialControl) + 307;

            // 导出
            this.Button_Export_Report.Click += Button_Export_Click;
            // 查看报表
            this.Button_LookReport.Click += Button_LookReport_Click;

            // 素材类型切换事件
            this.JwGroupBox_MaterialType.SelectionChanged += JwGroupBox_MaterialType_SelectionChanged;

            // Date-range setup is deferred to Loaded rather than done in the constructor.
            this.Loaded += ReportMaterialControl_Loaded;
        }

        /// <summary>
        /// Forwards to LoadingData, whose flag keeps repeat Loaded events from resetting the user's
        /// date choice.
        /// </summary>
        private void ReportMaterialControl_Loaded(object sender, RoutedEventArgs e)
        {
            LoadingData();
        }
        /// <summary>
        /// 加载执行的无参函数
        /// </summary>
        private void LoadingData()
        {
            // Any failure here is logged and swallowed, so the control still loads with whatever
            // date state was already set.
            try
            {
                if (_FrameFirst)
                {
                    return;
                }
                // The flag is set before the work, so even if a later step throws, the setup is
                // not retried on the next Loaded.
                _FrameFirst = true;

                // Called once before the date controls are configured.
                AppConfig.Method.GetReportSetEvent();

                // Allows about one year of history: today minus 364 days up to today, for 365 days
                // inclusive.
                this.DateFrame_SelectRange.StartDate = DateTime.Now.AddDays(-364);
                this.DateFrame_SelectRange.EndDate = DateTime.Now.Date;
                this.DateFrame_SelectRange.HideNoneType = true;
                this.DateFrame_SelectRange.SelectedDateType = EReportDateType.Yesterday;
                // Both selected bounds are yesterday. AddDays on DateTime.Now keeps the current
                // time of day, so at 15:20 on the 10th both become the 9th at 15:20.
                this.DateFrame_SelectRange.SelectedStartDate = DateTime.Now.AddDays(-1);
                this.DateFrame_SelectRange.SelectedEndDate = DateTime.Now.AddDays(-1);
            }
            catch (Exception ex)
            {
                Log.Error("LoadingData", ex);
            }
        }
        #endregion

        /// <summary>
        /// 界面中手动加载并且条件变化时执行该函数
        /// </summary>
        public override void RefreshData()
        {
            // Asks the grid to reload, which calls SetDataSource again with the current isVideo
            // and account selection.
            this.JwDataGrid_MaterialReport.ToRefreshData();
        }

        #region 切换素材类型事件
        /// <summary>
        /// Key "0" means video; every other key is treated as image. The thumbnail column title is
        /// updated before the reload so the header matches the data.
        /// </summary>
        private void JwGroupBox_MaterialType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // ToString on the selected key would throw if nothing were selected, and that
            // exception is not caught here.
            isVideo = this.JwGroupBox_MaterialType.GetSelectedKey().ToString() == "0";
            if (isVideo)
            {
                this.Template_MaterialType.ColumnTitle = "视频素材";
            }
            else
            {
                this.Template_MaterialType.ColumnTitle = "图片素材";
            }
            // Reloads at once so the grid switches to the other report table without a separate
            // click.
            RefreshData();
        }
        #endregion

        #region 表格相关

        #region 设置数据
        /// <summary>
        /// 根据素材类型加载数据
        /// </summary>
        /// <returns></returns>
        ReportMaterialItem[] SetDataSource()
        {
            // Chosen at fetch time from the flag, so a refresh always follows the most recent
            // selector value.
            if (isVideo)
            {
                return ReportMaterialVideo();
            }
            else
            {
                return ReportMaterialImage();
            }
        }
        #endregion

        #region 图片素材
        /// <summary>
        /// 图片素材
        /// </summary>
        private ReportMaterialItem[] ReportMaterialImage()
        {
            // Any exception in building, running or reading the query is logged and reported to
            // the grid as null, the same as "no accounts".
            try
            {
                // 取账号
                List<long> accList = this.SelectTreeItems.Select(t => t.accId).ToList();
                // With no account selected, no query runs and the grid receives null.
                if (accList.Count <= 0)
                    return null;

                // Picks the report database the query runs against.
                DBIndex dbIndex = DBKeyHelper.GetDBReportIndex();

                List<SqlColumn> sqlColumns = new List<SqlColumn>();
                // Builds the SELECT list from the display column map. Names are collapsed with MAX
                // and metrics with SUM so that each MD5 group returns one row.
                foreach (var val in BMaterialReport.DisplayImageColumn)
                {
                    // The MD5 column is the GROUP BY key, so it is selected as-is without an
                    // aggregate.
                    if (val.Key == "md5")
                    {
                        sqlColumns.Add(val.Value);
                        continue;
                    }
                    var sqlCol = val.Value;
                    // Map entries without a column are skipped. If one of them is read later by
                    // the initializer below, the lookup has no matching selected column.
                    if (sqlCol is null)
                        continue;

                    // A material can appear under several accounts with the same name; MAX picks
                    // one name per group because text cannot be summed.
                    if (val.Key == "filename")
                        sqlColumns.Add(sqlCol.MAX());
                    else
                        sqlColumns.Add(sqlCol.SUM());
                }

                // Every indexer key used in the initializer below must be one of the aggregates
                // added here, because the result row is looked up by the same aggregate
                // expression.
                Prilarix.Data.V3.Command command = HuiChuanReport.MaterialReportImage.Select(sqlColumns.ToArray());
                // Filters only on account. The selected date range is not part of this query;
                // dates are used when a report is built through Button_LookReport_Click.
                command.WhereBuilder = HuiChuanReport.MaterialReportImage.AccountId == accList.ToArray();
                // One output row per MD5 across all selected accounts. For example, the same image
                // with cost 10.5 in one account and 4 in another comes back as one row with cost
                // 14.5. Every non-name field, including rate and state fields, goes through SUM in
                // the same way.
                command.Group = new GroupBy(HuiChuanReport.MaterialReportImage.MD5);
                var dataReader = command.ExecuteDataReader(dbIndex);

                // A null reader is passed to the grid as null, not as an empty array.
                if (dataReader == null)
                {
                    return null;
                }
                else
                {
                    var dataList = new List<ReportMaterialItem>();
                    foreach (var result in dataReader.Read())
                    {
                        // isvideo is left false, so imageurl resolves the thumbnail from the image
                        // folder using the file name's extension.
                        ReportMaterialItem item = new ReportMaterialItem
                        {
                            filename = (String)result[HuiChuanReport.MaterialReportImage.FileName.MAX()],
                            acceptamount = MyConvert.ToNullableDouble(result[HuiChuanReport.MaterialReportImage.AcceptAmount.SUM()]),
                            activate_conversion = MyConvert.ToNullableInt(result[HuiChuanReport.MaterialReportImage.Activate_conversion.SUM()]),
                            md5 = result[HuiChuanReport.MaterialReportImage.MD5].ToString(),
                            ideacount = MyConvert.ToNullableInt(result[HuiChuanReport.MaterialReportImage.IdeaCount.SUM()]),
                            plancount = MyConvert.ToNullableInt(result[HuiChuanReport.MaterialReportImage.PlanCount.SUM()]),
                            display = MyConvert.ToNullableInt(result[HuiChuanReport.MaterialReportImage.Display.SUM()]),
                            click = MyConvert.ToNullableInt(result[HuiChuanReport.MaterialReportImage.Click.SUM()]),
                            cost = MyConvert.ToNullableDouble(result[HuiChuanReport.MaterialReportImage.Cost.SUM()]),
                            deepbindingconversion = MyConvert.ToNullableInt(result[HuiChuanReport.MaterialReportImage.DeepBindingConversion.SUM()]),
                            bindingconversion = MyConvert.ToNullableInt(result[HuiChuanReport.MaterialReportImage.BindingConversion.SUM()]),
                            downloadcreate_conversion = MyConvert.ToNullableInt(result[HuiChuanReport.MaterialReportImage.DownloadCreate_conversion.SUM()]),
                            downloaded_conversion = MyConvert.ToNullableInt(result[HuiChuanReport.MaterialReportImage.Downloaded_conversion.SUM()]),
                            completeregistrationapi_conversion = MyConvert.ToNullableInt(result[HuiChuanReport.MaterialReportImage.CompleteRegistrationApi_conversion.SUM()]),
                            addtocartapi_conversion = MyConvert.ToNullableInt(result[HuiChuanReport.MaterialReportImage.AddToCartApi_conversion.SUM()]),
                            purchaseapi_conversion = MyConvert.ToNullableInt(result[HuiChuanReport.MaterialReportImage.PurchaseApi_conversion.SUM()]),
                            retained_conversion = MyConvert.ToNullableInt(result[HuiChuanReport.MaterialReportImage.Retained_conversion.SUM()]),
                            viewcontent_conversion = MyConvert.ToNullableInt(result[HuiChuanReport.MaterialReportImage.ViewContent_conversion.SUM()]),
                            search_conversion = MyConvert.ToNullableInt(result[HuiChuanReport.MaterialReportImage.Search_conversion.SUM()]),
                            formsubmit_conversion = MyConvert.ToNullableInt(result[HuiChuanReport.MaterialReportImage.FormSubmit_conversion.SUM()]),
                            phone_conversion = MyConvert.ToNullableInt(result[HuiChuanReport.MaterialReportImage.Phone_conversion.SUM()]),
                            download_conversion = MyConvert.ToNullableInt(result[HuiChuanReport.MaterialReportImage.Download_conversion.SUM()]),
                            addtocart_conversion = MyConvert.ToNullableInt(result[HuiChuanReport.MaterialReportImage.AddToCart_conversion.SUM()]),
                            addtowishlist_conversion = MyConvert.ToNullableInt(result[HuiChuanReport.MaterialReportImage.AddToWishlist_conversion.SUM()]),
                            initiatecheckout_conversion = MyConvert.ToNullableInt(result[HuiChuanReport.MaterialReportImage.InitiateCheckout_conversion.SUM()]),
                            purchase_conversion = MyConvert.ToNullableInt(result[HuiChuanReport.MaterialReportImage.Purchase_conversion.SUM()]),
                            completeregistration_conversion = MyConvert.ToNullableInt(result[HuiChuanReport.MaterialReportImage.CompleteRegistration_conversion.SUM()]),
                            consult_conversion = MyConvert.ToNullableInt(result[HuiChuanReport.MaterialReportImage.Consult_conversion.SUM()]),
                            other_conversion = MyConvert.ToNullableInt(result[HuiChuanReport.MaterialReportImage.Other_conversion.SUM()]),
                            scheme_schemenum = MyConvert.ToNullableInt(result[HuiChuanReport.MaterialReportImage.Scheme_schemeNum.SUM()]),
                            attachcreative_phoneclick = MyConvert.ToNullableInt(result[HuiChuanReport.MaterialReportImage.AttachCreative_phoneClick.SUM()]),
                            attachcreative_formsubmit = MyConvert.ToNullableInt(result[HuiChuanReport.MaterialReportImage.AttachCreative_formSubmit.SUM()]),
                            sevendayconsume = MyConvert.ToNullableInt(result[HuiChuanReport.MaterialReportImage.SevenDayConsume.SUM()]),
                            sevendayconversion = MyConvert.ToNullableInt(result[HuiChuanReport.MaterialReportImage.SevenDayConversion.SUM()]),
                            sevendaycoststate = MyConvert.ToNullableInt(result[HuiChuanReport.MaterialReportImage.SevenDayCostState.SUM()]),
                            sevendaydeepconversion = MyConvert.ToNullableInt(result[HuiChuanReport.MaterialReportImage.SevenDayDeepConversion.SUM()]),
                            daycoststate = MyConvert.ToNullableInt(result[HuiChuanReport.MaterialReportImage.DayCostState.SUM()]),
                            paidstate = MyConvert.ToNullableInt(result[HuiChuanReport.MaterialReportImage.PaidState.SUM()]),
                            amount = MyConvert.ToNullableDouble(result[HuiChuanReport.MaterialReportImage.Amount.SUM()]),
                            paidrate = MyConvert.ToNullableDouble(result[HuiChuanReport.MaterialReportImage.PaidRate.SUM()]),
                            video_playnum = MyConvert.ToNullableInt(result[HuiChuanReport.MaterialReportImage.Video_playNum.SUM()]),
                            video_effectplaynum = MyConvert.ToNullableInt(result[HuiChuanReport.MaterialReportImage.Video_effectPlayNum.SUM()]),
                            video_p25playnum = MyConvert.ToNullableInt(result[HuiChuanReport.MaterialReportImage.Video_p25PlayNum.SUM()]),
                            video_p50playnum = MyConvert.ToNullableInt(result[HuiChuanReport.MaterialReportImage.Video_p50PlayNum.SUM()]),
                            video_p75playnum = MyConvert.ToNullableInt(result[HuiChuanReport.MaterialReportImage.Video_p75PlayNum.SUM()]),
                            video_p90playnum = MyConvert.ToNullableInt(result[HuiChuanReport.MaterialReportImage.Video_p90PlayNum.SUM()]),
                            video_p100playnum = MyConvert.ToNullableInt(result[HuiChuanReport.MaterialReportImage.Video_p100PlayNum.SUM()]),
                            video_viewtimecvr = MyConvert.ToNullableDouble(result[HuiChuanReport.MaterialReportImage.Video_viewTimeCvr.SUM()])
                        };
                        // Rows keep the order in which the reader returns them; the grid's own
                        // sorters apply on top of that.
                        dataList.Add(item);
                    }
                    // An empty result gives an empty array, unlike the null returned for no
                    // accounts or a failure.
                    return dataList.ToArray();
                }
            }
            catch (Exception ex)
            {
                Log.Error("ReportMaterialImage", ex);
                return null;
            }
        }
        #endregion

        #region 视频素材
        /// <summary>
        /// 视频素材
        /// </summary>
        private ReportMaterialItem[] ReportMaterialVideo()
        {
            // Same query shape as ReportMaterialImage but against the video report table, with the
            // same null-on-failure rule.
            try
            {
                // 取账号
                List<Value> accList = new List<Value>();
                // Account ids are collected as Value items for the WHERE comparison, one per
                // selected tree entry, duplicates included.
                foreach (MLeftTreeFilter leftTreeFilter in this.SelectTreeItems)
                {
                    accList.Add(leftTreeFilter.accId);
                }
                // No selected accounts means no query and a null result.
                if (accList.Count <= 0)
                    return null;

                DBIndex dbIndex = DBKeyHelper.GetDBReportIndex();

                List<SqlColumn> sqlColumns = new List<SqlColumn>();
                // Uses the video column map. The grid columns, however, are created from the image
                // map in CreateTable, so the two maps need matching keys for the cells to fill.
                foreach (var val in BMaterialReport.DisplayVideoColumn)
                {
                    if (val.Key == "md5")
                    {
                        sqlColumns.Add(val.Value);
                        continue;
                    }
                    Column sqlCol = val.Value;
                    if (sqlCol is null)
                        continue;

                    // One name per MD5 group via MAX; all other columns are summed across
                    // accounts.
                    if (val.Key == "filename")
                        sqlColumns.Add(sqlCol.MAX());
                    else
                        sqlColumns.Add(sqlCol.SUM());
                }

                Prilarix.Data.V3.Command command = HuiChuanReport.MaterialReportVideo.Select(sqlColumns.ToArray());
                command.WhereBuilder = HuiChuanReport.MaterialReportVideo.AccountId == accList.ToArray();
                // Groups by MD5 so that a video used in several accounts becomes one row.
                command.Group = new GroupBy(HuiChuanReport.MaterialReportVideo.MD5);
                var dataReader = command.ExecuteDataReader(dbIndex);

                // A null reader is passed to the grid as null.
                if (dataReader == null)
                {
                    return null;
                }
                else
                {
                    var dataList = new List<ReportMaterialItem>();
                    foreach (var result in dataReader.Read())
                    {
                        // isvideo = true makes imageurl look for an MD5-named .jpg or .gif
                        // thumbnail instead of using the file name.
                        ReportMaterialItem item = new ReportMaterialItem
                        {
                            filename = (String)result[HuiChuanReport.MaterialReportVideo.FileName.MAX()],
                            isvideo = true,
                            acceptamount = MyConvert.ToNullableDouble(result[HuiChuanReport.MaterialReportVideo.AcceptAmount.SUM()]),
                            activate_conversion = MyConvert.ToNullableInt(result[HuiChuanReport.MaterialReportVideo.Activate_conversion.SUM()]),
                            md5 = result[HuiChuanReport.MaterialReportVideo.MD5].ToString(),
                            ideacount = MyConvert.ToNullableInt(result[HuiChuanReport.MaterialReportVideo.IdeaCount.SUM()]),
                            plancount = MyConvert.ToNullableInt(result[HuiChuanReport.MaterialReportVideo.PlanCount.SUM()]),
                            display = MyConvert.ToNullableInt(result[HuiChuanReport.MaterialReportVideo.Display.SUM()]),
                            click = MyConvert.ToNullableInt(result[HuiChuanReport.MaterialReportVideo.Click.SUM()]),
                            cost = MyConvert.ToNullableDouble(result[HuiChuanReport.MaterialReportVideo.Cost.SUM()]),
                            deepbindingconversion = MyConvert.ToNullableInt(result[HuiChuanReport.MaterialReportVideo.DeepBindingConversion.SUM()]),
                            bindingconversion = MyConvert.ToNullableInt(result[HuiChuanReport.MaterialReportVideo.BindingConversion.SUM()]),
                            downloadcreate_conversion = MyConvert.ToNullableInt(result[HuiChuanReport.MaterialReportVideo.DownloadCreate_conversion.SUM()]),
                            downloaded_conversion = MyConvert.ToNullableInt(result[HuiChuanReport.MaterialReportVideo.Downloaded_conversion.SUM()]),
                            completeregistrationapi_conversion = MyConvert.ToNullableInt(result[HuiChuanReport.MaterialReportVideo.CompleteRegistrationApi_conversion.SUM()]),
                            addtocartapi_conversion = MyConvert.ToNullableInt(result[HuiChuanReport.MaterialReportVideo.AddToCartApi_conversion.SUM()]),
                            purchaseapi_conversion = MyConvert.ToNullableInt(result[HuiChuanReport.MaterialReportVideo.PurchaseApi_conversion.SUM()]),
                            retained_conversion = MyConvert.ToNullableInt(result[HuiChuanReport.MaterialReportVideo.Retained_conversion.SUM()]),
                            viewcontent_conversion = MyConvert.ToNullableInt(result[HuiChuanReport.MaterialReportVideo.ViewContent_conversion.SUM()]),
                            search_conversion = MyConvert.ToNullableInt(result[HuiChuanReport.MaterialReportVideo.Search_conversion.SUM()]),
                            formsubmit_conversion = MyConvert.ToNullableInt(result[HuiChuanReport.MaterialReportVideo.FormSubmit_conversion.SUM()]),
                            phone_conversion = MyConvert.ToNullableInt(result[HuiChuanReport.MaterialReportVideo.Phone_conversion.SUM()]),
                            download_conversion = MyConvert.ToNullableInt(result[HuiChuanReport.MaterialReportVideo.Download_conversion.SUM()]),
                            addtocart_conversion = MyConvert.ToNullableInt(result[HuiChuanReport.MaterialReportVideo.AddToCart_conversion.SUM()]),
                            addtowishlist_conversion = MyConvert.ToNullableInt(result[HuiChuanReport.MaterialReportVideo.AddToWishlist_conversion.SUM()]),
                            initiatecheckout_conversion = MyConvert.ToNullableInt(result[HuiChuanReport.MaterialReportVideo.InitiateCheckout_conversion.SUM()]),
                            purchase_conversion = MyConvert.ToNullableInt(result[HuiChuanReport.MaterialReportVideo.Purchase_conversion.SUM()]),
                            completeregistration_conversion = MyConvert.ToNullableInt(result[HuiChuanReport.MaterialReportVideo.CompleteRegistration_conversion.SUM()]),
                            consult_conversion = MyConvert.ToNullableInt(result[HuiChuanReport.MaterialReportVideo.Consult_conversion.SUM()]),
                            other_conversion = MyConvert.ToNullableInt(result[HuiChuanReport.MaterialReportVideo.Other_conversion.SUM()]),
                            scheme_schemenum = MyConvert.ToNullableInt(result[HuiChuanReport.MaterialReportVideo.Scheme_schemeNum.SUM()]),
                            attachcreative_phoneclick = MyConvert.ToNullableInt(result[HuiChuanReport.MaterialReportVideo.AttachCreative_phoneClick.SUM()]),
                            attachcreative_formsubmit = MyConvert.ToNullableInt(result[HuiChuanReport.MaterialReportVideo.AttachCreative_formSubmit.SUM()]),
                            sevendayconsume = MyConvert.ToNullableInt(result[HuiChuanReport.MaterialReportVideo.SevenDayConsume.SUM()]),
                            sevendayconversion = MyConvert.ToNullableInt(result[HuiChuanReport.MaterialReportVideo.SevenDayConversion.SUM()]),
                            sevendaycoststate = MyConvert.ToNullableInt(result[HuiChuanReport.MaterialReportVideo.SevenDayCostState.SUM()]),
                            sevendaydeepconversion = MyConvert.ToNullableInt(result[HuiChuanReport.MaterialReportVideo.SevenDayDeepConversion.SUM()]),
                            daycoststate = MyConvert.ToNullableInt(result[HuiChuanReport.MaterialReportVideo.DayCostState.SUM()]),
                            paidstate = MyConvert.ToNullableInt(result[HuiChuanReport.MaterialReportVideo.PaidState.SUM()]),
                            amount = MyConvert.ToNullableDouble(result[HuiChuanReport.MaterialReportVideo.Amount.SUM()]),
                            paidrate = MyConvert.ToNullableDouble(result[HuiChuanReport.MaterialReportVideo.PaidRate.SUM()]),
                            video_playnum = MyConvert.ToNullableInt(result[HuiChuanReport.MaterialReportVideo.Video_playNum.SUM()]),
                            video_effectplaynum = MyConvert.ToNullableInt(result[HuiChuanReport.MaterialReportVideo.Video_effectPlayNum.SUM()]),
                            video_p25playnum = MyConvert.ToNullableInt(result[HuiChuanReport.MaterialReportVideo.Video_p25PlayNum.SUM()]),
                            video_p50playnum = MyConvert.ToNullableInt(result[HuiChuanReport.MaterialReportVideo.Video_p50PlayNum.SUM()]),
                            video_p75playnum = MyConvert.ToNullableInt(result[HuiChuanReport.MaterialReportVideo.Video_p75PlayNum.SUM()]),
                            video_p90playnum = MyConvert.ToNullableInt(result[HuiChuanReport.MaterialReportVideo.Video_p90PlayNum.SUM()]),
                            video_p100playnum = MyConvert.ToNullableInt(result[HuiChuanReport.MaterialReportVideo.Video_p100PlayNum.SUM()]),
                            video_viewtimecvr = MyConvert.ToNullableDouble(result[HuiChuanReport.MaterialReportVideo.Video_viewTimeCvr.SUM()])
                        };
                        dataList.Add(item);
                    }
                    // Returns the grouped rows in reader order.
                    return dataList.ToArray();
                }
            }
            catch (Exception ex)
            {
                Log.Error("ReportMaterialImage", ex);
                return null;
            }
        }
        #endregion 

        #region 导出表格
        /// <summary>
        /// 导出表格
        /// </summary>
        private void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            // Exports only the rows the user has selected in the grid, not the whole result.
            // Errors before the progress task starts are logged, and the user gets no message.
            try
            {
                // The title is the default file name stem and the progress dialog caption, and it
                // follows the current material type.
                string _title = isVideo ? "视频素材报表" : "图片素材报表";

                var selectedList = this.JwDataGrid_MaterialReport.GetSelectedDataList<ReportMaterialItem>();

                // Nothing selected shows a prompt and stops before any file dialog opens.
                if (selectedList == null || selectedList.Count == 0)
                {
                    CustomerMessageBox.Show("请选择报表！", "提示", false);
                    return;
                }

                // Sends a tracking event with a fixed numeric code before the file is chosen, so a
                // cancelled save still counts as a click.
                HuiChuan.Common.TrackingManager.ClickAsync(HuiChuan.Common.ETrackCode.brush_collection, 1012000, "导出报表", _title);

                // Starts the save dialog in the last export folder and stores the chosen folder
                // for next time.
                string initDir = Data.V3.Xiaolu.DataManager.Methods.GetExportPathEvent();

                string _FileName = string.Empty;

                //选择保存文件
                System.Windows.Forms.SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog();
                saveFileDialog.InitialDirectory = initDir;
                //文件名
                saveFileDialog.FileName = FileHelper.FileAttachNum_FileName(initDir, _title, ".csv");
                saveFileDialog.DefaultExt = ".csv";
                saveFileDialog.Filter = "CSV文件|*.csv";
                saveFileDialog.RestoreDirectory = true;
                // Cancelling the dialog ends the export without writing anything.
                if (saveFileDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    return;

                FileInfo csvFile = new FileInfo(saveFileDialog.FileName);
                // The folder is remembered as soon as the user confirms, even if writing the file
                // later fails.
                Data.V3.Xiaolu.DataManager.Methods.SetExportPathEvent(csvFile.DirectoryName);
                _FileName = saveFileDialog.FileName;

                // 表结构
                var exGridMemColumns = new List<ExGridMemColumn>();

                if (this.JwDataGrid_MaterialReport.Columns == null && this.JwDataGrid_MaterialReport.Columns.Count <= 0)
                {
                    return;
                }

                // Columns are taken in grid order, which becomes the CSV column order. Only
                // ExGridMemColumn instances are used.
                foreach (DataGridColumn dataGridColumn in this.JwDataGrid_MaterialReport.Columns)
                {
                    if (dataGridColumn is ExGridMemColumn exGridMemColumn)
                    {
                        //样式没有标题
                        if (exGridMemColumn.ColumnName == nameof(ReportMaterialItem.imageurl))
                            continue;
                        exGridMemColumns.Add(exGridMemColumn);
                    }
                }
                // If only the thumbnail column exists, no file is written.
                if (exGridMemColumns.Count == 0)
                {
                    return;
                }

                // Runs the write under a progress dialog. The lambda captures the selected rows,
                // column list and file name, so changes to the grid after this point do not affect
                // the export.
                UIHelper.ExecuteProgress(_title, "正在导出...", progress =>
                {
                    //数据列表
                    var dataList = selectedList;

                    int total = dataList.Count;
                    int succeedCount = 0;
                    progress.ReportProgress(0, total);
                    int SumCount = 0;
                    // FileMode.Create overwrites an existing file of the same name, which the save
                    // dialog will already have confirmed.
                    using (FileStream fs = new FileStream(_FileName, FileMode.Create))
                    {
                        // Written with the platform's default text encoding, not an explicit one.
                        using (StreamWriter sw = new StreamWriter(fs, Encoding.Default))
                        {
                            // The CsvWriter uses invariant culture for values it formats itself,
                            // and false lets disposing it close the StreamWriter.
                            using (CsvWriter csv = new CsvWriter(sw, CultureInfo.InvariantCulture, false))
                            {
                                //表头
                                foreach (var exGridMemColumn in exGridMemColumns)
                                {
                                    // The header row uses the visible column titles, so the header
                                    // shows whatever the thumbnail title was set to by the
                                    // material-type selector.
                                    csv.WriteField(exGridMemColumn.ColumnTitle);
                                }
                                csv.NextRecord();
                                foreach (var result in dataList)
                                {
                                    // Both counters advance once per row, so after a full loop the
                                    // failure count passed to FinishTask, total minus
                                    // succeedCount, is zero.
                                    SumCount++;
                                    succeedCount++;
                                    foreach (var exGridMemColumn in exGridMemColumns)
                                    {
                                        // Each cell is read by the column's name through
                                        // GetColumnValue, so a column key with no matching case
                                        // exports as an empty field.
                                        var cellValue = result.GetColumnValue(exGridMemColumn.ColumnName);
                                        csv.WriteField(ConvertExportValue(cellValue));
                                    }
                                    // Progress is reported per row, before the record is ended.
                                    progress.ReportProgress(SumCount, total, succeedCount);
                                    csv.NextRecord();
                                }
                            }
                        }
                    }

                    // Called only after the file streams have been disposed, so the reported file
                    // is complete on disk.
                    progress.FinishTask(succeedCount, total - succeedCount, _FileName, _title, "成功导出账户计划单元创意报表");
                    HuiChuan.Common.TrackingManager.ClickAsync(HuiChuan.Common.ETrackCode.brush_collection, 1012001, "导出报表完成", _title);
                }, null, 0);
            }
            catch (Exception ex)
            {
                Log.Error("Button_Export_Click", ex);
            }
        }
        #endregion

        /// <summary>
        /// 空值转字符（导出报表）
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private object ConvertExportValue(object value)
        {
            // Turns report values into CSV-ready fields: null becomes an empty string, doubles get
            // at most two decimals, and everything else goes to CsvWriter unchanged.
            if (value == null)
            {
                return "";
            }
            else if (value != null && value.GetType() == typeof(double))
            {
                // A boxed double? with a value boxes as double, so cost and rate fields reach this
                // branch. For example, 3.14159 becomes "3.14" and 12.0 becomes "12". Formatting
                // uses the current culture's decimal separator.
                return ((double)value).ToString("0.##");
            }
            else
            {
                // Ints and strings pass through, and CsvWriter formats them with invariant
                // culture.
                return value;
            }
        }
        #endregion

        #region 查看报表
        /// <summary> 
        /// 查看报表
        /// </summary>
        private void Button_LookReport_Click(object sender, RoutedEventArgs e)
        {
            // Validates the permission and the date range on the UI thread, then builds the report
            // on a pool thread and opens the task history window straight away.
            try
            {
                // The title is passed only to the tracking call at the end of the background work.
                string _title = isVideo ? "视频素材性能报表" : "图片素材性能报表";

                //鉴权
                if (!UIHelper.CheckPermission(EPermissionOper.Report))
                {
                    return;
                }

                // A date type whose integer value is -1 is treated as no usable range.
                if ((int)this.DateFrame_SelectRange.SelectedDateType == -1)
                {
                    JwMessageBox.Show("报告时间无效，请先选取报告时间范围！");
                    return;
                }


                MMaterialReportItem reportItem = new MMaterialReportItem();
                reportItem.AccountIds = new List<long>();
                // All selected accounts are sent, and the build runs even when none are selected.
                foreach (MLeftTreeFilter leftTreeFilter in this.SelectTreeItems)
                {
                    reportItem.AccountIds.Add(leftTreeFilter.accId);
                }

                reportItem.StartDate = this.DateFrame_SelectRange.SelectedStartDate;
                reportItem.EndDate = this.DateFrame_SelectRange.SelectedEndDate;
                // An unchecked or indeterminate checkbox both give false.
                reportItem.IsClear = this.JwCheckBox_Clear.IsChecked == true ? true : false;

                // Compares the selected bounds as full DateTime values, time of day included.
                if (reportItem.EndDate < reportItem.StartDate)
                {
                    JwMessageBox.Show("结束时间不得早于开始时间！");
                    return;
                }

                // Shows the busy state until the background work resets it through the UI
                // dispatcher.
                this.Button_LookReport.IsLoading = true;

                // BuildReport runs off the UI thread. The grid refresh comes after it so the
                // reload happens only once the build call returns.
                ThreadHelper.Pool(() =>
                {
                    //部署任务
                    BMaterialReport.BuildReport(reportItem);

                    //刷新报表
                    this.RefreshData();

                    // Stores the start and end dates of this build through
                    // SetMaterialReportConfigEvent.
                    Data.V3.Xiaolu.DataManager.Methods.SetMaterialReportConfigEvent(
                        new SDK.Ellanix.V4.MaterialReportItem
                        {
                            StartDate = reportItem.StartDate,
                            EndDate = reportItem.EndDate,
                        });

                    // The button belongs to the UI thread, so its busy flag is cleared through
                    // InvokeHelper.BeginInvoke rather than set directly from the pool thread.
                    InvokeHelper.BeginInvoke(() => { this.Button_LookReport.IsLoading = false; }, this.Button_LookReport);

                    HuiChuan.Common.TrackingManager.ClickAsync(HuiChuan.Common.ETrackCode.format_toggle_button, 2004001, "查看报表", _title);

                }, "图片素材报表");

                //任务弹窗
                InvokeHelper.BeginInvoke(HistoryTask.OpenHistoryTasks);
            }
            catch (Exception ex)
            {
                // Logs exceptions raised while validating and queuing. Code inside the pool lambda
                // runs on another thread, outside this try.
                Log.Error("创建账户报表，进入一键获取数据池", ex);
            }
        }
        #endregion

        #region 创建报表
        /// <summary>
        /// 创建报表
        /// </summary>
        private void CreateTable()
        {
            // Builds the grid columns once, in the constructor. A failure is logged and leaves the
            // grid without columns.
            try
            {
                // Reads the thumbnail cell template from the control's resources, so
                // InitializeComponent must run first or the lookup fails.
                DataGridTemplateColumn Template = (DataGridTemplateColumn)this.Resources["Template_IsSelected"];
                DataTemplate View_VideoMaterial = Template.CellTemplate;

                //表结构
                var columns = new List<ExGridMemColumn>();

                //素材列
                Template_MaterialType = new ExGridMemColumn("图片素材", nameof(ReportMaterialItem.imageurl), View_VideoMaterial, false, new ExGridMemSortDigit(), null);
                // Added first, so the thumbnail is always the leftmost column.
                columns.Add(Template_MaterialType);

                // One column per entry of the image display map, in map order, for both video and
                // image data.
                foreach (var col in BMaterialReport.DisplayImageColumn)
                {
                    // The MD5 is the row key and is not shown as a column.
                    if (col.Key == "md5")
                        continue;

                    ExGridMemFilter exGridMemFilter = new ExGridMemFilter(JwDataGridFilterType.Text);
                    if (col.Key == "filename")
                    {
                        exGridMemFilter = new ExGridMemFilter(JwDataGridFilterType.Digit);
                    }
                    // The column key is the map key, which GetColumnValue and the export both use
                    // to read cell values.
                    columns.Add(new ExGridMemColumn(col.Value.Title, col.Key, ExTemplateType.Text, false, new ExGridMemSortDigit(), exGridMemFilter));
                }

                // Hands the finished column list to the grid in one call.
                this.JwDataGrid_MaterialReport.InitDataGrid(columns);
            }
            catch (Exception ex)
            {
                Log.Error(nameof(CreateTable), ex);
            }
        }
        #endregion
    }
}
