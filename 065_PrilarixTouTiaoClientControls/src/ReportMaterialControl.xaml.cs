/*
 * Shows a material report for the selected accounts in a grid, switching between a video and an
 * image aggregation, and exports the selected rows to a CSV file. The constructor builds the grid
 * columns and points the grid's data source at GetDataEvent, which uses the _isShowThumbnail flag
 * set by the material-type selector to pick one of two queries. Each query groups report rows by
 * MD5 and maps them into ReportMaterialItem rows. The look-report button builds the report for the
 * chosen date range on a pool thread, refreshes the grid and stores the dates. The export button
 * writes the chosen rows through ReportMaterialItem.GetColumnValue and FormatValue, and
 * SelectTreeItems supplies the account ids to the queries and to the report build.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using static QuaveNor.Ellanix.V4.Report;
using Prilarix.TouTiao.Bll;
using Prilarix.TouTiao.Helper;
using Prilarix.TouTiao.Model;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Toutiao;
using Prilarix.Data.V3.Ellanix;
// The date frame's period type (Prilarix.TouTiao.Model has one of the same name).
using EReportDateType = Prilarix.Control.EReportDateType;
// The material report settings the Ellanix data layer stores (026 DataMethods.SetMaterialReportConfigEvent).
using MaterialReportItem = QuaveNor.Ellanix.V4.MaterialReportItem;

namespace Prilarix.TouTiao.Client.Controls
{
    /// <summary>
    /// 头条报表-素材报表
    /// </summary>
    public partial class ReportMaterialControl : MainControlContent
    {

        /// <summary>
        /// The preview column, kept so the material-type handler can change its title in place
        /// without rebuilding the grid's column set.
        /// </summary>
        ExGridMemColumn _firstCol;



        /// <summary>
        /// 是否已被加载
        /// </summary>
        bool firstLoaded = false;

        /// <summary>
        /// 构造
        /// </summary>
        public ReportMaterialControl()
        {
            // Set before InitializeComponent and before any load, so the queries and the report
            // button see an empty list rather than null until accounts are chosen; while it is
            // empty both queries return null.
            this.SelectTreeItems = new List<MLeftTreeFilter>();

            InitializeComponent();

            // Columns are built right after InitializeComponent because InitReportRadio reads the
            // "DataGrid_Image" resource from this.Resources, which the XAML fills.
            this.InitReportRadio();

            // Set again to today's date in the first Loaded handler.
            this.DateFrame_SelectRange.EndDate = DateTime.Now;

            //设置高度
            this.JwDataGrid_MaterialReport.RowHeight = 100;

            // The grid pulls its rows through this delegate, and GetDataEvent reads
            // _isShowThumbnail at the moment of the call, so a refresh after the selector changes
            // runs the other query.
            this.JwDataGrid_MaterialReport.LoadDataSource = () =>
            {
                return GetDataEvent();
            };
            JwDataGrid_MaterialReport.SearchWatermark = "标题、链接";
            JwDataGrid_MaterialReport.SearchUnique = "JwDataGrid_MaterialReport" + 303.ToString();
            Button_Export_Report.Click += Button_Export_JinShanyun_Report_Click;
            this.Button_LookReport.Click += new RoutedEventHandler(Button_LookReport_Click);
            this.JwGroupBox_MaterialType.SelectionChanged += JwGroupBox_MaterialType_SelectionChanged;
            // Loaded is guarded by firstLoaded, so the date defaults are applied only once.
            this.Loaded += ReportMaterialControl_Loaded;
        }
        /// <summary>
        /// Builds the column set once: the preview column bound to imageurl with the image cell
        /// template, then one text column per entry of BMaterialReport.DisplayImageColumn except
        /// md5, which is the grouping key and is not shown. The selector handler never rebuilds
        /// this set, so the same columns serve both the image and the video query.
        /// </summary>
        void InitReportRadio()
        {
            try
            {
                // If the resource is missing or is not a DataGridTemplateColumn, the as-cast gives
                // null and reading CellTemplate throws; the catch only logs it, and the grid is
                // left without columns.
                DataTemplate template_CellTemplate = (this.Resources["DataGrid_Image"] as DataGridTemplateColumn).CellTemplate;
                List<ExGridMemColumn> cols = new List<ExGridMemColumn>();

                #region 列
                _firstCol = new ExGridMemColumn("素材预览", "imageurl", template_CellTemplate, false, new ExGridMemSortDigit(null), null, null);
                cols.Add(_firstCol);
                foreach (var item in BMaterialReport.DisplayImageColumn)
                {
                    if (item.Key == "md5") continue;
                    ExGridMemFilter filter = new ExGridMemFilter(JwDataGridFilterType.Text);
                    switch (item.Key)
                    {
                        // The title column gets a Range filter, and every other column keeps the
                        // Text filter created above.
                        case "title":
                            filter = new ExGridMemFilter(JwDataGridFilterType.Range);
                            break;
                    }
                    cols.Add(new ExGridMemColumn(item.Value.Title, item.Key, ExTemplateType.Text, false, new ExGridMemSortDigit(null), filter));
                }
                #endregion
                // InitDataGrid receives the list in order, so the preview column comes first.
                this.JwDataGrid_MaterialReport.InitDataGrid(cols);
            }
            catch (Exception ex)
            {
                Common.Log.Error(nameof(ReportMaterialControl), ex);
            }
        }

        /// <summary>
        /// 加载完成
        /// </summary>
        private void ReportMaterialControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // WPF raises Loaded again each time the control re-enters the visual tree; the
                // flag stops the defaults from being written over the user's choice.
                if (firstLoaded) return;
                firstLoaded = true;

                AppConfig.Method.GetReportSetEvent();

                //报表日期默认是：自今日起往前365天，到昨天
                this.DateFrame_SelectRange.StartDate = DateTime.Now.AddDays(-364);
                // Example of the defaults: the frame's range starts 364 days before the current
                // moment, keeping the time of day, and ends at midnight today. The preselected
                // period is Yesterday, with start and end both set to the current time minus one
                // day.
                this.DateFrame_SelectRange.EndDate = DateTime.Now.Date;
                this.DateFrame_SelectRange.HideNoneType = true;
                this.DateFrame_SelectRange.SelectedDateType = EReportDateType.Yesterday;
                this.DateFrame_SelectRange.SelectedStartDate = DateTime.Now.AddDays(-1 );
                this.DateFrame_SelectRange.SelectedEndDate = DateTime.Now.AddDays(-1 );
            }
            catch (Exception ex)
            {
                Common.Log.Error(nameof(ReportMaterialControl), ex);
            }
        }

        /// <summary>
        /// Asks the grid to reload its rows. It is called from the selector handler and from the
        /// pool thread after a report build.
        /// </summary>
        public override void RefreshData()
        {
            this.JwDataGrid_MaterialReport.ToRefreshData();
        }
        /// <summary>
        /// True selects the video query and the video export title. It starts true, so before the
        /// selector first changes, the grid shows the video aggregation.
        /// </summary>
        bool _isShowThumbnail = true;
        private void JwGroupBox_MaterialType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {


            // Only the key "all" counts as video mode; any other key selects the image query.
            _isShowThumbnail = this.JwGroupBox_MaterialType.GetSelectedKey().ToString() == "all";
            if (_isShowThumbnail)
            {
                // Only the title of the kept column object changes. Its binding to imageurl stays,
                // so the preview cell still comes from ReportMaterialItem.imageurl.
                this._firstCol.ColumnTitle = "缩略图";
            }
            else
            {
                this._firstCol.ColumnTitle = "素材预览";
            }
            this.RefreshData();
        }

        /// <summary>
        /// Both branches return null when no account is selected, when the reader is null or when
        /// an exception is logged. Otherwise they return one row per MD5.
        /// </summary>
        ReportMaterialItem[] GetDataEvent()
        {

            if (_isShowThumbnail)
            {
                return GetMaterialReportList();
            }
            else
            {

                return GetMaterialReportListImages();
            }

        }

        /// <summary>
        /// 获取图片报表
        /// </summary>
        ReportMaterialItem[] GetMaterialReportListImages()
        {
            try
            {

                var query = from c in SelectTreeItems select c.accId;
                var idList = query.ToList();
                // With no selected account, null is returned before the database is touched, so
                // the grid receives null rather than an empty array.
                if (idList.Count <= 0) return null;
                var dbkey = DBKeyHelper.GetDBReportIndex();
                // md5 is selected plain because it is the GROUP BY key, title as MAX so each MD5
                // gets a single file name, and every other metric as SUM. For example, two rows
                // with the same MD5 from accounts 1 and 2 with click 3 and 4 collapse into one row
                // with click 7.
                List<Prilarix.Data.V3.SqlColumn> columns = new List<Prilarix.Data.V3.SqlColumn>();
                foreach (var item in BMaterialReport.DisplayImageColumn)
                {
                    if (item.Key == "md5")
                    {//md5
                        columns.Add((Prilarix.Data.V3.SqlColumn)item.Value);
                    }
                    else
                    {
                        var column = item.Value;
                        // Entries without a column are skipped and never reach the select list.
                        if (column is null) continue;
                        if (item.Key == "title")
                        {
                            columns.Add(column.MAX());
                        }
                        else
                        {
                            columns.Add(column.SUM());
                        }
                    }
                }
                var command = TouTiaoReport.MaterialReportImage.Select(columns.ToArray());
                // The query filters only on the selected account ids. The chosen dates are passed
                // to BMaterialReport.BuildReport in the look-report handler, not used here.
                command.WhereBuilder = TouTiaoReport.MaterialReportImage.AccountId == idList.ToArray();
                command.Group = new GroupBy(TouTiaoReport.MaterialReportImage.MD5);
                // The database is the one DBKeyHelper.GetDBReportIndex returns.
                var dr = command.ExecuteDataReader(dbkey);
                if (dr == null) return null;
                var list = new List<ReportMaterialItem>();
                foreach (var item in dr.Read())
                {
                    // Values are read back by the same aggregate expressions used in the select,
                    // such as FileName.MAX() and Click.SUM(), so this mapping must stay in step
                    // with the column list above. Only these seven fields are filled, and every
                    // other metric stays null.
                    ReportMaterialItem citem = new ReportMaterialItem()
                    {
                        filename = (string)item[TouTiaoReport.MaterialReportImage.FileName.MAX()],
                        md5 = item[TouTiaoReport.MaterialReportImage.MD5].ToString(),
                        ideacount = MyConvert.ToNullableInt(item[TouTiaoReport.MaterialReportImage.IdeaCount.SUM()]),
                        plancount = MyConvert.ToNullableInt(item[TouTiaoReport.MaterialReportImage.PlanCount.SUM()]),
                        display = MyConvert.ToNullableInt(item[TouTiaoReport.MaterialReportImage.Display.SUM()]),
                        click = MyConvert.ToNullableInt(item[TouTiaoReport.MaterialReportImage.Click.SUM()]),
                        cost = MyConvert.ToNullableDouble(item[TouTiaoReport.MaterialReportImage.Cost.SUM()]),
                    };
                    list.Add(citem);
                }
                return list.ToArray();
            }
            catch (Exception ex)
            {
                // Logged under the GetDataEvent name, and the grid receives null.
                Common.Log.Error(nameof(GetDataEvent), ex);
                return null;
            }
        }


        /// <summary>
        /// 获取视频报表
        /// </summary>
        ReportMaterialItem[] GetMaterialReportList()
        {
            try
            {
                // Each account id is added to a list of Value so it can be compared against
                // AccountId in the where clause.
                List<Value> IDs = new List<Value>();
                foreach (var item in SelectTreeItems)
                {
                    IDs.Add(item.accId);
                }
                // No selected account returns null before any database work, as in the image
                // query.
                if (IDs.Count <= 0) return null;
                var dbkey = DBKeyHelper.GetDBReportIndex();

                List<Prilarix.Data.V3.SqlColumn> columns = new List<Prilarix.Data.V3.SqlColumn>();
                foreach (var item in BMaterialReport.DisplayVideoColumn)
                {
                    if (item.Key == "md5")
                    {//md5
                        columns.Add((Prilarix.Data.V3.SqlColumn)item.Value);
                    }
                    else
                    {
                        var column = item.Value;
                        if (column is null) continue;
                        if (item.Key == "title")
                        {
                            columns.Add(column.MAX());
                        }
                        else
                        {
                            columns.Add(column.SUM());
                        }
                    }
                }
                var command = TouTiaoReport.MaterialReportVideo.Select(columns.ToArray());
                command.WhereBuilder = TouTiaoReport.MaterialReportVideo.AccountId == IDs.ToArray();
                // Grouping by MD5 gives one row per video file across all selected accounts.
                command.Group = new GroupBy(TouTiaoReport.MaterialReportVideo.MD5);
                var dr = command.ExecuteDataReader(dbkey);
                if (dr == null) return null;
                var list = new List<ReportMaterialItem>();
                foreach (var item in dr.Read())
                {
                    ReportMaterialItem citem = new ReportMaterialItem()
                    {
                        filename = (string)item[TouTiaoReport.MaterialReportVideo.FileName.MAX()],
                        isvideo = true,
                        md5 = item[TouTiaoReport.MaterialReportVideo.MD5].ToString(),
                        ideacount = MyConvert.ToNullableInt(item[TouTiaoReport.MaterialReportVideo.IdeaCount.SUM()]),
                        plancount = MyConvert.ToNullableInt(item[TouTiaoReport.MaterialReportVideo.PlanCount.SUM()]),
                        display = MyConvert.ToNullableInt(item[TouTiaoReport.MaterialReportVideo.Display.SUM()]),
                        click = MyConvert.ToNullableInt(item[TouTiaoReport.MaterialReportVideo.Click.SUM()]),
                        cost = MyConvert.ToNullableDouble(item[TouTiaoReport.MaterialReportVideo.Cost.SUM()]),
                    };
                    list.Add(citem);
                }
                return list.ToArray();
            }
            catch (Exception ex)
            {
                Common.Log.Error(nameof(GetDataEvent), ex);
                return null;
            }
        }

        /// <summary>
        /// Order of steps: require selected rows, record the click, ask for a target file, remember
        /// its folder, collect the exportable columns, then write the file inside a progress
        /// window.
        /// </summary>
        private void Button_Export_JinShanyun_Report_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The title follows the same flag as the grid, so "all" exports under the video
                // report title.
                var _title = _isShowThumbnail ? "素材视频报表" : "素材图片报表";
                var selectedList = this.JwDataGrid_MaterialReport.GetSelectedDataList<ReportMaterialItem>();
                // Only rows selected in the grid are exported. With none selected, the user is
                // told and nothing is written.
                if (selectedList == null || selectedList.Count == 0)
                {
                    JwMessageBox.Show("您尚未选择数据，无法导出");
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.Click, 1012000L, "导出报表按钮", _title);

                // The stored export folder opens the dialog and seeds the suggested file name.
                var config = Prilarix.Data.V3.Ellanix.DataManager.Methods.GetExportPathEvent();




                string _FileName = string.Empty;



                System.Windows.Forms.SaveFileDialog sfd = new System.Windows.Forms.SaveFileDialog();
                sfd.InitialDirectory = config;
                sfd.FileName = Prilarix.Common.FileHelper.FileAttachNum_FileName(config, _title, ".csv");//保存文件名
                sfd.DefaultExt = ".csv";         //扩展名csv
                sfd.Filter = "xml文件(*.csv)|*.csv"; //过滤选项
                sfd.RestoreDirectory = true;
                // Cancelling returns before the folder is stored or any file is written.
                if (sfd.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;

                FileInfo fi = new FileInfo(sfd.FileName);
                // The folder is stored before writing, so the next export starts there even if
                // this one fails.
                Prilarix.Data.V3.Ellanix.DataManager.Methods.SetExportPathEvent(fi.DirectoryName);
                _FileName = sfd.FileName;



                var exGridMemColumns = new List<ExGridMemColumn>();
                if (this.JwDataGrid_MaterialReport.Columns == null && this.JwDataGrid_MaterialReport.Columns.Count <= 0)
                {
                    return;
                }
                // Columns that are not ExGridMemColumn are skipped, and so is the imageurl
                // preview, which holds a local image path rather than report data.
                foreach (var item in this.JwDataGrid_MaterialReport.Columns)
                {
                    var col = item as ExGridMemColumn;
                    if (col == null)
                    {
                        continue;
                    }
                    if (col.ColumnName == "imageurl")
                    {
                        continue;
                    }

                    exGridMemColumns.Add(col);
                }

                // With no exportable column, nothing is written.
                if (exGridMemColumns.Count == 0) return;
                // The file is written inside the WindowProgress.ShowProgress callback.
                // FileMode.Create overwrites an existing file of the chosen name.
                WindowProgress.ShowProgress(_title, "数据导出中...", (progress) =>
                {
                    int count = selectedList.Count;
                    int success = 0;
                    progress.ReportProgress(0, count);
                    //导出核心代码
                    int index = 0;
                    using (var fs = new System.IO.FileStream(_FileName, System.IO.FileMode.Create))
                    {
                        // Encoding.Default is the runtime's default encoding, so the bytes of the
                        // file depend on the platform it runs on.
                        using (var sr = new StreamWriter(fs, Encoding.Default))
                        {
                            // The false argument is leaveOpen, so disposing the CsvWriter also
                            // closes the StreamWriter and the file stream.
                            using (var csv = new CsvHelper.CsvWriter(sr, System.Globalization.CultureInfo.InvariantCulture, false))
                            {

                                // The header row uses each column's current ColumnTitle, in grid
                                // order, and matches the value order written for each row below.
                                foreach (var item in exGridMemColumns)
                                {
                                    csv.WriteField(item.ColumnTitle);
                                }
                                csv.NextRecord();
                                foreach (var item in selectedList)
                                {
                                    index++;
                                    success++;
                                    foreach (var col in exGridMemColumns)
                                    {
                                        // Values come from ReportMaterialItem.GetColumnValue. A
                                        // column name it does not handle gives null, which
                                        // FormatValue turns into an empty cell.
                                        object valobj = item.GetColumnValue(col.ColumnName);
                                        csv.WriteField(FormatValue(valobj));
                                    }
                                    // Progress is reported after each row's fields. index and
                                    // success rise together, once per selected row.
                                    progress.ReportProgress(index, count, success);
                                    csv.NextRecord();
                                }
                            }
                        }
                    }
                    // The completion report passes count minus success as the failure count, then
                    // records a tracking click for the finished export.
                    progress.ReportCompleted(success, (count - success), _FileName, _title, "导出结束");
                    TrackingManager.ClickAsync(ETrackCode.Click, 1012001L, "导出报表成功", _title);
                });
            }
            catch (Exception ex)
            {
                Common.Log.Error(nameof(ReportMaterialControl), ex);
            }
        }


        /// <summary>
        /// 处理值转字符串
        /// </summary>
        object FormatValue(object obj)
        {
            // A null value becomes an empty string, so the CSV cell is empty rather than missing.
            if (obj == null) return "";
            if (obj != null && obj.GetType() == typeof(double))
            {
                // Written in full with the invariant culture, so fractions and zero keep their
                // value. Nullable doubles arrive boxed as double, so cost and amount go
                // through this path.
                return ((double)obj).ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
            // Every other type, such as int or bool, is returned unchanged for CsvWriter to
            // convert with the invariant culture it was created with.
            return obj;
        }


        #region 报表按钮
        /// <summary>
        /// Validates the period, dates and permission on the UI thread, then builds the report on a
        /// pool thread and opens the history task list right away.
        /// </summary>
        private void Button_LookReport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var _title = _isShowThumbnail ? "素材视频报表" : "素材图片报表";
                // Without query permission the handler returns silently, with no message.
                if (!UserCache.AxValidRole(EPermissionOper.Query)) return;
                // None is still rejected here, even though the frame was told to hide that type.
                if (this.DateFrame_SelectRange.SelectedDateType == EReportDateType.None)
                {
                    JwMessageBox.Show("请选择报表时段");
                    return;
                }
                var reportItem = new MMaterialReportItem();
                reportItem.AccountIds = new List<long>();
                // Every selected account is passed on, and an empty selection is not rejected
                // here, unlike the grid queries.
                foreach (var item in SelectTreeItems)
                {
                    reportItem.AccountIds.Add(item.accId);
                }
                reportItem.StartDate = DateFrame_SelectRange.SelectedStartDate;
                reportItem.EndDate = DateFrame_SelectRange.SelectedEndDate;
                // Only an explicit check counts; an unchecked or indeterminate box gives false.
                reportItem.IsClear = this.JwCheckBox_Clear.IsChecked == true;

                // Example: a start after the end, such as a selected start of today with an end of
                // yesterday, is refused before anything is queued.
                if (reportItem.EndDate < reportItem.StartDate)
                {
                    JwMessageBox.Show("开始日期不能超过截止日期！");
                    return;
                }


                // The button shows loading until the pool callback posts the reset after the
                // build, refresh and save.
                this.Button_LookReport.IsLoading = true;
                Prilarix.Common.ThreadHelper.Pool(() =>
                {
                    // BuildReport runs on the pool thread, so the grid refresh below runs only
                    // after it returns.
                    BMaterialReport.BuildReport(reportItem);
                    this.RefreshData();

                    // Only the start and end dates are stored through
                    // SetMaterialReportConfigEvent; the account list and the clear flag are not.
                    var cache = new MaterialReportItem()
                    {
                        StartDate = reportItem.StartDate,
                        EndDate = reportItem.EndDate,
                    };
                    Prilarix.Data.V3.Ellanix.DataManager.Methods.SetMaterialReportConfigEvent(cache);
                    // The reset is posted through InvokeHelper.BeginInvoke with the button,
                    // because this code runs off the UI thread.
                    InvokeHelper.BeginInvoke(() => this.Button_LookReport.IsLoading = false, this.Button_LookReport, true);
                    TrackingManager.ClickAsync(ETrackCode.Click, 2004001L, "生成报表按钮", _title);
                }, "创建素材报表");
                // Posted right after the build is queued, so the history list opens without
                // waiting for the report.
                InvokeHelper.BeginInvoke(() => QuaveNor.Ellanix.V4.HistoryTask.OpenHistoryTasks(), null, true);


            }
            catch (Exception ex)
            {
                Common.Log.Error(nameof(ReportMaterialControl), ex);
            }
        }



        #endregion

        #region 列表类

        /// <summary>
        /// A grid row for one MD5. Either query fills it, and the export and the grid read it by
        /// column name.
        /// </summary>
        public class ReportMaterialItem : Prilarix.ExControl.ExGridMemItem
        {
            /// <summary>
            /// The MD5 is the row key. Both queries group by MD5, so keys are unique within one
            /// result.
            /// </summary>
            public override string GetKey()
            {
                return this.md5;
            }
            public bool isvideo { get; set; }
            /// <summary>
            /// Computed on every read with a file-existence check, so the preview appears once the
            /// file lands on disk; a missing file gives null.
            /// </summary>
            public string imageurl
            {
                get
                {
                    if (this.isvideo)
                    {
                        // A video's preview is the md5.jpg thumbnail in the PhotosMiddle material
                        // folder.
                        var path = SDK.Config.GetUserMaterialPath(SDK.EPlatform.头条, SDK.EForderType.PhotosMiddle);
                        var queryvideoimg = System.IO.Path.Combine(path, this.md5 + ".jpg");

                        if (System.IO.File.Exists(queryvideoimg))
                        {
                            return queryvideoimg;
                        }
                        return null;
                    }
                    var imgPath = SDK.Config.GetUserMaterialPath(SDK.EPlatform.头条, SDK.EForderType.Photos);
                    if (!string.IsNullOrEmpty(filename))
                    {
                        // Example: with filename "a/b/pic.png" and md5 "abc", the last "/" is at
                        // index 3, and Substring gives "/pic.png". The combined part "abc/pic.png"
                        // points to pic.png in a folder named by the MD5 under the Photos folder.
                        // A file name without "/" gives null.
                        int index = filename.LastIndexOf("/");
                        if (index < 0) return null;
                        var img = System.IO.Path.Combine(imgPath, this.md5 + this.filename.Substring(index));
                        if (!System.IO.File.Exists(img))
                        {
                            return null;
                        }
                        return img;
                    }
                    return null;
                }
            }

            public string md5 { get; set; }
            public string filename { get; set; }
            public int? ideacount { get; set; }
            public int? plancount { get; set; }
            public int? display { get; set; }
            public int? click { get; set; }
            public double? cost { get; set; }
            /// <summary>
            /// The properties from here to video_viewtimecvr are not filled by the two queries in
            /// this control, so on rows built here they stay null and export as empty cells.
            /// </summary>
            public int? deepbindingconversion { get; set; }
            public int? bindingconversion { get; set; }
            public int? downloadcreate_conversion { get; set; }
            public int? downloaded_conversion { get; set; }
            public int? activate_conversion { get; set; }
            public int? completeregistrationapi_conversion { get; set; }
            public int? addtocartapi_conversion { get; set; }
            public int? purchaseapi_conversion { get; set; }
            public int? retained_conversion { get; set; }
            public int? viewcontent_conversion { get; set; }
            public int? search_conversion { get; set; }
            public int? formsubmit_conversion { get; set; }
            public int? phone_conversion { get; set; }
            public int? download_conversion { get; set; }
            public int? addtocart_conversion { get; set; }
            public int? addtowishlist_conversion { get; set; }
            public int? initiatecheckout_conversion { get; set; }
            public int? purchase_conversion { get; set; }
            public int? completeregistration_conversion { get; set; }
            public int? consult_conversion { get; set; }
            public int? other_conversion { get; set; }
            public int? scheme_schemenum { get; set; }
            public int? attachcreative_phoneclick { get; set; }
            public int? attachcreative_formsubmit { get; set; }
            public int? sevendayconsume { get; set; }
            public int? sevendayconversion { get; set; }
            public int? sevendaycoststate { get; set; }
            public int? sevendaydeepconversion { get; set; }
            public int? daycoststate { get; set; }
            public double? acceptamount { get; set; }
            public int? paidstate { get; set; }
            public double? amount { get; set; }
            public double? paidrate { get; set; }

            public int? video_playnum { get; set; }
            public int? video_effectplaynum { get; set; }
            public int? video_p25playnum { get; set; }
            public int? video_p50playnum { get; set; }
            public int? video_p75playnum { get; set; }
            public int? video_p90playnum { get; set; }
            public int? video_p100playnum { get; set; }
            public double? video_viewtimecvr { get; set; }

            /// <summary>
            /// Maps a grid column key to a property. Most keys match property names, and "imageurl"
            /// yields the computed preview path.
            /// </summary>
            public override object GetColumnValue(string aColumnName)
            {
                switch (aColumnName)
                {
                    // The title column shows the file name, which the queries read as the MAX of
                    // FileName per MD5.
                    case "title":
                        return this.filename;
                    case "isvideo":
                        return this.isvideo;
                    case "md5":
                        return this.md5;
                    case "imageurl":
                        return this.imageurl;
                    case "ideacount":
                        return this.ideacount;
                    case "plancount":
                        return this.plancount;
                    case "display":
                        return this.display;
                    case "click":
                        return this.click;
                    case "cost":
                        return this.cost;
                    case "deepbindingconversion":
                        return this.deepbindingconversion;
                    case "bindingconversion":
                        return this.bindingconversion;
                    case "downloadcreate_conversion":
                        return this.downloadcreate_conversion;
                    case "downloaded_conversion":
                        return this.downloaded_conversion;
                    case "activate_conversion":
                        return this.activate_conversion;
                    case "completeregistrationapi_conversion":
                        return this.completeregistrationapi_conversion;
                    case "addtocartapi_conversion":
                        return this.addtocartapi_conversion;
                    case "purchaseapi_conversion":
                        return this.purchaseapi_conversion;
                    case "retained_conversion":
                        return this.retained_conversion;
                    case "viewcontent_conversion":
                        return this.viewcontent_conversion;
                    case "search_conversion":
                        return this.search_conversion;
                    case "formsubmit_conversion":
                        return this.formsubmit_conversion;
                    case "phone_conversion":
                        return this.phone_conversion;
                    case "download_conversion":
                        return this.download_conversion;
                    case "addtocart_conversion":
                        return this.addtocart_conversion;
                    case "addtowishlist_conversion":
                        return this.addtowishlist_conversion;
                    case "initiatecheckout_conversion":
                        return this.initiatecheckout_conversion;
                    case "purchase_conversion":
                        return this.purchase_conversion;
                    case "completeregistration_conversion":
                        return this.completeregistration_conversion;
                    case "consult_conversion":
                        return this.consult_conversion;
                    case "other_conversion":
                        return this.other_conversion;
                    case "scheme_schemenum":
                        return this.scheme_schemenum;
                    case "attachcreative_phoneclick":
                        return this.attachcreative_phoneclick;
                    case "attachcreative_formsubmit":
                        return this.attachcreative_formsubmit;
                    case "sevendayconsume":
                        return this.sevendayconsume;
                    case "sevendayconversion":
                        return this.sevendayconversion;
                    case "sevendaycoststate":
                        return this.sevendaycoststate;
                    case "sevendaydeepconversion":
                        return this.sevendaydeepconversion;
                    case "daycoststate":
                        return this.daycoststate;
                    case "acceptamount":
                        return this.acceptamount;
                    case "paidstate":
                        return this.paidstate;
                    case "amount":
                        return this.amount;
                    case "paidrate":
                        return this.paidrate;
                    case "video_playnum":
                        return this.video_playnum;
                    case "video_effectplaynum":
                        return this.video_effectplaynum;
                    case "video_p25playnum":
                        return this.video_p25playnum;
                    case "video_p50playnum":
                        return this.video_p50playnum;
                    case "video_p75playnum":
                        return this.video_p75playnum;
                    case "video_p90playnum":
                        return this.video_p90playnum;
                    case "video_p100playnum":
                        return this.video_p100playnum;
                    case "video_viewtimecvr":
                        return this.video_viewtimecvr;
                }
                // An unhandled column name returns null, which the export writes as an empty cell.
                return null;
            }
        }
        #endregion
    }
}
